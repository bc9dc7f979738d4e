using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;

using GartaVan.AutoMapperHelpCommon;
using TCE.ICore.Interfaces;
using WindLDR.Globals.ResourceManagement;
using WindLDR.ScriptManager;
using WindLDR.ScriptManager.Interfaces;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.ProjectDB;
using WindOINV4.MonitorManager;
using WindOINV4.WCFNetNamedPipeService;

namespace WindOINV3
{
    /// <summary>
    /// The panel editor's side of the named pipe that the simulator calls back. The main form
    /// opens it before it starts the simulator process; each member hands on to what the editor
    /// holds (WNVManager, the project setting, the monitor and script managers).
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, UseSynchronizationContext = false, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class SimulatorImplementer : ISimulatorServerToClient
    {
        private static SimulatorImplementer instance;

        public static SimulatorImplementer Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SimulatorImplementer();
                }
                return instance;
            }
        }

        /// <summary>
        /// Pipe calls arrive on pool threads; work that saves, validates or touches controls runs
        /// on the main form's thread.
        /// </summary>
        private static T OnMainForm<T>(Func<T> work)
        {
            return (T)WNVManager.Default.mainForm.Invoke(work);
        }

        /// <summary>
        /// The same checks as the editor's own simulator start: the project is saved with the
        /// answer the user gave in the simulator, then validated without a dialog, so the
        /// validation message goes back to the simulator to show.
        /// </summary>
        public bool IsSimulatorValid(ref string errorMessage, DialogResult dlgResult)
        {
            string message = errorMessage;
            bool isValid = OnMainForm(() =>
            {
                WINDLDR.MainForm mainForm = WNVManager.Default.mainForm;
                if (WNVManager.Default.IsProjectModified() && !mainForm.SaveProjectByConfirmDialog(dlgResult, "", ""))
                {
                    message = XMLResourceManager.Default.GetMLString("WNV_SIMULATOR_ERROR_MSG3_50");
                    return false;
                }
                WNVManager.Default.SaveNecessaryFilesForDownload();

                mainForm.IsErrorMessageShown = false;
                mainForm.ValidateProjectBeforeDownloading(false, false);
                if (mainForm.IsErrorMessageShown)
                {
                    message = mainForm.ErrorMsg;
                    return false;
                }
                return true;
            });
            errorMessage = message;
            return isValid;
        }

        public bool IsProjectNeedSaving()
        {
            return WNVManager.Default.IsProjectModified();
        }

        public void SetSimulatorInfo(int processID, int formHandle)
        {
            WNVManager.Default.SimulatorProcessID = processID;
            WNVManager.Default.SimulatorHwnd = formHandle;
        }

        public void SetNVProjectModified(bool isModified)
        {
            WNVManager.Default.ProjectModified = isModified;
        }

        public void SetNVSimulatorRibbonButtonState()
        {
            OnMainForm(() => { WNVManager.Default.SetSimulatorRibbonButtonState(); return true; });
        }

        /// <summary>
        /// The editor's screen monitor lists, its base screens in number order, and its
        /// communication setting.
        /// </summary>
        public List<byte> GetMonitorData()
        {
            List<IScreen> baseScreens = WNVScreenEntityManager.Default.ScreenList.List
                .Select(screen => screen.GetComponent())
                .Where(screen => ScreenType.BASE_SCREEN == screen.Type)
                .OrderBy(screen => screen.Number).ToList();

            SimulatorMonitorData monitorData = new SimulatorMonitorData();
            monitorData.BaseScreenMonitorCDCList = AutoMapperManager.Mapping<Dictionary<IScreen, Dictionary<string, MonitorCDC>>, Dictionary<SimulatorScreen, Dictionary<string, SimulatorMonitorCDC>>>(WNVMonitorManager.Instance.BaseScreenMonitorDeviceList);
            monitorData.PopUpScreenMonitorCDCList = AutoMapperManager.Mapping<Dictionary<IScreen, Dictionary<string, MonitorCDC>>, Dictionary<SimulatorScreen, Dictionary<string, SimulatorMonitorCDC>>>(WNVMonitorManager.Instance.PopupScreenMonitorDeviceList);
            monitorData.RealTimeBaseScreenNoList = baseScreens.Select(screen => screen.Number).ToList();
            monitorData.BaseScreens = AutoMapperManager.Mapping<List<ScreenPropertyComponent>, List<SimulatorScreen>>(baseScreens.Cast<ScreenPropertyComponent>().ToList());
            monitorData.SimulatorCommunicationCDC = AutoMapperManager.Mapping<CommunicationCDC, SimulatorCommunicationCDC>(WNVManager.Default.CommunicationCDC);
            return WCFSerialization.BinarySerializer(monitorData);
        }

        public List<byte> GetNVProjectData()
        {
            SimulatorProjectInfo projectInfo = new SimulatorProjectInfo();
            projectInfo.SimulatorDeviceList = AutoMapperManager.Mapping<List<IDevice>, List<SimulatorTCEDevice>>(WNVManager.Default.ListDeviceFromTagFile);
            projectInfo.SimulatorProjectSettingCDC = AutoMapperManager.Mapping<ProjectSettingCDC, SimulatorProjectCDC>(WNVManager.Default.projectSettingCDC);
            projectInfo.SimulatorScriptList = AutoMapperManager.Mapping<SortedList<int, IScript>, SortedList<int, SimulatorScript>>(WNVManager.Default.ScriptListWNV);
            projectInfo.DwFontInformation = WNVManager.Default.projectSettingCDC.FontInformation;
            return WCFSerialization.BinarySerializer(projectInfo);
        }

        /// <summary>
        /// One entry for each driver slot of the project, with the maker and machine codes that
        /// the simulator compares with the first two bytes of its saved driver files.
        /// </summary>
        public List<byte> GetNVDriverData()
        {
            NVDriverInfo driverInfo = new NVDriverInfo();
            foreach (string protocol in WNVManager.Default.projectSettingCDC.GetMultDriverList())
            {
                NVDriverInfo.DriverDataStruct driverData = new NVDriverInfo.DriverDataStruct();
                driverData.DriverName = protocol;
                driverData.PCMakeCode = ConfigurationDataBase.Default.OItypeData.QueryDriverPCMakerCode(protocol);
                driverData.MachineCode = ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode(protocol);
                driverInfo.DriverDataList.Add(driverData);
            }
            return WCFSerialization.BinarySerializer(driverInfo);
        }

        public string GetScriptDebugInfoCDCData()
        {
            return ScriptHandler.Instance.GetScriptDebugInfoCDCXML(WNVManager.Default.ScriptListWNV);
        }

        public void SetAssociationWindLDRInfo(int processID, int formHandle)
        {
            WNVManager.Default.AssocationWindLDRProcessID = processID;
            WNVManager.Default.AssocationWindLDRHwnd = formHandle;
        }

        /// <summary>
        /// Asked only for panels with the control function: their ladder program runs in the
        /// ladder tool that the editor started.
        /// </summary>
        public WindLDRInit GetAssociationWindLDRInfo()
        {
            WindLDRInit windLDRInit = new WindLDRInit();
            windLDRInit.processID = WNVManager.Default.WindLDRProcessID;
            windLDRInit.handle = WNVManager.Default.WindLDRHwnd;
            windLDRInit.errcode = WNVManager.Default.IsWindLDRExists() ? 0 : -1;
            return windLDRInit;
        }
    }
}
