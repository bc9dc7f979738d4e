/*
 * Connects the ribbon's tab controls to the main form. Each tab's buttons, ribbon bars and item
 * containers live in a separate user control (userTransfer, userPLC, userMonitor, userSimulation,
 * userASInterface, userCommunication, UCPLCs, UCFunctionalArea, UCRemoteIOSlave, USDCard,
 * UCWorkspace, UCShowHide and others). The private properties here give the rest of MainForm
 * direct access to those controls by reading the user control's field on every access. The
 * Set...Events methods attach MainForm's handlers, some through RegisterButtonClickEvent and some
 * with a direct +=. InitializeConfigurationTab and InitializeViewTab move ribbon bars into the
 * form's ribbon panels, fix their positions and then attach events, and the View tab also shows or
 * hides the user-defined macro sheet based on the PLC type and language.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using System.Management.Instrumentation;
using System.Resources;

using WINDLDR.Properties;

using CrossReference;

using WindLDR.Globals.Functions;

using TagManager;
using Common;
using Globals;
using FBDConfigurationManagement;
using TCE;

using WindLDR.UserControls;
using DevComponents.DotNetBar;
using System.ServiceModel;
using CommunicationManager;


namespace WINDLDR
{
    /// <summary>
    /// The application's main form
    /// </summary>
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm, WindOINV4.WCFNetNamedPipeService.IWindLDRServerToNV, WindLDR.CommonInterfaces.IWindLDRServerToWindLDR, WindOINV4.WCFNetNamedPipeService.IWindLDRServerToSimulator
    {
        # region setTransferControlEvents
        /// <summary>
        /// Attaches the Transfer tab's handlers. The PopupOpen handler is removed before it is
        /// added, so calling this method again still leaves only one subscription. Removing a
        /// handler that was never attached does nothing, so the first call is unaffected.
        /// </summary>
        private void SetTransferControlEvents()
        {
            ((PopupItem)userTransfer.btnUploadMain).PopupOpen -= new DotNetBarManager.PopupOpenEventHandler(btnUploadMain_PopupOpen);

            ((PopupItem)userTransfer.btnUploadMain).PopupOpen += new DotNetBarManager.PopupOpenEventHandler(btnUploadMain_PopupOpen);
            // The click buttons go through RegisterButtonClickEvent, while PopupOpen is handled by
            // hand above because it is a popup event, not a click.
            RegisterButtonClickEvent(userTransfer.btnConfirm, btnConfirm_Click);
            RegisterButtonClickEvent(userTransfer.btnDownloadMain, btnDownloadMain_Click);
            // btnDownloadMain and btnDownload share btnDownloadMain_Click, so both buttons start
            // the same download action. A change to that handler affects both buttons.
            RegisterButtonClickEvent(userTransfer.btnDownload, btnDownloadMain_Click);
            RegisterButtonClickEvent(userTransfer.btnConvertDownloadMonitor, btnConvertDownloadMonitor_Click);
            RegisterButtonClickEvent(userTransfer.btnSystemProgramDownload, btnSystemProgramDownload_Click);
            RegisterButtonClickEvent(userTransfer.btnTest, btnTest_Click);
            RegisterButtonClickEvent(userTransfer.btnCancel, btnCancel_Click);
            // btnUploadMain has two handlers: btnUpload_Click for its click and
            // btnUploadMain_PopupOpen for its popup, both attached in this method. btnUpload
            // shares the same click handler.
            RegisterButtonClickEvent(userTransfer.btnUploadMain, btnUpload_Click);
            RegisterButtonClickEvent(userTransfer.btnUpload, btnUpload_Click);
            RegisterButtonClickEvent(userTransfer.btnMemoryCartridgeUpload, btnMemoryCartridgeUpload_Click);
            RegisterButtonClickEvent(userTransfer.btnDeviceData, btnDeviceData_Click);
            RegisterButtonClickEvent(userTransfer.btnRuntimeProgram, btnRuntimeProgram_Click);
        }
        #endregion

        #region PLC Control Code
        /// <summary>
        /// Each accessor below returns the control straight from userPLC and caches nothing. If
        /// userPLC is replaced, the new control is seen at once, but userPLC must be assigned
        /// before any accessor is read.
        /// </summary>
        private ButtonItem ButtonStart
        {
            get
            {
                return userPLC.btnStart;
            }
        }
        private ButtonItem ButtonInitializeDataLink
        {
            get
            {
                return userPLC.btnInitializeDataLink;
            }
        }
        private ButtonItem ButtonMaintenance
        {
            get
            {
                return userPLC.btnMaintenance;
            }
        }
        private ButtonItem ButtonClearData
        {
            get
            {
                return userPLC.btnClearData;
            }
        }
        private ButtonItem ButtonClearError
        {
            get
            {
                return userPLC.btnClearError;
            }
        }
        private ButtonItem ButtonStatus
        {
            get
            {
                return userPLC.btnStatus;
            }
        }
        private ButtonItem ButtonUserProgramExecutionErrorHistory
        {
            get
            {
                return userPLC.btnUserProgramExecutionErrorHistory;
            }
        }
        private ButtonItem ButtonStop
        {
            get
            {
                return userPLC.btnStop;
            }
        }
        /// <summary>
        /// Gives access to the PLC tab's item container and ribbon bar, for code in MainForm that
        /// changes their layout or visibility.
        /// </summary>
        private ItemContainer ItemContainerPLC
        {
            get
            {
                return userPLC.itemContainerPLC;
            }
        }
        private RibbonBar RibPLC
        {
            get
            {
                return userPLC.ribPLC;
            }
        }
        private ButtonItem ButtonDataFileManager
        {
            get
            {
                return userPLC.btnDataFileManager;
            }
        }
        /// <summary>
        /// Exposes the PLC Initialize button. Its click is wired in SetPLCControlEvents below.
        /// </summary>
        private ButtonItem ButtonInitializePLC // [+] 20200720 [CN-0043] PLC Initialize 기능 추가
        {
            get
            {
                return userPLC.btnInitializePLC;
            }
        }
        /// <summary>
        /// Attaches the PLC tab's click handlers through RegisterButtonClickEvent, one button per
        /// line, each with its own handler.
        /// </summary>
        private void SetPLCControlEvents()
        {
            RegisterButtonClickEvent(userPLC.btnStart, btnStart_Click);
            RegisterButtonClickEvent(userPLC.btnInitializeDataLink, btnInitializeDataLink_Click);
            RegisterButtonClickEvent(userPLC.btnClearData, btnClearData_Click);
            RegisterButtonClickEvent(userPLC.btnClearError, btnClearError_Click);
            RegisterButtonClickEvent(userPLC.btnStatus, btnStatus_Click);
            RegisterButtonClickEvent(userPLC.btnStop, btnStop_Click);
            RegisterButtonClickEvent(userPLC.btnDataFileManager, btnDataFileManager_Click);
            RegisterButtonClickEvent(userPLC.btnUserProgramExecutionErrorHistory, btnUserProgramExecutionErrorHistory_Click);
            // btnInitializePLC is registered last, after the other PLC control buttons.
            RegisterButtonClickEvent(userPLC.btnInitializePLC, btnInitializePLC_Click);
        }
        #endregion

        #region monitors control code

        /// <summary>
        /// The Monitor tab accessors read userMonitor on every call, in the same way as the PLC
        /// accessors above.
        /// </summary>
        private ButtonItem ButtonStartMonitorMain
        {
            get
            {
                return userMonitor.btnStartMonitorMain;
            }
        }
        private ButtonItem ButtonStartMonitor
        {
            get
            {
                return userMonitor.btnStartMonitor;
            }
        }
        private ButtonItem ButtonOnlineEdit
        {
            get
            {
                return userMonitor.btnOnlineEdit;
            }
        }
        private ButtonItem ButtonForcedMonitor
        {
            get
            {
                return userMonitor.btnForcedMonitor;
            }
        }
        private ButtonItem ButtonCustomMonitor
        {
            get
            {
                return userMonitor.btnCustomMonitor;
            }
        }
        private ButtonItem ButtonNewCustomMonitor
        {
            get
            {
                return userMonitor.btnNewCustomMonitor;
            }
        }
        private ButtonItem ButtonBatchMonitor
        {
            get
            {
                return userMonitor.btnBatchMonitor;
            }
        }
        private ButtonItem ButtonPIDMonitor // [+] 20200514 [CN-0041] PID monitor 기능 추가
        {
            get
            {
                return userMonitor.btnPIDMonitor;
            }
        }
        private ButtonItem ButtonCommunicationMonitor
        {
            get
            {
                return userMonitor.btnCommunicationMonitor;
            }
        }
        private ButtonItem ButtonPulseMonitor
        {
            get
            {
                return userMonitor.btnPulseMonitor;
            }
        }
        /// <summary>
        /// The Monitor tab has two item containers, itemContainerMonitors and
        /// itemContainerMonitors2, each with its own accessor. The ribbon bar accessor sits between
        /// them.
        /// </summary>
        private ItemContainer ItemContainerMonitors
        {
            get
            {
                return userMonitor.itemContainerMonitors;
            }
        }
        private RibbonBar RibMonitors
        {
            get
            {
                return userMonitor.ribMonitors;
            }
        }
        private ItemContainer ItemContainerMonitors2
        {
            get
            {
                return userMonitor.itemContainerMonitors2;
            }
        }



        /// <summary>
        /// Attaches the Monitor tab's click handlers. Several buttons share a handler, so one
        /// change to a handler can affect more than one button.
        /// </summary>
        private void SetMonitorsControlEvents()
        {
            // btnStartMonitorMain and btnStartMonitor both go to btnStartMonitor_Click.
            RegisterButtonClickEvent(userMonitor.btnStartMonitorMain, btnStartMonitor_Click);
            RegisterButtonClickEvent(userMonitor.btnStartMonitor, btnStartMonitor_Click);
            RegisterButtonClickEvent(userMonitor.btnOnlineEdit, btnOnlineEdit_Click);
            // The forced monitor button is wired to btnStbForceIO_Click, not to a handler named
            // after the button.
            RegisterButtonClickEvent(userMonitor.btnForcedMonitor, btnStbForceIO_Click);
            // btnCustomMonitor and btnNewCustomMonitor both go to btnNewCustomMonitor_Click, so
            // both buttons do the same thing.
            RegisterButtonClickEvent(userMonitor.btnCustomMonitor, btnNewCustomMonitor_Click);
            RegisterButtonClickEvent(userMonitor.btnNewCustomMonitor, btnNewCustomMonitor_Click);
            RegisterButtonClickEvent(userMonitor.btnBatchMonitor, btnBatchMonitor_Click);
            RegisterButtonClickEvent(userMonitor.btnPIDMonitor, btnPIDMonitor_Click); // [+] 20200514 [CN-0041] PID monitor 기능 추가
            RegisterButtonClickEvent(userMonitor.btnCommunicationMonitor, btnCommunicationMonitor_Click);
            RegisterButtonClickEvent(userMonitor.btnPulseMonitor, btnPulseMonitor_Click);
        }
        #endregion

        #region Simulation Control Code

        /// <summary>
        /// The Simulation tab accessors read userSimulation on every call.
        /// </summary>
        private ButtonItem ButtonSimulationSetup
        {
            get
            {
                return userSimulation.btnSimulationSetup;
            }
        }
        private ButtonItem ButtonStartSimulation
        {
            get
            {
                return userSimulation.btnStartSimulation;
            }
        }
        private ButtonItem ButtonPortMonitor
        {
            get
            {
                return userSimulation.btnPortMonitor;
            }
        }
        /// <summary>
        /// Exposes the power line button. SetSimulationControlEvents wires this button to mouse
        /// events instead of Click.
        /// </summary>
        private ButtonItem ButtonPowerLine
        {
            get
            {
                return userSimulation.btnPowerLine;
            }
        }
        private ItemContainer ItemContainerSimulation
        {
            get
            {
                return userSimulation.itemContainerSimulation;
            }
        }
        private RibbonBar RibSimulation
        {
            get
            {
                return userSimulation.ribSimulation;
            }
        }
        /// <summary>
        /// Attaches the Simulation tab's handlers. The three buttons that raise Click go through
        /// RegisterButtonClickEvent. btnPowerLine gets MouseDown, MouseLeave and MouseUp handlers,
        /// so its handlers see the press, the release and the pointer leaving as separate events.
        /// </summary>
        private void SetSimulationControlEvents()
        {
            // The three mouse handlers are removed first, so calling this method more than once
            // leaves one subscription of each.
            userSimulation.btnPowerLine.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.btnPowerLine_MouseDown);
            userSimulation.btnPowerLine.MouseLeave -= new System.EventHandler(this.btnPowerLine_MouseLeave);
            userSimulation.btnPowerLine.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.btnPowerLine_MouseUp);

            RegisterButtonClickEvent(userSimulation.btnSimulationSetup, btnSimulationSetup_Click);
            RegisterButtonClickEvent(userSimulation.btnStartSimulation, btnStartSimulation_Click);
            RegisterButtonClickEvent(userSimulation.btnPortMonitor, btnPortMonitor_Click);
            // The mouse handlers are added again after the removals above. Without those removals,
            // each call would add one more copy, and each press would run the handler again for
            // every copy.
            userSimulation.btnPowerLine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPowerLine_MouseDown);
            userSimulation.btnPowerLine.MouseLeave += new System.EventHandler(this.btnPowerLine_MouseLeave);
            userSimulation.btnPowerLine.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPowerLine_MouseUp);
        }
        #endregion

        #region AS-Interface Control Code
        /// <summary>
        /// This accessor is internal, not private, so other types in the assembly can reach the ASI
        /// master configuration button through MainForm.
        /// </summary>
        internal ButtonItem ButtonConfigureASIMaster
        {
            get
            {
                return userASInterface.btnConfigureASIMaster;
            }
        }
        private ButtonItem ButtonSlaveMonitor
        {
            get
            {
                return userASInterface.btnSlaveMonitor;
            }
        }
        private RibbonBar RibASInterface
        {
            get
            {
                return userASInterface.ribASInterface;
            }
        }
        /// <summary>
        /// Attaches the AS-Interface tab's two click handlers through RegisterButtonClickEvent.
        /// </summary>
        private void SetASInterfaceControlEvents()
        {
            RegisterButtonClickEvent(userASInterface.btnConfigureASIMaster, btnConfigureASIMaster_Click);
            RegisterButtonClickEvent(userASInterface.btnSlaveMonitor, btnSlaveMonitor_Click);
        }
        #endregion

        #region Communications Control Code
        /// <summary>
        /// The Communication tab accessors read userCommunication on every call.
        /// </summary>
        private ButtonItem ButtonShutdown
        {
            get
            {
                return userCommunication.btnShutdown;
            }
        }
        private ButtonItem ButtonSetupMain
        {
            get
            {
                return userCommunication.btnSetupMain;
            }
        }
        private ButtonItem ButtonDialUp
        {
            get
            {
                return userCommunication.btnDialUp;
            }
        }
        private ButtonItem ButtonCommError
        {
            get
            {
                return userCommunication.btnCommError;
            }
        }
        /// <summary>
        /// ItemContainer2 returns userCommunication.itemContainer2, the container on the
        /// Communication tab.
        /// </summary>
        private ItemContainer ItemContainer2
        {
            get
            {
                return userCommunication.itemContainer2;
            }
        }
        private RibbonBar RibCommunication
        {
            get
            {
                return userCommunication.ribCommunication;
            }
        }
        /// <summary>
        /// Attaches the Communication tab's four click handlers, one per button.
        /// </summary>
        private void SetCommunicationControlEvents()
        {
            RegisterButtonClickEvent(userCommunication.btnShutdown, btnShutdown_Click);
            RegisterButtonClickEvent(userCommunication.btnSetupMain, btnSetupMain_Click);
            RegisterButtonClickEvent(userCommunication.btnDialUp, btnDialUp_Click);
            RegisterButtonClickEvent(userCommunication.btnCommError, btnCommError_Click);
        }
        #endregion

        #region Configuration
        /// <summary>
        /// Builds the Configuration tab. It moves the ribbon bars from the PLCs, Functional Area,
        /// Remote IO Slave and SD Card user controls into ribPanelConfiguration, then attaches
        /// their events.
        /// </summary>
        private void InitializeConfigurationTab()
        {
            // Layout is suspended so the adds and position changes below do not cause a relayout
            // after each step.
            this.ribPanelConfiguration.SuspendLayout();

            // In WinForms, adding a control to a new Controls collection removes it from its old
            // parent. Each ribbon bar therefore leaves its user control and becomes a child of
            // ribPanelConfiguration.
            this.ribPanelConfiguration.Controls.Add(UCPLCs.ribPLCs);
            this.ribPanelConfiguration.Controls.Add(UCFunctionalArea.ribFunctionArea);
            this.ribPanelConfiguration.Controls.Add(UCRemoteIOSlave.ribRemoteIOSlave);

            //위치 원상복귀
            this.RibRemoteIOSlaves.Location = new Point(794, 0);

            // The SD Card bar is placed at the same point, (794, 0), as the Remote IO Slave bar
            // above. The final layout of ribPanelConfiguration decides how the two are arranged.
            this.ribPanelConfiguration.Controls.Add(USDCard.ribSDCard);

            //위치 원상복귀
            this.USDCard.ribSDCard.Location = new Point(794, 0);

            // Layout is resumed after all four bars are added and placed. PerformLayout then
            // applies the layout once for the whole panel.
            this.ribPanelConfiguration.ResumeLayout();
            this.ribPanelConfiguration.PerformLayout();

            // Events are attached after the bars are in place. This call must run only once per
            // tab build, because the methods it calls use plain += with no removal first.
            SetConfigurationTabEvents();
        }

        /// <summary>
        /// Calls the event setup for the four Configuration tab groups. Each of them adds handlers
        /// with += and never removes them, so a second call would run each click handler twice.
        /// </summary>
        private void SetConfigurationTabEvents()
        {
            SetPLCsControlEvents();
            SetFunctionalAreaControlEvents();
            SetRemoteIOSlaveEvents();
            SetSDCardControlEvents();
        }

        #region PLCS
        /// <summary>
        /// The PLCs group accessors read UCPLCs on every call.
        /// </summary>
        private ButtonItem ButtonPLCType
        {
            get
            {
                return UCPLCs.btnPLCType;
            }
        }
        private ButtonItem ButtonExpansionModule
        {
            get
            {
                return UCPLCs.btnExpansionModule;
            }
        }
        private RibbonBar RibPLCs
        {
            get
            {
                return UCPLCs.ribPLCs;
            }
        }

        /// <summary>
        /// Attaches the PLC type and expansion module click handlers directly, not through
        /// RegisterButtonClickEvent.
        /// </summary>
        private void SetPLCsControlEvents()
        {
            this.UCPLCs.btnPLCType.Click += new System.EventHandler(this.btnPLCType_Click);
            this.UCPLCs.btnExpansionModule.Click += new System.EventHandler(this.btnExpansionModule_Click);
        }
        #endregion

        #region Functional Area
        /// <summary>
        /// The Functional Area accessors all read UCFunctionalArea on every call. There is one
        /// accessor for each settings button.
        /// </summary>
        private ButtonItem ButtonEmailSettings
        {
            get
            {
                return UCFunctionalArea.btnEmailSettings;
            }
        }
        private ButtonItem ButtonRunStopControl
        {
            get
            {
                return UCFunctionalArea.btnRunStopControl;
            }
        }
        private ButtonItem ButtonManagement
        {
            get
            {
                return UCFunctionalArea.btnManagement;
            }
        }
        private ButtonItem ButtonNetworkSettings
        {
            get
            {
                return UCFunctionalArea.btnNetworkSettings;
            }
        }
        /// <summary>
        /// This accessor is internal, so code outside MainForm in the same assembly can reach the
        /// extended data registers button.
        /// </summary>
        internal ButtonItem ButtonExDataRegisters
        {
            get
            {
                return UCFunctionalArea.btnExDataRegisters;
            }
        }
        private ButtonItem ButtonConnections
        {
            get
            {
                return UCFunctionalArea.btnConnections;
            }
        }
        private ButtonItem ButtonOptions
        {
            get
            {
                return UCFunctionalArea.btnOptions;
            }
        }
        private ButtonItem ButtonWebServerSettings
        {
            get
            {
                return UCFunctionalArea.btnWebServerSettings;
            }
        }
        private ButtonItem ButtonInputs
        {
            get
            {
                return UCFunctionalArea.btnInputs;
            }
        }
        private ButtonItem ButtonProgramProtection
        {
            get
            {
                return UCFunctionalArea.btnProgramProtection;
            }
        }
        private ButtonItem ButtonCommunicationPorts
        {
            get
            {
                return UCFunctionalArea.btnCommunicationPorts;
            }
        }
        private ButtonItem ButtonMemoryBackup
        {
            get
            {
                return UCFunctionalArea.btnMemoryBackup;
            }
        }
        private ButtonItem ButtonDeviceSettings
        {
            get
            {
                return UCFunctionalArea.btnDeviceSettings;
            }
        }
        private ButtonItem ButtonKeyMatrix
        {
            get
            {
                return UCFunctionalArea.btnKeyMatrix;
            }
        }

        private ButtonItem ButtonCartridgesModules
        {
            get
            {
                return UCFunctionalArea.btnCartridgesModules;
            }
        }
        private ButtonItem ButtonCalendarClock
        {
            get
            {
                return UCFunctionalArea.btnCalendarClock;
            }
        }
        private ButtonItem ButtonLCDSettings
        {
            get
            {
                return UCFunctionalArea.btnLCDSettings;
            }
        }
        private ButtonItem ButtonOpenNetFAS
        {
            get
            {
                return UCFunctionalArea.btnOpenNetFAS;
            }
        }
        private ButtonItem ButtonEthernetPort1
        {
            get
            {
                return UCFunctionalArea.btnEthernetPort1;
            }
        }
        private ButtonItem ButtonEthernetPort2
        {
            get
            {
                return UCFunctionalArea.btnEthernetPort2;
            }
        }
        private ButtonItem ButtonAccessControlSettings
        {
            get
            {
                return UCFunctionalArea.btnAccessControlSettings;
            }
        }
        private RibbonBar RibFunctionArea
        {
            get
            {
                return UCFunctionalArea.ribFunctionArea;
            }
        }

        /// <summary>
        /// Attaches one Click handler for each Functional Area settings button, one line per
        /// button, using direct +=. Nothing is removed first, so this must run only once for each
        /// UCFunctionalArea instance.
        /// </summary>
        private void SetFunctionalAreaControlEvents()
        {
            this.UCFunctionalArea.btnEmailSettings.Click += new System.EventHandler(this.btnEmailSettings_Click);
            this.UCFunctionalArea.btnRunStopControl.Click += new System.EventHandler(this.btnRunStopControl_Click);
            this.UCFunctionalArea.btnManagement.Click += new System.EventHandler(this.btnManagement_Click);
            this.UCFunctionalArea.btnNetworkSettings.Click += new System.EventHandler(this.btnNetworkSettings_Click);
            this.UCFunctionalArea.btnExDataRegisters.Click += new System.EventHandler(this.btnExDataRegisters_Click);
            this.UCFunctionalArea.btnConnections.Click += new System.EventHandler(this.btnConnections_Click);
            this.UCFunctionalArea.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            this.UCFunctionalArea.btnWebServerSettings.Click += new System.EventHandler(this.btnWebServerSettings_Click);
            this.UCFunctionalArea.btnInputs.Click += new System.EventHandler(this.btnInputs_Click);
            this.UCFunctionalArea.btnProgramProtection.Click += new System.EventHandler(this.btnProgramProtection_Click);
            this.UCFunctionalArea.btnCommunicationPorts.Click += new System.EventHandler(this.btnCommunicationPorts_Click);
            this.UCFunctionalArea.btnMemoryBackup.Click += new System.EventHandler(this.btnMemoryBackup_Click);
            this.UCFunctionalArea.btnDeviceSettings.Click += new System.EventHandler(this.btnDeviceSettings_Click);
            this.UCFunctionalArea.btnKeyMatrix.Click += new System.EventHandler(this.btnKeyMatrix_Click);
            this.UCFunctionalArea.btnCartridgesModules.Click += new System.EventHandler(this.btnCartridgesModules_Click);
            this.UCFunctionalArea.btnCalendarClock.Click += new System.EventHandler(this.btnCalendarClock_Click);
            this.UCFunctionalArea.btnLCDSettings.Click += new System.EventHandler(this.btnLCDSettings_Click);
            // [+] 20200623 [V4.1.0.0] [CN-0042] SUP-7100B <-> XGS 기능 개선
            this.UCFunctionalArea.btnOpenNetFAS.Click += new System.EventHandler(this.btnOpenNetFAS_Click);
            // The two Ethernet port buttons each have their own handler.
            this.UCFunctionalArea.btnEthernetPort1.Click += new System.EventHandler(this.btnEthernetPort1_Click);
            this.UCFunctionalArea.btnEthernetPort2.Click += new System.EventHandler(this.btnEthernetPort2_Click);
            // [+] 20200731 [CN-0043] XGK, XGI FnP 탭 추가
            this.UCFunctionalArea.btnAccessControlSettings.Click += new System.EventHandler(this.btnAccessControlSettings_Click);
        }
        #endregion

        #region Remote IO Slaves
        /// <summary>
        /// The Remote IO Slave accessors read UCRemoteIOSlave on every call.
        /// </summary>
        private RibbonBar RibRemoteIOSlaves
        {
            get
            {
                return this.UCRemoteIOSlave.ribRemoteIOSlave;
            }
        }
        private ButtonItem ButtonRemoteIO
        {
            get
            {
                return this.UCRemoteIOSlave.btnRemoteIO;
            }
        }

        /// <summary>
        /// Attaches the single Remote IO button's click handler with a direct +=.
        /// </summary>
        private void SetRemoteIOSlaveEvents()
        {
            this.UCRemoteIOSlave.btnRemoteIO.Click += new System.EventHandler(this.btnRemoteIO_Click);
        }
        #endregion

        #region SDCard
        /// <summary>
        /// The SD Card accessors read USDCard on every call.
        /// </summary>
        private ButtonItem ButtonSDCard
        {
            get
            {
                return this.USDCard.btnSDCard;
            }
        }
        private RibbonBar RibSDCard
        {
            get
            {
                return this.USDCard.ribSDCard;
            }
        }
        /// <summary>
        /// Attaches the SD Card button's click handler with a direct +=. Like the other
        /// Configuration groups, it must run only once.
        /// </summary>
        private void SetSDCardControlEvents()
        {
            this.USDCard.btnSDCard.Click += new System.EventHandler(this.btnSDCard_Click);
        }
        #endregion

        #endregion

        #region TB-1TAB-01 View
        // [+] 20190703 V2.9.4T [CN-0011] View 탭 관련 리펙토링
        // 해당 탭 초기화 메소드 추가
        private void InitializeViewTab()
        {

            // Builds the View tab. It moves six ribbon bars into ribPanelView, sets fixed x
            // positions for them, then attaches events and sets which items are visible. Layout is
            // suspended so all the moves happen before a single layout pass.
            this.ribPanelView.SuspendLayout();

            // The bars are added from right to left. Window is placed at x 794, then Zoom at 694,
            // Font at 556, Ladder at 400, ShowHide at 300 and Workspace at 3, each position set
            // right after its bar is added.
            this.ribPanelView.Controls.Add(UCWindow.ribWindow);

            //위치 원상복귀
            this.RibWindow.Location = new Point(794, 0);

            // Each Location is set through the MainForm accessor for that bar, which returns the
            // same object that was just added.
            this.ribPanelView.Controls.Add(UCZoom.ribZoom);

            //위치 원상복귀
            this.RibZoom.Location = new Point(694, 0);

            this.ribPanelView.Controls.Add(UCFont.ribFont);

            //위치 원상복귀
            this.RibFont.Location = new Point(556, 0);

            this.ribPanelView.Controls.Add(UCLadder.ribLadder);

            //위치 원상복귀
            this.RibBarLadder.Location = new Point(400, 0);

            this.ribPanelView.Controls.Add(UCShowHide.ribShowHide);

            //위치 원상복귀
            this.RibShowHide.Location = new Point(300, 0);

            this.ribPanelView.Controls.Add(UCWorkspace.ribWorkspace);

            //위치 원상복귀
            this.RibWorkspace.Location = new Point(3, 0);

            // ResumeLayout followed by PerformLayout applies the layout once, after all six bars
            // have their final positions.
            this.ribPanelView.ResumeLayout();
            this.ribPanelView.PerformLayout();

            // [+] 20190703 V2.9.4T [CN-0011] View 탭 관련 리펙토링
            // 해당 탭 이벤트들을 등록하는 메소드 추가
            SetViewTabEvents();

            // [+] 20200312 [CN-0033] UserDefinedMacro 기능 추가
            SetViewTabVisible();
        }

        // [+] 20190703 V2.9.4T [CN-0011] View 탭 관련 리펙토링
        // 해당 탭 이벤트 등록하는 메소드
        private void SetViewTabEvents()
        {
            // Calls the event setup for each View tab group, Workspace first and Window last.
            SetWorkspaceControlEvents();
            SetShowHideControlEvents();
            SetLadderControlEvents();
            SetFontControlEvents();
            SetZoomControlEvents();
            SetWindowControlEvents();
        }

        /// <summary>
        /// [+] 20200312 [CN-0033] UserDefinedMacro 기능 추가
        /// View 탭 연결 확인
        /// </summary>
        private void SetViewTabVisible()
        {
            // Only the Workspace group sets visibility here. It controls whether the user-defined
            // macro sheet button and its dock are shown.
            SetWorkspaceControlVisible();
        }
        #endregion

        #region Workspace
        /// <summary>
        /// The Workspace accessors read UCWorkspace on every call.
        /// </summary>
        private ButtonItem ButtonToolBox
        {
            get
            {
                return this.UCWorkspace.btnToolBox;
            }
        }
        private ButtonItem ButtonInfoWindow
        {
            get
            {
                return this.UCWorkspace.btnInfoWindow;
            }
        }
        private ButtonItem ButtonProjectWindow
        {
            get
            {
                return this.UCWorkspace.btnProjectWindow;
            }
        }
        /// <summary>
        /// The accessor name and the field it returns both use the spelling btnCorssReference as it
        /// stands.
        /// </summary>
        private ButtonItem ButtonCorssReference
        {
            get
            {
                return this.UCWorkspace.btnCorssReference;
            }
        }
        private ButtonItem ButtonTagEditor
        {
            get
            {
                return this.UCWorkspace.btnTagEditor;
            }
        }
        private ButtonItem ButtonPropertySheet
        {
            get
            {
                return this.UCWorkspace.btnPropertySheet;
            }
        }
        // [+] 20200504 [CN-0035] UserDefinedMacro 전체 적용
        // UserDefinedMacro ButtonItem
        private ButtonItem ButtonUserDefinedMacroSheet
        {
            // Returns the user-defined macro sheet button. SetWorkspaceControlVisible shows it
            // only when the current PLC type supports user-defined macros.
            get
            {
                return this.UCWorkspace.btnUserDefinedMacroSheet;
            }
        }
        /// <summary>
        /// Returns the Workspace ribbon bar. SetWorkspaceControlVisible refreshes it after the
        /// macro button changes.
        /// </summary>
        private RibbonBar RibWorkspace
        {
            get
            {
                return this.UCWorkspace.ribWorkspace;
            }
        }

        /// <summary>
        /// Attaches the Workspace buttons' click handlers. The macro sheet button is wired only for
        /// PLC types that support user-defined macros.
        /// </summary>
        private void SetWorkspaceControlEvents()
        {
            RegisterButtonClickEvent(UCWorkspace.btnToolBox, btnToolBox_Click);
            RegisterButtonClickEvent(UCWorkspace.btnInfoWindow, btnInfoWindow_Click);
            RegisterButtonClickEvent(UCWorkspace.btnProjectWindow, btnProjectWindow_Click);
            RegisterButtonClickEvent(UCWorkspace.btnCorssReference, btnCorssReference_Click);
            RegisterButtonClickEvent(UCWorkspace.btnTagEditor, btnTagEditor_Click);
            RegisterButtonClickEvent(UCWorkspace.btnPropertySheet, btnPropertySheet_Click);
            // The check uses GlobalFunctions.PLCType as it is when this method runs. If the PLC
            // type changes later, this method is not run again here, so the macro button's handler
            // is not added then.
            if (GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
            {
                RegisterButtonClickEvent(UCWorkspace.btnUserDefinedMacroSheet, btnUserDefinedMacroSheet_Click);
            }
        }

        /// <summary>
        /// [+] 20200312 [CN-0033] UserDefinedMacro 기능 추가
        /// </summary>
        private void SetWorkspaceControlVisible()
        {
            // Shows or hides the macro sheet button and its dock, based on
            // GlobalFunctions.PLCType. When macros are supported, the button is made visible and
            // sized for the current language, and its Checked state is taken from the ladder
            // preferences. The dock is then shown or hidden to match, without losing the tab the
            // user had selected. When macros are not supported, the button is hidden and unchecked
            // and the dock is closed.
            if (GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
            {
                ((BaseItem)UCWorkspace.btnUserDefinedMacroSheet).Visible = true;

                // [+] 20200323 [CN-0035] UserDefinedMacro 전체 적용
                string _selectedLanguage = WindLDR.Globals.WindLDROptions.WindLDROptionsData.Instance.SelectedLanguage;
                // SelectedLanguage is compared with the enum member's name, for example "English",
                // so the option must hold that exact text. For any language not listed here,
                // FixedSize is left unchanged.
                if (_selectedLanguage == WindLDR.Globals.Enums.Languages.English.ToString())
                {
                    // Width and height vary by language: 100x79 for English, 100x67 for Korean,
                    // 130x79 for Vietnamese, 105x67 for Chinese and 130x79 for Japanese.
                    UCWorkspace.btnUserDefinedMacroSheet.FixedSize = new Size(100, 79);
                }
                else if (_selectedLanguage == WindLDR.Globals.Enums.Languages.Korean.ToString())
                {
                    UCWorkspace.btnUserDefinedMacroSheet.FixedSize = new Size(100, 67);
                }
                else if (_selectedLanguage == WindLDR.Globals.Enums.Languages.Vietnamese.ToString())
                {
                    UCWorkspace.btnUserDefinedMacroSheet.FixedSize = new Size(130, 79);
                }
                else if (_selectedLanguage == WindLDR.Globals.Enums.Languages.Chinese.ToString())
                {
                    UCWorkspace.btnUserDefinedMacroSheet.FixedSize = new Size(105, 67);
                }
                else if (_selectedLanguage == WindLDR.Globals.Enums.Languages.Japanese.ToString())
                {
                    UCWorkspace.btnUserDefinedMacroSheet.FixedSize = new Size(130, 79);
                }

                // The button's checked state mirrors the DisplayUserDefinedMacroSheet preference.
                // The same value then decides whether the dock is shown below.
                UCWorkspace.btnUserDefinedMacroSheet.Checked = WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.DisplayUserDefinedMacroSheet;

                // [+] 20200616 [CN-0042] View 탭에서 macro 항목을 true로 설정한 후 false로 변경 시 TabPage가 표시되지 않는 문제 수정
                // movingTabControl.SelectedPage의 경우 숨겨진 TabPage이기 때문에 일반 툴바를 찾아가는 로직이 필요함.
                Toolbars type = Toolbars.None;
                // The macro dock's container is cast to a Bar. If the cast fails, or no dock item
                // is selected, type stays None and no other toolbar is shown again.
                DevComponents.DotNetBar.Bar bar = dockUserDefinedMacroSheet.ContainerControl as DevComponents.DotNetBar.Bar;
                if (bar != null && bar.SelectedDockContainerItem != null)
                {
                    // The selected dock item's toolbar type is read before the show or hide below,
                    // because that call can change which item is selected.
                    type = GetToolbarType(bar.SelectedDockContainerItem);
                }

                // Shows or hides the macro sheet dock to match the preference read above.
                ShowHideDockContainer(Toolbars.UserDefinedMacroSheet, WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.DisplayUserDefinedMacroSheet);

                // If another toolbar, not the macro sheet, was selected in the same dock before
                // the change, it is shown again. Example: Tag Editor was selected and the macro
                // sheet is turned off, so Tag Editor's container is shown again and does not
                // vanish with the macro sheet.
                if (type != Toolbars.None && type != Toolbars.UserDefinedMacroSheet)
                {
                    ShowHideDockContainer(type, true);
                }
            }
            else
            {
                ((BaseItem)UCWorkspace.btnUserDefinedMacroSheet).Visible = false;
                // Unchecking the button keeps it in step with the dock being closed just below.
                UCWorkspace.btnUserDefinedMacroSheet.Checked = false;

                // The leftmost tab is selected before the macro dock is hidden, so the selection
                // moves off the macro sheet first.
                SelectLeftMostTabOnUserDefinedMacroUnsupported();
                // This runs whatever the DisplayUserDefinedMacroSheet preference is, because the
                // current PLC type does not support macros.
                ShowHideDockContainer(Toolbars.UserDefinedMacroSheet, false);
            }

            // Both the Workspace bar and the main ribbon are refreshed so the button's new
            // visibility, size and checked state are drawn at once.
            this.RibWorkspace.Refresh();
            this.ribbonMain.Refresh();
        }
        #endregion

        #region ShowHide
        /// <summary>
        /// The ShowHide accessors return the tag name, allocation number and mnemonics check boxes
        /// straight from UCShowHide on every call.
        /// </summary>
        private CheckBoxItem ChkTagName
        {
            get
            {
                return this.UCShowHide.cbxTagName;
            }
        }
        private CheckBoxItem ChkAllocationNo
        {
            get
            {
                return this.UCShowHide.cbxAllocationNo;
            }
        }
        private CheckBoxItem ChkMnemonics
        {
            get
            {
                return this.UCShowHide.cbxMnemonics;
            }
        }
        /// <summary>
        /// Gives access to the ShowHide group's item container.
        /// </summary>
        private ItemContainer ItemContainerShowHide
        {
            get
            {
                return this.UCShowHide.itemContainerShowHide;
            }
        }
        /// <summary>
        /// Returns the ShowHide ribbon bar. InitializeViewTab uses it to place the bar at x 300
        /// after moving it into ribPanelView.
        /// </summary>
        private RibbonBar RibShowHide
        {
            get
            {
                return this.UCShowHide.ribShowHide;
            }
        }

        #endregion
    }
}
