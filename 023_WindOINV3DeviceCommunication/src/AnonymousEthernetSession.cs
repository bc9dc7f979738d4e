/*
 * A session that talks to a device over the EthernetPlus protocol through its own
 * EthernetDeviceAPI instance. Connect picks the first browsed IP address, opens the port through
 * PortManager and only then gives the API this session and the protocol. Both Identify overloads
 * first run CheckProtocol, which makes up to three DAPI_AB attempts. They then check that the
 * runtime is present, read the device information with DAPI_AD into the shared m_DeviceCDC, and
 * copy its type ID, memory space and versions into m_pCommunicationCDC. JudgeMonitorMode reuses
 * the same protocol check.
 */
using System;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Common.Enums;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3.DeviceCommunication
{
    class AnonymousEthernetSession : Session
    {
        /// <summary>
        /// The device API this session sends its frames through.
        /// </summary>
        private EthernetDeviceAPI k;

        #region Public Methods

        /// <summary>
        /// The API is initialized with the base class's m_DeviceCDC, the same object whose fields
        /// the Identify overloads read after each API call, and the protocol starts as
        /// EthernetPlus.
        /// </summary>
        public AnonymousEthernetSession(CommunicationCDC pCommunicationCDC)
            : base(pCommunicationCDC)
        {
            k = new EthernetDeviceAPI();
            k.Initialize(m_DeviceCDC);
            m_kCurrentProtocol = eProtocolType.EthernetPlus;
        }

        public override bool Connect()
        {
            string sResult = string.Empty;
            // The EthernetPlus time setting is copied into the device data before the port is
            // opened.
            m_DeviceCDC.m_dwEthernetPlusTime = m_pCommunicationCDC.m_dwEthernetPlusTime;

            IPAddressCDC ipCDC = m_pCommunicationCDC.m_IPAddressCDC;
            // With no browsed address the connect fails before any port is tried; otherwise only
            // the first entry is used, however many the list holds.
            if (ipCDC.m_arrIPAddressBrowserInfo.Count < 1)
            {
                return false;
            }
            else
            {
                m_pCommunicationCDC.m_sCurrentIPAddress = ipCDC.m_arrIPAddressBrowserInfo[0].IPAddress;
            }
            
            // On failure the error dialog and the failed progress entry appear only when
            // PortManager is not in monitor mode, but false is returned either way. The API then
            // never receives this session or the protocol.
            if (!PortManager.Default.OpenPort(m_pCommunicationCDC, ref sResult))
            {
                if (!PortManager.Default.IsMonitor)
                {
                    string temp = XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_IS_NOT_AVAILABLE_50");
                    // The localized template is filled with the IP address chosen above.
                    temp = string.Format(temp, m_pCommunicationCDC.m_sCurrentIPAddress);
                    DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow, temp,
                        XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE"), MessageBoxButtons.OK,
                        MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    if (IsShowMsgOnProgressBarForErr)
                        ShowListView(GetProgressMessage(), progressFailed, false);
                }
                return false;
            }
            k.SetSession(this);
            k.SetProtocol(m_kCurrentProtocol);

            return true;
        }

        /// <summary>
        /// Monitor-mode identification. No message is shown when the protocol check fails, when
        /// DAPI_AD fails or when DAPI_LA fails. A message box is shown for a missing runtime, an OI
        /// type mismatch, a lower version and the listed OI types. The device details are copied
        /// into m_pCommunicationCDC only in the default branch of the switch.
        /// </summary>
        public override bool Identify(CommunicationCDC communicationCDC)
        {
            string sMessage = string.Empty;
            string sRuntimeErrorCaption = XMLResourceManager.Default.GetMLString(TextKeyStrings.MonitorsRuntimeErrorCaption);

            bool IdentificationSuccessful = CurrentSessionInitialSetupForIdentifyMonitorStage();
            bool DAD_AD_Successful = false;
            bool IsLinuxModuleID = false;

            if (IdentificationSuccessful)
            {
                if (!IsRuntimePresentForMonitor())
                {
                    System.Windows.Forms.MessageBox.Show(runtimeSystemNotPresent, XMLResourceManager.Default.GetMLString(TextKeyStrings.MonitorsText), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                else if (k.DAPI_AD())
                {
                    DAD_AD_Successful = true;

                    // The device's series ID is turned into an OI type and compared with the
                    // project's; a mismatch clears the flag, so the Linux and version steps below
                    // are skipped.
                    eOIType currentOIType = Helper.ConvertToOIType(m_DeviceCDC.m_unSeriesID);
                    if (!currentOIType.Equals(ProjectDB.ConfigurationDataBase.Default.GetCurrentOIType()))
                    {
                        DAD_AD_Successful = false;
                        System.Windows.Forms.MessageBox.Show(XMLResourceManager.Default.GetMLString(TextKeyStrings.MonitorsOINotMatchProject), 
                            XMLResourceManager.Default.GetMLString(TextKeyStrings.MonitorsText), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }

                    if (DAD_AD_Successful)
                    {
                        // Devices of a Linux series need a further DAPI_LA exchange, and its
                        // result decides whether identification goes on.
                        IsLinuxModuleID = Helper.GetOIType((eOIType)m_DeviceCDC.m_unSeriesID).IsLinuxSeries();
                        if (IsLinuxModuleID)
                        {
                            DAD_AD_Successful = k.DAPI_LA();
                        }
                    }

                    if (DAD_AD_Successful)
                    {
                        // When CompareMaintenanceVersion reports IsLess for the communication's
                        // runtime version against the device's system version, the error caption
                        // is shown as the message text and false is returned at once.
                        if (WNVManagerConstants.VersionCompareResult.IsLess == Helper.CompareMaintenanceVersion(IsLinuxModuleID, communicationCDC.m_sRuntimeVersion, m_DeviceCDC.m_sSystemVersionNo))
                        {
                            System.Windows.Forms.MessageBox.Show(sRuntimeErrorCaption, XMLResourceManager.Default.GetMLString(TextKeyStrings.MonitorsText), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return false;
                        }

                        // The series ID is stored as the OI type before the switch, so m_eOIType
                        // is set even for the listed types that take the message branch.
                        m_pCommunicationCDC.m_eOIType = (eOIType)m_DeviceCDC.m_unSeriesID;

                        switch (m_pCommunicationCDC.m_eOIType)
                        {
                            case eOIType.Win500:
                            case eOIType.WinLT40:
                            case eOIType.G3:
                            case eOIType.LightDS:
                            case eOIType.WinGP6:
                            case eOIType.WinGP10:
                            case eOIType.CustomBitmap:
                            case eOIType.WinPro10:
                            case eOIType.WinPro7:
                            case eOIType.WinLT43_44:
                            case eOIType.WAGO750843SMBC1XXX:
                            case eOIType.BC_SMBC101_A2:
                            case eOIType.BC_SMBC101_A2W:
                                {
                                    sMessage = XMLResourceManager.Default.GetMLString(TextKeyStrings.MonitorsUserDataFailed);
                                    System.Windows.Forms.MessageBox.Show(sMessage, XMLResourceManager.Default.GetMLString(TextKeyStrings.MonitorsText), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    break;
                                }
                            default:
                                m_pCommunicationCDC.m_unOITypeID = m_DeviceCDC.m_unTypeID;
                                m_pCommunicationCDC.m_sFreeMemorySpace = m_DeviceCDC.m_sMemorySpace;
                                m_pCommunicationCDC.m_sRuntimeVersion = m_DeviceCDC.m_sSystemVersionNo;
                                m_pCommunicationCDC.m_sDriverVersion = m_DeviceCDC.m_sCommSoftwareVersionNo;
                                DAD_AD_Successful = true;
                                break;
                        }
                    }
                }
            }
            return DAD_AD_Successful;
        }

        /// <summary>
        /// OffsetPos is reset to 1, and because of short-circuit evaluation IsMonitorModePresent is
        /// asked only after the protocol has been found.
        /// </summary>
        public override bool JudgeMonitorMode()
        {
            bool isMonitorModePresent = false;
            OffsetPos = 1;
            if (CheckProtocol() && IsMonitorModePresent())
            {
                isMonitorModePresent = true;
            }
            return isMonitorModePresent;
        }

        public override bool Identify(bool updateWindow, bool isUpload = false)
        {
            bool returnValue = false;            

            // Option 23 starts OffsetPos at 20; any other option starts it at 1.
            if (m_pCommunicationCDC.m_byOption == 23)
            {
                OffsetPos = 20;
            }
            else
            {
                OffsetPos = 1;
            }

            if (CheckProtocol())
            {
                // A missing runtime leaves the result false, and the message is shown only when
                // updateWindow is set.
                if (!IsRuntimePresent())
                {
                    if (updateWindow)
                    DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow, runtimeSystemNotPresent,
                        XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE"), System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
                else if (CMD_AD(updateWindow) && CheckOITypeSupported((eOIType)m_DeviceCDC.m_unSeriesID, isUpload))
                {
                    // Reached only when DAPI_AD succeeded and CheckOITypeSupported accepted the
                    // series ID for the given upload flag.
                    m_pCommunicationCDC.m_unOITypeID = m_DeviceCDC.m_unTypeID;
                    m_pCommunicationCDC.m_sFreeMemorySpace = m_DeviceCDC.m_sMemorySpace;
                    m_pCommunicationCDC.m_sRuntimeVersion = m_DeviceCDC.m_sSystemVersionNo;
                    m_pCommunicationCDC.m_sDriverVersion = m_DeviceCDC.m_sCommSoftwareVersionNo;
                    returnValue = true;                   
                }
            }
            return returnValue;
        }


        #endregion Public Methods

        #region Private Methods        

        /// <summary>
        /// Wraps DAPI_AD in "reading information" list-view entries: in progress before the call,
        /// then OK with a progress step on success or failed otherwise. With updateWindow false
        /// only the API call is made.
        /// </summary>
        public bool CMD_AD(bool updateWindow)
        {
            if (updateWindow)
                ShowListView(XMLResourceManager.Default.GetMLString("WNV_READING_INFORMATION_50"), XMLResourceManager.Default.GetMLString("WNV_IN_PROGRESS_50"), false);

            if (k.DAPI_AD())
            {
                if (updateWindow)
                {
                    ShowProgess(UpdateProgress());
                    ShowListView(XMLResourceManager.Default.GetMLString("WNV_READING_INFORMATION_50"), XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);
                }
                return true;
            }
            else
            {
                if (updateWindow)
                    ShowListView(XMLResourceManager.Default.GetMLString("WNV_READING_INFORMATION_50"), XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), true);
            }
            return false;
        }

        public bool CheckProtocol()
        {
            // Each of the up to three attempts sets EthernetPlus again through SetCurrentProtocol,
            // so the session field and the API agree. The loop stops at the first DAPI_AB(1) that
            // succeeds.
            for (int iTrial = 0; iTrial < 3; iTrial++)
            {
                m_kCurrentProtocol = eProtocolType.EthernetPlus;
                SetCurrentProtocol(m_kCurrentProtocol);
                if (k.DAPI_AB(1))
                {
                    return true;	// found protocol
                }
            }
            return false;
        }

        /// <summary>
        /// The monitor identification starts as the USB session's does: the progress step is
        /// reset and the protocol detected.
        /// </summary>
        private bool CurrentSessionInitialSetupForIdentifyMonitorStage()
        {
            OffsetPos = 1;
            return CheckProtocol();
        }

        /// <summary>
        /// Keeps the session's protocol field and the API's protocol in step; CheckProtocol depends
        /// on this before each DAPI_AB attempt.
        /// </summary>
        public override void SetCurrentProtocol(eProtocolType kProtoType)
        {
            m_kCurrentProtocol = kProtoType;
            k.SetProtocol(kProtoType);
        }
        #endregion Private Methods
    }
}
