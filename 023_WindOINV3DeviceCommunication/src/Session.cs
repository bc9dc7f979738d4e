using System.Collections.Generic;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.MultiOIType;

namespace WindOINV3.DeviceCommunication
{
    /// <summary>
    /// Base of the sessions with a panel (Ethernet, USB, and the anonymous ones used to search and
    /// identify): holds the communication settings and the device data, reports progress to the
    /// communication window through its three events, and declares the operations that
    /// DeviceCommunicationManager calls. An operation a session does not do answers false.
    /// </summary>
    public abstract class Session
    {
        #region Delegates and events

        public delegate void ProgressControl(int percent);
        public delegate void ListViewControl(string item, string subItem, bool updateLastItem);
        public delegate void FileProgressControl(int percent, string text, bool update, int range);

        public event ProgressControl ProgressControlEvent;
        public event ListViewControl ListViewControlEvent;
        public event FileProgressControl FileProgressControlEvent;

        #endregion

        #region Panel modes (the two digits an AB reply carries)

        protected const byte RunModeNo = 1;
        protected const byte MonitorModeNo = 3;
        protected const byte SimulationModeNo = 4;

        #endregion

        #region Fields

        protected CommunicationCDC m_pCommunicationCDC;
        protected DeviceCDC m_DeviceCDC;
        protected eProtocolType m_kCurrentProtocol;

        /// <summary>
        /// Set when the user aborts; every operation stops at its next check.
        /// </summary>
        public bool isAbort;

        /// <summary>
        /// Whether a failure is also written into the communication window's list.
        /// </summary>
        public bool IsShowMsgOnProgressBarForErr = true;

        public bool IsChangingMode;
        public bool IsAbortWhenChangingMode;

        /// <summary>
        /// Progress: m_fOffsetPos is where the bar stands, OffsetPos the step UpdateProgress
        /// adds.
        /// </summary>
        protected float m_fOffsetPos;
        protected float OffsetPos;

        private string m_sProgressMessage = string.Empty;

        protected readonly string progressFailed = XMLResourceManager.Default.GetMLString("WNV_FAILED_50");
        protected readonly string runtimeSystemNotPresent = XMLResourceManager.Default.GetMLString("WNV_RUNTIME_SYSTEM_IS_NOT_PRESENT_50");

        #endregion

        protected Session(CommunicationCDC communicationCDC)
        {
            m_pCommunicationCDC = communicationCDC;
            m_DeviceCDC = new DeviceCDC();
            m_kCurrentProtocol = eProtocolType.E_PROTO_NONE;
        }

        #region Settings and device data

        public CommunicationCDC GetCommunicationCDC()
        {
            return m_pCommunicationCDC;
        }

        public DeviceCDC GetDeviceCDC()
        {
            return m_DeviceCDC;
        }

        public void SetDeviceCDC(DeviceCDC deviceCDC)
        {
            m_DeviceCDC = deviceCDC;
        }

        public eProtocolType GetCurrentProtocol()
        {
            return m_kCurrentProtocol;
        }

        public virtual void SetCurrentProtocol(eProtocolType kProtoType)
        {
            m_kCurrentProtocol = kProtoType;
        }

        public virtual void InitializeDeviceTransactionAPI()
        {
        }

        #endregion

        #region Port

        public virtual bool Connect()
        {
            return OpenPort();
        }

        public virtual void Disconnect()
        {
            ClosePort();
        }

        public bool OpenPort()
        {
            string errorMessage = string.Empty;
            return PortManager.Default.OpenPort(m_pCommunicationCDC, ref errorMessage);
        }

        public void ClosePort()
        {
            PortManager.Default.ClosePort(m_pCommunicationCDC);
        }

        #endregion

        #region Progress

        /// <summary>
        /// Adds a line to the communication window's list, or sets the result of the last line
        /// when isRemovePrevious is set.
        /// </summary>
        protected void ShowListView(string item, string subItem, bool isRemovePrevious)
        {
            m_sProgressMessage = item;
            if (ListViewControlEvent != null)
            {
                ListViewControlEvent(item, subItem, isRemovePrevious);
            }
        }

        /// <summary>
        /// The communication window's list, when one listens; the sessions write some results
        /// only there.
        /// </summary>
        protected System.Delegate m_pIAsyncCommunication
        {
            get { return ListViewControlEvent; }
        }

        /// <summary>
        /// The line the list shows last (the step now running).
        /// </summary>
        protected string GetProgressMessage()
        {
            return m_sProgressMessage;
        }

        public void ShowProgess(int percent)
        {
            if (ProgressControlEvent != null)
            {
                ProgressControlEvent(percent > 100 ? 100 : percent);
            }
        }

        public void ShowFileProgess(int percent, string text, bool UploadResource_IsUpload, int range = 100)
        {
            if (FileProgressControlEvent != null)
            {
                FileProgressControlEvent(percent, text, UploadResource_IsUpload, range);
            }
        }

        /// <summary>
        /// Moves the bar one step (OffsetPos) on and returns where it stands.
        /// </summary>
        protected int UpdateProgress()
        {
            m_fOffsetPos += OffsetPos;
            if (m_fOffsetPos > 100)
            {
                m_fOffsetPos = 100;
            }
            return (int)m_fOffsetPos;
        }

        /// <summary>
        /// Puts the bar at percent; with isRestart the next device's progress starts from 0.
        /// </summary>
        protected void SetProgressBarManually(int percent, bool isRestart = false)
        {
            m_fOffsetPos = percent;
            ShowProgess(percent);
            if (isRestart)
            {
                m_fOffsetPos = 0;
            }
        }

        /// <summary>
        /// Ends an operation's progress: an aborted or failed step is marked in the list, and the
        /// bar is filled.
        /// </summary>
        public void AbortProgress(bool isSuccessful)
        {
            if (isAbort)
            {
                ShowListView(GetProgressMessage(), XMLResourceManager.Default.GetMLString("WNV_ABORTED_50"), true);
            }
            else if (!isSuccessful && IsShowMsgOnProgressBarForErr)
            {
                ShowListView(GetProgressMessage(), progressFailed, true);
            }
            m_fOffsetPos = 0;
            ShowProgess(100);
        }

        #endregion

        #region Device state read by the last AB (go online) reply

        /// <summary>
        /// The runtime runs in run, monitor and simulation mode; the result is kept in the device
        /// data for the download, which skips the runtime when one is there.
        /// </summary>
        protected bool IsRuntimePresent()
        {
            m_DeviceCDC.m_bRuntimeDetected = m_DeviceCDC.m_byMode == RunModeNo || IsMonitorModePresent();
            return m_DeviceCDC.m_bRuntimeDetected;
        }

        protected bool IsRuntimePresentForMonitor()
        {
            return IsRuntimePresent();
        }

        public bool IsMonitorModePresent()
        {
            return m_DeviceCDC.m_byMode == MonitorModeNo || m_DeviceCDC.m_byMode == SimulationModeNo;
        }

        /// <summary>
        /// Whether the panel series the device reports is a type this program knows.
        /// </summary>
        protected bool CheckOITypeSupported(eOIType oiType, bool isUpload)
        {
            return Helper.GetOIType(oiType) != null;
        }

        #endregion

        #region Operations (overridden by the sessions that do them)

        public virtual bool Identify(bool updateWindow, bool isUpload = false) { return false; }
        public virtual bool Identify(CommunicationCDC communicationCDC) { return false; }
        public virtual bool JudgeMonitorMode() { return false; }
        public virtual bool TargetInformation(bool UpdateWindow) { return false; }
        public virtual bool ConfirmDnldDlg() { return false; }
        public virtual bool DownloadData() { return false; }
        public virtual bool UploadData() { return false; }
        public virtual bool InitializeData() { return false; }
        public virtual bool DownloadCFData() { return false; }
        public virtual bool UploadCFData() { return false; }
        public virtual bool InitializeCFData() { return false; }
        public virtual bool FormatCFData() { return false; }
        public virtual void DownloadExpansionModuleData(CommunicationCDC communicationCDC) { }
        public virtual bool DownloadExpansionModuleSoftware(ExpansionModuleCDC expansionModuleData, bool isDownloadFromRibbon) { return false; }
        public virtual bool ExpansionModuleCheckProcess() { return false; }
        public virtual bool ReadExpansionModuleInformation(ref List<ExpansionModuleDataCDC> expansionModuleInfoList) { return false; }
        protected virtual bool ReadTargetExpansionModuleData(bool isUpdateProgressMessage, ref List<ExpansionModuleDataCDC> expansionModuleInfoList) { return false; }
        public virtual bool StartMonitor(CommunicationCDC communicationCDC) { return false; }
        public virtual bool StartSimulation(CommunicationCDC communicationCDC) { return false; }
        public virtual bool EndMonitor() { return false; }
        public virtual bool ResetMonitorMode() { return false; }
        public virtual bool ChangeModeForMonitor(byte mode) { return false; }
        public virtual bool GetHGStatus() { return false; }
        public virtual bool GetOpenedPopupScreens(MonitorScreenCDC monitorScreenCDC) { return false; }
        public virtual bool GetCurrentBaseScreen(MonitorScreenCDC monitorScreenCDC) { return false; }
        public virtual bool ChangeBaseScreen(int activeScreenNo) { return false; }
        public virtual bool RegisterMonitorDevice(NVMonitorType monitorType, MonitorDeviceData monitorDeviceData) { return false; }
        public virtual bool ReadRegisteredDevice(NVMonitorType monitorType, MonitorDeviceData monitorDeviceData) { return false; }
        public virtual bool WriteDevice(Dictionary<MonitorDeviceStruct, MonitorValue> writtenDeviceList) { return false; }
        public virtual bool ChangeExternalDeviceStatus(List<byte> connectionInfo) { return false; }
        public virtual bool ExecuteAssociationCommand(AssociationCommandType commandType, int stationNumber, string PLCSendServerName, string PLCReceiveServerName) { return false; }
        public virtual bool CMD_AC(bool bUserDefinedBaudRate) { return false; }
        public virtual bool CMD_AH() { return false; }
        public virtual bool CMD_AO(bool updateWindow, UserPasswordCDC userPasswordCDC) { return false; }
        public virtual bool CMD_GB(DownloadUploadFileInformationCDC fileInformationCDC) { return false; }
        public virtual bool CMD_GM(DownloadUploadFileInformationCDC fileInformationCDC) { return false; }
        public virtual bool CMD_GP(DownloadUploadFileInformationCDC fileInformationCDC) { return false; }
        public virtual bool CMD_GO_EX(DownloadUploadFileInformationCDC downloadFileInformation) { return false; }
        public virtual bool CMD_GG_EX(string a_sActualFilename, string a_sStoringFileName, byte a_byFolder) { return false; }
        public virtual bool CMD_GK(string sourceFolderPath) { return false; }
        public virtual bool CMD_GL(string sourceFolderPath, string fileListID) { return false; }

        #endregion
    }
}
