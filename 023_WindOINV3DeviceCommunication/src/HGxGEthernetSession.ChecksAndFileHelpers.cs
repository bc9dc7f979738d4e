using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WINDLDR.DialogEventHandlers;
using WindLDR.Globals.Functions;
using WindLDR.Globals.HelperClasses;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.CDC;
using WindOINV3.Common.Enums;
using WindOINV3.ProjectDB;

namespace WindOINV3.DeviceCommunication
{
    /// <summary>
    /// HGxGEthernetSession: the checks the download, upload and monitor sequences run between
    /// their commands (panel type, project, host interface, memory card, user authority, sizes
    /// and versions), the reconnection after a mode change, the file handling of the transfers
    /// (reading and writing the transfer buffer, the panel's file numbering, the online
    /// encryption), the progress steps and the expansion modules.
    /// </summary>
    partial class HGxGEthernetSession
    {
        #region Constants and fields

        /// <summary>
        /// How long (ms) a reconnection is tried; a mode change polls the mode for twice as long.
        /// </summary>
        private const int TIMEOUT_VALUE = 30000;

        /// <summary>
        /// Time (ms) a Windows-series panel needs to restart after a mode change, longer for the
        /// system transmission mode.
        /// </summary>
        private const int RESTART_WAIT = 1000;
        private const int SYSTEM_RESTART_WAIT = 3000;

        /// <summary>
        /// The lowest system version that reports analog expansion modules (FH).
        /// </summary>
        private const string formatCompareExpansionModuleAnalog = "4.70";

        /// <summary>
        /// Set by FileOperations for each file it reads: 2 when the file is compressed and the
        /// size the panel is told still has to be set (SetCompressedFileSize).
        /// </summary>
        private int IsCompressed;

        #endregion

        #region Connection

        /// <summary>
        /// Opens the connection to the current address again, after the panel restarted for a
        /// mode change (isWaitRestart: a Windows-series panel; isSystemTransmission: the longer
        /// restart) or to start on the next device. Tries until TIMEOUT_VALUE has passed.
        /// </summary>
        private bool Reconnect(bool isWaitRestart, bool isSystemTransmission)
        {
            if (isWaitRestart)
            {
                Thread.Sleep(isSystemTransmission ? SYSTEM_RESTART_WAIT : RESTART_WAIT);
            }
            string errorMessage = string.Empty;
            int tickCountBegin = Environment.TickCount;
            do
            {
                if (isAbort)
                {
                    return false;
                }
                PortManager.Default.ClosePort(m_pCommunicationCDC);
                if (PortManager.Default.OpenPort(m_pCommunicationCDC, ref errorMessage))
                {
                    m_DeviceAPI.SetSession(this);
                    m_DeviceAPI.SetProtocol(m_kCurrentProtocol);
                    return true;
                }
                Thread.Sleep(RESTART_WAIT);
            } while ((Environment.TickCount - tickCountBegin) < TIMEOUT_VALUE);
            return false;
        }

        /// <summary>
        /// The mode change shows no yes/no window in this program: there is nothing to hide once
        /// the panel reports the new mode.
        /// </summary>
        private void HideYesNoCommWindow()
        {
        }

        #endregion

        #region Checks of the device

        /// <summary>
        /// The panel type the device reports must be one this program knows and, for a download
        /// or a monitor, the type of the open project. The type is then kept for the operation.
        /// </summary>
        private bool IsOITypeValid()
        {
            eOIType deviceOIType = (eOIType)m_DeviceCDC.m_unSeriesID;
            bool isUpload = IsUploadOperation();
            bool isValid = CheckOITypeSupported(deviceOIType, isUpload)
                && (isUpload || GlobalFunctions.IsUploadFromFT1ATouch || deviceOIType == ConfigurationDataBase.Default.GetCurrentOIType());
            if (!isValid)
            {
                ShowDeviceError(XMLResourceManager.Default.GetMLString("WNV_OI_TYPE_IS_DIFFERENT_50"));
                return false;
            }
            m_pCommunicationCDC.m_eOIType = deviceOIType;
            return true;
        }

        private bool IsUploadOperation()
        {
            return m_pCommunicationCDC.m_byOption == (byte)eOnlineOperationOption.UPLOAD_WHOLE_PROJECT
                || m_pCommunicationCDC.m_byOption == (byte)eOnlineOperationOption.UPLOAD_INCREMENTAL_PROJECT
                || m_pCommunicationCDC.m_eActor == eActor.eCF_DATA_UPLOAD;
        }

        /// <summary>
        /// A download of the modified files only needs the project the panel holds to be the
        /// open one.
        /// </summary>
        private bool ValidateProjectName(bool isShowMessage)
        {
            if (string.Equals(m_pCommunicationCDC.m_sProjectName, m_DeviceCDC.m_sProjectName))
            {
                return true;
            }
            if (isShowMessage)
            {
                ShowDeviceError(XMLResourceManager.Default.GetMLString("WNV_PROJECT_NAME_IS_DIFFERENT_50"));
            }
            return false;
        }

        /// <summary>
        /// The host interface driver the panel runs (read by AM) must be the project's: the
        /// protocols and the PLC maker the project file holds.
        /// </summary>
        private bool ValidateHostIFDriver(bool isMonitor, bool isShowMessage)
        {
            bool isSame = m_DeviceCDC.m_byProtocol1 == m_pCommunicationCDC.m_byProtocol1
                && m_DeviceCDC.m_byPLCManufacturer == m_pCommunicationCDC.m_byPLCManufacturer
                && m_DeviceCDC.m_byProtocol2 == m_pCommunicationCDC.m_byProtocol2;
            if (!isSame && isMonitor)
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString(TextKeyStrings.MonitorsUserDataFailed),
                    XMLResourceManager.Default.GetMLString(TextKeyStrings.MonitorsText), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (!isSame && isShowMessage)
            {
                ShowDeviceError(XMLResourceManager.Default.GetMLString("WNV_HOST_IF_DRIVER_IS_DIFFERENT_50"));
            }
            return isSame;
        }

        /// <summary>
        /// A monitor needs the project the panel runs to be saved at the same time as the open
        /// one.
        /// </summary>
        private bool ValidateTimeStamp()
        {
            if (string.Equals(m_pCommunicationCDC.m_sTimeStamp, m_DeviceCDC.m_sTimeStamp))
            {
                return true;
            }
            MessageBox.Show(XMLResourceManager.Default.GetMLString(TextKeyStrings.MonitorsUserDataFailed),
                XMLResourceManager.Default.GetMLString(TextKeyStrings.MonitorsText), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>
        /// An upload needs a project on the panel (user data read by AI/LA).
        /// </summary>
        private bool IsProjectPresent()
        {
            if (!string.IsNullOrEmpty(m_DeviceCDC.m_sProjectName))
            {
                return true;
            }
            ShowDeviceError(XMLResourceManager.Default.GetMLString("WNV_PROJECT_IS_NOT_PRESENT_50"));
            return false;
        }

        /// <summary>
        /// The project fits in the panel's free memory (AD's memory space).
        /// </summary>
        private bool CheckProjectSize()
        {
            long memorySpace;
            if (!long.TryParse(m_DeviceCDC.m_sMemorySpace, out memorySpace))
            {
                return false;
            }
            return m_pCommunicationCDC.m_uiDownLoadDataSize <= memorySpace;
        }

        /// <summary>
        /// A runtime on the panel other than the program's is replaced only when the user agrees:
        /// the download then sends the runtime first.
        /// </summary>
        private bool CompareRuntimeVersion(bool isShowMessage)
        {
            if (Helper.CompareMaintenanceVersion(false, m_DeviceCDC.m_sSystemVersionNo, m_pCommunicationCDC.m_sRuntimeVersion) == WNVManagerConstants.VersionCompareResult.IsSame)
            {
                return true;
            }
            if (isShowMessage && DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow,
                GetIPAddressErrorMsg(true, runtimeSystemDifferentOrNotExistMsg, ipAddressMessage), onlineMessageTitle,
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                isDownloadRuntime = true;
                return true;
            }
            isShowDownloadErrorMessage = false;
            return false;
        }

        /// <summary>
        /// The keep data on the panel fits the project only when the layout hash and the LK and
        /// LKR sizes are the project's; otherwise the download goes on only when the keep data
        /// is cleared with it.
        /// </summary>
        private bool IsHashAndDataStorageSame()
        {
            bool isSame = (m_DeviceCDC.HashCode ?? new byte[0]).SequenceEqual(m_pCommunicationCDC.HashCode ?? new byte[0])
                && m_DeviceCDC.LKCapacity == m_pCommunicationCDC.LKCapacity
                && m_DeviceCDC.LKRCapacity == m_pCommunicationCDC.LKRCapacity;
            if (isSame || m_pCommunicationCDC.m_bInitializeLK_LKRAddressData)
            {
                return true;
            }
            ShowDeviceError(cantDownlaodTheSelectedData);
            return false;
        }

        /// <summary>
        /// Text of the NAK that refused the runtime (CMD_AV).
        /// </summary>
        private string GetRuntimeErrorMessage()
        {
            return XMLResourceManager.Default.GetMLString("WNV_RUNTIME_TYPE_IS_INCORRECT_50");
        }

        /// <summary>
        /// A device whose memory card is being written or played back (GE status) takes no
        /// memory card download.
        /// </summary>
        private bool ValidateMemoryCardStatus(string ipAddress, short cardStatus)
        {
            if (cardStatus != (short)FormatStatus.isWriting && cardStatus != (short)FormatStatus.isPlaying)
            {
                return true;
            }
            DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow,
                string.Format(ipAddressMessage, ipAddress, Environment.NewLine) + cantDownlaodTheSelectedData, onlineMessageTitle,
                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            return false;
        }

        /// <summary>
        /// A memory card upload needs a card that answers, is formatted and is neither written
        /// nor played back.
        /// </summary>
        private bool ValidateMemoryCardStatusForUpload()
        {
            TargetCFInfoCDC cardInfo = m_DeviceCDC.m_TargetCFInfoCDC;
            if (cardInfo.AckCFCard
                && cardInfo.Status != HELPERs.CompactFlashInfo.CF_NOT_INSERTED
                && cardInfo.Status != HELPERs.CompactFlashInfo.CF_UNFORMATTED
                && cardInfo.Status != (short)FormatStatus.isWriting
                && cardInfo.Status != (short)FormatStatus.isPlaying)
            {
                return true;
            }
            ShowDeviceError(XMLResourceManager.Default.GetMLString("WNV_CANNOT_UPLOAD_THE_MEMORY_CARD_DATA_50"));
            return false;
        }

        private void ShowDeviceError(string message)
        {
            DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow,
                GetIPAddressErrorMsg(true, message, ipAddressMessage), onlineMessageTitle,
                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        #endregion

        #region User authority

        /// <summary>
        /// The first account on the panel (AI/LA) that has a password, the one that guards its
        /// project; null when none has.
        /// </summary>
        private static UserPasswordCDC GetProtectingUser(DeviceCDC deviceCDC)
        {
            return deviceCDC.m_arrUserPasswordCDC == null ? null
                : deviceCDC.m_arrUserPasswordCDC.FirstOrDefault(user => !string.IsNullOrEmpty(user.UserPassword));
        }

        /// <summary>
        /// A panel that asks for a password (the AI flag) takes the operation only after the user
        /// enters the password of the account guarding it.
        /// </summary>
        private bool ConfirmUserAuthority(DeviceCDC deviceCDC)
        {
            UserPasswordCDC protectingUser = GetProtectingUser(deviceCDC);
            if (!deviceCDC.IsOpenEnterPasswordDialog || protectingUser == null)
            {
                return true;
            }
            return new EnterPasswordDialogForUploadProjectDlgHandler(protectingUser).enterPasswordDialog.DialogResult == DialogResult.OK;
        }

        /// <summary>
        /// As ConfirmUserAuthority, and the panel is then told the account (AO), which grants the
        /// authority on its side.
        /// </summary>
        private bool ConfirmUserAuthorityByAOCommand(DeviceCDC deviceCDC)
        {
            UserPasswordCDC protectingUser = GetProtectingUser(deviceCDC);
            if (!deviceCDC.IsOpenEnterPasswordDialog || protectingUser == null)
            {
                return true;
            }
            return ConfirmUserAuthority(deviceCDC) && CMD_AO(false, protectingUser);
        }

        /// <summary>
        /// The upload of a project guarded by a password asks for it.
        /// </summary>
        private bool IsPasswordCorrect()
        {
            UserPasswordCDC protectingUser = GetProtectingUser(m_DeviceCDC);
            return protectingUser == null
                || new EnterPasswordDialogForUploadProjectDlgHandler(protectingUser).enterPasswordDialog.DialogResult == DialogResult.OK;
        }

        /// <summary>
        /// The download confirmation with Yes, No, Yes to All and Cancel (No to all); returns
        /// the eDialogResult of the button pressed.
        /// </summary>
        private int ConfirmDlg(string title, string message, bool isDisableYesAll, bool isDisableCancel)
        {
            ConfirmationCDC confirmationCDC = new ConfirmationCDC();
            confirmationCDC.m_strTitle = title;
            confirmationCDC.m_strMessage = message;
            confirmationCDC.m_bDisableYesAllButton = isDisableYesAll;
            confirmationCDC.m_bDisableCancelButton = isDisableCancel;
            new ConformationMessageBoxHandler(confirmationCDC);
            return confirmationCDC.m_MessageResult;
        }

        #endregion

        #region Folders and files

        /// <summary>
        /// The upload goes to the project folder the upload dialog chose; the files come into
        /// its temporary folder first.
        /// </summary>
        private bool GetProjectPath()
        {
            if (string.IsNullOrEmpty(m_pCommunicationCDC.m_sProjectPath))
            {
                return false;
            }
            if (!m_pCommunicationCDC.m_sProjectPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                m_pCommunicationCDC.m_sProjectPath += Path.DirectorySeparatorChar;
            }
            Directory.CreateDirectory(m_pCommunicationCDC.m_sProjectPath);
            return true;
        }

        /// <summary>
        /// The temporary folder of an upload into the project folder projectPath.
        /// </summary>
        private string GetTempFolder(string projectPath)
        {
            return Path.Combine(projectPath ?? string.Empty, "TEMP");
        }

        /// <summary>
        /// The project's file kinds in the order of the panel's file numbers (EG and EH name a
        /// file by a kind number and a file number).
        /// </summary>
        private static List<string> GetFileSystemExtensions()
        {
            ProjectData projectData = ConfigurationDataBase.Default.ProjectData;
            return new List<string>
            {
                projectData.QueryProjectdataFileExtn(), projectData.QueryScreendataFileExtn(), projectData.QueryPartsLibdataFileExtn(),
                projectData.QueryBitmapdataFileExtn(), projectData.QueryHostIFDriverdataFileExtn(), projectData.QueryCompressBitmapdataFileExtn(),
                projectData.QueryLibrarydataFileExtn(), projectData.QueryMessageDataLibraryFileExtn(), projectData.QueryDeviceDataFileExtn(),
                projectData.QueryUserProtocolDataFileExtn(), projectData.QueryAlarmLogSettingsDataFileExtn(), projectData.QueryCommunicationInterfaceDataFileExtn(),
                projectData.QueryLogSettingsDataFileExtn(), projectData.QueryABTagFileExtn(), projectData.QuerySoundDataFileExtn(),
                projectData.QueryFtpServerNetworkSettingsDataFileExtn(), projectData.QueryPLCDataFileExtn(), projectData.QueryPLCCommentFileExtn(),
                projectData.QueryReceipeDataFileExtn(), projectData.QueryControllerDataFileFileExtn(), projectData.QueryReceipeSettingsDataFileExtn(),
                projectData.QueryCompressedTagDataFileExtn(), projectData.QueryCFCardBitmapdataFileExtn(), projectData.QueryCompressCFCardBitmapdataFileExtn(),
                projectData.QueryControllerFunctionDataFileExtn(), projectData.QueryBACNetFileExtn(), projectData.QueryMQTTDataFileExtn(),
                projectData.QueryCommentDataFileExtn(), projectData.QueryScriptDataFileExtn(), projectData.QueryABTagDataFileExtn()
            };
        }

        /// <summary>
        /// Download (isDownload): the kind and file number of the file fileName (its extension,
        /// and the digits its name ends in) go into the device data for EG. Upload: the kind and
        /// number EH answered give the file's name, PROJECT plus the kind's extension, the
        /// number before it when there is one. False for a kind the project has no file for.
        /// </summary>
        private bool MapFileSystem(ref string fileName, bool isDownload)
        {
            List<string> extensions = GetFileSystemExtensions();
            if (isDownload)
            {
                string extension = Path.GetExtension(fileName).TrimStart('.');
                int kind = extensions.FindIndex(item => string.Equals(item, extension, StringComparison.OrdinalIgnoreCase));
                if (kind < 0)
                {
                    return false;
                }
                string name = Path.GetFileNameWithoutExtension(fileName);
                string digits = new string(name.Reverse().TakeWhile(char.IsDigit).Reverse().ToArray());
                m_DeviceCDC.m_sScreenID = string.Format("{0:X2}", kind + 1);
                m_DeviceCDC.m_sScreenNumber = string.IsNullOrEmpty(digits) ? "0000" : int.Parse(digits).ToString("0000");
                return true;
            }
            int fileKind;
            if (!int.TryParse(m_DeviceCDC.m_sScreenID, System.Globalization.NumberStyles.HexNumber, null, out fileKind)
                || fileKind < 1 || fileKind > extensions.Count)
            {
                return false;
            }
            int number = int.Parse(m_DeviceCDC.m_sScreenNumber);
            fileName = "PROJECT" + (number == 0 ? string.Empty : number.ToString()) + "." + extensions[fileKind - 1];
            return true;
        }

        /// <summary>
        /// FileMode.Open reads the file into the transfer buffer (a download); FileMode.Create
        /// writes the buffer to the file (an upload), in the project's encrypted form when
        /// isEncrypt is set. False when the file can't be read or written.
        /// </summary>
        private bool FileOperations(string filePath, FileMode mode, bool isEncrypt)
        {
            try
            {
                if (mode == FileMode.Open)
                {
                    m_DeviceCDC.m_pByteBuffer = File.ReadAllBytes(filePath);
                    m_DeviceCDC.m_dwSizeOfByteBuffer = m_DeviceCDC.m_pByteBuffer.Length;
                    string compressedExtension = ConfigurationDataBase.Default.ProjectData.QueryCompressBitmapdataFileExtn();
                    if (string.Equals(Path.GetExtension(filePath).TrimStart('.'), compressedExtension, StringComparison.OrdinalIgnoreCase))
                    {
                        IsCompressed = 2;
                    }
                    return true;
                }
                byte[] data = m_DeviceCDC.m_pByteBuffer ?? new byte[0];
                if (isEncrypt)
                {
                    string extension = Path.GetExtension(filePath);
                    int index = Helper.encryptFileList.FindIndex(f => extension.ToLowerInvariant().Equals(f.Item1));
                    if (index >= 0)
                    {
                        data = WNVEncryptionHelper.AESEncrypt(data, extension.ToLowerInvariant() == ".mqt" ? 0 : Helper.encryptFileList[index].Item3);
                    }
                }
                string folder = Path.GetDirectoryName(filePath);
                if (!string.IsNullOrEmpty(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                File.WriteAllBytes(filePath, data);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>
        /// A compressed file is announced to the panel with its size on disk.
        /// </summary>
        private bool SetCompressedFileSize(string filePath)
        {
            if (!File.Exists(filePath))
            {
                return false;
            }
            m_DeviceCDC.m_bCompressedFile = true;
            m_DeviceCDC.m_dwSizeofCompressedFile = (int)new FileInfo(filePath).Length;
            return true;
        }

        /// <summary>
        /// Decrypts the file the panel sent (online encryption) in the transfer buffer.
        /// </summary>
        private void DecodeHGxGFile(string extension)
        {
            int index = Helper.encryptFileList.FindIndex(f => extension.ToLowerInvariant().Equals(f.Item1));
            if (index >= 0 && m_DeviceCDC.m_pByteBuffer != null)
            {
                m_DeviceCDC.m_pByteBuffer = WNVEncryptionHelper.AESDecrypt(m_DeviceCDC.m_pByteBuffer, extension.ToLowerInvariant() == ".mqt" ? 0 : Helper.encryptFileList[index].Item3);
                m_DeviceCDC.m_dwSizeOfByteBuffer = m_DeviceCDC.m_pByteBuffer.Length;
            }
        }

        /// <summary>
        /// Encrypts the file in the transfer buffer before it is sent (online encryption).
        /// </summary>
        private void ObfuscateHGxGFile(string extension)
        {
            int index = Helper.encryptFileList.FindIndex(f => extension.ToLowerInvariant().Equals(f.Item1));
            if (index >= 0 && m_DeviceCDC.m_pByteBuffer != null)
            {
                m_DeviceCDC.m_pByteBuffer = WNVEncryptionHelper.AESEncrypt(m_DeviceCDC.m_pByteBuffer, extension.ToLowerInvariant() == ".mqt" ? 0 : Helper.encryptFileList[index].Item3);
                m_DeviceCDC.m_dwSizeOfByteBuffer = m_DeviceCDC.m_pByteBuffer.Length;
            }
        }

        /// <summary>
        /// Sends the memory card files of the project (GG, into the card's main folder; the
        /// last one closes the transfer) and then the files chosen for the card (GO).
        /// </summary>
        private bool DownloadFilesToExternalMemory()
        {
            bool bStatus = true;
            int fileCount = m_pCommunicationCDC.m_arrCFFileNames.Count;
            for (int i = 0; i < fileCount && bStatus; i++)
            {
                string filePath = m_pCommunicationCDC.m_arrCFFileNames[i];
                m_DeviceCDC.m_bLastFileToProcess = (i == fileCount - 1);
                bStatus = !isAbort && CMD_GG_EX(filePath, Path.GetFileName(filePath), DataBlock.DataType_MainDir);
            }
            foreach (DownloadUploadFileInformationCDC fileInformation in m_pCommunicationCDC.DownloadFileList)
            {
                if (!bStatus || isAbort)
                {
                    break;
                }
                bStatus = CMD_GO_EX(fileInformation);
            }
            return bStatus && !isAbort;
        }

        /// <summary>
        /// Fetches the web page files of the memory card (GH of the web page folder).
        /// </summary>
        private bool UploadWebPageDataFromExternalMemory()
        {
            return CMD_GH(DataBlock.DataType_WebPageDir);
        }

        #endregion

        #region Progress

        /// <summary>
        /// The bar is spread over the steps of every device: the fixed commands of a download
        /// and one per file.
        /// </summary>
        private void SetOffsetPosForDownloadModification(int deviceCount)
        {
            SetOffsetPosForDevices(deviceCount, 10);
        }

        private void SetOffsetPosForDownloadAll(int deviceCount)
        {
            SetOffsetPosForDevices(deviceCount, 12);
        }

        private void SetOffsetPosForDevices(int deviceCount, int fixedSteps)
        {
            int steps = fixedSteps + m_pCommunicationCDC.m_arrFileNames.Count + m_pCommunicationCDC.m_sDriverFilePath.Count
                + m_pCommunicationCDC.m_arrCFFileNames.Count + m_pCommunicationCDC.DownloadFileList.Count;
            m_fOffsetPos = 0;
            OffsetPos = 100f / (steps * Math.Max(deviceCount, 1));
        }

        /// <summary>
        /// The upload moves the bar once per kind of file: the rest of the bar is spread over the
        /// project's kinds.
        /// </summary>
        private void SetProgressOffset()
        {
            OffsetPos = (100 - m_fOffsetPos) / GetFileSystemExtensions().Count;
        }

        /// <summary>
        /// The memory card upload moves the bar once per data kind chosen.
        /// </summary>
        private void SetProgressOffsetForCFUpload()
        {
            CF_STRUCT upload = m_pCommunicationCDC.m_CFUploadData;
            bool[] kinds = { upload.m_bAlarmLogData, upload.m_bLoggingData, upload.m_bRecipeData, upload.m_bScreenHardCopyData,
                upload.m_bPictureData, upload.m_bOperationData, upload.m_bSoundData, upload.m_bMovieFilesData, upload.m_bMovieList };
            OffsetPos = (100 - m_fOffsetPos) / (kinds.Count(kind => kind) + 1);
        }

        #endregion

        #region Expansion modules

        /// <summary>
        /// Reads the expansion modules attached to the panel (FH).
        /// </summary>
        private bool CMD_FH(bool isUpdateProgressMessage, ref List<ExpansionModuleDataCDC> expansionModuleInfoList, DeviceAPI deviceAPI)
        {
            string message = XMLResourceManager.Default.GetMLString("WNV_READING_EXPANSION_MODULE_INFORMATION_50");
            if (isUpdateProgressMessage)
            {
                ShowListView(message, inProgress, false);
                ShowProgess(UpdateProgress());
            }
            bool isSucceeded = deviceAPI.DAPI_FH(ref expansionModuleInfoList);
            if (isUpdateProgressMessage)
            {
                ShowListView(message, isSucceeded ? progressOk : progressFailed, true);
            }
            return isSucceeded;
        }

        /// <summary>
        /// Whether no slot holds a module to update (code 0: empty, 255: not valid).
        /// </summary>
        private static bool IsAllEmptyOrInvalidExpanisonModule(List<ExpansionModuleDataCDC> expansionModuleDataList)
        {
            return expansionModuleDataList == null || expansionModuleDataList.All(item => item.PLCCode == 0 || item.PLCCode == 255);
        }

        /// <summary>
        /// The modules attached must be those the project sets, slot by slot.
        /// </summary>
        private bool CheckExpansionModuleConsistent(ExpansionModuleCDC expansionModuleData, bool isDownloadFromRibbon)
        {
            List<ExpansionModuleDataCDC> fromProject = expansionModuleData.ExpansionModuleDataListFromProjectSetting ?? new List<ExpansionModuleDataCDC>();
            List<ExpansionModuleDataCDC> fromHMI = expansionModuleData.ExpansionModuleDataListFromHMI ?? new List<ExpansionModuleDataCDC>();
            bool isConsistent = fromProject.All(setting => fromHMI.Any(attached => attached.SlotNumber == setting.SlotNumber
                && attached.PLCCode == setting.PLCCode && attached.PLCTypeCode == setting.PLCTypeCode));
            if (!isConsistent)
            {
                string message = XMLResourceManager.Default.GetMLString("WNV_EXPANSION_MODULE_NOT_CONSISTENT_50");
                DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow,
                    isDownloadFromRibbon ? message : GetIPAddressErrorMsg(true, message, ipAddressMessage), onlineMessageTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            return isConsistent;
        }

        /// <summary>
        /// With the module update set in the project, the panel's modules are read and must be
        /// the project's before their software is sent.
        /// </summary>
        private bool CheckExpansionModuleUpdateCondition(bool isUpdateProgressMessage)
        {
            ExpansionModuleCDC expansionModuleData = m_pCommunicationCDC.ExpansionModuleDownloadData;
            if (!expansionModuleData.ExpansionModuleDataSetting.IsUpdateExpansionModule)
            {
                return true;
            }
            List<ExpansionModuleDataCDC> expansionModuleInfoList = new List<ExpansionModuleDataCDC>();
            if (!ReadTargetExpansionModuleData(isUpdateProgressMessage, ref expansionModuleInfoList))
            {
                return false;
            }
            expansionModuleData.ExpansionModuleDataListFromHMI = expansionModuleInfoList;
            return CheckExpansionModuleConsistent(expansionModuleData, false);
        }

        /// <summary>
        /// A list line for the module in slotNumber: skipped, sent or failed, with the software
        /// file sent.
        /// </summary>
        private void ShowMessageForUpdateExpansionModule(ExpansionModuleFIMessageState state, int slotNumber, string fileName = null)
        {
            string line = string.Format(XMLResourceManager.Default.GetMLString("WNV_EXPANSION_MODULE_SLOT_50"), slotNumber);
            if (!string.IsNullOrEmpty(fileName))
            {
                line += " " + fileName;
            }
            string result = state == ExpansionModuleFIMessageState.DOWNLOAD_SUCCESS ? progressSucceeded
                : state == ExpansionModuleFIMessageState.DOWNLOAD_FAIL ? progressFailed
                : XMLResourceManager.Default.GetMLString("WNV_SKIPPED_50");
            ShowListView(line, result, false);
        }

        /// <summary>
        /// Whether the Conprosys web files on the panel (its WebInfo.ini) are older than the
        /// project's: then they are sent again.
        /// </summary>
        private static bool IsNeedDownloadConprosysFilesByVersion(string projectWebInfoPath, string deviceWebInfoPath)
        {
            string projectVersion = ReadWebInfoVersion(projectWebInfoPath);
            string deviceVersion = ReadWebInfoVersion(deviceWebInfoPath);
            if (string.IsNullOrEmpty(deviceVersion))
            {
                return true;
            }
            return !string.IsNullOrEmpty(projectVersion)
                && Helper.CompareVersion(projectVersion, deviceVersion) == WNVManagerConstants.VersionCompareResult.IsBigger;
        }

        /// <summary>
        /// The Version= entry of a WebInfo.ini.
        /// </summary>
        private static string ReadWebInfoVersion(string webInfoPath)
        {
            foreach (string line in File.ReadAllLines(webInfoPath))
            {
                int separator = line.IndexOf('=');
                if (separator > 0 && line.Substring(0, separator).Trim().Equals("Version", StringComparison.OrdinalIgnoreCase))
                {
                    return line.Substring(separator + 1).Trim();
                }
            }
            return string.Empty;
        }

        #endregion
    }
}
