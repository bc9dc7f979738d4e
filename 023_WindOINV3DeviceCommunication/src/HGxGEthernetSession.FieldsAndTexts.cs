using System;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;

namespace WindOINV3.DeviceCommunication
{
    /// <summary>
    /// HGxGEthernetSession: the state the other pieces share (download flags, the devices on the
    /// network, the acknowledgements of the last transfer) and the texts of the communication
    /// window.
    /// </summary>
    partial class HGxGEthernetSession
    {
        #region Fields

        /// <summary>
        /// Devices the current operation still has to go through, and how many it started with.
        /// </summary>
        private int m_iDevicesOnNetwork;
        private int totalDevicesOnNetwork;

        /// <summary>
        /// The answer (eDialogResult) given for "download the project to every device".
        /// </summary>
        private int m_iDnldPrjToAll;

        /// <summary>
        /// Acknowledgements of the last transfer (GG data, GO files, LG logs).
        /// </summary>
        private bool m_bAckGG;
        private bool isAckOfGO;
        private bool isAckOfLG;

        private bool isDownloadOS;
        private bool isDownloadRuntime;
        private bool isShowDownloadErrorMessage;
        private bool isExpansionModuleChecked;

        private string m_sFolderPath = string.Empty;
        private string m_sMsg1 = string.Empty;
        private byte m_byMsgType;
        private string statusMessage = string.Empty;

        private PasswordCDC m_PasswordCDC = new PasswordCDC();

        #endregion

        #region Texts

        private readonly string onlineMessageTitle = XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE");
        private readonly string operationsOnDevice = XMLResourceManager.Default.GetMLString("WNV_OPERATIONS_ON_DEVICE_50");
        private readonly string startedMessage = XMLResourceManager.Default.GetMLString("WNV_STARTED_50");
        private readonly string progressOk = XMLResourceManager.Default.GetMLString("WNV_OK_1_50");
        private readonly string progressSucceeded = XMLResourceManager.Default.GetMLString("WNV_SUCCEEDED_50");
        private readonly string inProgress = XMLResourceManager.Default.GetMLString("WNV_IN_PROGRESS_50");
        private readonly string ipAddressMessage = XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_1_50");
        private readonly string targetInfoRetrivalProgressMsg = XMLResourceManager.Default.GetMLString("WNV_READING_INFORMATION_50");
        private readonly string uploadProgressComplete = XMLResourceManager.Default.GetMLString("WNV_UPLOAD_COMPLETE_50");
        private readonly string uploadProgressUploadingFile = XMLResourceManager.Default.GetMLString("WNV_UPLOADING_THE_FILE_50");
        private readonly string downloadingTheDataToMemoryCard = XMLResourceManager.Default.GetMLString("WNV_DOWNLOADING_THE_DATA_TO_MEMORY_CARD_50");
        private readonly string confrimToContinueDownloadProgressMessage = XMLResourceManager.Default.GetMLString("WNV_CONFIRMING_TO_CONTINUE_THE_DOWNLOAD_50");
        private readonly string downloadCompleteProgressMessage = XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_COMPLETE_50");
        private readonly string readingDeviceMode = XMLResourceManager.Default.GetMLString("WNV_READING_DEVICE_MODE_50");
        private readonly string downloadCompleteButNotFully = XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_COMPLETE_BUT_NOT_FULLY_50");
        private readonly string cantDownlaodTheSelectedData = XMLResourceManager.Default.GetMLString("WNV_CANNOT_DOWNLOAD_THE_SELECTED_DATA_50");
        private readonly string sureToContinueDownloadMessage = XMLResourceManager.Default.GetMLString("WNV_SURE_TO_CONTINUE_DOWNLOAD_50");
        private readonly string errMsgDownloadDataSizeOverLimit = XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_DATA_SIZE_OVER_LIMIT_50");
        private readonly string runtimeSystemDifferentOrNotExistMsg = XMLResourceManager.Default.GetMLString("WNV_RUNTIME_SYSTEM_DIFFERENT_OR_NOT_EXIST_50");
        private readonly string comfirmMessageForDownloadOSAndRuntime = XMLResourceManager.Default.GetMLString("WNV_CONFIRM_DOWNLOAD_OS_AND_RUNTIME_50");
        private readonly string messageForLinuxConnection = XMLResourceManager.Default.GetMLString("WNV_LINUX_CONNECTION_50");
        private readonly string messageForLinuxTransferData = XMLResourceManager.Default.GetMLString("WNV_LINUX_TRANSFER_DATA_50");
        private readonly string messageForLinuxOSDiff = XMLResourceManager.Default.GetMLString("WNV_LINUX_OS_DIFFERENT_50");
        private readonly string messageForLinuxRuntimeDiff = XMLResourceManager.Default.GetMLString("WNV_LINUX_RUNTIME_DIFFERENT_50");
        private readonly string messageForLinuxObsoleteOS = XMLResourceManager.Default.GetMLString("WNV_LINUX_OBSOLETE_OS_50");
        private readonly string messageForLinuxObsoleteRuntime = XMLResourceManager.Default.GetMLString("WNV_LINUX_OBSOLETE_RUNTIME_50");

        #endregion

        #region Messages

        /// <summary>
        /// A list line naming the operation and the device's address, with its state.
        /// </summary>
        private void PBMsgStyle2(string operation, string state, string ipAddress)
        {
            ShowListView(operation + " " + ipAddress, state, false);
        }

        /// <summary>
        /// Puts the device's address (ipAddressFormat: {0} address, {1} line break) in front of
        /// a message when isFormated is set.
        /// </summary>
        private string GetIPAddressErrorMsg(bool isFormated, string message, string ipAddressFormat)
        {
            if (!isFormated)
            {
                return message;
            }
            return string.Format(ipAddressFormat, m_pCommunicationCDC.m_sCurrentIPAddress, Environment.NewLine) + message;
        }

        #endregion
    }
}
