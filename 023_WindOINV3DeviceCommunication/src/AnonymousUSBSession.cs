/*
 * Runs the USB identification sequence for an operator-interface device through a USBDeviceAPI
 * instance built in the constructor. Each public check starts with CheckProtocol, which makes up
 * to three attempts to bring the link up in USB mode. The Identify overloads then query the device
 * and copy its type, memory, runtime and driver details from m_DeviceCDC into m_pCommunicationCDC,
 * but only after the device passes their checks. One overload reports problems in message boxes;
 * the other reports them through the device communication window.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using WindOINV3.Business.Device.USBDeviceCommunication;
using WindOINV3.CDC;
using WindOINV3.ProjectDB;
using WindLDR.Globals.ResourceManagement;


namespace WindOINV3.DeviceCommunication
{
    class AnonymousUSBSession : Session
    {
        /// <summary>
        /// Created and initialized once per session; SetCurrentProtocol, CheckProtocol and CMD_AD
        /// all call through it, so it must exist before any of them run.
        /// </summary>
        private USBDeviceAPI m_DAPI;

        public AnonymousUSBSession(CommunicationCDC pCommunicationCDC)
            : base(pCommunicationCDC)
        {
            m_DAPI = new USBDeviceAPI();
            // Initialized with the session's m_DeviceCDC, the same object whose fields the
            // Identify methods read after a successful DAPI_AD call.
            m_DAPI.Initialize(m_DeviceCDC);

            // Sets only the field here; m_DAPI gets its protocol later, when CheckProtocol calls
            // SetCurrentProtocol.
            m_kCurrentProtocol = eProtocolType.USB;
        }

        /// <summary>
        /// Identify Device
        /// </summary>
        /// <returns>true - succeed, false - failed</returns>
        public override bool Identify(CommunicationCDC communicationCDC)
        {
            string sMLString = XMLResourceManager.Default.GetMLString("WNV_MONITORS_RUNTIME_ERROR_50");
            string sTemp = XMLResourceManager.Default.GetMLString("WNV_RIBBON_MONITORS_50");
            bool bRes = false;

            // The runtime check runs before the device is queried, so a missing runtime stops the
            // sequence without a DAPI_AD call.
            OffsetPos = 1;
            if (CheckProtocol())
            {
                if (!IsRuntimePresentForMonitor())
                {
                    MessageBox.Show(runtimeSystemNotPresent, sTemp, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                if (m_DAPI.DAPI_AD())
                {
                    // The device's series ID must equal the OI type configured in the project
                    // database, otherwise the user-data error is shown.
                    if (!WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetCurrentOIType().Equals((eOIType)m_DeviceCDC.m_unSeriesID))
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_MONITORS_USER_DATA_ERROR_50"), sTemp, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }

                    // Both strings are parsed as invariant-culture doubles, e.g. runtime "1.20"
                    // against device "1.3" gives 1.2 < 1.3, so the device is rejected. A null
                    // string converts to 0, and non-numeric text throws rather than returning
                    // false.
                    if (Convert.ToDouble(communicationCDC.m_sRuntimeVersion, CultureInfo.InvariantCulture) < Convert.ToDouble(m_DeviceCDC.m_sSystemVersionNo, CultureInfo.InvariantCulture))
                    {
                        MessageBox.Show(sMLString, sTemp, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    // Set before the supported-type switch, so an unsupported series still leaves
                    // m_eOIType updated even though the method returns false.
                    m_pCommunicationCDC.m_eOIType = (eOIType)m_DeviceCDC.m_unSeriesID;

                    switch (m_pCommunicationCDC.m_eOIType)
                    {
                        case eOIType.OIT_3211T1:
                        case eOIType.OIT_5010T1:
                        case eOIType.OIT_3010T1:
                        case eOIType.OIT_5210T1:
                        case eOIType.OIT_5211T1:
                        case eOIType.OIT_5610T1:
                        case eOIType.OIT_5160T1:
                        case eOIType.OIT_2010T1:
                        case eOIType.OIT_R5210T1:
                        case eOIType.OIT_R5211T1:

                            m_pCommunicationCDC.m_unOITypeID = m_DeviceCDC.m_unTypeID;
                            m_pCommunicationCDC.m_sFreeMemorySpace = m_DeviceCDC.m_sMemorySpace;
                            m_pCommunicationCDC.m_sRuntimeVersion = m_DeviceCDC.m_sSystemVersionNo;
                            m_pCommunicationCDC.m_sDriverVersion = m_DeviceCDC.m_sCommSoftwareVersionNo;
                            bRes = true;
                            break;
                        // Any series not listed above gets the same user-data error message, and
                        // bRes stays false.
                        default:
                            sMLString = XMLResourceManager.Default.GetMLString("WNV_MONITORS_USER_DATA_ERROR_50");
                            MessageBox.Show(sMLString, sTemp, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            break;
                    }
                }
            }

            return bRes;
        }

        /// <summary>
        /// True only when the USB link comes up and IsMonitorModePresent reports monitor mode; no
        /// device details are copied.
        /// </summary>
        public override bool JudgeMonitorMode()
        {
            bool bRes = false;

            OffsetPos = 1;
            if (CheckProtocol())
            {
                if (IsMonitorModePresent())
                {
                    bRes = true;
                }
            }

            return bRes;
        }

        /// <summary>
        /// Identify Device
        /// </summary>
        /// <param name="updateWindow">update device communication window or not</param>
        /// <returns>true - succeed, false - failed</returns>
        public override bool Identify(bool updateWindow, bool isUpload = false)
        {
            bool bRes = false;

            // With option 23 the offset is 20; every other option uses 1.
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
                // The runtime check runs only when the window is being updated; a silent call goes
                // straight to the device query.
                if (updateWindow && !IsRuntimePresent())
                {
                    DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow, runtimeSystemNotPresent, XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return false;
                }
                // The && short-circuits, so CheckOITypeSupported runs only after a successful
                // CMD_AD. Failing either check returns false with no message from this method.
                if (CMD_AD(updateWindow) && CheckOITypeSupported((eOIType)m_DeviceCDC.m_unSeriesID, isUpload))
                {
                    m_pCommunicationCDC.m_unOITypeID = m_DeviceCDC.m_unTypeID;
                    m_pCommunicationCDC.m_sFreeMemorySpace = m_DeviceCDC.m_sMemorySpace;
                    m_pCommunicationCDC.m_sRuntimeVersion = m_DeviceCDC.m_sSystemVersionNo;
                    m_pCommunicationCDC.m_sDriverVersion = m_DeviceCDC.m_sCommSoftwareVersionNo;
                    bRes = true;
                }
            }

            return bRes;
        }


        /// <summary>
        /// Set Communication Protocol
        /// </summary>
        public override void SetCurrentProtocol(eProtocolType kProtoType)
        {
            m_kCurrentProtocol = kProtoType;
            // Keeps the session field and the device API on the same protocol.
            m_DAPI.SetProtocol(kProtoType);
        }

        /// <summary>
        /// Check to see what protocol the device is supporting
        /// </summary>
        /// <returns>True if succeed</returns>
        public bool CheckProtocol()
        {
            // Each of the three attempts resets the protocol to USB before calling DAPI_AB(1), and
            // the first success returns at once.
            for (int count = 0; count < 3; count++)
            {
                m_kCurrentProtocol = eProtocolType.USB;
                SetCurrentProtocol(m_kCurrentProtocol);
                if (m_DAPI.DAPI_AB(1))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Calls DAPI_AD and optionally mirrors it in the window as one list-view row. The row
        /// first shows "in progress", then is replaced with OK or Failed. The progress bar is
        /// advanced only on success.
        /// </summary>
        public bool CMD_AD(bool updateWindow)
        {
            if (updateWindow)
            {
                ShowListView(XMLResourceManager.Default.GetMLString("WNV_READING_INFORMATION_50"), XMLResourceManager.Default.GetMLString("WNV_IN_PROGRESS_50"), false);
            }

            if (m_DAPI.DAPI_AD())
            {
                if (updateWindow)
                {
                    ShowProgess(UpdateProgress());
                    ShowListView(XMLResourceManager.Default.GetMLString("WNV_READING_INFORMATION_50"), XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);
                }
                return true;
            }

            if (updateWindow)
            {
                ShowListView(XMLResourceManager.Default.GetMLString("WNV_READING_INFORMATION_50"), XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), true);
            }
            return false;
        }
    }
}
