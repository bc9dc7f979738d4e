using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common.Defines;
using Data.Core;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using TCE;
using TCE.ICore.Interfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DeviceCommunication;
using WindOINV3.DialogManager;
using WindOINV3.Drawing;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindOINV3.PictureManager.Handlers;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization;
using WindOINV4.MonitorEventHandlers;
using WindOINV4.TagManager;

namespace WindOINV4.MonitorManager
{
    public partial class WNVMonitorManager
    {
        #region Variables

        #region Private Variables (monitorTimer)

        //To get the monitor mode in WindLDR
        private Timer monitorTimer;

        #endregion Private Variables (monitorTimer)

        #region Private variables (singleton object)

        //For WNVMonitorManager Singleton.
        private static WNVMonitorManager instance;

        #endregion Private variables (singleton object)

        #region Private Variables (ScreenMonitor-Dialog related things)

        //For storing the base screen for monitoring
        private Dictionary<IScreen, Dictionary<string, MonitorCDC>> baseScreenMonitorDeviceList;

        //For storing the popup screens for monitoring
        private Dictionary<IScreen, Dictionary<string, MonitorCDC>> popupScreenMonitorDeviceList;

        //For checking whether the monitor need to update the screen no
        private bool isUpdateScreenList;
        private string monitorFolderPath = string.Empty;

        //To check whether screen monitor is opened or not
        private bool isScreenMonitorOpened;

        #region BaseScreen

        //For an active base screen. In case of reading the screen first name.
        private bool isMonitorBaseScreen;

        //For active base screen device data
        private MonitorDeviceData activeBaseScreenDeviceData = new MonitorDeviceData();

        //To make device data for registerring.
        private MonitorDeviceData subActiveBaseScreenDeviceData;

        //For checking whether Monitored device is changed. If changed, need to register devices.
        private bool isPopUpScreen1DeviceChanged;

        //For opening the popup screen - 1
        private bool isPopUpScreen1Opened;

        //For PopUp Screen - 1 Device Data
        private MonitorDeviceData popUpScreen1DeviceData = new MonitorDeviceData();

        //To make device data for registerring.
        private MonitorDeviceData subPopUpScreen1DeviceData;

        //For checking whether Monitored device is changed. If changed, need to register devices.
        private bool isPopUpScreen2DeviceChanged;

        //For opening the popup screen - 2
        private bool isPopUpScreen2Opened;

        //For PopUp Screen - 2 Device Data
        private MonitorDeviceData popUpScreen2DeviceData = new MonitorDeviceData();

        //To make device data for registerring.
        private MonitorDeviceData subPopUpScreen2DeviceData;

        //For checking whether Monitored device is changed. If changed, need to register devices.
        private bool isPopUpScreen3DeviceChanged;

        //For opening the popup screen - 3
        private bool isPopUpScreen3Opened;

        //For PopUp Screen - 3 Device Data
        private MonitorDeviceData popUpScreen3DeviceData = new MonitorDeviceData();

        //To make device data for registerring.
        private MonitorDeviceData subPopUpScreen3DeviceData;

        #endregion BaseScreen

        /// <summary>
        /// Popup numbers as last read from the panel. DisplayPopupScreens reads the first three
        /// entries.
        /// </summary>
        private List<uint> popupScreenNumberList = new List<uint>();

        #endregion Private Variables (ScreenMonitor-Dialog related things)

        #region Private Variables (For Background Worker)

        //For setting the monitor mode for making background worker behaviors
        private MonitorMode monitorMode = MonitorMode.NONE;

        //For BaseScreen
        private MonitorScreenCDC activeBaseScreen;
        /// <summary>
        /// Set when another base screen is read or chosen. The tick then rebuilds the base screen's
        /// device list and registers it.
        /// </summary>
        private bool isBaseScreenDeviceChanged;

        //For Base Screen
        private IScreen activeBaseScreenInfo;

        //For PopUpScreen 1
        private IScreen popupScreen1Info;

        //For PopUpScreen 2
        private IScreen popupScreen2Info;

        //For dialogs
        private ScreenMonitorDialogHandler baseScreenDialogHandler;
        private ScreenMonitorDialogHandler popUpScreen1DialogHandler;
        private ScreenMonitorDialogHandler popUpScreen2DialogHandler;
        private ScreenMonitorDialogHandler popUpScreen3DialogHandler;

        private IScreen popupScreen3Info;

        /// <summary>
        /// Popup number shown in each dialog on the previous tick. A different number makes
        /// DisplayPopupScreens rebuild the dialog.
        /// </summary>
        private uint oldPopupScreen1No;
        private uint oldPopupScreen2No;
        private uint oldPopupScreen3No;

        #endregion Private Variables (For Background Worker)

        #region Private Variables (CustomMonitor-Dialog related things)

        //For checking custom monitor
        private bool isCustomMonitorDeviceChanged;
        private bool isUseCustomMonitor;
        private CustomMonitorDialogHandler customMonitorDialogHandler;
        private MonitorDeviceData customDeviceData = new MonitorDeviceData();
        /// <summary>
        /// The registered subset of customDeviceData, limited to 64 words. It shares the MonitorCDC
        /// objects of the full list, so values read into it also show there.
        /// </summary>
        private MonitorDeviceData subCustomDeviceData;

        #endregion Private Variables (CustomMonitor-Dialog related things)

        #region Private Variables (BatchMonitor-Dialog related things)

        //For checking batch monitor
        private bool isBatchMonitorDeviceChanged;
        private bool isUseBatchMonitor;
        private BatchMonitorDialogHandler batchMonitorDialogHandler;
        private MonitorDeviceData batchDeviceData = new MonitorDeviceData();
        private MonitorDeviceData subBatchDeviceData;

        #endregion Private Variables (BatchMonitor-Dialog related things)

        #region Private Variables (ScriptDebug-Dialog related things)

        //For checking script debug monitor
        private bool isScriptDebugMode;
        private bool isScriptDebughMonitorDeviceChanged;
        private ScriptDebuggerDialogHandler scriptDebuggerDialogHandler;
        private MonitorDeviceData scriptDebugDeviceData = new MonitorDeviceData();
        private MonitorDeviceData subScriptDebugDeviceData;

        #endregion Private Variables (ScriptDebug-Dialog related things)

        #region Private Variables (ObjectScriptMonitor related things)

        private bool isUseObjectScriptMonitor;
        private bool isUseScriptMonitor;
        private bool isObjectScriptMonitorDeviceChanged;
        private MonitorDeviceData objectScriptDeviceData = new MonitorDeviceData();
        /// <summary>
        /// True only during the synchronous tick run by CheckIfScriptIDInMonitorMode.
        /// </summary>
        private bool isCheckingScriptMonitor;
        private bool isScreenChangedForObjectList;

        #endregion Private Variables (ObjectScriptMonitor related things)

        #region Private Variables (HostMonitor related )

        //For checking host monitor
        private HostMonitorDialogHandler hostMonitorDialogHandler;
        private bool isUseHostMonitor;
        /// <summary>
        /// Must be assigned before the first tick, which uses it without a null check.
        /// </summary>
        private HostMonitorData hostMonitorData;

        #endregion Private Variables (HostMonitor related )

        //For check that the first start monitor or not
        private bool isFirstCalling = true;

        //For EditMonitorValueDItem
        private Dictionary<MonitorDeviceStruct, MonitorValue> writtenDeviceList;
        /// <summary>
        /// Starts as Monitor, so a restart after a download with no saved mode opens a device
        /// session.
        /// </summary>
        private MonitorMode previousMonitorMode = MonitorMode.MONITOR_MODE;

        //For bindding the PopupScreenMonitor information with the BaseScreen overlayScreen.
        private IScreen changedScreen;

        /// <summary>
        /// The tick clears this only after the panel accepts the switch to changedScreen.
        /// </summary>
        private bool isBaseScreenChangedByPC;

        //For checking whether the screen information is changed by using WindLDR.
        private bool isIntializedOnce = true;

        //To check whether the download is starting.
        private bool isDownloadStart;

        //To check whether the download finished or not. This flagss are used in the background worker.
        private bool isDownloadEnd;

        //To check whether it is in downloading process or not
        private bool isDownloading;

        /// <summary>
        /// To store the connection information for monitorring
        /// </summary>
        private CommunicationCDC communicationCDC;

        //For check the retry count
        private uint retryCount;

        private string errorforCommunication = XMLResourceManager.Default.GetMLString("WNV_MONITOR_COMMUNICATION_ERROR_50");

        //For showing the error message for Monitors
        private string errorMessageTitle = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");

        //To make the message for eception.
        private string errorForScreenUnexistInNV4Head = XMLResourceManager.Default.GetMLString("WNV_SCREEN_UNEXIST_IN_NV4_ERROR_HEAD_50");
        private string errorForScreenUnexistInNV4Base = XMLResourceManager.Default.GetMLString("WNV_SCREEN_UNEXIST_IN_NV4_ERROR_BASE_50");
        private string errorForScreenUnexistInHMIHead = XMLResourceManager.Default.GetMLString("WNV_SCREEN_UNEXIST_IN_HMI_ERROR_HEAD_50");
        private string errorForScreenUnexistInHMIBase = XMLResourceManager.Default.GetMLString("WNV_SCREEN_UNEXIST_IN_HMI_ERROR_BASE_50");
        private string errorForNoResponse = XMLResourceManager.Default.GetMLString("WNV_MONITORS_COMMUNICATION_ERROR_50");
        private string errorForNoResponseForSimulator = XMLResourceManager.Default.GetMLString("WNV_SIMULATOR_MONITOR_COMMUNICATION_ERROR_50");

        /// <summary>
        /// For storing the previous port name for the simulation
        /// </summary>
        private string previousPortName;

        /// <summary>
        /// Whether the screen monitor is started for the first time.
        /// </summary>
        public bool IsScreenMonitorFirstStaring = true;

        #endregion Variables

        #region Event handler

        /// <summary>
        /// Occurs when an active base screen is changed.
        /// </summary>
        public EventHandler ActiveBaseScreenChanged;

        /// <summary>
        /// Occurs when an active popup screens are changed.
        /// </summary>
        public EventHandler ActivePopupScreensChanged;

        #endregion Event handler

        /// <summary>
        ///  - Desc. : To inialize the singleton object.
        /// </summary>
        public WNVMonitorManager()
        {
            // Initilizes the monitor manager
            this.InitializeMonitorManager();
        }

        /// <summary>
        /// This properpty provides gloabl access to WNVMonitorManager Instance.
        /// If you get Instance through this propety. You can access the all property or methods at UpperWindLDR for WNV.
        /// </summary>
        /// <value>
        /// The instance.
        /// </value>
        public static WNVMonitorManager Instance
        {
            get
            {
                // Created on first access. The constructor runs InitializeMonitorManager.
                if (instance == null)
                {
                    instance = new WNVMonitorManager();
                }

                return instance;
            }
        }

        /// <summary>
        /// Sets(Gets) the previous monitor mode for restarting after a download.
        /// </summary>
        public MonitorMode PreviousMonitorMode
        {
            get { return this.previousMonitorMode; }
            set { this.previousMonitorMode = value; }
        }

        /// <summary>
        /// Sets(Gets) the monitor folder path belonging to the current project.
        /// </summary>
        public string MonitorFolderPath
        {
            get
            {
                return this.monitorFolderPath;
            }

            set
            {
                this.monitorFolderPath = value;
            }
        }

        /// <summary>
        /// Gets(Sets) host monitor device values
        /// </summary>
        public HostMonitorData HostMonitorData
        {
            get { return this.hostMonitorData; }
            set { this.hostMonitorData = value; }
        }

        /// <summary>
        /// Gets (Sets) whether the download is starting or not. If "true", monitor doesn't read any device.
        /// </summary>
        public bool IsDownloadStart
        {
            get { return this.isDownloadStart; }
            set { this.isDownloadStart = value; }
        }

        /// <summary>
        /// Gets (Sets) whether the download is finished or not. If "true", monitor reads device data again to restart monitor.
        /// </summary>
        public bool IsDownloadEnd
        {
            get { return this.isDownloadEnd; }
            set { this.isDownloadEnd = value; }
        }

        /// <summary>
        /// Gets (Sets) whether the screen monitor is opened or not.
        /// </summary>
        public bool IsScreenMonitorOpened
        {
            get { return this.isScreenMonitorOpened; }
            set { this.isScreenMonitorOpened = value; }
        }

        /// <summary>
        /// Gets (Sets) whether the monitor mode is base screen mode or not
        /// </summary>
        public bool IsMonitorBaseScreen
        {
            get { return this.isMonitorBaseScreen; }
            set { this.isMonitorBaseScreen = value; }
        }

        /// <summary>
        /// Gets(Sets) custom monitor dialog handler
        /// </summary>
        public CustomMonitorDialogHandler CustomMonitorDialogHandler
        {
            get { return this.customMonitorDialogHandler; }
            set { this.customMonitorDialogHandler = value; }
        }

        /// <summary>
        /// Gets(Sets) batch monitor dialog handler
        /// </summary>
        public BatchMonitorDialogHandler BatchMonitorDialogHandler
        {
            get { return this.batchMonitorDialogHandler; }
            set { this.batchMonitorDialogHandler = value; }
        }

        /// <summary>
        /// Gets(Sets) script debugger dialog handler
        /// </summary>
        public ScriptDebuggerDialogHandler ScriptDebuggerDialogHandler
        {
            get { return this.scriptDebuggerDialogHandler; }
            set { this.scriptDebuggerDialogHandler = value; }
        }

        /// <summary>
        /// Sets whether the base screen is changed to base screen which is selected in the screenlist in WindLDR.
        /// </summary>
        public bool IsBaseScreenChangedByPC
        {
            get { return this.isBaseScreenChangedByPC; }
            set { this.isBaseScreenChangedByPC = value; }
        }

        /// <summary>
        /// For binding the base screen of popupScreenMonitorDeviceList when the screen mode is popup mode.
        /// </summary>
        public IScreen ChangedScreen
        {
            get { return this.changedScreen; }
            set { this.changedScreen = value; }
        }

        /// <summary>
        /// Property for base screen monitor style dialog.
        /// </summary>
        public ScreenMonitorDialogHandler BaseScreenDialogHandler
        {
            get { return this.baseScreenDialogHandler; }
            set { this.baseScreenDialogHandler = value; }
        }

        public IScreen ActiveBaseScreenInfo
        {
            get { return this.activeBaseScreenInfo; }
            set { this.activeBaseScreenInfo = value; }
        }

        #region MonitorDialogPropterty

        public bool IsPopUpScreen1Opened
        {
            get { return this.isPopUpScreen1Opened; }
            set { this.isPopUpScreen1Opened = value; }
        }

        public bool IsPopUpScreen2Opened
        {
            get { return this.isPopUpScreen2Opened; }
            set { this.isPopUpScreen2Opened = value; }
        }

        public bool IsPopUpScreen3Opened
        {
            get { return this.isPopUpScreen3Opened; }
            set { this.isPopUpScreen3Opened = value; }
        }

        public IScreen PopupScreen1Info
        {
            get { return this.popupScreen1Info; }
            set { this.popupScreen1Info = value; }
        }

        public MonitorDeviceData PopUpScreen1DeviceData
        {
            get { return this.popUpScreen1DeviceData; }
            set { this.popUpScreen1DeviceData = value; }
        }

        public IScreen PopupScreen2Info
        {
            get { return this.popupScreen2Info; }
            set { this.popupScreen2Info = value; }
        }

        public MonitorDeviceData PopUpScreen2DeviceData
        {
            get { return this.popUpScreen2DeviceData; }
            set { this.popUpScreen2DeviceData = value; }
        }

        public IScreen PopupScreen3Info
        {
            get { return this.popupScreen3Info; }
            set { this.popupScreen3Info = value; }
        }

        public MonitorDeviceData PopUpScreen3DeviceData
        {
            get { return this.popUpScreen3DeviceData; }
            set { this.popUpScreen3DeviceData = value; }
        }

        #endregion MonitorDialogPropterty

        #region BackGroundWorkerPropterty

        /// <summary>
        /// Sets(Gets) monitor mode
        /// </summary>
        public MonitorMode MonitorMode
        {
            get { return this.monitorMode; }
            set { this.monitorMode = value; }
        }

        public Dictionary<IScreen, Dictionary<string, MonitorCDC>> BaseScreenMonitorDeviceList
        {
            get { return this.baseScreenMonitorDeviceList; }
            set { this.baseScreenMonitorDeviceList = value; }
        }

        public Dictionary<IScreen, Dictionary<string, MonitorCDC>> PopupScreenMonitorDeviceList
        {
            get { return this.popupScreenMonitorDeviceList; }
            set { this.popupScreenMonitorDeviceList = value; }
        }

        public bool IsUpdateScreenList
        {
            get { return this.isUpdateScreenList; }
            set { this.isUpdateScreenList = value; }
        }

        public MonitorDeviceData ActiveBaseScreenDeviceData
        {
            get { return this.activeBaseScreenDeviceData; }
        }

        public bool IsBaseScreenDeviceChanged
        {
            get { return this.isBaseScreenDeviceChanged; }
            set { this.isBaseScreenDeviceChanged = value; }
        }

        public bool IsPopUpScreen1DeviceChanged
        {
            get { return this.isPopUpScreen1DeviceChanged; }
            set { this.isPopUpScreen1DeviceChanged = value; }
        }

        public bool IsPopUpScreen2DeviceChanged
        {
            get { return this.isPopUpScreen2DeviceChanged; }
            set { this.isPopUpScreen2DeviceChanged = value; }
        }

        public bool IsPopUpScreen3DeviceChanged
        {
            get { return this.isPopUpScreen3DeviceChanged; }
            set { this.isPopUpScreen3DeviceChanged = value; }
        }

        #region Custom and Batch

        public MonitorDeviceData CustomDeviceData
        {
            get { return this.customDeviceData; }
            set { this.customDeviceData = value; }
        }

        public bool IsCustomMonitorDeviceChanged
        {
            get { return this.isCustomMonitorDeviceChanged; }
            set { this.isCustomMonitorDeviceChanged = value; }
        }

        public bool IsUseCustomMonitor
        {
            get { return this.isUseCustomMonitor; }
            set { this.isUseCustomMonitor = value; }
        }

        public MonitorDeviceData BatchDeviceData
        {
            get { return this.batchDeviceData; }
            set { this.batchDeviceData = value; }
        }

        #endregion Custom and Batch

        #region Script Debug

        public MonitorDeviceData ScriptDebugDeviceData
        {
            get { return this.scriptDebugDeviceData; }
            set { this.scriptDebugDeviceData = value; }
        }

        public bool IsScriptDebugMode
        {
            get { return this.isScriptDebugMode; }
            set { this.isScriptDebugMode = value; }
        }

        public bool IsScriptDebughMonitorDeviceChanged
        {
            get { return this.isScriptDebughMonitorDeviceChanged; }
            set { this.isScriptDebughMonitorDeviceChanged = value; }
        }

        #endregion Script Debug

        public bool IsUseBatchMonitor
        {
            get { return this.isUseBatchMonitor; }
            set { this.isUseBatchMonitor = value; }
        }

        public bool IsBatchMonitorDeviceChanged
        {
            get { return this.isBatchMonitorDeviceChanged; }
            set { this.isBatchMonitorDeviceChanged = value; }
        }

        public MonitorDeviceData ObjectScriptDeviceData
        {
            get { return this.objectScriptDeviceData; }
            set { this.objectScriptDeviceData = value; }
        }

        public List<uint> PopupScreenNumberList
        {
            get { return this.popupScreenNumberList; }
            set { this.popupScreenNumberList = value; }
        }

        public bool IsUseObjectScriptMonitor
        {
            get { return this.isUseObjectScriptMonitor; }
            set { this.isUseObjectScriptMonitor = value; }
        }

        public bool IsUseScriptMonitor
        {
            get { return this.isUseScriptMonitor; }
            set { this.isUseScriptMonitor = value; }
        }

        public bool IsObjectScriptMonitorDeviceChanged
        {
            get { return this.isObjectScriptMonitorDeviceChanged; }
            set { this.isObjectScriptMonitorDeviceChanged = value; }
        }

        public Dictionary<MonitorDeviceStruct, MonitorValue> WrittenDeviceList
        {
            get { return this.writtenDeviceList; }
            set { this.writtenDeviceList = value; }
        }

        public HostMonitorDialogHandler HostMonitorDialogHandler
        {
            get { return this.hostMonitorDialogHandler; }
            set { this.hostMonitorDialogHandler = value; }
        }

        public bool IsUseHostMonitor
        {
            get { return this.isUseHostMonitor; }
            set { this.isUseHostMonitor = value; }
        }

        #endregion BackGroundWorkerPropterty

        #region RxtScript RichText Events
        /// <summary>
        /// Occurs when the mouse pointer is over the script rich text box;
        /// this action invokes the class RxtScriptMouseHoverEvent function.
        /// For RX3.5 RichText, i make this function and use the instance gengerated for global.
        /// </summary>
        /// <param name="rxtScript">The selected script from the belonging the parser.</param>
        /// <param name="toolTip">Tooltip displaying the document contents at the topmost level of the control</param>
        /// <param name="toolTipTimer">The timer displaying Tool Tip</param>
        /// <param name="preMousePointX">The x-coordinate of the previous mouse position</param>
        /// <param name="preMousePointY">The y-coordinate of the previous mouse position</param>
        /// <param name="isMonitorSingleDevice">Decide whether one device is only available to Monitor</param>
        /// <param name="monitorCDClist">Device lists for Monitor</param>
        /// <param name="toolTipText">Used to display a text in Tool Tip</param>
        /// <param name="currentFocusedDevice">DeviceAddress currently focused</param>
        public void RxtScriptMouseHoverEvent(RichTextBox rxtScript, ToolTip toolTip, Timer toolTipTimer, int preMousePointX, int preMousePointY, bool isMonitorSingleDevice, Dictionary<string, MonitorCDC> monitorCDClist, ref string toolTipText, ref string currentFocusedDevice)
        {
            try
            {
                string deviceString = string.Empty;

                var lastIndexPosition = rxtScript.GetPositionFromCharIndex(rxtScript.Text.Length);
                if (rxtScript.Lines != null && rxtScript.Lines.Length > 0)
                {
                    // GetPositionFromCharIndex gives the top of the position after the last
                    // character, so the height of the last line is added to get the bottom of the
                    // text.
                    using (Graphics graphics = rxtScript.CreateGraphics())
                    {
                        lastIndexPosition.Y += (int)graphics
                            .MeasureString(rxtScript.Lines[rxtScript.Lines.Length - 1], rxtScript.Font, 0, StringFormat.GenericTypographic).Height;
                    }
                }

                // A pointer below the last line hides the tooltip.
                if (preMousePointY > lastIndexPosition.Y)
                {
                    toolTip.Active = false;
                    toolTipTimer.Stop();
                }
                else
                {
                    int index = 0;
                    int charIndex = rxtScript.GetCharIndexFromPosition(new Point(preMousePointX, preMousePointY));
                    var lineNumber = rxtScript.GetLineFromCharIndex(charIndex); //Row Number where the mouse pointer in
                    var beginningOfLineNumber = rxtScript.GetFirstCharIndexFromLine(lineNumber);
                    // On the last line GetFirstCharIndexFromLine returns -1 for the line after it,
                    // so the end becomes -2. JudgeCharIndexForDevice then takes the rest of the
                    // text.
                    var endOfLineNumber = rxtScript.GetFirstCharIndexFromLine(lineNumber + 1) - 1;

                    string monitorValue;
                    if (JudgeCharIndexForDevice(charIndex, ref index, ref deviceString, beginningOfLineNumber, endOfLineNumber, rxtScript))
                    {
                        this.ConfigSingleDeviceMonitor(deviceString, isMonitorSingleDevice, monitorCDClist);

                        monitorValue = this.GetMonitorValue(deviceString);

                        // Clearing the text when another device is hovered forces SetToolTip
                        // below, even when both devices show the same value.
                        toolTipText = (string.Equals(currentFocusedDevice, deviceString)) ? toolTipText : string.Empty;
                        currentFocusedDevice = deviceString;

                        if (string.IsNullOrEmpty(monitorValue) == false)
                        {
                            if (!string.Equals(toolTipText, monitorValue))
                            {
                                toolTipText = monitorValue;
                                toolTip.SetToolTip(rxtScript, toolTipText);
                            }

                            toolTip.Active = true;
                            toolTipTimer.Start();
                        }
                    }
                    else
                    {
                        toolTip.Active = false;
                        toolTipTimer.Stop();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failed hover does not interrupt
                // editing.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// If GlobalScript is opened, Device is added in MonitorDeviceData.
        /// </summary>
        /// <param name="deviceAddress"></param>
        private void ConfigSingleDeviceMonitor(string deviceAddress, bool isMonitorSingleDevice, Dictionary<string, MonitorCDC> monitorCDClist)
        {
            // Acts only in single-device mode, for a device known to monitorCDClist that is not
            // yet in the object script list.
            if (isMonitorSingleDevice && monitorCDClist.ContainsKey(deviceAddress) && !Instance.ObjectScriptDeviceData.MonitorCDCList.ContainsKey(deviceAddress))
            {
                // Existing entries are removed before the add, so the hovered device replaces
                // earlier ones instead of piling up.
                if (Instance.ObjectScriptDeviceData.MonitorCDCList.Count > 0)
                {
                    if (monitorCDClist[deviceAddress].IsBitOfWord == false && monitorCDClist[deviceAddress].DeviceProperty.IsBit == true)
                    {
                        if (monitorCDClist[deviceAddress].DataTypeValue == eDataType.Real ||
                            monitorCDClist[deviceAddress].DataTypeValue == eDataType.E_DT_BCD8 ||
                            monitorCDClist[deviceAddress].DataTypeValue == eDataType.E_DT_BIN32_PLUSMINUS ||
                            monitorCDClist[deviceAddress].DataTypeValue == eDataType.E_DT_BIN32_PLUS)
                        {
                            if (Instance.ObjectScriptDeviceData.MonitorCDCList.ElementAt(0).Value.DataTypeValue != monitorCDClist[deviceAddress].DataTypeValue)
                            { // If first total index device's type is not same as monitoring device's type, remove all devices, and then add device
                                if (Instance.ObjectScriptDeviceData.MonitorCDCList.Count < 2 || Instance.ObjectScriptDeviceData.MonitorCDCList.ElementAt(1).Value.DataTypeValue != monitorCDClist[deviceAddress].DataTypeValue)
                                {   // If second total index device's type is not same as monitoring device's type, remove all devices, and then add device
                                    foreach (string removedKey in Instance.ObjectScriptDeviceData.MonitorCDCList.Keys.Take(2).ToList())
                                    {
                                        Instance.ObjectScriptDeviceData.MonitorCDCList.Remove(removedKey);
                                    }
                                }
                                else
                                { // Else, remove only second total index device, and then add device
                                    Instance.ObjectScriptDeviceData.MonitorCDCList.Remove(Instance.ObjectScriptDeviceData.MonitorCDCList.ElementAt(1).Key);
                                }
                            }
                            else
                            { // Else, remove only first total index device, and then add device
                                Instance.ObjectScriptDeviceData.MonitorCDCList.Remove(Instance.ObjectScriptDeviceData.MonitorCDCList.ElementAt(0).Key);
                            }
                        }
                        else
                        { // If device's type is not 32 bits type, remove first device in list, and then add device
                            Instance.ObjectScriptDeviceData.MonitorCDCList.Remove(Instance.ObjectScriptDeviceData.MonitorCDCList.ElementAt(0).Key);
                        }
                    }
                    else
                    { // If device's type is not monitoring bit or it's bitMonitoring, remove first device in list, and then add device
                        Instance.ObjectScriptDeviceData.MonitorCDCList.Remove(Instance.ObjectScriptDeviceData.MonitorCDCList.ElementAt(0).Key);
                    }
                }

                // IsMonitor is set before filtering because GetMonitorDeviceDataListLessThanLimit
                // drops devices without it.
                monitorCDClist[deviceAddress].IsMonitor = true;
                Instance.ObjectScriptDeviceData.MonitorCDCList.Add(deviceAddress, monitorCDClist[deviceAddress]);
                // The list is replaced by a new filtered object holding at most 64 words. The
                // change flag makes the next tick register it.
                Instance.ObjectScriptDeviceData = Instance.GetMonitorDeviceDataListLessThanLimit(Instance.ObjectScriptDeviceData.MonitorCDCList);
                Instance.IsObjectScriptMonitorDeviceChanged = true;
            }
        }
        /// <summary>
        /// For getting a proper device string and index with Current char index to get the tool tip string.
        /// </summary>
        /// <param name="charIndex">The index of the character that is closest to the specified point</param>
        /// <param name="index">A position of input device string from original script</param>
        /// <param name="deviceString">Device string</param>
        /// <param name="rowStartIndex">Index into the text control where the insertion point is currently located, measured in characters. Start row index</param>
        /// <param name="rowEndIndex">Index into the text control where the insertion point is currently located, measured in characters. End row index</param>
        /// <returns></returns>
        public bool JudgeCharIndexForDevice(int charIndex, ref int index, ref string deviceString, int rowStartIndex, int rowEndIndex, RichTextBox rxtScript)
        {
            bool result = false;
            /* Entire text control includes not only script of current row but also other scripts */
            string allTextInCurrentRow = string.Empty;

            if (rowEndIndex > rowStartIndex)
            {
                // The row text stops before rowEndIndex, which is the line break. When rowEndIndex
                // is not past rowStartIndex, for example -2 on the last line, the rest of the text
                // is taken.
                allTextInCurrentRow = rxtScript.Text.Substring(rowStartIndex, rowEndIndex - rowStartIndex);
            }
            else
            {
                allTextInCurrentRow = rxtScript.Text.Substring(rowStartIndex);
            }

            // A device is found only between '[' and ']' on the same row, with '[' before the
            // pointer and ']' at or after it. A pointer on the row's first character never
            // matches.
            if (allTextInCurrentRow.Contains("[") && allTextInCurrentRow.Contains("]") && charIndex > rowStartIndex)
            {
                if ((rowEndIndex > rowStartIndex && charIndex < rowEndIndex) ||
                    charIndex < (rowStartIndex + allTextInCurrentRow.Length))
                {
                    string subStrUntilIndex = allTextInCurrentRow.Substring(0, charIndex - rowStartIndex);
                    string subStrAfterIndex = allTextInCurrentRow.Substring(charIndex - rowStartIndex);

                    deviceString = string.Empty;
                    // index is the pointer position relative to the row, as JudgeDeviceCharIndex
                    // expects.
                    index = charIndex - rowStartIndex;

                    if (subStrUntilIndex.Contains("[") && subStrAfterIndex.Contains("]"))
                    {
                        if (NV3HelperFunctions.JudgeDeviceCharIndex(ref allTextInCurrentRow, out deviceString, ref index, true))
                        {
                            result = true;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the tooltip for a a device. Returns if a device is present in monitored device list.
        /// </summary>
        /// <param name="deviceAddress">Device to check in monitor.</param>
        /// <returns></returns>
        public string GetMonitorValue(string deviceAddress)
        {
            string toolTipText = string.Empty;

            Dictionary<string, MonitorCDC> monitorCDList = Instance.ObjectScriptDeviceData.MonitorCDCList;
            // In script debug mode the debugger's devices are searched instead of the object
            // script devices.
            if (this.isScriptDebugMode)
            {
                monitorCDList = Instance.ScriptDebugDeviceData.MonitorCDCList;
            }

            foreach (MonitorCDC monitorCDC in monitorCDList.Values)
            {
                // The first device with a matching stored address is used. No match returns an
                // empty string, and the tooltip is left as it is.
                if (string.Equals(monitorCDC.CDCStoreDeviceAddress, deviceAddress))
                {
                    toolTipText = this.GetToolTipForMonitorValue(monitorCDC);
                    break;
                }
            }

            return toolTipText;
        }
        /// <summary>
        /// Gets the tooltip for a a device.
        /// </summary>
        /// <param name="monitorCDC">A monitorCDC associated </param>
        /// <returns></returns>
        public string GetToolTipForMonitorValue(MonitorCDC monitorCDC)
        {
            string value = string.Empty;
            // An empty value becomes a single space, which is not empty, so
            // RxtScriptMouseHoverEvent still shows the tooltip.
            if (string.IsNullOrEmpty(monitorCDC.DeviceValue))
            {
                value = " ";
            }
            else
            {
                // Bits show the value only. Words add the hexadecimal form in parentheses, as
                // "value(hex)".
                if (monitorCDC.DeviceProperty.WordBit == "Bit" || monitorCDC.IsBitOfWord)
                {
                    value = monitorCDC.DeviceValue;
                }
                else
                {
                    value = String.Format("{0}({1})", monitorCDC.DeviceValue, monitorCDC.Hexadecimal);
                }

                // At most 80 characters are shown.
                value = (value.Length > 80) ? value.Substring(0, 80) : value;
            }

            return value;
        }
        #endregion

        /// <summary>
        /// Initializes the monitor device lists and the monitor dialog handlers once.
        /// </summary>
        public void InitializeMonitorManager()
        {
            // Runs once for each time isIntializedOnce is set. StartMonitor and StartSimulation
            // set it again.
            if (this.isIntializedOnce == true)
            {
                this.isIntializedOnce = false;

                // Initialize new instances of monitorDeviceList
                this.baseScreenMonitorDeviceList = new Dictionary<IScreen, Dictionary<string, MonitorCDC>>();
                this.popupScreenMonitorDeviceList = new Dictionary<IScreen, Dictionary<string, MonitorCDC>>();

                #region Custom and Batch

                // The custom monitor starts with the device list of the first CSV file, in
                // dictionary key order.
                if (MonitorManagerCDC.Instance.CSVFileList.Keys.Count > 0)
                {
                    List<string> fileNames = MonitorManagerCDC.Instance.CSVFileList.Keys.ToList();
                    this.customDeviceData.MonitorCDCList = MonitorManagerCDC.Instance.CSVFileList[fileNames[0]];
                }
                else
                {
                    this.customDeviceData = new MonitorDeviceData();
                }

                this.customDeviceData.MonitorType = NVMonitorType.CUSTOM_MONITOR;
                this.batchDeviceData.MonitorType = NVMonitorType.BATCH_MONITOR;

                // Initialize dialog handlers
                this.popUpScreen1DialogHandler = new ScreenMonitorDialogHandler();
                this.popUpScreen2DialogHandler = new ScreenMonitorDialogHandler();
                this.popUpScreen3DialogHandler = new ScreenMonitorDialogHandler();
                this.customMonitorDialogHandler = new CustomMonitorDialogHandler();
                this.batchMonitorDialogHandler = new BatchMonitorDialogHandler();

                // The host monitor handler exists only outside the simulator. CloseMonitorDialog
                // checks IsSimulatorMode before using it.
                if (!GlobalFunctions.IsSimulatorMode)
                {
                    this.hostMonitorDialogHandler = new HostMonitorDialogHandler();
                }

                #endregion Custom and Batch

                #region Script Debug

                this.scriptDebugDeviceData.MonitorType = NVMonitorType.SCRIPT_DEBUGGER;
                this.scriptDebuggerDialogHandler = new ScriptDebuggerDialogHandler();

                #endregion Script Debug

                this.IsScreenMonitorFirstStaring = true;
            }
        }

        #region Make error message of monitor

        /// <summary>
        /// Displays an exception message when the base screen set in the monitor is not in the monitor list.
        /// </summary>
        /// <param name="screenNo">The screen Number</param>
        /// <param name="screenType">Screen type (base, popup)</param>
        public void MakeErrorMessageForScreenUnexistInNV4(string screenNo, string screenType)
        {
            MessageBox.Show(
                this.errorForScreenUnexistInNV4Head + " " + screenNo + " " + screenType + " " + this.errorForScreenUnexistInNV4Base,
                MonitorManager.WNVMonitorManager.errorBoxCaption,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }

        /// <summary>
        /// Displays an exception message when the base screen is not in the monitoring device list which is booted from HMI.
        /// </summary>
        /// <param name="screenNo">The screen Number</param>
        /// <param name="screenType">Screen type (base, popup)</param>
        public void MakeErrorMessageForScreenUnexistInHMI(string screenNo, string screenType)
        {
            MessageBox.Show(
                this.errorForScreenUnexistInHMIHead + " " + screenNo + " " + screenType + " " + this.errorForScreenUnexistInHMIBase,
                MonitorManager.WNVMonitorManager.errorBoxCaption,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }

        #endregion Make error message of monitor

        #region Monitor Activities

        /// <summary>
        /// Decides the connection mean between the existing project device read and the external device read and calls the method to be read according to the connection method.
        /// and then sends the base screen currently being read and the popup screen list being currently opened.
        /// </summary>
        /// <param name="communicationCDC">
        /// To store the connection information for monitorring
        /// </param>
        /// <returns>Whether there's no problem when calling a method </returns>
        public bool StartMonitor(CommunicationCDC communicationCDC)
        {
            // Makes the next InitializeMonitorManager call rebuild the device lists and dialog
            // handlers.
            this.isIntializedOnce = true;

            bool result = false;
            this.communicationCDC = communicationCDC;
            this.isFirstCalling = true;

            DeviceCommunicationManager.Default.InitializeDeviceTransactionAPI();
            DeviceCommunicationManager.Default.parentWindow = MonitorDelegate.Instance.ToGetMainForm();

            if (DeviceCommunicationManager.Default.StartMonitor(communicationCDC) == true)
            {
                // Port name, timer, mode and base screen are set only when the session started. On
                // failure nothing else changes.
                this.previousPortName = communicationCDC.m_sPortName;
                this.InitTimer();
                // Timer ticks run on the UI thread, so no tick runs before this method returns and
                // the mode is set.
                this.MonitorMode = MonitorMode.MONITOR_MODE;
                this.activeBaseScreen = new MonitorScreenCDC();
                this.IsDownloadEnd = false;
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Initializes the timer given for the Monitor, starts Monitor mode in Simulator, and
        /// requests a refresh for the Device List for Monitor
        /// </summary>
        /// <param name="communicationCDC">
        /// To store the connection information for monitorring
        /// </param>
        public void StartSimulatorMonitor(CommunicationCDC communicationCDC)
        {
            this.isFirstCalling = true;
            this.communicationCDC = communicationCDC;

            DeviceCommunicationManager.Default.InitialSessionForMonitorInSimulator(communicationCDC);
            DeviceCommunicationManager.Default.OpenPort();

            this.InitTimer();
            this.activeBaseScreen = new MonitorScreenCDC();
            this.IsDownloadEnd = false;

            //For refreshing Device List for Monitor
            MonitorDelegate.Instance.ToReportProgress();
        }

        /// <summary>
        /// Decides the connection mean and calls the method to be read according to the connection method, and then sends the base screen currently being read and
        /// the popup screen list being currently opened.
        /// </summary>
        /// <param name="communicationCDC">To store the connection information for simulation</param>
        /// <returns>Whether there's no problem when calling a method</returns>
        public bool StartSimulation(CommunicationCDC communicationCDC)
        {
            // Makes the next InitializeMonitorManager call rebuild the device lists and dialog
            // handlers.
            this.isIntializedOnce = true;

            bool result = false;
            this.communicationCDC = communicationCDC;

            DeviceCommunicationManager.Default.InitializeDeviceTransactionAPI();
            DeviceCommunicationManager.Default.parentWindow = MonitorDelegate.Instance.ToGetMainForm();
            if (DeviceCommunicationManager.Default.StartSimulation(communicationCDC) == true)
            {
                this.InitTimer();
                this.MonitorMode = MonitorMode.SIMULATION_MODE;
                this.activeBaseScreen = new MonitorScreenCDC();
                result = true;
            }

            return result;
        }
        /// <summary>
        /// Ends the current monitor operation.
        /// </summary>
        /// <returns>Whether there's no problem when ending</returns>
        public bool EndMonitor()
        {
            bool result = false;

            // The timer stops first so no tick runs against a session that is being ended.
            this.EndTimer();
            // Saved before TerminateMonitor, which closes the dialogs and clears
            // isUseObjectScriptMonitor. Saving afterwards would record that monitor as closed.
            this.SaveSubMonitor();
            // If ending fails, the dialogs stay open, the timer stays stopped and false is
            // returned.
            if (DeviceCommunicationManager.Default.EndMonitor() == true)
            {
                this.TerminateMonitor();
                result = true;
            }

            return result;
        }
        /// <summary>
        /// Save flags that what submonitor are opened.
        /// </summary>
        private void SaveSubMonitor()
        {
            ConfigurationDataBase.Default.SaveSubMonitor(this.isScreenMonitorOpened, this.isUseObjectScriptMonitor, this.isUseCustomMonitor, this.isUseBatchMonitor, this.isUseHostMonitor);
        }

        private bool SuspendMonitor()
        {
            bool result = false;

            // Unlike EndMonitor, this leaves the dialogs open and the timer running, so
            // ProcessDownload can still detect the end of the download.
            if (DeviceCommunicationManager.Default.EndMonitor())
            {
                this.MonitorMode = MonitorMode.NONE;
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Closes every monitor dialog, refreshes the object list and turns the object script
        /// monitor off.
        /// </summary>
        private void CloseMonitorDialog()
        {
            // Close screen monitor dialog if it is opened
            this.CloseScreenMonitorDialogs();

            // Close custom monitor dialog if it is opened
            this.customMonitorDialogHandler.CloseCustomMonitorDialog();

            // Close batch monitor dialog if it is opened
            this.batchMonitorDialogHandler.CloseBatchMonitorDialog();

            // Close host monitor dialog if it is opened
            if (!GlobalFunctions.IsSimulatorMode)
            {
                this.hostMonitorDialogHandler.CloseHostMonitorDialog();
            }

            // For refreshing ObjectList after monitor terminating
            MonitorDelegate.Instance.ToInitializeObjectListManager();
            this.isUseObjectScriptMonitor = false;
        }

        public void CloseScreenMonitorDialogs()
        {
            if (this.baseScreenDialogHandler != null)
            {
                this.baseScreenDialogHandler.CloseScreenMonitorDialog();
            }

            // The popup handlers always exist after InitializeMonitorManager. The base handler is
            // created on the first base screen read, hence the null check above.
            this.popUpScreen1DialogHandler.CloseScreenMonitorDialog();
            this.popUpScreen2DialogHandler.CloseScreenMonitorDialog();
            this.popUpScreen3DialogHandler.CloseScreenMonitorDialog();

            // Cleared so that UpdateDeviceChangedFlag and the read steps skip the closed dialogs.
            this.isMonitorBaseScreen = false;
            this.isBaseScreenDeviceChanged = false;
            this.isPopUpScreen1DeviceChanged = false;
            this.isPopUpScreen1Opened = false;
            this.isPopUpScreen2DeviceChanged = false;
            this.isPopUpScreen2Opened = false;
            this.isPopUpScreen3DeviceChanged = false;
            this.isPopUpScreen3Opened = false;
        }

        /// <summary>
        /// Changes the monitoring mode to simulation mode by reading the information that needs to be modified from the registered device ID.
        /// </summary>
        /// <returns>Whether to switch</returns>
        public bool ChangeToSimulation()
        {
            bool result = false;

            // The timer is paused during the switch and restarted only on success, so a failed
            // switch leaves monitoring stopped.
            this.EndTimer();

            if (DeviceCommunicationManager.Default.ChangeToSimulation())
            {
                this.MonitorMode = MonitorMode.SIMULATION_MODE;
                // Every open monitor is marked changed so the next tick registers its devices
                // again in the new mode.
                this.UpdateDeviceChangedFlag();
                this.StartTimer();
                result = true;
            }

            return result;
        }

        private void UpdateDeviceChangedFlag()
        {
            if (this.isMonitorBaseScreen)
            {
                this.isBaseScreenDeviceChanged = true;
            }

            if (this.isPopUpScreen1Opened)
            {
                this.isPopUpScreen1DeviceChanged = true;
            }

            if (this.isPopUpScreen2Opened)
            {
                this.isPopUpScreen2DeviceChanged = true;
            }

            if (this.isPopUpScreen3Opened)
            {
                this.isPopUpScreen3DeviceChanged = true;
            }

            if (this.isUseCustomMonitor)
            {
                this.isCustomMonitorDeviceChanged = true;
            }

            if (this.isUseBatchMonitor)
            {
                this.isBatchMonitorDeviceChanged = true;
            }

            if (this.isUseObjectScriptMonitor)
            {
                this.isObjectScriptMonitorDeviceChanged = true;
            }
        }

        /// <summary>
        /// If you change the monitoring mode from Simulation as device monitoring, it registers the modified flags of each IDeviceDialogHandler,
        /// and then receives the current device registration ID for each device from the database and switches.
        /// </summary>
        /// <returns>Result of switching (1: When there is no problem) Or (0: When problems occur when calling methods)</returns>
        public bool ChangeToMonitor()
        {
            bool result = false;

            this.EndTimer();

            if (DeviceCommunicationManager.Default.ChangeToMonitor())
            {
                this.MonitorMode = MonitorMode.MONITOR_MODE;
                this.UpdateDeviceChangedFlag();
                this.StartTimer();
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Starts timespan for Monitor in WindLDR
        /// </summary>
        private void InitTimer()
        {
            this.monitorTimer = new Timer();
            // The interval is in milliseconds, read from the preferences file, and is 1000 when
            // unset. Each call creates a new timer, and EndTimer and StartTimer act on the latest
            // one.
            this.monitorTimer.Interval = ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "MonitorInterval", 1000);
            this.monitorTimer.Tick += new EventHandler(this.monitorTimer_Tick);
            this.monitorTimer.Start();
        }

        /// <summary>
        /// Ends the current Monitor Timer
        /// </summary>
        private void EndTimer()
        {
            if (this.monitorTimer != null)
            {
                this.monitorTimer.Stop();
            }
        }

        /// <summary>
        /// Restarts the current Monitor Timer
        /// </summary>
        private void StartTimer()
        {
            if (this.monitorTimer != null)
            {
                this.monitorTimer.Start();
            }
        }

        /// <summary>
        /// Returns whether the timer is running or not
        /// </summary>
        /// <returns></returns>
        private bool IsMonitorTimerRunning()
        {
            // Enabled is true between Start and Stop.
            return (this.monitorTimer != null && this.monitorTimer.Enabled);
        }

        /// <summary>
        /// It is called periodically when monitoring is operating in WindLDR.
        /// </summary>
        public void monitorTimer_Tick(object sender, EventArgs e)
        {
            bool result = true;
            bool isTerminated = false;
            MonitorScreenCDC currentBaseScreen = new MonitorScreenCDC();

            // While a download runs the tick does nothing but let ProcessDownload watch for its
            // end. That is why the timer keeps ticking during a download.
            if (!this.isDownloading)
            {
                // A failed status read goes to ProcessCommunicationFail, which either retries or
                // ends the monitor.
                if (this.GetHGStatus())
                {
                    // Communication error treatment
                    if (MonitorManagerCDC.Instance.IsCommunicationErrorOccurred)
                    {
                        isTerminated = this.ShowConfirmationMessageDialog();
                    }
                    else
                    {
                        // Set isChanged to decide whether the screen should be written or not in this monitor loop follow the result of the status read from change logic
                        // If isChanged is set as true by the change is connects status or network status, use internal isChanged flag
                        if (!this.hostMonitorData.IsChanged)
                        {
                            // A fresh connect status is taken from the panel only when no local
                            // change is pending. Otherwise a change made in the host monitor would
                            // be overwritten before it is sent.
                            this.hostMonitorData.SetChangingStatus(Helper.ConvertToIsConnectList(DeviceCommunicationManager.Default.GetDeviceCDC().communicationErrorInfoBytes));
                        }

                        // If isFirstCalling, change LinkFail status to timer error to transfer network status to present screen in WindOP.
                        if (this.isFirstCalling)
                        {
                            this.ChangeExternalDeviceStatus();
                            // Cleared only after the call, because ChangeExternalDeviceStatus also
                            // sends the status while isFirstCalling is set, even when nothing
                            // changed.
                            this.isFirstCalling = false;
                        }
                        else
                        {
                            this.ChangeExternalDeviceStatus();
                        }
                    }

                    if (!isTerminated)
                    {
                        // Current base screen no reading.
                        if (this.GetCurrentBaseScreen(currentBaseScreen))
                        {
                            // Screen numbers of 3001 and above are not taken as base screens. The
                            // active base screen changes only when a different number below that
                            // is read.
                            if (currentBaseScreen.ScreenNumber != this.activeBaseScreen.ScreenNumber && currentBaseScreen.ScreenNumber < 3001)
                            {
                                this.activeBaseScreen = currentBaseScreen;
                                this.isBaseScreenDeviceChanged = true;
                                MonitorDelegate.Instance.ToChangeTextBoxScreenNo(this.activeBaseScreen.ScreenNumber);
                            }
                        }
                        else // Break if base screen reading fails
                        {
                            result = false;
                        }

                        // Base screen Device monitor code.
                        if (this.isScreenMonitorOpened || this.isUseObjectScriptMonitor || this.isUseScriptMonitor || this.isCheckingScriptMonitor)
                        {
                            if (currentBaseScreen.ScreenNumber < 3001)
                            {
                                // A fresh object receives the popup list. The base screen number
                                // was already checked above.
                                currentBaseScreen = new MonitorScreenCDC();

                                result = this.GetOpenedPopupScreens(currentBaseScreen);
                                Func<object, object, bool> comparerFunc = (oldObj, newObj) => object.Equals(oldObj, newObj);
                                List<uint> oldList = this.popupScreenNumberList;

                                this.popupScreenNumberList = currentBaseScreen.PopupScreenNumberList;

                                if (result && this.isScreenMonitorOpened)
                                {
                                    this.DisplayPopupScreens(this.popupScreenNumberList);
                                }

                                if (this.ActivePopupScreensChanged != null)
                                {
                                    // Raised only when the popup list differs from the one kept on
                                    // the previous tick.
                                    if (!WNVHelperFunction.ListEquals(oldList, currentBaseScreen.PopupScreenNumberList, comparerFunc))
                                    {
                                        this.ActivePopupScreensChanged(this.activeBaseScreen, new EventArgs());
                                    }
                                }
                            }
                        }

                        // Running Device Monitor.
                        if (this.isBaseScreenChangedByPC && this.ChangeBaseScreen(this.changedScreen.Number))
                        {
                            this.activeBaseScreen = new MonitorScreenCDC(this.changedScreen);
                            this.IsBaseScreenChangedByPC = false;
                            this.isBaseScreenDeviceChanged = true;

                            // Makes RegisterObjectScriptMonitorDevice refresh the object list for
                            // the new screen.
                            this.isScreenChangedForObjectList = true;
                        }

                        if (this.isBaseScreenDeviceChanged)
                        {
                            // Base Screen Monitor
                            this.activeBaseScreenDeviceData = this.GetActiveBaseScreenMonitorDeviceData();
                            this.activeBaseScreenDeviceData.MonitorType = NVMonitorType.BASE_SCREEN_MONITOR;
                            this.subActiveBaseScreenDeviceData = this.GetMonitorDeviceDataListLessThanLimit(this.activeBaseScreenDeviceData.MonitorCDCList);
                        }

                        // While registration is busy the change flags stay set, so the devices are
                        // registered on a later tick.
                        if (MonitorManagerCDC.Instance.IsRegisterDeviceBusy == false)
                        {
                            if (this.isScriptDebughMonitorDeviceChanged)
                            {
                                #region Script Debug Monitor

                                result = this.RegisterScriptDebugMonitorDevice();

                                #endregion Script Debug Monitor
                            }

                            if (this.IsBaseScreenDeviceChanged)
                            {
                                #region Base Screen Monitor

                                if (this.baseScreenDialogHandler != null)
                                {
                                    this.baseScreenDialogHandler.InitializeScreenMonitorDialog();
                                }

                                result = this.RegisterBaseScreenMonitorDevice();
                                #endregion Base Screen Monitor
                            }

                            if (this.isPopUpScreen1DeviceChanged || this.isPopUpScreen2DeviceChanged || this.isPopUpScreen3DeviceChanged)
                            {
                                #region Popup Screens Monitor

                                result = this.RegisterPopUpScreenMonitorDevice();
                                #endregion Popup Screens Monitor
                            }

                            result = this.RegisterCustomMonitorDevice();
                            result = this.RegisterBatchMonitorDevice();

                            result = this.RegisterObjectScriptMonitorDevice();
                        }

                        // Device Reading.
                        if (result)
                        {
                            result = this.ReadRegisteredDevice();
                        }

                        if (MonitorManagerCDC.Instance.IsWriteCommandBusy == false)
                        {
                            if (this.WrittenDeviceList != null)
                            {
                                result = DeviceCommunicationManager.Default.WriteDevice(this.WrittenDeviceList);
                                // Cleared after one write attempt, whatever the result. A value
                                // edited while the write command is busy waits for a later tick.
                                this.WrittenDeviceList = null;
                            }
                        }
                    }
                    else
                    {
                        DeviceCommunicationManager.Default.DisconnectMonitorSession();
                        this.TerminateMonitor();
                    }

                    // Reset after every good status read, so the three retries in
                    // ProcessCommunicationFail count only consecutive failures.
                    this.retryCount = 0;
                }
                else
                {
                    isTerminated = this.ProcessCommunicationFail();
                }
            }

            // Runs on every tick, including during a download, to start or finish the download
            // state.
            this.ProcessDownload(ref isTerminated);
        }

        private bool ShowConfirmationMessageDialog()
        {
            bool result = false;

            // A Windows Forms timer still ticks while a modal dialog pumps messages, so it is
            // stopped first. Only the YES path restarts it here.
            this.EndTimer();

            int stationNo = DeviceCommunicationManager.Default.GetDeviceCDC().m_byAccessStationNo;
            string message = XMLResourceManager.Default.GetMLString("WNV_MONITOR_COMMUNICATION_ERROR_50");
            message = String.Format(message, stationNo.ToString());

            ConfirmationMessageBoxHandler cmb = new ConfirmationMessageBoxHandler("WNV_RIBBON_MONITORS_50", true, true);

            cmb.ShowConformationDialogForMonitor(message);

            if (cmb.Result == ConfirmationDialogBoxResult.Yes)
            {
                List<bool> isConnectList = Helper.ConvertToIsConnectList(DeviceCommunicationManager.Default.GetDeviceCDC().communicationErrorInfoBytes);
                // Marks the station named in the error as disconnected and continues. stationNo
                // must be an index inside the connect list.
                isConnectList[stationNo] = false;

                this.hostMonitorData.SetChangingStatus(isConnectList);
                this.ChangeExternalDeviceStatus();
                this.StartTimer();
                result = false;
            }
            else if (cmb.Result == ConfirmationDialogBoxResult.No)
            {
                // NO switches to simulation. If that switch fails, the monitor is treated as
                // terminated.
                if (this.ChangeToSimulation())
                {
                    MonitorDelegate.Instance.ToChangeButtonStateForSimulation(true);
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            else
            {
                // Any other answer ends the monitor.
                if (this.EndMonitor())
                {
                    result = true;
                }
            }

            // True tells the tick to disconnect the session and terminate the monitor.
            return result;
        }

        public void ChangeExternalDeviceStatus()
        {
            // The status is sent only when a change is pending or on the first tick after
            // starting.
            if (this.hostMonitorData.IsChanged || this.isFirstCalling)
            {
                if (DeviceCommunicationManager.Default.ChangeExternalDeviceStatus(this.hostMonitorData.IsConnectList))
                {
                    this.hostMonitorData.IsChanged = false;

                    if (this.isUseHostMonitor)
                    {
                        this.hostMonitorDialogHandler.RefreshDialog();
                    }
                }
                else
                {
                    // Do not send the packet when this session is fail to prevent TCE error.
                    this.hostMonitorData.RecoverIsConnectList();
                }
            }
        }

        // Process downloading state. Should check the flags to make sure of the download result. Also check whether this method is invoked in extreme situation.
        private void ProcessDownload(ref bool isTerminated)
        {
            // This is the download state machine. The first tick with IsDownloadStart set stores
            // the mode and suspends communication. Later ticks wait until IsDownloadStart is
            // cleared, then restart if IsDownloadEnd is set or terminate otherwise.
            if (!this.isDownloading) // If in downloading process do not invoke this.
            {
                if (this.IsDownloadStart) // If download is starting now > change styles of monitor commands and
                {
                    // Stored before SuspendMonitor sets NotMonitor, so RestartMonitorAfterDownload
                    // can return to either monitor or simulation.
                    this.previousMonitorMode = this.monitorMode;
                    if (this.SuspendMonitor())
                    {
                        isTerminated = true;
                    }

                    this.isDownloading = true;
                }
            }
            else if (!this.IsDownloadStart) // If download is finished now > change styles of monitor commands and
            {
                // Stopped during the restart so that no tick runs on a half-started session.
                this.EndTimer();

                if (this.IsDownloadEnd) // If download is successfully finished
                {
                    if (this.RestartMonitorAfterDownload())
                    {
                        this.StartTimer();
                    }
                    else
                    {
                        this.TerminateMonitor();
                    }
                }
                else
                {
                    this.TerminateMonitor();
                }

                this.isDownloading = false;
            }
        }

        private bool RegisterBaseScreenMonitorDevice()
        {
            bool result = true;

            if (this.baseScreenDialogHandler != null)
            {
                // The dialog is refreshed on every call, even when the devices did not change.
                this.baseScreenDialogHandler.RefreshScreenMonitorDialog(this.ActiveBaseScreenInfo, this.activeBaseScreenDeviceData);
            }

            if (this.isBaseScreenDeviceChanged)
            {
                if (this.ActiveBaseScreenChanged != null)
                {
                    this.ActiveBaseScreenChanged(this.activeBaseScreen, new EventArgs());
                }

                result = DeviceCommunicationManager.Default.RegisterMonitorDevice(NVMonitorType.BASE_SCREEN_MONITOR, this.subActiveBaseScreenDeviceData);
                this.isBaseScreenDeviceChanged = false;
            }

            return result;
        }

        private bool RegisterCustomMonitorDevice()
        {
            bool result = true;

            if (this.isCustomMonitorDeviceChanged)
            {
                this.subCustomDeviceData = this.GetMonitorDeviceDataListLessThanLimit(this.CustomDeviceData.MonitorCDCList);
                if (this.subCustomDeviceData != null)
                {
                    result = DeviceCommunicationManager.Default.RegisterMonitorDevice(NVMonitorType.CUSTOM_MONITOR, this.subCustomDeviceData);
                    // The flag is cleared whether registration succeeded or not.
                    this.isCustomMonitorDeviceChanged = false;
                }
                else
                {
                    this.isCustomMonitorDeviceChanged = false;
                }
            }

            return result;
        }

        private bool RegisterBatchMonitorDevice()
        {
            bool result = true;

            if (this.isBatchMonitorDeviceChanged)
            {
                this.subBatchDeviceData = this.GetMonitorDeviceDataListLessThanLimit(this.BatchDeviceData.MonitorCDCList);
                if (this.subBatchDeviceData != null)
                {
                    result = DeviceCommunicationManager.Default.RegisterMonitorDevice(NVMonitorType.BATCH_MONITOR, this.subBatchDeviceData);
                    this.isBatchMonitorDeviceChanged = false;
                }
                else
                {
                    this.isBatchMonitorDeviceChanged = false;
                }
            }

            return result;
        }

        private bool RegisterScriptDebugMonitorDevice()
        {
            bool result = true;

            this.subScriptDebugDeviceData = this.GetMonitorDeviceDataListLessThanLimit(this.ScriptDebugDeviceData.MonitorCDCList);
            if (this.subScriptDebugDeviceData != null)
            {
                result = DeviceCommunicationManager.Default.RegisterMonitorDevice(NVMonitorType.SCRIPT_DEBUGGER, this.subScriptDebugDeviceData);
                this.isScriptDebughMonitorDeviceChanged = false;
            }
            else
            {
                this.isScriptDebughMonitorDeviceChanged = false; // May not enter
            }

            return result;
        }

        /// <summary>
        /// Return true is terminating monitor is necessary
        /// </summary>
        /// <returns></returns>
        private bool ProcessCommunicationFail()
        {
            bool result = true;

            // The port is closed before any dialog so no tick uses it; Retry opens it again.
            this.EndTimer();
            DeviceCommunicationManager.Default.ClosePort();

            // The simulator gets no retry and always ends the monitor.
            if (GlobalFunctions.IsSimulatorMode)
            {
                MessageBox.Show(
                    MonitorDelegate.Instance.ToGetMainForm(),
                    this.errorForNoResponseForSimulator,
                    this.errorMessageTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                MonitorDelegate.Instance.ToDisableMonitorFunctionForSimulator();
                result = true; // Force terminating
            }
            else
            {
                // Retry is offered while retryCount is 0, 1 or 2. The fourth consecutive failure
                // ends the monitor without asking.
                if (this.retryCount < 3)
                {
                    DialogResult ds = MessageBox.Show(this.errorForNoResponse, MonitorManager.WNVMonitorManager.errorBoxCaption, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
                    if (ds == DialogResult.Retry)
                    {
                        this.retryCount++;

                        // The port and transaction API are reopened only when JudgeMonitorMode
                        // accepts the connection. The timer is restarted either way.
                        if (DeviceCommunicationManager.Default.JudgeMonitorMode(this.communicationCDC))
                        {
                            DeviceCommunicationManager.Default.OpenPort();
                            DeviceCommunicationManager.Default.InitializeDeviceTransactionAPI();
                        }

                        this.StartTimer();
                        result = false; // Ignore monitor terminating
                    }
                    else
                    {
                        result = true; // Force terminating
                    }
                }
                else
                {
                    result = true; // Force terminating
                }
            }

            if (result)
            {
                DeviceCommunicationManager.Default.DisconnectMonitorSession();
                this.TerminateMonitor();
                this.retryCount = 0;
            }

            return result;
        }

        public void TerminateMonitor()
        {
            // Saved before the mode is cleared, so a later restart knows which mode to return to.
            this.previousMonitorMode = this.monitorMode;
            this.MonitorMode = MonitorMode.NONE;

            DeviceCommunicationManager.Default.IsMonitorStart = false;

            // Terminate monitor fail because timer stopped with termination caused by error during monitoring
            this.CloseMonitorDialog();

            this.EnableRibbonControls(true);

            MonitorDelegate.Instance.ToTerminateMonitorMode();
        }

        public void EnableRibbonControls(bool isEnable)
        {
            MonitorDelegate.Instance.ToEnableRibbonControls(isEnable);
        }

        private bool RestartMonitorAfterDownload()
        {
            bool result = false;

            MonitorDelegate.Instance.ToRestartMonitor();

            CommunicationCDC tempCommunicationCDC = new CommunicationCDC();

            // The connection info is fetched again and filled with the downloaded project's name,
            // runtime version and timestamp.
            tempCommunicationCDC = MonitorDelegate.Instance.ToGetCommunicationCDC();
            tempCommunicationCDC.m_sProjectName = MonitorDelegate.Instance.ToGetProjectName();
            tempCommunicationCDC.m_sRuntimeVersion = ConfigurationDataBase.Default.ProjectData.QueryRuntimeVersion();
            tempCommunicationCDC.m_sTimeStamp = MonitorDelegate.Instance.ToGetModifiedStamp();
            this.communicationCDC = tempCommunicationCDC;

            if (this.previousMonitorMode == MonitorMode.MONITOR_MODE)
            {
                // previousMonitorMode decides how to restart. Monitor restarts a device session,
                // and any other mode restarts a simulation.
                if (DeviceCommunicationManager.Default.StartMonitor(tempCommunicationCDC))
                {
                    this.MonitorMode = MonitorMode.MONITOR_MODE;
                    this.activeBaseScreen = new MonitorScreenCDC();

                    // Base, custom and batch devices are registered again on the next tick.
                    this.isBaseScreenDeviceChanged = true;
                    this.isCustomMonitorDeviceChanged = true;
                    this.isBatchMonitorDeviceChanged = true;

                    result = true;

                    MonitorDelegate.Instance.ToRefreshDeviceListForMonitor(true);
                }
            }
            else
            {
                if (DeviceCommunicationManager.Default.StartSimulation(tempCommunicationCDC))
                {
                    this.MonitorMode = MonitorMode.SIMULATION_MODE;
                    this.activeBaseScreen = new MonitorScreenCDC();

                    this.isBaseScreenDeviceChanged = true;
                    this.isCustomMonitorDeviceChanged = true;
                    this.isBatchMonitorDeviceChanged = true;

                    result = true;

                    MonitorDelegate.Instance.ToRefreshDeviceListForMonitor(true);
                }
            }

            return result;
        }

        private void DisplayPopupScreens(List<uint> monitorPopupScreens)
        {
            uint popup1No = 0;
            uint popup2No = 0;
            uint popup3No = 0;

            // Walks the three slots from last to first and packs the non-zero numbers into dialogs
            // 1 to 3. Example: [5, 0, 7] gives popup1 7, popup2 5 and no popup3. The list must
            // hold at least three entries, and zero marks an empty slot.
            for (int i = 2; i >= 0; i--)
            {
                if (monitorPopupScreens[i] != 0)
                {
                    if (popup1No == 0)
                    {
                        popup1No = monitorPopupScreens[i];
                    }
                    else if (popup2No == 0)
                    {
                        popup2No = monitorPopupScreens[i];
                    }
                    else
                    {
                        popup3No = monitorPopupScreens[i];
                    }
                }
            }

            if (popup1No == 0)
            {
                this.popUpScreen1DialogHandler.CloseScreenMonitorDialog();
                this.isPopUpScreen1Opened = false;
            }
            else
            {
                // On first appearance a fresh dialog is created, and the device flag is set so the
                // next registration step registers this popup's devices.
                if (this.isPopUpScreen1Opened == false)
                {
                    this.popUpScreen1DialogHandler.ScreenMonitorDialog = new ScreenMonitorDialog();
                    this.popupScreen1Info = this.GetPopupScreenMonitorDeviceData(popup1No, this.popUpScreen1DeviceData, NVMonitorType.POPUP_SCREEN_1_MONITOR);
                    this.subPopUpScreen1DeviceData = this.GetMonitorDeviceDataListLessThanLimit(this.popUpScreen1DeviceData.MonitorCDCList);
                    this.popUpScreen1DeviceData.MonitorType = NVMonitorType.POPUP_SCREEN_1_MONITOR;
                    this.popUpScreen1DialogHandler.StartPopupScreenMonitorDialog(this.popupScreen1Info, this.popUpScreen1DeviceData);
                    this.isPopUpScreen1Opened = true;
                    this.isPopUpScreen1DeviceChanged = true;
                }
                else
                {
                    // An open dialog is rebuilt only when another popup has taken the slot or its
                    // devices were marked changed.
                    if (popup1No != this.oldPopupScreen1No || this.isPopUpScreen1DeviceChanged)
                    {
                        this.popupScreen1Info = this.GetPopupScreenMonitorDeviceData(popup1No, this.popUpScreen1DeviceData, NVMonitorType.POPUP_SCREEN_1_MONITOR);
                        this.subPopUpScreen1DeviceData = this.GetMonitorDeviceDataListLessThanLimit(this.popUpScreen1DeviceData.MonitorCDCList);
                        this.popUpScreen1DeviceData.MonitorType = NVMonitorType.POPUP_SCREEN_1_MONITOR;
                        this.popUpScreen1DialogHandler.RefreshScreenMonitorDialog(this.popupScreen1Info, this.popUpScreen1DeviceData);
                        this.isPopUpScreen1DeviceChanged = true;
                    }
                }
            }

            if (popup2No == 0)
            {
                this.popUpScreen2DialogHandler.CloseScreenMonitorDialog();
                this.isPopUpScreen2Opened = false;
            }
            else
            {
                if (this.isPopUpScreen2Opened == false)
                {
                    this.popUpScreen2DialogHandler.ScreenMonitorDialog = new ScreenMonitorDialog();
                    this.popupScreen2Info = this.GetPopupScreenMonitorDeviceData(popup2No, this.popUpScreen2DeviceData, NVMonitorType.POPUP_SCREEN_2_MONITOR);
                    this.subPopUpScreen2DeviceData = this.GetMonitorDeviceDataListLessThanLimit(this.popUpScreen2DeviceData.MonitorCDCList);
                    this.popUpScreen2DeviceData.MonitorType = NVMonitorType.POPUP_SCREEN_2_MONITOR;
                    this.popUpScreen2DialogHandler.StartPopupScreenMonitorDialog(this.popupScreen2Info, this.popUpScreen2DeviceData);
                    this.isPopUpScreen2Opened = true;
                    this.isPopUpScreen2DeviceChanged = true;
                }
                else
                {
                    if (popup2No != this.oldPopupScreen2No || this.isPopUpScreen2DeviceChanged)
                    {
                        this.popupScreen2Info = this.GetPopupScreenMonitorDeviceData(popup2No, this.popUpScreen2DeviceData, NVMonitorType.POPUP_SCREEN_2_MONITOR);
                        this.subPopUpScreen2DeviceData = this.GetMonitorDeviceDataListLessThanLimit(this.popUpScreen2DeviceData.MonitorCDCList);
                        this.popUpScreen2DeviceData.MonitorType = NVMonitorType.POPUP_SCREEN_2_MONITOR;
                        this.popUpScreen2DialogHandler.RefreshScreenMonitorDialog(this.popupScreen2Info, this.popUpScreen2DeviceData);
                        this.isPopUpScreen2DeviceChanged = true;
                    }
                }
            }

            if (popup3No == 0)
            {
                this.popUpScreen3DialogHandler.CloseScreenMonitorDialog();
                this.isPopUpScreen3Opened = false;
            }
            else
            {
                if (this.isPopUpScreen3Opened == false)
                {
                    this.popUpScreen3DialogHandler.ScreenMonitorDialog = new ScreenMonitorDialog();
                    this.popupScreen3Info = this.GetPopupScreenMonitorDeviceData(popup3No, this.popUpScreen3DeviceData, NVMonitorType.POPUP_SCREEN_3_MONITOR);
                    this.subPopUpScreen3DeviceData = this.GetMonitorDeviceDataListLessThanLimit(this.popUpScreen3DeviceData.MonitorCDCList);
                    this.popUpScreen3DeviceData.MonitorType = NVMonitorType.POPUP_SCREEN_3_MONITOR;
                    this.popUpScreen3DialogHandler.StartPopupScreenMonitorDialog(this.popupScreen3Info, this.popUpScreen3DeviceData);
                    this.isPopUpScreen3Opened = true;
                    this.isPopUpScreen3DeviceChanged = true;
                }
                else
                {
                    if (popup3No != this.oldPopupScreen3No || this.isPopUpScreen3DeviceChanged)
                    {
                        this.popupScreen3Info = this.GetPopupScreenMonitorDeviceData(popup3No, this.popUpScreen3DeviceData, NVMonitorType.POPUP_SCREEN_3_MONITOR);
                        this.subPopUpScreen3DeviceData = this.GetMonitorDeviceDataListLessThanLimit(this.popUpScreen3DeviceData.MonitorCDCList);
                        this.popUpScreen3DeviceData.MonitorType = NVMonitorType.POPUP_SCREEN_3_MONITOR;
                        this.popUpScreen3DialogHandler.RefreshScreenMonitorDialog(this.popupScreen3Info, this.popUpScreen3DeviceData);
                        this.isPopUpScreen3DeviceChanged = true;
                    }
                }
            }

            // Kept for the comparison on the next tick.
            this.oldPopupScreen1No = popup1No;
            this.oldPopupScreen2No = popup2No;
            this.oldPopupScreen3No = popup3No;
        }

        /// <summary>
        /// Read HG status device and changes LinkFail status of ExternalDeviceStatus(IsConnectList) by communicationErrorInfo in HG status.
        /// </summary>
        /// <returns></returns>
        private bool GetHGStatus()
        {
            return DeviceCommunicationManager.Default.GetHGStatus();
        }

        public bool ChangeBaseScreen(int activeScreenNo)
        {
            return DeviceCommunicationManager.Default.ChangeBaseScreen(activeScreenNo);
        }

        /// <summary>
        /// Reads Base Screen read by the current monitor.
        /// </summary>
        private bool GetCurrentBaseScreen(MonitorScreenCDC monitorScreenCDC)
        {
            return DeviceCommunicationManager.Default.GetCurrentBaseScreen(monitorScreenCDC);
        }

        /// <summary>
        /// Reads the currently opened popup screen number
        /// </summary>
        private bool GetOpenedPopupScreens(MonitorScreenCDC monitorScreenCDC)
        {
            return DeviceCommunicationManager.Default.GetOpenedPopupScreens(monitorScreenCDC);
        }

        /// <summary>
        /// Registers the device to read the current popup screen
        /// </summary>
        /// <returns></returns>
        private bool RegisterPopUpScreenMonitorDevice()
        {
            bool isSucceeded = true;

            // Stops at the first failure. The remaining flags stay set and are registered on the
            // next tick.
            if (this.isPopUpScreen1DeviceChanged)
            {
                isSucceeded = DeviceCommunicationManager.Default.RegisterMonitorDevice(NVMonitorType.POPUP_SCREEN_1_MONITOR, this.subPopUpScreen1DeviceData);
                this.isPopUpScreen1DeviceChanged = false;
            }

            if (this.isPopUpScreen2DeviceChanged && isSucceeded)
            {
                isSucceeded = DeviceCommunicationManager.Default.RegisterMonitorDevice(NVMonitorType.POPUP_SCREEN_2_MONITOR, this.subPopUpScreen2DeviceData);
                this.isPopUpScreen2DeviceChanged = false;
            }

            if (this.isPopUpScreen3DeviceChanged && isSucceeded)
            {
                isSucceeded = DeviceCommunicationManager.Default.RegisterMonitorDevice(NVMonitorType.POPUP_SCREEN_3_MONITOR, this.subPopUpScreen3DeviceData);
                this.isPopUpScreen3DeviceChanged = false;
            }

            return isSucceeded;
        }

        private bool RegisterObjectScriptMonitorDevice()
        {
            bool isSucceeded = true;

            // Refreshes the object list after a screen change or a scroll, unless the script
            // monitor is in use. The flags stay set until that refresh happens.
            if (this.isScreenChangedForObjectList || MonitorDelegate.Instance.ToGetIsUsingScroll() == true)
            {
                if (!this.isUseScriptMonitor)
                {
                    MonitorDelegate.Instance.ToSetIsUsingScroll(false);
                    this.isScreenChangedForObjectList = false;
                    MonitorDelegate.Instance.ToRefreshDeviceListForMonitor(false);
                }
            }

            if (this.isUseObjectScriptMonitor)
            {
                if (this.isObjectScriptMonitorDeviceChanged)
                {
                    // Object script devices are registered whole, without the 64-word filter;
                    // ConfigSingleDeviceMonitor filters them before setting the change flag.
                    isSucceeded = DeviceCommunicationManager.Default.RegisterMonitorDevice(NVMonitorType.IniFile, this.objectScriptDeviceData);
                    this.isObjectScriptMonitorDeviceChanged = false;
                }
            }

            return isSucceeded;
        }

        /// <summary>
        /// read device registered
        /// </summary>
        /// <returns>isSucceeded</returns>
        private bool ReadRegisteredDevice()
        {
            // Script Debug Device Monitoring
            this.ReadScriptDebugRegisteredDevice();

            // read base screen device that registered
            this.ReadBaseScreenRegisteredDevice();

            // read popup screen device that registered
            this.ReadPopUpScreenRegisteredDevice();

            // read custom device that registered
            this.ReadCustomRegisteredDevice();

            // read batch device that registered
            this.ReadBatchRegisteredDevice();

            // read script device that registered
            return this.ReadObjectScriptRegisteredDevice();
        }

        private bool ReadPopUpScreenRegisteredDevice()
        {
            bool result = true;

            if (this.isPopUpScreen1Opened)
            {
                // Stops at the first failed read, and later popups keep their previous values.
                result = DeviceCommunicationManager.Default.ReadRegisteredDevice(NVMonitorType.POPUP_SCREEN_1_MONITOR, this.subPopUpScreen1DeviceData);

                if (result)
                {
                    this.subPopUpScreen1DeviceData.MonitorType = NVMonitorType.POPUP_SCREEN_1_MONITOR;
                    this.RefreshMonitorCDCList(this.subPopUpScreen1DeviceData);
                }
            }

            if (this.isPopUpScreen2Opened && result)
            {
                result = DeviceCommunicationManager.Default.ReadRegisteredDevice(NVMonitorType.POPUP_SCREEN_2_MONITOR, this.subPopUpScreen2DeviceData);

                if (result)
                {
                    this.subPopUpScreen2DeviceData.MonitorType = NVMonitorType.POPUP_SCREEN_2_MONITOR;
                    this.RefreshMonitorCDCList(this.subPopUpScreen2DeviceData);
                }
            }

            if (this.isPopUpScreen3Opened && result)
            {
                result = DeviceCommunicationManager.Default.ReadRegisteredDevice(NVMonitorType.POPUP_SCREEN_3_MONITOR, this.subPopUpScreen3DeviceData);

                if (result)
                {
                    this.subPopUpScreen3DeviceData.MonitorType = NVMonitorType.POPUP_SCREEN_3_MONITOR;
                    this.RefreshMonitorCDCList(this.subPopUpScreen3DeviceData);
                }
            }

            return result;
        }

        private bool ReadObjectScriptRegisteredDevice()
        {
            bool result = true;

            if (this.IsUseObjectScriptMonitor)
            {
                if (!this.isUseScriptMonitor)
                {
                    // With an INI start the device list is refreshed once. The flag is then
                    // cleared so this does not repeat on every tick.
                    if (MonitorDelegate.Instance.ToGetStartWithIni())
                    {
                        MonitorDelegate.Instance.ToRefreshDeviceListForMonitor(false);
                        MonitorDelegate.Instance.ToSetStartWithIni(false); // To avoid refreshObjectListForMonitor is called on every monitoring timer interval
                    }
                }

                if (this.ObjectScriptDeviceData != null)
                {
                    // If DeviceData has 0 device and Global script agreed with this, open ObjectList
                    if (this.ObjectScriptDeviceData.DeviceStructList.Count == 0 && !this.isUseScriptMonitor)
                    {
                        MonitorDelegate.Instance.ToRefreshObjectListForMonitor();
                    }
                    else
                    {
                        result = DeviceCommunicationManager.Default.ReadRegisteredDevice(NVMonitorType.IniFile, this.ObjectScriptDeviceData);

                        if (result)
                        {
                            this.objectScriptDeviceData.MonitorType = NVMonitorType.IniFile;
                            this.RefreshMonitorCDCList(this.objectScriptDeviceData);

                            if (!this.isUseScriptMonitor)
                            {
                                MonitorDelegate.Instance.ToRefreshObjectListForMonitor();
                            }
                        }
                    }
                }
            }

            return result;
        }

        private bool ReadBaseScreenRegisteredDevice()
        {
            bool result = true;

            if (this.isMonitorBaseScreen && this.subActiveBaseScreenDeviceData != null)
            {
                // The base screen dialog handler is created on the first read and kept afterwards.
                if (this.baseScreenDialogHandler == null)
                {
                    ScreenMonitorDialogHandler monitorDialog = new ScreenMonitorDialogHandler(this.activeBaseScreenInfo, this.activeBaseScreenDeviceData, MonitorDelegate.Instance.ToGetMainForm());
                    this.baseScreenDialogHandler = monitorDialog;
                }

                result = DeviceCommunicationManager.Default.ReadRegisteredDevice(NVMonitorType.BASE_SCREEN_MONITOR, this.subActiveBaseScreenDeviceData);

                if (result)
                {
                    this.subActiveBaseScreenDeviceData.MonitorType = NVMonitorType.BASE_SCREEN_MONITOR;
                    this.RefreshMonitorCDCList(this.subActiveBaseScreenDeviceData);
                }
            }

            return result;
        }

        private bool ReadCustomRegisteredDevice()
        {
            bool result = true;

            if (this.IsUseCustomMonitor && this.subCustomDeviceData != null)
            {
                result = DeviceCommunicationManager.Default.ReadRegisteredDevice(NVMonitorType.CUSTOM_MONITOR, this.subCustomDeviceData);

                if (result)
                {
                    this.subCustomDeviceData.MonitorType = NVMonitorType.CUSTOM_MONITOR;
                    this.RefreshMonitorCDCList(this.subCustomDeviceData);
                    this.customMonitorDialogHandler.RefreshCustomMonitorDialog();
                }
            }

            return result;
        }

        private bool ReadBatchRegisteredDevice()
        {
            bool result = true;

            if (this.IsUseBatchMonitor && this.subBatchDeviceData != null)
            {
                result = DeviceCommunicationManager.Default.ReadRegisteredDevice(NVMonitorType.BATCH_MONITOR, this.subBatchDeviceData);

                if (result)
                {
                    this.subBatchDeviceData.MonitorType = NVMonitorType.BATCH_MONITOR;
                    this.RefreshMonitorCDCList(this.subBatchDeviceData);
                    this.batchMonitorDialogHandler.RefreshBatchMonitorDialog();
                }
            }

            return result;
        }

        private bool ReadScriptDebugRegisteredDevice()
        {
            bool result = true;

            if (this.IsScriptDebugMode && this.subScriptDebugDeviceData != null)
            {
                result = DeviceCommunicationManager.Default.ReadRegisteredDevice(NVMonitorType.SCRIPT_DEBUGGER, this.subScriptDebugDeviceData);

                if (result)
                {
                    // Stored as Skeleton rather than ScriptDebugger, because SetNonMonitorState
                    // maps only Skeleton to the script debugger dialog.
                    this.subScriptDebugDeviceData.MonitorType = NVMonitorType.Skeleton;
                    this.RefreshMonitorCDCList(this.subScriptDebugDeviceData);
                    this.scriptDebuggerDialogHandler.RefreshScriptDebuggerDeviceData();
                }
            }

            return result;
        }

        /// <summary>
        /// Returns an actively device list for Monitor
        /// </summary>
        /// <returns>Device List</returns>
        private MonitorDeviceData GetActiveBaseScreenMonitorDeviceData()
        {
            MonitorDeviceData monitorDeviceData = new MonitorDeviceData();

            this.ActiveBaseScreenInfo = this.GetScreenMonitorCDCList(this.activeBaseScreen.ScreenNumber, this.baseScreenMonitorDeviceList, monitorDeviceData, NVMonitorType.BASE_SCREEN_MONITOR);

            return monitorDeviceData;
        }
        /// <summary>
        /// Returns an actively popupscreen device list for Monitor
        /// </summary>
        /// <param name="screenNo">SceenNo to lookup</param>
        /// <param name="monitorDeviceData">Monitor List os Devices</param>
        /// <returns>Monitor device List for popup screen</returns>
        private IScreen GetPopupScreenMonitorDeviceData(uint screenNo, MonitorDeviceData monitorDeviceData, NVMonitorType monitorType)
        {
            return this.GetScreenMonitorCDCList(screenNo, this.popupScreenMonitorDeviceList, monitorDeviceData, monitorType);
        }

        /// <summary>
        /// Makes the monitor device list from the stored device addresses.
        /// Devices belonging to native tag, Micro800 controller tag or DRAVEVIO protocol program files are skipped.
        /// </summary>
        /// <param name="cdcStoreDeviceList">Stored device addresses</param>
        /// <returns>Monitor device list keyed by the stored device address</returns>
        public static Dictionary<string, MonitorCDC> GetMonitorCDCList(List<string> cdcStoreDeviceList)
        {
            Dictionary<string, MonitorCDC> monitorCDCList = new Dictionary<string, MonitorCDC>();
            MonitorCDC monitorCDC;
            Document programDoc;

            foreach (string deviceAddress in cdcStoreDeviceList)
            {
                // Devices whose program file is one of the three tag or protocol kinds tested
                // below are left out. An address with no program file is kept.
                NV3HelperFunctions.GetProgramFileNameForDeviceAddress(deviceAddress, out programDoc, true, null);

                if (programDoc == null ||
                    (!programDoc.PrgFile.IsABNativeTag() && !programDoc.PrgFile.IsABMicro800ControllerTag() && !programDoc.PrgFile.IsDRAVEVIOProtocol()))
                {
                    monitorCDC = MakeNewMonitorCDC(deviceAddress, eDataType.E_DT_WORD, false);

                    // Invalid addresses, for which MakeNewMonitorCDC gives null, are dropped, and
                    // of repeated addresses the first is kept.
                    if (monitorCDC != null && !monitorCDCList.ContainsKey(monitorCDC.CDCStoreDeviceAddress))
                    {
                        monitorCDCList.Add(monitorCDC.CDCStoreDeviceAddress, monitorCDC);
                    }
                }
            }

            return monitorCDCList;
        }

        /// <summary>
        /// Returns a list of devices by a maximum of 64 devices that can be monitored by Device Monitor.
        /// </summary>
        /// <param name="monitorCDCList">List of Monitor Dictionary</param>
        /// <returns>MonitorDeviceData that put devices lower than 64</returns>
        public MonitorDeviceData GetMonitorDeviceDataListLessThanLimit(Dictionary<string, MonitorCDC> monitorCDCList)
        {
            // Builds a new data object that holds at most 64 device words and leaves the caller's
            // dictionary as it is. Devices with IsMonitor false are skipped. A device that does
            // not fit is skipped, but later, smaller devices can still take the remaining slots.
            MonitorDeviceData monitorDeviceData = new MonitorDeviceData();
            MonitorDeviceStruct deviceStruct = new MonitorDeviceStruct();

            Dictionary<MonitorDeviceStruct, MonitorValue> tempWrittenDeviceList = new Dictionary<MonitorDeviceStruct, MonitorValue>();
            string currentDeviceAddress;

            foreach (string key in monitorCDCList.Keys)
            {
                if (monitorCDCList[key].IsMonitor)
                {
                    deviceStruct = new MonitorDeviceStruct();
                    currentDeviceAddress = monitorCDCList[key].CDCStoreDeviceAddress;

                    SerializationManager.Default.GetDeviceStruct(currentDeviceAddress, ref deviceStruct);

                    if (!monitorCDCList[key].IsVelledexDevice && this.Is32BitDataType(monitorCDCList[key].DataTypeValue))
                    {
                        // This runs even when the device is then skipped for lack of room, and it
                        // replaces the device's DeviceStructList either way.
                        tempWrittenDeviceList = GetWrittenDeviceListAsDataType(monitorCDCList[key], monitorCDCList[key].DataTypeValue, monitorCDCList[key].IntValue);

                        // A 32-bit device takes two words, so it is added only while fewer than 63
                        // are used. Example: with 62 words taken it is added and the count reaches
                        // 64. With 63 taken it is skipped, but a following 16-bit device still
                        // fits.
                        if (monitorDeviceData.DeviceStructList.Count < 63)
                        {
                            // MonitorCDCList gets a key only when that device's words are added
                            // too. So RefreshMonitorCDCList finds every DeviceStructList entry of
                            // a registered device in DeviceStructList.
                            monitorDeviceData.MonitorCDCList.Add(key, monitorCDCList[key]);

                            // Combine device structure addresses into the data to be loaded
                            this.AddToMonitorDeviceDataList(monitorDeviceData, tempWrittenDeviceList);
                        }
                    }
                    else if (!monitorCDCList[key].IsVelledexDevice && this.IsStingDataType(monitorCDCList[key].DataTypeValue))
                    {
                        tempWrittenDeviceList = GetWrittenDeviceListWhenStringType(monitorCDCList[key], monitorCDCList[key].DeviceValue);

                        // A string device needs Word slots. Example: with Word "4" it is added
                        // only while fewer than 60 words are used, so the total never passes 64.
                        if (monitorDeviceData.DeviceStructList.Count < (64 - Convert.ToInt32(monitorCDCList[key].Word)))
                        {
                            monitorDeviceData.MonitorCDCList.Add(key, monitorCDCList[key]);

                            // Combine device structure addresses into the data to be loaded
                            this.AddToMonitorDeviceDataList(monitorDeviceData, tempWrittenDeviceList);
                        }
                    }
                    else
                    {
                        monitorCDCList[key].DeviceStructList = new List<MonitorDeviceStruct>();
                        monitorCDCList[key].DeviceStructList.Add(deviceStruct);

                        if (monitorDeviceData.DeviceStructList.Count < 64)
                        {
                            monitorDeviceData.MonitorCDCList.Add(key, monitorCDCList[key]);

                            if (!monitorDeviceData.DeviceStructList.ContainsKey(deviceStruct))
                            {
                                MonitorValue dInfo = new MonitorValue();
                                dInfo.DeviceValue = monitorCDCList[key].IntValue;
                                monitorDeviceData.DeviceStructList.Add(deviceStruct, dInfo);
                            }
                            else
                            {
                                // Two devices on the same device struct share one entry, and the
                                // later device's IntValue is kept.
                                monitorDeviceData.DeviceStructList[deviceStruct].DeviceValue = monitorCDCList[key].IntValue;
                            }
                        }
                    }
                }
            }

            return monitorDeviceData;
        }

        // Combine device structure addresses into the data to be loaded (Source: GetMonitorDeviceDataListLessThanLimit)
        private void AddToMonitorDeviceDataList(MonitorDeviceData monitorDeviceData, Dictionary<MonitorDeviceStruct, MonitorValue> deviceStructList)
        {
            for (int i = 0; i < deviceStructList.Count; i++)
            {
                if (!monitorDeviceData.DeviceStructList.ContainsKey(deviceStructList.ElementAt(i).Key))
                {
                    monitorDeviceData.DeviceStructList.Add(deviceStructList.ElementAt(i).Key, deviceStructList.ElementAt(i).Value);
                }
                else
                {
                    monitorDeviceData.DeviceStructList[deviceStructList.ElementAt(i).Key] = deviceStructList.ElementAt(i).Value;
                }
            }
        }

        /// <summary>
        /// Add DeviceAddress into Monitor list for ObjectList.
        /// If double word monitor bit device, 32 bit size device, Bit of word device was inputted, extra device can be added
        /// In this condition, device address string returns multi device string
        /// Brings the devicestruct for the object list device currently being viewed
        /// Returns all device information including devices entered multiple times when double-word monitoring
        /// </summary>
        /// <param name="deviceAddress">device name string for monitoring</param>
        /// <param name="monitorCDCList">monitorCDClist where object list data </param>
        /// <returns>Returns all device information including devices entered multiple times when double-word monitoring</returns>
        public HashSet<MonitorDeviceStruct> GetMonitorDeviceDataListForObjectList(string deviceAddress, Dictionary<string, MonitorCDC> monitorCDCList)
        {
            MonitorDeviceStruct deviceStruct = new MonitorDeviceStruct();
            HashSet<MonitorDeviceStruct> monitorDeviceStructList = new HashSet<MonitorDeviceStruct>();

            // JudgeBitDevice
            deviceStruct = new MonitorDeviceStruct();

            string currentDevice = monitorCDCList[deviceAddress].CDCStoreDeviceAddress;

            // You may be checking whether the device is able to be stored in the MonitorDeviceStruct structure after casting the device address.
            SerializationManager.Default.GetDeviceStruct(currentDevice, ref deviceStruct);

            // Velledex device type is string, so no process for word count
            if (!monitorCDCList[deviceAddress].IsVelledexDevice &&
                (monitorCDCList[deviceAddress].DataTypeValue == eDataType.E_DT_BIN32_PLUSMINUS ||
                monitorCDCList[deviceAddress].DataTypeValue == eDataType.E_DT_BIN32_PLUS ||
                monitorCDCList[deviceAddress].DataTypeValue == eDataType.Real ||
                monitorCDCList[deviceAddress].DataTypeValue == eDataType.E_DT_BCD8))
            {
                MonitorDeviceStruct deviceStructLowerBit = new MonitorDeviceStruct();
                MonitorDeviceStruct deviceStructUpperBit = new MonitorDeviceStruct();

                string npDeviceAddress = string.Empty;
                // For a 32-bit device the word at the next address is the upper struct. Without a
                // next address only the first struct is kept, and RefreshForBit32 shows the value
                // as invalid.
                Document programDoc = SerializationManager.Default.GetDeviceStruct(currentDevice, ref deviceStructLowerBit);

                // In the case of double word monitoring from TCE, you need to show an error if an extra device address that exists, that is, an invalid device address, comes in
                if (TCEManager.Instance.GetNextAddress(currentDevice, ref npDeviceAddress, programDoc))
                {
                    MonitorDelegate.Instance.ToCheckAndAddNewSymbolForCDCDevice(npDeviceAddress);
                    SerializationManager.Default.GetDeviceStruct(npDeviceAddress, ref deviceStructUpperBit);
                    monitorCDCList[deviceAddress].DeviceStructList = new List<MonitorDeviceStruct>();
                    monitorCDCList[deviceAddress].DeviceStructList.Add(deviceStructLowerBit);
                    monitorCDCList[deviceAddress].DeviceStructList.Add(deviceStructUpperBit);

                    monitorDeviceStructList.Add(deviceStructLowerBit);
                    monitorDeviceStructList.Add(deviceStructUpperBit);
                }
                else // Indetermine
                {
                    monitorCDCList[deviceAddress].DeviceStructList = new List<MonitorDeviceStruct>();
                    monitorCDCList[deviceAddress].DeviceStructList.Add(deviceStructLowerBit);
                    monitorDeviceStructList.Add(deviceStructLowerBit);
                }
            }
            else
            {
                monitorCDCList[deviceAddress].DeviceStructList = new List<MonitorDeviceStruct>();
                monitorCDCList[deviceAddress].DeviceStructList.Add(deviceStruct);
                monitorDeviceStructList.Add(deviceStruct);
            }

            return monitorDeviceStructList;
        }

        /// <summary>
        /// For monitoring registration for ObjectList
        /// </summary>
        /// <param name="deviceAddress">Device Name in the OBjectList</param>
        /// <param name="monitorCDCList">monitorCDCList where object list data </param>
        /// <param name="monitorDeviceStructList">Devices to monitor from the indicated deviceAddress</param>
        /// <param name="monitorDeviceData">Device Data to Monitor information</param>
        public void RegisterObjectListMonitorDeviceData(string deviceAddress, Dictionary<string, MonitorCDC> monitorCDCList, HashSet<MonitorDeviceStruct> monitorDeviceStructList, ref MonitorDeviceData monitorDeviceData)
        {
            if (!monitorDeviceData.MonitorCDCList.ContainsKey(deviceAddress))
            {
                // An existing entry is replaced by the object from monitorCDCList.
                monitorDeviceData.MonitorCDCList.Add(deviceAddress, monitorCDCList[deviceAddress]);
            }
            else
            {
                monitorDeviceData.MonitorCDCList[deviceAddress] = monitorCDCList[deviceAddress];
            }

            for (int i = 0; i < monitorDeviceStructList.Count; i++)
            {
                // Only new structs get an empty MonitorValue. Existing entries keep their last
                // value.
                if (!monitorDeviceData.DeviceStructList.ContainsKey(monitorDeviceStructList.ElementAt(i)))
                {
                    MonitorValue dInfo = new MonitorValue();
                    monitorDeviceData.DeviceStructList.Add(monitorDeviceStructList.ElementAt(i), dInfo);
                }
            }
        }

        /// <summary>
        /// Only updates the deviceStruct by including 32bit devices, which are bit address devices with double-word monitoring and 32-bit size devices, entered after it is entered
        /// Also includes bit word monitoring devices when added.
        /// </summary>
        /// <param name="monitorCDC">monitorCDC info of deviceAddres where device to monitor added</param>
        /// <param name="dataType">Type of the DataType for the device</param>
        /// <param name="deviceValue">Device current value to monitor</param>
        /// <returns>Returns the dictionary formed in the process of adding the IndeterminateDevices removing duplicated entries</returns>
        public static Dictionary<MonitorDeviceStruct, MonitorValue> GetWrittenDeviceListAsDataType(MonitorCDC monitorCDC, eDataType dataType, int deviceValue)
        {
            MonitorDeviceStruct deviceStruct = new MonitorDeviceStruct();
            Dictionary<MonitorDeviceStruct, MonitorValue> writtenDeviceList = new Dictionary<MonitorDeviceStruct, MonitorValue>();
            MonitorValue valueForMonitor = new MonitorValue();
            // 32-bit types are split into two words. Other types write deviceValue to a single
            // device struct.
            if (dataType == eDataType.E_DT_BIN32_PLUSMINUS || dataType == eDataType.E_DT_BIN32_PLUS || dataType == eDataType.Real || dataType == eDataType.E_DT_BCD8)
            {
                writtenDeviceList = GetWrittenDeviceListAsStorageMethodOfNumericData(monitorCDC, deviceValue);
            }
            else
            {
                SerializationManager.Default.GetDeviceStruct(monitorCDC.CDCStoreDeviceAddress, ref deviceStruct);
                monitorCDC.DeviceStructList = new List<MonitorDeviceStruct>();
                monitorCDC.DeviceStructList.Add(deviceStruct);
                valueForMonitor.DeviceValue = deviceValue;

                SetWrittenDeviceToList(valueForMonitor, deviceStruct, monitorCDC, writtenDeviceList);
            }

            return writtenDeviceList;
        }

        /// <summary>
        /// Adds the device value to the written device list.
        /// When control devices are enabled outside the simulator, devices 0A and 0C of station 0 are not added.
        /// </summary>
        /// <param name="value">Value to write</param>
        /// <param name="deviceStruct">Device structure of the device</param>
        /// <param name="monitorCDC">device info of currently used</param>
        /// <param name="writtenDeviceList">to store Monitor values with device address struct</param>
        private static void SetWrittenDeviceToList(MonitorValue value, MonitorDeviceStruct deviceStruct, MonitorCDC monitorCDC, Dictionary<MonitorDeviceStruct, MonitorValue> writtenDeviceList)
        {
            // With control devices enabled on a real panel, station 0 devices whose property ID is
            // "0A" or "0C" are left out of the written list. All other devices are added.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled() && !GlobalFunctions.IsSimulatorMode)
            {
                string[] addressParts = monitorCDC.CDCStoreDeviceAddress.Split(":".ToCharArray());

                if (addressParts.Length >= 2)
                {
                    if (addressParts[0].Trim() == "0")
                    {
                        if (!monitorCDC.DeviceProperty.ID.Equals("0A") && !monitorCDC.DeviceProperty.ID.Equals("0C"))
                        {
                            writtenDeviceList.Add(deviceStruct, value);
                        }
                    }
                    else
                    {
                        writtenDeviceList.Add(deviceStruct, value);
                    }
                }
                else
                {
                    writtenDeviceList.Add(deviceStruct, value);
                }
            }
            else
            {
                writtenDeviceList.Add(deviceStruct, value);
            }
        }

        /// <summary>
        /// To Get WrittenDeviceList to be stored in Monitor as a string type Device of text
        /// </summary>
        /// <param name="monitorCDC">device Address with its information</param>
        /// <param name="text">Text that can be stored in the device</param>
        /// <returns>WrittenDeviceList corresponding to DeviceStruct</returns>
        public static Dictionary<MonitorDeviceStruct, MonitorValue> GetWrittenDeviceListWhenStringType(MonitorCDC monitorCDC, string text)
        {
            Dictionary<MonitorDeviceStruct, MonitorValue> writtenDeviceList = new Dictionary<MonitorDeviceStruct, MonitorValue>();
            byte[] textBytes;
            int textSizeAsWord = Convert.ToInt32(monitorCDC.Word);
            string currentDevice = monitorCDC.CDCStoreDeviceAddress;
            bool inFloat = false;
            monitorCDC.DeviceStructList = new List<MonitorDeviceStruct>();

            if (!string.IsNullOrEmpty(text))
            {
                textBytes = Encoding.GetEncoding(GetEncodingByStringType(monitorCDC.DataTypeValue)).GetBytes(text);
                // Array.Resize cuts or zero-pads the bytes to exactly Word*2. Example: Word "3"
                // with ASCII text "ABCD" gives A, B, C, D, 0, 0, written as three words.
                // "ABCDEFGH" is cut to "ABCDEF".
                Array.Resize(ref textBytes, textSizeAsWord * 2);
            }
            else
            {
                // An empty or null text writes Word zero words.
                textBytes = new byte[textSizeAsWord * 2];
            }

            if (monitorCDC.IsVelledexDevice)
            {
                // An Velledex string device takes only its first two bytes, which is one word.
                SetWrittenDeviceList(ref writtenDeviceList, new byte[] { textBytes[0], textBytes[1] }, monitorCDC, currentDevice);
            }
            else
            {
                for (int i = 0; i < textBytes.Length; i += 2)
                {
                    SetWrittenDeviceList(ref writtenDeviceList, new byte[] { textBytes[i], textBytes[i + 1] }, monitorCDC, currentDevice);
                    // Each pair goes to the next device address. The loop stops early when
                    // IncrementDeviceAddress reports inFloat, so fewer than Word devices may be
                    // written.
                    currentDevice = TCEManager.Instance.IncrementDeviceAddress(currentDevice, 1, ref inFloat);

                    if (inFloat)
                    {
                        break;
                    }
                }
            }

            return writtenDeviceList;
        }

        /// <summary>
        /// Sets written device to list by textbyte
        /// </summary>
        /// <param name="writtenDeviceList">to store Monitor values with device address struct</param>
        /// <param name="tempArray">temperary byte array of device</param>
        /// <param name="monitorCDC">device info of currently used</param>
        /// <param name="currentDevice">current device to be monitored</param>
        private static void SetWrittenDeviceList(ref Dictionary<MonitorDeviceStruct, MonitorValue> writtenDeviceList, byte[] tempArray, MonitorCDC monitorCDC, string currentDevice)
        {
            MonitorValue writtenValue = new MonitorValue();
            MonitorDeviceStruct deviceStruct = new MonitorDeviceStruct();

            SerializationManager.Default.GetDeviceStruct(currentDevice, ref deviceStruct);
            // BitConverter reads little-endian on Windows, so the bytes 'A', 'B' give 0x4241. With
            // the Upper string storage method they are swapped first and give 0x4142.
            writtenValue.DeviceValue = BitConverter.ToUInt16(GetByteArrayByStorageStringMethod(tempArray), 0);

            if (writtenDeviceList.ContainsKey(deviceStruct))
            {
                writtenDeviceList[deviceStruct] = writtenValue;
            }
            else
            {
                writtenDeviceList.Add(deviceStruct, writtenValue);
            }

            monitorCDC.DeviceStructList.Add(deviceStruct);
        }

        /// <summary>
        /// Obtains data for monitoring corresponding to the deviceAddress entered in ObjectScript and puts it in monitorCDCList.
        /// </summary>
        /// <param name="monitorCDC">monitorCDC info to fill with monitor data</param>
        /// <param name="deviceValue">Device value to monitor</param>
        /// <returns>WrittenDeviceList</returns>
        private static Dictionary<MonitorDeviceStruct, MonitorValue> GetWrittenDeviceListAsStorageMethodOfNumericData(MonitorCDC monitorCDC, int deviceValue)
        {
            MonitorDeviceStruct frontDeviceStruct = new MonitorDeviceStruct();

            // JudgeDoubleByte
            MonitorDeviceStruct backDeviceStruct = new MonitorDeviceStruct();

            Dictionary<MonitorDeviceStruct, MonitorValue> writtenDeviceList = new Dictionary<MonitorDeviceStruct, MonitorValue>();
            int frontValue = 0;
            int backValue = 0;
            string tempDeviceAddress = string.Empty;
            string currentDevice = monitorCDC.CDCStoreDeviceAddress;

            // Splits the 32-bit value into two 16-bit halves. Example: 0x12345678 gives frontValue
            // 0x1234 and backValue 0x5678. For -1 both halves are 0xFFFF, because the mask drops
            // the sign bits that the shift carries in.
            frontValue = (deviceValue >> 16) & 0xFFFF;
            backValue = deviceValue & 0xFFFF;

            Document programDoc = SerializationManager.Default.GetDeviceStruct(currentDevice, ref frontDeviceStruct);

            // In the case of double word monitoring from TCE, you need to show an error if an extra device address that exists, that is, an invalid device address, comes in
            if (TCEManager.Instance.GetNextAddress(currentDevice, ref tempDeviceAddress, programDoc))
            {
                MonitorDelegate.Instance.ToCheckAndAddNewSymbolForCDCDevice(tempDeviceAddress);
                SerializationManager.Default.GetDeviceStruct(tempDeviceAddress, ref backDeviceStruct);
                monitorCDC.DeviceStructList = new List<MonitorDeviceStruct>();
                monitorCDC.DeviceStructList.Add(frontDeviceStruct);
                monitorCDC.DeviceStructList.Add(backDeviceStruct);

                switch (MonitorDelegate.Instance.ToGetStorageMethodOfNumericData(currentDevice))
                {
                    case eStorageMethodOfNumericData.NotConsider:
                        // NotConsider puts the upper half into the first device, and Upper puts
                        // the lower half there. GetValueAsStorageMethodOfNumericData decodes with
                        // the same mapping.
                        AddWrittenDeviceListForUpperWord(frontDeviceStruct, backDeviceStruct, writtenDeviceList, frontValue, backValue);
                        break;

                    case eStorageMethodOfNumericData.Upper:
                        AddWrittenDeviceListForLowerWord(frontDeviceStruct, backDeviceStruct, writtenDeviceList, frontValue, backValue);
                        break;

                    case eStorageMethodOfNumericData.Varying:
                        // Varying decides per device through DefineByteOrder. True keeps the first
                        // device as the upper word.
                        if (DefineByteOrder(monitorCDC))
                        {
                            AddWrittenDeviceListForUpperWord(frontDeviceStruct, backDeviceStruct, writtenDeviceList, frontValue, backValue);
                        }
                        else
                        {
                            AddWrittenDeviceListForLowerWord(frontDeviceStruct, backDeviceStruct, writtenDeviceList, frontValue, backValue);
                        }

                        break;
                }
            }
            else
            {
                // With no next address, only the first device gets the upper half and the display
                // shows "????????". RefreshForBit32 also treats a device with a single struct as
                // invalid.
                monitorCDC.DeviceValue = "????????";
                monitorCDC.DeviceStructList = new List<MonitorDeviceStruct>();
                monitorCDC.DeviceStructList.Add(frontDeviceStruct);

                MonitorValue dInfo = new MonitorValue();
                dInfo.DeviceValue = frontValue;
                dInfo.IsInvalid = false;
                writtenDeviceList.Add(frontDeviceStruct, dInfo);
            }

            return writtenDeviceList;
        }

        /// <summary>
        /// Adds a WrittenDeviceList when the data to be monitored operates as the upperBit Device, the deviceValue (value to be monitored) to be recorded, and
        /// the two devices that make up a 32bit device.
        /// </summary>
        /// <param name="frontDeviceStruct">Front Device Struct of MonitorDeviceStruct </param>
        /// <param name="backDeviceStruct">Back Device Struct of MonitorDeviceStruct </param>
        /// <param name="writtenDeviceList">To be add WrittenDeviceList to monitor</param>
        /// <param name="frontValue">Device value for the front part of the 32-bit device</param>
        /// <param name="backValue">Device value for the back part of the 32-bit device</param>
        private static void AddWrittenDeviceListForUpperWord(MonitorDeviceStruct frontDeviceStruct, MonitorDeviceStruct backDeviceStruct, Dictionary<MonitorDeviceStruct, MonitorValue> writtenDeviceList, int frontValue, int backValue)
        {
            MonitorValue dInfo = new MonitorValue();
            dInfo.DeviceValue = frontValue;
            if (writtenDeviceList.ContainsKey(frontDeviceStruct))
            {
                writtenDeviceList[frontDeviceStruct] = dInfo;
            }
            else
            {
                writtenDeviceList.Add(frontDeviceStruct, dInfo);
            }

            dInfo = new MonitorValue();
            dInfo.DeviceValue = backValue;
            if (writtenDeviceList.ContainsKey(backDeviceStruct))
            {
                writtenDeviceList[backDeviceStruct] = dInfo;
            }
            else
            {
                writtenDeviceList.Add(backDeviceStruct, dInfo);
            }
        }

        /// <summary>
        /// Adds a WrittenDeviceList when the data to be monitored operates as the lowerBit Device, the deviceValue (value to be monitored) to be recorded, and
        /// the two devices that make up a 32bit device.
        /// </summary>
        /// <param name="frontDeviceStruct">Front Device Struct of MonitorDeviceStruct</param>
        /// <param name="backDeviceStruct">Back Device Struct of MonitorDeviceStruct</param>
        /// <param name="writtenDeviceList">To be add WrittenDeviceList to monitor</param>
        /// <param name="frontValue">Device value for the front part of the 32-bit device</param>
        /// <param name="backValue">Device value for the back part of the 32-bit device</param>
        private static void AddWrittenDeviceListForLowerWord(MonitorDeviceStruct frontDeviceStruct, MonitorDeviceStruct backDeviceStruct, Dictionary<MonitorDeviceStruct, MonitorValue> writtenDeviceList, int frontValue, int backValue)
        {
            MonitorValue dInfo = new MonitorValue();
            dInfo.DeviceValue = backValue;
            if (writtenDeviceList.ContainsKey(frontDeviceStruct))
            {
                writtenDeviceList[frontDeviceStruct] = dInfo;
            }
            else
            {
                writtenDeviceList.Add(frontDeviceStruct, dInfo);
            }

            dInfo = new MonitorValue();
            dInfo.DeviceValue = frontValue;
            if (writtenDeviceList.ContainsKey(backDeviceStruct))
            {
                writtenDeviceList[backDeviceStruct] = dInfo;
            }
            else
            {
                writtenDeviceList.Add(backDeviceStruct, dInfo);
            }
        }

        /// <summary>
        /// Processes Device PLC string to identify devices in the PLC brand list (manufacturer.ini).
        /// </summary>
        /// <param name="monitorCDC">The device and data information being monitored</param>
        /// <returns>UpperBit : true. LowerBit : false</returns>
        private static bool DefineByteOrder(MonitorCDC monitorCDC)
        {
            // Defaults to true, meaning the first device holds the upper word. Only the
            // manufacturer string matched below, combined with the listed device IDs, selects
            // lower word first.
            bool result = true;
            int stationNo;
            string manufacturer = string.Empty;

            //Get the manufacturer related with the projectdb data.
            if (monitorCDC.CDCStoreDeviceAddress.Contains(":"))
            {
                // The station number is the text before the first ':'. Example: "2:D0100" looks up
                // station 2. An address without ':' leaves the manufacturer empty and keeps the
                // default. A non-numeric prefix gives station 0 through TryParse.
                int index = monitorCDC.CDCStoreDeviceAddress.IndexOf(":");
                int.TryParse(monitorCDC.CDCStoreDeviceAddress.Substring(0, index), out stationNo);

                manufacturer = MonitorDelegate.Instance.ToGetManufacturer(stationNo);
            }

            if (manufacturer == "TALVINIA")
            {
                if (monitorCDC.DeviceProperty.ID.Equals("81") || monitorCDC.DeviceProperty.ID.Equals("82") || monitorCDC.DeviceProperty.ID.Equals("83") || monitorCDC.DeviceProperty.ID.Equals("91") || monitorCDC.DeviceProperty.ID.Equals("92"))
                {
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// To update the values ​​of monitored device lists.
        /// </summary>
        /// <param name="monitorDeviceData">device info and monitor type, MonitorMode was: Global Script, Local Script,
        /// UDF Script, Device Debugger, Screen Base, Screen Popup, Screen Custom, Screen Batch, INI Device, Absolute Device Monitoring</param>
        public void RefreshMonitorCDCList(MonitorDeviceData monitorDeviceData)
        {
            Dictionary<MonitorDeviceStruct, MonitorValue> deviceStructList = monitorDeviceData.DeviceStructList;
            Dictionary<string, MonitorCDC> monitorCDCList = monitorDeviceData.MonitorCDCList;
            MonitorValue lowerValue = new MonitorValue();
            MonitorValue upperValue = new MonitorValue();
            bool isValueInvalid = false;
            int dataType = 0;

            foreach (string key in monitorCDCList.Keys)
            {
                if (this.Is32BitDataType(monitorCDCList[key].DataTypeValue))
                {
                    this.RefreshForBit32(ref isValueInvalid, ref dataType, deviceStructList, monitorCDCList[key]);
                }
                else if (this.IsStingDataType(monitorCDCList[key].DataTypeValue))
                {
                    this.RefreshForStringType(ref isValueInvalid, deviceStructList, monitorCDCList[key]);
                }
                else
                {
                    // A 16-bit device has exactly one struct. Its key must be in deviceStructList,
                    // otherwise the lookup throws KeyNotFoundException.
                    if (deviceStructList[monitorCDCList[key].DeviceStructList[0]].IsInvalid)
                    {
                        monitorCDCList[key].DeviceValue = "????";
                        monitorCDCList[key].Hexadecimal = "????";
                        monitorCDCList[key].Binary = "?? ?? ?? ?? ?? ?? ?? ??";
                        isValueInvalid = true;
                    }
                    else
                    {
                        monitorCDCList[key].IntValue = deviceStructList[monitorCDCList[key].DeviceStructList[0]].DeviceValue;
                        // dataType is the bit width passed to the hex and binary formatters below:
                        // 16 here and 32 in RefreshForBit32.
                        dataType = 16;
                        isValueInvalid = false;
                    }
                }

                if (!isValueInvalid)
                {
                    // Velledex types are treated as string types, so only processed by a normal deviceValue
                    if (!this.IsStingDataType(monitorCDCList[key].DataTypeValue))
                    {
                        monitorCDCList[key].DeviceValue = this.ConvertIntValueAsDataType(monitorCDCList[key].IntValue, monitorCDCList[key].DataTypeValue);

                        // WIndOP does not support Bit type
                        if (monitorCDCList[key].DeviceProperty.WordBit == CONST.BIT || (monitorCDCList[key].DeviceProperty.WordBit == "Word" && monitorCDCList[key].IsBitOfWord))
                        {
                            monitorCDCList[key].Hexadecimal = "----";
                            monitorCDCList[key].Binary = "----";
                        }
                        else
                        {
                            monitorCDCList[key].Hexadecimal = WindOINV3.GlobalLibrary.WNVGlobalHelper.WNVHelperFunction.ConvertIntToHexadecimal(monitorCDCList[key].IntValue, dataType);
                            monitorCDCList[key].Binary = WindOINV3.GlobalLibrary.WNVGlobalHelper.WNVHelperFunction.ConvertIntToBinary(monitorCDCList[key].IntValue, dataType);
                        }
                    }
                }
                else
                {
                    // WIndOP does not support Bit type
                    if (monitorCDCList[key].DeviceProperty.WordBit == CONST.BIT || (monitorCDCList[key].DeviceProperty.WordBit == "Word" && monitorCDCList[key].IsBitOfWord))
                    {
                        monitorCDCList[key].Hexadecimal = "----";
                        monitorCDCList[key].Binary = "----";

                        // HACK : We shouldn't reset word count as default.
                        monitorCDCList[key].Word = Instance.GetWordCountByMonitorType(monitorCDCList[key].IsVelledexDevice, monitorCDCList[key].DataTypeValue, 1).ToString();
                    }

                    if (this.IsStingDataType(monitorCDCList[key].DataTypeValue))
                    {
                        monitorCDCList[key].DeviceValue = "????????";
                    }
                }

                // Scan word count of capacity
                monitorCDCList[key].Word = Instance.GetWordCountByMonitorType(monitorCDCList[key].IsVelledexDevice, monitorCDCList[key].DataTypeValue, Convert.ToInt32(monitorCDCList[key].Word)).ToString();
            }

            // Lets the dialog that matches the monitor type refresh its rows that are not
            // monitored.
            this.SetNonMonitorState(monitorDeviceData.MonitorType);
        }

        private void RefreshForBit32(ref bool isValueInvalid, ref int dataType, Dictionary<MonitorDeviceStruct, MonitorValue> deviceStructList, MonitorCDC monitorCDC)
        {
            MonitorValue lowerValue = new MonitorValue();
            MonitorValue upperValue = new MonitorValue();

            // Velledex 32-bit devices are read as a single word, since GetWordCountByMonitorType
            // returns 1 for them.
            if (monitorCDC.IsVelledexDevice)
            {
                if (deviceStructList[monitorCDC.DeviceStructList[0]].IsInvalid)
                {
                    monitorCDC.DeviceValue = "????";
                    monitorCDC.Hexadecimal = "????????";
                    monitorCDC.Binary = "?? ?? ?? ?? ?? ?? ?? ?? ?? ?? ?? ?? ?? ?? ?? ??";
                    isValueInvalid = true;
                }
                else
                {
                    monitorCDC.IntValue = deviceStructList[monitorCDC.DeviceStructList[0]].DeviceValue;
                    dataType = 32;
                    isValueInvalid = false;
                }
            }
            else
            {
                // DeviceStructList[0] is the device's own word and [1] the word at the next
                // address, as built when the written list was made. With only one struct the upper
                // half is unknown, so the value shows as invalid.
                if (monitorCDC.DeviceStructList.Count > 1)
                {
                    lowerValue = deviceStructList[monitorCDC.DeviceStructList[0]];
                    upperValue = deviceStructList[monitorCDC.DeviceStructList[1]];
                }
                else
                {
                    lowerValue = deviceStructList[monitorCDC.DeviceStructList[0]];
                    upperValue.IsInvalid = true;
                }

                if (lowerValue.IsInvalid || upperValue.IsInvalid)
                {
                    monitorCDC.DeviceValue = "????????";
                    monitorCDC.Hexadecimal = "????????";
                    monitorCDC.Binary = "?? ?? ?? ?? ?? ?? ?? ?? ?? ?? ?? ?? ?? ?? ?? ??";
                    isValueInvalid = true;
                }
                else
                {
                    monitorCDC.IntValue = this.GetValueAsStorageMethodOfNumericData(lowerValue.DeviceValue, upperValue.DeviceValue, monitorCDC);
                    dataType = 32;
                    isValueInvalid = false;
                }
            }
        }

        private void RefreshForStringType(ref bool isValueInvalid, Dictionary<MonitorDeviceStruct, MonitorValue> deviceStructList, MonitorCDC monitorCDC)
        {
            eDataType dataType = monitorCDC.DataTypeValue;
            string stringValue = string.Empty;
            List<byte> bytes = new List<byte>();
            MonitorValue deviceValue = new MonitorValue();

            if (monitorCDC.IsVelledexDevice)
            {
                if (monitorCDC.DeviceStructList.Count > 0)
                {
                    deviceValue = deviceStructList[monitorCDC.DeviceStructList[0]];
                    isValueInvalid = deviceValue.IsInvalid;

                    if (!isValueInvalid)
                    {
                        bytes.AddRange(this.GetStringTypeTextBytes(deviceValue.DeviceValue));
                        stringValue = Helper.GetDisplayStringByWordCount(GetFontIndexByStringType(dataType), bytes.ToArray(), GetEncodingByStringType(dataType), 1);
                    }
                }
            }
            else
            {
                int wordCount = Convert.ToInt32(monitorCDC.Word);

                // A string is shown only when there is one struct per word. Otherwise the value
                // stays empty. Example: Word "4" needs four device structs.
                if (monitorCDC.DeviceStructList.Count == wordCount)
                {
                    foreach (MonitorDeviceStruct deviceStruct in monitorCDC.DeviceStructList)
                    {
                        if (deviceStructList.ContainsKey(deviceStruct) && !deviceStructList[deviceStruct].IsInvalid)
                        {
                            bytes.AddRange(this.GetStringTypeTextBytes(deviceStructList[deviceStruct].DeviceValue));
                        }
                        else
                        {
                            // The bytes gathered so far are still turned into text below.
                            // RefreshMonitorCDCList then replaces that text with "????????"
                            // because the flag is set.
                            isValueInvalid = true;
                            break;
                        }
                    }

                    stringValue = Helper.GetDisplayStringByWordCount(GetFontIndexByStringType(dataType), bytes.ToArray(), GetEncodingByStringType(dataType), wordCount);
                }
            }

            monitorCDC.Hexadecimal = "----";
            monitorCDC.Binary = "----";
            monitorCDC.DeviceValue = stringValue;
        }

        private byte[] GetStringTypeTextBytes(int deviceValue)
        {
            // The cast keeps the low 16 bits. The swap is the same one SetWrittenDeviceList uses
            // when writing, so text read back matches text written.
            return GetByteArrayByStorageStringMethod(BitConverter.GetBytes((ushort)deviceValue));
        }

        private void SetNonMonitorState(NVMonitorType monitorType)
        {
            ScreenMonitorDialogHandler dialogHandler = null;

            switch (monitorType)
            {
                case NVMonitorType.BASE_SCREEN_MONITOR:
                    dialogHandler = this.baseScreenDialogHandler;
                    break;

                case NVMonitorType.POPUP_SCREEN_1_MONITOR:
                    dialogHandler = this.popUpScreen1DialogHandler;
                    break;

                case NVMonitorType.POPUP_SCREEN_2_MONITOR:
                    dialogHandler = this.popUpScreen2DialogHandler;
                    break;

                case NVMonitorType.POPUP_SCREEN_3_MONITOR:
                    dialogHandler = this.popUpScreen3DialogHandler;
                    break;

                case NVMonitorType.CUSTOM_MONITOR:
                    dialogHandler = this.customMonitorDialogHandler;
                    break;

                case NVMonitorType.BATCH_MONITOR:
                    dialogHandler = this.batchMonitorDialogHandler;
                    break;

                // Script debug data arrives here with MonitorType Skeleton, set in
                // ReadScriptDebugRegisteredDevice.
                case NVMonitorType.Skeleton:
                    dialogHandler = this.scriptDebuggerDialogHandler;
                    break;
            }

            if (dialogHandler != null)
            {
                dialogHandler.RefreshNonMonitorItems();
            }
        }

        /// <summary>
        /// Converts a value into the corresponding dataType.
        /// </summary>
        /// <param name="value">Value to convert</param>
        /// <param name="dataType">DataType to convert with intValue</param>
        /// <returns>The numerical string after conversion or the error(????) string</returns>
        public string ConvertIntValueAsDataType(int value, eDataType dataType)
        {
            string result = string.Empty;

            try
            {
                switch (dataType)
                {
                    case eDataType.E_DT_WORD:
                        // Takes the low 16 bits as unsigned. Example: -1 gives 65535 and 70000
                        // gives 4464.
                        ushort word = BitConverter.ToUInt16(BitConverter.GetBytes(value), 0);

                        if (word > 65535 || word < 0)
                        {
                            result = "????";
                        }
                        else
                        {
                            result = word.ToString();
                        }

                        break;

                    case eDataType.INT:
                        // Takes the low 16 bits as signed. Example: 65535 gives -1.
                        short shortInt = BitConverter.ToInt16(BitConverter.GetBytes(value), 0);

                        if (shortInt > Int16.MaxValue || shortInt < Int16.MinValue)
                        {
                            result = "????";
                        }
                        else
                        {
                            result = shortInt.ToString();
                        }

                        break;

                    case eDataType.E_DT_BIN32_PLUS:
                        // Reads the same 32 bits as unsigned. Example: -1 gives 4294967295.
                        uint dWord = BitConverter.ToUInt32(BitConverter.GetBytes(value), 0);

                        if (dWord > UInt32.MaxValue || dWord < 0)
                        {
                            result = "????";
                        }
                        else
                        {
                            result = dWord.ToString();
                        }

                        break;

                    case eDataType.E_DT_BIN32_PLUSMINUS:
                        int dint = BitConverter.ToInt32(BitConverter.GetBytes(value), 0);

                        if (dint > Int32.MaxValue || dint < Int32.MinValue)
                        {
                            result = "????";
                        }
                        else
                        {
                            result = dint.ToString();
                        }

                        break;

                    case eDataType.E_DT_BCD4:
                        result = ConvertIntValueToBCD4(value);
                        break;

                    case eDataType.E_DT_BCD8:
                        result = ConvertIntValueToBCD8(value);
                        break;

                    case eDataType.Real:
                        result = WindOINV3.GlobalLibrary.WNVGlobalHelper.WNVHelperFunction.ConvertIntToFloat(value);
                        break;

                    default:
                        // Other types show the raw int value in decimal.
                        result = value.ToString();
                        break;
                }
            }
            catch
            {
                // Any conversion error shows as "????".
                result = "????";
            }

            return result;
        }

        public static string ConvertIntValueToBCD4(int value)
        {
            string result = string.Empty;

            result = WindOINV3.GlobalLibrary.WNVGlobalHelper.WNVHelperFunction.ConvertIntToBCD4(value);

            // Any letter A to F after the first character turns the result into "????". The first
            // character may be anything except A to E.
            for (int i = 0; i < result.Length; i++)
            {
                if (i == 0)
                {
                    if (result[i] < 'A' || result[i] >= 'F')
                    {
                        continue;
                    }
                    else
                    {
                        result = "????";
                        break;
                    }
                }
                else
                {
                    if (result[i] >= 'A' && result[i] <= 'F')
                    {
                        result = "????";
                        break;
                    }
                }
            }

            return result;
        }

        public static string ConvertIntValueToBCD8(int value)
        {
            string result = string.Empty;

            result = WindOINV3.GlobalLibrary.WNVGlobalHelper.WNVHelperFunction.ConvertIntToBCD8(value);

            // Same rule as ConvertIntValueToBCD4, with "????????" as the error text.
            for (int i = 0; i < result.Length; i++)
            {
                if (i == 0)
                {
                    if (result[i] < 'A' || result[i] >= 'F')
                    {
                        continue;
                    }
                    else
                    {
                        result = "????????";
                        break;
                    }
                }
                else
                {
                    if (result[i] >= 'A' && result[i] <= 'F')
                    {
                        result = "????????";
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Gets an integer type by synthesizing two int type devices using storage method of numeric data.
        /// </summary>
        /// <param name="frontValue">Front Value</param>
        /// <param name="backValue">Back Value</param>
        /// <param name="monitorCDC">Monitor device data</param>
        /// <returns>The combined device value (int)</returns>
        private int GetValueAsStorageMethodOfNumericData(int frontValue, int backValue, MonitorCDC monitorCDC)
        {
            int result = 0;
            // frontValue is the word of the device's own struct and backValue the word at the next
            // address, as passed by RefreshForBit32.
            switch (MonitorDelegate.Instance.ToGetStorageMethodOfNumericData(monitorCDC.CDCStoreDeviceAddress))
            {
                case eStorageMethodOfNumericData.NotConsider:
                    // The first device holds the upper word. Example: 0x1234 and 0x5678 give
                    // 0x12345678, while the Upper case below gives 0x56781234. These cases must
                    // mirror GetWrittenDeviceListAsStorageMethodOfNumericData, or written values
                    // come back with their halves swapped.
                    result = (int)((frontValue << 16) & 0xFFFF0000) | (backValue & 0xFFFF);
                    break;

                case eStorageMethodOfNumericData.Upper:
                    result = (int)((backValue << 16) & 0xFFFF0000) | (frontValue & 0xFFFF);
                    break;

                case eStorageMethodOfNumericData.Varying:
                    if (DefineByteOrder(monitorCDC))
                    {
                        result = (int)((frontValue << 16) & 0xFFFF0000) | (backValue & 0xFFFF);
                    }
                    else
                    {
                        result = (int)((backValue << 16) & 0xFFFF0000) | (frontValue & 0xFFFF);
                    }

                    break;
            }

            return result;
        }

        /// <summary>
        /// Finds the screen with the given number in the screen monitor list and fills the monitor device data with its devices,
        /// including the devices of its overlay screens.
        /// </summary>
        /// <param name="activeScreen">Screen number to look up</param>
        /// <param name="screenMonitorDeviceList">Screen monitor list</param>
        /// <param name="monitorDeviceData">Monitor device data to fill</param>
        /// <param name="monitorType">Monitor type of the screen</param>
        /// <returns>The screen found, or null</returns>
        private IScreen GetScreenMonitorCDCList(uint activeScreen, Dictionary<IScreen, Dictionary<string, MonitorCDC>> screenMonitorDeviceList, MonitorDeviceData monitorDeviceData, NVMonitorType monitorType)
        {
            IScreen foundScreen = null;
            Dictionary<string, MonitorCDC> monitorCDCList = new Dictionary<string, MonitorCDC>();
            ScreenMonitorDialogHandler dialogHandler = null;

            switch (monitorType)
            {
                case NVMonitorType.BASE_SCREEN_MONITOR:
                    dialogHandler = this.baseScreenDialogHandler;
                    break;

                case NVMonitorType.POPUP_SCREEN_1_MONITOR:
                    dialogHandler = this.popUpScreen1DialogHandler;
                    break;

                case NVMonitorType.POPUP_SCREEN_2_MONITOR:
                    dialogHandler = this.popUpScreen2DialogHandler;
                    break;

                case NVMonitorType.POPUP_SCREEN_3_MONITOR:
                    dialogHandler = this.popUpScreen3DialogHandler;
                    break;
            }

            foreach (IScreen screen in screenMonitorDeviceList.Keys)
            {
                if (screen.Number == activeScreen)
                {
                    // When no overlay matches, the stored dictionary itself is handed out, so
                    // changes to monitorDeviceData.MonitorCDCList reach the stored screen list.
                    monitorCDCList = screenMonitorDeviceList[screen];
                    ProcessOverlayScreensForBaseScreen(screen, ref monitorCDCList);

                    if (dialogHandler != null)
                    {
                        // The base screen handler is created on the first base screen read, so it
                        // can still be null here.
                        dialogHandler.SetIsMonitorFlag(dialogHandler.ScreenMonitorDialog.dgvMonitors.dataGridView);
                    }

                    monitorDeviceData.MonitorCDCList = monitorCDCList;
                    foundScreen = screen;
                    break;
                }
            }

            // When no screen has the number, monitorDeviceData is left as it was and null is
            // returned.
            return foundScreen;
        }

        /// <summary>
        /// Adds the devices of the overlay screens of the base screen to the monitor device list.
        /// </summary>
        /// <param name="baseScreen">Base screen</param>
        /// <param name="monitorCDCList">Monitor device list to extend</param>
        private static void ProcessOverlayScreensForBaseScreen(IScreen baseScreen, ref Dictionary<string, MonitorCDC> monitorCDCList)
        {
            // Overlays are looked up in the base screen list even when baseScreen is a popup.
            // baseScreen must be a ScreenPropertyComponent, or the cast throws
            // InvalidCastException.
            List<OverlayScreens> overlayScreenList = ((ScreenPropertyComponent)baseScreen).OverlayScreenList;

            for (int i = 0; i < overlayScreenList.Count; i++)
            {
                AddMonitorCDCList(Instance.BaseScreenMonitorDeviceList, ref monitorCDCList, baseScreen, overlayScreenList[i]);
            }
        }

        /// <summary>
        /// Merges the devices of the overlay screen into the monitor device list. Devices already in the list are kept.
        /// </summary>
        /// <param name="baseScreenMonitorCDCList">Base screen monitor list</param>
        /// <param name="monitorCDCList">Monitor device list to extend</param>
        /// <param name="baseScreen">Base screen</param>
        /// <param name="overlayScreen">Overlay screen of the base screen</param>
        private static void AddMonitorCDCList(Dictionary<IScreen, Dictionary<string, MonitorCDC>> baseScreenMonitorCDCList, ref Dictionary<string, MonitorCDC> monitorCDCList, IScreen baseScreen, OverlayScreens overlayScreen)
        {
            foreach (IScreen screen in baseScreenMonitorCDCList.Keys)
            {
                // An overlay that points at the base screen itself is ignored, and only the first
                // screen with the overlay's number is merged.
                if (screen.Number != baseScreen.Number && overlayScreen.ScreenNo == screen.Number)
                {
                    // Concat puts the base screen's entries first, so for a repeated address
                    // First() keeps the base screen's device. ToDictionary builds a new
                    // dictionary, so the list stored for the base screen is not extended in place.
                    monitorCDCList = monitorCDCList.Concat(baseScreenMonitorCDCList[screen])
                        .GroupBy(item => item.Key)
                        .ToDictionary(group => group.Key, group => group.First().Value);
                    break;
                }
            }
        }

        /// <summary>
        /// Checks whether the script is used by the global scripts or the screens currently monitored.
        /// </summary>
        /// <param name="scriptId">Script ID to check</param>
        /// <param name="getMonitorData">Whether to read the current screens before checking</param>
        /// <returns>Whether the script is in monitor</returns>
        public bool CheckIfScriptIDInMonitorMode(int scriptId, bool getMonitorData)
        {
            bool result = false;

            if (getMonitorData)
            {
                // Runs one tick synchronously. The flag makes that tick read the opened popup
                // screens even when no monitor dialog is open, so popupScreenNumberList is current
                // for the checks below.
                this.isCheckingScriptMonitor = true;
                this.monitorTimer_Tick(this.monitorTimer, new EventArgs());
                this.isCheckingScriptMonitor = false;
            }

            List<uint> popupScreenNumbers = this.popupScreenNumberList;
            List<uint> overlayScreenNumbers = new List<uint>();
            DrawScreen drawScreen = MonitorDelegate.Instance.ToGetDrawScreen((int)this.activeBaseScreen.ScreenNumber, "Base Screen");

            if (drawScreen != null)
            {
                overlayScreenNumbers = (drawScreen.GetComponent() as ScreenPropertyComponent).OverlayScreenList
                    .Select(screen => (uint)screen.ScreenNo)
                    .ToList();
            }

            // Searches the checked global scripts, the base screen, its overlays and the opened
            // popups. The first hit ends the search.
            if (this.CheckIfScriptIDInGlobalScripts(scriptId) ||
                this.CheckIfScriptIDInScreen((int)this.activeBaseScreen.ScreenNumber, "Base Screen", scriptId) ||
                this.CheckIfScriptIDInScreenList(overlayScreenNumbers, "Base Screen", scriptId) ||
                this.CheckIfScriptIDInScreenList(popupScreenNumbers, "Popup Screen", scriptId))
            {
                result = true;
            }

            return result;
        }

        private bool CheckIfScriptIDInGlobalScripts(int scriptId)
        {
            bool result = false;

            foreach (ProjectScriptCDC projectScript in MonitorDelegate.Instance.ToGetMultipleProjectScriptCDC())
            {
                if (projectScript.CheckUseProjectScript == eCheckState.E_CHECKED && projectScript.ScriptID == (ulong)scriptId)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        private bool CheckIfScriptIDInScreenList(List<uint> screenNumberList, string screenType, int scriptId)
        {
            bool result = false;

            if (screenNumberList != null)
            {
                foreach (uint screenNumber in screenNumberList)
                {
                    if (this.CheckIfScriptIDInScreen((int)screenNumber, screenType, scriptId))
                    {
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }

        private bool CheckIfScriptIDInScreen(int screenNumber, string screenType, int scriptId)
        {
            bool result = false;
            DrawScreen drawScreen = MonitorDelegate.Instance.ToGetDrawScreen(screenNumber, screenType);

            if (drawScreen != null)
            {
                foreach (IComponent component in (drawScreen.GetComponent() as ScreenPropertyComponent).ComponentList)
                {
                    if (this.CheckIfScriptIDInComponent(component, scriptId))
                    {
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }

        private bool CheckIfScriptIDInComponent(IComponent component, int scriptId)
        {
            bool result = false;

            // Groups are searched recursively. For a multi-function button each command is checked
            // in turn.
            if (component.ComponentType == "GROUP")
            {
                foreach (IComponent childComponent in ((GroupComponent)component).ComponentList)
                {
                    result = this.CheckIfScriptIDInComponent(childComponent, scriptId);

                    if (result)
                    {
                        break;
                    }
                }
            }
            else if (component is PartObjectComponent)
            {
                PartObjectComponent partObject = component as PartObjectComponent;

                if (this.CheckIfScriptIDInPartDataCDC(((ShapeComponent)partObject).partDataCDC, scriptId))
                {
                    result = true;
                }
                else if (((ShapeComponent)partObject).partDataCDC is MultiFunctionButtonCDC)
                {
                    foreach (PartDataCDC partData in (((ShapeComponent)partObject).partDataCDC as MultiFunctionButtonCDC).LstCommandType)
                    {
                        if (this.CheckIfScriptIDInPartDataCDC(partData, scriptId))
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// True when the part runs the script: a ScriptID of 0 means no script.
        /// </summary>
        private bool CheckIfScriptIDInPartDataCDC(PartDataCDC partData, int scriptId)
        {
            return partData.ScriptID != 0 && scriptId == (int)partData.ScriptID;
        }

        /// <summary>
        /// Reads the registered monitor files (.csv) in the monitor folder.
        /// Other files are deleted, and files with invalid devices are written again with the valid devices only.
        /// </summary>
        public static void ReadRegMonitorFile()
        {
            string fileName = string.Empty;
            MonitorManagerCDC.Instance.CSVFileList = new Dictionary<string, Dictionary<string, MonitorCDC>>();
            // MonitorFolderPath must name an existing folder, or Directory.GetFiles throws.
            string[] filePaths = Directory.GetFiles(Instance.MonitorFolderPath);
            string folderPath = Instance.MonitorFolderPath;
            Dictionary<string, MonitorCDC> monitorCDCList;
            MonitorCDC monitorCDC;
            string folderPrefix;
            char separator = Path.DirectorySeparatorChar;
            folderPrefix = folderPath + separator.ToString();

            foreach (string filePath in filePaths)
            {
                // Every file without ".csv" in its path is deleted, so the folder may hold monitor
                // files only.
                if (!filePath.Contains(".csv"))
                {
                    File.Delete(filePath);
                }
                else
                {
                    // The folder prefix and extension are stripped to make the key. Example: a
                    // file Pumps.csv in the folder gives "Pumps".
                    fileName = filePath.Replace(folderPrefix, "");
                    fileName = fileName.TrimEnd("csv".ToCharArray());
                    fileName = fileName.TrimEnd(new char[] { '.' });
                    monitorCDCList = new Dictionary<string, MonitorCDC>();
                    bool hasInvalidDevice = false;

                    using (StreamReader reader = new StreamReader(File.OpenRead(filePath)))
                    {
                        while (!reader.EndOfStream)
                        {
                            // Only the first column of each line is read as a device address.
                            monitorCDC = MakeNewMonitorCDC(reader.ReadLine().Split(new char[] { ',' })[0], eDataType.E_DT_WORD, false);

                            if (monitorCDC != null)
                            {
                                // Add throws on a repeated address, so a device may appear only
                                // once per file.
                                monitorCDCList.Add(monitorCDC.CDCStoreDeviceAddress, monitorCDC);
                            }
                            else
                            {
                                hasInvalidDevice = true;
                            }
                        }
                    }

                    if (monitorCDCList.Count > 0)
                    {
                        MonitorManagerCDC.Instance.CSVFileList.Add(fileName, monitorCDCList);

                        // A file with some invalid devices is rewritten with only the valid ones.
                        // A file with no valid device is deleted.
                        if (hasInvalidDevice)
                        {
                            File.Delete(filePath);
                            MonitorManagerCDC.Instance.WriteCSV(monitorCDCList, filePath);
                        }
                    }
                    else
                    {
                        File.Delete(filePath);
                    }
                }
            }
        }

        /// <summary>
        /// Makes a monitor device from the stored device address.
        /// </summary>
        /// <param name="cdcStoreDevice">Stored device address</param>
        /// <param name="dataType">Data type of the device</param>
        /// <param name="isBatch">Whether the device is for the batch monitor (the station number is not displayed)</param>
        /// <returns>The monitor device, or null if the device is invalid</returns>
        public static MonitorCDC MakeNewMonitorCDC(string cdcStoreDevice, eDataType dataType = eDataType.E_DT_WORD, bool isBatch = false)
        {
            string displayDeviceAddress = string.Empty;
            string comment = string.Empty;
            string deviceAddress = cdcStoreDevice;
            Document programDoc = null;
            string[] stationInfo = null;
            IDeviceProperty deviceProperty = null;
            MonitorCDC monitorCDC;
            bool isVelledexDevice = false;

            if (NV3HelperFunctions.IsVelledexString(deviceAddress))
            {
                if (NV3HelperFunctions.ValidateDeviceAddressInTCE(deviceAddress, "ALL", out deviceAddress, out programDoc, true, false))
                {
                    displayDeviceAddress = NV3HelperFunctions.GetDeviceAddressAsPerDeviceTagNameSettings(deviceAddress);
                    deviceProperty = NV3HelperFunctions.GetDevPropertyByVelledexAddr(deviceAddress);
                }

                isVelledexDevice = true;
            }
            else
            {
                displayDeviceAddress = NV3HelperFunctions.GetTagNameAndCommentForDeviceAddress(cdcStoreDevice, ref comment, ref programDoc);

                if (programDoc != null)
                {
                    if (programDoc.PrgFileName.Contains(TCEProgramFilesInfoForWNV.Instance.HgHostProgramFileDisplayText) ||
                        programDoc.PrgFileName.Contains(TCEProgramFilesInfoForWNV.Instance.ControlDeviceText))
                    {
                        // The station number is stripped only for the device property lookup; the
                        // stored address cdcStoreDevice is kept unchanged.
                        TCEManager.Instance.Remove1NCommunicationStationNo(ref deviceAddress, ref stationInfo);
                    }

                    deviceProperty = TCEManager.Instance.DocMgr.GetDeviceProperty(programDoc, deviceAddress, DeviceAddressFormatType.INPUT_FORMAT);
                }
            }

            // A device without a property is invalid and yields null. For Velledex addresses this
            // happens when validation fails.
            if (deviceProperty != null)
            {
                deviceProperty.IsVelledexDevice = isVelledexDevice;

                if (isBatch)
                {
                    // Batch entries drop the station prefix. Example: "1:D0100" becomes "D0100".
                    // Without ':', IndexOf gives -1 and the whole text is kept.
                    int index = displayDeviceAddress.IndexOf(":");
                    displayDeviceAddress = displayDeviceAddress.Substring(index + 1, displayDeviceAddress.Length - index - 1);
                }

                monitorCDC = new MonitorCDC(displayDeviceAddress, deviceProperty, cdcStoreDevice, comment, dataType);

                if (programDoc.PrgFileName.Contains(TCEProgramFilesInfoForWNV.Instance.ControlDeviceText))
                {
                    // Control device addresses drop the station prefix the same way.
                    int index = monitorCDC.DisplayDeviceAddress.IndexOf(":");
                    monitorCDC.DisplayDeviceAddress = monitorCDC.DisplayDeviceAddress.Substring(index + 1, monitorCDC.DisplayDeviceAddress.Length - index - 1);
                }

                // Word starts at the default count for dataType, for example "2" for DInt and "1"
                // for Word.
                monitorCDC.Word = instance.GetWordCountByMonitorType(monitorCDC.IsVelledexDevice, dataType, 1).ToString();
            }
            else
            {
                monitorCDC = null;
            }

            return monitorCDC;
        }

        /// <summary>
        /// Returns a string type
        /// </summary>
        /// <param name="dataType">Data types that are numeric types except BCD or single precision or double precision</param>
        /// <returns>a string type of dataType</returns>
        public bool IsStingDataType(eDataType dataType)
        {
            // Only the Velledex string types count as string types.
            return (eDataType.E_STRING_EUROPEAN == dataType ||
                    eDataType.E_STRING_JAPANESE == dataType ||
                    eDataType.E_STRING_CHINESE == dataType ||
                    eDataType.E_STRING_TAIWANESE == dataType ||
                    eDataType.E_STRING_KOREAN == dataType ||
                    eDataType.E_STRING_CENTRAL_EUROPEAN == dataType ||
                    eDataType.E_STRING_BALTIC == dataType ||
                    eDataType.E_STRING_CYRILLIC == dataType);
        }

        /// <summary>
        /// By checking dataType returns whether the data type uses two words.
        /// </summary>
        /// <param name="dataType">Data type of the device</param>
        /// <returns>the boolean value that whether the data type uses two words</returns>
        public bool Is32BitDataType(eDataType dataType)
        {
            return dataType == eDataType.E_DT_BIN32_PLUSMINUS || dataType == eDataType.E_DT_BIN32_PLUS || dataType == eDataType.Real || dataType == eDataType.E_DT_BCD8;
        }

        /// <summary>
        /// Gets the Encoding as a string type.
        /// </summary>
        /// <param name="dataType">To get encoding using return</param>
        /// <returns>the string poitner to mean encoding</returns>
        public static string GetEncodingByStringType(eDataType dataType)
        {
            string encoding = string.Empty;

            switch (dataType)
            {
                case eDataType.E_STRING_EUROPEAN:
                    encoding = "iso-8859-1";
                    break;

                case eDataType.E_STRING_JAPANESE:
                    encoding = "shift-jis";
                    break;

                case eDataType.E_STRING_CHINESE:
                    encoding = "gb2312";
                    break;

                case eDataType.E_STRING_TAIWANESE:
                    encoding = "big5";
                    break;

                case eDataType.E_STRING_KOREAN:
                    encoding = "ks_c_5601-1987";
                    break;

                case eDataType.E_STRING_CENTRAL_EUROPEAN:
                    encoding = "windows-1250";
                    break;

                case eDataType.E_STRING_BALTIC:
                    encoding = "windows-1257";
                    break;

                case eDataType.E_STRING_CYRILLIC:
                    encoding = "windows-1251";
                    break;
                default:
                    // Non-string types use the web name of the system's default encoding.
                    encoding = Encoding.Default.WebName;
                    break;
            }

            return encoding;
        }

        /// <summary>
        /// To get the corresponding fontindex from the stored string type.
        /// </summary>
        /// <param name="dataType">String type to get fontIndex</param>
        /// <returns>the corresponding fontIndex</returns>
        public static int GetFontIndexByStringType(eDataType dataType)
        {
            // Non-string types give index 0, the same index as Velledex_ASCII.
            int fontIndex = 0;

            switch (dataType)
            {
                case eDataType.E_STRING_EUROPEAN:
                    fontIndex = 0;
                    break;

                case eDataType.E_STRING_JAPANESE:
                    fontIndex = 1;
                    break;

                case eDataType.E_STRING_CHINESE:
                    fontIndex = 2;
                    break;

                case eDataType.E_STRING_TAIWANESE:
                    fontIndex = 3;
                    break;

                case eDataType.E_STRING_KOREAN:
                    fontIndex = 4;
                    break;

                case eDataType.E_STRING_CENTRAL_EUROPEAN:
                    fontIndex = 5;
                    break;

                case eDataType.E_STRING_BALTIC:
                    fontIndex = 6;
                    break;

                case eDataType.E_STRING_CYRILLIC:
                    fontIndex = 7;
                    break;
            }

            return fontIndex;
        }

        /// <summary>
        /// Reverse the array of the byte type according to the storage method of string data. and returns the reversed byte array.
        /// </summary>
        /// <param name="textBytes">To reverse is byte array</param>
        /// <returns>byte array norma or reversed byte array</returns>
        private static byte[] GetByteArrayByStorageStringMethod(byte[] textBytes)
        {
            eStorageMethodOfStringData method = MonitorDelegate.Instance.ToGetStorageMethodOfStringData();

            // Swaps bytes 0 and 1 in place, so the caller's array itself changes. Arrays shorter
            // than two bytes, or any other storage method, come back unchanged. Only the first
            // pair is touched, so callers pass one word at a time.
            if (textBytes != null && textBytes.Length > 1 && method == eStorageMethodOfStringData.Upper)
            {
                byte tempByte = textBytes[0];
                textBytes[0] = textBytes[1];
                textBytes[1] = tempByte;
            }

            return textBytes;
        }

        /// <summary>
        /// To get the number of Words (count) depending on the current monitor type and Data type.
        /// </summary>
        /// <param name="isVelledex">is the Velledex device boolean flag</param>
        /// <param name="type">The data type of the device</param>
        /// <param name="inputWordValue">Word count used for string types.</param>
        /// <returns>Returns the current device type and word count for the monitor type.</returns>
        public int GetWordCountByMonitorType(bool isVelledex, eDataType type, int inputWordValue = 1)
        {
            int result = 0;

            // Velledex devices always take one word, whatever the type. Otherwise 32-bit types take
            // 2, strings take inputWordValue and the rest take 1. Example: DInt gives 2, and
            // Velledex_ASCII with 5 gives 5.
            if (isVelledex)
            {
                result = 1;
            }
            else
            {
                if (this.Is32BitDataType(type))
                {
                    result = 2;
                }
                else if (this.IsStingDataType(type))
                {
                    result = inputWordValue;
                }
                else
                {
                    result = 1;
                }
            }

            return result;
        }
        #endregion Monitor Activities

        public async Task<bool> StartAssocitationSimulation(int stationNumber, string PLCSendServerName, string PLCReceiveServerName)
        {
            bool isRunning = IsMonitorTimerRunning();

            if (isRunning)
            {
                this.EndTimer();
            }

            // The timer is paused so no tick uses the connection while the call runs on a worker
            // thread. It restarts only if it was running. When called from the UI thread, the code
            // after await runs there, where the Windows Forms timer must be started.
            bool isSuccess =  await Task.Run(()=> WindOINV3.DeviceCommunication.DeviceCommunicationManager.Default.StartAssocitationSimulation(stationNumber, PLCSendServerName, PLCReceiveServerName));

            if (isRunning)
            {
                this.StartTimer();
            }

            return isSuccess;
        }

        public async Task<bool> StopAssocitationSimulation(int stationNumber)
        {
            bool isRunning = IsMonitorTimerRunning();

            if (isRunning)
            {
                this.EndTimer();
            }

            bool isSuccess = await Task.Run(() => WindOINV3.DeviceCommunication.DeviceCommunicationManager.Default.StopAssocitationSimulation(stationNumber));

            if (isRunning)
            {
                this.StartTimer();
            }

            return isSuccess;
        }

        public bool AssociationSimulationState()
        {
            return DeviceCommunicationManager.Default.AssociationSimulationState();
        }

        /// <summary>
        /// A static field, initialized before any instance exists, so the error message methods can
        /// use it.
        /// </summary>
        public static string errorBoxCaption = XMLResourceManager.Default.GetMLString("WNV_RIBBON_MONITORS_50");
    }
}
