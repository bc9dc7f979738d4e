/*
 * Updates expansion module software and downloads OS images, project data, external memory files
 * and web page files to Linux-series devices. For expansion modules, module information is read
 * from the device and checked for consistency, then each slot's software is sent one at a time,
 * and DownloadOver reports the outcome. Linux downloads start with the checks in Process1ForLinux.
 * DownloadDetailDataForLinux then builds either an OS or a project archive in the temp folder and
 * uploads it with an MD5 file over FTP, using a user and password from TOTPUtility that CMD_LB
 * first passes to the device. While uploads run, SendLoopLF sends CMD_LF every five seconds until
 * isStopLF is set. Shared fields such as status, m_bAckGG, isAckOfGO and isAckOfLG carry results
 * between steps and decide DownloadOver's final message.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.MultiOIType;
using WindOINV4.CommunicationUtility;
using WindOINV4.LinuxCommunicationUtility;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

namespace WindOINV3.DeviceCommunication
{   
    internal partial class HGxGEthernetSession : Session
    {
        /// <summary>
        /// Returns true without sending anything when every module is empty or invalid, or when the
        /// ribbon-mode checks fail, because isSucceeded starts true and only a failed lookup or a
        /// failed send clears it. Slots are handled in list order, and each one is either skipped,
        /// reported as failed or sent with DAPI_FI.
        /// </summary>
        public override bool DownloadExpansionModuleSoftware(ExpansionModuleCDC expansionModuleData, bool isDownloadFromRibbon)
        {
            bool isSucceeded = true;
            bool canDownload = false;
            List<ExpansionModuleDataCDC> expansionModuleDataListFromHMI = expansionModuleData.ExpansionModuleDataListFromHMI;
            ExpansionModuleCustomizeSettingCDC expansionModuleDataSetting = expansionModuleData.ExpansionModuleDataSetting;
            if (!IsAllEmptyOrInvalidExpanisonModule(expansionModuleDataListFromHMI))
            {
                // The two offset fields are reset before any per-slot progress update, and only
                // when at least one module is usable.
                m_fOffsetPos = 0u;
                OffsetPos = 16u;
                if (isDownloadFromRibbon)
                {
                    // From the ribbon, CMD_AA(6) and CMD_AB must both succeed and the device must
                    // then report m_byMode 6. The calls stop at the first false, so m_byMode is
                    // read only after CMD_AB has run.
                    if (CMD_AA(6) && CMD_AB() && m_DeviceCDC.m_byMode == 6)
                    {
                        canDownload = true;
                    }
                }
                else
                {
                    canDownload = true;
                }
            }
            if (canDownload)
            {
                foreach (ExpansionModuleDataCDC item in expansionModuleDataListFromHMI)
                {
                    ExpansionModuleSoftwareDataCDC expansionModuleSoftwareDataCDC = null;
                    // PLCCode 255 is skipped with a message. PLCCode 0 falls past both branches,
                    // so that slot gets no message and no send, but it still advances the progress
                    // bar on ribbon downloads.
                    if (item.PLCCode == 255)
                    {
                        ShowMessageForUpdateExpansionModule(ExpansionModuleFIMessageState.Skip, item.SlotNumber);
                    }
                    else if (item.PLCCode != 0)
                    {
                        // A PLC_GDM module whose reported version is the string "0" is skipped
                        // before any software lookup, so a missing software entry cannot turn it
                        // into a failure.
                        if (item.Version == "0" && item.PLCTypeCode == PLCTypeCode.PLC_GDM)
                        {
                            ShowMessageForUpdateExpansionModule(ExpansionModuleFIMessageState.Skip, item.SlotNumber);
                        }
                        else
                        {
                            // A null result means no software entry exists for this PLCTypeCode.
                            // The slot is reported as failed and isSucceeded is cleared, but the
                            // loop goes on to the next slot.
                            expansionModuleSoftwareDataCDC = Helper.GetExpansionModuleSoftwareInfo(expansionModuleData, item.PLCTypeCode);
                            if (expansionModuleSoftwareDataCDC == null)
                            {
                                ShowMessageForUpdateExpansionModule(ExpansionModuleFIMessageState.DOWNLOAD_FAIL, item.SlotNumber);
                                isSucceeded = false;
                            }
                            else if (expansionModuleSoftwareDataCDC.Version.CompareTo(item.Version) <= 0 || (!expansionModuleDataSetting.IsDigitalUpdated && item.PLCTypeCode == PLCTypeCode.PLC_GDM) || (!expansionModuleDataSetting.IsAnalogUpdated && item.PLCTypeCode == PLCTypeCode.PLC_GAM))
                            {
                                // Skipped when the packaged version string does not compare
                                // greater than the module's, when IsDigitalUpdated is false for a
                                // PLC_GDM module, or when IsAnalogUpdated is false for a PLC_GAM
                                // module. For example, packaged "2.0" against module "1.5"
                                // compares greater and is sent if the matching setting is on,
                                // while "1.5" against "1.5" is skipped.
                                ShowMessageForUpdateExpansionModule(ExpansionModuleFIMessageState.Skip, item.SlotNumber);
                            }
                            else
                            {
                                // The file name in the result message comes from PLCSoftwarePath
                                // whether the send succeeded or not.
                                bool isSent = m_DeviceAPI.DAPI_FI(item, expansionModuleSoftwareDataCDC);
                                ExpansionModuleFIMessageState state = (isSent ? ExpansionModuleFIMessageState.DOWNLOAD_SUCCESS : ExpansionModuleFIMessageState.DOWNLOAD_FAIL);
                                ShowMessageForUpdateExpansionModule(state, item.SlotNumber, Path.GetFileName(expansionModuleSoftwareDataCDC.PLCSoftwarePath));
                                // A failed send ends the loop, so later slots are neither sent nor
                                // reported. isAckOfGO is cleared here and is one of the acks
                                // DownloadOver reads to choose its message.
                                if (!isSent)
                                {
                                    isSucceeded = false;
                                    isAckOfGO = false;
                                    break;
                                }
                            }
                        }
                    }
                    // Progress advances once per handled slot, skipped and failed ones included,
                    // but only for ribbon downloads and not for slots after a break.
                    if (isDownloadFromRibbon)
                    {
                        ShowProgess(UpdateProgress());
                    }
                }
            }
            return isSucceeded;
        }

        /// <summary>
        /// Picks the final message after AbortProgress. Full success needs m_bAckGG, isAckOfGO and
        /// isAckOfLG all true. A false isAckOfLG gives its own warning, and any other false ack
        /// gives the not-fully-complete warning. On abort or failure, an error box appears only
        /// when isShowDownloadErrorMessage is set, and Linux-series types get a different text.
        /// </summary>
        private void DownloadOver(bool isSuccess)
        {
            AbortProgress(isSuccess);
            // An abort overrides a successful result, so the success messages need both isSuccess
            // and no abort.
            if (!isAbort & isSuccess)
            {            
                if (m_bAckGG && isAckOfGO && isAckOfLG)
                {
                    DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow, XMLResourceManager.Default.GetMLString(XMLResourceManager.StringID.WNV_DOWNLOAD_COMPLETE_50), XMLResourceManager.Default.GetMLString(XMLResourceManager.StringID.WNV_ONLINE_MESSAGE_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else if (!isAckOfLG)
                {
                    DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow, XMLResourceManager.Default.GetMLString(XMLResourceManager.StringID.WNV_DOWNLOAD_COMPLETE_2), onlineMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow, downloadCompleteButNotFully, onlineMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            else if (isShowDownloadErrorMessage)
            {
                string message = ((!CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries()) ? XMLResourceManager.Default.GetMLString(XMLResourceManager.StringID.WNV_DOWNLOAD_COMPLETE_ERROR_50) : XMLResourceManager.Default.GetMLString(XMLResourceManager.StringID.WNV_DOWNLOAD_COMPLETE_HGXJ_ERROR_50));
                DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow, message, onlineMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Returns true and leaves the list untouched when the device series has analog modules
        /// disabled, or when its system version string compares below
        /// formatCompareExpansionModuleAnalog. Only otherwise does CMD_FH read module data into the
        /// list.
        /// </summary>
        protected override bool ReadTargetExpansionModuleData(bool isUpdateProgressMessage, ref List<ExpansionModuleDataCDC> expansionModuleInfoList)
        {
            bool result = false;
            if (!Helper.GetOIType((eOIType)m_DeviceCDC.m_unSeriesID).IsAnalogModuleEnabled())
            {
                result = true;
            }
            else if (m_DeviceCDC.m_sSystemVersionNo.CompareTo(formatCompareExpansionModuleAnalog) >= 0)
            {
                result = CMD_FH(isUpdateProgressMessage, ref expansionModuleInfoList, m_DeviceAPI);
            }
            else
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Reads through CMD_FH with progress messages on, without the series and version gates of
        /// ReadTargetExpansionModuleData. Those gates are in ExpansionModuleCheckProcess.
        /// </summary>
        public override bool ReadExpansionModuleInformation(ref List<ExpansionModuleDataCDC> expansionModuleInfoList)
        {
            bool result = false;
            result = CMD_FH(isUpdateProgressMessage: true, ref expansionModuleInfoList, m_DeviceAPI);
            return result;
        }

        /// <summary>
        /// Runs its gates in order and shows a message for the first one that fails. The device
        /// must not report m_byMode 7 after CMD_AB, its series must have analog modules enabled,
        /// and its system version must reach formatCompareExpansionModuleAnalog. A device that
        /// passes then has its user data read and the user's authority confirmed.
        /// </summary>
        public override bool ExpansionModuleCheckProcess()
        {
            bool isValid = true;
            if (CMD_AB() && m_DeviceCDC.m_byMode == 7)
            {
                isValid = false;
                DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow, XMLResourceManager.Default.GetMLString(XMLResourceManager.StringID.WNV_EXPANSION_MODULE_MESSAGE2_50), XMLResourceManager.Default.GetMLString(XMLResourceManager.StringID.WNV_MESSAGE_TITLE_50));
            }
            // When CMD_AD returns false, the series and version checks are skipped and isValid
            // keeps its value.
            if (isValid && CMD_AD())
            {
                // m_DeviceCDC is refreshed from the device API after CMD_AD, so the series ID and
                // version checked below are the values just read.
                m_DeviceCDC = m_DeviceAPI.GetDeviceCDC();
                if (!Helper.GetOIType((eOIType)m_DeviceCDC.m_unSeriesID).IsAnalogModuleEnabled())
                {
                    isValid = false;
                    DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow, XMLResourceManager.Default.GetMLString(XMLResourceManager.StringID.WNV_EXPANSION_MODULE_MESSAGE3_50), XMLResourceManager.Default.GetMLString(XMLResourceManager.StringID.WNV_MESSAGE_TITLE_50));
                }
                if (isValid && m_DeviceCDC.m_sSystemVersionNo.CompareTo(formatCompareExpansionModuleAnalog) < 0)
                {
                    isValid = false;
                    // The message is formatted with the required minimum version, so the shown
                    // text names the version needed.
                    DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow, string.Format(XMLResourceManager.Default.GetMLString(XMLResourceManager.StringID.WNV_EXPANSION_MODULE_MESSAGE4_50), formatCompareExpansionModuleAnalog), XMLResourceManager.Default.GetMLString(XMLResourceManager.StringID.WNV_MESSAGE_TITLE_50));
                }
            }
            // When ReadUserDataInformation returns false, ConfirmUserAuthority is not called and
            // isValid keeps its current value.
            if (isValid && ReadUserDataInformation(true))
            {
                isValid = ConfirmUserAuthority(m_DeviceAPI.m_pDeviceCDC);
            }
            return isValid;
        }

        /// <summary>
        /// The module list read from the device replaces ExpansionModuleDataListFromHMI only when
        /// the read succeeds. Otherwise the consistency check runs against the list already held
        /// there.
        /// </summary>
        public override void DownloadExpansionModuleData(CommunicationCDC communicationCDC)
        {
            List<ExpansionModuleDataCDC> expansionModuleInfoList = new List<ExpansionModuleDataCDC>();
            bool isSucceeded = ReadExpansionModuleInformation(ref expansionModuleInfoList);
            if (isSucceeded)
            {
                communicationCDC.ExpansionModuleDownloadData.ExpansionModuleDataListFromHMI = expansionModuleInfoList;
            }
            // When the consistency check fails, nothing below runs, including DownloadOver and the
            // final progress update.
            if (CheckExpansionModuleConsistent(communicationCDC.ExpansionModuleDownloadData, isDownloadFromRibbon: true))
            {
                isSucceeded = DownloadExpansionModuleSoftware(communicationCDC.ExpansionModuleDownloadData, isDownloadFromRibbon: true);
                if (isSucceeded)
                {
                    // CMD_AH runs only after every attempted send succeeded, and the port is
                    // closed only when CMD_AH also succeeds. A failure at either step is passed to
                    // DownloadOver.
                    isSucceeded = CMD_AH();
                    if (isSucceeded)
                    {
                        PortManager.Default.ClosePort(m_pCommunicationCDC);
                    }
                }
                DownloadOver(isSucceeded);
                // Progress is forced to 100 after the result message, whatever the outcome.
                ShowProgess(100);
            }
        }

        /// <summary>
        /// Validates a Linux-series download before any data is sent. The IP address is added to
        /// the password prompt caption and cleared again before returning. After the protocol
        /// check, CMD_AD and the type check pass and user data is read, the work splits on the
        /// current OS partition. A device not on RootfsA gets only CheckOSWhenRootfsB. A RootfsA
        /// device runs the OS and version, Wi-Fi, size, hash and authority checks, then CMD_GE to
        /// capture status.
        /// </summary>
        public bool Process1ForLinux()
        {
            bool isSucceeded = true;
            string format = XMLResourceManager.Default.GetMLString(XMLResourceManager.StringID.WNV_IP_ADDRESS_1_50);
            m_PasswordCDC.m_sAppendCaption = string.Format(format, m_pCommunicationCDC.m_sCurrentIPAddress, Environment.NewLine);
            if (CheckProtocol() && CMD_AD() && IsOITypeValid())
            {
                isSucceeded = (isSucceeded ? ReadUserDataInformation(true) : false);
                if (isSucceeded)
                {
                    if (m_DeviceCDC.CurrentOS != WindOINV3.CDC.OSStorageType.RootfsA)
                    {
                        isSucceeded = CheckOSWhenRootfsB();
                    }
                    else
                    {
                        isSucceeded = CheckOSAndSystemVersionWhenRootfsA();
                        if (isSucceeded && isDownloadOS)
                        {
                            // Precedence groups this as (UsingWifi empty and the current IP equal
                            // to WifiIP) or UsingWifi equal to "1". For example, UsingWifi "" with
                            // the current IP equal to WifiIP blocks the OS download, and UsingWifi
                            // "1" blocks it with any IP, while UsingWifi "0" never blocks.
                            if (string.IsNullOrEmpty(m_DeviceCDC.UsingWifi) && m_pCommunicationCDC.m_sCurrentIPAddress == m_DeviceCDC.WifiIP || m_DeviceCDC.UsingWifi == "1")
                            {
                                DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow, XMLResourceManager.Default.GetMLString(XMLResourceManager.StringID.WNV_DOWNLOAD_OS_WIFI_ERROR_50), onlineMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                                isSucceeded = false;
                            }
                        }
                        if (isSucceeded && !CheckProjectSize())
                        {
                            // The message is filled with the download size and the device memory
                            // space, then GetIPAddressErrorMsg formats it together with
                            // ipAddressMessage.
                            string errorMessage = string.Format(errMsgDownloadDataSizeOverLimit, m_pCommunicationCDC.m_uiDownLoadDataSize, m_DeviceCDC.m_sMemorySpace);
                            errorMessage = GetIPAddressErrorMsg(isFormated: true, errorMessage, ipAddressMessage);
                            DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow, errorMessage, onlineMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            isSucceeded = false;
                        }
                        if (isSucceeded)
                        {
                            isSucceeded = IsHashAndDataStorageSame();
                        }
                        if (isSucceeded)
                        {
                            isSucceeded = ConfirmUserAuthority(m_DeviceAPI.m_pDeviceCDC);
                        }
                        if (isSucceeded)
                        {
                            // status is copied from the target CF info after CMD_GE(true).
                            // DownloadProjectDataForLinux later sends external memory files only
                            // when status is 1.
                            CMD_GE(true);
                            status = m_DeviceCDC.m_TargetCFInfoCDC.Status;
                        }
                    }
                }
            }
            else
            {
                isSucceeded = false;
            }
            m_PasswordCDC.m_sAppendCaption = string.Empty;
            return isSucceeded;
        }

        /// <summary>
        /// Builds and sends exactly one archive per call: an OS archive when isDownloadOS is true,
        /// otherwise a project archive. Each archive goes to a unique temp path, and any file
        /// already there is deleted first; the send methods delete the archive again after
        /// uploading. Any exception marks failure, runs SendLDIfNecessary and is logged rather than
        /// thrown.
        /// </summary>
        private bool DownloadDetailDataForLinux(bool isDownloadOS, bool isDownloadRuntime)
        {
            bool isSucceeded = true;
            try
            {
                // isStopLF is cleared before the sends, so a CMD_LF loop started during the upload
                // does not end on its first check.
                isStopLF = false;
                if (isDownloadOS)
                {
                    SetProgressBarManually(40);
                    znxPath = Helper.GetUniqueTempFileFullPath(Path.GetTempPath(), "{0}.znx");
                    if (File.Exists(znxPath))
                    {
                        File.Delete(znxPath);
                    }
                    isSucceeded = Helper.ToCreateZNX(znxPath);
                    // OS data is sent only when the archive was created.
                    isSucceeded = (isSucceeded ? DownloadOSDataForLinux() : false);
                }
                else
                {
                    SetProgressBarManually(75);
                    znvPath = Helper.GetUniqueTempFileFullPath(Path.GetTempPath(), "{0}.znv");
                    if (File.Exists(znvPath))
                    {
                        File.Delete(znvPath);
                    }
                    // In this branch isDownloadOS is false, so the flag passed to ToCreateZNV
                    // equals isDownloadRuntime.
                    isSucceeded = Helper.ToCreateZNV(znvPath, isDownloadOS || isDownloadRuntime);
                    if (isSucceeded)
                    {
                        isSucceeded = DownloadProjectDataForLinux();
                    }
                }
            }
            catch (Exception ex)
            {
                isSucceeded = false;
                SendLDIfNecessary();
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            return isSucceeded;
        }

        /// <summary>
        /// Only a RootfsA device is switched with ChangeMode(7) first; others go straight to
        /// CMD_LE. The order matters: CMD_LB passes the generated user and password to the device
        /// before the FTP connection is set up with the same pair, and CMD_LC and CMD_AH follow the
        /// upload.
        /// </summary>
        private bool DownloadOSDataForLinux()
        {
            bool isSucceeded = true;
            if (m_DeviceCDC.CurrentOS == WindOINV3.CDC.OSStorageType.RootfsA)
            {
                isSucceeded = ChangeMode(7);
            }
            if (isSucceeded)
            {
                isSucceeded = CMD_LE();
                if (isSucceeded)
                {
                    string user = TOTPUtility.GetTimeBasedUser();
                    string password = TOTPUtility.TOTPGenerator();
                    isSucceeded = CMD_LB(user, password);
                    if (isSucceeded)
                    {
                        ShowListView(messageForLinuxTransferData, XMLResourceManager.Default.GetMLString(XMLResourceManager.StringID.WNV_IN_PROGRESS_50), isRemovePrevious: false);
                        isSucceeded = SendOSData(user, password);
                        ShowResultMessage(messageForLinuxTransferData, isSucceeded);
                    }
                    // These run whether or not CMD_LB or the upload succeeded. On every path past
                    // CMD_LE, the bar moves to 70, file progress is cleared and the CMD_LF loop is
                    // stopped.
                    SetProgressBarManually(70);
                    ShowFileProgess(0, string.Empty, UploadResource_IsUpload: false);
                    StopLFThread();
                    isSucceeded = (isSucceeded ? CMD_LC(LinuxDownloadMode.OS) : false);
                    // SendLDIfNecessary takes isSucceeded by reference and may change it before
                    // CMD_AH is tried.
                    SendLDIfNecessary(ref isSucceeded);
                    // Because of &&, CMD_AH is not sent after an earlier failure, and the port is
                    // closed only after CMD_AH succeeds.
                    if (isSucceeded && CMD_AH())
                    {
                        PortManager.Default.ClosePort(m_pCommunicationCDC);
                        if (m_pCommunicationCDC.DHCPSetting != 0)
                        {
                            // With a nonzero DHCPSetting, a completion prompt is shown with
                            // SetIPAddress.
                            PBMsgStyle2(XMLResourceManager.Default.GetMLString(XMLResourceManager.StringID.WNV_OPERATIONS_ON_DEVICE_50), XMLResourceManager.Default.GetMLString(XMLResourceManager.StringID.WNV_COMPLETE_50), m_pCommunicationCDC.SetIPAddress);
                        }
                        // m_byMsgType is set to 1 only on this success path.
                        m_byMsgType = 1;
                    }
                    else
                    {
                        isSucceeded = false;
                    }
                }
            }
            return isSucceeded;
        }

        /// <summary>
        /// Writes the MD5 of the OS archive into a unique temp file, then uploads the archive and
        /// that file to fixed names under tmp, with per-file progress for the archive.
        /// StartLFThread runs before the FTP connection is set up. Both local temp files are
        /// deleted in finally whatever the result, so a retry has to build the archive again.
        /// </summary>
        private bool SendOSData(string user, string password)
        {
            bool isSucceeded = true;
            string md5Path = Helper.GetUniqueTempFileFullPath(Path.GetTempPath(), "{0}.md5");
            // When the archive file is missing, the MD5 file is not written.
            if (File.Exists(znxPath))
            {
                File.WriteAllText(md5Path, MD5Creator.GetMD5StringByFile(znxPath));
            }
            try
            {
                StartLFThread();
                FTPUtility.Instance.InitialFTPConnectionInfo(m_pCommunicationCDC.m_sCurrentIPAddress, user, password, Encoding.Default, "2539");
                string uploadStatus = XMLResourceManager.Default.GetMLString(XMLResourceManager.StringID.WNV_RECEIVING_50);
                FTPUtility.Instance.UploadFile("tmp/os_update.znx", znxPath, showProgress: true, ShowFileProgess, uploadStatus);
                // The MD5 file is uploaded after the archive, under the archive's remote name plus
                // ".md5".
                FTPUtility.Instance.UploadFile("tmp/os_update.znx.md5", md5Path);
            }
            catch (Exception ex)
            {
                isSucceeded = false;
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            finally
            {
                if (File.Exists(znxPath))
                {
                    File.Delete(znxPath);
                }
                if (File.Exists(md5Path))
                {
                    File.Delete(md5Path);
                }
            }
            return isSucceeded;
        }

        /// <summary>
        /// Runs ChangeMode(6), CMD_BA with the device's DataNo, CMD_LB, the FTP upload and CMD_LC
        /// in CF mode. Then come the optional external memory files, CMD_AL and CMD_LG, and finally
        /// CMD_AH. Unlike the OS path, CMD_AH is sent even after a failure. A failed CMD_AH makes
        /// the result false, and a successful one never turns a failure back into success.
        /// </summary>
        private bool DownloadProjectDataForLinux()
        {
            bool isSucceeded = ChangeMode(6);
            isSucceeded = (isSucceeded ? CMD_BA(6, m_DeviceCDC.DataNo) : false);
            if (isSucceeded)
            {
                string user = TOTPUtility.GetTimeBasedUser();
                string password = TOTPUtility.TOTPGenerator();
                isSucceeded = CMD_LB(user, password);
                if (isSucceeded)
                {
                    ShowListView(messageForLinuxTransferData, XMLResourceManager.Default.GetMLString(XMLResourceManager.StringID.WNV_IN_PROGRESS_50), isRemovePrevious: false);
                    isSucceeded = SendProjectDataForLinux(user, password);
                    ShowResultMessage(messageForLinuxTransferData, isSucceeded);
                }
                // Stops the CMD_LF loop before CMD_LC; this runs even when CMD_LB failed.
                StopLFThread();
                isSucceeded = (isSucceeded ? CMD_LC(LinuxDownloadMode.CF) : false);
                // External memory files are sent only when CMD_LC passed and status, read in
                // Process1ForLinux, is 1. Their result goes to m_bAckGG rather than isSucceeded,
                // so a failed memory copy still lets the download finish and only changes
                // DownloadOver's message.
                if (isSucceeded && status == 1)
                {
                    // For example, CFAccessFolder "F1" gives ExternalFolderPath "exmem/A/F1", the
                    // base of every memory and web page path built below.
                    m_DeviceCDC.ExternalFolderPath = $"exmem/A/{m_pCommunicationCDC.CFAccessFolder}";
                    // The flag is cleared again before a second loop is started for this transfer.
                    isStopLF = false;
                    StartLFThread();
                    ShowListView(downloadingTheDataToMemoryCard, XMLResourceManager.Default.GetMLString(XMLResourceManager.StringID.WNV_IN_PROGRESS_50), isRemovePrevious: false);
                    m_bAckGG = SendExternalMemoryDataForLinux();
                    ShowResultMessage(downloadingTheDataToMemoryCard, m_bAckGG);
                    StopLFThread();
                }
                SendLDIfNecessary(ref isSucceeded);
                if (isSucceeded && m_pCommunicationCDC.CurrentIPSetting == IPSettingMethod.AUTO)
                {
                    // CMD_AL(isNoWait: true) is sent only when the IP setting method is AUTO and
                    // all earlier steps succeeded.
                    isSucceeded = CMD_AL(isNoWait: true);
                }
                if (isSucceeded && CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled())
                {
                    // The CMD_LG result goes to isAckOfLG rather than isSucceeded, and a false
                    // value selects DownloadOver's separate warning.
                    isAckOfLG = CMD_LG();
                }
                // Sent whatever the earlier result. The port is closed and the DHCP prompt shown
                // only when CMD_AH succeeds.
                if (CMD_AH())
                {
                    PortManager.Default.ClosePort(m_pCommunicationCDC);
                    if (m_pCommunicationCDC.DHCPSetting != 0)
                    {
                        PBMsgStyle2(XMLResourceManager.Default.GetMLString(XMLResourceManager.StringID.WNV_OPERATIONS_ON_DEVICE_50), XMLResourceManager.Default.GetMLString(XMLResourceManager.StringID.WNV_COMPLETE_50), m_pCommunicationCDC.SetIPAddress);
                    }
                    m_byMsgType = 1;
                }
                else
                {
                    isSucceeded = false;
                }
            }
            return isSucceeded;
        }

        /// <summary>
        /// Follows the same upload pattern as SendOSData, but for the project archive, without file
        /// progress, and with the MD5 path kept in the md5Path field instead of a local. Both temp
        /// files are removed in finally.
        /// </summary>
        private bool SendProjectDataForLinux(string user, string password)
        {
            bool isSucceeded = true;
            md5Path = Helper.GetUniqueTempFileFullPath(Path.GetTempPath(), "{0}.md5");
            if (File.Exists(znvPath))
            {
                File.WriteAllText(md5Path, MD5Creator.GetMD5StringByFile(znvPath));
            }
            try
            {
                StartLFThread();
                FTPUtility.Instance.InitialFTPConnectionInfo(m_pCommunicationCDC.m_sCurrentIPAddress, user, password, Encoding.Default, "2539");
                FTPUtility.Instance.UploadFile("tmp/project.znv", znvPath);
                FTPUtility.Instance.UploadFile("tmp/project.znv.md5", md5Path);
            }
            catch (Exception ex)
            {
                isSucceeded = false;
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            finally
            {
                if (File.Exists(znvPath))
                {
                    File.Delete(znvPath);
                }
                if (File.Exists(md5Path))
                {
                    File.Delete(md5Path);
                }
            }
            return isSucceeded;
        }

        /// <summary>
        /// Uploads the selected project files under ExternalFolderPath, picking a subfolder from
        /// each file's extension and the matching check state, then sends the web page data. Any
        /// exception stops the remaining uploads, skips the web page step and returns false.
        /// </summary>
        private bool SendExternalMemoryDataForLinux()
        {
            bool isSucceeded = true;
            int count = m_pCommunicationCDC.m_arrCFFileNames.Count;
            string extension = string.Empty;
            string localFilePath = string.Empty;
            string remoteFolder = string.Empty;
            try
            {
                CreateOrCheckFTPFolder("exmem/A", m_DeviceCDC.ExternalFolderPath);
                for (int i = 0; i < count; i++)
                {
                    localFilePath = m_pCommunicationCDC.m_arrCFFileNames[i];
                    // GetExtension includes the leading dot, which Remove(0, 1) strips. A file
                    // with no extension gives an empty string, so Remove throws and the catch ends
                    // the whole transfer as failed.
                    extension = Path.GetExtension(localFilePath).Remove(0, 1);
                    // Tests run in a fixed order: recipe CSV, then pictures, then sound, then lst.
                    // For example, "photo.JPG" with picture download checked gives extension "jpg"
                    // and lands in PICTURE. The same file with picture download unchecked falls
                    // through to the lst test and is skipped.
                    if (m_pCommunicationCDC.m_eDownloadCFRecipeData == eCheckState.E_CHECKED && "CSV".Equals(extension.ToUpperInvariant()))
                    {
                        remoteFolder = "RECIPE";
                    }
                    else if (m_pCommunicationCDC.m_eDownloadCFPictureData == eCheckState.E_CHECKED && Array.IndexOf("bmp,jpg,jpeg,jpe,jfif".Split(','), extension.ToLowerInvariant()) >= 0)
                    {
                        remoteFolder = "PICTURE";
                    }
                    else if (m_pCommunicationCDC.m_eDownloadCFSoundData == eCheckState.E_CHECKED && "wav".Equals(extension.ToLowerInvariant()) && CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable())
                    {
                        remoteFolder = "SOUND";
                    }
                    else
                    {
                        // Files matching none of the checked types are skipped. The exception is
                        // lst files on types with multimedia enabled, which go into the base
                        // folder itself.
                        if (!"lst".Equals(extension.ToLowerInvariant()) || !CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable())
                        {
                            continue;
                        }
                        remoteFolder = string.Empty;
                    }
                    // With ExternalFolderPath "exmem/A/F1" and "photo.JPG", the folder is
                    // "exmem/A/F1/PICTURE" and the file is uploaded as
                    // "exmem/A/F1/PICTURE/photo.JPG". For lst files, the folder is the base path
                    // followed by a slash.
                    remoteFolder = m_DeviceCDC.ExternalFolderPath + "/" + remoteFolder;
                    // The subfolder is created or checked once per file, just before that file's
                    // upload.
                    CreateOrCheckFTPFolder(m_DeviceCDC.ExternalFolderPath, remoteFolder);
                    string remoteFilePath = remoteFolder + "/" + Path.GetFileName(localFilePath);
                    FTPUtility.Instance.UploadFile(remoteFilePath, localFilePath);
                }
                SendWebPageDataForLinux();
            }
            catch (Exception ex)
            {
                isSucceeded = false;
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            return isSucceeded;
        }

        /// <summary>
        /// Does nothing when DownloadFileList is empty, and in that case the version-gated file
        /// list below is not sent either. Otherwise it builds the folder tree parent first, may
        /// send the version-gated list, replaces the setting folder, then uploads each download
        /// file to a subfolder chosen from the end of its local folder path.
        /// </summary>
        private void SendWebPageDataForLinux()
        {
            if (m_pCommunicationCDC.DownloadFileList.Count > 0)
            {
                string remoteFilePath = string.Empty;
                string webPageRootFolder = string.Empty;
                string viewFolder = string.Empty;
                string systemImagesFolder = string.Empty;
                string settingFolder = string.Empty;
                string imageFolder = string.Empty;
                string videoFolder = string.Empty;
                string lampFolder = string.Empty;
                string switchFolder = string.Empty;
                InitialAllWebPageFolder(ref webPageRootFolder, ref viewFolder, ref systemImagesFolder, ref settingFolder, ref imageFolder, ref videoFolder, ref lampFolder, ref switchFolder);
                CreateOrCheckFTPFolder(m_DeviceCDC.ExternalFolderPath, webPageRootFolder);
                CreateOrCheckFTPFolder(webPageRootFolder, viewFolder);
                CreateOrCheckFTPFolder(viewFolder, systemImagesFolder);
                // The version check runs first and may download a remote ini file. The list is
                // sent only when that check passes and the list is not empty. Files whose local
                // folder ends with "images" go to the images folder, and all others go straight
                // into viewer.
                if (IsDownloadConprosysFilesForLinux(webPageRootFolder) && m_pCommunicationCDC.ConprosysFileList.Count > 0)
                {
                    foreach (DownloadUploadFileInformationCDC conprosysFile in m_pCommunicationCDC.ConprosysFileList)
                    {
                        if (conprosysFile.FolderPath.EndsWith("images"))
                        {
                            remoteFilePath = systemImagesFolder + "/" + Path.GetFileName(conprosysFile.FullPath);
                        }
                        else
                        {
                            remoteFilePath = viewFolder + "/" + Path.GetFileName(conprosysFile.FullPath);
                        }
                        FTPUtility.Instance.UploadFile(remoteFilePath, conprosysFile.FullPath);
                    }
                }
                // An existing setting folder is deleted and recreated, so setting files from an
                // earlier download are removed. The images and viewer folders are not cleared.
                if (FTPUtility.Instance.IsDirectoryExist(viewFolder, settingFolder))
                {
                    FTPUtility.Instance.DeleteFTPDirectory(settingFolder);
                }
                CreateOrCheckFTPFolder(viewFolder, settingFolder);
                CreateOrCheckFTPFolder(settingFolder, imageFolder);
                CreateOrCheckFTPFolder(settingFolder, videoFolder);
                CreateOrCheckFTPFolder(settingFolder, lampFolder);
                CreateOrCheckFTPFolder(settingFolder, switchFolder);
                // Matching uses the end of each file's local folder path. Anything not ending in
                // image, video, lamp or switch goes into the setting folder itself.
                foreach (DownloadUploadFileInformationCDC downloadFile in m_pCommunicationCDC.DownloadFileList)
                {
                    if (downloadFile.FolderPath.EndsWith("image"))
                    {
                        remoteFilePath = imageFolder + "/" + Path.GetFileName(downloadFile.FullPath);
                    }
                    else if (downloadFile.FolderPath.EndsWith("video"))
                    {
                        remoteFilePath = videoFolder + "/" + Path.GetFileName(downloadFile.FullPath);
                    }
                    else if (downloadFile.FolderPath.EndsWith("lamp"))
                    {
                        remoteFilePath = lampFolder + "/" + Path.GetFileName(downloadFile.FullPath);
                    }
                    else if (downloadFile.FolderPath.EndsWith("switch"))
                    {
                        remoteFilePath = switchFolder + "/" + Path.GetFileName(downloadFile.FullPath);
                    }
                    else
                    {
                        remoteFilePath = settingFolder + "/" + Path.GetFileName(downloadFile.FullPath);
                    }
                    FTPUtility.Instance.UploadFile(remoteFilePath, downloadFile.FullPath);
                }
            }
        }

        /// <summary>
        /// Builds every web page path from ExternalFolderPath, so that value has to be set first.
        /// With "exmem/A/F1", the root is "exmem/A/F1/WEBPAGE" and viewer is
        /// "exmem/A/F1/WEBPAGE/viewer". The image, video, lamp and switch folders sit under
        /// "exmem/A/F1/WEBPAGE/viewer/setting".
        /// </summary>
        private void InitialAllWebPageFolder(ref string webPageRootFolder, ref string viewFolder, ref string systemImagesFolder, ref string settingFolder, ref string imageFolder, ref string videoFolder, ref string lampFolder, ref string switchFolder)
        {
            webPageRootFolder = m_DeviceCDC.ExternalFolderPath + "/WEBPAGE";
            viewFolder = webPageRootFolder + "/viewer";
            systemImagesFolder = viewFolder + "/images";
            settingFolder = viewFolder + "/setting";
            imageFolder = settingFolder + "/image";
            videoFolder = settingFolder + "/video";
            lampFolder = settingFolder + "/lamp";
            switchFolder = settingFolder + "/switch";
        }

        /// <summary>
        /// Returns false when the project has no local WebInfo.ini and true when the device has
        /// none under webPageRootFolder. Otherwise it returns the result of comparing the local
        /// file with a downloaded copy of the device's file. That copy is written beside the local
        /// file as UPLOADED_WebInfo.ini and deleted after the comparison. m_sProjectPath is joined
        /// without a separator, so it has to end with one.
        /// </summary>
        protected bool IsDownloadConprosysFilesForLinux(string webPageRootFolder)
        {
            bool isNeedDownloadConprosysFilesByVersion = false;
            string localFilePath = m_pCommunicationCDC.m_sProjectPath + "WEBPAGE" + Path.DirectorySeparatorChar + "UPLOADED_WebInfo.ini";
            string fileOldPath = m_pCommunicationCDC.m_sProjectPath + "WEBPAGE" + Path.DirectorySeparatorChar + "WebInfo.ini";
            if (File.Exists(fileOldPath))
            {
                if (FTPUtility.Instance.IsFileExist(webPageRootFolder, "WebInfo.ini"))
                {
                    FTPUtility.Instance.DownloadFile(webPageRootFolder + "/WebInfo.ini", localFilePath);
                    isNeedDownloadConprosysFilesByVersion = IsNeedDownloadConprosysFilesByVersion(fileOldPath, localFilePath);
                    File.Delete(localFilePath);
                }
                else
                {
                    isNeedDownloadConprosysFilesByVersion = true;
                }
            }
            return isNeedDownloadConprosysFilesByVersion;
        }

        /// <summary>
        /// Sends CMD_LF every 5000 ms until isStopLF is true. The flag is checked only between
        /// sleeps, so a stop can take up to five seconds to be noticed, and a flag already set at
        /// the start sends nothing.
        /// </summary>
        private void SendLoopLF()
        {
            while (true)
            {
                if (isStopLF)
                {
                    break;
                }
                CMD_LF();
                Thread.Sleep(5000);
            }
        }

        /// <summary>
        /// isSendLB is false while DAPI_LB runs and true afterwards whatever the result, so it
        /// marks a finished attempt rather than a success. The CMD_L methods that report to the
        /// list show an in-progress row, then the result for the same message, then advance
        /// progress by one step.
        /// </summary>
        public bool CMD_LB(string user, string password, bool isCreateZNV = false)
        {
            bool isSucceeded = false;
            isSendLB = false;
            ShowListView(messageForLinuxConnection, XMLResourceManager.Default.GetMLString(XMLResourceManager.StringID.WNV_IN_PROGRESS_50), isRemovePrevious: false);
            isSucceeded = m_DeviceAPI.DAPI_LB(user, password, isCreateZNV);
            ShowResultMessage(messageForLinuxConnection, isSucceeded);
            ShowProgess(UpdateProgress());
            isSendLB = true;
            return isSucceeded;
        }

        /// <summary>
        /// Called after an upload with the mode matching what was sent: OS from
        /// DownloadOSDataForLinux and CF from DownloadProjectDataForLinux.
        /// </summary>
        public bool CMD_LC(LinuxDownloadMode mode)
        {
            bool isSucceeded = false;
            string messageFormat = XMLResourceManager.Default.GetMLString(XMLResourceManager.StringID.WNV_LINUX_DATA_CHECK_50);
            ShowListView(messageFormat, XMLResourceManager.Default.GetMLString(XMLResourceManager.StringID.WNV_IN_PROGRESS_50), isRemovePrevious: false);
            isSucceeded = m_DeviceAPI.DAPI_LC(mode);
            ShowResultMessage(messageFormat, isSucceeded);
            ShowProgess(UpdateProgress());
            return isSucceeded;
        }

        /// <summary>
        /// isSendLD follows the same pattern as isSendLB: false during DAPI_LD and true afterwards
        /// whatever the result.
        /// </summary>
        public bool CMD_LD()
        {
            bool isSucceeded = false;
            isSendLD = false;
            string messageFormat = XMLResourceManager.Default.GetMLString(XMLResourceManager.StringID.WNV_LINUX_CONNECTION_CLOSE_50);
            ShowListView(messageFormat, XMLResourceManager.Default.GetMLString(XMLResourceManager.StringID.WNV_IN_PROGRESS_50), isRemovePrevious: false);
            isSucceeded = m_DeviceAPI.DAPI_LD();
            ShowResultMessage(messageFormat, isSucceeded);
            ShowProgess(UpdateProgress());
            isSendLD = true;
            return isSucceeded;
        }

        /// <summary>
        /// Called only from the OS download path, before CMD_LB.
        /// </summary>
        public bool CMD_LE()
        {
            bool isSucceeded = false;
            string messageFormat = XMLResourceManager.Default.GetMLString(XMLResourceManager.StringID.WNV_LINUX_DATA_CLEAR_50);
            ShowListView(messageFormat, XMLResourceManager.Default.GetMLString(XMLResourceManager.StringID.WNV_IN_PROGRESS_50), isRemovePrevious: false);
            isSucceeded = m_DeviceAPI.DAPI_LE();
            ShowResultMessage(messageFormat, isSucceeded);
            ShowProgess(UpdateProgress());
            return isSucceeded;
        }

        /// <summary>
        /// Adds no list row or progress step, so the repeated calls from SendLoopLF do not show in
        /// the display.
        /// </summary>
        public void CMD_LF()
        {
            m_DeviceAPI.DAPI_LF();
        }
    }
}
