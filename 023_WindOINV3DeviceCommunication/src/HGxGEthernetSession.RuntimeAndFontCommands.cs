/*
 * Runs three download sequences over a device session: a per-file project download, a runtime
 * (system program) download and an optional font download. Each sequence chains boolean command
 * methods with && or a ternary, so it stops at the first false. Most command methods write an "in
 * progress" list-view row, advance the progress display, call the matching m_DeviceAPI method,
 * then rewrite the row as OK or Failed. The FG and FD steps must run in that order: FG puts a
 * loader address and size on m_DeviceCDC, and FD transfers the file and then clears
 * m_DeviceCDC.m_pByteBuffer. Download confirmation dialogs, external device status, incremental
 * upload and user-area initialization are also handled here.
 */
#pragma warning disable IDE0060 // Remove unused parameter
namespace WindOINV3.DeviceCommunication
{
    using System;
    using WindOINV3.Common;
    using WindOINV3.CDC;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using WindLDR.Globals.ResourceManagement;
    using WindOINV3.Global;
    using System.IO;
#pragma warning disable
    /// <summary>
    /// HGxGEthernetSession
    /// </summary>
    internal partial class HGxGEthernetSession : Session
    {
        /// <summary>
        /// This function will perform the required actions to download project to HG1G/HG2G/HG4G
        /// </summary>
        /// <returns>Returning a boolean value</returns>
        private bool DownloadPerFiles(bool needInitialization)
        {
            // The device is first switched to the mode given by MonitorModeNo. Every later step
            // depends on this result.
            bool bCMDOutput = ChangeMode(MonitorModeNo);

            // The condition parses as (bCMDOutput && needInitialization), so CMD_BA runs only when
            // the mode change succeeded and initialization was requested. In every other case the
            // current value is kept unchanged, including a false from ChangeMode.
            bCMDOutput = bCMDOutput && needInitialization ? CMD_BA(MonitorModeNo, m_DeviceCDC.DataNo) : bCMDOutput;

            // The expansion module download runs only if the earlier steps succeeded, and its
            // result is combined with bCMDOutput, so an earlier failure from ChangeMode or CMD_BA
            // is kept. When no module update runs, the earlier result is kept.
            if (m_pCommunicationCDC.ExpansionModuleDownloadData.ExpansionModuleDataSetting.IsUpdateExpansionModule)
            {
                // When the expansion module has already been checked, the update condition is not
                // evaluated again. Otherwise CheckExpansionModuleUpdateCondition(false) decides
                // whether to download. Both branches perform the same download call.
                if (this.isExpansionModuleChecked)
                {
                    bCMDOutput = bCMDOutput && DownloadExpansionModuleSoftware(m_pCommunicationCDC.ExpansionModuleDownloadData, false);
                }
                else if (CheckExpansionModuleUpdateCondition(false))
                {
                    bCMDOutput = bCMDOutput && DownloadExpansionModuleSoftware(m_pCommunicationCDC.ExpansionModuleDownloadData, false);
                }
            }
            // CMD_EF and CMD_EG run only if every earlier step succeeded, because &&
            // short-circuits. If any of the three is false, bCMDOutput becomes false and the
            // method returns false.
            bCMDOutput = bCMDOutput && CMD_EF() && CMD_EG();
            // Everything inside runs only after the transfer steps succeed. A false result here
            // skips CMD_GG, CMD_AL and CMD_AH entirely and is returned as is.
            if (bCMDOutput)
            {
                // The checksum check is skipped while the device status is PlayBackStandBy or
                // PlayBack. In those cases bCMDOutput stays true at this point.
                if (this.status != (short)SCU1BotStatus.PlayBackStandBy && this.status != (short)SCU1BotStatus.PlayBack)
                {
                    // CMD_GG is needed only if something was sent, meaning at least one CF file
                    // name or one download list entry exists. With both lists empty, the earlier
                    // true result is kept.
                    if (m_pCommunicationCDC.m_arrCFFileNames.Count > 0 || m_pCommunicationCDC.DownloadFileList.Count > 0)
                    {
                        bCMDOutput = CMD_GG(); // check checksum result after downlading 
                    }
                }

                // The device IP address is changed only for a static IP setting, and only if the
                // checksum step did not fail.
                if (bCMDOutput && m_pCommunicationCDC.CurrentIPSetting == IPSettingMethod.Static)
                {
                    bCMDOutput = CMD_AL();
                }

                // CMD_AH is evaluated only when every earlier step passed, because &&
                // short-circuits. Either a failure before it or a failure of CMD_AH leads to the
                // else branch and a false result.
                if (bCMDOutput && CMD_AH())
                {
                    // The port is closed once the device has returned to run mode. The DHCP
                    // message below only displays text and does not use the port.
                    PortManager.Default.ClosePort(m_pCommunicationCDC);
                    // For any DHCP setting other than E_STATIC, a completion message is shown with
                    // m_pCommunicationCDC.SetIPAddress as its third argument.
                    if (m_pCommunicationCDC.DHCPSetting != eDHCPSetting.E_STATIC)
                    {
                        PBMsgStyle2(XMLResourceManager.Default.GetMLString("WNV_OPERATIONS_ON_DEVICE_50"),
                                    XMLResourceManager.Default.GetMLString("WNV_COMPLETE_50"),
                                    m_pCommunicationCDC.SetIPAddress);
                    }
                    // The success message type is recorded only on this path. Failure paths leave
                    // m_byMsgType as it was.
                    m_byMsgType = (byte)ErrMsg.MSG_SUCCESS;
                    bCMDOutput = true;
                }
                else
                {
                    bCMDOutput = false;
                }
            }

            return bCMDOutput;
        }

        /// <summary>
        /// Downloads the optional font.
        /// </summary>
        /// <returns></returns>
        private bool DownloadOptionalFont()
        {
            // Mode change, CMD_EF, CMD_FG_FONT and CMD_FD_FONT run in that order, and each runs
            // only if the previous one returned true. Unlike DownloadRuntime, no device reset
            // (CMD_AG) follows the font transfer.
            if (!((this.ChangeMode(MonitorModeNo) && this.CMD_EF()) && this.CMD_FG_FONT()))
            {
                return false;
            }
            else
            {
                // At this point the first three steps have succeeded, so the result depends only
                // on the font data transfer.
                return this.CMD_FD_FONT();
            }
        }

        /// <summary>
        /// This function will perform the required actions to download supervisory program.
        /// </summary>
        /// <returns>Returning a boolean value</returns>
        private bool DownloadRuntime()
        {
            bool isSuccesss = false;

            // Each ternary below calls its command only when isSuccesss is still true, which gives
            // the sequence: mode change, CMD_EF, CMD_AV, then CMD_FG_RUNTIME, CMD_FD_RUNTIME and
            // CMD_AG.
            isSuccesss = ChangeMode(MonitorModeNo);
            isSuccesss = isSuccesss ? CMD_EF() : false;
            isSuccesss = isSuccesss ? CMD_AV() : false;

            // A failed step whose device error code is ERR_SCU1BOT_INCORRECT_RUNTIME_TYPE gets its
            // own error dialog. Other failures only leave isSuccesss false, and the remaining
            // steps are skipped without a dialog.
            if (!isSuccesss && m_DeviceCDC.m_uiErrorCode == WindOiMotionConstant.ERR_SCU1BOT_INCORRECT_RUNTIME_TYPE)
            {
                string sMsg = null;
                sMsg = string.Format(XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_1_50"), m_pCommunicationCDC.m_sCurrentIPAddress, System.Environment.NewLine);
                string runTimeMessage = GetRuntimeErrorMessage();
                // The dialog text is the formatted IP address line followed by the text from
                // GetRuntimeErrorMessage. It uses only an OK button, so the user's choice does not
                // affect the result.
                DeviceCommunicationManager.Default.ShowMessage(
                    DeviceCommunicationManager.Default.parentWindow,
                    sMsg + runTimeMessage,
                    this.onlineMessageTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);

                isSuccesss = false;
            }
            // From here on, the order matters. CMD_FG_RUNTIME sets the size and loader address,
            // CMD_FD_RUNTIME transfers the file, and CMD_AG resets and reconnects the device.
            isSuccesss = isSuccesss ? CMD_FG_RUNTIME() : false;
            isSuccesss = isSuccesss ? CMD_FD_RUNTIME() : false;
            isSuccesss = isSuccesss ? CMD_AG() : false;

            return isSuccesss;
        }

        /// <summary>
        /// Confirming to continue the download process of project
        /// </summary>
        /// <param name="sMessage"></param>
        /// <param name="uiType"></param>
        /// <param name="a_uiDefaultButton"></param>
        /// <returns></returns>
        private bool ConfirmCFDnldDlg(string sMessage, MessageBoxButtons uiType, MessageBoxDefaultButton a_uiDefaultButton)
        {
            bool bCMDOutput = false;
            System.Windows.Forms.DialogResult sResult = System.Windows.Forms.DialogResult.None;
            // The IP address line is formatted with the current address and a newline, then placed
            // in front of the caller's message.
            string sIPAddress = string.Format(XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_1_50"), m_pCommunicationCDC.m_sCurrentIPAddress, System.Environment.NewLine);
            ShowListView(XMLResourceManager.Default.GetMLString("WNV_CONFIRMING_TO_CONTINUE_THE_DOWNLOAD_50"), string.Empty, false);
            // A stored YES_ALL answer in m_iDnldPrjToAll skips the dialog and returns true. In
            // that case no OK row is added after the "confirming" row.
            if (m_iDnldPrjToAll == (int)eDialogResult.YES_ALL)
            {
                bCMDOutput = true;
            }
            else
            {
                if (uiType == MessageBoxButtons.OK)
                {
                    sResult = DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow,
                                               sIPAddress + sMessage,
                                               XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE"),
                                               uiType, MessageBoxIcon.Warning, a_uiDefaultButton);
                    sResult = System.Windows.Forms.DialogResult.No;
                }
                else
                {
                    sResult = DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow,
                                               sIPAddress + sMessage,
                                               XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE"),
                                               uiType, MessageBoxIcon.Warning, a_uiDefaultButton);
                }
                // A No result marks the confirm row as aborted and adds a failed download row. Any
                // other result, such as Yes or Cancel, counts as consent.
                if (sResult == System.Windows.Forms.DialogResult.No)
                {
                    bCMDOutput = false;
                    ShowListView(XMLResourceManager.Default.GetMLString("WNV_CONFIRMING_TO_CONTINUE_THE_DOWNLOAD_50"),
                            XMLResourceManager.Default.GetMLString("WNV_ABORTED_50"), true);

                    ShowListView(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_PROCESS_50"),
                        XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), false);
                }
                else
                {
                    // The confirm row is rewritten as OK and true is returned.
                    ShowListView(XMLResourceManager.Default.GetMLString("WNV_CONFIRMING_TO_CONTINUE_THE_DOWNLOAD_50"),
                        XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);
                    bCMDOutput = true;
                }
            }
            return bCMDOutput;
        }

        /// <summary>
        /// Confirm the download dialog.
        /// </summary>
        /// <returns></returns>
        public override bool ConfirmDnldDlg()
        {
            // The result starts as true, so a stored YES_ALL answer returns true without asking
            // again.
            bool bCMDOutput = true;
            string sMsg = string.Empty;
            ShowListView(this.confrimToContinueDownloadProgressMessage, string.Empty, false);
            // Optional font and system program downloads use the base class confirmation. Every
            // other option is handled by the YES_ALL/NO_ALL/dialog logic below.
            if (this.m_pCommunicationCDC.m_byOption == (byte)eOnlineOperationOption.DOWNLOAD_OPTIONAL_FONTS
                || this.m_pCommunicationCDC.m_byOption == (byte)eOnlineOperationOption.DOWNLOAD_SYSTEM_PROGRAM)
            {
                bCMDOutput = base.ConfirmDnldDlg();
            }
            else
            {
                // A stored YES_ALL answer proceeds and a stored NO_ALL answer declines, both
                // without showing a dialog.
                if (m_iDnldPrjToAll == (int)eDialogResult.YES_ALL)
                {
                    ShowListView(this.confrimToContinueDownloadProgressMessage, this.progressOk, true);
                }
                else if (m_iDnldPrjToAll == (int)eDialogResult.NO_ALL)
                {
                    ShowListView(this.confrimToContinueDownloadProgressMessage, this.progressFailed, true);
                    bCMDOutput = false;
                }
                else
                {
                    // This branch builds the message from the current IP address and the "sure to
                    // continue" text formatted with an empty argument.
                    string sIPAddress = string.Format(this.ipAddressMessage, this.m_pCommunicationCDC.m_sCurrentIPAddress, System.Environment.NewLine);
                    sMsg = string.Format(this.sureToContinueDownloadMessage, string.Empty);

                    // The single-device flag is true when the IP address browser list has zero or
                    // one entries. Its value is passed as the last two ConfirmDlg arguments.
                    bool isSingleDevice = this.m_pCommunicationCDC.m_IPAddressCDC.m_arrIPAddressBrowserInfo.Count <= 1;
                    // The answer is stored in m_iDnldPrjToAll, so a YES_ALL or NO_ALL returned
                    // here is what the checks above read on a later call.
                    m_iDnldPrjToAll = ConfirmDlg(this.onlineMessageTitle, sIPAddress + sMsg, isSingleDevice, isSingleDevice);
                    // Only YES and YES_ALL continue. Any other value returned by ConfirmDlg takes
                    // the declined branch.
                    if ((int)eDialogResult.YES == this.m_iDnldPrjToAll || (int)eDialogResult.YES_ALL == this.m_iDnldPrjToAll)
                    {
                        ShowListView(this.confrimToContinueDownloadProgressMessage, this.progressOk, true);
                    }
                    else
                    {
                        ShowListView(this.confrimToContinueDownloadProgressMessage, this.progressFailed, true);

                        bCMDOutput = false;
                        // Declining also clears isShowDownloadErrorMessage in addition to
                        // returning false.
                        this.isShowDownloadErrorMessage = false;
                    }
                }
            }

            return bCMDOutput;
        }

        /// <summary>
        /// This function will be used to download the supervisory program to device.
        /// </summary>
        /// <returns>Returns a boolean value</returns>
        public bool CMD_FG_RUNTIME()
        {
            // Opens a list-view row for starting the system download. The row is rewritten with OK
            // or Failed once DAPI_FG returns.
            ShowListView(XMLResourceManager.Default.GetMLString("WNV_START_SYSTEM_DOWNLOADING_50"), string.Empty, false);
            using (FileStream pFileStream = File.Open(m_pCommunicationCDC.m_sRuntimeFilePath, FileMode.Open, FileAccess.Read))
            {
                // The system program size is the byte length of the runtime file, cast to int. The
                // file is opened read-only only to get this length.
                m_DeviceCDC.m_dwSystemProgramSize = (int)pFileStream.Length;
                // The runtime uses this fixed loader address, whereas CMD_FG_FONT copies the
                // address from the font settings.
                m_DeviceCDC.m_dwLoaderAddress = 0x60000;
                pFileStream.Close();
                // DAPI_FG reads the size and loader address set just above from m_DeviceCDC, so
                // they must be assigned before this call.
                if (m_DeviceAPI.DAPI_FG())
                {
                    ShowListView(XMLResourceManager.Default.GetMLString("WNV_START_SYSTEM_DOWNLOADING_50"),
                         XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);
                    return true;
                }
                else
                {
                    ShowListView(XMLResourceManager.Default.GetMLString("WNV_START_SYSTEM_DOWNLOADING_50"),
                        XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), true);
                    return false;
                }
            }

        }

        /// <summary>
        /// This function will be used to download the supervisory program(*.UCR) to device.
        /// </summary>
        /// <returns>Returns a boolean value</returns>
        public bool CMD_FD_RUNTIME()
        {
            // The file progress display is called with true before the transfer and with false
            // after it on both paths.
            ShowListView(XMLResourceManager.Default.GetMLString("WNV_DOWNLOADING_SYSTEM_PROGRAM_50"),
                                            XMLResourceManager.Default.GetMLString("WNV_IN_PROGRESS_50"), false);
            ShowProgess(this.UpdateProgress());
            ShowFileProgess(0, string.Empty, true, 100);
            // DAPI_FD runs only if FileOperations on the runtime file path returns true.
            if (FileOperations(m_pCommunicationCDC.m_sRuntimeFilePath, FileMode.Open, false) &&
                m_DeviceAPI.DAPI_FD() == true)
            {
                // m_pByteBuffer is set to null on the success and failure paths alike, so no file
                // data stays on m_DeviceCDC after the call.
                m_DeviceCDC.m_pByteBuffer = null;
                ShowListView(XMLResourceManager.Default.GetMLString("WNV_DOWNLOADING_SYSTEM_PROGRAM_50"),
                    XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);
                ShowFileProgess(0, string.Empty, false, 100);
                return true;
            }
            else
            {
                m_DeviceCDC.m_pByteBuffer = null;
                ShowListView(XMLResourceManager.Default.GetMLString("WNV_DOWNLOADING_SYSTEM_PROGRAM_50"),
                   XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), true);
                ShowFileProgess(0, string.Empty, false, 100);
                return false;
            }
        }

        /// <summary>
        /// This function will check the version of the runtime system on the device.
        /// </summary>
        /// <returns>Returns a boolean value</returns>
        public bool CMD_AV()
        {
            // Checks the runtime version on the device. DownloadRuntime calls this before sending
            // the runtime and inspects the device error code when it fails.
            ShowListView(XMLResourceManager.Default.GetMLString("WNV_CHECKING_THE_VERSION_OF_THE_RUNTIME_SYSTEM_50"),
                                            XMLResourceManager.Default.GetMLString("WNV_IN_PROGRESS_50"), false);
            ShowProgess(this.UpdateProgress());
            // The OK or Failed row depends only on the DAPI_AV result.
            if (m_DeviceAPI.DAPI_AV())
            {
                ShowListView(XMLResourceManager.Default.GetMLString("WNV_CHECKING_THE_VERSION_OF_THE_RUNTIME_SYSTEM_50"),
                    XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);
                return true;
            }
            else
            {
                ShowListView(XMLResourceManager.Default.GetMLString("WNV_CHECKING_THE_VERSION_OF_THE_RUNTIME_SYSTEM_50"),
            XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), true);
                return false;
            }
        }

        /// <summary>
        /// This function will be used to download the optional fonts to device.
        /// </summary>
        /// <returns>Returns a boolean value</returns>
        public bool CMD_FG_FONT()
        {
            // Loader address and size come from the font load settings. The size is cast to int to
            // fit m_dwSystemProgramSize, the same field that CMD_FG_RUNTIME fills from the file
            // length.
            m_DeviceCDC.m_dwLoaderAddress = m_pCommunicationCDC.m_dwFontLoadAddress;
            m_DeviceCDC.m_dwSystemProgramSize = (int)m_pCommunicationCDC.m_dwFontLoadSize;
            // Unlike the other commands, this step writes no list-view row and does not advance
            // the progress.
            if (m_DeviceAPI.DAPI_FG())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// This function will be used to download the optional font (*.NFNT) to device.
        /// </summary>
        /// <returns>Returns a boolean value</returns>
        public bool CMD_FD_FONT()
        {
            // The list-view text is the system program download text, the same as in
            // CMD_FD_RUNTIME.
            ShowListView(XMLResourceManager.Default.GetMLString("WNV_DOWNLOADING_SYSTEM_PROGRAM_50"),
                                           XMLResourceManager.Default.GetMLString("WNV_IN_PROGRESS_50"), false);
            ShowProgess(this.UpdateProgress());
            ShowFileProgess(0, string.Empty, true, 100);
            // Sends the temporary font file path. DAPI_FD runs only if FileOperations on it
            // succeeds.
            if (FileOperations(m_pCommunicationCDC.m_sTemporaryFontDownloadFilePath, FileMode.Open, false) &&
                m_DeviceAPI.DAPI_FD() == true)
            {
                ShowFileProgess(0, string.Empty, false, 100);
                ShowListView(XMLResourceManager.Default.GetMLString("WNV_DOWNLOADING_SYSTEM_PROGRAM_50"),
                    XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);
                // As in CMD_FD_RUNTIME, the byte buffer is set to null on both paths.
                m_DeviceCDC.m_pByteBuffer = null;
                return true;
            }
            else
            {
                ShowFileProgess(0, string.Empty, false, 100);
                ShowListView(XMLResourceManager.Default.GetMLString("WNV_DOWNLOADING_SYSTEM_PROGRAM_50"),
                  XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), true);
                m_DeviceCDC.m_pByteBuffer = null;
                return false;
            }
        }

        /// <summary>
        /// This function will be used to reset the device
        /// </summary>
        /// <returns>Returns a boolean value</returns>
        public bool CMD_AG()
        {
            // Resets the device. DownloadRuntime runs this as its last step.
            ShowListView(XMLResourceManager.Default.GetMLString("WNV_RESETTING_THE_DEVICE_50"),
                                          XMLResourceManager.Default.GetMLString("WNV_IN_PROGRESS_50"), false);
            ShowProgess(this.UpdateProgress());
            // Success requires both the reset command and Reconnect(true, false). Reconnect is not
            // attempted if DAPI_AG fails.
            if (m_DeviceAPI.DAPI_AG() && Reconnect(true, false))
            {
                ShowListView(XMLResourceManager.Default.GetMLString("WNV_RESETTING_THE_DEVICE_50"),
                    XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);
                return true;
            }
            else
            {
                ShowListView(XMLResourceManager.Default.GetMLString("WNV_RESETTING_THE_DEVICE_50"),
                XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), true);
                return false;
            }
        }

        /// <summary>
        /// This function will be used to request HG to return to operation mode
        /// </summary>
        /// <returns>Returns a boolean value</returns>
        public override bool CMD_AH()
        {
            // Asks the device to return to run mode. DownloadPerFiles runs this as its last step.
            ShowListView(XMLResourceManager.Default.GetMLString("WNV_RETURNING_TO_RUN_MODE_50"),
                                            XMLResourceManager.Default.GetMLString("WNV_IN_PROGRESS_50"), false);
            ShowProgess(this.UpdateProgress());
            if (m_DeviceAPI.DAPI_AH())
            {
                ShowListView(XMLResourceManager.Default.GetMLString("WNV_RETURNING_TO_RUN_MODE_50"),
                    XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);
                return true;
            }
            // A failed first request is sent once more, so DAPI_AH is called at most twice. The
            // first success returns true.
            if (m_DeviceAPI.DAPI_AH())
            {
                ShowListView(XMLResourceManager.Default.GetMLString("WNV_RETURNING_TO_RUN_MODE_50"),
                    XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);
                return true;
            }
            ShowListView(XMLResourceManager.Default.GetMLString("WNV_RETURNING_TO_RUN_MODE_50"),
                               XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), true);
            // After both attempts fail, the port manager restores the default settings for
            // m_pCommunicationCDC before false is returned.
            m_DeviceAPI.m_PortManager.SetDefaultSettings(m_pCommunicationCDC);
            return false;
        }

        /// <summary>
        /// This function will be used to change the ip address of device
        /// </summary>
        /// <returns>Returns a boolean value</returns>
        public bool CMD_AL(bool isNoWait = false)
        {
            // Unlike most commands, the first row shows an empty status instead of "in progress".
            ShowListView(XMLResourceManager.Default.GetMLString("WNV_CHANGING_PROJECT_SETTING_50"),
                                           string.Empty, false);
            ShowProgess(UpdateProgress());
            // isNoWait is passed through unchanged to DAPI_AL. The default is false, which is what
            // DownloadPerFiles uses.
            if (m_DeviceAPI.DAPI_AL(isNoWait))
            {
                ShowListView(XMLResourceManager.Default.GetMLString("WNV_CHANGING_PROJECT_SETTING_50"),
                    XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);
                return true;
            }
            else
            {
                ShowListView(XMLResourceManager.Default.GetMLString("WNV_CHANGING_PROJECT_SETTING_50"),
                     XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), true);
                return false;
            }
        }

        /// <summary>
        /// This function will be used to change the external device status.
        /// </summary>
        /// <returns></returns>
        public bool CMD_DR(List<byte> connectionInfo)
        {
            // Returns exactly the result of DAPI_DR for the given connection bytes, with no
            // list-view output.
            bool bCMDOutput = false;
            if (m_DeviceAPI.DAPI_DR(connectionInfo))
            {
                bCMDOutput = true;
            }

            return bCMDOutput;
        }

        /// <summary>
        /// Changing the External Device Status.
        /// </summary>
        /// <param name="connectionInfo"></param>
        /// <returns></returns>
        public override bool ChangeExternalDeviceStatus(List<byte> connectionInfo)
        {
            // This override hands the connection bytes to CMD_DR and returns its result.
            return CMD_DR(connectionInfo);
        }

        /// <summary>
        /// This function will change the device mode to user area data transmission.
        /// </summary>
        /// <returns>Returning a boolean value</returns>
        public bool CMD_EF()
        {
            // Switches to user area data transmission. All three download sequences call this
            // after the mode change and before any data is sent.
            ShowListView(XMLResourceManager.Default.GetMLString("WNV_STARTING_USER_DATA_TRANSMISSION_50"),
                                           XMLResourceManager.Default.GetMLString("WNV_IN_PROGRESS_50"), false);
            ShowProgess(UpdateProgress());
            // The OK or Failed row depends only on the DAPI_EF result.
            if (m_DeviceAPI.DAPI_EF())
            {
                ShowListView(XMLResourceManager.Default.GetMLString("WNV_STARTING_USER_DATA_TRANSMISSION_50"),
                    XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);

                return true;
            }
            else
            {
                ShowListView(XMLResourceManager.Default.GetMLString("WNV_STARTING_USER_DATA_TRANSMISSION_50"),
                         XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), true);
                return false;
            }
        }

        /// <summary>
        /// This function will be used to upload all data from device user area.
        /// </summary>
        /// <returns>Returns a boolean value</returns>
        public bool CMD_EH()
        {
            // The result starts as false and changes only in the incremental upload case.
            bool bCMDOutput = false;
            ShowListView(XMLResourceManager.Default.GetMLString("WNV_UPLOADING_THE_DATA_50"),
                                           XMLResourceManager.Default.GetMLString("WNV_STARTED_50"), false);

            // Only UPLOAD_INCREMENTAL_PROJECT reaches UploadAllData. UPLOAD_WHOLE_PROJECT and any
            // other option return false with only the "started" row shown.
            switch (m_pCommunicationCDC.m_byOption)
            {
                case (byte)eOnlineOperationOption.UPLOAD_WHOLE_PROJECT:
                    break;
                case (byte)eOnlineOperationOption.UPLOAD_INCREMENTAL_PROJECT:
                    {
                        // The screen number is set to the literal "FFFF" before the upload.
                        m_DeviceCDC.m_sScreenNumber = "FFFF";
                        // The temporary folder is derived from the project path and also stored on
                        // m_pCommunicationCDC as UploadTemporaryFolderPath.
                        m_sFolderPath = GetTempFolder(m_pCommunicationCDC.m_sProjectPath);
                        m_pCommunicationCDC.UploadTemporaryFolderPath = m_sFolderPath;
                        // The method returns whatever UploadAllData returns.
                        bCMDOutput = UploadAllData();
                    }
                    break;
                default:
                    break;
            }
            return bCMDOutput;
        }
        /// <summary>
        /// This function will be used to initialize(clear) the user area data of device.
        /// </summary>
        /// <param name="a_byDataType">{byte}  a_byDataType initial data type</param>
        /// <returns> {bool}  bFuncSuccess process result</returns>
        private bool CMD_GA(byte a_byDataType)
        {
            // bFuncSuccess starts as true, and the switch below does not change it.
            bool bFuncSuccess = true;
            string sGUIString = string.Empty;
            // The data type only chooses the label shown in the list view. The same byte is sent
            // unchanged to DAPI_GA.
            switch (a_byDataType)
            {
                case WindOiMotionConstant.INIT_ALARM: // Alarm Log Data
                    sGUIString = XMLResourceManager.Default.GetMLString("WNV_INITIALIZING_ALARM_LOG_DATA_50");
                    break;
                case WindOiMotionConstant.INIT_DATA: // Data Log Data
                    sGUIString = XMLResourceManager.Default.GetMLString("WNV_CLEAR_DATA_LOG_DATA_1_50");
                    break;

                case WindOiMotionConstant.INIT_RECIPE: // Recipe Files
                    sGUIString = XMLResourceManager.Default.GetMLString("WNV_INITIALIZING_RECIPE_FILES_50");
                    break;
                case WindOiMotionConstant.INIT_SCREENSHOT: // Screenshot Data
                    sGUIString = XMLResourceManager.Default.GetMLString("WNV_INITIALIZING_SCREENSHOT_DATA_50");
                    break;
                case WindOiMotionConstant.INIT_USER_AREA: // Project
                    sGUIString = XMLResourceManager.Default.GetMLString("WNV_INITIALIZING_PROJECT_50");
                    break;
                case WindOiMotionConstant.INIT_FREE_SPACE: // Memory Card Data
                    sGUIString = XMLResourceManager.Default.GetMLString("WNV_INITIALIZING_MEMORY_CARD_DATA_50");
                    break;
                case WindOiMotionConstant.INIT_LOGIN_USER_AREA: // Project Data
                    sGUIString = XMLResourceManager.Default.GetMLString("WNV_DOWNLOADING_PROJECT_DATA_50");
                    break;
                case WindOiMotionConstant.INIT_IMAGE: // Picture Files
                    sGUIString = XMLResourceManager.Default.GetMLString("WNV_INITIALIZING_PICTURE_FILES_50");
                    break;
                case WindOiMotionConstant.INIT_SOUND: // Sound Files
                    sGUIString = XMLResourceManager.Default.GetMLString("WNV_INITIALIZING_SOUND_FILES_50");
                    break;
                case WindOiMotionConstant.INIT_OPERATION: // Operation Log Data
                    sGUIString = XMLResourceManager.Default.GetMLString("WNV_INITIALIZING_OPERATION_LOG_DATA_50");
                    break;
                case WindOiMotionConstant.INIT_PLCSOURCE: // PLC Program
                    sGUIString = XMLResourceManager.Default.GetMLString("WNV_INITIALIZING_PLC_PROGRAM_50");
                    break;
                case WindOiMotionConstant.INIT_MOVIE: // Movie Files
                    sGUIString = XMLResourceManager.Default.GetMLString("WNV_INITIALIZING_MOVIE_FILES_50");
                    break;
                case WindOiMotionConstant.INIT_RECORD_FILE: // Recorded Files
                    sGUIString = XMLResourceManager.Default.GetMLString("WNV_INITIALIZING_RECORDED_FILES_50");
                    break;
                // INIT_PLAYBACK_LOG and any unlisted type leave the label as an empty string, but
                // the command is still sent.
                case WindOiMotionConstant.INIT_PLAYBACK_LOG:
                    break;
                default:
                    break;
            }

            // The progress is advanced once, before the first attempt. Retries do not advance it
            // again.
            ShowProgess(UpdateProgress());
            ShowListView(sGUIString, XMLResourceManager.Default.GetMLString("WNV_IN_PROGRESS_50"), false);
            if (bFuncSuccess)
            {
                //// Retrying this command so that no need to retry the entire download process
                for (int retryCount = 0; retryCount < 3; retryCount++)
                {
                    // Each attempt replaces the result, so only the last DAPI_GA call determines
                    // the outcome.
                    bFuncSuccess = m_DeviceAPI.DAPI_GA(a_byDataType);
                    // The loop stops on success or on any reply other than HL7M_BUSY1. A busy
                    // reply leads to a retry, up to three attempts in total.
                    if (bFuncSuccess || m_DeviceCDC.m_byACKOrNAK != WindOiMotionConstant.HL7M_BUSY1)
                    {
                        break;
                    }
                    // The wait also runs after a busy third attempt. Three busy replies therefore
                    // mean three calls and about 9 seconds of sleeping before the method returns
                    // false.
                    System.Threading.Thread.Sleep(3000);
                }
            }
            // The label row is rewritten as OK or Failed based on the result of the last attempt.
            if (bFuncSuccess)
            {
                ShowListView(sGUIString, XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);
            }
            else
            {
                ShowListView(sGUIString, XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), true);
            }
            return bFuncSuccess;
        }
    }
#pragma warning restore IDE0060 // Remove unused parameter
}
