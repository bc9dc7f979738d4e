/*
 * Runs memory-card downloads, memory-card clears, device data clears and project or full downloads
 * over Ethernet against each device in the IP address browser list. Each entry point walks the
 * list by index and calls ConnectionHandler first, which loads that entry's address and network
 * settings into the shared m_pCommunicationCDC and m_DeviceCDC records, so the commands that
 * follow act on that device. The card download and card clear make two passes: the first checks
 * every device and records which ones answered, and the second handles only those. Steps are
 * chained on a local bRet and the isAbort flag, so a failure or an abort skips the remaining steps
 * for a device, and the value returned reflects the last device handled rather than all of them.
 */
using System;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common.MultiOIType;

namespace WindOINV3.DeviceCommunication
{
    internal partial class HGxGEthernetSession : Session
    {
        #region Download CF Card
        /// <summary>
        /// Two-pass card download. The first pass loads each device's settings, reads its target
        /// info and records the result per device. The second pass handles only the devices that
        /// answered, running DownloadMemoryCardFile on each. A single result message is shown at
        /// the end, and only when no abort is pending and the last device succeeded.
        /// </summary>
        public override bool DownloadCFData()
        {
            // When the browser list is empty both loops are skipped, so bRet stays false, no
            // completion message is shown and false is returned.
            var bRet = false;

            // The arrays are indexed by browser-list position, so more than 64 listed devices
            // would throw IndexOutOfRangeException.
            var isReadTargetInfo = new bool[64]; // read target info
            // Filled in from the card acknowledgement after each successful target-info read.
            // DownloadMemoryCardFile does not read this array; it checks
            // DeviceAPI.Instance.MemoryCardInfo.Status instead.
            var MemoryCardInserted = new bool[64]; // for confirming memory card exist
            var arrMemoryCardStatus = new Int16[64]; // for checking status valid flag

            // 1. Set Data
            this.m_DeviceCDC.m_TargetCFInfoCDC = this.m_pCommunicationCDC.m_TargetCFInfoCDC;

            // 2. Set DownloadCFCard
            this.m_pCommunicationCDC.m_eDownloadCFRecipeData = WindOINV3.CDC.eCheckState.E_CHECKED;
            // All three card data kinds are marked as checked on the shared communication record
            // before any device is contacted, so every device gets the same selection.
            this.m_pCommunicationCDC.m_eDownloadCFPictureData = WindOINV3.CDC.eCheckState.E_CHECKED;
            this.m_pCommunicationCDC.m_eDownloadCFSoundData = WindOINV3.CDC.eCheckState.E_CHECKED;

            // Copied onto the device record once here, since the same value applies to every
            // device in the list.
            this.m_DeviceCDC.m_dwEthernetPlusTime = this.m_pCommunicationCDC.m_dwEthernetPlusTime;

            // Fixed serial framing is written to the device record before the loop. DownloadData
            // sets the same three values and also sets the byte size.
            this.m_DeviceCDC.m_dwBaudRate = 9600;
            this.m_DeviceCDC.m_byParity = 2;
            this.m_DeviceCDC.m_byStopBits = 0;

            // The count is taken once. Both passes and the recount below use it, so the list must
            // not change while this method runs.
            var iDevice = this.m_pCommunicationCDC.m_IPAddressCDC.m_arrIPAddressBrowserInfo.Count;
            this.m_iDevicesOnNetwork = iDevice;
            for (var i = 0; i < iDevice; i++)
            {
                // The list position doubles as the connection ID. IsCanConnectIPAddress sets it
                // the same way for the download paths.
                this.m_DeviceCDC.m_nEthernetConnectionID = (Int16)i;
                bRet = false;
                if (isAbort == false)
                {
                    // Called without the reconnect flag, ConnectionHandler only loads the entry's
                    // settings and returns true, so bRet here is false only when an abort is
                    // pending.
                    bRet = this.ConnectionHandler(i);
                }
                // This must follow ConnectionHandler, because the message reads
                // m_sCurrentIPAddress, which ConnectionHandler has just set to this entry's
                // address.
                this.m_sMsg1 = string.Format(this.ipAddressMessage, this.m_pCommunicationCDC.m_sCurrentIPAddress, System.Environment.NewLine);
                this.PBMsgStyle2(this.operationsOnDevice, this.startedMessage, this.m_pCommunicationCDC.m_sCurrentIPAddress);

                // 3. Read Target Info
                if (bRet)
                {
                    bRet = false;
                    if (isAbort == false)
                    {
                        // ReadTargetInfo runs against the settings loaded for device i and fills
                        // m_TargetCFInfoCDC, which the two lines after the abort check copy into
                        // the per-device arrays.
                        bRet = this.ReadTargetInfo();
                    }
                    // On abort the loop stops. Devices not yet reached keep false in
                    // isReadTargetInfo, so the second pass skips them as well.
                    if (this.isAbort)
                    {
                        bRet = false;
                        break;
                    }
                    // A failed read stores false, which keeps the device out of both the recount
                    // and the second pass.
                    isReadTargetInfo[i] = bRet;
                    MemoryCardInserted[i] = this.m_DeviceCDC.m_TargetCFInfoCDC.AckCFCard;
                    arrMemoryCardStatus[i] = this.m_DeviceCDC.m_TargetCFInfoCDC.Status;
                }
            }

            // Recounts only the devices whose target info was read, so that the later progress and
            // second pass cover just those devices.
            this.m_iDevicesOnNetwork = 0;
            for (var i = 0; i < iDevice; i++)
            {
                if (true == isReadTargetInfo[i])
                {
                    this.m_iDevicesOnNetwork++;
                }
            }

            if (iDevice > 0)
            {
                // OffsetPos is set to a fixed step of 5 only when the list is non-empty, whatever
                // the number of devices that answered.
                OffsetPos = 5;
            }

            // Second pass: it reconnects to each device that answered in the first pass and
            // downloads to its card. bRet is kept only from the last device handled, so an earlier
            // failure can be overwritten by a later success.
            for (var i = 0; i < iDevice; i++)
            {
                if (isReadTargetInfo[i])
                {
                    bRet = false;
                    if (isAbort == false)
                    {
                        // This loads device i's settings again, because m_pCommunicationCDC and
                        // m_DeviceCDC still hold whichever device the first pass touched last.
                        bRet = this.ConnectionHandler(i);
                    }
                    this.m_sMsg1 = string.Format(this.ipAddressMessage, this.m_pCommunicationCDC.m_sCurrentIPAddress, System.Environment.NewLine);
                    this.PBMsgStyle2(this.operationsOnDevice, this.startedMessage, this.m_pCommunicationCDC.m_sCurrentIPAddress);

                    // The abort check comes after the progress message, so the message for this
                    // device is still shown before the loop stops.
                    if (isAbort)
                    {
                        bRet = false;
                        break;
                    }

                    // The download is attempted only when the reconnect succeeded.
                    bRet = bRet && this.DownloadMemoryCardFile();
                }
            }

            // AbortProgress receives the last device's result, and the bar is then forced to 100
            // whether the run succeeded, failed or was aborted.
            this.AbortProgress(bRet);
            this.ShowProgess(100);
            // 6. Show Message
            if ((!isAbort) & bRet)
            {
                // m_bAckGG selects between the completion message shown as information and the
                // warning that the download was not complete. This file only reads that flag and
                // never sets it.
                if (m_bAckGG)
                {
                    DeviceCommunicationManager.Default.ShowMessage
                        (DeviceCommunicationManager.Default.parentWindow, this.downloadCompleteProgressMessage, this.onlineMessageTitle,
                         MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    DeviceCommunicationManager.Default.ShowMessage
                        (DeviceCommunicationManager.Default.parentWindow, this.downloadCompleteButNotFully, this.onlineMessageTitle,
                         MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }

            return bRet;
        }

        /// <summary>
        /// Downloads the card data to the device currently loaded by ConnectionHandler. It checks
        /// the card status, asks for confirmation, changes the device mode, and then picks the
        /// Linux or non-Linux transfer by series.
        /// </summary>
        private bool DownloadMemoryCardFile()
        {
            var bRet = true;

            // 1. Validate Status
            if ((Convert.ToByte(2) == DeviceAPI.Instance.MemoryCardInfo.Status) || (Convert.ToByte(3) == DeviceAPI.Instance.MemoryCardInfo.Status))
            {
                DeviceCommunicationManager.Default.ShowMessage
                    (DeviceCommunicationManager.Default.parentWindow, this.cantDownlaodTheSelectedData, this.onlineMessageTitle,
                     MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                bRet = false;
            }

            // 2. Confirm Download
            bRet = (!isAbort & bRet) && this.ConfirmDnldDlg();

            // The mode change runs only after the user confirms, and its result gates the transfer
            // below.
            bRet = (!isAbort & bRet) && this.ChangeMode(6);

            // 4. Download data to CF Card
            if (bRet)
            {
                // The device record's series ID is cast to eOIType to choose the transfer routine,
                // so m_unSeriesID must already hold this device's series.
                if (WindOINV3.CDC.Helper.GetOIType((CDC.eOIType)m_DeviceCDC.m_unSeriesID).IsLinuxSeries())
                {
                    bRet = DownloadDataToCFCardForLinux();
                }
                else
                {
                    bRet = DownloadDataToCFCard();
                }
            }

            return bRet;
        }

        /// <summary>
        /// Sends the non-Linux card transfer: a start command, the data command, and then an ending
        /// command that depends on the option. The returned value comes from the start and data
        /// commands, not from the ending command.
        /// </summary>
        private bool DownloadDataToCFCard()
        {
            var bRet = true;

            // The flag is set on m_DeviceAPI's device record before the transfer commands run.
            m_DeviceAPI.m_pDeviceCDC.m_bMemoryType = true;

            // 1. Transfer Start
            bRet = (!isAbort & bRet) && this.CMD_EF();

            // 2. Download Data
            bRet = (!isAbort & bRet) && this.CMD_GG();

            // 3. Transfer Complete
            OffsetPos = (100 - m_fOffsetPos) / 2;

            // When an abort is pending no ending command is sent and the result is false.
            // Otherwise the ending command's own result is ignored.
            if (this.isAbort)
            {
                bRet = false;
            }
            else if ((19 == this.m_pCommunicationCDC.m_byOption)
              || (17 == this.m_pCommunicationCDC.m_byOption)
              || (31 == this.m_pCommunicationCDC.m_byOption))
            {
                this.CMD_AC(false);
            }
            else
            {
                this.CMD_AH();
            }

            return bRet;
        }
        #endregion

        #region Clear CF Card

        /// <summary>
        /// Two-pass clear of the memory card on each listed device. The first pass validates each
        /// device with CMD_AB. The second pass goes through runtime, device type, user and card
        /// checks and a confirmation dialog, changes the mode, deletes each selected data kind, and
        /// always finishes with CMD_AH.
        /// </summary>
        public override bool InitializeCFData()
        {
            var bRet = false;
            // Holds one flag per listed device and is limited to 64 entries, the same as the
            // arrays in DownloadCFData.
            var arrIsInitValid = new bool[64]; // for valid flag

            // 1. Set Download Data
            this.m_DeviceCDC.m_dwEthernetPlusTime = this.m_pCommunicationCDC.m_dwEthernetPlusTime;

            var iDevice = this.m_pCommunicationCDC.m_IPAddressCDC.m_arrIPAddressBrowserInfo.Count;
            this.m_iDevicesOnNetwork = iDevice;
            for (var i = 0; i < iDevice; i++)
            {
                bRet = false;
                if (isAbort == false)
                {
                    bRet = this.ConnectionHandler(i);
                }
                var strMsg = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_1_50");
                this.m_sMsg1 = string.Format(strMsg, this.m_pCommunicationCDC.m_sCurrentIPAddress, System.Environment.NewLine);
                this.PBMsgStyle2(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OPERATIONS_ON_DEVICE_50")
                , WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_STARTED_50"), this.m_pCommunicationCDC.m_sCurrentIPAddress);

                // 2. Validation
                arrIsInitValid[i] = false;
                if (isAbort == false)
                {
                    // CMD_AB runs whenever no abort is pending, independent of the
                    // ConnectionHandler result. Its return value alone decides whether the device
                    // takes part in the second pass.
                    arrIsInitValid[i] = this.CMD_AB(false, 1);
                }
                
                if (this.isAbort)
                {
                    break;
                }
            }

            // 2-1. ProgressDlg Offset Size
            this.m_iDevicesOnNetwork = 0;
            for (var i = 0; i < iDevice; i++)
            {
                if (arrIsInitValid[i])
                {
                    this.m_iDevicesOnNetwork++;
                }
            }

            if (this.m_iDevicesOnNetwork > 0)
            {
                // Floating-point division, so the step keeps its fraction for any device count.
                // The guard on the count above keeps the divisor from being zero.
                OffsetPos = 100f / (this.m_iDevicesOnNetwork * 15);
            }

            for (var i = 0; i < iDevice; i++)
            {
                if (arrIsInitValid[i])
                {
                    bRet = false;
                    if (isAbort == false)
                    {
                        bRet = this.ConnectionHandler(i);
                    }
                    var strMsg = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_1_50");
                    this.m_sMsg1 = string.Format(strMsg, this.m_pCommunicationCDC.m_sCurrentIPAddress, System.Environment.NewLine);
                    this.PBMsgStyle2(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OPERATIONS_ON_DEVICE_50")
                    , WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_STARTED_50"), this.m_pCommunicationCDC.m_sCurrentIPAddress);

                    // A missing runtime shows the error message and sets bRet false, so the
                    // clear is skipped for that device.
                    if ((!isAbort) & bRet)
                    {
                        if (!isAbort && !IsRuntimePresent())
                        {
                            DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow, this.runtimeSystemNotPresent,
                            WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            bRet = false;
                        }
                        else
                        {
                            bRet = true;
                        }
                    }

                    // The ternary has the same effect as the && chains used elsewhere: each check
                    // runs only while no abort is pending and every earlier check passed, so a
                    // single failure skips CMD_AD, the type check, the user-data read and the
                    // authority check that follow.
                    bRet = !isAbort & bRet ? CMD_AD() : false;
                    bRet = !isAbort & bRet ? IsOITypeValid() : false;
                    bRet = !isAbort & bRet && ReadUserDataInformation(true);
                    bRet = !isAbort & bRet ? ConfirmUserAuthority(m_DeviceAPI.m_pDeviceCDC) : false;
                    if (bRet)
                    {
                        // The card status check below reads m_TargetCFInfoCDC directly after
                        // CMD_GE succeeds.
                        bRet = !isAbort & bRet ? CMD_GE(true) : false;
                        if ((!isAbort) & bRet)
                        {
                            // A card that is present but whose status is not 1 cannot be
                            // formatted, so the clear stops for this device.
                            if (m_DeviceCDC.m_TargetCFInfoCDC.AckCFCard == true
                            && 1 != m_DeviceCDC.m_TargetCFInfoCDC.Status)
                            {
                                DeviceCommunicationManager.Default.ShowMessage(
                                    DeviceCommunicationManager.Default.parentWindow,
                                    WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CANT_FORMAT_MEMORY_CARD_50"),
                                    WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                bRet = false;
                            }
                        }
                        else
                        {
                            // The else branch runs when CMD_GE fails and also when an abort is
                            // pending, so the message is shown in both cases.
                            DeviceCommunicationManager.Default.ShowMessage(
                                DeviceCommunicationManager.Default.parentWindow,
                                WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECIPE_DATA_DOWNLOADING_IS_NOT_AVAILABLE_50"),
                                WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            bRet = false;
                        }
                    }

                    if (!isAbort & bRet)
                    {
                        // The confirmation step is listed with an empty result first, then listed
                        // again with Aborted or OK once the user answers. Answering No sets bRet
                        // to false, which skips the mode change and every delete, although CMD_AH
                        // is still sent.
                        this.ShowListView(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CONFIRMING_TO_CONTINUE_THE_CLEAR_DATA_OPERATION_50"), string.Empty, false);
                        if (System.Windows.Forms.DialogResult.No == DeviceCommunicationManager.Default.ShowMessage(
                                DeviceCommunicationManager.Default.parentWindow,
                                WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CONTINUE_THE_CLEAR_DATA_OPERATION_50"),
                                WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_WNV_CLEAR_1_50"),
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1))
                        {
                            bRet = false;
                            this.ShowListView(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CONFIRMING_TO_CONTINUE_THE_CLEAR_DATA_OPERATION_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ABORTED_50"), true);
                            this.ShowListView(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INITIALIZATION_PROCESS_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), false);
                        }
                        else
                        {
                            this.ShowListView(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CONFIRMING_TO_CONTINUE_THE_CLEAR_DATA_OPERATION_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);
                        }
                    }

                    // The device is switched to mode 2 before any delete command, and the pause
                    // gives it time to settle before the commands arrive.
                    bRet = !isAbort & bRet ? ChangeMode(2) : false;

                    System.Threading.Thread.Sleep(400);

                    // 5. Delete CF Card Data : Alarm Log Data
                    if ((!isAbort && bRet) && m_pCommunicationCDC.m_CFInitializeData.m_bAlarmLogData)
                    {
                        bRet = bRet && this.CMD_GA(1);
                    }

                    // 5. Delete CF Card Data : Logging Data
                    if ((!isAbort && bRet) && m_pCommunicationCDC.m_CFInitializeData.m_bLoggingData)
                    {
                        bRet = bRet && this.CMD_GA(2);
                    }

                    // 5. Delete CF Card Data : Recipe Data
                    if ((!isAbort && bRet) && m_pCommunicationCDC.m_CFInitializeData.m_bRecipeData)
                    {
                        bRet = bRet && this.CMD_GA(3);
                    }

                    // 5. Delete CF Card Data : Screen Hard Copy Data
                    if ((!isAbort && bRet) && m_pCommunicationCDC.m_CFInitializeData.m_bScreenHardCopyData)
                    {
                        bRet = bRet && this.CMD_GA(4);
                    }

                    // 5. Delete CF Card Data : Project Data
                    if ((!isAbort && bRet) && m_pCommunicationCDC.m_CFInitializeData.m_bProjectData)
                    {
                        bRet = bRet && this.CMD_GA(5);
                    }

                    // 5. Delete CF Card Data : Picture Data
                    if ((!isAbort && bRet) && m_pCommunicationCDC.m_CFInitializeData.m_bPictureData)
                    {
                        bRet = bRet && this.CMD_GA(6);
                    }

                    // 5. Delete CF Card Data : Operation Data
                    if ((!isAbort && bRet) && m_pCommunicationCDC.m_CFInitializeData.m_bOperationData)
                    {
                        bRet = bRet && this.CMD_GA(8);
                    }

                    // 5. Delete CF Card Data : Sound Data
                    if ((!isAbort && bRet) && m_pCommunicationCDC.m_CFInitializeData.m_bSoundData)
                    {
                        bRet = bRet && this.CMD_GA(9);
                    }

                    // 5. Delete CF Card Data : PLC Ladder Data
                    if ((!isAbort && bRet) && m_pCommunicationCDC.m_CFInitializeData.m_bPLCLadderData)
                    {
                        bRet = bRet && this.CMD_GA(10);
                    }

                    // 5. Delete CF Card Data : Movie Files Data
                    if ((!isAbort && bRet) && m_pCommunicationCDC.m_CFInitializeData.m_bMovieFilesData)
                    {
                        bRet = bRet && this.CMD_GA(11);
                    }

                    // 5. Delete CF Card Data : Movie List
                    if ((!isAbort && bRet) && m_pCommunicationCDC.m_CFInitializeData.m_bMovieList)
                    {
                        bRet = bRet && this.CMD_GA(128);
                    }

                    // 5. Delete CF Card Data : Movie Record Data
                    if ((!isAbort && bRet) && m_pCommunicationCDC.m_CFInitializeData.m_bMovieRecordData)
                    {
                        bRet = bRet && this.CMD_GA(12);
                    }

                    // Sent even after a failure, so that each device is released from the mode it
                    // was put into.
                    this.CMD_AH();

                    // The abort check comes after CMD_AH, so a device is released before the loop
                    // stops.
                    if (isAbort)
                    {
                        break;
                    }
                }
            }
            // 7. Initialize Status
            this.AbortProgress(bRet);
            // This is the result of the last device processed, and AbortProgress above received
            // the same value.
            return bRet;
        }
        #endregion

        #region Clear Data

        /// <summary>
        /// Maps the selected option to a data type and status text, then runs InitializeAllData
        /// across all listed devices. An option not in the switch, or any failure, adds a failed
        /// initialization row to the list view.
        /// </summary>
        public override bool InitializeData()
        {
            var bRet = false;

            // Each option maps to a data type for CMD_BA, where 255 means all data. Option 16
            // instead clears types 2, 3 and 4 in turn, through the AllLoggingData flag.
            switch (m_pCommunicationCDC.m_byOption)
            {
                case 13:
                    bRet = InitializeAllData(255, 65535, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CLEAR_ALL_DATA_2_50"), false);
                    break;
                case 14:
                    bRet = InitializeAllData(3, 65535, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CLEAR_ALARM_LOG_DATA_1_50"), false);
                    break;
                case 15:
                    bRet = InitializeAllData(2, 65535, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CLEAR_DATA_LOG_DATA_1_50"), false);
                    break;
                case 16:
                    // Option 16 passes 255 together with the AllLoggingData flag.
                    // InitializeAllData then ignores the 255 and clears types 2, 3 and 4 one after
                    // another.
                    bRet = InitializeAllData(255, 65535, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CLEAR_ALL_DATA_2_50"), true);
                    break;
                case 29:
                    bRet = InitializeAllData(4, 65535, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CLEAR_OPERATION_LOG_DATA_1_50"), false);
                    break;
                case 30:
                    bRet = InitializeAllData(5, 65535, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CLEAR_LKR_AND_LK_1_50"), false);
                    break;
                default:
                    bRet = false;
                    break;
            }
            if (!bRet)
            {
                ShowListView(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INITIALIZATION_50"),
                    WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), false);
            }

            return bRet;
        }

        /// <summary>
        /// Clears device data on each listed device in one pass. For each device it loads settings,
        /// checks the protocol and runtime, validates type, user data and authority, asks for
        /// confirmation, switches to mode 2, and sends CMD_BA.
        /// </summary>
        private bool InitializeAllData(Byte byDataType, uint uiDataNumber, string statusMessage, Boolean AllLoggingData)
        {
            // The text is stored in the statusMessage field before any device is contacted, so the
            // field holds it for the whole run.
            this.statusMessage = statusMessage;
            var bRet = false;
            var deviceCount = m_pCommunicationCDC.m_IPAddressCDC.m_arrIPAddressBrowserInfo.Count;
            // Floating-point division, so the step keeps its fraction for any device count. With 3
            // devices the result is 100 / 3 / 10 = 3.33.
            OffsetPos = 100f / m_pCommunicationCDC.m_IPAddressCDC.m_arrIPAddressBrowserInfo.Count / 10;

            for (var i = 0; i < deviceCount; i++)
            {
                // The list position is used as the connection ID, in the same way as in
                // DownloadCFData and IsCanConnectIPAddress.
                m_DeviceCDC.m_nEthernetConnectionID = (short)i;
                bRet = false;
                if (isAbort == false)
                {
                    bRet = ConnectionHandler(i);
                }
                string strMsg = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_1_50");
                m_sMsg1 = string.Format(strMsg, m_pCommunicationCDC.m_sCurrentIPAddress, System.Environment.NewLine);
                PBMsgStyle2(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OPERATIONS_ON_DEVICE_50")
                , WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_STARTED_50"), m_pCommunicationCDC.m_sCurrentIPAddress);

                // A runtime-missing device keeps bRet false, so every later step is skipped for
                // it.
                if (!isAbort && CheckProtocol())
                {
                    if (!isAbort && !IsRuntimePresent())
                    {
                        DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow, runtimeSystemNotPresent,
                        WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        bRet = true;
                    }
                }

                // bRet is reset for each device, and only the last device's result is returned.
                bRet = !isAbort & bRet && CMD_AD();
                bRet = !isAbort & bRet && IsOITypeValid();
                bRet = !isAbort & bRet && ReadUserDataInformation(true);
                bRet = !isAbort & bRet && ConfirmUserAuthority(m_DeviceAPI.m_pDeviceCDC);
                if (!isAbort & bRet)
                {
                    // The dialog is shown once per device. Answering No sets bRet to false, so
                    // ChangeMode and CMD_BA are skipped for that device.
                    this.ShowListView(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CONFIRMING_TO_CONTINUE_THE_CLEAR_DATA_OPERATION_50"), string.Empty, false);
                    if (System.Windows.Forms.DialogResult.No == DeviceCommunicationManager.Default.ShowMessage(
                            DeviceCommunicationManager.Default.parentWindow,
                            WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CONTINUE_THE_CLEAR_DATA_OPERATION_50"),
                            WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_WNV_CLEAR_1_50"),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1))
                    {
                        bRet = false;
                        this.ShowListView(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CONFIRMING_TO_CONTINUE_THE_CLEAR_DATA_OPERATION_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ABORTED_50"), true);
                        this.ShowListView(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INITIALIZATION_PROCESS_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), false);
                    }
                    else
                    {
                        this.ShowListView(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CONFIRMING_TO_CONTINUE_THE_CLEAR_DATA_OPERATION_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);
                    }
                }

                // 7. Clear Device Data
                bRet = !isAbort & bRet && ChangeMode(2);
                if (!isAbort && bRet)
                {
                    if (!AllLoggingData)
                    {
                        // CMD_BA receives the data type chosen in InitializeData. The data number
                        // passed by every caller is 65535.
                        bRet = !isAbort & bRet && CMD_BA(byDataType, uiDataNumber);
                    }
                    else
                    {
                        // Each call depends on the one before it, so a failure on type 2 skips
                        // types 3 and 4.
                        bRet = !isAbort & bRet && CMD_BA(2, 65535);
                        bRet = !isAbort & bRet && CMD_BA(3, 65535);
                        bRet = !isAbort & bRet && CMD_BA(4, 65535);
                    }
                }

                // CMD_AH is skipped while the device reports mode 1, that is, when no mode change
                // happened.
                if (m_DeviceCDC.m_byMode != 1)
                {
                    this.CMD_AH();
                }

                if (isAbort)
                {
                    break;
                }
            }
            AbortProgress(bRet);
            return bRet;
        }
        #endregion

        #region Download
        /// <summary>
        /// Sets fixed serial framing and enables download error messages, then runs the project or
        /// full download for the option. DownloadOver is called with the result for both known
        /// options.
        /// </summary>
        public override bool DownloadData()
        {
            var bRet = false;

            // These are fixed serial framing values set before the download, in the same way
            // DownloadCFData sets baud rate, parity and stop bits.
            this.m_DeviceCDC.m_byByteSize = 7;
            this.m_DeviceCDC.m_byParity = 2;
            this.m_DeviceCDC.m_byStopBits = 0;
            this.m_DeviceCDC.m_dwBaudRate = 9600;

            // This flag is set before either download path runs, so both paths start with error
            // messages enabled.
            this.isShowDownloadErrorMessage = true;

            switch (m_pCommunicationCDC.m_byOption)
            {
                case 2:
                    {
                        bRet = this.DownloadProjectData();
                    }
                    break;

                case 3:
                    {
                        // For option 3 this is the same as assigning the result directly, because
                        // bRet is already false before the switch.
                        if (this.DownloadAllData())
                        {
                            bRet = true;
                        }
                    }
                    break;

                default:
                    {
                        // For an unknown option, DownloadOver is never called.
                        return false;
                    }
            }
            this.DownloadOver(bRet);

            return bRet;
        }
        /// <summary>
        /// Fills the per-device connection fields from browser entry iIndex; every later command
        /// reads these fields, so this must run before any command for that device. Each setting
        /// the entry does not mark as changed falls back to the same DEFAULT_SET_IP_ADDRESS value,
        /// including the port number.
        /// </summary>
        private bool ConnectionHandler(int iIndex, bool NeedReconnectForDownloadAllData = false)
        {
            // Connected IP Address
            m_pCommunicationCDC.m_sCurrentIPAddress = 
                m_pCommunicationCDC.m_IPAddressCDC.m_arrIPAddressBrowserInfo[iIndex].IPAddress;

            // Connected Maintenance
            m_pCommunicationCDC.CurrentMaintenancePortNumber
            = m_pCommunicationCDC.m_IPAddressCDC.m_arrIPAddressBrowserInfo[iIndex].MaintenancePortNumber;

            // Connected IP Setting
            m_pCommunicationCDC.CurrentIPSetting
                = m_pCommunicationCDC.m_IPAddressCDC.m_arrIPAddressBrowserInfo[iIndex].IpSetting;

            // A single default value is computed from DEFAULT_SET_IP_ADDRESS and reused for each
            // setting that the entry does not mark as changed.
            ulong DefaultValue = CDC.Helper.FormatAddressToNetworkbyte(DEFAULT_SET_IP_ADDRESS);

            if (m_pCommunicationCDC.m_IPAddressCDC.m_arrIPAddressBrowserInfo[iIndex].IsChangeIPAddress)
            {
                m_DeviceCDC.SetIPAddress = m_pCommunicationCDC.m_IPAddressCDC.m_arrIPAddressBrowserInfo[iIndex].SetIPAddress;
            }
            else
            {
                m_DeviceCDC.SetIPAddress = DefaultValue;
            }

            if (m_pCommunicationCDC.m_IPAddressCDC.m_arrIPAddressBrowserInfo[iIndex].IsChangeSubnetMask)
            {
                m_DeviceCDC.SubnetMask = m_pCommunicationCDC.m_IPAddressCDC.m_arrIPAddressBrowserInfo[iIndex].SubnetMask;
            }
            else
            {
                m_DeviceCDC.SubnetMask = DefaultValue;
            }

            if (m_pCommunicationCDC.m_IPAddressCDC.m_arrIPAddressBrowserInfo[iIndex].IsChangeDefaultGateway)
            {
                m_DeviceCDC.DefaultGateway = m_pCommunicationCDC.m_IPAddressCDC.m_arrIPAddressBrowserInfo[iIndex].DefaultGateway;
            }
            else
            {
                m_DeviceCDC.DefaultGateway = DefaultValue;
            }

            if (m_pCommunicationCDC.m_IPAddressCDC.m_arrIPAddressBrowserInfo[iIndex].IsChangePortNumber)
            {
                m_DeviceCDC.PortNumber = (uint)m_pCommunicationCDC.m_IPAddressCDC.m_arrIPAddressBrowserInfo[iIndex].PortNo;
            }
            else
            {
                // The (uint) cast keeps only the low 32 bits of the ulong default.
                m_DeviceCDC.PortNumber = (uint)DefaultValue;
            }

            // Only the download paths ask for a reconnect; the clear and memory-card paths just
            // load the settings here and always get true back.
            if (NeedReconnectForDownloadAllData == false)
            {
                return true;
            }
            // With the flag set, the result is whatever Reconnect returns for the settings just
            // loaded, so the caller learns whether the device can be reached.
            return Reconnect(false, false);
        }


        /// <summary>
        /// Downloads project data to each listed device that passes the connection and validation
        /// checks and that the user confirms. Devices that are skipped or declined are taken off
        /// m_iDevicesOnNetwork.
        /// </summary>
        private bool DownloadProjectData()
        {
            var isDownloadFile = false;
            // The message type is set before any device is probed, so every device in the run uses
            // message type 2.
            m_byMsgType = 2;

            var temp = "";

            var deviceCount = this.m_pCommunicationCDC.m_IPAddressCDC.m_arrIPAddressBrowserInfo.Count;
            // m_iDevicesOnNetwork starts at the full count and drops by one for each device that
            // is skipped or declined, so progress spreads over the remaining devices.
            SetOffsetPosForDownloadModification(deviceCount);
            
            this.m_iDevicesOnNetwork = deviceCount;
            this.totalDevicesOnNetwork = deviceCount;

            for (var index = 0; index < deviceCount; index++)
            {
                // 1. Reading Target Info
                if (IsCanConnectIPAddress(index) == true
                // 2. Validate Project Name
                && ValidateProjectName(true) == true
                && CMD_AM(false) == true
                // 3. Validate Host I/F
                && ValidateHostIFDriver(false, true) == true)
                {
                    // 4. Confirm Download
                    if (ConfirmDnldDlg() == true)
                    {
                        temp = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_1_50");
                        this.m_sMsg1 = string.Format(temp, this.m_pCommunicationCDC.m_sCurrentIPAddress, System.Environment.NewLine);
                        this.PBMsgStyle2(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OPERATIONS_ON_DEVICE_50"),
                            WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_STARTED_50"), this.m_pCommunicationCDC.m_sCurrentIPAddress);

                        // The flag passed to DownloadPerFiles is true whenever the device reports
                        // a nonzero DataNo.
                        bool isBlanks = false;
                        if (m_DeviceCDC.DataNo != 0)
                        {
                            isBlanks = true;
                        }
                        // DownloadPerFiles runs only after confirmation, and its result replaces
                        // the value from any earlier device.
                        isDownloadFile = DownloadPerFiles(isBlanks);
                    }
                    else
                    {
                        m_iDevicesOnNetwork--;
                    }
                }
                else
                {
                    m_iDevicesOnNetwork--;
                }
            }
            // Only the result of the last downloaded device is returned. A failure that is
            // followed by a skipped device leaves the earlier value in place.
            return isDownloadFile;
        }


        #region Download All Data

        /// <summary>
        /// Full download to each listed device that can be connected, passes the memory card status
        /// check, and is confirmed by the user. Linux-series and other devices use different detail
        /// routines.
        /// </summary>
        private bool DownloadAllData()
        {
            var bRet = false;
            m_byMsgType = 2;
            string temp;
            var deviceCount = this.m_pCommunicationCDC.m_IPAddressCDC.IPAddressBrowserInfo.Count;
            SetOffsetPosForDownloadAll(deviceCount);
            m_iDevicesOnNetwork = deviceCount;
            totalDevicesOnNetwork = deviceCount;
            for (var i = 0; i < deviceCount; i++)
            {
                // A device that cannot be connected is taken off the remaining count and skipped.
                if (IsCanConnectIPAddress(i) == false)
                {
                    m_iDevicesOnNetwork--;
                    continue;
                }
                else
                {
                    m_pCommunicationCDC.m_sCurrentIPAddress = m_pCommunicationCDC.m_IPAddressCDC.m_arrIPAddressBrowserInfo[i].IPAddress;
                    // The current address and the entry's Set_IPAddress are written to the
                    // communication record again before the card status check and the download for
                    // this device.
                    m_pCommunicationCDC.SetIPAddress = m_pCommunicationCDC.m_IPAddressCDC.m_arrIPAddressBrowserInfo[i].Set_IPAddress;

                    // Validate Memory Card Status
                    // Confirm Download Dlg
                    if (ValidateMemoryCardStatus(m_pCommunicationCDC.m_IPAddressCDC.IPAddressBrowserInfo[i].IPAddress, this.status))
                    {
                        if (ConfirmDnldDlg())
                        {

                            temp = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_1_50");
                            this.m_sMsg1 = string.Format(temp, this.m_pCommunicationCDC.m_sCurrentIPAddress, System.Environment.NewLine);
                            this.PBMsgStyle2(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OPERATIONS_ON_DEVICE_50"),
                                WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_STARTED_50"), this.m_pCommunicationCDC.m_sCurrentIPAddress);

                            if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
                            {
                                // The OS and runtime flags passed in are the ones
                                // IsCanConnectIPAddress reset to false before its probe for this
                                // same device.
                                bRet = this.DownloadDetailDataForLinux(isDownloadOS, isDownloadRuntime);
                                // i never reaches deviceCount inside the loop, so this holds for
                                // every device when there is more than one. The bar is filled and
                                // the device is dropped from the remaining count.
                                if ((deviceCount > 1) && (i != deviceCount))
                                {
                                    this.SetProgressBarManually(100, true);
                                    m_iDevicesOnNetwork--;
                                }
                            }
                            else
                            {
                                // The non-Linux path leaves the progress bar and the remaining
                                // count as they are after a download.
                                bRet = this.DownloadDetailData(isDownloadRuntime);
                            }
                        }
                        else
                        {
                            if ((deviceCount > 1) && (i != deviceCount))
                            {
                                this.SetProgressBarManually(100, true);
                                m_iDevicesOnNetwork--;
                            }
                        }
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// Chains the runtime, optional font and project file downloads. Each later stage runs only
        /// while bRet is still true.
        /// </summary>
        private bool DownloadDetailData(bool isDownloadRuntime)
        {
            var bRet = true;
            // The runtime goes first, then the optional font, then the project files. Each stage
            // runs only if the one before it succeeded.
            if (m_pCommunicationCDC.m_bForceRuntime | isDownloadRuntime)
            {
                bRet = DownloadRuntime();
            }

            if (bRet && m_pCommunicationCDC.m_bDownloadOptionalFont)
            {
                bRet = DownloadOptionalFont();
            }

            if (bRet)
            {
                // Project files are always sent with true here, while DownloadProjectData passes a
                // value that depends on DataNo.
                bRet = DownloadPerFiles(true);
            }
            return bRet;
        }
        #endregion
        #endregion
        #region Common Util

        /// <summary>
        /// Resets the per-device flags before probing, so values from the previous device never
        /// carry over. It returns false when the reconnect fails, and the probe results are then
        /// not read.
        /// </summary>
        private bool IsCanConnectIPAddress(int index)
        {
            var bRet = false;
            var strData = string.Empty;

            // The pulse time and the connection ID are set on the device record before
            // ConnectionHandler reconnects, so the reconnect uses this device's values.
            m_DeviceCDC.m_dwEthernetPlusTime = m_pCommunicationCDC.m_dwEthernetPlusTime;
            m_DeviceCDC.m_nEthernetConnectionID = (short)index;
            if (ConnectionHandler(index, true))
            {
                strData = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_1_50");
                m_sMsg1 = string.Format(strData, m_pCommunicationCDC.m_sCurrentIPAddress, System.Environment.NewLine);
                PBMsgStyle2(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OPERATIONS_ON_DEVICE_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_STARTED_50"), m_pCommunicationCDC.m_sCurrentIPAddress);

                isDownloadRuntime = false;
                isDownloadOS = false;
                status = 0;

                // The probe routine is chosen by the current OI type from CurrentOITypeHelper, not
                // from the device record's series ID that DownloadMemoryCardFile uses.
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
                {
                    bRet = this.Process1ForLinux();
                }
                else
                {
                    bRet = this.Process1();
                }

                // The completion message is shown for every device that reconnected, whatever the
                // probe returned.
                PBMsgStyle2(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OPERATIONS_ON_DEVICE_50")
                , WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_COMPLETE_50"), m_pCommunicationCDC.m_sCurrentIPAddress);
            }

            return bRet;
        }
        #endregion

    }
}
