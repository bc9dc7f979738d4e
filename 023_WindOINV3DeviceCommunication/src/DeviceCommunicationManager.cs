/*
 * Runs every exchange between this program and a target device, and finds devices on the local
 * network. Transfer, initialize, CF and info jobs usually identify the device first through a
 * short-lived anonymous session, which stores the device data and protocol in DeviceCDC and
 * kCurrentProtocol. CreateDeviceSession then builds the working USB or Ethernet session from those
 * values and relays its progress events to this manager's events. Monitoring and simulation keep a
 * separate monitorSession between calls. A UDP broadcast search on port 52945 collects device
 * replies, and the address check can add local addresses to the chosen adapter through an external
 * helper.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Global;
using WindOINV3.ProjectDB;
using WindLDR.Globals.ResourceManagement;
using System.Diagnostics;
using System.Management;
using System.Threading;
using System.Text;
using System.Globalization;

namespace WindOINV3.DeviceCommunication
{
	/// <summary>
	/// Single point through which callers reach the device. Default returns a lazily created shared
	/// instance, but the public constructor also allows separate instances, each with its own
	/// sessions and flags.
	/// </summary>
	public class DeviceCommunicationManager
	{
		/// <summary>
		/// Event handler for updating progress bar.
		/// </summary>
		/// <param name="percent">Progress percent.</param>
		public event Session.ProgressControl ProgressControlEvent;
		/// <summary>
		/// Event handler for updating list view.
		/// </summary>
		/// <param name="item">Item text.</param>
		/// <param name="subItem">Sub-item text.</param>
		public event Session.ListViewControl ListViewControlEvent;
		/// <summary>
		/// Event handler for updating file transfer progress bar.
		/// </summary>
		/// <param name="percent">Progress percent.</param>
		/// <param name="text">Text in progress bar.</param>
		/// <param name="update">If update progress bar.</param>
		/// <param name="range">Range in progress bar.</param>
		public event Session.FileProgressControl FileProgressControlEvent;
		/// <summary>
		/// Device data shared by the operations. Identify writes the identified device's data into
		/// it through ref, CreateDeviceSession hands it to the new session's device API, and
		/// CheckNV2IsDownloadToMICRO reads its series and version. Download, initialize, CF jobs
		/// and monitor starts replace it with an empty instance first.
		/// </summary>
		DeviceCDC DeviceCDC = new DeviceCDC();
		public bool isProjectClosed = false;                       //判断是否恰巧在下载数据时，关闭nv4软件。
		public System.Windows.Forms.Form parentWindow;     //用于在不同线程间传递主窗口
		
		/// <summary>
		/// Session for one-shot jobs. Identify, MonitorIdentify and JudgeMonitorMode leave it null
		/// after a successful connect. CreateDeviceSession overwrites it whenever it runs,
		/// including when it is called to build the monitor session.
		/// </summary>
		public Session m_pActiveSession = null;

		/// <summary>
		/// Long-lived session used by every monitor and simulation call. StartMonitor,
		/// StartSimulation or InitialSessionForMonitorInSimulator set it, and EndMonitor or
		/// DisconnectMonitorSession clear it.
		/// </summary>
		private Session monitorSession = null;     //monitor session
		/// <summary>
		/// Protocol read from the last anonymous session in Identify or MonitorIdentify.
		/// CreateDeviceSession passes it to each new session, so a session created without a fresh
		/// identify step gets the protocol from the previous one.
		/// </summary>
		private eProtocolType kCurrentProtocol;            //指示当前协议类型
		/// <summary>
		/// WMI Win32_NetworkAdapterConfiguration entry of the chosen adapter. SendRequest binds to
		/// its first IPAddress entry, and CheckAndAddIPAddress reads its addresses, masks,
		/// IPEnabled flag and OBMELIOAddress.
		/// </summary>
		private ManagementObject currentAdapter;

		/// <summary>
		/// Compared with CommunicationCDC.m_byPortType to choose a USB or Ethernet session.
		/// LdrPsCom selects the USB session without a single-drop check.
		/// </summary>
		private const byte PortTypeMini = 2;
		private const byte PortTypeEthernet = 3;
		private const byte PortTypeLdrPsCom = 5;
		/// <summary>
		/// Mode numbers that ChangeToMonitor and ChangeToSimulation pass to ChangeModeForMonitor.
		/// </summary>
		private const byte MonitorModeNo = 3;
		private const byte SimulationModeNo = 4;
		/// <summary>
		/// The two characters sent after STX in the search request, and required at bytes 1 and 2
		/// of each reply.
		/// </summary>
		private const string SearchCheckCode = "SH";
		/// <summary>
		/// Lowest reply version that GetMICROAccessRange accepts; devices reporting an older
		/// version are left out of the address check.
		/// </summary>
		private const int IPAddressSearchingVersion = 102;

		#region Variables for monitor simulation

		private bool isMonitorStart = false;
		/// <summary>
		/// Abort request shared with each new session. Operations copy it into the session and
		/// check it both before and after connecting.
		/// </summary>
		private bool isAbort = false;

		#endregion

		/// <summary>
		/// The instance field is filled on first access and the same object is returned afterwards.
		/// </summary>
		public static DeviceCommunicationManager Default
		{
			get
			{
				if (DeviceCommunicationManager.instance == null)
				{
					DeviceCommunicationManager.instance = new DeviceCommunicationManager();
				}
				return DeviceCommunicationManager.instance;
			}
		}

        public DeviceCommunicationManager()
        {

        }

		/// <summary>
		/// Get or set abort flag.
		/// </summary>
		public bool IsAbort
		{
			get { return this.isAbort; }
			set { this.isAbort = value; }
		}


		public bool IsMonitorStart
		{
			get { return isMonitorStart; }
			set { isMonitorStart = value; }
		}

		/// <summary>
		/// Download configuration.
		/// </summary>
		/// <param name="pCommunicationCDC"></param>
		/// <returns></returns>
		public bool DownloadData(CommunicationCDC pCommunicationCDC)
		{
			bool bResult = false;
			
			// Starts from empty device data. No Identify runs here, so the new session gets this
			// empty DeviceCDC and the protocol left by the last identify step.
			DeviceCDC = new DeviceCDC();
			// Clearing first makes the next line build a new session on every call.
			m_pActiveSession = null;
			m_pActiveSession = m_pActiveSession == null ? CreateDeviceSession(pCommunicationCDC) : m_pActiveSession;
			if (m_pActiveSession != null)
			{
				m_pActiveSession.SetDeviceCDC(DeviceCDC);

				//NV3-497
				m_pActiveSession.isAbort = isAbort;
				// An abort set before the job starts stops it without connecting, and the session
				// is not disconnected on this path.
				if (isAbort)
				{
					m_pActiveSession.AbortProgress(false);
				}
				else
				{
					//USB Connect
                    if (m_pActiveSession is HGxGUSBSession)
                    {
                        // Only the USB session is connected here, and its Connect result is not
                        // checked. An Ethernet session goes into DownloadData without a Connect
                        // call from this method.
                        m_pActiveSession.Connect();
                    }

					m_pActiveSession.IsShowMsgOnProgressBarForErr = false;

					//NV3-497
					if (isAbort)
					{
						m_pActiveSession.AbortProgress(false);
					}
					else
					{
						if (m_pActiveSession.DownloadData())
						{
							bResult = true;
						}
					}

					// Reached whether the download succeeded, failed or was aborted after the
					// first abort check.
					m_pActiveSession.Disconnect();
				}
			}
			return bResult;
		}

        /// <summary>
		/// Initialize configuration.
		/// </summary>
		/// <param name="pCommunicationCDC"></param>
		/// <returns></returns>
		public bool InitializeData(CommunicationCDC pCommunicationCDC)
		{
			bool bResult = false;
			
			DeviceCDC = new DeviceCDC();
			m_pActiveSession = null;
			// Same fresh-session pattern as DownloadData, except that the work runs only when
			// Connect returns true. A failed connect skips both the job and Disconnect.
			m_pActiveSession = m_pActiveSession == null ? CreateDeviceSession(pCommunicationCDC) : m_pActiveSession;
			m_pActiveSession.SetDeviceCDC(DeviceCDC);
			
			m_pActiveSession.isAbort = isAbort;
			if (isAbort)
			{
                m_pActiveSession.AbortProgress(false);
			}
			else
			{
				if (m_pActiveSession.Connect())
				{
					m_pActiveSession.IsShowMsgOnProgressBarForErr = false;

					// The second abort check catches an abort that was requested while Connect was
					// running.
					if (isAbort)
                    {
                        m_pActiveSession.AbortProgress(false);
                    }
                    else
					{
						if (m_pActiveSession.InitializeData())
						{
							bResult = true;
						}
					}

					m_pActiveSession.Disconnect();
				}
			}
			return bResult;
		}

		/// <summary>
		/// Download Cf configuration.
		/// </summary>
		/// <param name="pCommunicationCDC"></param>
		/// <returns></returns>
		public bool DownloadCFData(CommunicationCDC pCommunicationCDC)
		{
			bool bResult = false;

			DeviceCDC = new DeviceCDC();
			// Identify connects through an anonymous session and fills DeviceCDC and
			// kCurrentProtocol. On a successful connect it clears m_pActiveSession, so the next
			// line creates the real session from those results. When Identify returns false,
			// nothing else runs.
			if (Identify(pCommunicationCDC, ref DeviceCDC, true))
			{
				m_pActiveSession = m_pActiveSession == null ? CreateDeviceSession(pCommunicationCDC) : m_pActiveSession;
				m_pActiveSession.SetDeviceCDC(DeviceCDC);

                m_pActiveSession.isAbort = isAbort;

				if (isAbort)
				{
					m_pActiveSession.AbortProgress(false);
				}
				else
				{
					if (m_pActiveSession.Connect())
					{
						m_pActiveSession.IsShowMsgOnProgressBarForErr = false;

                        // Catches an abort that was requested while Connect was running.
                        if (isAbort)
                        {
                            m_pActiveSession.AbortProgress(false);
                        }
                        else if (m_pActiveSession.DownloadCFData())
    					{
							bResult = true;
						}

						m_pActiveSession.Disconnect();
					}
				}
			}
			return bResult;
		}

		/// <summary>
		/// Upload Cf configuration.
		/// </summary>
		/// <param name="pCommunicationCDC"></param>
		/// <returns></returns>
		public bool UploadCFData(CommunicationCDC pCommunicationCDC)
		{
			bool bResult = false;

			DeviceCDC = new DeviceCDC();
			// Same identify-then-session sequence as DownloadCFData, ending in UploadCFData.
			if (Identify(pCommunicationCDC, ref DeviceCDC, true))
			{
				m_pActiveSession = m_pActiveSession == null ? CreateDeviceSession(pCommunicationCDC) : m_pActiveSession;
				m_pActiveSession.SetDeviceCDC(DeviceCDC);

                m_pActiveSession.isAbort = isAbort;

				if (isAbort)
				{
					m_pActiveSession.AbortProgress(false);
				}
                else if (m_pActiveSession.Connect())
                {
                    m_pActiveSession.IsShowMsgOnProgressBarForErr = false;

                    if (isAbort)
                    {
                        m_pActiveSession.AbortProgress(false);
                    }
                    else if (m_pActiveSession.UploadCFData())
                    {
                        bResult = true;
                    }

                    m_pActiveSession.Disconnect();
                }
            }
			return bResult;
		}

        /// <summary>
		/// Initialize Cf configuration.
		/// </summary>
		/// <param name="pCommunicationCDC"></param>
		/// <returns></returns>
		public bool InitializeCFData(CommunicationCDC pCommunicationCDC)
		{
            bool bResult = false;

            DeviceCDC = new DeviceCDC();
            // Same identify-then-session sequence as DownloadCFData, ending in InitializeCFData.
            if (Identify(pCommunicationCDC, ref DeviceCDC, true))
            {
                m_pActiveSession = m_pActiveSession == null ? CreateDeviceSession(pCommunicationCDC) : m_pActiveSession;
                m_pActiveSession.SetDeviceCDC(DeviceCDC);

                m_pActiveSession.isAbort = isAbort;

                if (isAbort)
				{
					m_pActiveSession.AbortProgress(false);
				}
                else if(m_pActiveSession.Connect())
                {
                    m_pActiveSession.IsShowMsgOnProgressBarForErr = false;

                    if (isAbort)
                    {
                        m_pActiveSession.AbortProgress(false);
                    }
                    else if (m_pActiveSession.InitializeCFData())
                    {
                        bResult = true;
                    }

                    m_pActiveSession.Disconnect();
                }
            }
            return bResult;
		}

        /// <summary>
		/// Format Cf configuration.
		/// </summary>
		/// <param name="pCommunicationCDC"></param>
		/// <returns></returns>
		public bool FormatCFData(CommunicationCDC pCommunicationCDC)
		{
            bool bResult = false;

            DeviceCDC = new DeviceCDC();
            // Same identify-then-session sequence as DownloadCFData, ending in FormatCFData.
            if (Identify(pCommunicationCDC, ref DeviceCDC, true))
            {
                m_pActiveSession = m_pActiveSession == null ? CreateDeviceSession(pCommunicationCDC) : m_pActiveSession;
                m_pActiveSession.SetDeviceCDC(DeviceCDC);

                m_pActiveSession.isAbort = isAbort;

                if (isAbort)
				{
					m_pActiveSession.AbortProgress(false);
				}
                else if (m_pActiveSession.Connect())
                {
                    m_pActiveSession.IsShowMsgOnProgressBarForErr = false;

                    if (isAbort)
                    {
                        m_pActiveSession.AbortProgress(false);
                    }
                    else if (m_pActiveSession.FormatCFData())
                    {
                        bResult = true;
                    }

                    m_pActiveSession.Disconnect();
                }
            }
            return bResult;
		}

		/// <summary>
		/// Upload configuration.
		/// </summary>
		/// <param name="pCommunicationCDC"></param>
		/// <returns></returns>
		public bool UploadData(CommunicationCDC pCommunicationCDC)
		{
			bool bResult = false;

			//NV3-502
			if (Identify(pCommunicationCDC, ref DeviceCDC, true, true))
			{
				m_pActiveSession = null;
				m_pActiveSession = m_pActiveSession == null ? CreateDeviceSession(pCommunicationCDC) : m_pActiveSession;
				if (m_pActiveSession != null)
				{
					m_pActiveSession.SetDeviceCDC(DeviceCDC);

                    m_pActiveSession.isAbort = isAbort;
					if (isAbort)
					{
						m_pActiveSession.AbortProgress(false);
					}
					else if (m_pActiveSession.Connect())
					{
						m_pActiveSession.IsShowMsgOnProgressBarForErr = false;

						if (isAbort)
                        {
                            m_pActiveSession.AbortProgress(false);
                        }
                        else if (m_pActiveSession.UploadData())
						{
							bResult = true;
						}
						m_pActiveSession.Disconnect();
					}
				}
			}
			return bResult;
		}


		public void SetAbortFlag(bool isAbort)
		{
			// Copies the flag into the active session and into this manager. With no active
			// session neither value changes, so a flag set between jobs is not kept.
			if (m_pActiveSession != null)
			{
				m_pActiveSession.isAbort = isAbort;
				this.isAbort = isAbort;
			}
		}

        public bool GetChangingModeStatus()
        {
			// Without a job session there is no status to report.
			if (m_pActiveSession == null)
				return false;

            // Read-and-clear. If the session had set IsChangingMode, the first call returns true
            // and resets it, so an immediate second call returns false.
            bool result = m_pActiveSession.IsChangingMode;
            m_pActiveSession.IsChangingMode = false;
            return result;
        }

		public void AbortProgress(bool isSuccessful)
		{
            if (m_pActiveSession != null)
            {
                // Marks the abort as happening during a mode change before passing it on. Does
                // nothing when no job session exists.
                m_pActiveSession.IsAbortWhenChangingMode = true;
                m_pActiveSession.AbortProgress(isSuccessful);
            }
        }

		/// <summary>
		/// Query HG information.
		/// </summary>
		/// <param name="communicationCDC"></param>
		/// <returns></returns>
        public bool QueryTargetDeviceInfo(CommunicationCDC communicationCDC, bool updateWindow)
		{
			bool bResult = false;

			// updateWindow is passed both to Identify and to TargetInformation. Unlike the
			// transfer jobs, this method does not consult the abort flag.
			if (Identify(communicationCDC, ref DeviceCDC, updateWindow))
			{
				m_pActiveSession = m_pActiveSession == null ? CreateDeviceSession(communicationCDC) : m_pActiveSession;
				if (m_pActiveSession != null)
				{
					m_pActiveSession.SetDeviceCDC(DeviceCDC);

					if (m_pActiveSession.Connect())
					{
						m_pActiveSession.IsShowMsgOnProgressBarForErr = false;

						if (m_pActiveSession.TargetInformation(updateWindow))
						{
							bResult = true;
						}

						m_pActiveSession.Disconnect();
					}
				}
			}
			return bResult;
		}

		/// <summary>
		/// Start monitor.
		/// </summary>
		/// <param name="communicationCDC"></param>
		/// <returns></returns>
		public bool StartMonitor(CommunicationCDC communicationCDC)
		{
			bool isSuccess = false;

			DeviceCDC = new DeviceCDC();
			// MonitorIdentify fills DeviceCDC and kCurrentProtocol from an anonymous session
			// before the monitor session is created.
			if (MonitorIdentify(communicationCDC, ref DeviceCDC))
			{
				// An existing monitorSession is reused. CreateDeviceSession also stores the new
				// session in m_pActiveSession, so both fields then point at the same object.
				monitorSession = monitorSession == null ? CreateDeviceSession(communicationCDC) : monitorSession;
				if (monitorSession != null)
				{
					monitorSession.SetDeviceCDC(DeviceCDC);
					if (monitorSession.Connect())
					{
						// change mode to monitor mode
                        if (monitorSession.IsMonitorModePresent())
                        {
                            // When the device is already in monitor mode, it must be reset first;
                            // a failed reset leaves isSuccess false, so StartMonitor is skipped.
                            // Otherwise the start goes ahead directly.
                            if (monitorSession.ResetMonitorMode())
                            {
                                isSuccess = true;
                            }
                        }
                        else
                        {
                            isSuccess = true;
                        }

                        if (isSuccess && monitorSession.StartMonitor(communicationCDC))
                        {
                            // PortManager.Default.IsMonitor marks an active monitor. EndMonitor
                            // and DisconnectMonitorSession set it back to false.
                            PortManager.Default.IsMonitor = true;

                            isSuccess = true;
                        }
                        else
						{
							isSuccess = false;
							// Any failure after connecting drops the monitor session, so the next
							// start creates a new one. A failed Connect instead leaves the
							// unconnected session stored for reuse.
							DisconnectMonitorSession();
						}
					}
				}
			}
            return isSuccess;
		}

        /// <summary>
        /// Start simulation
        /// </summary>
        /// <param name="communicationCDC"></param>
        /// <returns></returns>
        public bool StartSimulation(CommunicationCDC communicationCDC)
        {
            bool isSuccess = false;

            // Same sequence as StartMonitor; only the final call differs, StartSimulation instead
            // of StartMonitor.
            DeviceCDC = new DeviceCDC();
            if (MonitorIdentify(communicationCDC, ref DeviceCDC))
            {
                monitorSession = monitorSession == null ? CreateDeviceSession(communicationCDC) : monitorSession;
                if (monitorSession != null)
                {
                    monitorSession.SetDeviceCDC(DeviceCDC);
                    if (monitorSession.Connect())
                    {
                        // change mode to monitor mode
                        if (monitorSession.IsMonitorModePresent())
                        {
                            if (monitorSession.ResetMonitorMode())
                            {
                                isSuccess = true;
                            }
                        }
                        else
                        {
                            isSuccess = true;
                        }

                        if (isSuccess && monitorSession.StartSimulation(communicationCDC))
                        {
                            PortManager.Default.IsMonitor = true;

                            isSuccess = true;
                        }
                        else
                        {
                            isSuccess = false;
                            DisconnectMonitorSession();
                        }
                    }
                }
            }
            return isSuccess;
        }

		/// <summary>
		/// End monitor.
		/// </summary>
		/// <returns></returns>
		public bool EndMonitor()
		{
			bool isSuccess = false;

			if (monitorSession != null)
			{
				// The session is disconnected and released only when EndMonitor succeeds. On
				// failure it stays set, IsMonitor stays true, and false is returned.
				if (monitorSession.EndMonitor())
				{
					monitorSession.Disconnect();
					monitorSession = null;
					isSuccess = true;
                    PortManager.Default.IsMonitor = false;
				}
			}
			return isSuccess;
		}

		public void DisconnectMonitorSession()
		{
			// Unconditional teardown: it works with no session and always clears IsMonitor.
			monitorSession?.Disconnect();
			monitorSession = null;
            PortManager.Default.IsMonitor = false;
		}

		public void ClosePort()
		{
			// This and the monitor wrappers below, down to GetHGStatus, call monitorSession
			// directly and throw NullReferenceException when no monitor or simulation session has
			// been set up.
			monitorSession.ClosePort();
		}

		public void OpenPort()
		{
			monitorSession.OpenPort();
		}

		/// <summary>
		/// Change the mode of HG to simulation mode.
		/// </summary>
		/// <returns></returns>
		public bool ChangeToSimulation()
		{
			bool isSuccess = false;

			// Passes SimulationModeNo (4) to the session and returns the session's result
			// unchanged.
			if (monitorSession.ChangeModeForMonitor(SimulationModeNo))
			{
				isSuccess = true;
			}
			else
			{
				isSuccess = false;
			}

			return isSuccess;
		}

		/// <summary>
		/// Change the mode of HG to monitor mode.
		/// </summary>
		/// <returns></returns>
		public bool ChangeToMonitor()
		{
			bool isSuccess = false;

			// Passes MonitorModeNo (3) to the session and returns the session's result unchanged.
			if (monitorSession.ChangeModeForMonitor(MonitorModeNo))
			{
				isSuccess = true;
			}
			else
			{
				isSuccess = false;
			}

			return isSuccess;
		}

		/// <summary>
		/// Register monitor device.
		/// </summary>
		/// <param name="monitorType"></param>
		/// <param name="monitorDeviceData"></param>
		/// <returns></returns>
		public bool RegisterMonitorDevice(NVMonitorType monitorType, MonitorDeviceData monitorDeviceData)
		{
			bool isSuccess = false;

			if (monitorSession.RegisterMonitorDevice(monitorType, monitorDeviceData))
			{
				isSuccess = true;
			}
			else
			{
				isSuccess = false;
			}

			return isSuccess;
		}

		/// <summary>
		/// Read registered monitor device.
		/// </summary>
		/// <param name="monitorType"></param>
		/// <param name="monitorDeviceData"></param>
		/// <returns></returns>
		public bool ReadRegisteredDevice(NVMonitorType monitorType, MonitorDeviceData monitorDeviceData)
		{
			bool isSuccess = false;

			if (monitorSession.ReadRegisteredDevice(monitorType, monitorDeviceData))
			{
				isSuccess = true;
			}
			else
			{
				isSuccess = false;
			}

			return isSuccess;
		}

		/// <summary>
		/// Write device value to HG
		/// </summary>
		/// <param name="writtenDeviceList"></param>
		/// <returns></returns>
		public bool WriteDevice(Dictionary<MonitorDeviceStruct, MonitorValue> writtenDeviceList)
		{
			bool isSuccess = false;

			if (monitorSession.WriteDevice(writtenDeviceList))
			{
				isSuccess = true;
			}
			else
			{
				isSuccess = false;
			}

			return isSuccess;
		}

		/// <summary>
		/// Change base screen
		/// </summary>
		/// <param name="activeScreenNo"></param>
		/// <returns></returns>
		public bool ChangeBaseScreen(int activeScreenNo)
		{
			bool isSuccess = false;

			if (monitorSession.ChangeBaseScreen(activeScreenNo))
			{
				isSuccess = true;
			}
			else
			{
				isSuccess = false;
			}

			return isSuccess;
		}

		/// <summary>
		/// Get current base screen
		/// </summary>
		/// <param name="monitorScreenCDC"></param>
		/// <returns></returns>
		public bool GetCurrentBaseScreen(MonitorScreenCDC monitorScreenCDC)
		{
			bool isSuccess = false;

			if (monitorSession.GetCurrentBaseScreen(monitorScreenCDC))
			{
				isSuccess = true;
			}
			else
			{
				isSuccess = false;
			}

			return isSuccess;
		}

		/// <summary>
		/// change external device status
		/// </summary>
		/// <param name="isConnectList"></param>
		/// <returns></returns>
		public bool ChangeExternalDeviceStatus(List<bool> isConnectList)
		{
            // Inverts each flag into a byte: true becomes 0 and false becomes 1, so [true, false,
            // true] is sent as [0, 1, 0].
            return monitorSession.ChangeExternalDeviceStatus(isConnectList.ConvertAll(value => (byte)(value ? 0 : 1)));
        }

		/// <summary>
		/// Get current HG settings
		/// </summary>
		/// <returns></returns>
		public DeviceCDC GetDeviceCDC()
		{
			// Returns the monitor session's device data, not the DeviceCDC field of this manager.
			return monitorSession.GetDeviceCDC();
		}

		/// <summary>
		/// Get opened popup screens.
		/// </summary>
		/// <param name="monitorScreenCDC"></param>
		/// <returns></returns>
		public bool GetOpenedPopupScreens(MonitorScreenCDC monitorScreenCDC)
		{
			bool isSuccess = false;

			if (monitorSession.GetOpenedPopupScreens(monitorScreenCDC))
			{
				isSuccess = true;
			}
			else
			{
				isSuccess = false;
			}

			return isSuccess;
		}

        /// <summary>
        /// Get HG status for state machine.
        /// </summary>
        /// <returns></returns>
        public bool GetHGStatus()
        {
            bool isSuccess = false;

            if(monitorSession.GetHGStatus())
            {
                isSuccess = true;
            }

            return isSuccess;
        }

		/// <summary>
		/// Initialize device transaction API
		/// </summary>
		public void InitializeDeviceTransactionAPI()
		{
			// Null-conditional call, so this does nothing without a monitor session.
			monitorSession?.InitializeDeviceTransactionAPI();
		}

		/// <summary>
		/// Target HG identify.
		/// </summary>
		/// <param name="pCommunicationCDC"></param>
		/// <param name="pDeviceCDC"></param>
        /// <param name="updateWindow"></param>
        /// <param name="isUpload"></param>
		/// <returns></returns>
		public bool Identify(CommunicationCDC pCommunicationCDC, ref DeviceCDC pDeviceCDC, bool updateWindow, bool isUpload = false)
		{
			bool Result = false;

            // Only single-drop Mini and Ethernet settings build an anonymous session. For any
            // other setting m_pActiveSession keeps whatever it held, and if that is null the
            // method returns false without connecting.
            if (pCommunicationCDC.m_eMultiDrop == e_MultiDrop.e_SingleDrop && pCommunicationCDC.m_byPortType == PortTypeMini)
			{
				m_pActiveSession = new AnonymousUSBSession(pCommunicationCDC);
				// Anonymous sessions built here forward progress and list updates through this
				// manager, unlike those built in MonitorIdentify and JudgeMonitorMode.
				m_pActiveSession.ProgressControlEvent += new Session.ProgressControl(m_pActiveSession_ProgressControlEvent);
				m_pActiveSession.ListViewControlEvent += new Session.ListViewControl(m_pActiveSession_ListViewControlEvent);
				m_pActiveSession.FileProgressControlEvent += new Session.FileProgressControl(m_pActiveSession_FileProgressControlEvent);
			}
			else if (pCommunicationCDC.m_eMultiDrop == e_MultiDrop.e_SingleDrop && pCommunicationCDC.m_byPortType == PortTypeEthernet)
			{
				m_pActiveSession = new AnonymousEthernetSession(pCommunicationCDC);
				m_pActiveSession.ProgressControlEvent += new Session.ProgressControl(m_pActiveSession_ProgressControlEvent);
				m_pActiveSession.ListViewControlEvent += new Session.ListViewControl(m_pActiveSession_ListViewControlEvent);
				m_pActiveSession.FileProgressControlEvent += new Session.FileProgressControl(m_pActiveSession_FileProgressControlEvent);
			}

			if (m_pActiveSession == null)
			{
				pCommunicationCDC = new CommunicationCDC();
			}
			else
			{
				if (m_pActiveSession.Connect())
				{
					if (m_pActiveSession.Identify(updateWindow, isUpload))
					{
						// Device data and protocol are copied whether or not identification
						// succeeds, so callers see what the device reported even when the result
						// is false.
						pDeviceCDC = m_pActiveSession.GetDeviceCDC();
						kCurrentProtocol = m_pActiveSession.GetCurrentProtocol();
						Result = true;
					}
                    else
                    {
                        pDeviceCDC = m_pActiveSession.GetDeviceCDC();
                        kCurrentProtocol = m_pActiveSession.GetCurrentProtocol();
                    }

					m_pActiveSession.Disconnect();
					// Clearing the anonymous session lets the callers' ternary create the real
					// session. On a failed connect the session is neither disconnected nor
					// cleared.
					m_pActiveSession = null;
				}
			}
			return Result;
		}

		/// <summary>
		/// Identify HG to see if it is in monitor mode
		/// </summary>
		/// <param name="communicationCDC"></param>
		/// <param name="pDeviceCDC"></param>
		/// <returns></returns>
		public bool MonitorIdentify(CommunicationCDC communicationCDC, ref DeviceCDC pDeviceCDC)
		{
			bool result = false;

			if (communicationCDC.m_eMultiDrop == e_MultiDrop.e_SingleDrop)
			{
				if (communicationCDC.m_byPortType == PortTypeMini)
				{
					m_pActiveSession = new AnonymousUSBSession(communicationCDC);
				}
				else if (communicationCDC.m_byPortType == PortTypeEthernet)
				{
					m_pActiveSession = new AnonymousEthernetSession(communicationCDC);
				}
			}

			if (m_pActiveSession == null)
			{
				communicationCDC = new CommunicationCDC();
			}
			else
			{
				if (m_pActiveSession.Connect())
				{
					// Uses the session's Identify overload that takes the communication settings.
					if (m_pActiveSession.Identify(communicationCDC))
					{
						result = true;
					}

					m_pActiveSession.Disconnect();
					// Read after Disconnect here, the reverse of Identify's order. Both values are
					// copied only when Connect succeeded, whatever Identify returned.
					pDeviceCDC = m_pActiveSession.GetDeviceCDC();
					kCurrentProtocol = m_pActiveSession.GetCurrentProtocol();
					m_pActiveSession = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Judge monitor mode.
		/// </summary>
		/// <param name="communicationCDC"></param>
		/// <returns></returns>
		public bool JudgeMonitorMode(CommunicationCDC communicationCDC)
		{
			bool result = false;

			if (communicationCDC.m_eMultiDrop == e_MultiDrop.e_SingleDrop)
			{
				if (communicationCDC.m_byPortType == PortTypeMini)
				{
					m_pActiveSession = new AnonymousUSBSession(communicationCDC);
				}
				else if (communicationCDC.m_byPortType == PortTypeEthernet)
				{
					m_pActiveSession = new AnonymousEthernetSession(communicationCDC);
				}
			}

			if (m_pActiveSession == null)
			{
				communicationCDC = new CommunicationCDC();
			}
			else
			{
				if (m_pActiveSession.Connect())
				{
					// Uses a throwaway anonymous session; DeviceCDC and kCurrentProtocol are left
					// untouched.
					if (m_pActiveSession.JudgeMonitorMode())
					{
						result = true;
					}

					m_pActiveSession.Disconnect();
					m_pActiveSession = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Same signature as ShowMessage, so that method can be marshalled through Control.Invoke.
		/// </summary>
		private delegate DialogResult SetMessageBox(Form ParentWindow, string Message, string Title, MessageBoxButtons Buttons, MessageBoxIcon Icon, MessageBoxDefaultButton DefaultButton);

		public DialogResult ShowMessage(Form ParentWindow, string Message, string Title, MessageBoxButtons Buttons = MessageBoxButtons.OK, MessageBoxIcon Icon = MessageBoxIcon.None, MessageBoxDefaultButton DefaultButton = MessageBoxDefaultButton.Button1)
		{
			// Invoke runs this same method on the thread that owns ParentWindow. There
			// InvokeRequired is false and the box is shown, and the DialogResult travels back as
			// the return value of Invoke.
			if (ParentWindow.InvokeRequired)
			{
				DeviceCommunicationManager.SetMessageBox d = new DeviceCommunicationManager.SetMessageBox(this.ShowMessage);
				return (DialogResult)ParentWindow.Invoke(d, new object[] { ParentWindow, Message, Title, Buttons, Icon, DefaultButton });
			}
			else
			{
				//当前线程是用于创建窗体的，可以直接执行对应的操作。
				return System.Windows.Forms.MessageBox.Show(ParentWindow, Message, Title, Buttons, Icon, DefaultButton);
			}

		}

		private void m_pActiveSession_ListViewControlEvent(string item, string subItem, bool updateLastItem)
		{
			// Relays session events to this manager's subscribers. The null check skips raising
			// the event when nobody has subscribed.
			if (ListViewControlEvent != null)
				ListViewControlEvent(item, subItem, updateLastItem);
		}

		private void m_pActiveSession_ProgressControlEvent(int percent)
		{
			if (ProgressControlEvent != null)
				ProgressControlEvent(percent);
		}

		private void m_pActiveSession_FileProgressControlEvent(int percent, string text, bool update, int range)
		{
			if (FileProgressControlEvent != null)
				FileProgressControlEvent(percent, text, update, range);
		}

		/// <summary>
		/// Create session with target HG.
		/// </summary>
		/// <param name="communicationCDC"></param>
		/// <returns></returns>
		private Session CreateDeviceSession(CommunicationCDC communicationCDC)
		{
            // Builds a USB session for single-drop Mini, or for LdrPsCom whatever the multi-drop
            // setting is. Builds an Ethernet session for single-drop Ethernet, and returns null
            // for everything else; for example, multi-drop with port type 3 gives null.
            if ((communicationCDC.m_eMultiDrop == e_MultiDrop.e_SingleDrop && communicationCDC.m_byPortType == PortTypeMini) ||
                (communicationCDC.m_byPortType == PortTypeLdrPsCom))
            {
                m_pActiveSession = new HGxGUSBSession(communicationCDC);
                // Wires the session's progress and list events to the forwarders, so subscribers
                // of this manager see them.
                m_pActiveSession.ProgressControlEvent += new Session.ProgressControl(m_pActiveSession_ProgressControlEvent);
                m_pActiveSession.ListViewControlEvent += new Session.ListViewControl(m_pActiveSession_ListViewControlEvent);
                m_pActiveSession.FileProgressControlEvent += new Session.FileProgressControl(m_pActiveSession_FileProgressControlEvent);
                // Applies the protocol captured by the last identify step. It then reinitializes
                // the device API with the current DeviceCDC field and the new session.
                m_pActiveSession.SetCurrentProtocol(kCurrentProtocol);

                ((HGxGUSBSession)m_pActiveSession).m_DeviceAPI.ReInitialize(DeviceCDC);
                ((HGxGUSBSession)m_pActiveSession).m_DeviceAPI.ReInitializeSession(m_pActiveSession);
                return m_pActiveSession;
            }
			else if (communicationCDC.m_eMultiDrop == e_MultiDrop.e_SingleDrop && communicationCDC.m_byPortType == PortTypeEthernet)
			{
				m_pActiveSession = new HGxGEthernetSession(communicationCDC);
				m_pActiveSession.ProgressControlEvent += new Session.ProgressControl(m_pActiveSession_ProgressControlEvent);
				m_pActiveSession.ListViewControlEvent += new Session.ListViewControl(m_pActiveSession_ListViewControlEvent);
				m_pActiveSession.FileProgressControlEvent += new Session.FileProgressControl(m_pActiveSession_FileProgressControlEvent);
				m_pActiveSession.SetCurrentProtocol(kCurrentProtocol);

				((HGxGEthernetSession)m_pActiveSession).m_DeviceAPI.ReInitialize(DeviceCDC);
				((HGxGEthernetSession)m_pActiveSession).m_DeviceAPI.ReInitializeSession(m_pActiveSession);
				return m_pActiveSession;
			}

			return null;
		}

		public void InitialSessionForMonitorInSimulator(CommunicationCDC communicationCDC)
		{
			// Ensures a monitor session exists, then forces HGxGProtocol, replacing the protocol
			// that CreateDeviceSession copied from kCurrentProtocol.
			monitorSession = monitorSession == null ? CreateDeviceSession(communicationCDC) : monitorSession;
			monitorSession.SetCurrentProtocol(eProtocolType.HGxGProtocol);
		}

		public bool CheckNV2IsDownloadToMICRO()
		{
			bool isNV2 = false;
			// Reads the DeviceCDC field, so it reflects the last identify or the empty data set by
			// the last job. Linux-series devices always give false.
			if (!CDC.Helper.GetOIType((eOIType)DeviceCDC.m_unSeriesID).IsLinuxSeries())
			{
				// The literal is turned into "4.35" with the invariant culture, so the text does
				// not change under cultures that use a comma as the decimal separator. Only a
				// compare result of 1 goes on to the series check.
				if ((int)CDC.Helper.CompareMaintenanceVersion(false, DeviceCDC.m_sSystemVersionNo, 4.35.ToString(CultureInfo.InvariantCulture)) == 1)
				{
					//如果系列为HG3G_MICRO、MICRO、HG3G，并且系统版本小于4.35，则说明从NV2下载的工程文件
					if (DeviceCDC.m_unSeriesID == (uint)eOIType.E_HG3GM || DeviceCDC.m_unSeriesID == (uint)eOIType.E_HG2G_5F || DeviceCDC.m_unSeriesID == (uint)eOIType.E_HG3G)
					{
						isNV2 = true;
					}
				}
			}
			return isNV2;
		}

		public bool StartAssocitationSimulation(int stationNumber, string PLCSendServerName, string PLCReceiveServerName)
		{
			bool isSuccess = false;
			// Returns false without a monitor session. Stop sends empty server names, and the
			// status query also sends station 0.
			if (monitorSession != null && monitorSession.ExecuteAssociationCommand(AssociationCommandType.Start, stationNumber, PLCSendServerName, PLCReceiveServerName))
			{
				isSuccess = true;
			}
			return isSuccess;
		}

		public bool StopAssocitationSimulation(int stationNumber)
		{
			bool isSuccess = false;
			if (monitorSession != null && monitorSession.ExecuteAssociationCommand(AssociationCommandType.Stop, stationNumber, "", ""))
			{
				isSuccess = true;
			}
			return isSuccess;
		}

		public bool AssociationSimulationState()
		{
			bool isSuccess = false;
			if (monitorSession != null && monitorSession.ExecuteAssociationCommand(AssociationCommandType.GetAssociationStatus, 0, "", ""))
			{
				isSuccess = true;
			}
			return isSuccess;
		}

		public void DownloadExpansionModuleSoftware(CommunicationCDC communicationCDC)
        {
			// The finally block disconnects and clears m_pActiveSession on every exit, including
			// exceptions from session creation or from the download.
			try
            {
                bool result = false;

                //Check the Expansion Module Version and OS
                DeviceCDC = new DeviceCDC();
                // Reuses a held session, otherwise creates one with the fresh empty DeviceCDC and
                // the last identified protocol.
                m_pActiveSession = m_pActiveSession == null ? CreateDeviceSession(communicationCDC) : m_pActiveSession;
                m_pActiveSession.SetDeviceCDC(DeviceCDC);

                if (m_pActiveSession.Connect())
                {
                    result = m_pActiveSession.ExpansionModuleCheckProcess();
                }

                // The download runs only when Connect succeeded and the module check returned
                // true. Nothing reports the outcome to the caller.
                if (result)
                {
                    m_pActiveSession.DownloadExpansionModuleData(communicationCDC);
                }
            }
            finally
            {
                ReleaseActiveSession();
            }
        }

        private void ReleaseActiveSession()
        {
            // Null-safe teardown used by the finally block above.
            if (m_pActiveSession != null)
                m_pActiveSession.Disconnect();
            m_pActiveSession = null;
        }

		#region Combined search MICRO IP
		/// <summary>
		/// Shared UDP socket for the search. SendRequest replaces it with a new broadcast-enabled
		/// socket and Receive closes it, so each search must call them in that order, as
		/// SearchMICRO does.
		/// </summary>
		private static Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
		private void SendRequest()
		{
			try
			{
				// A new socket is needed each time, because Receive closed the previous one.
				socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
				socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, true);

				// Binds to the first address of currentAdapter on port 52945, so replies arrive on
				// the chosen adapter. currentAdapter must already be set; any exception here is
				// only logged.
				IPEndPoint iPEndPoint = new IPEndPoint(IPAddress.Parse(((string[])currentAdapter["IPAddress"])[0]), 52945);
				socket.Bind(iPEndPoint);

				// Request layout, 8 bytes in all: STX, 'S', 'H', four zero address bytes, CR.
				List<byte> requestList = new List<byte>();      //请求命令内容
				requestList.Add((byte)2);       //STX
				foreach (char item in SearchCheckCode)      //SH
				{
					requestList.Add(Convert.ToByte(item));
				}

				// Used only for its length; the address bytes sent are always zero.
				byte[] fixedIPAddressByte = new byte[4];
				for (int i = 0; i < fixedIPAddressByte.Length; i++)
				{
					requestList.Add((byte)0);                   //IP Address
				}

				requestList.Add((byte)13);      //CR

				byte[] req = new byte[requestList.Count];
				for (int i = 0; i < requestList.Count; i++)
				{
					req[i] = requestList[i];
				}

				iPEndPoint = new IPEndPoint(IPAddress.Broadcast, 52945);
				socket.SendTo(req, iPEndPoint);
			}
			catch (Exception e)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace, ErrorType.Exception), null);
			}
		}

		private List<byte[]> Receive()
		{
			List<byte[]> revData = new List<byte[]>();
			revData = new List<byte[]>();
			// Timeout in milliseconds from the ini file, 500 by default. It bounds the wait for
			// each reply, so the search ends once no reply has arrived for that long.
			socket.ReceiveTimeout = Convert.ToInt32(ConfigurationDataBase.Default.OItypeData.GetValueFromNV4IniFile("COMMUNICATIONSETTINGS", "IPAddressSearch_Timeout_Ethernet", "500"));
			IPEndPoint remoteEP = new IPEndPoint(IPAddress.Any, 52945);
			try
			{
				// Loops until ReceiveFrom throws; a timeout is the normal way out.
				while (true)
				{
					byte[] currentAddress = new byte[4];
					string currentAddressStr = string.Empty;

					EndPoint Remote = remoteEP;
					// Each reply is read into a 64-byte buffer and accepted only with ACK (6) at
					// byte 0, 'S' and 'H' at bytes 1 and 2, and CR at byte 63.
					byte[] data = new byte[64];
					if (socket.ReceiveFrom(data, ref Remote) > 0)
					{
						if (data[0] == 6)   //ACK
						{
							if (data[1] == Convert.ToByte(SearchCheckCode[0]))   //S
							{
								if (data[2] == Convert.ToByte(SearchCheckCode[1]))   //H
								{
									if (data[63] == 13)   //CR
									{
										for (int i = 0; i < currentAddress.Length; i++)
										{
											currentAddress[i] = data[i + 3];
										}

										currentAddressStr = CDC.Helper.GetAddressStringFromBytes(currentAddress);

										if (((IPEndPoint)Remote).Address.ToString() == currentAddressStr)
										{
											revData.Add(data);
										}
									}
								}
							}
						}
					}
				}
			}
			catch (SocketException ex)
			{
				// A timeout ends the search silently. Other socket errors are logged, and the
				// replies gathered so far are still returned.
				if (ex.SocketErrorCode != SocketError.TimedOut)
				{
					ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
				}
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			}
			finally
			{
				// Closing here means the next search needs SendRequest to create a new socket.
				socket.Close();
			}

			return revData;
		}

		/// <summary>
		/// Decodes each 64-byte reply at fixed offsets: IP at 3-6, OBMELIO at 7-12, port at 13-14, type
		/// text at 15-46, version at 47-48, subnet mask at 51-54. Duplicate IPs keep only the first
		/// reply.
		/// </summary>
		private List<IPAddressSearchingCDC> AddRevDataToCDC(List<byte[]> list)
		{
			List<IPAddressSearchingCDC> IPAddressSearchingCDCList = new List<IPAddressSearchingCDC>();

			IPAddressSearchingCDC item;

			byte[] temp;
			byte[] data = new byte[64];
			for (int i = 0; i < list.Count; i++)
			{
				data = list[i];
				List<byte> revData = new List<byte>(data);
				item = new IPAddressSearchingCDC();

				temp = new byte[4];
				for (int j = 0; j < temp.Length; j++)
				{
					temp[j] = revData[j + 3];
				}
				item.IPAddress = CDC.Helper.GetAddressStringFromBytes(temp);
				if (IPAddressSearchingCDCList.FindIndex(searched => searched.IPAddress == item.IPAddress) == -1)
				{
					temp = new byte[6];
					for (int j = 0; j < temp.Length; j++)
					{
						temp[j] = revData[j + 7];
					}
					item.OBMELIOAddress = GetOBMELIOAddressStringFromBytes(temp).ToUpperInvariant();

					temp = new byte[2];
					for (int j = 0; j < temp.Length; j++)
					{
						temp[j] = revData[j + 13];
					}
					// Two bytes are read high byte first: {0x01, 0xF4} becomes "01F4", which is
					// 500.
					item.TargetPortNumber = GetDECFromHEX(temp);

					temp = new byte[32];
					for (int j = 0; j < temp.Length; j++)
					{
						temp[j] = revData[j + 15];
					}
					// ASCIIEncoding.Default resolves to Encoding.Default, the system's default
					// code page. The trailing NUL padding of the 32-byte field is trimmed.
					item.TypeNumber = ASCIIEncoding.Default.GetString(temp).TrimEnd('\0');

					temp = new byte[2];
					for (int j = 0; j < temp.Length; j++)
					{
						temp[j] = revData[j + 47];
					}
					// Uses the same two-byte decoding. GetMICROAccessRange compares the result
					// with IPAddressSearchingVersion, which {0x00, 0x66} = 102 just meets.
					item.Version = GetDECFromHEX(temp);

					temp = new byte[4];
					for (int j = 0; j < temp.Length; j++)
					{
						temp[j] = revData[j + 51];
					}
					item.SubnetMask = CDC.Helper.GetAddressStringFromBytes(temp);

					IPAddressSearchingCDCList.Add(item);
				}
			}

			return IPAddressSearchingCDCList;
		}

		private string GetOBMELIOAddressStringFromBytes(byte[] bytes)
		{
			// Six bytes as colon-separated two-digit uppercase hex; {0x00, 0x1A, 0x2B, 0x3C, 0x4D,
			// 0x5E} gives 00:1A:2B:3C:4D:5E.
			return bytes[0].ToString("X2", CultureInfo.CurrentCulture) +
				":" +
				bytes[1].ToString("X2", CultureInfo.CurrentCulture) +
				":" +
				bytes[2].ToString("X2", CultureInfo.CurrentCulture) +
				":" +
				bytes[3].ToString("X2", CultureInfo.CurrentCulture) +
				":" +
				bytes[4].ToString("X2", CultureInfo.CurrentCulture) +
				":" +
				bytes[5].ToString("X2", CultureInfo.CurrentCulture);
		}

		private int GetDECFromHEX(byte[] bytes)
		{
			// Joins each byte as two hex digits and parses the result in base 16, so the first
			// byte is the most significant. With the two-byte inputs used here, the result is
			// between 0 and 65535.
			string hex = string.Empty;

			for (int i = 0; i < bytes.Length; i++)
			{
				hex += bytes[i].ToString("X2", CultureInfo.CurrentCulture);
			}

			return Convert.ToInt32(hex, 16);
		}

		public List<IPAddressSearchingCDC> SearchMICRO()
		{
			// Broadcast, collect replies until the timeout, then decode them. The receive step
			// reuses the socket that the send step bound.
			SendRequest();
			List<byte[]> temp = Receive();
			return AddRevDataToCDC(temp);
		}

		/// <summary>
		/// 检查IP通讯范围并根据情况添加IP
		/// </summary>
		/// <param name="addressList">IP address list got from EXT asssign</param>
		public void CheckAndAddIPAddress(IWin32Window owner, List<string> addressList)
		{
			// Uses the adapter saved under COMMUNICATIONSETTINGS/NetworkAdapter in
			// NV4PREFERENCES.INI.
			CheckAndAddIPAddress(owner, ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "NetworkAdapter", string.Empty), addressList);
		}

		/// <summary>
		/// The same check on the adapter the caller names (the ladder editor keeps its own setting).
		/// </summary>
		public void CheckAndAddIPAddress(IWin32Window owner, string adapterName, List<string> addressList)
		{
			//Check and get IP accessible range of MICRO list.
			Dictionary<Tuple<string, string>, Tuple<uint, uint>> hostList = GetMICROAccessRange(addressList);

			// With no range data the check ends silently. That happens when port 52945 is busy,
			// when no device replied, or when no requested address matched a reply.
			if (hostList == null || hostList.Count == 0)
			{
				return;
			}

			// Looked up after the search, so the search itself used the currentAdapter left by an
			// earlier call.
			currentAdapter = GetAdapter(adapterName);

			//Get the IP address list which need to be add to NetCard.
			Dictionary<Tuple<string, string>, Tuple<uint, uint>> readyToAddIPList = GetAddAddressList(hostList, (string[])currentAdapter["IPAddress"], (string[])currentAdapter["IPSubnet"]);

			// readyToAddIPList holds only devices that no local address already reaches. When it
			// is empty, nothing is asked or changed.
			if (readyToAddIPList.Count > 0)
			{
				//Show message to confirm to add local IP.
				if (System.Windows.Forms.MessageBox.Show(owner, XMLResourceManager.Default.GetMLString("WNV_ADD_IPADDRESS_COMFIRM"), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					return;
				}

				// A disabled adapter ends the method after the confirmation, without any message.
				if ((bool)currentAdapter["IPEnabled"])
				{
					string successIp = string.Empty;
					string failedIP = string.Empty;
					string addressListData = string.Empty;
					NetworkAdapterConfigResult result;

					bool canAddIPData = false;
					bool isSuccess = false;
					bool hasSameIP = false;

					// Maps each local address added in this run, as a host-order uint, to the
					// usable range of its subnet. Later devices that this address already covers
					// are skipped.
					Dictionary<uint, Tuple<uint, uint>> canAddIpList = new Dictionary<uint, Tuple<uint, uint>>();
					string obmelioAddress = (string)currentAdapter["OBMELIOAddress"];
					// Despite its name, this holds the device addresses themselves, so the scan
					// below never picks a device's own IP as the local address.
					List<string> haveAddedIpList = GetReady2AddIpList(readyToAddIPList);

					foreach (var item in readyToAddIPList)
					{
						canAddIPData = false;
						isSuccess = false;
						hasSameIP = false;

						if (canAddIpList.Count > 0)
						{
							foreach (var temp in canAddIpList)
							{
								uint current = CDC.Helper.IpArray2Uint(item.Key.Item1.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries));
								if (item.Value.Item1 <= temp.Key && item.Value.Item2 >= temp.Key && temp.Value.Item1 <= current && temp.Value.Item2 >= current)
								{
									hasSameIP = true;
									break;
								}
							}
							if (hasSameIP)
							{
								continue;
							}
						}

						uint i;
						// Scans the device's usable range upward for the first address the helper
						// reports as AddressAccessible. An admin or execution error stops the
						// scan, and other results move on to the next address. After a break, i
						// and addressListData hold the chosen address.
						for (i = item.Value.Item1; i <= item.Value.Item2; i++)
						{
							addressListData = new IPAddress(IPAddress.HostToNetworkOrder((int)i)).ToString();
							if (haveAddedIpList.Contains(addressListData))
							{
								continue;
							}

							if (canAddIpList.ContainsKey(i))
							{
								continue;
							}

							result = ExecuteNetworkAdapterConfig(true, obmelioAddress, addressListData);
							if (result == NetworkAdapterConfigResult.AddressAccessible)
							{
								canAddIPData = true;
								break;
							}
							else if (result == NetworkAdapterConfigResult.ErrorNeedAdminPermission || result == NetworkAdapterConfigResult.ErrorExecutive)
							{
								canAddIPData = false;
								break;
							}
							else
							{
								canAddIPData = false;
							}
						}

						if (canAddIPData)
						{
							// Adds the chosen address with the device's subnet mask; this call
							// goes through the elevated Add path.
							isSuccess = ExecuteNetworkAdapterConfig(false, obmelioAddress, addressListData, item.Key.Item2) == NetworkAdapterConfigResult.Success;
							if (isSuccess)
							{
								// Records the address with its usable range, so later devices in
								// the same subnet are skipped.
								canAddIpList.Add(i, GetAccessRange(addressListData.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries), item.Key.Item2.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries)));
							}
						}

						if (!canAddIPData || !isSuccess)
						{
							// Failures list device addresses, while successes list the added local
							// addresses; both are joined by the localized separator.
							failedIP = string.IsNullOrEmpty(failedIP) ? item.Key.Item1 : failedIP + XMLResourceManager.Default.GetMLString("WNV_ADD_IPADDRESS_SPLIT") + item.Key.Item1;
						}
						else
						{
							successIp = string.IsNullOrEmpty(successIp) ? addressListData : successIp + XMLResourceManager.Default.GetMLString("WNV_ADD_IPADDRESS_SPLIT") + addressListData;
						}
					}

					if (canAddIpList.Count > 0)
					{
						// Blocks the calling thread for five seconds when at least one address was
						// added, before any message is shown.
						Thread.Sleep(5000);
					}

					// With one requested address, a failure message takes precedence over success.
					// With several, a mix gives one warning, and the multi-address text is used
					// when more than one address was added.
					if (addressList.Count == 1)
					{
						if (!string.IsNullOrEmpty(failedIP))
						{
							MessageBox.Show(owner, string.Format(XMLResourceManager.Default.GetMLString("WNV_ADD_IPADDRESS_FAIL"), failedIP), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else if (!string.IsNullOrEmpty(successIp))
						{
							MessageBox.Show(owner, string.Format(XMLResourceManager.Default.GetMLString("WNV_ADD_IPADDRESS_SUCCESS"), successIp), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}
					else
					{
						if (!string.IsNullOrEmpty(failedIP) && !string.IsNullOrEmpty(successIp))
						{
							string msg = string.Empty;
							if (canAddIpList.Count > 1)
							{
								msg += string.Format(XMLResourceManager.Default.GetMLString("WNV_ADD_IPADDRESS_SUCCESS_MULTI"), successIp);
							}
							else
							{
								msg += string.Format(XMLResourceManager.Default.GetMLString("WNV_ADD_IPADDRESS_SUCCESS"), successIp);
							}
							msg += XMLResourceManager.Default.GetMLString("WNV_ADD_IPADDRESS_PART_FAIL");
							msg += string.Format(XMLResourceManager.Default.GetMLString("WNV_ADD_IPADDRESS_FAIL"), failedIP);
							MessageBox.Show(owner, msg, XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						else if (!string.IsNullOrEmpty(failedIP) && string.IsNullOrEmpty(successIp))
						{
							MessageBox.Show(owner, string.Format(XMLResourceManager.Default.GetMLString("WNV_ADD_IPADDRESS_FAIL"), failedIP), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else if (!string.IsNullOrEmpty(successIp) && string.IsNullOrEmpty(failedIP))
						{
							if (canAddIpList.Count > 1)
							{
								MessageBox.Show(owner, string.Format(XMLResourceManager.Default.GetMLString("WNV_ADD_IPADDRESS_SUCCESS_MULTI"), successIp), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
							else
							{
								MessageBox.Show(owner, string.Format(XMLResourceManager.Default.GetMLString("WNV_ADD_IPADDRESS_SUCCESS"), successIp), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
						}
					}
				}
			}
		}

		private List<string> GetReady2AddIpList(Dictionary<Tuple<string, string>, Tuple<uint, uint>> addList)
		{
			// Collects the device IP strings (key Item1) of the hosts to process.
			List<string> idList = new List<string>();
			foreach (var item in addList)
			{
				idList.Add(item.Key.Item1);
			}
			return idList;
		}

		/// <summary>
		/// Get accessible IP range of the searched MICRO devices in the address list.
		/// </summary>
		/// <returns></returns>
		private Dictionary<Tuple<string, string>, Tuple<uint, uint>> GetMICROAccessRange(List<string> addressList)
		{
			// GetAvailableUDPPort returns true when a listener already holds port 52945; the
			// search is then skipped and null is returned.
			if (GetAvailableUDPPort())
			{
				return null;
			}

			List<IPAddressSearchingCDC> addressSearchingList = SearchMICRO();

			if (addressSearchingList == null || addressSearchingList.Count == 0)
			{
				return null;
			}

			Dictionary<Tuple<string, string>, Tuple<uint, uint>> hostList = new Dictionary<Tuple<string, string>, Tuple<uint, uint>>();

			string[] subnetArray;
			string[] ipAddressArray;
			IPAddressSearchingCDC searchResult;

			foreach (var target in addressList)
			{
				searchResult = null;

				foreach (var searchingItem in addressSearchingList)
				{
					// Exact string match between the requested address and the address reported
					// inside the reply.
					if (string.Equals(target, searchingItem.IPAddress))
					{
						searchResult = searchingItem;
						break;
					}
				}

				if (searchResult != null && searchResult.Version >= IPAddressSearchingVersion)
				{
					subnetArray = searchResult.SubnetMask.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);
					ipAddressArray = searchResult.IPAddress.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);
					if (subnetArray.Length == 4 && ipAddressArray.Length == 4)
					{
						Tuple<uint, uint> ipRange = GetAccessRange(ipAddressArray, subnetArray);
						// Keeps the host only when the first usable address is below the last, so
						// its subnet must leave at least two usable addresses.
						if (ipRange.Item1 < ipRange.Item2)
						{
							hostList.Add(Tuple.Create(searchResult.IPAddress, searchResult.SubnetMask), ipRange);
						}
					}
				}
			}

			return hostList;
		}

		private Tuple<uint, uint> GetAccessRange(string[] ipAddress, string[] subnetMask)
		{
			uint subnet = CDC.Helper.IpArray2Uint(subnetMask);
			uint ip = CDC.Helper.IpArray2Uint(ipAddress);
			uint hostIp = ip & subnet;
			uint broadcastIP = CDC.Helper.GetMaxIpAddress(hostIp, subnet);

			return Tuple.Create(hostIp + 1, broadcastIP - 1);
		}

		private bool DoesIpaddressAccessible(string ipaddress)
		{
			bool isSuccess = false;

			// Replaces currentAdapter with the configured adapter as a side effect. Returns false
			// when that adapter is missing or not IP-enabled.
			currentAdapter = GetAdapter();
			if (currentAdapter != null && (bool)currentAdapter["IPEnabled"])
			{
				string obmelioAddress = (string)currentAdapter["OBMELIOAddress"];
				isSuccess = ExecuteNetworkAdapterConfig(true, obmelioAddress, ipaddress) == NetworkAdapterConfigResult.AddressAccessible;
			}

			return isSuccess;
		}

		public NetworkAdapterConfigResult ExecuteNetworkAdapterConfig(bool checkOrAdd, string obmelioAddress, string ipAddress, string subnetMask = "")
		{
			// Starts the helper executable from the application folder and waits for it to exit.
			// Its exit code is cast to NetworkAdapterConfigResult.
			NetworkAdapterConfigResult result = NetworkAdapterConfigResult.ErrorInternal;
			try
			{
				ProcessStartInfo processStartInfo = new ProcessStartInfo();
				processStartInfo.CreateNoWindow = true;
				// Check runs without the shell and without elevation. Add uses the shell so that
				// the RunAs verb can request administrator rights.
				processStartInfo.UseShellExecute = !checkOrAdd;
				processStartInfo.FileName = "NetworkAdapterConfig.exe";
				processStartInfo.WorkingDirectory = Application.StartupPath;
				if (checkOrAdd)
				{
					processStartInfo.Arguments = QuoteArgument("/Check") + " " + QuoteArgument(obmelioAddress) + " " + QuoteArgument(ipAddress);	//"/Check" "OBMELIO" "IP"
				}
				else
				{
                    processStartInfo.Arguments = QuoteArgument("/Add") + " " + QuoteArgument(obmelioAddress) + " " + QuoteArgument(ipAddress) + " " + QuoteArgument(subnetMask);	//"/Add" "OBMELIO" "IP" "SubnetMask"
                    processStartInfo.Verb = "RunAs";
				}

				Process executeNetworkAdapterConfig = Process.Start(processStartInfo);
				executeNetworkAdapterConfig.WaitForExit();

				// An exit code that NetworkAdapterConfigResult does not define still casts without
				// error and matches none of the named results.
				result = (NetworkAdapterConfigResult)executeNetworkAdapterConfig.ExitCode;
			}
			catch
			{
				// Any failure to start or wait, including a declined elevation prompt, is reported
				// as ErrorNeedAdminPermission.
				result = NetworkAdapterConfigResult.ErrorNeedAdminPermission;
			}

			return result;
		}

		private static string QuoteArgument(string value)
		{
			// Removes every quote and backslash before wrapping, so a value cannot close the
			// quotes early. Null becomes "", and ab"c becomes "abc".
			return "\"" + (value ?? string.Empty).Replace("\"", string.Empty).Replace("\\", string.Empty) + "\"";
		}

		public List<string> GetAdapterName(out string cableNetwork)
		{
			cableNetwork = string.Empty;
			List<string> items = new List<string>();
			string item = string.Empty;
			string description = string.Empty;
			ManagementClass mcClass = new ManagementClass("Win32_NetworkAdapterConfiguration");
			foreach (ManagementObject result in mcClass.GetInstances())
			{
				// Lists IP-enabled adapters by their caption without its first 11 characters, the
				// same form that GetAdapter and IsSelectedAdapterAlive compare against.
				if ((bool)result["IPEnabled"] == true)
				{
					item = (string)result["Caption"];
					items.Add(item.Substring(11));

					// cableNetwork takes the first listed adapter whose Description contains PCI
					// but not Wireless, and stays empty if none does.
					if (string.IsNullOrEmpty(cableNetwork))
					{
						description = (string)result["Description"];
						if (description.Contains("PCI") && !description.Contains("Wireless"))
						{
							cableNetwork = item.Substring(11);
						}
					}
				}				
			}
			return items;
		}

		private ManagementObject GetAdapter()
		{
			return GetAdapter(ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "NetworkAdapter", string.Empty));
		}

		private ManagementObject GetAdapter(string adapterName)
		{
			ManagementClass networkAdapterConfigClass = new ManagementClass("Win32_NetworkAdapterConfiguration");
			ManagementObjectCollection instances = networkAdapterConfigClass.GetInstances();
			foreach (ManagementObject item in instances)
			{
				// Returns the first IP-enabled adapter whose trimmed caption equals the name
				// exactly, case included, or null when none matches.
				if ((bool)item["IPEnabled"] && string.Equals(adapterName, ((string)item["Caption"]).Substring(11)))        //Caption
				{
					return item;
				}
			}
			return null;
		}

		public bool IsSelectedAdapterAlive(string adapter)
		{
			bool result = false;

			ManagementClass networkAdapterConfigClass = new ManagementClass("Win32_NetworkAdapterConfiguration");
			ManagementObjectCollection instances = networkAdapterConfigClass.GetInstances();
			string caption = string.Empty;
			foreach (ManagementObject item in instances)
			{
				caption = (string)item["Caption"];

				// A null or empty name gives false. A match also becomes currentAdapter, which the
				// UDP search binds to.
				if (!string.IsNullOrEmpty(adapter) && string.Equals(adapter, caption.Substring(11)) && (bool)item["IPEnabled"])
				{
					result = true;
					currentAdapter = item;
					break;
				}
			}

			return result;
		}

		/// <summary>
		/// Get IP address list which need to be add.
		/// </summary>
		/// <param name="addressList">IP address list of MICRO want to check.</param>
		/// <returns>Result.</returns>
		private Dictionary<Tuple<string, string>, Tuple<uint, uint>> GetAddAddressList(Dictionary<Tuple<string, string>, Tuple<uint, uint>> addressList, string[] localIpList, string[] localSubnetList)
		{
			Dictionary<Tuple<string, string>, Tuple<uint, uint>> addList = new Dictionary<Tuple<string, string>, Tuple<uint, uint>>();

			string[] ipAddressArray;
			string[] subnetArray;
			uint ip;
			uint ipRange;
			bool isAdd = true;

			foreach (var item in addressList)
			{
				isAdd = true;
				// Device IP as a host-order uint, compared below with each local address's range.
				ipRange = CDC.Helper.IpArray2Uint(item.Key.Item1.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries));
				for (int i = 0; i < localIpList.Length; i++)
				{
					ipAddressArray = localIpList[i].Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);
					// Skips entries that are not dotted four-part addresses, such as IPv6 entries
					// that WMI lists in the same array.
					if (ipAddressArray.Length != 4)
					{
						continue;
					}

					// The mask at the same index belongs to this address; the two arrays are read
					// in parallel.
					subnetArray = localSubnetList[i].Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);
					ip = CDC.Helper.IpArray2Uint(ipAddressArray);
					Tuple<uint, uint> accessRange = GetAccessRange(ipAddressArray, subnetArray);
					
					if (item.Value.Item1 <= ip && item.Value.Item2 >= ip &&
						accessRange.Item1 < accessRange.Item2 &&
						accessRange.Item1 <= ipRange && accessRange.Item2 >= ipRange)
					{
						isAdd = false;
						break;
					}
				}

				if (isAdd)
				{
					addList.Add(item.Key, item.Value);
				}
			}

			return addList;
		}

		/// <summary>
		/// Get if exists available UDP port in system
		/// </summary>
		/// <returns></returns>
		public bool GetAvailableUDPPort()
		{
			bool exists = false;
			IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
			IPEndPoint[] ipEndPoints = ipGlobalProperties.GetActiveUdpListeners();
			foreach (IPEndPoint item in ipEndPoints)
			{
				// Returns true when a UDP listener already uses port 52945, despite the method's
				// name.
				if (item.Port == 52945)
				{
					exists = true;
					break;
				}
			}

			return exists;
		}

		#endregion

		#region Data

		/// <summary>
		/// Backing field for Default.
		/// </summary>
		static DeviceCommunicationManager instance = null;

		#endregion
	}
}
