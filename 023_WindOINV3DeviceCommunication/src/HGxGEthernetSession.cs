/*
 * Runs a host-link session with a device over Ethernet. It connects to browsed addresses, reads
 * target information, uploads project and memory card data, formats the memory card, and moves the
 * device into and out of monitor or simulation modes. Public operations call private
 * check-and-command helpers in a chain where each step runs only if no abort is pending and the
 * previous step succeeded, so one false result skips the rest. Two CDC objects share the state:
 * m_pCommunicationCDC holds PC-side settings and results, m_DeviceCDC holds what the device
 * reported, and values are copied between them after reads. The multi-device operations first
 * probe every address, then revisit only those that answered.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Globalization;
using WindOINV3.Serialization;
using WindOINV3.Common;
using WindOINV3.Common.MultiOIType;
using WindOINV3.CDC;
using WindOINV3.ProjectDB;
using DevComponents.DotNetBar;
using WindOINV3.DialogManager;
using WindLDR.Globals.Functions;

namespace WindOINV3.DeviceCommunication
{
    /// <summary>
    /// HGxGEthernetSession
    /// </summary>
    partial class HGxGEthernetSession : Session
    {
        #region Private Variables

        private bool m_bDownloadRuntimeLoaderProgram;
        private List<String> m_InvalidFilesArray;
        /// <summary>
        /// Set to true only while UploadMemoryCardFile issues its CMD_GH calls, and cleared again
        /// before that method returns, so it is true exactly during those calls.
        /// </summary>
        private bool m_bIsCalledFromUploadCFData;
        /// <summary>
        /// Holds the IPv4 limited broadcast address, which reaches every host on the local network
        /// segment.
        /// </summary>
        private const string DEFAULT_SET_IP_ADDRESS = "255.255.255.255";		
		private String md5Path = String.Empty;

        /// <summary>
        /// Gets or sets the ethernet device API object.
        /// </summary>
        public EthernetDeviceAPI m_DeviceAPI = new EthernetDeviceAPI();

        private String znvPath = String.Empty;
        private String znxPath = String.Empty;
        short[] statusArr;
        short status;

        private bool isSendLB = false;
        private bool isSendLD = false;
        /// <summary>
        /// Declared volatile so that a write made on one thread is seen by reads on other threads
        /// rather than a cached value.
        /// </summary>
        private volatile bool isStopLF = false;
        Thread lfThread = null;
        #endregion

        #region Constructor

		/// <summary>
		/// Overloaded constructor to initialize HGxGEthernetSession class.
		/// </summary>		
		/// <param name="communicationCDC"></param>
		public HGxGEthernetSession(CommunicationCDC communicationCDC)
			: base(communicationCDC)
		{
			m_bAckGG = true;
			isAckOfGO = true;

			// Binds the device API to the base class's device CDC before any command is sent. Host
			// link is the protocol that Connect later hands to the API through SetProtocol.
			m_DeviceAPI.Initialize(m_DeviceCDC);
			m_kCurrentProtocol = eProtocolType.HOSTLINK;
			m_bDownloadRuntimeLoaderProgram = false;
			
		}

        #endregion

        #region Public Functions

        /// <summary>
        /// Initializes the Device Transaction API.
        /// </summary>
        public override void InitializeDeviceTransactionAPI()
        {
            // Call this again after m_DeviceCDC is replaced, so that the API works on the current
            // object rather than the one bound in the constructor.
            m_DeviceAPI.Initialize(m_DeviceCDC);
        }

        /// <summary>
        /// Connect with the HG/GP.
        /// </summary>
        /// <returns></returns>
        public override bool Connect()
        {
            string sErrMsg = String.Empty;
            bool bRetVal = false;

            m_DeviceCDC.m_dwEthernetPlusTime = m_pCommunicationCDC.m_dwEthernetPlusTime;
            IPAddressCDC oIPAddressCDC = m_pCommunicationCDC.m_IPAddressCDC;
            // With no browsed addresses the method returns false at once, with no port call and no
            // error dialog.
            if (oIPAddressCDC.m_arrIPAddressBrowserInfo.Count < 1)
                return false;

            // Tries each browsed address in turn and closes the previous port first. The loop stops
            // at the first address that opens, so the port left open and m_sCurrentIPAddress belong
            // to that address. If every address fails, the error message names the last one tried.
            for (int iIPCount = 0; iIPCount < oIPAddressCDC.m_arrIPAddressBrowserInfo.Count; iIPCount++)
            {
                PortManager.Default.ClosePort(m_pCommunicationCDC);
                m_pCommunicationCDC.m_sCurrentIPAddress = m_pCommunicationCDC.m_IPAddressCDC.m_arrIPAddressBrowserInfo[iIPCount].IPAddress;
                m_pCommunicationCDC.CurrentMaintenancePortNumber = m_pCommunicationCDC.m_IPAddressCDC.m_arrIPAddressBrowserInfo[iIPCount].MaintenancePortNumber;

                if (PortManager.Default.OpenPort(m_pCommunicationCDC, ref sErrMsg))
                {
                    bRetVal = true;
                    break;
                }
                else
                {
                    // Each failed address adds its own failure line to the progress view. With
                    // three addresses where only the third opens, two failure lines appear before
                    // the connection succeeds.
                    PBMsgStyle2(operationsOnDevice, progressFailed, m_pCommunicationCDC.m_sCurrentIPAddress);
                }
            }
            if (bRetVal)
            {
                // The session and protocol are handed to the device API only after a port has
                // opened. After a failed connect the API keeps whatever binding it had before.
                m_DeviceAPI.SetSession(this);
                m_DeviceAPI.SetProtocol(m_kCurrentProtocol);
            }
            else
            {
                // In monitor mode a failed connect shows only the per-address progress lines.
                // Otherwise the user sees one dialog naming the last address tried, plus a failure
                // line in the list when IsShowMsgOnProgressBarForErr is set.
                if (!PortManager.Default.IsMonitor)
                {
                    string msg = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_IS_NOT_AVAILABLE_50");
                    msg = string.Format(msg, m_pCommunicationCDC.m_sCurrentIPAddress);
                    DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow,
                        msg,
                        WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE"),
                        System.Windows.Forms.MessageBoxButtons.OK, 
                        System.Windows.Forms.MessageBoxIcon.Error, 
                        System.Windows.Forms.MessageBoxDefaultButton.Button1);

					
					if (IsShowMsgOnProgressBarForErr)
					{
						ShowListView(GetProgressMessage(), progressFailed, false);
					}
                }
                return false;
            }


            return bRetVal;
        }

        /// <summary>
        /// Gets the target information from the HG/GP
        /// </summary>
        /// <param name="UpdateWindow"></param>
        /// <returns></returns>
        public override bool TargetInformation(bool UpdateWindow)
        {
            bool bRetVal = true;

            // m_fOffsetPos set here is later read by UploadMemoryCardFile when it computes
            // OffsetPos after the memory card uploads.
            m_fOffsetPos = 40;
            OffsetPos = 20;

            // The || short-circuits, so CMD_AM is not sent when ReadUserDataInformation fails.
            // Either failure ends the method before any value is copied to m_pCommunicationCDC.
            if ((!ReadUserDataInformation(UpdateWindow)) || (!CMD_AM(UpdateWindow)))
            {
                if (UpdateWindow)
                {
                    ShowListView(targetInfoRetrivalProgressMsg, progressFailed, false);
                }
                return false;
            }

            // The memory card info object is taken from the device CDC only when CMD_GE succeeds.
            // The acknowledge flag on the next line is copied either way, so after a failed CMD_GE
            // the PC-side object keeps its old fields but gets the device's flag.
            if (CMD_GE(UpdateWindow))
            {
                m_pCommunicationCDC.m_TargetCFInfoCDC = m_DeviceCDC.m_TargetCFInfoCDC;
            }

            m_pCommunicationCDC.m_TargetCFInfoCDC.AckCFCard = m_DeviceCDC.m_TargetCFInfoCDC.AckCFCard;
            m_pCommunicationCDC.m_byDriverConnectionType = m_DeviceCDC.m_byDriverConnectionType;
            m_pCommunicationCDC.m_byProtocol1 = m_DeviceCDC.m_byProtocol1;
            m_pCommunicationCDC.m_byPLCManufacturer = m_DeviceCDC.m_byPLCManufacturer;
            m_pCommunicationCDC.m_byProtocol2 = m_DeviceCDC.m_byProtocol2;
            m_pCommunicationCDC.m_sTimeStamp = m_DeviceCDC.m_sTimeStamp;
            m_pCommunicationCDC.m_sProjectVersion = m_DeviceCDC.m_sProjectVersion;
            m_pCommunicationCDC.m_sProjectName = m_DeviceCDC.m_sProjectName;
            m_pCommunicationCDC.m_sProjectComment = m_DeviceCDC.m_sProjectComment;
            m_pCommunicationCDC.m_dwFontInformation = m_DeviceCDC.m_dwFontInformation;
            m_pCommunicationCDC.externalDeviceCommunicationCDC = m_DeviceCDC.externalDeviceCommunicationCDC;
            m_pCommunicationCDC.OSVersion = m_DeviceCDC.OSVersion;
            // On the PC side the runtime version comes from the device's system version number
            // field.
            m_pCommunicationCDC.m_sRuntimeVersion = m_DeviceCDC.m_sSystemVersionNo;
			
			List<ExpansionModuleDataCDC> expansionModuleListFromHMI = new List<ExpansionModuleDataCDC>();
			// The expansion module read decides the return value. All fields above are copied even
			// when it fails, but the module list is stored only on success.
			bRetVal = ReadTargetExpansionModuleData(UpdateWindow, ref expansionModuleListFromHMI);
			if (bRetVal)
			{
				m_pCommunicationCDC.ExpansionModuleDownloadData.ExpansionModuleDataListFromHMI = expansionModuleListFromHMI;
			}

            if (UpdateWindow)
            {
                if (bRetVal)
                {
                    ShowProgess(100);
                    ShowListView(targetInfoRetrivalProgressMsg, progressSucceeded, false);
                }
                else
                {
                    ShowListView(targetInfoRetrivalProgressMsg, progressFailed, false);
                }
            }

            return bRetVal;
        }

        /// <summary>
        /// Uploads the Project data from the HG/GP.
        /// </summary>
        /// <returns></returns>
        public override bool UploadData()
        {
            // Before the upload, sets serial framing on the device CDC to 7 data bits, even parity
            // and the STOPBIT_0 setting at 9600 baud. UploadMemoryCardFile changes framing on
            // m_pCommunicationCDC instead.
            m_DeviceCDC.m_byByteSize = DataSizeDefines.DATAFRAME_7;
            m_DeviceCDC.m_byParity = DataSizeDefines.PARITY_EVEN;
            m_DeviceCDC.m_byStopBits = DataSizeDefines.STOPBIT_0;

            m_DeviceCDC.m_dwBaudRate = 9600;
            // The device CDC takes the memory card info already held on the PC side, which
            // TargetInformation and ReadTargetInfo fill after a successful CMD_GE.
            m_DeviceCDC.m_TargetCFInfoCDC = m_pCommunicationCDC.m_TargetCFInfoCDC;

            return UploadProjectDataWithMICROI();
        }


        #region Upload datq
        /// <summary>
        /// Uploads Project data.
        /// </summary>
        /// <returns></returns>
        public bool UploadProjectDataWithMICROI()
        {
            // bRetVal runs through the chain. Each step runs only when no abort is pending and
            // every earlier step returned true, so the first failure leaves bRetVal false for the
            // rest.
            bool bRetVal = true;

            OffsetPos = 3;

            // Reads target info.
            bRetVal = (!isAbort) ? ReadTargetInfo() : false;

            // Parse PDD file to get the target project path.
            if (bRetVal)
            {
                bRetVal = (!isAbort && (bRetVal)) ? GetProjectPath() : false;
            }

            // Uploads project data.
            if (bRetVal)
            {
                // While Uploading Project data. From FT1ATOUCH convert the OIType to HG5C.
                // As the Memory Layout is same for both HG3G/HG4G/HG5G.
                if (!(GlobalFunctions.IsUploadFromFT1ATouch) 
                    && Helper.GetOIType((eOIType)m_DeviceCDC.m_unSeriesID).IsLinuxSeries())
                {
                    // FT1ATouch uploads take the other branch even when the series ID is a Linux
                    // series, because the FT1ATouch flag is tested first and negated.
                    bRetVal = !isAbort && (bRetVal) ? UploadProjectDataFromLinux() : false;
                }
                else
                {
                    bRetVal = !isAbort && (bRetVal) ? UploadProjectData() : false;
                }
            }

            // Displays the Error if any.
            AbortProgress(bRetVal);

            // AbortProgress runs on every path. The completion dialog appears only when the upload
            // succeeded and was not aborted.
            if ((!isAbort) && (bRetVal))
            {
                DeviceCommunicationManager.Default.ShowMessage(
                    DeviceCommunicationManager.Default.parentWindow,
                    uploadProgressComplete,
                    onlineMessageTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1);
            }

            return bRetVal;
        }

        /// <summary>
        /// Reads the target information.
        /// </summary>
        /// <returns></returns>
        public bool ReadTargetInfo()
        {
            bool bRetVal = true;

            // For the HmBr actor the runtime probe is skipped and bRetVal stays true. For any
            // other actor a failed CMD_AB gives false without calling IsRuntimePresent, and a
            // successful one leaves the result to IsRuntimePresent.
            if (m_pCommunicationCDC.m_eActor != eActor.HmBr)
            {
                // If calling from Delpoy then, Changing mode is Monitor mode.// Target Information retrieved through ReadUserDataInfo in Deploy.
                bRetVal = !isAbort && (CMD_AB(false , 1)) ? IsRuntimePresent() : false;
            }
            
            bRetVal = !isAbort && (bRetVal) ? CMD_AD() : false;

            // IsOITypeValid is evaluated only when no abort is pending and CMD_AD succeeded;
            // otherwise the method returns false without reading user data.
            if (!isAbort && (bRetVal) && IsOITypeValid())
            {
                if (!isAbort && (ReadUserDataInformation(true)))
                {
                    // The authority-command route applies to a Linux series not uploaded from
                    // FT1ATouch, or to any device whose system version compares bigger than 4.54.
                    // The literal is formatted with the invariant culture, so the string is "4.54"
                    // even where the local decimal separator is a comma. Other devices use the
                    // project-present and password checks.
                    if (!isAbort
                        && ((!(GlobalFunctions.IsUploadFromFT1ATouch) 
                            && Helper.GetOIType((eOIType)m_DeviceCDC.m_unSeriesID).IsLinuxSeries())
                        || (Helper.CompareMaintenanceVersion(false, m_DeviceCDC.m_sSystemVersionNo, 4.54.ToString(CultureInfo.InvariantCulture)) == WindOINV3.Common.Enums.WNVManagerConstants.VersionCompareResult.IsBigger)))
                    {
                        // On this route the project-present check runs only after the authority
                        // check has passed.
                        bRetVal = this.ConfirmUserAuthorityByAOCommand(m_DeviceAPI.m_pDeviceCDC);
                        if (bRetVal)
                        {
                            bRetVal = !isAbort && (bRetVal) ? IsProjectPresent() : false;
                        }
                    }
                    else
                    {
                        // The code for Windows based OIType is available in the below condition.
                        if (bRetVal)
                        {
                            bRetVal = !isAbort && (bRetVal) ? IsProjectPresent() : false;
                        }

                        if (bRetVal)
                        {
                            bRetVal = !isAbort && (bRetVal) ? IsPasswordCorrect() : false;
                        }
                    }

                    // CMD_GE is sent even when the checks above failed, as long as no abort is
                    // pending. Its outcome only decides whether the PC side takes the device's
                    // memory card info; it never changes bRetVal.
                    if (!isAbort && (CMD_GE(true)))
                    {
                        m_pCommunicationCDC.m_TargetCFInfoCDC = m_DeviceCDC.m_TargetCFInfoCDC;
                    }

                    m_pCommunicationCDC.m_TargetCFInfoCDC.AckCFCard = m_DeviceCDC.m_TargetCFInfoCDC.AckCFCard;
                }
                else
                {
                    bRetVal = false;
                }
            }
            else
            {
                bRetVal = false;
            }

            return bRetVal;
        }

		public bool UploadProjectData()
		{
			bool bRetVal = true;

			// The WV type skips the mode change. For every other type ChangeMode(6) must succeed,
			// and the && short-circuit means ChangeMode is never called for WV.
			if ((m_pCommunicationCDC.m_eOIType == eOIType.WV) ||
				((m_pCommunicationCDC.m_eOIType != eOIType.WV) && (ChangeMode(6))))
			{
                if (!isAbort && (CMD_EF()))
                {
                    // For FT1ATouch uploads the type passed on is always HG3C_3CH_2PCH, and the
                    // model code depends on m_unOITypeID: 50 and 114 give 0x22, 48 and 112 give
                    // 0x20, and any other ID leaves it 0. Other uploads pass the type and ID read
                    // from the device unchanged.
                    if (GlobalFunctions.IsUploadFromFT1ATouch)
                    {
                        eOIType oiType = eOIType.HG3C_3CH_2PCH;
                        ushort modelCode = 0;
                        if (m_pCommunicationCDC.m_unOITypeID == 50 ||
                            m_pCommunicationCDC.m_unOITypeID == 114)
                        {
                            modelCode = 0x22;
                        }
                        else if (m_pCommunicationCDC.m_unOITypeID == 48 ||
                            m_pCommunicationCDC.m_unOITypeID == 112)
                        {
                            modelCode = 0x20;
                        }
                        ConfigurationDataBase.Default.SetCurrentOITypeAndModelForUpload(oiType, modelCode);
                    }
                    else
                    {
                        ConfigurationDataBase.Default.SetCurrentOITypeAndModelForUpload(
                           m_pCommunicationCDC.m_eOIType, m_pCommunicationCDC.m_unOITypeID);
                    }

					if (!isAbort && (CMD_EH())) 
					{
						// Waits one second after CMD_EH succeeds, before the memory card steps
						// begin.
						Thread.Sleep(1000);
						// The project path is switched to the upload temporary folder plus a
						// separator for the memory card steps, then restored from this saved copy
						// whether or not those steps ran.
						String sProjectPath = m_pCommunicationCDC.m_sProjectPath;

						m_pCommunicationCDC.m_sProjectPath = m_pCommunicationCDC.UploadTemporaryFolderPath
							+ Path.DirectorySeparatorChar;

						//Does not upload Memory cards if the memory card is not inserted on the OIT.
						if (m_DeviceCDC.m_TargetCFInfoCDC.AckCFCard && m_DeviceCDC.m_TargetCFInfoCDC.Status != 2 && m_DeviceCDC.m_TargetCFInfoCDC.Status != 3)
                        {
                            // Each optional memory card upload runs only if its option is checked.
                            // An unchecked option leaves bRetVal unchanged, and a failure makes
                            // the later steps in this block skip. This first step does not test
                            // bRetVal, which is still true at this point.
                            bRetVal = (!isAbort && 
                                m_pCommunicationCDC.UploadCFRecipeData == eCheckState.E_CHECKED) ? 
                                CMD_GH(3) : bRetVal;
                            bRetVal = (!isAbort && (bRetVal) && 
                                m_pCommunicationCDC.UploadCFPictureData == eCheckState.E_CHECKED) ? 
                                CMD_GH(6) : bRetVal;

                            // The sound and multimedia steps depend on what the current type
                            // supports. The multimedia step has no user option and runs whenever
                            // the type enables it and the earlier steps passed.
                            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable())
                            {
                                bRetVal = (!isAbort && (bRetVal) && 
                                    m_pCommunicationCDC.UploadCFSoundData == eCheckState.E_CHECKED) ? 
                                    CMD_GH(9) : bRetVal;
                            }

                            if (CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable())
							{
								bRetVal = (!isAbort && (bRetVal)) ? CMD_GH(128) : bRetVal;
							}

                            // bRetVal is not updated by the web page upload; only the abort flag
                            // and the checked option decide whether it runs.
                            if (!isAbort && m_pCommunicationCDC.UploadWebPageDataFromExternalMemory == eCheckState.E_CHECKED)
                            {
                                this.UploadWebPageDataFromExternalMemory();
                            }
						}

						m_pCommunicationCDC.m_sProjectPath = sProjectPath;

                        // For non-WV types the value returned from this block is the result of
                        // CMD_AH. For WV, or after an abort, it is true only for an FT1ATouch
                        // upload.
                        if (!isAbort && m_pCommunicationCDC.m_eOIType != eOIType.WV)
                        {
                            bRetVal = CMD_AH();
                        }
                        else
                        {
                            bRetVal = GlobalFunctions.IsUploadFromFT1ATouch ? true : false;
                        }

					}
					else
					{
						bRetVal = false;
					}
				}
				else
				{
					bRetVal = false;
				}
			}
			else
			{
				bRetVal = false;
			}

			return bRetVal;
		}

		#endregion

		#region StartMonitor

		/// <summary>
		/// Start the monitoring the HG/GP
		/// </summary>
		/// <param name="communicationCDC"></param>
		/// <returns></returns>
		public override bool StartMonitor(CommunicationCDC communicationCDC)
		{
			bool bRetVal = true;

			// ReadUserDataInformation must succeed first. m_DeviceCDC is then replaced by the
			// API's own device object, so the checks below use that object.
			if (ReadUserDataInformation(false))
			{
				m_DeviceCDC = m_DeviceAPI.GetDeviceCDC();

				if (CheckUserData(communicationCDC))
				{
					if ((CMD_AM(false))&&
						(ValidateHostIFDriver(true, false)))
					{
						// 3.268.2 Changes. Timestamp Validation not required in Simulator.
						if ( !communicationCDC.m_sTimeStamp.Equals(GetSeconds()) )
						{
							// ValidateTimeStamp runs only when the PC timestamp string differs
							// from the seconds count that GetSeconds derives from the device
							// timestamp. When they match, bRetVal stays true.
							bRetVal = ValidateTimeStamp();
						}

						// The mode change is attempted only after timestamp validation has passed.
						// StartSimulation follows the same chain but passes 4 instead of 3.
						if ((!bRetVal) ||
							(!ChangeModeForMonitor(3)))
						{
							bRetVal = false;
						}
					}
					else
					{
						bRetVal = false;
					}
				}
				else
				{
					bRetVal = false;
				}
			}
			else
			{
				bRetVal = false;
			}
			return bRetVal;
		}

		/// <summary>
		/// Reset the monitor mode to Normal mode
		/// </summary>
		/// <returns></returns>
		public override bool ResetMonitorMode()
		{
			bool bRetVal = true;
			// Sends the same CMD_AA_ForMonitor(0x01) request as EndMonitor and returns false only
			// when that call fails.
			if (!CMD_AA_ForMonitor(0x01))
			{
				bRetVal = false;
			}

			return bRetVal;
		}

		#endregion

		#region StartSimulation
		/// <summary>
		/// Start the simulation.
		/// </summary>
		/// <param name="communicationCDC"></param>
		/// <returns></returns>
		public override bool StartSimulation(CommunicationCDC communicationCDC)
		{
			bool bRetVal = true;

			if (ReadUserDataInformation(false))
			{
				m_DeviceCDC = m_DeviceAPI.GetDeviceCDC();

				if (CheckUserData(communicationCDC))
				{
					if((CMD_AM(false))&&
						(ValidateHostIFDriver(true, false)))
					{
						// 3.268.2 Changes. Timestamp Validation not required in Simulator.
						if ( !communicationCDC.m_sTimeStamp.Equals(GetSeconds()) )
						{
							bRetVal = ValidateTimeStamp();
						}

						if ((!bRetVal) ||
							(!ChangeModeForMonitor(4)))
						{
							bRetVal = false;
						}

					}
					else
					{
						bRetVal = false;
					}
				}
				else
				{
					bRetVal = false;
				}
			}
			else
			{
				bRetVal = false;
			}

			return bRetVal;
		}
		#endregion



		#endregion

		#region Private functions

        /// <summary>
        /// Checks the UserData i.e ProjectName and DateTime in PC and Runtime.
        /// </summary>
        /// <param name="communicationCDC"></param>
        /// <returns></returns>
        private bool CheckUserData(CommunicationCDC communicationCDC)
        {
            bool bRetVal = true;

            string msg1 = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MONITORS_USER_DATA_ERROR_50");
            string msg2 = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RIBBON_MONITORS_50");

            bool isUserAuthorityNotSufficient = false;

            // Project names are compared with string.Equals, which is ordinal and case-sensitive,
            // so "Line1" and "line1" do not match. communicationCDC.m_sProjectName must not be
            // null, or this call throws.
            if (communicationCDC.m_sProjectName.Equals(m_DeviceCDC.m_sProjectName))
            {
                // Uses the same version rule as ReadTargetInfo but without the FT1ATouch test. A
                // Linux series, or a system version bigger than 4.54, must pass the authority
                // command; older devices fail with isUserAuthorityNotSufficient set.
                if (Helper.GetOIType((eOIType)m_DeviceCDC.m_unSeriesID).IsLinuxSeries() ||
                    (Helper.CompareMaintenanceVersion(false, m_DeviceCDC.m_sSystemVersionNo, 4.54.ToString(CultureInfo.InvariantCulture)) == WindOINV3.Common.Enums.WNVManagerConstants.VersionCompareResult.IsBigger))
                {
                    bRetVal = this.ConfirmUserAuthorityByAOCommand(m_DeviceAPI.m_pDeviceCDC);
                }
                else
                {
                    bRetVal = false;
                    isUserAuthorityNotSufficient = true;
                }
            }
            else
            {
                bRetVal = false;
            }

            // The user-data error dialog is shown on a name mismatch or a failed authority check.
            // When the device is too old for the authority command, false is returned with no
            // dialog.
            if (!bRetVal && !isUserAuthorityNotSufficient)
            {
                MessageBox.Show(msg1,
                    msg2,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }

            return bRetVal;
        }

		/// <summary>
		/// Gets the seconds.
		/// </summary>
		/// <returns></returns>
		private String GetSeconds()
		{			
			// Parses the device timestamp with the "F" pattern, the full date and long time
			// pattern of the current culture, so the string must follow that culture's format or
			// ParseExact throws FormatException. The span from the 1970 start in the code is cast
			// to uint, which drops any fraction: a timestamp exactly one day later gives 86400,
			// returned as "86400".
			uint newValue =(uint)( DateTime.ParseExact(m_DeviceCDC.m_sTimeStamp, "F", CultureInfo.CurrentCulture) - new DateTime(1970, 1, 1)).TotalSeconds;
			return newValue.ToString();			
		}

		/// <summary>
		/// Stops the monitoring on HG/GP
		/// </summary>
		/// <returns></returns>
		public override bool EndMonitor()
		{
			bool bRetVal = true;

			if (!CMD_AA_ForMonitor(0x01))
			{
				bRetVal = false;
			}

			return bRetVal;
		}

		/// <summary>
		/// Changes the mode for monitor.
		/// </summary>
		/// <param name="mode"></param>
		/// <returns></returns>
		public override bool ChangeModeForMonitor(byte mode)
		{
			bool bRetVal = false;

			// Polling starts only if the mode request succeeds; otherwise false is returned at
			// once.
			if (CMD_AA_ForMonitor(mode))
			{
				// Environment.TickCount is an int count of milliseconds, and the subtraction runs
				// in the default unchecked context, so the elapsed time stays correct even if the
				// counter wraps. The loop gives up after 200000 ms: started at tick 1000, it stops
				// once TickCount reaches 201000.
				int iCurrentTickCount = Environment.TickCount;
				do
				{
					if ((Environment.TickCount - iCurrentTickCount) >= 200000)
						break;

					// Success needs both a true DAPI_AB(0x01) result and m_DeviceCDC.m_byMode
					// equal to the requested mode. Otherwise Reconnect is tried, and a false
					// Reconnect ends the loop with false.
					if ((m_DeviceAPI.DAPI_AB(0x01)) && 
						(m_DeviceCDC.m_byMode == mode))
					{
						bRetVal = true;
						break;
					}
				} while (Reconnect(true, false));
			}

			return bRetVal;
		}
		#region Format CF data
		/// <summary>
		/// Formats the CF data.
		/// </summary>
		/// <returns></returns>
		public override bool FormatCFData()
		{
			bool bRetVal = false;
			// The array has 64 slots, so the browsed address list must hold at most 64 entries.
			bool[] isRuntimePresentStatus = new bool[64];

			m_DeviceCDC.m_dwEthernetPlusTime = m_pCommunicationCDC.m_dwEthernetPlusTime;
			int ipAddressCount = m_pCommunicationCDC.m_IPAddressCDC.m_arrIPAddressBrowserInfo.Count;
            m_iDevicesOnNetwork = ipAddressCount;

			// The first pass connects to each address in turn and records whether CMD_AB(false, 1)
			// succeeded, without formatting anything. An abort stops the pass and leaves the later
			// slots false.
			for (int iIPCount = 0; iIPCount < ipAddressCount; iIPCount++)
			{
                bRetVal = (!isAbort) ? ConnectionHandler(iIPCount, false) : false;

				String msg = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_1_50");
				m_sMsg1 = String.Format(msg, m_pCommunicationCDC.m_sCurrentIPAddress, System.Environment.NewLine);
				PBMsgStyle2(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OPERATIONS_ON_DEVICE_50"),
					WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_STARTED_50"),
					m_pCommunicationCDC.m_sCurrentIPAddress);

                isRuntimePresentStatus[iIPCount] = (!isAbort) ? CMD_AB(false, 1) : false;

                if (isAbort)
                    break;
			}

			// Sets the devices on Network.
			m_iDevicesOnNetwork = 0;
			// Only addresses that answered in the first pass are counted here and revisited below.
			for (int i = 0; i < ipAddressCount; i++)
			{
				if (isRuntimePresentStatus[i])
				{
					m_iDevicesOnNetwork++;
				}
			}

            // Sets the offset to each device.
			if (m_iDevicesOnNetwork > 0)
			{
				// Floating-point division, so the step keeps its fraction for any device count.
				// The guard above prevents a division by zero when no runtime answered.
				OffsetPos = 100f / (m_iDevicesOnNetwork * 15);
			}

			for (int iIPCount = 0; iIPCount < ipAddressCount; iIPCount++)
			{
				if (isRuntimePresentStatus[iIPCount])
				{
                    // The connection ID is set to this address's index in the browsed list before
                    // ConnectionHandler is called again.
                    m_DeviceCDC.m_nEthernetConnectionID = (short)iIPCount;

                    bRetVal = (!isAbort) ? ConnectionHandler(iIPCount, false) : false;

					String msg = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_1_50");
					m_sMsg1 = String.Format(msg, m_pCommunicationCDC.m_sCurrentIPAddress, System.Environment.NewLine);
					PBMsgStyle2(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OPERATIONS_ON_DEVICE_50"),
						WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_STARTED_50"),
						m_pCommunicationCDC.m_sCurrentIPAddress);

					// Checks for RuntimeSystem
                    if ((!isAbort) && (bRetVal))
                    {
                        if (!isAbort && (!IsRuntimePresent()))
                        {
                            DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow,
                                        runtimeSystemNotPresent,
                                        WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error,
                                        MessageBoxDefaultButton.Button1);
                            bRetVal = false;
                        }
                        else
                        {
                            bRetVal = true;
                        }
                    }
                   

                    // If the reconnect failed, the runtime block above was skipped and bRetVal is
                    // still false. Each check below runs only while the chain holds, and the first
                    // false skips the rest for this device.
                    bRetVal = (!isAbort) && (bRetVal) ? CMD_AD() : false;

                    // Validates the OIType
                    bRetVal = (!isAbort) && (bRetVal) ? IsOITypeValid() : false;

                    // Reads the UserData
                    bRetVal = (!isAbort) && (bRetVal) ? ReadUserDataInformation(true) : false;

                    bRetVal = (!isAbort) && (bRetVal) ? ConfirmUserAuthority(m_DeviceAPI.m_pDeviceCDC) : false;

					// Gets the CF data.
					if (bRetVal)
					{
						// The format is refused when the memory card status equals the isWriting
						// or isPlaying value. A failed CMD_GE shows its own error dialog and also
						// stops the format.
						bRetVal = (!isAbort) && (bRetVal) ? CMD_GE(true) : false;

						if ((!isAbort) && (bRetVal))
						{
							if((m_DeviceCDC.m_TargetCFInfoCDC.Status == (byte)FormatStatus.isWriting)||
								(m_DeviceCDC.m_TargetCFInfoCDC.Status == (byte)FormatStatus.isPlaying))
							{
								DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow,
									WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CANT_FORMAT_MEMORY_CARD_50"),
									WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE"),
									MessageBoxButtons.OK,
									MessageBoxIcon.Error,
									MessageBoxDefaultButton.Button1);
									bRetVal = false;
							}
						}
						else
						{
							DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow,
								WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECIPE_DATA_DOWNLOADING_IS_NOT_AVAILABLE_50"),
								WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Error,
								MessageBoxDefaultButton.Button1);
							bRetVal = false;
						}
					}

                    if ((!isAbort) && (bRetVal))
                    {
                        ShowListView(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CONFIRMING_TO_CONTINUE_THE_CLEAR_DATA_OPERATION_50"), String.Empty, false);
                        // The user must confirm the format for each device. Choosing No writes an
                        // aborted line and a failed line to the progress list and skips the mode
                        // change and format for that device only; later devices are still
                        // processed.
                        if (DialogResult.No ==
                            DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow,
                            WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CONTINUE_THE_FORMAT_OPERATION_50"),
                            WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE"),
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1))
                        {
                            bRetVal = false;

                            ShowListView(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CONFIRMING_TO_CONTINUE_THE_CLEAR_DATA_OPERATION_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ABORTED_50"), true);
                            ShowListView(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INITIALIZATION_PROCESS_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), false);
                        }
                        else
                        {
                            ShowListView(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CONFIRMING_TO_CONTINUE_THE_CLEAR_DATA_OPERATION_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);
                        }
                    }

                    // Changes to Offline mode for format.
                    bRetVal = (!isAbort) && (bRetVal) ? ChangeMode(2) : false;
                    // The 400 ms pause runs even when the mode change was skipped or failed.
                    Thread.Sleep(400);

                    // Formats the Memory.
                    bRetVal = (!isAbort) && (bRetVal) ? CMD_GA(0xfe) : false;

					// CMD_AH is sent whenever the device's mode differs from MonitorModeNo,
					// whether or not the format succeeded, and its result is not kept.
					if (m_DeviceCDC.m_byMode != MonitorModeNo)
					{
						CMD_AH();
					}

                    if (isAbort)
                        break;
				}
			}

			// bRetVal is reassigned for each device, so AbortProgress and the return value reflect
			// the last device processed. With two devices where the first fails and the second
			// succeeds, true is returned.
			AbortProgress(bRetVal);
			return bRetVal;
		}

		#endregion

		#region UploadCFData
		/// <summary>
		/// Uploads the CF data.
		/// </summary>
		/// <returns></returns>
		public override bool UploadCFData()
		{
			bool bRetVal = false;
			bool[] isRuntimePresentStatus = new bool[64];

			// The device CDC takes the PC-side memory card info before any device is contacted.
			m_DeviceCDC.m_TargetCFInfoCDC = m_pCommunicationCDC.m_TargetCFInfoCDC;

			m_DeviceCDC.m_dwEthernetPlusTime = m_pCommunicationCDC.m_dwEthernetPlusTime;
			int ipAddressCount = m_pCommunicationCDC.m_IPAddressCDC.m_arrIPAddressBrowserInfo.Count;
			m_iDevicesOnNetwork = ipAddressCount;

			for (int iIPCount = 0; iIPCount < ipAddressCount; iIPCount++)
			{				
				bRetVal = (!isAbort) ? ConnectionHandler(iIPCount, false) : false;

				m_sMsg1 = String.Format(ipAddressMessage, m_pCommunicationCDC.m_sCurrentIPAddress, System.Environment.NewLine);
				PBMsgStyle2(operationsOnDevice, startedMessage, m_pCommunicationCDC.m_sCurrentIPAddress);

                // An abort here sets false and leaves the remaining slots false. Otherwise the
                // slot takes IsRuntimePresent's result, whatever CMD_AB returned.
                bRetVal = (!isAbort) ? CMD_AB(false, 1) : false;

                if (isAbort)
                {
                    bRetVal = false;
                    break;
                }

                bRetVal = IsRuntimePresent();
                isRuntimePresentStatus[iIPCount] = bRetVal;
			}

			// Sets the devices on Network.
			m_iDevicesOnNetwork = 0;
			for (int i = 0; i < ipAddressCount; i++)
			{
				if (isRuntimePresentStatus[i])
				{
					m_iDevicesOnNetwork++;
				}
			}

            // Sets the offset to each device.
            if (ipAddressCount > 0)
            {
                // Unlike FormatCFData, the per-device offset is a fixed 5 whenever any address was
                // browsed, whatever the number of responding devices.
                OffsetPos = 5;
            }

			for (int iIPCount = 0; iIPCount < ipAddressCount; iIPCount++)
			{
				if (isRuntimePresentStatus[iIPCount])
				{
					bRetVal = (!isAbort) ? ConnectionHandler(iIPCount, false) : false;

					if (bRetVal)
					{
						// Each device gets its own folder under the project path, named "IP"
						// followed by the current address and ending in a backslash.
						// m_sProjectPath must already end in a separator for the name to join
						// correctly, and the folder is created only if it is missing.
						m_sFolderPath =
                            m_pCommunicationCDC.m_sProjectPath + "IP" + m_pCommunicationCDC.m_sCurrentIPAddress + "\\";
						if (!Directory.Exists(m_sFolderPath))
						{
							Directory.CreateDirectory(m_sFolderPath);
							bRetVal = true;
						}
					}
					else
					{
						// When reconnecting fails, the folder falls back to the project path, but
						// bRetVal is false, so no upload step below runs for this device.
						m_sFolderPath = m_pCommunicationCDC.m_sProjectPath;
					}

                    m_sMsg1 = String.Format(ipAddressMessage, m_pCommunicationCDC.m_sCurrentIPAddress, System.Environment.NewLine);
					PBMsgStyle2(operationsOnDevice, startedMessage, m_pCommunicationCDC.m_sCurrentIPAddress);

                    bRetVal = (!isAbort) && (bRetVal) ? ReadTargetInfo() : false;

                    bRetVal = (!isAbort) && (bRetVal) ? ValidateMemoryCardStatusForUpload() : false;

				    // An abort ends the whole loop, so devices not yet reached are not uploaded.
				    if (isAbort)
				    {
					bRetVal = false;
					break;
				    }

					if (bRetVal)
					{
						// The Linux choice here has no FT1ATouch test, unlike
						// UploadProjectDataWithMICROI.
						if (Helper.GetOIType((eOIType)m_DeviceCDC.m_unSeriesID).IsLinuxSeries())
						{
							bRetVal = UploadMemoryCardFileFromLinux();
						}
						else
						{
							bRetVal = UploadMemoryCardFile();
						}
					}
				}
			}

			// The progress bar is set to 100 even after a failure or an abort. As in FormatCFData,
			// bRetVal reflects the last device handled.
			AbortProgress(bRetVal);
			ShowProgess(100);

			if ((!isAbort) && (bRetVal))
			{
				DeviceCommunicationManager.Default.ShowMessage(
					DeviceCommunicationManager.Default.parentWindow,
					uploadProgressComplete,
					onlineMessageTitle,
					MessageBoxButtons.OK,
					MessageBoxIcon.Information,
					MessageBoxDefaultButton.Button1);
			}

			return bRetVal;
		}

        /// <summary>
        /// Uploads the memory card file.
        /// </summary>
        /// <returns></returns>
        private bool UploadMemoryCardFile()
        {
            bool bRetVal = true;
            // Sets the memory type flag on the API's device object before any command is sent;
            // this method does not reset it.
            m_DeviceAPI.m_pDeviceCDC.m_bMemoryType = true;

            // CMD_EF's result gates every upload step below. If it fails none of them runs, but
            // framing is still changed and then restored.
            bRetVal = (!isAbort) ? CMD_EF() : false;

            // Changing Baudrate
            byte byteSize = m_pCommunicationCDC.m_byByteSize;
            // Framing is saved from m_pCommunicationCDC, switched to 8 data bits with even parity
            // for the uploads, and restored at the end. No return sits between the save and the
            // restore, so every path restores it.
            byte stopBits = m_pCommunicationCDC.m_byStopBits;
            byte parity = m_pCommunicationCDC.m_byParity;

            m_pCommunicationCDC.m_byByteSize = DataSizeDefines.DATAFRAME_8;
            m_pCommunicationCDC.m_byStopBits = DataSizeDefines.STOPBIT_0;
            m_pCommunicationCDC.m_byParity = DataSizeDefines.PARITY_EVEN;
            m_bIsCalledFromUploadCFData = true;

            SetProgressOffsetForCFUpload();

            // Each checked data kind triggers one CMD_GH call, in this fixed order. An unchecked
            // kind is skipped without changing bRetVal, and after a failure or an abort every
            // later kind is skipped.
            if ((!isAbort) && (bRetVal) && (m_pCommunicationCDC.m_CFUploadData.m_bAlarmLogData))
            {
                bRetVal = (bRetVal) ? CMD_GH(1) : false;
            }
            if ((!isAbort) && (bRetVal) && (m_pCommunicationCDC.m_CFUploadData.m_bLoggingData))
            {
                bRetVal = (bRetVal) ? CMD_GH(2) : false;
            }
            if ((!isAbort) && (bRetVal) && (m_pCommunicationCDC.m_CFUploadData.m_bRecipeData))
            {
                bRetVal = (bRetVal) ? CMD_GH(3) : false;
            }
            if ((!isAbort) && (bRetVal) && (m_pCommunicationCDC.m_CFUploadData.m_bScreenHardCopyData))
            {
                bRetVal = (bRetVal) ? CMD_GH(4) : false;
            }
            if ((!isAbort) && (bRetVal) && (m_pCommunicationCDC.m_CFUploadData.m_bPictureData))
            {
                bRetVal = (bRetVal) ? CMD_GH(6) : false;
            }                        
            if ((!isAbort) && (bRetVal) && (m_pCommunicationCDC.m_CFUploadData.m_bOperationData))
            {
                bRetVal = (bRetVal) ? CMD_GH(8) : false;
            }
            if ((!isAbort) && (bRetVal) && (m_pCommunicationCDC.m_CFUploadData.m_bSoundData))
            {
                bRetVal = (bRetVal) ? CMD_GH(9) : false;
            }
            if ((!isAbort) && (bRetVal) && (m_pCommunicationCDC.m_CFUploadData.m_bMovieFilesData))
            {
                bRetVal = (bRetVal) ? CMD_GH(11) : false;
            }
            if ((!isAbort) && (bRetVal) && (m_pCommunicationCDC.m_CFUploadData.m_bMovieList))
            {
                bRetVal = (bRetVal) ? CMD_GH(128) : false;
            }

            m_bIsCalledFromUploadCFData = false;
            // Reads m_fOffsetPos after the uploads. With m_fOffsetPos at 40, OffsetPos becomes 30.
            OffsetPos = (100 - m_fOffsetPos) / 2;

            // An abort always gives false, and a failure waits 100 ms with no further command.
            // Only a success sends CMD_AC(false), and its result is not kept.
            if (isAbort)
            {
                bRetVal = false;
            }
            else if (!bRetVal)
            {
                Thread.Sleep(100);
            }
            else
            {
                CMD_AC(false);
            }

            // Reverting Baudrate
            m_pCommunicationCDC.m_byByteSize = byteSize;
            m_pCommunicationCDC.m_byStopBits = stopBits;
            m_pCommunicationCDC.m_byParity = parity;

            return bRetVal;
        }
		#endregion
		#endregion


    } // End of the Class.
} // End of the Namespace.
