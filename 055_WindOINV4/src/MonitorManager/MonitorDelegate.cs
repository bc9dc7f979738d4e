/*
 * Provides a lazily created shared holder of delegate types and matching public delegate fields
 * through which monitor code reaches functions it does not implement itself. Each field starts
 * null; invoking one that is still null throws NullReferenceException, so fields must be assigned
 * before use or checked for null. Both getters and setters are exposed the same way, so state such
 * as scroll use or the start-with-ini choice lives behind these callbacks rather than in this
 * class.
 */
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindOINV3.Drawing;
using System.Collections.Generic;
using WindLDR.ScriptManager.Interfaces;
using System.Windows.Forms;

namespace WindOINV4.MonitorManager
{
    /// <summary>
    /// Because the delegate types are nested, outside code names them as MonitorDelegate.TypeName.
    /// </summary>
    public class MonitorDelegate
    {
        public delegate void SetNVMonitorRibbonButtonItem(bool isChecked, string btnName);
        public delegate void ChangeTextBoxScreenNo(uint number);
        public delegate void TerminateMonitorMode();
        public delegate void ChangeButtonStateForSimulation(bool isSimulationStart);
        public delegate void RestartMonitor();
        public delegate void RefreshDeviceListForMonitor(bool isNeedToRefreshDeviceList);
        public delegate void RefreshObjectListForMonitor();
        public delegate bool GetIsUsingScroll();
        public delegate void SetIsUsingScroll(bool value);
        public delegate bool GetStartWithIni();
        public delegate void SetStartWithIni(bool value);
        public delegate void InitializeObjectListManager();
        public delegate void EnableRibbonControls(bool isEnable);
        public delegate DrawScreen GetDrawScreen(int screenNo, string screenType);
        public delegate Form GetMainForm();
        public delegate List<NetworkSettingForDeviceCDC> GetNetworkSettingList();
        public delegate CommunicationCDC GetCommunicationCDC();
        public delegate string GetProjectName();
        public delegate string GetModifiedStamp();
        public delegate void CheckAndAddNewSymbolForCDCDevice(string device);
        /// <summary>
        /// The numeric storage method is looked up per device name, while the string storage
        /// delegate takes no device argument.
        /// </summary>
        public delegate eStorageMethodOfNumericData GetStorageMethodOfNumericData(string deviceName);
        public delegate eStorageMethodOfStringData GetStorageMethodOfStringData();
        public delegate string GetManufacturer(int externalDeviceId);
        public delegate List<ProjectScriptCDC> GetMultipleProjectScriptCDC();
        public delegate void SetProjectModified(bool value);
        public delegate List<int> ShowScriptManagerDialogForMonitor(int selectedIndex, CustomMonitorDialog customMonitorDialog, bool isSelectButtonEnable);
        /// <summary>
        /// Scripts come back keyed by int, in ascending key order, as SortedList keeps them.
        /// </summary>
        public delegate SortedList<int, IScript> GetScriptListWNV();
        public delegate void ReportProgress();
        public delegate void SetSimulatorButtonItem(bool isChecked, string btnName);
        public delegate void DisableMonitorFunctionForSimulator();


        /// <summary>
        /// Backing field for Instance; the class has no explicit constructor, so the default public
        /// one also allows other instances, each with its own null fields.
        /// </summary>
        private static MonitorDelegate instance;

        /// <summary>
        /// These are fields rather than events: assigning one replaces any previous target, while
        /// += combines several targets, and a combined value-returning delegate yields only the
        /// last target's result.
        /// </summary>
        public SetNVMonitorRibbonButtonItem ToSetNVMonitorRibbonButtonItem = null;
        public ChangeTextBoxScreenNo ToChangeTextBoxScreenNo = null;
        public TerminateMonitorMode ToTerminateMonitorMode = null;
        public ChangeButtonStateForSimulation ToChangeButtonStateForSimulation = null;
        public RestartMonitor ToRestartMonitor = null;
        public RefreshDeviceListForMonitor ToRefreshDeviceListForMonitor = null;
        public RefreshObjectListForMonitor ToRefreshObjectListForMonitor = null;
        public GetIsUsingScroll ToGetIsUsingScroll = null;
        public SetIsUsingScroll ToSetIsUsingScroll = null;
        public GetStartWithIni ToGetStartWithIni = null;
        public SetStartWithIni ToSetStartWithIni = null;
        public InitializeObjectListManager ToInitializeObjectListManager = null;
        public EnableRibbonControls ToEnableRibbonControls = null;
        public GetDrawScreen ToGetDrawScreen = null;
        public GetMainForm ToGetMainForm = null;
        public GetNetworkSettingList ToGetNetworkSettingList = null;
        public GetCommunicationCDC ToGetCommunicationCDC = null;
        public GetProjectName ToGetProjectName = null;
        public GetModifiedStamp ToGetModifiedStamp = null;
        public CheckAndAddNewSymbolForCDCDevice ToCheckAndAddNewSymbolForCDCDevice = null;
        public GetStorageMethodOfNumericData ToGetStorageMethodOfNumericData = null;
        public GetStorageMethodOfStringData ToGetStorageMethodOfStringData = null;
        public GetManufacturer ToGetManufacturer = null;
        public GetMultipleProjectScriptCDC ToGetMultipleProjectScriptCDC = null;
        public SetProjectModified ToSetProjectModified = null;
        public ShowScriptManagerDialogForMonitor ToShowScriptManagerDialogForMonitor = null;
        public GetScriptListWNV ToGetScriptListWNV = null;
        public ReportProgress ToReportProgress = null;
        public SetSimulatorButtonItem ToSetSimulatorButtonItem = null;
        public DisableMonitorFunctionForSimulator ToDisableMonitorFunctionForSimulator = null;

        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        public static MonitorDelegate Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new MonitorDelegate();
                }

                return instance;
            }
        }
    }
}
