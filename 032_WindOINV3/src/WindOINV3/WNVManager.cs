/*
 * Holds the application's shared state and keeps it in step with a separate WindLDR process. A
 * launch starts that process with a named-pipe proxy and a command line, both built from the main
 * form handle. Later calls go through the proxy to open a project, show the BACnet or
 * expansion-module dialogs, or change the OI type. InitialWindLDRStarting must record the file
 * mode and action first, because LaunchWindLDR either starts a new process or, when one is already
 * running, goes straight to ContinueWindLDRByAction, which branches on WLRAction.
 * OpenWindLDRProject stores the process ID and window handle that IsWindLDRExists checks on later
 * launches, and device data travels both ways through ConvertToTransferTagInfo and
 * UpdateNVDeviceByWindLDRTagInfo.
 */
using DevComponents.DotNetBar;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using WindOINV3.Common;
using WindOINV3.Common.MultiOIType;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using TCE;
using TCE.ICore.Data;
using WindOINV3.Global;
using WindOINV3.Drawing;
using WindOINV3.ProjectDB;
using WindOINV3.FontManager;
using WindOINV3.Windows;
using WindOINV3.PictureManager;
using PLCDataFileManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Globals;
using WindOINV4.NV4Converter;
using WindOINV4.TagManager;
using UserControls;
using WindOINV4.WebPageEditor;
using Helper = TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler;
using WindOINV4.WCFNetNamedPipeService;
using WindOINV4.WindLDRManager;

namespace WindOINV3
{
    /// <summary>
    /// 管理整個軟體有需要的全域變數
    /// </summary>
    public partial class WNVManager
    {
        #region const

        /// <summary>
        /// Message of the exception that GetTagInfo throws and then logs when its background task
        /// does not finish within 5000 ms.
        /// </summary>
        const string TAGINFO_WAIT_ERROR = "Task wait error.";
        #endregion const
        #region variables
        private bool isMultiProperties;
        public bool IsNewWindLDRProject;
        /// <summary>
        /// Set together with WLRAction by InitialWindLDRStarting. WLRAction picks the branch that
        /// ContinueWindLDRByAction runs once WindLDR is reachable.
        /// </summary>
        public WindLDRConstants.WLRStartFileMode WLRFileMode;
        public WindLDRConstants.WLRAction WLRAction;
        /// <summary>
        /// Shown modally right after a launch when the OI type has no control function or the
        /// launch came from the download button. ShowDialog keeps LaunchWindLDR from returning
        /// until this form is closed.
        /// </summary>
        public WindOINV3.DialogManager.BlockForm WLRBlockingForm;
        public Task WindLDRTask;
        /// <summary>
        /// Volatile because these flags are read and written from more than one thread.
        /// IsWindLDRChangeCompleted is set only after an OI type change path in
        /// ContinueWindLDRByAction succeeds while IsStartingInChangeOIType is on.
        /// </summary>
        public volatile bool IsWindLDRErrorInChangeOIType;
        public bool IsStartingInChangeOIType;
        public volatile bool IsWindLDRChangeCompleted;
        public int WindLDRDownloadErrorCode;
        public int WindLDRUploadErrorCode;
        public bool IsExpansionModuleError;
        /// <summary>
        /// Cleared by StartWindLDR each time a new WindLDR process is launched.
        /// </summary>
        public volatile bool IsWindLDRStartingComplete;
        /// <summary>
        /// When true, a launch always shows the blocking form, and ContinueWindLDRByAction skips
        /// the validation that would otherwise run after opening.
        /// </summary>
        public bool IsStartFromDownloadButton;

        #endregion variables
        #region singleton instance

        /// <summary>
        /// Backing field for the single shared WNVManager instance.
        /// </summary>
        private static WNVManager instance;

        #endregion singleton instance

        #region Fields

        public WINDLDR.MainForm mainForm;

        public Form parentWindow;

        #region public Bool

        public ProjectSurrogateCDC objProjectSurrogateCDC = null;
        public bool isNewProject = true;


        #endregion public Bool

        #region public int

        protected int currentOffsetPos = 0;

        #endregion public int

        #region public System collections generic


        public List<TCE.ICore.Interfaces.IDevice> ListDeviceFromTagFile = new List<TCE.ICore.Interfaces.IDevice>();
        #endregion public System collections generic

        #endregion Fields

        #region private Fields

        #region DrawScreen

        /// <summary>
        /// DrawScreen來源
        /// </summary>
        private DrawScreen activeScreen = null;
        private bool isgpPLCHostEnable = false;
        #region Protected

        private bool projectControlEnable = false;
        private bool isFileReadOnly = false;
        private bool isProjectSaved = false;
        private bool isConverted = false;

        #endregion Protected

        #region public

        public bool OperationLogFlag = false;

        #endregion public

        #endregion DrawScreen

        private uint LDRSize = 0;

        #region Global Script

        private bool isGlobalScriptModified = false;

        private bool isTimerPeriodGlobalScriptModified = false;

        #endregion Global Script

        #region Flag

        private bool isWNV4 = false;
        #endregion Flag

        #region CommonDataCheck

        private WindOINV3.CDC.MessageBrowserCDC m_ReuseScreenMessageBrowserCDC;

        #endregion CommonDataCheck

        #region old project convert from nv3

        private System.Collections.Generic.List<ProtocolCDC> protocolList;
        private WindOINV3.CDC.RecipeDataSettingCDC m_receipeSettingsCDC;

        #endregion old project convert from nv3

        #region protocol setting

        ProtocolManager objProtocolManager = null;
        TextSettingCDC objTextSettingCDC = null;
        CDC.ProjectCDC m_projectCDC = null;
        ProtocolCDC mProtocolCDC = null;

        #endregion protocol setting

        string m_sUserCommunicationDirectoryPath = null;
        private WindOINV3.Windows.ProjectWindowTreeManager objProjectWindowTreeManager = null;
        private List<ProjectScriptCDC> multipleProjectScriptCDC = null;


        bool projectModified = false;

        /// <summary>
        /// 紀錄專案內容插碼週期有無被改變過
        /// </summary>
        bool projectTimerPeriodModified = false;
        bool oldProjectConverting = false;

        #endregion Private Fields
        #region top field

        WindOINV3.CDC.RACCDC mainRACCDC = null;
        string onOffButtonStatus;
        bool isClosingDownload = false;
        #endregion top field

        #region Others

        private int offsetPos = 0;

        private long saveThreadCount;

        /// <summary>
        /// 是否正於讀取專案檔
        /// </summary>
        private bool isLoadingProject = false;

        /// <summary>
        /// 有無正確讀取專案檔
        /// </summary>
        private bool isLoaded = false;

        private bool isLoadProjectNotSaved = false;

        /// <summary>
        /// Save Tag File 是否成功
        /// </summary>
        private bool isSaveTagFileSucceed = false;

        private bool isNeedToSaveAllScreenAgain = false;

        #endregion Others

        #region for communication

        private List<DeviceInfo> currentCRWDeviceList = new List<DeviceInfo>();

        #endregion for communication

        #region Tcp Server

        System.Net.Sockets.TcpListener tcpListener;

        ClientTcpIpManager clientTcpIp;

        Thread tcpServerThread;

        private WindOINV4.WebPageEditor.NV4WebPageEditor nv4WebPageEditor = null;

        FileSystemWatcher fileWatcher = null;

        private bool isTcpServerThreadRunning = false;

        int conprosysServerPort = -1;

        int windoinv4ServerPort = -1;

        #endregion Tcp Server

        #region HMI Monitor

        private bool isMonitorConnecStatusShow = false;


        #endregion HMI Monitor

        #region PrintSetting

        PrintSettingsCDC printSettingCDC = null;




        #endregion PrintSetting

        #region IO Scannner

        bool ifPrintInProgress = false;

        #endregion IO Scannner

        #region FTP client

        ExpansionModuleCDC expansionModuleDownloadData = null;

        #endregion FTP client

        #region Linux ZNV Recreate

        private bool isLinuxZNVRecreate = false;

        #endregion Linux ZNV Recreate

        #region Methods

        #region WindLDR Related

        /// <summary>
        /// 顯示WLRWCF啟動時的錯誤訊息
        /// </summary>
        /// <param name="ex"></param>
        public void ShowWindLDRWCFRelatedLog(Exception ex)
        {
            // The exception is recorded only while exception logging is on. After
            // SetWindLDRWCFLogOff has turned it off, calls here drop the exception without a
            // trace.
            if (Helper.Instance.IsShowExceptionLog)
            {
                Helper.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// WLRWCF相關訊息的顯示狀態改為關閉
        /// </summary>
        public void SetWindLDRWCFLogOff()
        {
            // The null check comes first, so with no current OI type the log setting stays as it
            // is. Only OI types with the control function enabled switch logging off.
            if ((CurrentOITypeHelper.Instance.CurrentOIType != null) && 
                CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled())
            {
                Helper.Instance.IsShowExceptionLog = false;
            }
        }

        /// <summary>
        /// Call this before LaunchWindLDR. The action stored here decides what happens both on a
        /// fresh launch and when an existing WindLDR process is reused.
        /// </summary>
        public void InitialWindLDRStarting(WindLDRConstants.WLRStartFileMode fileMode, WindLDRConstants.WLRAction action, WindLDRConstants.CommunicationErrorType communicaiton)
        {
            WLRFileMode = fileMode;
            WLRAction = action;
            CommunicationErrorType = communicaiton;
        }

        /// <summary>
        /// Returns true only when three things hold: a process ID has been recorded, a running
        /// process still has that ID, and a window handle has been recorded. For example, a stored
        /// ID of 1234 with no live process 1234 returns false. Every call enumerates all system
        /// processes.
        /// </summary>
        public bool IsWindLDRExists()
        {
            if (WindLDRProcessID == -1)
            {
                return false;
            }
            else if ((-1 != WindLDRProcessID && System.Diagnostics.Process.GetProcesses().Any(p => p.Id == WindLDRProcessID))
                && WindLDRHwnd != -1)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 有開啟至少一個Project 啟動 WindLDR
        /// </summary>
        public void LaunchWindLDR()
        {
            // OI types that do not need WindLDR make this method do nothing at all.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsNeedWindLDR())
            {
                // With no live WindLDR process a new one is started. Otherwise the running
                // instance is reused, and the stored action is dispatched to it directly.
                if (!IsWindLDRExists())
                {
                    try
                    {
                        // The path is empty for a new WindLDR project and the temporary folder
                        // path otherwise, as chosen by CreateWindLDRFilePath.
                        StartWindLDR(CreateWindLDRFilePath());

                        if (!CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled() || IsStartFromDownloadButton)
                        {
                            WLRBlockingForm = new WindOINV3.DialogManager.BlockForm();
                            WLRBlockingForm.ShowDialog();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure while starting the process or showing the blocking form is
                        // logged. The error type is set to StartProjectFailed and the project is
                        // closed.
                        Helper.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                        CommunicationErrorType = WindLDRConstants.CommunicationErrorType.StartProjectFailed;
                        ExitProjectWhenWLRCommunicationError(isCloseProject: true);
                    }
                }
                else
                {
                    // The returned error code is not used here, because ContinueWindLDRByAction
                    // already handles negative codes itself.
                    ContinueWindLDRByAction();
                }
            }
        }

        /// <summary>
        /// 根據Action繼續WindLDR執行
        /// </summary>
        /// <returns></returns>
        public int ContinueWindLDRByAction()
        {
            // The initial -99 is what gets returned for any action that no case handles, so
            // callers always see a negative code in that situation.
            int errCode = -99;
            switch (WLRAction)
            {
                case WindLDRConstants.WLRAction.Normal:
                // Normal and ReplaceNV3 share the same open-project path. ReplaceNV3 adds a save
                // step after a successful open.
                case WindLDRConstants.WLRAction.ReplaceNV3:
                    {
                        errCode = OpenWindLDRProject();
                        // A negative code, including any not-ready code passed through from
                        // IsWindLDRInterfaceReady, leads to the same cleanup sequence. The code is
                        // recorded as the upload error, the proxy is disposed, control-function
                        // controls are disabled, the ribbon is updated and the project is closed.
                        if (errCode < 0)
                        {
                            SetUploadErrorCode(errCode);
                            Default.DisposeWindLDRProxy();
                            UpdateControlFunctionControls(false);
                            UpdateRibbonFunctionForWindLDR(true);
                            ExitProjectWhenWLRCommunicationError(isCloseProject: true);
                        }
                        else
                        {
                            if (IsStartingInChangeOIType)
                            {
                                IsWindLDRChangeCompleted = true;
                            }
                            // For ReplaceNV3 the freshly opened WindLDR project is saved at once,
                            // passing a string of two quote characters. A failed save sets the
                            // upload error code to -99, but the controls are still enabled below.
                            if (WLRAction == WindLDRConstants.WLRAction.ReplaceNV3 && !Default.IsSaveWindLDRProject(false, "\"\""))
                            {
                                SetUploadErrorCode(-99);
                            }
                            UpdateControlFunctionControls(true);
                            UpdateRibbonFunctionForWindLDR(true);
                            // Validation runs at most once per request. It clears
                            // IsNeedValidateCheck afterwards and is skipped while an old project
                            // is being converted or when the start came from the download button.
                            if (!GlobalFunctions.IsConvertingOldProjectFromNV3 && GlobalFunctions.IsNeedValidateCheck && !IsStartFromDownloadButton)
                            {
                                WINDLDR.MainController.mainForm.IsErrorMessageShown = false;
                                WINDLDR.MainForm.Instance.Focus();
                                WINDLDR.MainForm.Instance.ValidateProjectBeforeDownloading(true, false);
                                GlobalFunctions.IsNeedValidateCheck = false;
                            }
                        }
                    }
                    break;
                case WindLDRConstants.WLRAction.BACnet:
                    {
                        // BACnet and expansion-module failures call
                        // ExitProjectWhenWLRCommunicationError with its default close argument.
                        // The open and OI-type-change failures pass isCloseProject: true
                        // explicitly.
                        errCode = ShowBACnet();
                        if (errCode < 0)
                        {
                            ExitProjectWhenWLRCommunicationError();
                        }
                    }
                    break;
                case WindLDRConstants.WLRAction.ExpansionModule:
                    {
                        errCode = ShowExpansionModuleEditor();
                        if (errCode < 0)
                        {
                            ExitProjectWhenWLRCommunicationError();
                        }
                    }
                    break;
                case WindLDRConstants.WLRAction.ChangeOIType:
                    {
                        errCode = ChangeWindLDROIType();
                        if (errCode < 0)
                        {
                            ExitProjectWhenWLRCommunicationError(isCloseProject: true);
                        }
                    }
                    break;
                case WindLDRConstants.WLRAction.ChangeOITypeFromFT1AToFT1J:
                    {
                        // The completion flag is set only when the FT1A to FT1J change returns a
                        // non-negative code.
                        errCode = ChangeWindLDROITypeFromFT1AToFT1J();
                        if (errCode < 0)
                        {
                            ExitProjectWhenWLRCommunicationError(isCloseProject: true);
                        }
                        else if (IsStartingInChangeOIType)
                        {
                            IsWindLDRChangeCompleted = true;
                        }
                    }
                    break;
                default:
                    break;
            }


            return errCode;
        }
        /// <summary>
        /// 根據情境組織WindLDR開啟的路徑
        /// </summary>
        /// <returns></returns>
        public string CreateWindLDRFilePath()
        {
            string projectFilePath = "";
            // An empty path starts WindLDR without an existing project. Otherwise WindLDR opens
            // the project from the temporary folder.
            if (IsNewWindLDRProject)
            {
                return projectFilePath;
            }
            else
            {
                return TemporaryFolderPath;
            }
        }
        /// <summary>
        /// 啟動WindLDR
        /// </summary>
        /// <param name="filePath"></param>
        private void StartWindLDR(string filePath)
        {
            // Encrypts the cod file before the process is launched.
            EncryptCodFile();
            // The pipe address ends with the main form's handle. The same handle string goes into
            // the /NV4HWND start parameter, so each running instance of this application has its
            // own pipe name.
            WindOINV4.WindLDRManager.WindLDRLauncher.Instance.ClientProxy = new WindOINV4.WCFNetNamedPipeService.ClientProxyUtility<WindOINV4.WCFNetNamedPipeService.IWindLDRServerToNV>(
                "net.pipe://localhost/WindLDRToNV" + mainForm.Handle.ToString());
            WindOINV4.WindLDRManager.WindLDRLauncher.Instance.StartWindLDR(mainForm.Handle.ToString(), mainForm, CreateWindLDRStartingParameter(filePath));
            
            // These resets happen after the launch call returns. The starting-complete flag, the
            // WCF wait handle and the start time then describe the new process.
            IsWindLDRStartingComplete = false;
            WCFWaitHandle.Reset();
            windLDRStartTime = DateTime.Now;
        }

        /// <summary>
        /// Builds four space-separated arguments, each in double quotes: the /NV4HWND handle, the
        /// startup language, the file path and the OI type number. For example, handle 1234, an
        /// empty path and OI type 7 give "/NV4HWND:1234" "&lt;language&gt;" "" "7".
        /// </summary>
        private string CreateWindLDRStartingParameter(string filePath)
        {
            // Quoting keeps a path that contains spaces as one argument. It also keeps an empty
            // path as an explicit "" argument, so the OI type number stays in fourth position.
            filePath = @"""" + filePath + @"""";
            string hwnd = @"""/NV4HWND:" + mainForm.Handle.ToString() + @"""";
            string language = @"""" + WindLDROptionsData.Instance.StartupLanguage + @"""";
            string OIType = @"""" + Convert.ToInt32(WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetCurrentOIType()).ToString() + @"""";
            return hwnd + " " + language + " " + filePath + " " + OIType;
        }

        /// <summary>
        /// 開啟WindLDR專案
        /// </summary>
        /// <returns></returns>
        public int OpenWindLDRProject()
        {
            // Any code other than 0 means the interface is not ready. That code is returned
            // unchanged and the proxy is never called.
            int errCode = IsWindLDRInterfaceReady();

            if (errCode == 0)
            {
                WindOINV4.WCFNetNamedPipeService.IWindLDRServerToNV proxy = WindOINV4.WindLDRManager.WindLDRLauncher.Instance.ClientProxy.CreateClientProxy();
                int oiType = Convert.ToInt32(WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetCurrentOIType());
                // WindLDR opens the path chosen by the same rule used at launch. The process ID
                // and window handle it returns are the values IsWindLDRExists checks on later
                // launches.
                WindOINV4.WCFNetNamedPipeService.WindLDRInit result = proxy.OpenWindLDRProject(this.mainForm.Handle.ToInt32(), CreateWindLDRFilePath(), oiType);
                WindLDRProcessID = result.processID;
                WindLDRHwnd = result.handle;
                errCode = result.errcode;
            }

            return errCode;
        }

        /// <summary>
        /// 開啟WindLDR BACnet
        /// </summary>
        /// <returns></returns>
        public int ShowBACnet()
        {
            // No readiness check happens here. The dialog receives the current tag list and the
            // project setting dialog handle.
            WindOINV4.WCFNetNamedPipeService.IWindLDRServerToNV proxy = WindOINV4.WindLDRManager.WindLDRLauncher.Instance.ClientProxy.CreateClientProxy();
            List<WindOINV4.WCFNetNamedPipeService.TagInfo> UDRs = ConvertToTransferTagInfo();
            return proxy.ShowBACnetDialog(UDRs, ProjectSettingDialogHandle);
        }

        /// <summary>
        /// 開啟WindLDR擴充模組編輯
        /// </summary>
        /// <returns></returns>
        public int ShowExpansionModuleEditor()
        {
            WindOINV4.WCFNetNamedPipeService.IWindLDRServerToNV proxy = WindOINV4.WindLDRManager.WindLDRLauncher.Instance.ClientProxy.CreateClientProxy();
            List<WindOINV4.WCFNetNamedPipeService.TagInfo> UDRs = ConvertToTransferTagInfo();
            // Only a result of 0 pulls the edited tags back from WindLDR, using the same proxy
            // instance. Any other result is returned to ContinueWindLDRByAction, where a negative
            // value ends the session.
            int result = proxy.ShowExpansionModuleEditorDialog(UDRs, ProjectSettingDialogHandle);
            if (result == 0)
            {
                UpdateNVDeviceByWindLDRTagInfo(proxy);
            }
            return result;
        }

        /// <summary>
        /// One-shot request flag for GetTagInfo. Setting it triggers at most one refresh, because
        /// GetTagInfo clears it on every call whether or not the refresh ran.
        /// </summary>
        public volatile bool IsGetTagInfoExecute = false;
        /// <summary>
        /// 取得WindLDR目前專案tag資訊
        /// </summary>
        /// <param name="o"></param> 
        public void GetTagInfo(object o)
        {
            if (IsGetTagInfoExecute)
            {
                try
                {
                    // The task only posts the refresh to the UI thread with BeginInvoke and
                    // returns. The 5000 ms wait therefore covers scheduling and posting, not the
                    // refresh itself, which runs later on the UI thread. A timeout throws
                    // TAGINFO_WAIT_ERROR, which is logged below.
                    if (Task.Factory.StartNew(() =>
                    {
                        MethodInvoker method = new MethodInvoker(() =>
                        {
                            UpdateNVDeviceByWindLDRTagInfo();
                        });
                        mainForm.BeginInvoke(method);
                    }).Wait(5000) == false)
                    {
                        throw new Exception(TAGINFO_WAIT_ERROR);
                    }
                }
                catch (Exception ex)
                {
                    Helper.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                }
            }
            // Cleared even after a timeout or exception, so a failed refresh is not retried until
            // the flag is set again.
            IsGetTagInfoExecute = false;
        }

        /// <summary>
        /// One-shot flag. When it is set, the next ConvertToTransferTagInfo for a control-function
        /// type sends the full device list instead of only pending updates, then clears the flag.
        /// </summary>
        public bool IsReadAllDeviceInfo = false;

        /// <summary>
        /// Builds the records sent to WindLDR in one of three ways. Control-function types get
        /// either the full FTxJ device list with pending updates merged in, or only the pending
        /// updates. Other types get their #I, #Q, #D and #M devices.
        /// </summary>
        public List<WindOINV4.WCFNetNamedPipeService.TagInfo> ConvertToTransferTagInfo()
        {
            List<WindOINV4.WCFNetNamedPipeService.TagInfo> UDRs = new List<WindOINV4.WCFNetNamedPipeService.TagInfo>();
            bool isControlFunctionEnabled = CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled();
            if (isControlFunctionEnabled)
            {
                if (IsReadAllDeviceInfo)
                {
                    List<KeyValuePair<string, TCE.ICore.Interfaces.IDevice>> listRelatedDevice = GetFTxJ_RelatedInterPLCDevices();
                    UDRs = MakeWindLDRTagInfo(listRelatedDevice, isControlFunctionEnabled);
                    foreach (var windLDRDevice in TCEManager.Instance.DocMgr.UpdateDevicesForWindLDR)
                    {
                        string DeviceAddress = CreateCommunicationDeviceFormat(windLDRDevice.Key, isControlFunctionEnabled);
                        // Entries are matched by formatted address. A pending update whose key
                        // formats to an address already in the list replaces that entry, and one
                        // with a new address is appended. Each address therefore appears once per
                        // merge.
                        int updateIndex = UDRs.FindIndex(r => r.Address == DeviceAddress);
                        WindOINV4.WCFNetNamedPipeService.TagInfo updateInfo = new WindOINV4.WCFNetNamedPipeService.TagInfo()
                        {
                            Address = DeviceAddress,
                            Name = windLDRDevice.Tag,
                            Comment = windLDRDevice.Comment
                        };
                        if (updateIndex < 0)
                        {
                            UDRs.Add(updateInfo);
                        }
                        else
                        {
                            UDRs[updateIndex] = updateInfo;
                        }
                    }
                    IsReadAllDeviceInfo = false;
                }
                else
                {
                    // Without a full-read request, only devices queued in UpdateDevicesForWindLDR
                    // are sent. ConvertToTransferTagInfoByWLRTagInfo clears that queue after a
                    // successful conversion.
                    foreach (var windLDRDevice in TCEManager.Instance.DocMgr.UpdateDevicesForWindLDR)
                    {
                        string DeviceAddress = CreateCommunicationDeviceFormat(windLDRDevice.Key, isControlFunctionEnabled);
                        UDRs.Add(new WindOINV4.WCFNetNamedPipeService.TagInfo() { Address = DeviceAddress, Name = windLDRDevice.Tag, Comment = windLDRDevice.Comment });
                    }
                }
            }
            else
            {
                List<KeyValuePair<string, TCE.ICore.Interfaces.IDevice>> listRelatedDevice = GetHGxGV_RelatedInterPLCDevices();
                UDRs = MakeWindLDRTagInfo(listRelatedDevice, isControlFunctionEnabled);
            }
            return UDRs;
        }

        /// <summary>
        /// Converts each device key to the communication address format. The tag and comment are
        /// copied from the device.
        /// </summary>
        private List<WindOINV4.WCFNetNamedPipeService.TagInfo> MakeWindLDRTagInfo(List<KeyValuePair<string, TCE.ICore.Interfaces.IDevice>> listRelatedDevice, bool isControlFunctionEnabled)
        {
            List<WindOINV4.WCFNetNamedPipeService.TagInfo> UDRs = new List<WindOINV4.WCFNetNamedPipeService.TagInfo>();
            foreach (var device in listRelatedDevice)
            {
                string DeviceAddress = CreateCommunicationDeviceFormat(device.Key, isControlFunctionEnabled);
                if (!CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled())
                {
                    // When the OI type has no control device, one leading "#" is removed. For
                    // example, "#M0010" becomes "M0010".
                    if (DeviceAddress.StartsWith("#"))
                    {
                        DeviceAddress = DeviceAddress.Substring("#".Length);
                    }
                }
                UDRs.Add(new WindOINV4.WCFNetNamedPipeService.TagInfo() { Address = DeviceAddress, Name = device.Value.Tag, Comment = device.Value.Comment });
            }
            return UDRs;
        }

        /// <summary>
        /// Returns an empty list when there are no active devices. Otherwise it keeps the keys that
        /// begin with #I, #Q, #D or #M, compared with the default case- and culture-sensitive
        /// StartsWith.
        /// </summary>
        private List<KeyValuePair<string, TCE.ICore.Interfaces.IDevice>> GetHGxGV_RelatedInterPLCDevices()
        {
            List<KeyValuePair<string, TCE.ICore.Interfaces.IDevice>> listRelatedDevice = new List<KeyValuePair<string, TCE.ICore.Interfaces.IDevice>>();
            if (TCEManager.Instance.DocMgr.ActiveDevices != null && TCEManager.Instance.DocMgr.ActiveDevices.Count > 0)
            {
                List<string> deviceHeaderList = new List<string> { "#I", "#Q", "#D", "#M" };
                listRelatedDevice = TCEManager.Instance.DocMgr.ActiveDevices
                    .Where(device => device.Key.StartsWith(deviceHeaderList[0]) || device.Key.StartsWith(deviceHeaderList[1])
                    || device.Key.StartsWith(deviceHeaderList[2]) || device.Key.StartsWith(deviceHeaderList[3]))
                    .ToList();
            }
            return listRelatedDevice;
        }

        private List<KeyValuePair<string, TCE.ICore.Interfaces.IDevice>> GetFTxJ_RelatedInterPLCDevices()
        {
            List<KeyValuePair<string, TCE.ICore.Interfaces.IDevice>> listRelatedDevice = new List<KeyValuePair<string, TCE.ICore.Interfaces.IDevice>>();
            List<KeyValuePair<string, TCE.ICore.Interfaces.IDevice>> listHasPropertyData = new List<KeyValuePair<string, TCE.ICore.Interfaces.IDevice>>();
            // Returns an empty list unless the control-device document exists and the OI type has
            // the control function enabled.
            if (TCEManager.Instance.DocMgr.Documents != null && TCEManager.Instance.DocMgr.Documents.ContainsKey(TCEProgramFilesInfoForWNV.Instance.ControlDeviceText)
                        && CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled())
            {
                List<KeyValuePair<string, TCE.ICore.Interfaces.IDeviceProperty>> devicePropertyDataList = GetWindLDRConsistentDevicePropertyData();

                var symbolFlag = string.Empty;
                foreach (KeyValuePair<string, TCE.ICore.Interfaces.IDeviceProperty> property in devicePropertyDataList)
                {
                    // symbolFlag holds only the previous symbol, so only adjacent repeats in the
                    // property list are skipped. Devices are gathered only from the control-device
                    // program file.
                    if (symbolFlag == property.Value.Symbol)
                    {
                        continue;
                    }
                    listHasPropertyData.AddRange(TCEManager.Instance.DocMgr.Documents[TCEProgramFilesInfoForWNV.Instance.ControlDeviceText].Devices
                        .Where(device => GetSymbolString(device.Key).Equals(property.Value.Symbol)
                            && device.Value.ProgramFileName == TCEProgramFilesInfoForWNV.Instance.ControlDeviceText)
                        .ToList());
                    symbolFlag = property.Value.Symbol;
                }
                foreach (KeyValuePair<string, TCE.ICore.Interfaces.IDevice> device in listHasPropertyData)
                {
                    // Sub-bits of word devices other than D are left out of what WindLDR receives.
                    // AddWindLDRUnavailalbeTagList uses the same test to report such tags as
                    // unavailable.
                    if (!IsSubBitOfWordDevice_ExceptD(device, devicePropertyDataList))
                    {
                        listRelatedDevice.Add(device);
                    }
                }
            }
            return listRelatedDevice;
        }

        /// <summary>
        /// Collects the tags that WindLDR must treat as unavailable. These are control devices
        /// whose symbol starts with W or P, and sub-bits of word devices other than D. The indexer
        /// requires the control-device document to exist.
        /// </summary>
        private List<string> AddWindLDRUnavailalbeTagList()
        {
            var Result = new List<string>();
            List<KeyValuePair<string, TCE.ICore.Interfaces.IDevice>> allDevices = TCEManager.Instance.DocMgr.Documents[TCEProgramFilesInfoForWNV.Instance.ControlDeviceText].Devices
                .Where(device => device.Value.ProgramFileName == TCEProgramFilesInfoForWNV.Instance.ControlDeviceText).ToList();
            var propertyDataList = GetWindLDRConsistentDevicePropertyData();
            foreach (var value in allDevices)
            {
                if (GetSymbolString(value.Key).StartsWith("W") || GetSymbolString(value.Key).StartsWith("P"))
                {
                    Result.Add(value.Value.Tag);
                }
                else
                {
                    if (IsSubBitOfWordDevice_ExceptD(value, propertyDataList))
                    {
                        Result.Add(value.Value.Tag);
                    }
                }

            }
            return Result;
        }

        /// <summary>
        /// True only when three things hold: the device has a non-blank Bit, its symbol is not D,
        /// and the property entry for that symbol has WordBit "Word". For example, a device with
        /// Bit "3" under a Word symbol such as M returns true, while the same device under D
        /// returns false. Bit must not be null, because Trim is called on it.
        /// </summary>
        private bool IsSubBitOfWordDevice_ExceptD(KeyValuePair<string, TCE.ICore.Interfaces.IDevice> device, List<KeyValuePair<string, TCE.ICore.Interfaces.IDeviceProperty>> devicePropertyData)
        {
            bool result = false;
            if (!string.IsNullOrEmpty(device.Value.Bit.Trim()))
            {
                string symbolFlag = GetSymbolString(device.Key);
                // When no property matches, FirstOrDefault gives a default pair whose Value is
                // null. The WordBit read then relies on every non-D symbol having an entry.
                var property = devicePropertyData.FirstOrDefault(p => p.Value.Symbol == symbolFlag).Value;
                if (!symbolFlag.Equals("D") && property.WordBit == "Word")
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the tag records together with the tag names WindLDR must not reuse. Those names
        /// are filled only for control-function types: internally used names plus the unavailable
        /// list. Exceptions while building the names are not caught here.
        /// </summary>
        public Tuple<List<WindOINV4.WCFNetNamedPipeService.TagInfo>, List<string>> ConvertToTransferTagInfoByWLRTagInfo()
        {
            bool hasException = false;
            List<string> usedDeviceTagList = new List<string>();
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled())
            {
                usedDeviceTagList = NV3HelperFunctions.GetInternalUsedDeviceTagName();
                var unavailableTagList = AddWindLDRUnavailalbeTagList();
                if (unavailableTagList.Count > 0)
                {
                    usedDeviceTagList.AddRange(unavailableTagList);
                }
            }

            try
            {
                return new Tuple<List<WindOINV4.WCFNetNamedPipeService.TagInfo>, List<string>>(ConvertToTransferTagInfo(), usedDeviceTagList);
            }
            catch (Exception ex)
            {
                hasException = true;
                Helper.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                // On failure both lists come back empty, and the pending updates are kept so the
                // next conversion can send them again.
                return new Tuple<List<WindOINV4.WCFNetNamedPipeService.TagInfo>, List<string>>(new List<WindOINV4.WCFNetNamedPipeService.TagInfo>(), new List<string>());
            }
            finally
            {
                if (!hasException)
                {
                    // The finally block runs after ConvertToTransferTagInfo has already read the
                    // queue. Clearing it only on success means each update is delivered once.
                    TCEManager.Instance.DocMgr.UpdateDevicesForWindLDR.Clear();
                }
            }

        }

        private string CreateCommunicationDeviceFormat(string deviceAddress, bool isControlFuncitonEnabled)
        {
            string communicationDeviceAddress = string.Empty;
            bool isConinueFormat = true;
            if (!isControlFuncitonEnabled)
            {
                // With the control function disabled, the address must start with # and one letter
                // I, Q, D or M (case-insensitive), followed by a whitespace, digit or non-word
                // character. Any other address, such as "#T0001", returns an empty string.
                if (!Regex.Match(deviceAddress, @"^#[I|Q|D|M]{1}?[\s\d\W]", RegexOptions.IgnoreCase).Success)
                {
                    communicationDeviceAddress = string.Empty;
                    isConinueFormat = false;
                }
            }
            //Format:  | 1byte( #|=|P[1] | 1byte(M, I, Q), DD 4bytes | 1byte(none:0,dot:1,equal:2) | 1byte(Bits) |
            if (isConinueFormat)
            {
                string Symbol = GetSymbolString(deviceAddress);
                //Add M, I, Q
                string mainDeviceAddress = string.Empty;
                string subDeviceAddress = string.Empty;
                GetFormatMainAndSubDevice(deviceAddress, ref mainDeviceAddress, ref subDeviceAddress);
                //Add DD 4Bytes
                int startDigit = WindOINV3.CDC.Helper.FindFirstNumberInString(mainDeviceAddress);
                // Only a non-negative digit index produces the symbol and digit part. Without one,
                // the address starts empty, and any sub-device part is still appended.
                if (startDigit >= 0)
                {
                    string digitNum = mainDeviceAddress.Substring(startDigit, (mainDeviceAddress.Length - startDigit));
                    // Digits are fixed at four characters. "10" is left-padded to "0010", and
                    // "12345" keeps its last four digits, "2345".
                    communicationDeviceAddress = (digitNum.Length <= 4) ? (Symbol + digitNum.PadLeft(4, '0')) : (Symbol + digitNum.Remove(0, digitNum.Length - 4));
                }

                if (!string.IsNullOrEmpty(subDeviceAddress))
                {
                    communicationDeviceAddress += FormatSubDevice(subDeviceAddress);
                }
            }
            return communicationDeviceAddress;
        }

        /// <summary>
        /// Reuses the proxy passed in or creates a new one. If the interface is not ready, the
        /// session ends through ExitProjectWhenWLRCommunicationError with its default close
        /// argument.
        /// </summary>
        public void UpdateNVDeviceByWindLDRTagInfo(WindOINV4.WCFNetNamedPipeService.IWindLDRServerToNV proxy = null)
        {
            if (IsWindLDRInterfaceReady() == 0)
            {
                proxy = proxy ?? WindOINV4.WindLDRManager.WindLDRLauncher.Instance.ClientProxy.CreateClientProxy();
                var TuplelistTagInfo = proxy.GetTagInfo();
                bool isContinue = false;
                // For control-function types, the used-name list from WindLDR is always stored,
                // but devices are updated only when a non-empty tag list arrives. Other types pass
                // the list through even when it is empty.
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled())
                {
                    if (TuplelistTagInfo.Item1 != null && TuplelistTagInfo.Item1.Count != 0)
                    {
                        isContinue = true;
                    }
                    TCEManager.Instance.WindLDRUsedTagNameList = TuplelistTagInfo.Item2;
                }
                else
                {
                    isContinue = true;
                }
                if (isContinue)
                {
                    UpdateNVDeviceByTagInfo(TuplelistTagInfo.Item1);
                }
            }
            else
            {
                ExitProjectWhenWLRCommunicationError();
            }
        }

        #endregion WindLDR Related


        #endregion Methods
    }
}
