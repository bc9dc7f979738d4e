/*
 * Runs the simulator window for an operator-interface project. It fetches project data from a main
 * process over WCF proxies, launches WindOINV4.SimulatorFWBoot.exe with a Base64 argument, and
 * shows the frames that process writes to a named pipe. Mouse clicks and F1–F12 membrane key
 * states go back as small byte frames over a local TCP listener, and a second monitor socket
 * serves device monitoring and device-value saving. A BackgroundWorker reads the pipe and hands
 * each bitmap to its ProgressChanged handler, where the first frame of each run starts monitoring
 * and completes the progress dialog; a reload tears this down in TerminateFW and rebuilds it in
 * ReStartFW. A separate association path pairs the simulator with a peer process through a WCF
 * pipe service and the clientProxyToWindLDR_ proxy, watched by a one-second timer, and all of this
 * state lives in the one instance returned by Default.
 */
namespace WindOINV4.Simulator
{
    using DevComponents.DotNetBar;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.ServiceModel;
    using System.Text;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.Globals.WindLDROptions;
    using WindLDR.ScriptManager;
    using WindOINV3.CDC;
    using WindOINV3.Common;
    using WindOINV3.Common.CDC;
    using WindOINV3.Common.CDC.SimulatorCDC;
    using WindOINV3.Common.Factory;
    using WindOINV3.Common.MultiOIType;
    using WindOINV3.DeviceCommunication;
    using WindOINV3.DialogManager;
    using WindOINV3.DialogManager.UserControls;
    using WindOINV3.FontManager;
    using WindOINV3.PictureManager;
    using WindOINV3.ProjectDB;
    using WindOINV3.Serialization;
    using WindOINV4.MonitorManager;
    using WindOINV4.SimulatorUtility;
    using WindOINV4.TagManager;
    using WindOINV4.WCFNetNamedPipeService;
    using GartaVan;
    using AutoMapperHelpCommon = GartaVan.AutoMapperHelpCommon;
    using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
    using TCE.ICore.Interfaces;

    /// <summary>
    /// Serves ISimulatorServerToWindLDR from one shared instance, since StartAssociationWCFService
    /// registers this object itself. With UseSynchronizationContext off and
    /// ConcurrencyMode.Multiple, incoming calls run on pool threads and may overlap, so the service
    /// methods below post their work to simulatorWindow_ with BeginInvoke before touching any
    /// control.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, UseSynchronizationContext = false, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class SimulatorFormHandler : ISimulatorServerToWindLDR
    {
        #region Enums

        /// <summary>
        /// Mouse event handed to SendMouseData; the sequential layout is kept, but only the text
        /// form from ToString is sent.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct MouseInfo
        {
            /// <summary>
            /// Click status copied as the first text field; this code never reads or interprets its
            /// value.
            /// </summary>
            public int mouseClicked;
            public int X, Y;

            public override string ToString()
            {
                // Fields are joined with '|' in the order click, X, Y; mouseClicked 1 at X 120, Y
                // 45 gives "1|120|45".
                return this.mouseClicked.ToString() + "|" + X.ToString() + "|" + this.Y.ToString();
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct MembraneKeyInfo
        {
            /// <summary>
            /// Holds the 12-key pressed mask built by MakeKeyState; ToString yields its decimal
            /// text, which SendMembraneMessage sends as UTF-8.
            /// </summary>
            [MarshalAs(UnmanagedType.U2)]
            public ushort keyState;

            public override string ToString()
            {
                return this.keyState.ToString();
            }
        }
        #endregion
        #region Constant
        /// <summary>
        /// Raw text of the first command-line argument, stored by GetCommandLineParameter;
        /// CreateSimulatorDriver puts it into the temporary font file name so that name differs
        /// between instances started with different values.
        /// </summary>
        public string NV4WindowHandle = string.Empty;
        /// <summary>
        /// Id of the launched FW process, INVAILD (-1) until StartFW succeeds; IsFWProcessExist and
        /// CloseFWProcess find the process by this id rather than by a held Process object.
        /// </summary>
        private int fwProcessID = INVAILD;
        /// <summary>
        /// Names derived from driver file names by CreateSimulatorDriver; StartFW reads entries 0
        /// to 3, so the list must hold at least four by then or StartFW logs the index exception
        /// and starts no FW process.
        /// </summary>
        private List<string> driverNameList = new List<string>();
        /// <summary>
        /// Folder the driver files are copied into; stays empty until CreateSimulatorDriver runs
        /// and is passed to the FW as DriveInfoPath.
        /// </summary>
        private string simulatorDriverPath = string.Empty;
        /// <summary>
        /// ANDed into the result of IsFWProcessExist, so setting it false makes the FW look absent
        /// even while its process is running.
        /// </summary>
        private bool isFwStart = true;
        private string messageTitle = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");
        /// <summary>
        /// Named pipe carrying screen frames; StartFW builds it from the window handle, and both
        /// the reader loop and TerminateFW use it, so StartFW must run before the worker starts.
        /// </summary>
        private string drawingPipedServerName = string.Empty;
        private DateTime[] sheetKeyClickTimeStamp = new DateTime[12];
        /// <summary>
        /// Peer process id and window handle for association, INVAILD until the main server or
        /// WindLDRSimulationStartupComplete reports them; the handle also forms the peer's pipe
        /// address.
        /// </summary>
        private int windLDRProcessID = INVAILD;
        private int windLDRHwnd = INVAILD;
        /// <summary>
        /// Station number passed to the FW when association starts and stops; taken from the
        /// station selector dialog, or 0 for OI types with a control device.
        /// </summary>
        private int stationNumber = INVAILD;
        /// <summary>
        /// Form types already shown the out-of-range warning; cleared at each association start, so
        /// each form type sees that warning at most once per association run.
        /// </summary>
        private HashSet<Type> errorDevice = new HashSet<Type>();
        #endregion

        #region Public Members
        /// <summary>
        /// Base screens from the monitor data; passed by ref to MonitorControlHandler, which can
        /// therefore replace the list this field points to.
        /// </summary>
        private List<WindOINV3.Common.IScreen> baseScreenList;

        /// <summary>
        /// Screen numbers taken from the monitor data and shared by ref with MonitorControlHandler
        /// together with baseScreenList.
        /// </summary>
        public List<int> RealTimeBaseScreenNoList;
        /// <summary>
        /// Port chosen in StartFW and passed to the FW; TCPSocketUtility gets it back through the
        /// ToGetMonitorPort callback registered in InitialSimulatorMonitorSettings.
        /// </summary>
        public int SimulatorMonitorPort;
        /// <summary>
        /// Modal progress dialog for start and reload; values sent to its BackThread move its bar,
        /// and it polls the FW process and monitor error through the callbacks set in
        /// InitialProcessBar.
        /// </summary>
        public SimulatorProcessBar ProcessDialog;
        /// <summary>
        /// Progress dialog for association, created lazily and reused by ShowAssociationProcessBar
        /// while it is not disposed.
        /// </summary>
        public SimulatorProcessBar AssociationProcessDialog;
        
        /// <summary>
        /// False until the first frame of a run arrives; InitialSimulator and TerminateFW reset it
        /// so the first frame after every start launches monitoring again.
        /// </summary>
        private bool isProjectLoaded_;
        
        public string ErrorMessage1 = XMLResourceManager.Default.GetMLString("WNV_SIMULATOR_ERROR_MSG1_50");
        private string errorMessage2 = XMLResourceManager.Default.GetMLString("WNV_SIMULATOR_ERROR_MSG2_50");
        private string errorMessage4 = XMLResourceManager.Default.GetMLString("WNV_SIMULATOR_ERROR_MSG4_50");
        /// <summary>
        /// Set when StartSimulatorMonitor throws; the progress dialogs read it through
        /// IsMonitorWorkCorrectly, and SaveLKRLKDevice skips its error box while it is set.
        /// </summary>
        private bool isMonitorError = false;
        private string errorMessageForSave = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_SAVE_50");
        public string MessageTitle = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");
        /// <summary>
        /// Tag provider rebuilt by every InitialTCESettings call; its symbol table with id -1
        /// becomes the shared SerializationManager table.
        /// </summary>
        private ITagProvider tagManager;
        #endregion

        #region Private Members 
        /// <summary>
        /// Backing field of the lazily created Default instance.
        /// </summary>
        private static SimulatorFormHandler instance;
        /// <summary>
        /// Frame size as the FW sends it, before any rotation; ReceivePictureData sizes its pipe
        /// buffer from these two fields.
        /// </summary>
        private int imageWidth;
        private int imageHeight;
        private SimulatorForm simulatorWindow_;
        private ClientProxyUtility<ISimulatorServerToClient> clientProxy_;
        private ClientProxyUtility<IWindLDRServerToSimulator> clientProxyToWindLDR_;
        /// <summary>
        /// Worker that reads pipe frames; replaced with a new one on each reload because
        /// TerminateBackThread disposes it and sets it to null.
        /// </summary>
        private BackgroundWorker backThread_;
        /// <summary>
        /// Taken from command-line argument 2 and later from the reload dialog; StartFW sends it to
        /// the FW as 1 or 0.
        /// </summary>
        private bool isLoadDeviceData;
        /// <summary>
        /// Taken from command-line argument 3 and later from the reload dialog; when true, saved
        /// device values are deleted before the FW starts.
        /// </summary>
        private bool isClearDeviceData;
        /// <summary>
        /// Local port of the mouse and membrane key listener, chosen in StartFW and passed to the
        /// FW.
        /// </summary>
        private int simulatorMousePort;
        public BackgroundWorker BackThread 
        { 
            get 
            { 
                return backThread_; 
            } 
            set 
            { 
                backThread_ = value; 
            } 
        }

        private SimulatorProjectInfo simulatorProjectInfo_;        
        public ClientProxyUtility<ISimulatorServerToClient> ClientProxy 
        { 
            get 
            { 
                return clientProxy_; 
            } 
            set 
            { 
                clientProxy_ = value; 
            } 
        }
        public SimulatorForm SimulatorWindow 
        { 
            get 
            { 
                return simulatorWindow_; 
            } 
            set 
            { 
                simulatorWindow_ = value; 
            } 
        }
        public int FWProcessID 
        { 
            get 
            { 
                return fwProcessID; 
            } 
            set 
            { 
                fwProcessID = value; 
            } 
        }
        public bool IsProjectLoaded 
        { 
            get 
            { 
                return isProjectLoaded_; 
            } 
            set 
            { 
                isProjectLoaded_ = value; 
            } 
        }
        public SimulatorProjectInfo ProjectInfo 
        { 
            get 
            { 
                return simulatorProjectInfo_; 
            } 
            set 
            { 
                simulatorProjectInfo_ = value; 
            } 
        }
        public bool IsFwStart 
        { 
            get 
            { 
                return isFwStart; 
            } 
            set 
            { 
                isFwStart = value; 
            } 
        }
        private int formTitleWidth;

        public int FormTitleWidth
        {
            get { return formTitleWidth; }
            set { formTitleWidth = value; }
        }
        private int formTitleHeight;

        public int FormTitleHeight
        {
            get { return formTitleHeight; }
            set { formTitleHeight = value; }
        }

        /// <summary>
        /// Counter behind CreateDefaultCaptureName; starts at 0 and is kept only in memory.
        /// </summary>
        private int captureFileNumber;
        /// <summary>
        /// 1 enables SaveDeviceData; read from DEVICE_SAVING/SAVE_DEVICE in
        /// SIMULATORPREFERENCES.INI with 0 as default.
        /// </summary>
        private int saveDeviceFlg;

        public int SaveDeviceFlg
        {
            get { return saveDeviceFlg; }
            set { saveDeviceFlg = value; }
        }
        /// <summary>
        /// Integer zoom factor, the INI ZOOM percentage divided by 100 with integer division, so
        /// 200 gives 2 and 150 gives 1.
        /// </summary>
        private int screenZoom;

        public int ScreenZoom
        {
            get { return screenZoom; }
            set { screenZoom = value; }
        }
        /// <summary>
        /// Base screen size from the configuration; ChangeScreenSizeBySetting returns the image box
        /// to this size at zoom 1.
        /// </summary>
        private Size screenDefaultSize;
        private Size screenDefaultDisplaySize;
        /// <summary>
        /// Latest unscaled frame, owned by this class; zoomed copies are made from it and it is
        /// disposed when the next frame replaces it.
        /// </summary>
        private Bitmap screen100_;
        /// <summary>
        /// Zoom applied on the previous layout pass; the box is enlarged only when screenZoom rises
        /// above it, so sizes are not multiplied twice.
        /// </summary>
        private int latestZoom;

        /// <summary>
        /// Sentinel for ids and handles that are not known yet.
        /// </summary>
        private const int INVAILD = -1;
        #endregion
        /// <summary>
        /// Right edge of the F1 column, refreshed in SetMembraneKeySize; the image box is shifted
        /// right by this amount and the form widened by twice it.
        /// </summary>
        private int memBranebuttonOffsetX;
        public int MembranebuttonOffsetX
        {
            get { return memBranebuttonOffsetX; }
            set { memBranebuttonOffsetX = value; }
        }
        /// <summary>
        /// True only for the GP477R and GP573R OI types; every membrane method checks it or runs
        /// only after it has been set.
        /// </summary>
        private bool isShowMembraneButton = false;
        private ContextMenuStrip membraneRightMenu;
        private ToolStripMenuItem membraneMomentary;
        private ToolStripMenuItem membraneAlternate;
        /// <summary>
        /// Mode of each key, index key number minus 1: 0 is momentary, 1 is alternate; loaded from
        /// and saved to MEMBRANE_SWITCH_SETTINGS.
        /// </summary>
        private int[] membraneCheckState;
        /// <summary>
        /// Key that the next context-menu click or key action applies to; set on every mouse down
        /// and up of a membrane button.
        /// </summary>
        private int currentMembraneKeyNumber;
        /// <summary>
        /// Pressed flag of each of the 12 keys, index key number minus 1; MakeKeyState packs these
        /// into the value sent to the FW.
        /// </summary>
        private bool[] keyPressState;

        private bool isAssociationStarted;
        private System.Windows.Forms.Timer associationTimer;
        /// <summary>
        /// Consecutive ticks on which the peer state query failed; AssociationTimer_Tick stops
        /// association when it reaches 5.
        /// </summary>
        private int associateErrCount;

        /// <summary>
        /// The setter also checks btnWindLDR and disables btnScriptDebugger while associated, so it
        /// must be called on the UI thread.
        /// </summary>
        public bool IsAssociationStarted
        {
            get { return isAssociationStarted; }
            private set 
            {
                isAssociationStarted = value;
                simulatorWindow_.btnWindLDR.Checked = value;
                simulatorWindow_.btnScriptDebugger.Enabled = !value;
            }
        }

        /// <summary>
        /// Starts device monitoring once per run, using data fetched from the main server;
        /// ProgressChanged calls it when the first frame arrives.
        /// </summary>
        public void StartSimulatorMonitor()
        {
            try
            {
                // Skips everything when monitoring is already flagged as running, so repeated
                // calls within one run have no effect.
                if (DeviceCommunicationManager.Default.IsMonitorStart == false)
                {
                    WNVMonitorManager.Instance.MonitorMode = MonitorMode.SIMULATOR_MONITOR_MODE;                    
                    
                    #region Get Monitor Data From Simulator Main Form
                    // Each call opens a new proxy and binary-deserializes the monitor snapshot
                    // that the main server returns.
                    SimulatorMonitorData simulationmMonitorData = WCFSerialization.BinaryDeserializer<SimulatorMonitorData>(Default.ClientProxy.CreateClientProxy().GetMonitorData());                    
                    // AutoMapper converts the simulator-side screen and device dictionaries into
                    // the IScreen and MonitorCDC types WNVMonitorManager works with.
                    WNVMonitorManager.Instance.BaseScreenMonitorDeviceList = AutoMapperHelpCommon.AutoMapperManager.Mapping<Dictionary<SimulatorScreen, Dictionary<string, SimulatorMonitorCDC>>, Dictionary<IScreen, Dictionary<string, MonitorCDC>>>(simulationmMonitorData.BaseScreenMonitorCDCList);
                    WNVMonitorManager.Instance.PopupScreenMonitorDeviceList = AutoMapperHelpCommon.AutoMapperManager.Mapping<Dictionary<SimulatorScreen, Dictionary<string, SimulatorMonitorCDC>>, Dictionary<IScreen, Dictionary<string, MonitorCDC>>>(simulationmMonitorData.PopUpScreenMonitorCDCList);
                    
                    Default.RealTimeBaseScreenNoList = simulationmMonitorData.RealTimeBaseScreenNoList;
                    Default.baseScreenList = AutoMapperHelpCommon.AutoMapperManager.Mapping<List<SimulatorScreen>, List<IScreen>>(simulationmMonitorData.BaseScreens);
                    WNVMonitorManager.Instance.HostMonitorData = new HostMonitorData();
                    // Must follow the two assignments above, because it hands
                    // RealTimeBaseScreenNoList and baseScreenList to MonitorControlHandler by ref.
                    Default.InitialSimulatorMonitorSettings();
                    WNVMonitorManager.Instance.StartSimulatorMonitor(AutoMapperHelpCommon.AutoMapperManager.Mapping<SimulatorCommunicationCDC, CommunicationCDC>(simulationmMonitorData.SimulatorCommunicationCDC));                    

                    // Set only after StartSimulatorMonitor has returned; when anything above
                    // throws, the flag stays false and isMonitorError becomes true.
                    DeviceCommunicationManager.Default.IsMonitorStart = true;
                    #endregion
                    // While the script debugger dialog is visible, the item container menu is
                    // hidden instead of enabling the monitor controls.
                    if (WNVMonitorManager.Instance.ScriptDebuggerDialogHandler.IsScriptDebuggerDialogVisible())
                    {
                        MonitorControlHandler.Instance.HideAndDisableItemContainerMenu();
                    }
                    else
                    {
                        EnableDisableMonitorControls(true);
                    }

                }
            }
            catch (Exception exMonitor)
            {
                // Makes the progress dialogs report a monitor failure through
                // IsMonitorWorkCorrectly; the exception is only logged, not rethrown.
                isMonitorError = true;                
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMonitor.Message, exMonitor.StackTrace, ErrorType.Exception), null);                
            }            
        }

        private void InitialSimulatorMonitorSettings()
        {
            // Hands all navigation controls and btnWindLDR to MonitorControlHandler so it can
            // enable and update them itself.
            MonitorControlHandler.Instance.InitialMonitorCommonControls(simulatorWindow_, simulatorWindow_.btnScreens, simulatorWindow_.btnBatch, simulatorWindow_.btnCustom, simulatorWindow_.btnForward, simulatorWindow_.btnBack, simulatorWindow_.btnFirst, simulatorWindow_.btnLast, simulatorWindow_.btnPrevious, simulatorWindow_.btnNext, simulatorWindow_.textBoxScreenNo,simulatorWindow_.btnWindLDR);
            MonitorControlHandler.Instance.InitialMonitorCommonData(ref RealTimeBaseScreenNoList, ref baseScreenList);
            // Adds one more subscriber on each call; the lambda reads SimulatorMonitorPort when
            // invoked, so it always returns the port of the current run.
            TCPSocketUtility.ToGetMonitorPort += () => { return Default.SimulatorMonitorPort; };
            // Builds a sibling of the temp folder; TempFolderPath C:\Work\Proj\TEMP gives
            // C:\Work\Proj\SIMULATOR\RegMonitor.
            WNVMonitorManager.Instance.MonitorFolderPath = Directory.GetParent(ProjectInfo.SimulatorProjectSettingCDC.TempFolderPath).FullName + Path.DirectorySeparatorChar + "SIMULATOR" + Path.DirectorySeparatorChar + "RegMonitor";
            if (!Directory.Exists(WNVMonitorManager.Instance.MonitorFolderPath))
            {
                Directory.CreateDirectory(WNVMonitorManager.Instance.MonitorFolderPath);
            }
            // Runs after the folder is ensured, so the read happens in a folder that exists.
            WNVMonitorManager.ReadRegMonitorFile();
            // Lets MonitorControlHandler toggle the setting and association buttons without
            // referencing the form directly.
            MonitorControlHandler.Instance.EnableDisableSettingButtonCallBack = EnableDisableSettingButton;
            MonitorControlHandler.Instance.EnableDisableWindLDRButtonCallBack = EnableDisablWindLDRButton;
        }
        private void EnableDisableSettingButton(bool enable)
        {
            simulatorWindow_.btnSetting.Enabled = enable;
        }
        /// <summary>
        /// The parameter controls only the three monitor buttons and btnWindLDR; the screen number
        /// box and the navigation buttons are enabled unconditionally.
        /// </summary>
        private void EnableDisableMonitorControls(bool isMonitorStarted)
        {
            SimulatorWindow.btnScreens.Enabled = isMonitorStarted;
            SimulatorWindow.btnCustom.Enabled = isMonitorStarted;
            SimulatorWindow.btnBatch.Enabled = isMonitorStarted;
            EnableDisablWindLDRButton(isMonitorStarted);
            MonitorControlHandler.Instance.EnableTextBoxScreenNo();

            // Both navigation calls receive the project's default screen number as the starting
            // screen.
            MonitorControlHandler.Instance.EnableButtonFirstPreviousScreen((int)ProjectInfo.SimulatorProjectSettingCDC.DefaultScreen);
            MonitorControlHandler.Instance.EnableButtonNextLastScreen((int)ProjectInfo.SimulatorProjectSettingCDC.DefaultScreen);
        }
        private void EnableDisablWindLDRButton(bool enable)
        {
            // The button is enabled only when enabling is requested and IsbtnWindLDREnabled allows
            // it; false always disables it.
            simulatorWindow_.btnWindLDR.Enabled = enable?IsbtnWindLDREnabled():false;
        }

        private void InitialMonitorDelegate()
        {
            try
            {
                // Wires the callbacks WNVMonitorManager uses to reach the host; callbacks with
                // empty bodies or that return null, false or string.Empty give the monitor nothing
                // for those requests.
                MonitorDelegate.Instance.ToGetMainForm = () => { return SimulatorWindow; };
                MonitorDelegate.Instance.ToSetNVMonitorRibbonButtonItem = (isEnable, btnName) =>
                {
                };                

                MonitorDelegate.Instance.ToChangeTextBoxScreenNo = (screenNo) =>
                {
                    MonitorControlHandler.Instance.ChangeTextBoxScreenNo(screenNo);
                };

                MonitorDelegate.Instance.ToTerminateMonitorMode = () =>
                {
                    // The first termination adds an INI section and marks it registered; later
                    // terminations only update the stored dialog information.
                    if (MonitorManagerCDC.Instance.IsDialogInfoRegisteredInIni)
                    {
                        ConfigurationDataBase.Default.SetMonitorDialogInformation(MonitorManagerCDC.Instance);
                    }
                    else
                    {
                        ConfigurationDataBase.Default.AddSectionToINIFile(MonitorManagerCDC.Instance);
                        MonitorManagerCDC.Instance.IsDialogInfoRegisteredInIni = true;
                    }
                };

                MonitorDelegate.Instance.ToChangeButtonStateForSimulation = (isSimulation) =>
                {
                };

                MonitorDelegate.Instance.ToRestartMonitor = () =>
                {
                };               

                MonitorDelegate.Instance.ToRefreshDeviceListForMonitor = (refreshDeviceList) =>
                {
                };

                MonitorDelegate.Instance.ToRefreshObjectListForMonitor = () =>
                {
                };

                MonitorDelegate.Instance.ToGetIsUsingScroll = () =>
                {
                    return false;
                };

                MonitorDelegate.Instance.ToSetIsUsingScroll = (value) =>
                {
                };

                MonitorDelegate.Instance.ToGetStartWithIni = () =>
                {
                    return false;
                };

                MonitorDelegate.Instance.ToSetStartWithIni = (value) =>
                {
                };   

                MonitorDelegate.Instance.ToInitializeObjectListManager = () =>
                {
                };

                MonitorDelegate.Instance.ToEnableRibbonControls = (isEnable) =>
                {
                };

                MonitorDelegate.Instance.ToGetDrawScreen = (screenNo, screenType) =>
                {
                    return null;
                };

                // Assigns the same main-window callback a second time, with the same result as the
                // first assignment.
                MonitorDelegate.Instance.ToGetMainForm = () => { return SimulatorWindow; };

                MonitorDelegate.Instance.ToGetNetworkSettingList = () =>
                {
                    return null;
                };

                MonitorDelegate.Instance.ToGetCommunicationCDC = () =>
                {
                    return null;
                };

                MonitorDelegate.Instance.ToGetProjectName = () =>
                {
                    return simulatorProjectInfo_.SimulatorProjectSettingCDC.ProjectName;
                };

                MonitorDelegate.Instance.ToGetModifiedStamp = () =>
                {
                    return string.Empty;
                };

                MonitorDelegate.Instance.ToCheckAndAddNewSymbolForCDCDevice = (device) =>
                {
                    // The device text is passed both as tag and as allocation number, with no
                    // comment text.
                    NV3HelperFunctions.CheckAndAddNewSymbol(device, device, string.Empty, SerializationManager.Default.SymbolTable, false);
                };                                

                MonitorDelegate.Instance.ToGetStorageMethodOfNumericData = (deviceName) =>
                {
                    // Maps the project settings to ProjectSettingCDC on every call before asking
                    // for the numeric storage method of the device.
                    return NV3HelperFunctions.GetStorageMethodOfNumericData(AutoMapperHelpCommon.AutoMapperManager.Mapping<SimulatorProjectCDC, ProjectSettingCDC>(simulatorProjectInfo_.SimulatorProjectSettingCDC),deviceName);
                };

                MonitorDelegate.Instance.ToGetStorageMethodOfStringData = () =>
                {
                    return simulatorProjectInfo_.SimulatorProjectSettingCDC.StorageMethodOfStringData;
                };

                MonitorDelegate.Instance.ToGetManufacturer = (externalDeviceId) =>
                {
                    return string.Empty;
                };
                MonitorDelegate.Instance.ToGetMultipleProjectScriptCDC = () =>
                {
                    return null;
                };

                MonitorDelegate.Instance.ToSetProjectModified = (value) =>
                {
                    SetNVProjectModified(value);
                };

                MonitorDelegate.Instance.ToShowScriptManagerDialogForMonitor = (selectedIndex, customMonitorDialog, isSelectButtonEnable) =>
                {
                    // Passes a mapped copy of the script list by ref, so the dialog works on that
                    // copy and changes to it do not reach simulatorProjectInfo_.
                    SortedList<int, WindLDR.ScriptManager.Interfaces.IScript> scriptList = AutoMapperHelpCommon.AutoMapperManager.Mapping<SortedList<int, SimulatorScript>, SortedList<int, WindLDR.ScriptManager.Interfaces.IScript>>(simulatorProjectInfo_.SimulatorScriptList);
                    return ScriptManager.ScriptHelper.Default.ShowScriptManagerDialogForMonitor(ref scriptList, WindLDR.ScriptManager.Enums.ScriptLauncher.MonitorCustom, selectedIndex, customMonitorDialog, isSelectButtonEnable, false, NV3HelperFunctions.ConvertDeviceAddressFromCDCToDisplay);
                };

                MonitorDelegate.Instance.ToGetScriptListWNV = () =>
                {
                    return AutoMapperHelpCommon.AutoMapperManager.Mapping<SortedList<int, SimulatorScript>, SortedList<int, WindLDR.ScriptManager.Interfaces.IScript>>(simulatorProjectInfo_.SimulatorScriptList);
                };
                MonitorDelegate.Instance.ToReportProgress = () =>
                {
                    // Moves the startup bar to 90 only while the dialog is still open and shown;
                    // otherwise the request is ignored.
                    if (!ProcessDialog.IsDisposed && ProcessDialog.Visible)
                    {
                        simulatorWindow_.ToReprotProcessBar(90);
                    }
                };
                MonitorDelegate.Instance.ToSetSimulatorButtonItem = (isChecked, btnName) =>
                {
                    ((ButtonItem)typeof(SimulatorForm).GetField(btnName).GetValue(SimulatorWindow)).Checked = isChecked;
                };

                MonitorDelegate.Instance.ToDisableMonitorFunctionForSimulator = () =>
                {
                    // Disables monitoring controls and the association button at once and clears
                    // the screen number text.
                    SimulatorWindow.btnScreens.Enabled = false;
                    SimulatorWindow.btnCustom.Enabled = false;
                    SimulatorWindow.btnBatch.Enabled = false;
                    SimulatorWindow.textBoxScreenNo.Text = string.Empty;
                    SimulatorWindow.textBoxScreenNo.Enabled = false;
                    SimulatorWindow.btnFirst.Enabled = false;
                    SimulatorWindow.btnLast.Enabled = false;
                    SimulatorWindow.btnForward.Enabled = false;
                    SimulatorWindow.btnBack.Enabled = false;
                    SimulatorWindow.btnPrevious.Enabled = false;
                    SimulatorWindow.btnNext.Enabled = false;
                    SimulatorWindow.btnWindLDR.Enabled = false;
                };
            }
            catch (Exception exmsg)
            {

                // Failures while wiring callbacks are only logged, so callbacks after the failing
                // one stay unassigned.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exmsg.Message, exmsg.StackTrace, ErrorType.Exception), null);
            }

        }
        /// <summary>
        /// Asks the FW over the monitor socket to save device values, and shows an error when its
        /// reply does not echo the command.
        /// </summary>
        private void SaveLKRLKDevice()
        {
            List<byte> replyPara = new List<byte>();
            List<byte> reply = new List<byte>();
            // Frame layout: byte 0x02, command byte 0x32, the save command data, then 0x0D.
            reply.Add(0x02); reply.Add(0x32);
            reply.AddRange(SimulatorConstants.SEND_SAVE_DEVICE_VALUE_COMMAND_DATA);
            reply.Add(0x0D);
            // Sends only when the monitor listener exists; the reply is read only after a
            // successful send.
            if (TCPSocketUtility.tcpListenerMonitor != null && TCPSocketUtility.ServerSend(TCPSocketUtility.tcpListenerMonitor, reply.ToArray()))
            {
                TCPSocketUtility.ServerReceive(TCPSocketUtility.tcpListenerMonitor, ref replyPara);
            }
            // Success means the received bytes equal the sent frame; with no listener or a failed
            // send the reply stays empty and counts as a failure.
            if (!reply.SequenceEqual(replyPara))
            {
                // The error box is skipped after a monitor error or when the FW is gone, since the
                // failure then has another cause.
                if (!this.isMonitorError && this.IsFWProcessExist())
                {
                    MessageBox.Show(errorMessage4, messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #region Initial Form
        /// <summary>
        /// Constructor to initial Simulator
        /// </summary>
        public SimulatorFormHandler()
        {
            // Prepares the worker first, then flags simulator mode and reads the log settings
            // before anything else runs; zoom starts at 1 until the INI is read.
            InitialBackThread();            
            GlobalFunctions.IsSimulatorMode = true;     
            InitialLogConfig();            
            screenZoom = 1;
            latestZoom = 1;            
            // The timer is only created here; it ticks only after EnableAssociationTimer(true).
            InitAssociationTimer();
        }

        #region BackThread Work
        /// <summary>
        /// backThread_DoWork
        /// </summary>
        /// <param name="sender">The instance where the event handler is attached</param>
        /// <param name="e">An System.EventArgs that contains the event data</param>
        /// <Date>2014/9/29</Date>  
        public void backThread_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs on the worker thread; the value reaches the progress dialog through
                // ToReprotProcessBar, which forwards it to ProcessDialog.BackThread.
                simulatorWindow_.ToReprotProcessBar(50);
                // Blocks in the read loop until the worker is cancelled or cleared, so DoWork ends
                // only then.
                ReceivePictureData();

            }
            catch (Exception exmsg)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exmsg.Message, exmsg.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// backThread_ProgressChanged
        /// </summary>
        /// <param name="sender">The instance where the event handler is attached</param>
        /// <param name="e">An System.EventArgs that contains the event data</param>
        /// <Date>2014/9/29</Date>
        private void backThread_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // Only ReportProgress(1, bitmap) in ReceivePictureData passes a state object, so a
                // null state carries no frame.
                if (e.UserState != null)
                {
                    // Keeps the outgoing image and frame so both can be disposed once the new ones
                    // are shown.
                    Image oldImage = SimulatorWindow.imageBox.Image;
                    Bitmap oldScreen = screen100_;
                    screen100_ = (Bitmap)e.UserState;

                    // Change imageBox's size
                    SimulatorWindow.imageBox.Image = (Image)((screenZoom > 1) ? BitmapConverter.ChangeImageSize(screen100_, screenZoom) : screen100_);
                    // At zoom 1 the old image and old frame are the same object, so this check
                    // stops it from being disposed twice.
                    if (oldImage != null && oldImage != oldScreen)
                    {
                        oldImage.Dispose();
                    }
                    if (oldScreen != null)
                    {
                        oldScreen.Dispose();
                    }

                    // Monitoring starts on the first frame of a run and only while the startup
                    // dialog exists; progress goes 75, then 100 after StartSimulatorMonitor
                    // returns.
                    if (!ProcessDialog.IsDisposed)
                    {
                        if (!IsProjectLoaded && BackThread != null)
                        {
                            SimulatorWindow.ToReprotProcessBar(75);
                            IsProjectLoaded = true;
                            Default.StartSimulatorMonitor();
                            SimulatorWindow.ToReprotProcessBar(100);
                        }
                    }

                }
            }
            catch (Exception exmsg)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exmsg.Message, exmsg.StackTrace, ErrorType.Exception), null);
            }


        }
        #endregion

        /// <summary>
        /// Instance
        /// </summary>
        /// <Date>2014/9/29</Date>
        public static SimulatorFormHandler Default
        {
            // Lazily creates the single instance on first access; its members are used through
            // Default, including from WCF calls.
            get { return instance ?? (instance = new SimulatorFormHandler()); }
        }

        /// <summary>
        /// Initial BackgroundWorker
        /// </summary>
        /// <Date>2014/9/29</Date>
        private void InitialBackThread()
        {
            //Initial BackgroundWorker
            BackThread = new BackgroundWorker();
            // Progress reporting carries frames to the UI, and cancellation lets
            // TerminateBackThread end the read loop.
            BackThread.WorkerReportsProgress = true;
            BackThread.WorkerSupportsCancellation = true;
            // These handlers run again for every new worker that InitialBackThread creates on
            // reload.
            BackThread.DoWork += new DoWorkEventHandler(backThread_DoWork);
            BackThread.ProgressChanged += new ProgressChangedEventHandler(backThread_ProgressChanged);
        }

        /// <summary>
        /// Terminate BackgroundWorker
        /// </summary>
        private void TerminateBackThread()
        {
            // CancelAsync sets CancellationPending and Dispose does not stop the thread; the read
            // loop exits after its current read returns, when it sees null or cancellation.
            if (BackThread != null)
            {
                BackThread.CancelAsync();                
                BackThread.Dispose();
                BackThread = null;
            }
        }
        #region CommandLine
        /// <summary>
        /// Get Command Line Parameter
        /// </summary>
        public void GetCommandLineParameter()
        {
            // Reads arguments only when at least three follow the executable path; otherwise
            // handle and flags keep their defaults.
            if (Environment.GetCommandLineArgs().Length > 3)
            {
                NV4WindowHandle = Environment.GetCommandLineArgs()[1];
                // "1" means true and any other number false; non-numeric text makes
                // Convert.ToInt16 throw.
                isLoadDeviceData = (Convert.ToInt16(Environment.GetCommandLineArgs()[2]) == 1);
                isClearDeviceData = (Convert.ToInt16(Environment.GetCommandLineArgs()[3]) == 1);
            }
        }
        #endregion

        /// <summary>
        /// Initial Configuration
        /// </summary>
        /// <Date>2015/11/05</Date>
        public void  InitialConfigurationAndForm(int simulatorHandle)
        {
            // Opens a proxy to the main server and deserializes the project data every later step
            // uses, so it has to run first.
            ISimulatorServerToClient proxy = ClientProxy.CreateClientProxy();
            // get project data                
            simulatorProjectInfo_ = WCFSerialization.BinaryDeserializer<SimulatorProjectInfo>(proxy.GetNVProjectData());
            
            // Sends this process id and window handle on a pool thread without waiting, so setup
            // goes on even when that call is slow.
            Task.Factory.StartNew(() => proxy.SetSimulatorInfo(Process.GetCurrentProcess().Id, simulatorHandle));

            // initial auto mapper
            AutoMapperHelp.AutoMapperDelegate.Instance.InitializeAutoMapperManager();
            // Mappings must be ready before InitializeConfigurationDataFromT2F, which maps the
            // project settings.
            AutoMapperHelpCommon.AutoMapperManager.InitialMapping();
            //initial configuration and transfer data from T2F
            InitializeConfigurationDataFromT2F();            

            // Membrane layout must precede sizing, because InitialImageAndWindowSize uses
            // memBranebuttonOffsetX and isShowMembraneButton.
            InitialMembraneKeyAndLayout();
            InitialImageAndWindowSize(false);            
        }

        public void InitialSimulator()
        {           
            // Creates ProcessDialog, which the later ReportProgress call and the worker need.
            InitialProcessBar();
            // Posting ShowDialog lets this method finish before the modal loop starts; the dialog
            // appears once control returns to the message loop.
            SimulatorWindow.BeginInvoke(new System.Action(() =>
            {
                ProcessDialog.ShowDialog();
            }));
            SimulatorWindow.HelpButtonClicked += WindOINV3.CDC.Helper.HelpBtnClicked.Invoke;
            MultiLanguage.Default.UpdateStrings(SimulatorWindow);
            // Clears the flag so the first frame of this run starts monitoring.
            DeviceCommunicationManager.Default.IsMonitorStart = false;
            ConfigurationDataBase.Default.GetMonitorDialogInformation();
            
            // Callbacks must exist before StartSimulatorMonitor can run on the first frame.
            InitialMonitorDelegate();            
            IsProjectLoaded = false;
            // Builds the symbol table and tag comment editor from the project devices before the
            // FW starts.
            InitialTCESettings();
            // Sets the startup bar to 10; StartSimulator later reports 20.
            ProcessDialog.BackThread.ReportProgress(10);     
            
            // A clear request wipes saved device values and flags the project as modified through
            // the main server.
            if(isClearDeviceData)
            {                
                // The device folder may not exist yet if no values were ever saved.
                if (Directory.Exists(GetProjectDeviceFilePath()))
                {
                    Directory.Delete(GetProjectDeviceFilePath(), true);
                }
                SetNVProjectModified(true);
            }
        }

        public void StartSimulator()
        {            
            // StartFW creates the drawing pipe name and ports that the reader loop needs, so it
            // runs before RunWorkerAsync.
            StartFW();
            ProcessDialog.BackThread.ReportProgress(20);
            // Throws if the worker is already busy; ReStartFW calls this only after
            // InitialBackThread has made a new worker.
            BackThread.RunWorkerAsync();
        }

        private void InitialProcessBar()
        {
            // DialogType must be set before CreateDialog, because the factory builds whatever type
            // it currently holds.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.SimulatorProcessBar;
            ProcessDialog = (SimulatorProcessBar)DialogFactory.Default.CreateDialog();
            // Every call adds another subscriber to ToReprotProcessBar; each forwards to whatever
            // ProcessDialog refers to when invoked.
            SimulatorWindow.ToReprotProcessBar += (progress) =>
            {
                ProcessDialog.BackThread.ReportProgress(progress);
            };
            // The dialog polls these two callbacks to learn whether the FW process and monitoring
            // still work.
            ProcessDialog.IsFWProcessWorkCorrectly += () =>
            {
                return this.IsFWProcessExist();
            };
            ProcessDialog.IsMonitorWorkCorrectly += () =>
            {
                return !isMonitorError;
            };
            string errMsg1 = ErrorMessage1;
            string errMsg2 = errorMessage2;            
            // Initial receives the project's OI type together with the two error texts.
            ProcessDialog.Initial(SimulatorWindow, errMsg1, errMsg2, simulatorProjectInfo_.SimulatorProjectSettingCDC.ProjectOIType);            
        }
        #endregion

        #region Simulator Function

        
        /// <summary>
        /// ReceiveBitmapData
        /// </summary>
        /// <Date>2014/9/29</Date>
        private void ReceivePictureData()
        {
            try
            {                
                // Reads frames from the drawing pipe until cancelled and reports each complete one
                // as a bitmap.
                List<byte> inputData = new List<byte>();
                int bufferSize = 0;
                // Bytes per pixel: 3 for 24-bit OI types, else 2; a 480×272 16-bit screen gives
                // 261,120 bytes per frame.
                if(CurrentOITypeHelper.Instance.CurrentOIType.Is24bitSupport())
                {
                    bufferSize = imageWidth * imageHeight * 3;
                }
                else
                {
                    bufferSize = imageWidth * imageHeight * 2;
                }
                // Checks the property each time, so TerminateBackThread setting it to null also
                // ends the loop.
                while ((null != BackThread) && !BackThread.CancellationPending)
                {
                    inputData.Clear();
                    // Reads up to bufferSize bytes into inputData; only a read of exactly that
                    // size is treated as a frame.
                    NamedPipedUtility.ReadMessageFromClient(drawingPipedServerName, ref inputData, bufferSize);
                    
                    // A short or oversized read is logged and skipped, and the loop reads again.
                    if ((null != inputData) && (inputData.Count == bufferSize))
                    {
                        Bitmap currentImage = null;
                        if (CurrentOITypeHelper.Instance.CurrentOIType.Is24bitSupport())
                        {
                            currentImage = PictureDataAnalyzer.Create24bppPicture(inputData, imageWidth, imageHeight);
                        }
                        else
                        {                            
                            currentImage = PictureDataAnalyzer.Create565Picture(inputData, imageWidth, imageHeight);
                        }
                        // Rotates the frame in place to the installation orientation before it is
                        // handed to the UI.
                        RotateBitmap(simulatorProjectInfo_.SimulatorProjectSettingCDC, currentImage);
                        // Checked again because the worker may have been cleared during the read
                        // and conversion.
                        if (null != BackThread)
                        {
                            BackThread.ReportProgress(1, currentImage);      // Call back to the main form and delegate to draw picture
                        }
                    }
                    else
                    {
                        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog("Picture size is not correct.", "Simulator screen picture error", ErrorType.Exception), null);
                    }
                }
            }
            catch (Exception exmsg)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exmsg.Message, exmsg.StackTrace, ErrorType.Exception), null);
            }
        }

        private void RotateBitmap(SimulatorProjectCDC projectSetting, Bitmap picture)
        {
            // Rotation by 270 uses Rotate270FlipNone and vertical uses Rotate90FlipNone; other
            // installation types keep the frame as received.
            if (projectSetting.InstallationType == eInstallationType.E_ROTATE_BY_270_INSTALLATION)
            {
                picture.RotateFlip(RotateFlipType.Rotate270FlipNone);
            }
            else if (projectSetting.InstallationType == eInstallationType.E_VERTICAL_INSTALLATION)
            {
                picture.RotateFlip(RotateFlipType.Rotate90FlipNone);
            }
        }
        /// <summary>
        /// Initial log configuration
        /// </summary>
        private void InitialLogConfig()
        {
            // Loads the logging settings from the INI before anything can log, and marks the
            // process as WNV4.
            ErrorLogHandler.Instance.ReadValuesFromIniFile();
            GlobalFunctions.IsWNV4 = true;

        }

        #region Form Resource Setting
        #region Send Mouse Data To Simulator
        /// <summary>
        /// Send mouse X,Y and click status to simulator
        /// </summary>
        ///<param name="mouseInfo">mouse information</param>
        ///<param name="rect">picture size</param>
        ///<returns>None</returns>
        public void SendMouseData(MouseInfo mouseInfo,Rectangle rect)
        {
            try
            {
                // Converts the coordinates to the FW frame layout first, so rotation and zoom are
                // undone before sending.
                AdjustMouseXY(ref mouseInfo, rect);

                // Sends the "click|X|Y" text built by MouseInfo.ToString, encoded as UTF-8.
                byte[] reply = System.Text.Encoding.UTF8.GetBytes(mouseInfo.ToString());
                List<byte> replyPara = new List<byte>();
                replyPara.Add((byte)2); replyPara.Add((byte)49);  // PK info, PK1 = 49
                replyPara.AddRange(reply);
                replyPara.Add((byte)13);
                // Goes to the mouse listener, whose port StartFW passed to the FW; send failures
                // that throw are logged.
                TCPSocketUtility.ServerSend(TCPSocketUtility.tcpListenerMouseInfo, replyPara.ToArray());
            }
            catch (Exception exmsg)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exmsg.Message, exmsg.StackTrace, ErrorType.Exception), null);
            }
        }

       
        private void AdjustMouseXY(ref MouseInfo mouseInfo, Rectangle rect)
        {
            // Swaps the axes for rotated installations, mirrors one axis against rect, and halves
            // for zoom; (100,50) at 270 with rect height 480 becomes (430,100).
            int converter = 0;
            eInstallationType installationType = simulatorProjectInfo_.SimulatorProjectSettingCDC.InstallationType;
            if (installationType == eInstallationType.E_ROTATE_BY_270_INSTALLATION)
            {
                converter = mouseInfo.X;
                mouseInfo.X = mouseInfo.Y;
                mouseInfo.Y = converter;
                // At 270 the swapped X is mirrored against the rect height.
                mouseInfo.X = rect.Height - mouseInfo.X;
            }
            else if (installationType == eInstallationType.E_VERTICAL_INSTALLATION)
            {
                converter = mouseInfo.X;
                mouseInfo.X = mouseInfo.Y;
                mouseInfo.Y = converter;
                // For vertical installation the swapped Y is mirrored against the rect width;
                // (100,50) with width 272 becomes (50,172).
                mouseInfo.Y = rect.Width - mouseInfo.Y;
            }
            // Any zoom above 1 halves both coordinates with integer division, after rotation.
            if (screenZoom > 1)
            {
                mouseInfo.X /= 2;
                mouseInfo.Y /= 2;
            }  
        }
        #endregion

        #region Server Method, Process
        /// <summary>
        /// Start the Simulator FW
        /// </summary>
        /// <Date>2013/10/9</Date>
        public void StartFW()
        {
            try
            {
                // Builds the full launch description of the FW process and starts it; any failure
                // is logged and leaves FWProcessID unchanged.
                ISimulatorServerToClient proxy = ClientProxy.CreateClientProxy();
                int simulatorScriptId = 0;
                int simulatorBreakpointId = 0;
                // Pipe names include this window's handle, tying them to this window.
                drawingPipedServerName = "SimulatorDrawing" + simulatorWindow_.Handle.ToString();                
                // The mouse listener starts before launch, so it is already listening when the FW
                // starts.
                simulatorMousePort = TCPSocketUtility.CheckAndCreateAutoPort(8011);                
                TCPSocketUtility.StartServerListening("127.0.0.1", simulatorMousePort, ServerType.MouseInfoServer);
                // The monitor port is only chosen here; it reaches TCPSocketUtility through the
                // ToGetMonitorPort callback.
                SimulatorMonitorPort = TCPSocketUtility.CheckAndCreateAutoPort(8012);                
                // The FW executable is expected next to this application's executable.
                string simulatorWindowsPath = Directory.GetParent(Application.ExecutablePath).FullName + Path.DirectorySeparatorChar + "WindOINV4.SimulatorFWBoot.exe";                
                #region Breakpoint and Debugger
                // Debugger pipe names follow the same handle-based rule as the drawing pipe.
                WindLDR.ScriptManager.ScriptHandler.Instance.ReceiveDebugPipeName = "ReceiveDebuggerPipe" + simulatorWindow_.Handle.ToString();                
                WindLDR.ScriptManager.ScriptHandler.Instance.SendScriptDebugPipeName = "SendDebuggerPipe" + simulatorWindow_.Handle.ToString();                
                // Breakpoint files go to DEBUGGER\SCRIPT under the temp folder.
                WindLDR.ScriptManager.ScriptHandler.Instance.SaveBPFilePath = Default.ProjectInfo.SimulatorProjectSettingCDC.TempFolderPath + Path.DirectorySeparatorChar + "DEBUGGER\\SCRIPT";                
                // Loads the debug state of each script from the main server before the breakpoint
                // tables are filled below.
                WindLDR.ScriptManager.ScriptHandler.Instance.InitScriptDebugInfoCDCDic(proxy.GetScriptDebugInfoCDCData(), ProjectInfo.SimulatorScriptList);
                MonitorControlHandler.Instance.InitScriptDebuggerDialog();
                #endregion

                CommonDataForFW.ProjectInfo projInfo = new CommonDataForFW.ProjectInfo();
                projInfo.NVProjectPath = GetSimulatorProjectDataPath();                
                projInfo.DriveInfoPath = simulatorDriverPath;
                projInfo.TCPIPAddress = "127.0.0.1";
                projInfo.TCPIPPortForMouseClick = simulatorMousePort;
                projInfo.TCPIPPortForMonitor = SimulatorMonitorPort;   
                projInfo.NVOIType = (short)simulatorProjectInfo_.SimulatorProjectSettingCDC.ProjectOIType;
                projInfo.NVProjectName = simulatorProjectInfo_.SimulatorProjectSettingCDC.ProjectName;
                // Reads exactly four driver names; fewer than four throws and the FW is not
                // launched.
                projInfo.DriverName1 = driverNameList[0];
                projInfo.DriverName2 = driverNameList[1];
                projInfo.DriverName3 = driverNameList[2];
                projInfo.DriverName4 = driverNameList[3];
                // Adds a trailing separator so the FW gets a folder path.
                projInfo.DevicePath = GetProjectDeviceFilePath() + Path.DirectorySeparatorChar;
                projInfo.IsLoadDeviceData = isLoadDeviceData ? 1 : 0;
                projInfo.NamedPipeDrawingServerName = drawingPipedServerName;

                projInfo.NamedPipeScriptDebuggerReceiveServerName = WindLDR.ScriptManager.ScriptHandler.Instance.ReceiveDebugPipeName;
                projInfo.NamedPipeScriptDebuggerSendServerName = WindLDR.ScriptManager.ScriptHandler.Instance.SendScriptDebugPipeName;

                // 16 script slots and 320 breakpoint slots, 20 per script; every unused slot holds
                // -1.
                projInfo.SelectedScripID = new int[16];
                projInfo.BreakPoints = new int[320];
                for (int i = 0; i < 16; i++)
                {
                    projInfo.SelectedScripID[i] = -1;
                }
                for (int index = 0; index < projInfo.BreakPoints.Length; index++)
                {
                    projInfo.BreakPoints[index] = -1;
                }
                // Breakpoints are sent only when a reload with debugging was requested; otherwise
                // all slots stay -1.
                if (ScriptHandler.Instance.IsSimulateReload)
                {
                    foreach (KeyValuePair<int, ScriptManager.CDC.ScriptDebugInfoCDC> item in ScriptHandler.Instance.ScriptDebugInfoDictionary)
                    {
                        // Invalid breakpoints are removed and the rest attached to the debug code
                        // before their start bytes are collected.
                        ScriptHandler.RemoveInvaildBreakpoints(item.Value);
                        if (item.Value.IsDebugEnabled)
                        {
                            ScriptHandler.AttachBreakPointsToDebugCode(item.Value);
                            // Each debugged script takes the next script slot in dictionary order.
                            projInfo.SelectedScripID[simulatorScriptId++] = item.Value.ScriptID;
                            List<ScriptManager.CDC.ScriptDebugCodeCDC> breakpointList = item.Value.ScriptDebugCodeCDCList.FindAll(item2 => item2.IsBreakPoint);
                            int count = 0;
                            foreach (ScriptManager.CDC.ScriptDebugCodeCDC breakpoint in breakpointList)
                            {
                                // Each breakpoint's StartByte fills the next breakpoint slot.
                                projInfo.BreakPoints[simulatorBreakpointId++] = breakpoint.StartByte;
                                count++;
                            }
                            // Pads to 20 slots per script, so script n starts at slot 20n; a
                            // script with 3 breakpoints fills slots 0–2 and skips to 20.
                            while(count < 20)
                            {
                                count++;
                                simulatorBreakpointId++;
                            }
                        }
                    }
                }

                // The whole settings object travels as one Base64 command-line argument of
                // binary-serialized data.
                string arg = Convert.ToBase64String(WCFSerialization.BinarySerializer<CommonDataForFW.ProjectInfo>(projInfo).ToArray());
                // Only the process id is kept; the Process object is not stored.
                Process processFW = Process.Start(simulatorWindowsPath, arg);
                FWProcessID = processFW.Id;
            }
            catch (Exception exmsg)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exmsg.Message, exmsg.StackTrace, ErrorType.Exception), null);
            }
        }
       
        public void ClearTCPServer()
        {
            // Closes every TCP server TCPSocketUtility started, including the mouse and monitor
            // listeners.
            TCPSocketUtility.CloseAndStopTCPServer();            
        }
        /// <summary>
        /// Kill Process
        /// </summary>
        /// <Date>2013/10/9</Date>
        public void CloseFWProcess()
        {
            try
            {
                 // Scans all processes for the stored id; an id of -1 matches none, and any
                 // exception, such as a process already gone, is ignored.
                 Process FWProcess = System.Diagnostics.Process.GetProcesses().FirstOrDefault(p => p.Id == FWProcessID);
                 if (FWProcess != null)
                 {
                     FWProcess.Kill();
                 }
            }
            catch
            {
                // Do nothing
            }
        }
        #endregion

        #region Form Resource Method 
        /// <summary>
        /// Set FORM, IMAGE Information
        /// </summary>
        /// <Date>2013/12/4</Date>
        private void InitialImageAndWindowSize(bool isReload)
        {
            // Reads the INI preferences, then sizes the image box, membrane keys and form;
            // isReload forces the zoom to be applied again.
            saveDeviceFlg = ConfigurationDataBase.Default.GetValueForIniFile("SIMULATORPREFERENCES.INI", "DEVICE_SAVING", "SAVE_DEVICE", 0);
            // Default 100 gives zoom 1.
            screenZoom = ConfigurationDataBase.Default.GetValueForIniFile("SIMULATORPREFERENCES.INI", "SCREEN_SIZE", "ZOOM", 100) / 100;
            // Resets the image box to the base size before any zoom is applied.
            screenDefaultSize = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen");
            SimulatorWindow.imageBox.Size = screenDefaultSize;
            // Rotated installations swap width and height, because frames arrive unrotated; a
            // 272×480 base screen expects 480×272 frames.
            if (ProjectSettingCDC.StaticInstallationForScreenData == eInstallationType.E_VERTICAL_INSTALLATION || ProjectSettingCDC.StaticInstallationForScreenData == eInstallationType.E_ROTATE_BY_270_INSTALLATION)
            {
                imageWidth = screenDefaultSize.Height;
                imageHeight = screenDefaultSize.Width;
            }
            else
            {
                imageWidth = screenDefaultSize.Width;
                imageHeight = screenDefaultSize.Height;
            }

            // Multiplies the box only when zoom rose or on reload; 480×272 at zoom 2 becomes
            // 960×544 with 160×90 keys.
            if ((screenZoom > latestZoom) || isReload)
            {
                simulatorWindow_.imageBox.Width = simulatorWindow_.imageBox.Width * screenZoom;
                simulatorWindow_.imageBox.Height = simulatorWindow_.imageBox.Height * screenZoom;
                SetMembraneKeySize(screenZoom);
            }
            // Places the image box after the key sizes, since its X is the key column's right
            // edge.
            SetImageBoxAndMembraneKeyLocation();

            // The form size is taken from the final box size and stored for later use.
            screenDefaultDisplaySize = GetScreenDisplaySize();
            simulatorWindow_.Width = screenDefaultDisplaySize.Width;
            simulatorWindow_.Height = screenDefaultDisplaySize.Height;
            latestZoom = screenZoom;
        }

        public void ChangeScreenSizeBySetting()
        {
            // Applies a new screenZoom to the current frame and layout; meant to run after the
            // ScreenZoom property has been set.
            Bitmap bmp = null;
            if (screenZoom > 1)
            {
                // Makes a scaled copy of the unscaled frame; screen100_ itself stays the source.
                bmp = BitmapConverter.ChangeImageSize(screen100_, screenZoom); // For Zoom
                // The box grows only when zoom rose; at the same zoom only the image is replaced.
                if (screenZoom > latestZoom)
                {
                    simulatorWindow_.imageBox.Width = simulatorWindow_.imageBox.Width * screenZoom;
                    simulatorWindow_.imageBox.Height = simulatorWindow_.imageBox.Height * screenZoom;
                    SetMembraneKeySize(screenZoom);
                    SetImageBoxAndMembraneKeyLocation();
                    Size displaySize = GetScreenDisplaySize();
                    simulatorWindow_.Width = displaySize.Width;
                    simulatorWindow_.Height = displaySize.Height;
                }
                simulatorWindow_.imageBox.Image = bmp;
            }
            else
            {
                // Zoom 1 restores the base box size and shows the unscaled frame directly.
                simulatorWindow_.imageBox.Width = screenDefaultSize.Width;
                simulatorWindow_.imageBox.Height = screenDefaultSize.Height;
                SetMembraneKeySize(screenZoom);
                SetImageBoxAndMembraneKeyLocation();
                screenDefaultDisplaySize = GetScreenDisplaySize();
                simulatorWindow_.Width = screenDefaultDisplaySize.Width;
                simulatorWindow_.Height = screenDefaultDisplaySize.Height;
                simulatorWindow_.imageBox.Image = screen100_;
            }
            latestZoom = screenZoom;
        }

        private Size GetScreenDisplaySize()
        {
            // Width is the box plus two frame edges plus 20, unless MinimumSize.Width is larger;
            // box 480, edge 8, minimum 400 gives 516.
            int formWidth = ((simulatorWindow_.MinimumSize.Width < (simulatorWindow_.imageBox.Width + (2 * formTitleWidth))) ? (simulatorWindow_.imageBox.Width + (2 * formTitleWidth) + 20)
                : simulatorWindow_.MinimumSize.Width);
            if (isShowMembraneButton)
            {
                // With membrane keys the form widens by both key columns when they do not fit; an
                // offset of 80 adds 160.
                if (simulatorWindow_.imageBox.Width + (2 * formTitleWidth + 2 * memBranebuttonOffsetX) > formWidth)
                {
                    formWidth += memBranebuttonOffsetX * 2;
                }
            }
            // Height adds title, menu panel, one edge and 20; box 272, title 30, panel 40, edge 8
            // gives 370.
            int formHeight = (simulatorWindow_.imageBox.Height + formTitleHeight + simulatorWindow_.panelMenu.Height + formTitleWidth + 20);
            return new Size(formWidth, formHeight);
        }

        #region  membrane key
        /// <summary>
        /// initial membrane key and layout
        /// </summary>
        private void InitialMembraneKeyAndLayout()
        {
            // Membrane keys exist only for GP477R and GP573R; for other types the rest of this
            // method is skipped.
            isShowMembraneButton = (simulatorProjectInfo_.SimulatorProjectSettingCDC.ProjectOIType == eOIType.GP477R || simulatorProjectInfo_.SimulatorProjectSettingCDC.ProjectOIType == eOIType.GP573R);
            if (isShowMembraneButton)
            {
                simulatorWindow_.btnF1.Visible = true;
                simulatorWindow_.btnF2.Visible = true;
                simulatorWindow_.btnF3.Visible = true;
                simulatorWindow_.btnF4.Visible = true;
                simulatorWindow_.btnF5.Visible = true;
                simulatorWindow_.btnF6.Visible = true;
                simulatorWindow_.btnF7.Visible = true;
                simulatorWindow_.btnF8.Visible = true;
                simulatorWindow_.btnF9.Visible = true;
                simulatorWindow_.btnF10.Visible = true;
                simulatorWindow_.btnF11.Visible = true;
                simulatorWindow_.btnF12.Visible = true;

                // Mouse down and up both feed MembraneKeyAction, so momentary keys can send a
                // press and a release.
                simulatorWindow_.btnF1.MouseDown += new MouseEventHandler(MembraneKey_MouseDown);
                simulatorWindow_.btnF2.MouseDown += new MouseEventHandler(MembraneKey_MouseDown);
                simulatorWindow_.btnF3.MouseDown += new MouseEventHandler(MembraneKey_MouseDown);
                simulatorWindow_.btnF4.MouseDown += new MouseEventHandler(MembraneKey_MouseDown);
                simulatorWindow_.btnF5.MouseDown += new MouseEventHandler(MembraneKey_MouseDown);
                simulatorWindow_.btnF6.MouseDown += new MouseEventHandler(MembraneKey_MouseDown);
                simulatorWindow_.btnF7.MouseDown += new MouseEventHandler(MembraneKey_MouseDown);
                simulatorWindow_.btnF8.MouseDown += new MouseEventHandler(MembraneKey_MouseDown);
                simulatorWindow_.btnF9.MouseDown += new MouseEventHandler(MembraneKey_MouseDown);
                simulatorWindow_.btnF10.MouseDown += new MouseEventHandler(MembraneKey_MouseDown);
                simulatorWindow_.btnF11.MouseDown += new MouseEventHandler(MembraneKey_MouseDown);
                simulatorWindow_.btnF12.MouseDown += new MouseEventHandler(MembraneKey_MouseDown);

                simulatorWindow_.btnF1.MouseUp += new MouseEventHandler(MembraneKey_MouseUp);
                simulatorWindow_.btnF2.MouseUp += new MouseEventHandler(MembraneKey_MouseUp);
                simulatorWindow_.btnF3.MouseUp += new MouseEventHandler(MembraneKey_MouseUp);
                simulatorWindow_.btnF4.MouseUp += new MouseEventHandler(MembraneKey_MouseUp);
                simulatorWindow_.btnF5.MouseUp += new MouseEventHandler(MembraneKey_MouseUp);
                simulatorWindow_.btnF6.MouseUp += new MouseEventHandler(MembraneKey_MouseUp);
                simulatorWindow_.btnF7.MouseUp += new MouseEventHandler(MembraneKey_MouseUp);
                simulatorWindow_.btnF8.MouseUp += new MouseEventHandler(MembraneKey_MouseUp);
                simulatorWindow_.btnF9.MouseUp += new MouseEventHandler(MembraneKey_MouseUp);
                simulatorWindow_.btnF10.MouseUp += new MouseEventHandler(MembraneKey_MouseUp);
                simulatorWindow_.btnF11.MouseUp += new MouseEventHandler(MembraneKey_MouseUp);
                simulatorWindow_.btnF12.MouseUp += new MouseEventHandler(MembraneKey_MouseUp);
                // Labels start with a blank prefix; InitialMembraneKeyMenu then marks the keys
                // saved as alternate with "*".
                simulatorWindow_.btnF1.Text = GetMembraneButtonText(GetMembraneKeyNumber(simulatorWindow_.btnF1.Name), false);
                simulatorWindow_.btnF2.Text = GetMembraneButtonText(GetMembraneKeyNumber(simulatorWindow_.btnF2.Name), false);
                simulatorWindow_.btnF3.Text = GetMembraneButtonText(GetMembraneKeyNumber(simulatorWindow_.btnF3.Name), false);
                simulatorWindow_.btnF4.Text = GetMembraneButtonText(GetMembraneKeyNumber(simulatorWindow_.btnF4.Name), false);
                simulatorWindow_.btnF5.Text = GetMembraneButtonText(GetMembraneKeyNumber(simulatorWindow_.btnF5.Name), false);
                simulatorWindow_.btnF6.Text = GetMembraneButtonText(GetMembraneKeyNumber(simulatorWindow_.btnF6.Name), false);
                simulatorWindow_.btnF7.Text = GetMembraneButtonText(GetMembraneKeyNumber(simulatorWindow_.btnF7.Name), false);
                simulatorWindow_.btnF8.Text = GetMembraneButtonText(GetMembraneKeyNumber(simulatorWindow_.btnF8.Name), false);
                simulatorWindow_.btnF9.Text = GetMembraneButtonText(GetMembraneKeyNumber(simulatorWindow_.btnF9.Name), false);
                simulatorWindow_.btnF10.Text = GetMembraneButtonText(GetMembraneKeyNumber(simulatorWindow_.btnF10.Name), false);
                simulatorWindow_.btnF11.Text = GetMembraneButtonText(GetMembraneKeyNumber(simulatorWindow_.btnF11.Name), false);
                simulatorWindow_.btnF12.Text = GetMembraneButtonText(GetMembraneKeyNumber(simulatorWindow_.btnF12.Name), false);
                currentMembraneKeyNumber = GetMembraneKeyNumber("F1");
                // The menu setup also creates keyPressState, which key actions need.
                InitialMembraneKeyMenu();
                // Offset is taken after the buttons are shown, from F1's current right edge.
                memBranebuttonOffsetX = simulatorWindow_.btnF1.Right;
            }
        }
        /// <summary>
        /// initial membrane key menu
        /// </summary>
        private void InitialMembraneKeyMenu()
        {
            // Builds the momentary/alternate menu and loads each key's saved mode.
            membraneRightMenu = new ContextMenuStrip();
            membraneMomentary = new ToolStripMenuItem(XMLResourceManager.Default.GetMLString("WNV_SIMULATOR_MENU_MOMENTARY_MESSAGE_50"));
            membraneAlternate = new ToolStripMenuItem(XMLResourceManager.Default.GetMLString("WNV_SIMULATOR_MENU_ALTERNATE_MESSAGE_50"));
            membraneRightMenu.Items.Add(membraneMomentary);
            membraneRightMenu.Items.Add(membraneAlternate);
            // Always 12 entries, one per key F1 to F12.
            membraneCheckState = new int[12];
            for (int i = 0; i < membraneCheckState.Length; i++)
            {
                int keyNumber = i + 1;
                // Missing INI entries default to 0, which is momentary.
                membraneCheckState[i] = ConfigurationDataBase.Default.GetValueForIniFile("SIMULATORPREFERENCES.INI", "MEMBRANE_SWITCH_SETTINGS", "F" + keyNumber.ToString(), 0);
                if (membraneCheckState[i] == 1)
                {                    
                    // Searches only the form's direct children by name, so the buttons must sit
                    // directly on the form to be relabelled.
                    var control = simulatorWindow_.Controls.Find("btnF" + keyNumber.ToString(), false).FirstOrDefault();
                    if (control != null)
                    {
                        ((Button)control).Text = GetMembraneButtonText(keyNumber, true);
                    }

                }
            }

            membraneMomentary.Click += new EventHandler(MembraneMomentary_Click);
            membraneAlternate.Click += new EventHandler(MembraneAlternate_Click);
            // All keys start released in every new setup.
            keyPressState = new bool[12];
        }

        /// <summary>
        /// save membrane key menu seting
        /// </summary>
        public void SaveMembraneKeyMenu()
        {
            // Only OI types with membrane keys have state to save.
            if (isShowMembraneButton)
            {                
                for (int i = 0; i < membraneCheckState.Length; i++)
                {
                    ConfigurationDataBase.Default.SetValueForIniFile("SIMULATORPREFERENCES.INI", "MEMBRANE_SWITCH_SETTINGS", "F" + (i + 1).ToString(), membraneCheckState[i]);
                }
                // Writes each key's mode, then refreshes the INI so the saved settings take
                // effect.
                ConfigurationDataBase.Default.RefreshIniForSimulatorSettings("SIMULATORPREFERENCES.INI"); 
            }
        }


        /// <summary>
        /// MembraneMomentary_Click
        /// </summary>
        /// <param name="sender">The instance where the event handler is attached</param>
        /// <param name="e">An System.EventArgs that contains the event data</param>
        /// <Date>2014/10/01</Date>
        private void MembraneMomentary_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggles momentary, sets the key mode to the opposite of it, and keeps alternate
                // as its inverse.
                membraneMomentary.Checked = !membraneMomentary.Checked;
                int orgState = membraneCheckState[currentMembraneKeyNumber - 1];
                // Unchecked momentary gives 1 (alternate) and checked gives 0 (momentary).
                int nowState = Convert.ToInt16(!membraneMomentary.Checked);
                membraneCheckState[currentMembraneKeyNumber - 1] = nowState;
                membraneAlternate.Checked = !membraneMomentary.Checked;
                var control = simulatorWindow_.Controls.Find("btnF" + currentMembraneKeyNumber.ToString(), false).FirstOrDefault();                
                if (control != null)
                {
                    ((Button)control).Text = GetMembraneButtonText(currentMembraneKeyNumber, !membraneMomentary.Checked);
                }
                // When the mode changed while the key is held, the key is released on screen and
                // the new mask is sent, so the FW does not keep a stale press.
                if (orgState != nowState && keyPressState[currentMembraneKeyNumber-1])
                {
                    SetMembraneKeyStyle((Button)control, false);
                    MembraneKeyInfo mled;
                    mled.keyState = MakeKeyState();
                    SendMembraneMessage(mled);
                }
            }
            catch (Exception exmsg)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exmsg.Message, exmsg.StackTrace, ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// MembraneAlternate_Click
        /// </summary>
        /// <param name="sender">The instance where the event handler is attached</param>
        /// <param name="e">An System.EventArgs that contains the event data</param>
        /// <Date>2014/10/01</Date>
        private void MembraneAlternate_Click(object sender, EventArgs e)
        {

            try
            {
                // Toggles alternate and stores its state as the key mode; a held key keeps its
                // pressed state.
                membraneAlternate.Checked = !membraneAlternate.Checked;
                membraneCheckState[currentMembraneKeyNumber - 1] = Convert.ToInt16(membraneAlternate.Checked);
                membraneMomentary.Checked = !membraneAlternate.Checked;

                var control = simulatorWindow_.Controls.Find("btnF" + currentMembraneKeyNumber.ToString(), false).FirstOrDefault();
                if (control != null)
                {
                    ((Button)control).Text = GetMembraneButtonText(currentMembraneKeyNumber, membraneAlternate.Checked);
                }

            }
            catch (Exception exmsg)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exmsg.Message, exmsg.StackTrace, ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// GetMembraneButtonText
        /// </summary>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        private string GetMembraneButtonText(int keyNumber, bool isAddFlag)
        {
            string keyText = string.Empty;
            // "*" marks alternate and a space marks momentary, so label widths match; key 3 in
            // alternate gives "*F3".
            string addLabel = isAddFlag ? "*" : " ";            
            switch (keyNumber)
            {
                case 1:
                    keyText = string.Format("{0}F1",addLabel);
                    break;
                case 2:
                    keyText = string.Format("{0}F2", addLabel);
                    break;
                case 3:
                    keyText = string.Format("{0}F3", addLabel);
                    break;
                case 4:
                    keyText = string.Format("{0}F4", addLabel);
                    break;
                case 5:
                    keyText = string.Format("{0}F5", addLabel);
                    break;
                case 6:
                    keyText = string.Format("{0}F6", addLabel);
                    break;
                case 7:
                    keyText = string.Format("{0}F7", addLabel);
                    break;
                case 8:
                    keyText = string.Format("{0}F8", addLabel);
                    break;
                case 9:
                    keyText = string.Format("{0}F9", addLabel);
                    break;
                case 10:
                    keyText = string.Format("{0}F10", addLabel);
                    break;
                case 11:
                    keyText = string.Format("{0}F11", addLabel);
                    break;
                case 12:
                    keyText = string.Format("{0}F12", addLabel);
                    break;
                // Key numbers outside 1 to 12 give an empty label.
                default:
                    break;
            }
            return keyText;
        }
        /// <summary>
        /// SetMembraneKeySize
        /// </summary>
        /// <param name="screenZoom"></param>
        private void SetMembraneKeySize(int screenZoom)
        {
            if (isShowMembraneButton)
            {
                // Zoom 1 uses 12-point Tahoma and any other zoom 24-point; keys are 80×45 scaled
                // by zoom.
                Font currentFont= (screenZoom==1)? new Font("Tahoma",12):new Font("Tahoma",24);
                simulatorWindow_.btnF1.Width = screenZoom * 80;
                simulatorWindow_.btnF1.Height = screenZoom * 45;
                simulatorWindow_.btnF1.Font = currentFont;

                simulatorWindow_.btnF2.Width = screenZoom * 80;
                simulatorWindow_.btnF2.Height = screenZoom * 45;
                // F2 to F6 stack under F1; F7 to F12 stack under F7 in the second column.
                simulatorWindow_.btnF2.Top = simulatorWindow_.btnF1.Bottom;
                simulatorWindow_.btnF2.Font = currentFont;

                simulatorWindow_.btnF3.Width = screenZoom * 80;
                simulatorWindow_.btnF3.Height = screenZoom * 45;
                simulatorWindow_.btnF3.Top = simulatorWindow_.btnF2.Bottom;
                simulatorWindow_.btnF3.Font = currentFont;

                simulatorWindow_.btnF4.Width = screenZoom * 80;
                simulatorWindow_.btnF4.Height = screenZoom * 45;
                simulatorWindow_.btnF4.Top = simulatorWindow_.btnF3.Bottom;
                simulatorWindow_.btnF4.Font = currentFont;

                simulatorWindow_.btnF5.Width = screenZoom * 80;
                simulatorWindow_.btnF5.Height = screenZoom * 45;
                simulatorWindow_.btnF5.Top = simulatorWindow_.btnF4.Bottom;
                simulatorWindow_.btnF5.Font = currentFont;

                simulatorWindow_.btnF6.Width = screenZoom * 80;
                simulatorWindow_.btnF6.Height = screenZoom * 45;
                simulatorWindow_.btnF6.Top = simulatorWindow_.btnF5.Bottom;
                simulatorWindow_.btnF6.Font = currentFont;

                // F7 keeps its current Top; only its size and font change.
                simulatorWindow_.btnF7.Width = screenZoom * 80;
                simulatorWindow_.btnF7.Height = screenZoom * 45;
                simulatorWindow_.btnF7.Font = currentFont;

                simulatorWindow_.btnF8.Width = screenZoom * 80;
                simulatorWindow_.btnF8.Height = screenZoom * 45;
                simulatorWindow_.btnF8.Top = simulatorWindow_.btnF7.Bottom;
                simulatorWindow_.btnF8.Font = currentFont;

                simulatorWindow_.btnF9.Width = screenZoom * 80;
                simulatorWindow_.btnF9.Height = screenZoom * 45;
                simulatorWindow_.btnF9.Top = simulatorWindow_.btnF8.Bottom;
                simulatorWindow_.btnF9.Font = currentFont;

                simulatorWindow_.btnF10.Width = screenZoom * 80;
                simulatorWindow_.btnF10.Height = screenZoom * 45;
                simulatorWindow_.btnF10.Top = simulatorWindow_.btnF9.Bottom;
                simulatorWindow_.btnF10.Font = currentFont;

                simulatorWindow_.btnF11.Width = screenZoom * 80;
                simulatorWindow_.btnF11.Height = screenZoom * 45;
                simulatorWindow_.btnF11.Top = simulatorWindow_.btnF10.Bottom;
                simulatorWindow_.btnF11.Font = currentFont;

                simulatorWindow_.btnF12.Width = screenZoom * 80;
                simulatorWindow_.btnF12.Height = screenZoom * 45;
                simulatorWindow_.btnF12.Top = simulatorWindow_.btnF11.Bottom;
                simulatorWindow_.btnF12.Font = currentFont;
                // Refreshed because F1's width changed, and the image box position depends on it.
                memBranebuttonOffsetX = simulatorWindow_.btnF1.Right;
            }
        }
        /// <summary>
        /// SetImageBoxAndMembraneKeyLocation
        /// </summary>
        private void SetImageBoxAndMembraneKeyLocation()
        {
            if (isShowMembraneButton)
            {
                // The box sits right of the left key column, and the right column starts at the
                // box's right edge.
                simulatorWindow_.imageBox.Location = new Point(memBranebuttonOffsetX, simulatorWindow_.imageBox.Location.Y);
                simulatorWindow_.btnF7.Left = simulatorWindow_.imageBox.Right;
                simulatorWindow_.btnF8.Left = simulatorWindow_.imageBox.Right;
                simulatorWindow_.btnF9.Left = simulatorWindow_.imageBox.Right;
                simulatorWindow_.btnF10.Left = simulatorWindow_.imageBox.Right;
                simulatorWindow_.btnF11.Left = simulatorWindow_.imageBox.Right;
                simulatorWindow_.btnF12.Left = simulatorWindow_.imageBox.Right;
            }
        }

        /// <summary>
        /// MembraneKey_MouseUp
        /// </summary>
        /// <param name="sender">The instance where the event handler is attached</param>
        /// <param name="e">An System.EventArgs that contains the event data</param>
        /// <Date>2014/10/01</Date>
        private void MembraneKey_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Records the key first, so a release acts on the key that raised the event.
                currentMembraneKeyNumber = this.GetMembraneKeyNumber(((Button)sender).Name);
                if (e.Button == MouseButtons.Left)
                {
                    MembraneKeyAction((Button)sender, false);
                }
            }
            catch (Exception exmsg)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exmsg.Message, exmsg.StackTrace, ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// MembraneKey_MouseDown
        /// </summary>
        /// <param name="sender">The instance where the event handler is attached</param>
        /// <param name="e">An System.EventArgs that contains the event data</param>
        /// <Date>2014/10/01</Date>
        private void MembraneKey_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                currentMembraneKeyNumber = this.GetMembraneKeyNumber(((Button)sender).Name);
                // A right click sets the menu checks from the key's mode and opens the menu at the
                // cursor; a left click acts as a press.
                if (e.Button == MouseButtons.Right)
                {
                    bool membraneCheck = (membraneCheckState[currentMembraneKeyNumber - 1] == 0);
                    membraneMomentary.Checked = membraneCheck;
                    membraneAlternate.Checked = !membraneCheck;
                    membraneRightMenu.Show((Button)sender, e.X, e.Y);
                }
                else if (e.Button == MouseButtons.Left)
                {
                    MembraneKeyAction((Button)sender, true);
                }
            }
            catch (Exception exmsg)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exmsg.Message, exmsg.StackTrace, ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// SetMembraneKeyStyle
        /// </summary>
        /// <param name="membraneKey">The key of the membrane</param>
        /// <param name="isSetOn">After switching status</param>
        private void SetMembraneKeyStyle(Button membraneKey, bool isSetOn)
        {
            // Updates the pressed flag together with the colours, so MakeKeyState sees the shown
            // state.
            keyPressState[currentMembraneKeyNumber - 1] = isSetOn;
            if (isSetOn)
            {
                membraneKey.BackColor = SystemColors.ControlDarkDark;
                membraneKey.ForeColor = Color.Black;
            }
            else
            {
                membraneKey.BackColor = SystemColors.ControlDark;
                membraneKey.ForeColor = Color.White;
            }
        }
        /// <summary>
        /// MembraneKeyAction
        /// </summary>
        /// <param name="key">objcet button</param>
        /// <param name="isMouseDown">whether mouse button pressd or not</param>
        private void MembraneKeyAction(Button key,bool isMouseDown)
        {
            MembraneKeyInfo mled;
            if (isMouseDown)
            {
                // Momentary keys press on mouse down; alternate keys flip between pressed and
                // released on each down.
                if (membraneCheckState[currentMembraneKeyNumber - 1] == 0)// Momentary action
                {
                    SetMembraneKeyStyle(key, true);
                }
                else
                {
                    // An alternate key already held is released by this press.
                    if (keyPressState[currentMembraneKeyNumber - 1])// already pressed
                    {
                        SetMembraneKeyStyle(key, false);
                    }
                    else
                    {
                        SetMembraneKeyStyle(key, true);
                    }
                }
                mled.keyState = MakeKeyState();
                SendMembraneMessage(mled);
            }
            else
            {
                // Only momentary keys react to mouse up; alternate keys ignore the release.
                if (membraneCheckState[currentMembraneKeyNumber - 1] == 0)// Momentary action
                {
                    SetMembraneKeyStyle(key, false);
                    mled.keyState = MakeKeyState();
                    SendMembraneMessage(mled);
                }
            }
        }

        /// <summary>
        /// MakeKeyState
        /// </summary>
        /// <returns></returns>
        private ushort MakeKeyState()
        {
            // Flags of F1–F8 go to positions 0–7 of the low byte and F9–F12 to positions 0–3 of
            // the high byte.
            byte lowOrder = 0;
            byte highOrder = 0;
            for (int i = 0; i < 8; i++)
            {
                BitOperations.SetBitAtPosition(ref lowOrder, i, keyPressState[i]);
            }
            
            for (int i = 8; i < 12; i++)
            {
                BitOperations.SetBitAtPosition(ref highOrder, i - 8, keyPressState[i]);
            }
            // BitConverter uses machine byte order; on a little-endian machine the result is low +
            // 256 × high.
            return BitConverter.ToUInt16(new byte[] { lowOrder, highOrder }, 0);
        }

        /// <summary>
        /// SendMembraneMessage
        /// </summary>
        /// <param name="keyInfo"></param>
        private void SendMembraneMessage(MembraneKeyInfo keyInfo)
        {
            byte[] reply = Encoding.UTF8.GetBytes(keyInfo.ToString());
            List<byte> replyPara = new List<byte>();
            // Same frame as mouse data with type byte 50, sent on the same listener.
            replyPara.Add((byte)2); replyPara.Add((byte)50);  // PK info, PK2 = 50
            replyPara.AddRange(reply);
            replyPara.Add((byte)13);
            TCPSocketUtility.ServerSend(TCPSocketUtility.tcpListenerMouseInfo, replyPara.ToArray());
        }

        /// <summary>
        /// GetMembraneKeyNumber
        /// </summary>
        /// <param name="keyName"></param>
        /// <returns></returns>
        private int GetMembraneKeyNumber(string keyName)
        {
            int keyNum = 1;
            // "btnF3" gives 3; a remainder that isn't a number makes TryParse write 0, replacing
            // the initial 1.
            Int32.TryParse(keyName.Replace("btnF", string.Empty), out keyNum);
            return keyNum;
        }
        #endregion

        #endregion
        #endregion
        #endregion

        #region Simulator Settings
        private void InitialDeviceSymbol(List<IDevice> deviceList)
        {
            // A null list adds no symbols; each device adds its tag, allocation number and
            // comment.
            if (deviceList != null)
            {
                foreach (IDevice dev in deviceList)
                {
                    NV3HelperFunctions.CheckAndAddNewSymbol(dev.Tag, dev.AllocationNo, dev.Comment, dev.ProgramFileName, dev.TagFileName, SerializationManager.Default.SymbolTable, false, true);
                }
            }
        }

        private void InitialTCESettings()
        {            
            // Gives each run a new tag provider and symbol table, which later code reads through
            // SerializationManager.
            tagManager = new WindLDR.TagManager.TagProvider();
            tagManager.AddSymbolTable(new WindLDR.TagManager.SymbolTable(-1));
            SerializationManager.Default.SymbolTable = tagManager.GetSymbolTable(-1);
			// Constructs the editor main object, which this method doesn't use afterwards.
			var main = new TCE.Controls.TCEMain(true);
            InitializeTCE();
            // Adds symbols for the mapped project devices after InitializeTCE has loaded the
            // program files.
            InitialDeviceSymbol(AutoMapperHelpCommon.AutoMapperManager.Mapping<List<SimulatorTCEDevice>,List<IDevice>>(simulatorProjectInfo_.SimulatorDeviceList));
            // Puts the editor in read-only simulator mode and shares the symbol table with
            // NV3HelperFunctions.
            TCE.TCEManager.Instance.IsSimulatorReadOnlyMode = true;
            NV3HelperFunctions.WNVSymbolTable = SerializationManager.Default.SymbolTable;
        }

        private void InitializeConfigurationDataFromT2F()
        {
            // The callback reads TemporaryFolderPath at call time and returns its grandparent;
            // each call of this method adds another subscriber.
            Helper.getTemporaryFolderPath += delegate()
            {
                return new DirectoryInfo(SerializationManager.Default.TemporaryFolderPath).Parent.Parent.FullName;
            };
            SerializationManager.Default.TemporaryFolderPath = simulatorProjectInfo_.SimulatorProjectSettingCDC.TempFolderPath;
            SerializationManager.Default.ReadProjectOITypeFromT2F(AutoMapperHelpCommon.AutoMapperManager.Mapping<SimulatorProjectCDC, ProjectSettingCDC>(simulatorProjectInfo_.SimulatorProjectSettingCDC));
            // Replaces the OI type and installation in the project settings with the values read
            // from T2F, which later sizing and rotation use.
            this.simulatorProjectInfo_.SimulatorProjectSettingCDC.ProjectOIType = ConfigurationDataBase.Default.GetCurrentOIType();
            this.simulatorProjectInfo_.SimulatorProjectSettingCDC.InstallationType = (eInstallationType)ConfigurationDataBase.Default.InstallationType;
        }

        private string GetProjectDeviceFilePath()
        {
            // Device values live in SIMULATOR\DEVICEVALUE beside the temp folder;
            // C:\Work\Proj\TEMP gives C:\Work\Proj\SIMULATOR\DEVICEVALUE.
            return Directory.GetParent(simulatorProjectInfo_.SimulatorProjectSettingCDC.TempFolderPath).FullName + Path.DirectorySeparatorChar + "SIMULATOR" + Path.DirectorySeparatorChar + "DEVICEVALUE";
        }

        private string GetSimulatorProjectDataPath()
        {
            // Ends with a separator, since it is passed to the FW as a folder path.
            return Directory.GetParent(simulatorProjectInfo_.SimulatorProjectSettingCDC.TempFolderPath).FullName + Path.DirectorySeparatorChar + "SIMULATOR" + Path.DirectorySeparatorChar + "PROJECTDATA" + Path.DirectorySeparatorChar;
        }

        private void InitializeTCE()
        {
            // Points the editor at its configuration file under the startup folder before setting
            // its language.
            string configPath = Application.StartupPath + Path.DirectorySeparatorChar + WindLDR.ConfigurationManagement.ConfigurationManager.TCE_ConfigPath;
            TCE.TCEManager.Instance.SetConfigPath(configPath);
            // Constructed for its side effects; the instance is not kept.
            new TCE.Controls.TCEEditorContainer();            
            Dictionary<string, CommunicationDriverCDC> externalDeviceProtocol = new Dictionary<string, CommunicationDriverCDC>();
            TCE.TCEManager.Instance.SetLanguage(XMLResourceManager.GetLanguageCodeForTCE());
            ProjectCDC project = new ProjectCDC();
            project.ProjectSettingCDC = AutoMapperHelpCommon.AutoMapperManager.Mapping<SimulatorProjectCDC, ProjectSettingCDC>(simulatorProjectInfo_.SimulatorProjectSettingCDC);
            string projName = simulatorProjectInfo_.SimulatorProjectSettingCDC.ProjectName;
            // Fills the external-device-to-protocol map from P2F, which selects the program files
            // loaded next.
            SerializationManager.Default.LoadMapOfExternalDeviceNameAndProtocolFromP2F(project, ref externalDeviceProtocol, projName, simulatorProjectInfo_.SimulatorProjectSettingCDC.TempFolderPath);            
            NV3ProgramFiles.Default.LoadProgramFilesAaPerHGDeviceSettings(Path.GetFileNameWithoutExtension(projName), simulatorProjectInfo_.SimulatorProjectSettingCDC.ProjectOIType, simulatorProjectInfo_.SimulatorProjectSettingCDC.Protocol, externalDeviceProtocol);
            
            // The editor is given the project's maximum LKR and LK addresses.
            NV3HelperFunctions.InitializeTagCommentEditor(simulatorProjectInfo_.SimulatorProjectSettingCDC.TempFolderPath, NV3ProgramFiles.Default.programFilesForAll,project.ProjectSettingCDC.MaxLKRAddress,project.ProjectSettingCDC.MaxLKAddress);
            NV3HelperFunctions.InitVelledexSettings();
        }

        #endregion

        #region CheckProcessExist
        /// <summary>
        /// Is FW process exist
        /// </summary>
        /// <returns></returns>
        public bool IsFWProcessExist()
        {
            bool result = false;
            // The FW counts as alive only when a process with the FW name has the stored id and
            // isFwStart is set; id -1 is never alive.
            Process[] processCollection = Process.GetProcessesByName("WindOINV4.SimulatorFWBoot");
            if (FWProcessID != INVAILD && processCollection.Length != 0)
            {
                if (processCollection.Any(p => p.Id == FWProcessID))
                {
                    result = true;
                }
            }
            return result && isFwStart;
            
        }
        #endregion

        #region Save Device
        /// <summary>
        /// Start reload when call reload
        /// </summary>
        /// <Date>2015/10/01</Date>
        public void StartReload()
        {
            //make sure communication diver is not changed
            bool isSame = IsCommnunicationDriverSame();
            DialogFactory.Default.DialogType = WNVOI3Dialogs.SimulatorReloadSettingsDialog;
            SimulatorReloadSettingsDialog relaodOption = (SimulatorReloadSettingsDialog)DialogFactory.Default.CreateDialog();
            // A missing device folder counts as having no saved files.
            string devicePath = GetProjectDeviceFilePath();
            List<string> deviceFileList = new List<string>();
            if (Directory.Exists(devicePath))
            {
                deviceFileList = Directory.GetFiles(devicePath).ToList();
            }
            bool fileExisted = (deviceFileList.Count > 0);
            // The dialog is told whether the driver set changed and whether saved device files
            // exist.
            relaodOption.Initial(!isSame, fileExisted);
            if (DialogResult.OK == relaodOption.ShowDialog(simulatorWindow_))
            {
                // Stops the running FW, worker, pipe and sockets before the driver files are
                // replaced.
                TerminateFW();
                simulatorWindow_.imageBox.Image = null;
                simulatorWindow_.imageBox.BackColor = Color.Black;
                isLoadDeviceData = relaodOption.chkLoadDeviceData.Checked;
                isClearDeviceData = relaodOption.chkClearDevice.Checked;
                if (isClearDeviceData)
                {
                    // Deletes only the listed files; the folder itself stays.
                    deviceFileList.ForEach(f=>File.Delete(f));
                    deviceFileList.Clear();
                    SetNVProjectModified(true);
                }
                // Copies driver, runtime and font files again for the new run.
                CreateSimulatorDriver();

                // Shows all held keys as released and clears their flags, since the new FW starts
                // without presses.
                if (isShowMembraneButton)
                {
                    for (int i = 0; i < keyPressState.Length; i++)
                    {
                        if (keyPressState[i])
                        {
                            var control = simulatorWindow_.Controls.Find("btnF" + (i + 1).ToString(), false).FirstOrDefault();
                            if (control != null)
                            {
                                ((Button)control).BackColor = SystemColors.ControlDark;
                                ((Button)control).ForeColor = Color.White;
                            }
                        }
                    }
                    keyPressState = new bool[12];
                }

                // Fetches fresh project data and starts a new FW and worker.
                ReStartFW(); 
            }
            
            

        }
        public void TerminateFW()
        {
            // Closes the debugger dialog and ends monitoring before the FW is killed.
            WNVMonitorManager.Instance.ScriptDebuggerDialogHandler.TerminateScriptDebuggerDialog(false);
                    WNVMonitorManager.Instance.EndMonitor();                                     
            // Cancels and clears the worker, so the read loop stops after its current read.
            TerminateBackThread();
            CloseFWProcess();
            // Closes the drawing pipe server by the name StartFW gave it.
            NamedPipedUtility.TerminatePipeSever(drawingPipedServerName);
            ClearTCPServer();
            // The next run's first frame starts monitoring again.
            IsProjectLoaded = false;
        }
        private void ReStartFW()
        {
            // The debugger mode value is saved before being cleared.
            bool isScriptDebug = WNVMonitorManager.Instance.IsScriptDebugMode;
            DeviceCommunicationManager.Default.IsMonitorStart = false;
            WNVMonitorManager.Instance.IsScriptDebugMode = false;


            // Shows the progress dialog through the UI loop, recreating it when the last one was
            // disposed.
            SimulatorWindow.BeginInvoke(new System.Action(() =>
            {               
                if (ProcessDialog == null || ProcessDialog.IsDisposed)
                {
                    InitialProcessBar();
                    System.Threading.Thread.Sleep(100);
                }                
                ProcessDialog.ShowDialog();
            }));
            ISimulatorServerToClient proxy = ClientProxy.CreateClientProxy();
            // Reloads project data from the main server, since settings may have changed.
            simulatorProjectInfo_ = WCFSerialization.BinaryDeserializer<SimulatorProjectInfo>(proxy.GetNVProjectData());
            
            InitializeConfigurationDataFromT2F();            

            // isReload makes the zoom apply again to the reset image box.
            this.InitialImageAndWindowSize(true);            

            InitialTCESettings();
            // A new worker is needed because TerminateFW disposed the old one.
            InitialBackThread();                        
            this.StartSimulator();
        }

        /// <summary>
        /// IsCommnunicationDriverSame
        /// </summary>
        private bool IsCommnunicationDriverSame()
        {
            // Compares saved driver files with the current driver list; with no device folder the
            // drivers count as the same.
            bool isSameDriver = true;
            ISimulatorServerToClient proxy = ClientProxy.CreateClientProxy();
            NVDriverInfo nvDriverInfo = WCFSerialization.BinaryDeserializer<NVDriverInfo>(proxy.GetNVDriverData());
            string devicePath = GetProjectDeviceFilePath();
            if (Directory.Exists(devicePath))
            {
                //driver01f, driverf, drivera1f, drivera
                string[] driverFiles = Directory.GetFiles(devicePath, "driver*", SearchOption.TopDirectoryOnly);
                // An "FT" driver has no saved file, so the expected file count is one less.
                bool hasFTDriver = nvDriverInfo.DriverDataList.Exists(driver => driver.DriverName == "FT");
                int driverCount = nvDriverInfo.DriverDataList.Count;
                if (hasFTDriver)
                {
                    driverCount = nvDriverInfo.DriverDataList.Count - 1;
                }
                // Different counts mean different drivers; with equal counts every file must match
                // some driver.
                if (driverCount == driverFiles.Length)
                {
                    foreach (string file in driverFiles)
                    {
                        using (FileStream fs = new FileStream(file, FileMode.Open))
                        {
                            // The first two bytes of each file are taken as PC maker code and
                            // machine code and must match one driver.
                            byte pcMakeCode = Convert.ToByte(fs.ReadByte());
                            byte machineCode = Convert.ToByte(fs.ReadByte());
                            if (!nvDriverInfo.DriverDataList.Any(driver => (driver.PCMakeCode == pcMakeCode) && (driver.MachineCode == machineCode)))
                            {
                                isSameDriver = false;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    isSameDriver = false;
                }
            }
            return isSameDriver;            
        }

        #region Create Simulator Driver
        /// <summary>
        /// CreateSimulatorDriver
        /// </summary>
        public void CreateSimulatorDriver()
        {                        
            string driverName = string.Empty;
            // Copies driver, runtime and font files into SIMULATOR\DRIVER beside the temp folder
            // and fills driverNameList.
            this.simulatorDriverPath = Directory.GetParent(simulatorProjectInfo_.SimulatorProjectSettingCDC.TempFolderPath).FullName + Path.DirectorySeparatorChar + "SIMULATOR" + Path.DirectorySeparatorChar + "DRIVER" + Path.DirectorySeparatorChar;
            if (!Directory.Exists(simulatorDriverPath))
            {
                Directory.CreateDirectory(simulatorDriverPath);
            }
            // The driver files come from the configuration database for the project's protocol.
            List<string> localListofAllDriverFile = ConfigurationDataBase.Default.OItypeData.QueryDriverSystemProgram(ProjectInfo.SimulatorProjectSettingCDC.Protocol, AutoMapperHelpCommon.AutoMapperManager.Mapping<SimulatorProjectCDC, ProjectSettingCDC>(ProjectInfo.SimulatorProjectSettingCDC));            
            driverNameList.Clear();
            for (int i = 0; i < localListofAllDriverFile.Count; i++)
            {                
                driverName = Path.GetFileNameWithoutExtension(localListofAllDriverFile[i]);
                // Non-Linux types drop the text after the last "_" twice, Linux types once:
                // "AB_01_X" gives "AB" or "AB_01".
                if (!CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries() && driverName.Contains("_"))
                {
                    driverName = driverName.Substring(0, driverName.LastIndexOf("_"));
                }
                if (driverName.Contains("_"))
                {
                    driverName = driverName.Substring(0, driverName.LastIndexOf("_"));
                }
                driverNameList.Add(driverName);
                // Files are renamed DRIVER1.G2F, DRIVER2.G2F in list order, overwriting earlier
                // copies.
                System.IO.File.Copy(localListofAllDriverFile[i], simulatorDriverPath + String.Format("DRIVER{0}.G2F", i+1), true);
            }
            
            // The runtime file is always copied as HG2F.BIN.
            System.IO.File.Copy(ConfigurationDataBase.Default.ProjectData.QueryRuntimeFilePath(), simulatorDriverPath + "HG2F.BIN", true);



            // The font file is built in the system temp folder, copied as EXFONT.BIN, then
            // deleted.
            string path = Path.GetTempPath() + String.Format("TemporaryFontDownloadFile{0}.bin", NV4WindowHandle);
            new FontFile(simulatorProjectInfo_.DwFontInformation, simulatorProjectInfo_.SimulatorProjectSettingCDC.ProjectOIType, path).CreateDownloadFontFile();            
            System.IO.File.Copy(path, simulatorDriverPath + "EXFONT.BIN", true);
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }
        #endregion
        #endregion

        #region Save Confirm Method        
        /// <summary>
        /// ShowSaveProjectConfirmMessage
        /// </summary>
        /// <returns></returns>
        public DialogResult ShowSaveProjectConfirmMessage()
        {
            // Returns OK or Cancel for saving the project.
            string showMessage = errorMessageForSave;
            return MessageBox.Show(simulatorWindow_, showMessage, messageTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
        }

        #region  Set NV Project Modified 
        /// <summary>
        /// SetNVProjectModified
        /// </summary>
        /// <param name="isModified">Is modified</param>
        /// <Date>2015/9/11</Date>
        public void SetNVProjectModified(bool isModified)
        {
            // Sends the flag on a pool thread and waits at most 5 seconds; after that the caller
            // continues while the call may still run.
            Task.Factory.StartNew(() => ClientProxy.CreateClientProxy().SetNVProjectModified(isModified)).Wait(5000);                
        }
        #endregion
        /// <summary>
        /// Create or delete the device file
        /// </summary>
        /// <Date>2015/9/11</Date>
        private void CreateOrDeleteDevicePath()
        {
            // Always leaves an empty device folder, deleting any earlier saved values.
            string devicePath = GetProjectDeviceFilePath();
            if (Directory.Exists(devicePath))
            {
                Directory.Delete(devicePath, true);
            }
            Directory.CreateDirectory(devicePath);
        }

        public void SaveDeviceData()
        {
            // Saving happens only when preferences enable it; the folder is emptied before the FW
            // is asked to save.
            if (saveDeviceFlg == 1)
            {
                CreateOrDeleteDevicePath();
                SaveLKRLKDevice();
                SetNVProjectModified(true);
            }
        }
        #region Capture
        /// <summary>
        /// Get default capture file name
        /// </summary>
        /// <returns></returns>
        public string CreateDefaultCaptureName()
        {
            // Numbers start at 1 and rise with each call: "Capture1", "Capture2".
            captureFileNumber++;
            return string.Format("Capture{0}", captureFileNumber);
        }


        #endregion
        #endregion

        #region Association

        #region Association with WindLDR
        private void InitializeAssociationClient()
        {
            // Creates the peer proxy once; it stays until CloseAssociationClient clears it.
            if (clientProxyToWindLDR_ == null)
            {
                if (IsControlFunctionEnabled() && windLDRHwnd == INVAILD)
                {
                    InitializeAssociationWindLDRInfo();
                }                   
                // Address uses the peer window handle; an unknown handle gives an address ending
                // in -1.
                clientProxyToWindLDR_ = new ClientProxyUtility<IWindLDRServerToSimulator>("net.pipe://localhost/simulatorToWindLDR" + windLDRHwnd.ToString());
            }
        }
        private void InitializeAssociationWindLDRInfo()
        {            
            // The main server supplies the peer's process id and window handle.
            WindLDRInit data = clientProxy_.CreateClientProxy().GetAssociationWindLDRInfo();
            windLDRProcessID = data.processID;
            windLDRHwnd = data.handle;            
        }
        
        private void CloseAssociationClient()
        {
            // Closes and clears the proxy so the next InitializeAssociationClient creates a new
            // one.
            if (clientProxyToWindLDR_ != null)
            {
                clientProxyToWindLDR_.Close();
                clientProxyToWindLDR_ = null;
            }
        }
        private void StartAssociationWCFService()
        {
            // The service is keyed by this window's handle and is served by this object.
            WCFPipeServerManager.Default.StartWCFPipeServer(simulatorWindow_.Handle.ToString(), this, WCFPipeServerManager.ServerType.SimulatorToWindLDR);
        }
        public void StopAssociationWCFService()
        {
            WCFPipeServerManager.Default.CloseWCFPipeServer(WCFPipeServerManager.ServerType.SimulatorToWindLDR);
        }

        public async Task AssociationSimulationHandler()
        {
            // Starts association when it is off; otherwise stops it after confirmation.
            if (!isAssociationStarted)
            {
                ProcessStartAssociationSimulation();                                
            }
            else
            {
                if (MessageBox.Show(simulatorWindow_, XMLResourceManager.Default.GetMLString("WNV_SIMULATOR_WINDLDR_QUERY_MSG1_50"),
                    messageTitle,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    await StopAssociationSimulation();
                }
            }
        }
                
        private void ProcessStartAssociationSimulation()
        {
            // Lists only drivers that qualify for association, as filtered in
            // GetCommunicationDriver.
            List<SimulatorStationSelectorCDC> driverList = GetCommunicationDriver();            
            if (windLDRHwnd == INVAILD)
            {
                InitializeAssociationWindLDRInfo();
            }
            // A new peer process is launched only for OI types without control functions when no
            // peer process is alive.
            if (IsNewProcessNeed())    // WindLDR not started
            {               
                StartAssociationSimulationWithNewLDRProcess(driverList);
            }
            else
            {                
                StartAssociationSimulationWithLDR(driverList);
            }
        }

        /// <summary>
        /// StartAssociationSimulationWithNewLDRProcess
        /// </summary>
        /// <param name="driverList"></param>
        private void StartAssociationSimulationWithNewLDRProcess(List<SimulatorStationSelectorCDC> driverList)
        {
            // Asks for a station and then a project file; cancelling either ends without side
            // effects.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.StationNumberSelectorDialog;
            StationNumberSelectorDialog stationNumberSelectorDialog = (StationNumberSelectorDialog)DialogFactory.Default.CreateDialog();
            stationNumberSelectorDialog.LoadGridViewData(driverList); // add station number list
            if (DialogResult.OK == stationNumberSelectorDialog.ShowDialog())
            {
                OpenFileDialog ldrOpenFileDialog = new OpenFileDialog
                {
                    InitialDirectory = WindLDROptionsData.Instance.DefaultFileLocation,
                    Filter = GlobalFunctions.GetCultureSpecificFileType("WindLDR Project File (*.pjw)|*.pjw"),                    
                };
                if (ldrOpenFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The station number is taken only after both dialogs were confirmed.
                    SimulatorStationSelectorCDC stationSelectorCDC = stationNumberSelectorDialog.GetSelectedDriver();
                    stationNumber = stationSelectorCDC.ExternalID;
                    // An empty path means no installed peer with a high enough version was found.
                    string ldrProcessExePath = GetWindLDRInstallationPath();
                    if (!string.IsNullOrEmpty(ldrProcessExePath))
                    {
                        // The service starts before launch so the new process can call
                        // WindLDRSimulationStartupComplete.
                        StartAssociationWCFService();
                        Process process = new Process();
                        process.StartInfo.FileName = ldrProcessExePath;
                        process.StartInfo.CreateNoWindow = true;
                        // Passes three quoted arguments: "/NV4SIMUHWND:" with this window handle,
                        // the selected language, and the chosen project file.
                        process.StartInfo.Arguments = "\"" + "/NV4SIMUHWND:" + simulatorWindow_.Handle.ToString() + "\"" + " " + "\"" + WindLDROptionsData.Instance.SelectedLanguage + "\"" + " " + "\"" + ldrOpenFileDialog.FileName + "\"";                        
                        try
                        {
                            process.Start();
                            errorDevice.Clear();
                            // Bar goes 0 to 50; if it times out, the service stops and an error is
                            // shown.
                            ShowAssociationProcessBar(true, 0, 50, () =>
                            {
                                StopAssociationWCFService();
                                MessageBox.Show(simulatorWindow_, XMLResourceManager.Default.GetMLString("WNV_SIMULATOR_ERROR_MSG9_50"), messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            });                            
                        }
                        catch (Exception exmsg)
                        {
                            // A launch failure closes the bar, stops the service and shows an
                            // error.
                            CloseAssociationProcessDialog();
                            StopAssociationWCFService();
                            ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exmsg.Message, exmsg.StackTrace, ErrorType.Exception), null);
                            MessageBox.Show(simulatorWindow_, XMLResourceManager.Default.GetMLString("WNV_SIMULATOR_ERROR_MSG8_50"), messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show(simulatorWindow_, XMLResourceManager.Default.GetMLString("WNV_SIMULATOR_ERROR_MSG13_50"), messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    ldrOpenFileDialog.Dispose();
                }
            }
            stationNumberSelectorDialog.Dispose();
        }

        private string GetWindLDRInstallationPath()
        {
            string installationPath = string.Empty;
            try
            {                
                // Takes the first registry path that exists with product version above 9.1; 9.2
                // passes, 9.1 fails.
                foreach (string registryKeyPath in SimulatorConstants.WINDLDR_REGISTRY_KEY)
                {
                    installationPath = Microsoft.Win32.Registry.GetValue(registryKeyPath, @"Path", string.Empty) as string;
                    if (!string.IsNullOrEmpty(installationPath) && System.IO.File.Exists(installationPath))
                    {
                        FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(installationPath);
                        if (fileVersion.ProductMajorPart > 9 || (fileVersion.ProductMajorPart == 9 && fileVersion.ProductMinorPart > 1))
                        {
                            break;
                        }
                    }
                    // A rejected candidate is cleared, so the method returns an empty string when
                    // no key qualifies.
                    installationPath = string.Empty;
                }
            }
            catch (Exception exmsg)
            {
                installationPath = string.Empty;
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exmsg.Message, exmsg.StackTrace, ErrorType.Exception), null);
            }
            return installationPath;
        }

        /// <summary>
        /// StartAssociationSimulationWithLDR
        /// </summary>
        /// <param name="driverList"></param>
        private async void StartAssociationSimulationWithLDR(List<SimulatorStationSelectorCDC> driverList)
        {
            // Connects to an already running peer; async void, so callers don't wait for it.
            bool isTimeout = false;
            try
            {
                // Makes the peer proxy first, fetching the handle when needed.
                InitializeAssociationClient();
                AssociationState state = AssociationSimulationState();
                // An Error state means the peer could not be queried.
                if (state != AssociationState.Error)
                {
                    if (state == AssociationState.Starting)
                    {
                        try
                        {
                            bool isStateCheckResult = true;
                            // Types without a control device ask for a station; cancelling ends
                            // the start.
                            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled()) // GP477R is false
                            {
                                DialogFactory.Default.DialogType = WNVOI3Dialogs.StationNumberSelectorDialog;
                                StationNumberSelectorDialog stationNumberSelectorDialog = (StationNumberSelectorDialog)DialogFactory.Default.CreateDialog();
                                stationNumberSelectorDialog.LoadGridViewData(driverList); // add station number list
                                if (DialogResult.OK == stationNumberSelectorDialog.ShowDialog())
                                {
                                    SimulatorStationSelectorCDC stationSelectorCDC = stationNumberSelectorDialog.GetSelectedDriver();
                                    stationNumber = stationSelectorCDC.ExternalID;                                                        
                                }
                                else
                                {
                                    isStateCheckResult = false;
                                }
                                stationNumberSelectorDialog.Dispose();                                
                            }
                            else
                            {
                                // Types with a control device always use station 0.
                                stationNumber = 0;
                            }

                            if (isStateCheckResult)
                            {
                                isTimeout = false;
                                // Bar goes 20 to 50; a timeout sets isTimeout, so the later peer
                                // reply is ignored.
                                ShowAssociationProcessBar(true, 20,50,()=>
                                {
                                    isTimeout = true;
                                    MessageBox.Show(simulatorWindow_, XMLResourceManager.Default.GetMLString("WNV_SIMULATOR_ERROR_MSG9_50"), messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                });
                                // The service must be up before the peer is asked to start, since
                                // the peer may call back.
                                StartAssociationWCFService();
                                int hwnd = simulatorWindow_.Handle.ToInt32();
                                errorDevice.Clear();
                                clientProxyToWindLDR_.CreateClientProxy().ShowWindLDRWindow();
                                // Awaits the peer's start reply, which carries the pipe names the
                                // FW needs.
                                WindLDRAssociationInit result = await clientProxyToWindLDR_.CreateClientProxy().StartAssociationSimulation(hwnd);
                                // A reply after a timeout is ignored.
                                if (!isTimeout)
                                {
                                    bool isOK = (result.errcode == 0);
                                    if (!isOK)
                                    {
                                        CloseAssociationProcessDialog();
                                        MessageBox.Show(simulatorWindow_, XMLResourceManager.Default.GetMLString("WNV_SIMULATOR_ERROR_MSG7_50"), messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else
                                    {
                                        // A peer reply with errcode 0 leads to starting the FW
                                        // side; IsAssociationStarted follows that result.
                                        isOK = await StartAssociationSimulationWithFW(result);                                        
                                        IsAssociationStarted = isOK;
                                    }                                                                        
                                }
                            }                            
                        }
                        catch (Exception exmsg)
                        {
                            ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exmsg.Message, exmsg.StackTrace, ErrorType.Exception), null);
                        }
                        finally
                        {
                            CloseAssociationProcessDialog();
                            // After a failure the service stops, and for types without control
                            // functions the proxy is closed so the next try rebuilds it.
                            if (!isAssociationStarted)
                            {
                                StopAssociationWCFService();
                                if (!IsControlFunctionEnabled())
                                {                                    
                                    CloseAssociationClient();
                                }
                            }                                                        
                        }                        
                    }
                    else
                    {
                        MessageBox.Show(simulatorWindow_, XMLResourceManager.Default.GetMLString("WNV_SIMULATOR_ERROR_MSG11_50"), messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // For types without control functions the stored peer is forgotten here and in
                    // the main server, so the next start launches a new one.
                    if (IsControlFunctionEnabled())
                    {
                        MessageBox.Show(simulatorWindow_, XMLResourceManager.Default.GetMLString("WNV_SIMULATOR_ERROR_MSG13_50"), messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        windLDRProcessID = INVAILD;
                        windLDRHwnd = INVAILD;
                        clientProxy_.CreateClientProxy().SetAssociationWindLDRInfo(windLDRProcessID, windLDRHwnd);
                    }
                }
            }
            catch (Exception exmsg)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exmsg.Message, exmsg.StackTrace, ErrorType.Exception), null);
            }
        }

        public async Task StopAssociationSimulation()
        {                 
            // Bar goes 0 to 90; if it times out the simulator window is closed.
            ShowAssociationProcessBar(false, 0, 90,()=>
            {
                MessageBox.Show(simulatorWindow_, XMLResourceManager.Default.GetMLString("WNV_SIMULATOR_ERROR_MSG15_50"), messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.CloseSimulator();
            });
            try
            {                
                // The FW stops first, then the peer; the finally block always closes the bar and
                // stops the service.
                await StopAssociationSimulationToFW();
                StopAssociationSimulationToWindLDR();
            }
            catch (Exception exmsg)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exmsg.Message, exmsg.StackTrace, ErrorType.Exception), null);
            }            
            finally
            {                
                CloseAssociationProcessDialog();                                
                StopAssociationWCFService();
            }
        }

        public Task<bool> StopAssociationSimulationToFW()
        {                     
            // Stops the timer first, so a tick doesn't run this again.
            EnableAssociationTimer(false);
            IsAssociationStarted = false;
            return WNVMonitorManager.Instance.StopAssocitationSimulation(stationNumber);
        }

        public void StopAssociationSimulationToWindLDR()
        {
            try
            {                
                EnableAssociationTimer(false);
                IsAssociationStarted = false;                
                // Also stops the timer and clears the flag; with no peer proxy the exception is
                // logged.
                clientProxyToWindLDR_.CreateClientProxy().StopAssociationSimulation();                
            }
            catch (Exception exmsg)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exmsg.Message, exmsg.StackTrace, ErrorType.Exception), null);
            }
        }
        public List<SimulatorStationSelectorCDC> GetCommunicationDriver()
        {
            // A null network setting yields an empty list through the null-conditional and ??.
            return simulatorProjectInfo_.SimulatorProjectSettingCDC.ObjHostIFNetworkCDC?.NetworkList
                .Where(net => {
                    if (net.ExternalDeviceCommunication != eExternalDeviceCommunication.DISABLED)
                    {
                        // Communication values map to driver entries by value minus 1, so value 1
                        // maps to entry 0.
                        string protocol = simulatorProjectInfo_.SimulatorProjectSettingCDC.LstCommunicationDriver[(int)net.ExternalDeviceCommunication - 1].Protocol;
                        byte PcMakeCommunicationFunciton = ConfigurationDataBase.Default.OItypeData.QueryDriverPCMakerCode(protocol);
                        byte MachineCode = ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode(protocol);

                        // Keeps drivers with PC maker code 1 and machine code 7 or 8.
                        return (PcMakeCommunicationFunciton == 1) && ((MachineCode == 7) || (MachineCode == 8));
                    }
                    return false;
                })
                .Select(net => new SimulatorStationSelectorCDC()
                {
                    ExternalID = net.ExternalDeviceID,
                    ExternalName = net.ExternalDeviceName,
                    CommunicationDriver = simulatorProjectInfo_.SimulatorProjectSettingCDC.LstCommunicationDriver[(int)net.ExternalDeviceCommunication - 1].Protocol
                }).ToList()
                ?? new List<SimulatorStationSelectorCDC>();
        }        

        private void ShowAssociationProcessBar(bool isStart = true, int percentDone = 0, int maxPercent = 100, Action errorHander = null)
        {
            // Posts to the UI; the dialog is built once and reused while it isn't disposed.
            simulatorWindow_.BeginInvoke(new System.Action(() =>
            {
                // isStart and maxPercent apply only when the dialog is built; later calls reuse
                // its setup.
                if (AssociationProcessDialog == null || AssociationProcessDialog.IsDisposed)
                {
                    DialogFactory.Default.DialogType = WNVOI3Dialogs.SimulatorProcessBar;
                    AssociationProcessDialog = (SimulatorProcessBar)DialogFactory.Default.CreateDialog();
                    AssociationProcessDialog.IsFWProcessWorkCorrectly += () =>
                    {
                        return this.IsFWProcessExist();
                    };
                    AssociationProcessDialog.IsMonitorWorkCorrectly += () =>
                    {
                        return !isMonitorError;
                    };
                    string errMsg1 = ErrorMessage1;
                    string errMsg2 = errorMessage2;
                    AssociationProcessDialog.InitialAssociation(simulatorWindow_, errMsg1, errMsg2, simulatorProjectInfo_.SimulatorProjectSettingCDC.ProjectOIType,isStart, maxPercent);
                }
                // Each call replaces the timeout handler and sets the starting percent.
                AssociationProcessDialog.AssociationErrorHandler = errorHander;
                AssociationProcessDialog.BackThread.ReportProgress(percentDone);
                // ShowDialog only if hidden; the modal loop still runs later posted work.
                if (!AssociationProcessDialog.Visible)
                {
                    AssociationProcessDialog.ShowDialog(simulatorWindow_);
                }
            }));
            
        }

        public bool IsLDRProcessExist()
        {
            bool result = false;
            // Needs a process named "WindLDR" with the stored id; id -1 never matches.
            if (windLDRProcessID != INVAILD && Process.GetProcessesByName("WindLDR").Any(p => p.Id == windLDRProcessID))
            {
                result = true;
            }
            return result;
        }

        public bool IsControlFunctionEnabled()
        {
            return CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled();
        }
        
        private bool IsNewProcessNeed()
        {
            // True only when the type lacks control functions and no peer process is alive.
            return !IsControlFunctionEnabled() && !IsLDRProcessExist();
        }

        private void FWAssocationStartUpComplete()
        {
            try
            {
                // Starts the one-second watch of the peer and FW.
                EnableAssociationTimer(true);
            }
            catch (Exception exmsg)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exmsg.Message, exmsg.StackTrace, ErrorType.Exception), null);
            }
        }

        public DialogResult ShowStopAssociationConfirmMessageWhenCloseSimulator()
        {
            return MessageBox.Show(simulatorWindow_, XMLResourceManager.Default.GetMLString("WNV_SIMULATOR_WINDLDR_QUERY_MSG2_50"),
                    messageTitle,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        public DialogResult ShowStopAssociationConfirmMessageWhenReloadProject()
        {
            return MessageBox.Show(simulatorWindow_, XMLResourceManager.Default.GetMLString("WNV_SIMULATOR_WINDLDR_QUERY_MSG3_50"),
                    messageTitle,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        public void WindLDRSimulationStartupComplete(WindLDRAssociationInit windLDRInfo)
        {                        
            // Called through the service on a pool thread; all work is posted to the UI loop.
            simulatorWindow_.BeginInvoke(new System.Action(async () =>
            {
                try
                {
                    bool isOK = false;
                    windLDRProcessID = windLDRInfo.processID;
                    windLDRHwnd = windLDRInfo.handle;
                    // Tells the main server the peer id and handle, even when the peer reports an
                    // error.
                    clientProxy_.CreateClientProxy().SetAssociationWindLDRInfo(windLDRProcessID, windLDRHwnd);
                    if (windLDRInfo.errcode == 0)
                    {
                        // Builds the peer proxy from the reported handle.
                        clientProxyToWindLDR_ = new ClientProxyUtility<IWindLDRServerToSimulator>("net.pipe://localhost/simulatorToWindLDR" + windLDRHwnd.ToString());                        
                        isOK = await StartAssociationSimulationWithFW(windLDRInfo);
                        IsAssociationStarted = isOK;
                    }
                    else
                    {
                        MessageBox.Show(simulatorWindow_, XMLResourceManager.Default.GetMLString("WNV_SIMULATOR_ERROR_MSG7_50"), messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Any failure closes the proxy, so a later try rebuilds it.
                    if (!isOK)
                    {                        
                        CloseAssociationClient();
                    }
                }
                catch (Exception exmsg)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exmsg.Message, exmsg.StackTrace, ErrorType.Exception), null);
                }
                finally
                {
                    CloseAssociationProcessDialog();
                }                
            }));
            
        }

        public AssociationState AssociationSimulationState()
        {
            AssociationState result = AssociationState.Error;
            try
            {
                // Any failure, including a missing proxy, returns Error.
                result = (AssociationState)clientProxyToWindLDR_.CreateClientProxy().AssociationSimulationState();
            }
            catch (Exception exmsg)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exmsg.Message, exmsg.StackTrace, ErrorType.Exception), null);
            }
            return result;
        }

        #region For exceptional shutdown handling
        public void InitAssociationTimer()
        {            
            // A WinForms timer, so ticks run on the UI thread every 1000 ms.
            associationTimer = new System.Windows.Forms.Timer();            
            associationTimer.Interval = 1000;
            associationTimer.Tick += AssociationTimer_Tick;
        }

        private void EnableAssociationTimer(bool isStart)
        {
            // Toggles ticking; the tick handler also checks Enabled.
            associationTimer.Enabled = isStart;
        }

        private async void AssociationTimer_Tick(object sender, EventArgs e)
        {
            // Handles ticks only while enabled; StopAssociationSimulationToFW disables it first.
            if (associationTimer.Enabled)
            {
                // Five failed checks in a row are tolerated; the sixth tick stops and shows an
                // error.
                if (associateErrCount < 5)
                {                    
                    AssociationState result = AssociationSimulationState();
                    if (result == AssociationState.Error)
                    {
                        associateErrCount++;
                    }
                    else
                    {
                        associateErrCount = 0;
                        // A peer that answers but no longer runs association stops the FW side
                        // without a message.
                        if (result != AssociationState.AssociationRunning)
                        {
                            StopAssociationWCFService();
                            await StopAssociationSimulationToFW();
                        }
                    }
                }
                else
                {
                    // The counter resets, so a later association starts counting from 0.
                    associateErrCount = 0;
                    StopAssociationWCFService();
                    await StopAssociationSimulationToFW();
                    MessageBox.Show(simulatorWindow_, XMLResourceManager.Default.GetMLString("WNV_SIMULATOR_ERROR_MSG12_50"), messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }                
                // If the FW side stopped while association is flagged, the peer is told to stop.
                if (isAssociationStarted && !WNVMonitorManager.Instance.AssociationSimulationState())
                {
                    associateErrCount = 0;
                    StopAssociationWCFService();
                    StopAssociationSimulationToWindLDR();
                    MessageBox.Show(simulatorWindow_, XMLResourceManager.Default.GetMLString("WNV_SIMULATOR_ERROR_MSG16_50"), messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }            
        }
        #endregion
        #region Message from WindLDR

        public void StopAssociationSimulationFromWindLDR()
        {
            // Does nothing unless association is running; else stops FW then peer on the UI.
            if (isAssociationStarted)
            {
                simulatorWindow_.BeginInvoke(new System.Action(async () =>
                {
                    ShowAssociationProcessBar(false, 0, 90, () =>
                    {
                        MessageBox.Show(simulatorWindow_, XMLResourceManager.Default.GetMLString("WNV_SIMULATOR_ERROR_MSG15_50"), messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.CloseSimulator();
                    });
                    try
                    {
                        await StopAssociationSimulationToFW();
                        StopAssociationSimulationToWindLDR();
                    }
                    catch (Exception exmsg)
                    {
                        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exmsg.Message, exmsg.StackTrace, ErrorType.Exception), null);
                    }
                    finally
                    {
                        CloseAssociationProcessDialog();
                        StopAssociationWCFService();
                    }                    
                }));
            }            
        }

        public void DeviceOutOfRangeErrorFromWindLDR()
        {
            simulatorWindow_.BeginInvoke(new System.Action(() =>
            {
                // The warning goes to the main window or an active monitor dialog, else the main
                // window.
                Form form = Form.ActiveForm ?? simulatorWindow_;
                if (form != simulatorWindow_ && form.GetType() != typeof(CustomMonitorDialog) && form.GetType() != typeof(BatchMonitorDialog)) // handle edit dialog
                {
                    form = simulatorWindow_;
                }
                // Add returns false for a form type already warned, so no second box appears.
                if (errorDevice.Add(form.GetType()))
                {
                    MessageBox.Show(form, XMLResourceManager.Default.GetMLString("WNV_SIMULATOR_WARNING_MSG1_50"), messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }                                            
            }));
        }

        #endregion

        /// <summary>
        /// StartAssociationSimulationWithFW
        /// </summary>
        /// <param name="windLDRInfo"></param>
        /// <returns></returns>
        private async Task<bool> StartAssociationSimulationWithFW(WindLDRAssociationInit windLDRInfo)
        {                     
            bool result = false;
            try
            {
                bool isTimeout = false;
                // Bar moves to 90; a timeout stops the service and the peer and shows an error.
                AssociationProcessDialog.ResetAssociation(90, () =>
                {
                    isTimeout = true;
                    StopAssociationWCFService();
                    StopAssociationSimulationToWindLDR();
                    MessageBox.Show(simulatorWindow_, XMLResourceManager.Default.GetMLString("WNV_SIMULATOR_ERROR_MSG10_50"), messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                });
                // 51 marks the start of the FW step.
                AssociationProcessDialog.BackThread.ReportProgress(51);
                result = await WNVMonitorManager.Instance.StartAssocitationSimulation(stationNumber, windLDRInfo.NamedPipePLCSendServerName, windLDRInfo.NamedPipePLCReceiveServerName);
                // After a timeout the result is ignored, since the timeout handler already stopped
                // the peer.
                if (isTimeout)
                {
                    return false;
                }
                // Success starts the watch timer; failure stops service and peer and shows an
                // error.
                if (result)
                {
                    FWAssocationStartUpComplete();
                }
                else
                {
                    StopAssociationWCFService();
                    StopAssociationSimulationToWindLDR();
                    CloseAssociationProcessDialog();
                    MessageBox.Show(simulatorWindow_, XMLResourceManager.Default.GetMLString("WNV_SIMULATOR_ERROR_MSG14_50"), messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }                
            }
            catch (Exception exmsg)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exmsg.Message, exmsg.StackTrace, ErrorType.Exception), null);
            }
            return result;
        }
        public bool IsbtnWindLDREnabled()
        {
            // Control-enabled types are always allowed; other types need a qualifying driver.
            bool result = IsControlFunctionEnabled() && CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled();
            if (!result)
            {
                result = GetCommunicationDriver().Count > 0;
            }            
            return result;
        }

        private void CloseAssociationProcessDialog()
        {
            if (AssociationProcessDialog != null && !AssociationProcessDialog.IsDisposed)
            {
                // Sends 100 to the dialog's worker; the form isn't closed directly here.
                AssociationProcessDialog.BackThread.ReportProgress(100);
            }
        }

        private void CloseSimulator()
        {
            if (!simulatorWindow_.IsDisposed)
            {
                // Sends message 16 on a pool thread, so the current UI call isn't blocked.
                Task.Run(() => WindOINV3.GlobalLibrary.WNVGlobalHelper.Win32.SendMessage(simulatorWindow_.Handle.ToInt32(), 16, 0, 0)); // WM_CLOSE
            }            
        }
        #endregion

        #endregion
    }    
}
