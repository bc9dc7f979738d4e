/*
 * Builds and fills the project settings dialog before it is shown. Init creates the dialog through
 * DialogFactory and puts resource keys on tab and label Tags. It adds the tab pages that are built
 * in code and loads the selected external communication driver's settings into the host driver
 * controls. Each tab is then filled by its own Init method, gated by what the current OI type
 * supports. isLoadingDialog stays true through all of this and is cleared only after events are
 * subscribed and backup copies of the driver and network lists are taken. The private methods
 * further down each fill one tab or control group from projectSettingCDC,
 * objLocalEthernetInterface or the selected entry of tempCommunicationDriverCDCList.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Drawing;
using System.Xml.Serialization;
using WindOINV4.TagManager;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CommonInterface;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserControls.ProjectSetting;
using WindOINV3.ProjectDB;
using WindLDR.Globals;
using MultiOIType = WindOINV3.Common.MultiOIType;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Handler for ProjectSetting Dialog
    /// </summary>
    public partial class ProjectSettingDlgHandler: IDialogDestroy
    {
        #region Constructor
        /// <summary>
        /// Runs the whole setup in a fixed order. The dialog must exist before any control is
        /// touched. Each tab page is created by CreateTabPage before its Tag is set, and is added
        /// to tabScreenProperties before its Init method runs. MultiLanguage.UpdateStrings runs
        /// only after every tab is in place. isLoadingDialog is set true first and false only near
        /// the end, so SubscribeEvents and LoadDialogInformation both run while it is still true.
        /// </summary>
        void Init()
        {
            // The symbol table is fetched from WNVManager first, before any of the Init helpers
            // run.
            this.symbolTable = WNVManager.Default.NV3SymbolTable;

            // Enable Loading of Data in controls
            this.isLoadingDialog = true;         

            // common initialization
            DialogFactory.Default.DialogType = WNVOI3Dialogs.ProjectSettingDialog;
            // CreateDialog takes no argument, so the DialogType assigned on the line above is what
            // it has to go on. The cast throws InvalidCastException if the factory returns any
            // other form type.
            this.projectSettingDialog = (ProjectSettingDialog)DialogFactory.Default.CreateDialog();
            
            // changed for dialog and tab title visibility according to OI Type support
            DialogFactory.Default.DialogType = WNVOI3Dialogs.ProjectSettingDialog;
            // Titles are set here as "TXT=" resource keys in the Tag rather than as text; the
            // dialog's title text itself is not assigned in this method.
            this.projectSettingDialog.Tag = "TXT=WNV_PROJECT_SETTINGS_50";
            this.projectSettingDialog.tabSystem.Tag = "TXT=WNV_SYSTEM_50";
            this.projectSettingDialog.tabCommInterface.Tag = "TXT=WNV_COMMINTERFACE_50";
            this.projectSettingDialog.clInterface.Tag = "TXT=WNV_INTERFACE_50";
            this.projectSettingDialog.clProtocol.Tag = "TXT=WNV_FUNCTIONCOL_50";
            this.projectSettingDialog.tabCompatibilty.Tag = "TXT=WNV_PROJECT_SETTINGS_COMPATIBLE_50";
            this.projectSettingDialog.tabWebServer.Tag = "TXT=WNV_PROJECT_SETTINGS_WEBSERVER_50";
            this.projectSettingDialog.tabFtpServer.Tag = "TXT=WNV_FTP_SERVER_TAB_50";
            // The battery checkbox gets one of two label keys, depending on whether the current OI
            // type reports IsDisplayInitClockData.
            if (MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsDisplayInitClockData())
            {
                this.projectSettingDialog.chkBatteryLow.Tag = "TXT=WNV_NOTIFY_INITIALIZE_CLOCK_DATA";
            }
            else
            {
                this.projectSettingDialog.chkBatteryLow.Tag = "TXT=WNV_ENABLE_BATTERY_WAR_50";
            }

            // The printer page is created and tagged now, but it is only added to
            // tabScreenProperties further down, after the memory card, email and font tabs, so it
            // appears after them.
            this.printerTabTabPage = new PrinterTab();
            // CreateTabPage takes the tab item and panel fields by ref and must assign them,
            // because printerTbItem.Tag is set on the very next line.
            this.CreateTabPage(ref this.printerTbItem, ref this.printerTbCtrlPanel, this.printerTabTabPage);
            this.printerTbItem.Tag = "TXT=WNV_PRINTER_PRINTERTITLE_50";
            // Update title of tab "Expansion Module" on Project Settings dialog
            //Added For Analog Module
            this.projectSettingDialog.tabExpansionModule.Tag = "TXT=WNV_PROJECT_SETTINGS_EXPANSION_MODULE_50";

            //Function Call To Initialize CommInterface
            this.InitCommInterface();            
            // Subscribed right after InitCommInterface and before the host driver controls are
            // filled from the selected driver entry.
            this.SubscribeMonitorConnecStatusEvents();

            // command "CreateTabPage" mush above commInterface tab
            this.projectSettingDialog.tabHostIFDriver.Tag = "TXT=WNV_COMMUNICATION_DRIVER_TAB_TITLE_50";
            // InitGroup123Info and InitExternalCommunicationList must run before the list item is
            // indexed on the following lines. selectedExtDeviceComm has to be a valid index into
            // both lstExternalCommunication.Items and tempCommunicationDriverCDCList.
            this.InitGroup123Info();
            this.InitExternalCommunicationList();
            // Selecting the list item here happens while isLoadingDialog is true and before
            // SubscribeEvents.
            this.projectSettingDialog.lstExternalCommunication.Items[this.selectedExtDeviceComm].Selected = true;

            // Manufacturer first, then OnManufacturerChange, then the protocol combo: the protocol
            // choices are filled only after the manufacturer is set. previousSelectedDriver
            // records the protocol text as it stands after loading.
            this.SetManufacturer(this.selectedExtDeviceComm);
            this.OnManufacturerChange();
            this.SetProtocolComboBox(this.selectedExtDeviceComm);
            this.previousSelectedDriver = this.projectSettingDialog.comboProtocol.Text;
            // Precondition: SetProtocolComboBox must leave an item selected, because SelectedItem
            // is dereferenced here before the check further down. The storage method combo is
            // filled for that protocol, using the stored StorageMethodOfNumericData value.
            this.SetStorageMethod32bitComboBox(this.projectSettingDialog.comboProtocol.SelectedItem.ToString(),
                this.tempCommunicationDriverCDCList[this.selectedExtDeviceComm].StorageMethodOfNumericData);  
            // The connection type text box is filled from the same selected driver entry.
            this.SetConnectionTypeTxtBox(this.selectedExtDeviceComm);            
            // The extension settings button is only updated when the protocol combo has items and
            // a selection; otherwise it keeps whatever visibility it already had.
            if (projectSettingDialog.comboProtocol.Items.Count > 0 && projectSettingDialog.comboProtocol.SelectedItem != null)
            {                
                // The button is shown exactly when SetHostPortExtensionVisiblity returns true for
                // the selected protocol name.
                bool isCommDriver = WNVManager.Default.SetHostPortExtensionVisiblity(this.projectSettingDialog.comboProtocol.SelectedItem.ToString());
                this.projectSettingDialog.btnCommDriverExtSetting.Visible = isCommDriver ? true : false;
            }

            // The four error-handling checkboxes are ticked only for E_CHECKED; every other
            // eCheckState value leaves them unticked.
            this.projectSettingDialog.chkIgnoreCommunication.Checked = this.tempCommunicationDriverCDCList[this.selectedExtDeviceComm].ContinueCommunicationCheck == eCheckState.E_CHECKED;
            this.projectSettingDialog.chkDisplayErrorMsg.Checked = this.tempCommunicationDriverCDCList[this.selectedExtDeviceComm].ShowCommunicationErrorCheck == eCheckState.E_CHECKED;
            this.projectSettingDialog.chkAutoRetry.Checked = this.tempCommunicationDriverCDCList[this.selectedExtDeviceComm].RetryAutomaticallyCheck == eCheckState.E_CHECKED;
            this.projectSettingDialog.chkMonitoringError.Checked = this.tempCommunicationDriverCDCList[this.selectedExtDeviceComm].MonitorEachStationCheck == eCheckState.E_CHECKED;
            // The number of monitored stations is OccupiedDevices for a 1:N connection and 1 for
            // any other connection type.
            this.projectSettingDialog.ipNoMonitoredStation.Value = (eDriverConnectionType.E_1_N_COMMUNICATION ==
                this.tempCommunicationDriverCDCList[this.selectedExtDeviceComm].HostIFDriverCommunicationType ? 
                this.tempCommunicationDriverCDCList[this.selectedExtDeviceComm].OccupiedDevices : 1);
            // The stored MonitorAllDevice value is turned into its display address form before it
            // goes into the text box.
            this.projectSettingDialog.txtBatchMonitorDevice.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(this.tempCommunicationDriverCDCList[this.selectedExtDeviceComm].MonitorAllDevice, true);
            // For 1:N the maximum is the size of the slave range, MaxSlaveNo - MinSlaveNo + 1; for
            // example, MinSlaveNo 1 and MaxSlaveNo 32 give 32. For any other type the maximum is
            // 1. Value is assigned above, before MaxValue is set.
            this.projectSettingDialog.ipNoMonitoredStation.MaxValue = (eDriverConnectionType.E_1_N_COMMUNICATION ==
                this.tempCommunicationDriverCDCList[this.selectedExtDeviceComm].HostIFDriverCommunicationType ?
                this.tempCommunicationDriverCDCList[this.selectedExtDeviceComm].MaxSlaveNo - this.tempCommunicationDriverCDCList[this.selectedExtDeviceComm].MinSlaveNo + 1 
                : 1);
            // The status device text and its follow-up handling are only loaded when monitoring of
            // each station is ticked; otherwise txtStatusDevice is left as it was.
            if(this.projectSettingDialog.chkMonitoringError.Checked)
            { 
                this.projectSettingDialog.txtStatusDevice.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(this.tempCommunicationDriverCDCList[this.selectedExtDeviceComm].TopDevice, true);
                this.OnChangeStatusDevice(this.selectedExtDeviceComm);
            }
            // The 1:N error check controls follow the ignore-communication checkbox that was just
            // loaded.
            this.EnableDisable1NErrorCheckControls(this.projectSettingDialog.chkIgnoreCommunication.Checked);
            // With an empty or null Protocol the whole SIF block is skipped, so
            // strDevTableFileName, the parameter info, gpPLCHost, the connection status controls
            // and defaultCOMBaudRate are not refreshed.
            if (!string.IsNullOrEmpty(this.tempCommunicationDriverCDCList[this.selectedExtDeviceComm].Protocol))
            {
                // The device table file name is looked up from the driver's protocol name and then
                // passed to FetchSifData.
                this.strDevTableFileName = ConfigurationDataBase.Default.OItypeData.QueryDriverDevTableFilename(this.tempCommunicationDriverCDCList[this.selectedExtDeviceComm].Protocol);
                // FetchSifData receives the driver list and parameters by ref, so after this call
                // both may refer to different objects. SetParameterInfo reads the parameters that
                // come back.
                WNVManager.Default.FetchSifData(this.strDevTableFileName, ref this.tempCommunicationDriverCDCList, this.selectedExtDeviceComm, ref this.parameters);
                this.SetParameterInfo(this.parameters);
                // gpPLCHost enablement, the monitor connection status controls and the default COM
                // baud rate are all read from WNVManager after FetchSifData has run.
                this.projectSettingDialog.gpPLCHost.Enabled = WNVManager.Default.IsgpPLCHostEnable;
                this.SetMonitorConnecStatusInfo();
                this.defaultCOMBaudRate = WNVManager.Default.DefaultCOMBaudRate;
            }
            
            // Subscribed only after the host driver controls hold their loaded values.
            this.SubscribeSpcifySlaveNoByDeviceEvents();

            this.InitHostIFNetwork();
           
            //Initialize User Communication tab
            this.projectSettingDialog.tabUserCommunication.Tag = "TXT=WNV_USER_COMMUNICATION_50";
            // The User Communication tab is a designer tab; only its Tag key is set before its
            // Init runs.
            this.InitializeUserCommunicationTab();

            //Initialize MemoryCardTab
            this.MemoryCardTabTabPage = new MemoryCardTab();

            // Same sequence for each code-built tab: create the page, let CreateTabPage wrap it,
            // set the title key, add it to tabScreenProperties, then run its Init method.
            this.CreateTabPage(ref this.generalTbItem, ref this.generalTbCtrlPanel, this.MemoryCardTabTabPage);
            this.generalTbItem.Tag = "TXT=WNV_MEMCARD_MEMCARDTITLE_50";
            this.projectSettingDialog.tabScreenProperties.Tabs.Add(this.generalTbItem);
            this.InitMemoryCardTab();

            // ADD for Device Control by Email trigger
            this.emailTabTabPage = new EmailTab();
            this.CreateTabPage(ref this.emailTbItem, ref this.emailTbCtrlPanel, this.emailTabTabPage);
            this.emailTbItem.Tag = "TXT=WNV_EMAIL_TAB_50";
            this.projectSettingDialog.tabScreenProperties.Tabs.Add(this.emailTbItem);
            this.InitEmailSettings();

            //Initialize Sub_host Tab
            this.InitializeSubHostTab();

            //Initialize OILink Tab
            this.InitializeOILinkTab();

            // Add for Requirement 035
            this.projectSettingDialog.tabUSBFlashDrive.Tag = "TXT=WNV_USB_FLASH_DRIVE_50";
            // The USB flash drive tab gets its title key just before its Init runs.
            this.InitializeUSBFlashDriveTab();

            // Requirement 044
            this.AddProjectDetailsTab();
            // AddProjectDetailsTab must run before InitProjectDetailsTab so that the tab exists
            // when it is filled.
            this.InitProjectDetailsTab();
            //Initialize Font Settings TabPage
            this.fontSettingsTabPage = new FontSettingsTab();
            // The font settings tab is created here; its title key depends on whether the OI type
            // has a font dictionary.
            this.CreateTabPage(ref this.fontSettingsTabItem, ref this.fontSettingsPanel, this.fontSettingsTabPage);

           // Tag Change start
            string fontSettingsTag = MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsFontDictionaryEnabled() ? "TXT=WNV_FONT_DICTIONARY_SETTINGS_50" : "TXT=WNV_FONT_SETTINGS_50";
            // The Tag key is set before the tab is added to tabScreenProperties on the next
            // statement.
            this.fontSettingsTabItem.Tag = fontSettingsTag;
           // Tag Change end

            this.projectSettingDialog.tabScreenProperties.Tabs.Add(this.fontSettingsTabItem);
            // InitFontSettingsTab runs whatever the OI type; visibility is decided separately
            // below.
            this.InitFontSettingsTab();

           // WebServerCharConv Start
            if (MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                // With outline fonts enabled the font tab is hidden, but it stays in the tab
                // collection and has already been initialized.
                this.fontSettingsTabItem.Visible = false;
            } 
           // WebServerCharConv End

            //Initialize Print Setting
            this.projectSettingDialog.tabScreenProperties.Tabs.Add(this.printerTbItem);
            // The printer item created near the top of Init is added and initialized only here.
            this.InitPrinterTab();

            // Initialize WebServer Setting

            if (MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsCompatibleAndWebServerVisible())
            {
                // The web server and compatibility tabs are filled only when the OI type reports
                // them visible; otherwise they are just hidden and their Init methods are not run.
                this.InitWebServerInformation();
            // Add For Requirement: 020- Enhancement to the Replacement function
            // Event Handling on Compatible Tab
            // Initialize Compatible Setting

                this.InitCompatibleTab();
                // Runs after InitCompatibleTab, so its show/hide decisions apply to tabs that are
                // already filled.
                this.ShowHideTabForHG2GOIType();
            }
            else
            {
                // Hidden tabs stay in the dialog; only their Visible flag changes.
                this.projectSettingDialog.tabWebServer.Visible = false;
                this.projectSettingDialog.tabCompatibilty.Visible = false;
            }

            // The FTP server tab is initialized for every OI type, outside the visibility check
            // above.
            this.InitFtpServerInformation();

           // WebServerCharConv Start
           // Initialize Expansion Module Setting
           if (MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsExpansionModuleVisible())
            {
                // The expansion module tab is shown and filled only for OI types that support it.
                // The analog module button inside it is shown only when analog modules are also
                // enabled.
                this.projectSettingDialog.tabExpansionModule.Visible = true;
                // Added For Analog Module   
                projectSettingDialog.btnWLRExpansionModule.Visible = MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsAnalogModuleEnabled();
                this.InitExpansionModuleTab();
            }
            else
            {
                // When the tab is hidden, InitExpansionModuleTab is not run, so its controls keep
                // their designer values.
                this.projectSettingDialog.tabExpansionModule.Visible = false;
            }
           // WebServerCharConv End
            sntpTab = new SNTPTab();
            // Unlike the other code-built tabs, the SNTP tab gets its text directly from
            // GetMLString rather than through a "TXT=" Tag.
            CreateTabPage(ref this.sntpTabItem, ref this.sntpTabCtrlPanel, sntpTab);
            this.sntpTabItem.Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIME_TAB_50");
            this.projectSettingDialog.tabScreenProperties.Tabs.Add(this.sntpTabItem);
            // InitialSNTPSetting runs even when SNTP is not supported; the tab is only hidden
            // afterwards.
            InitialSNTPSetting();
            // The SNTP tab is shown only when the OI type reports IsSNTPSupported.
            this.sntpTabItem.Visible = MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsSNTPSupported();

            openNetworkTab = new OpenNetworkTab();
            // The open network page is wrapped into the bacnetTabCtrlPanel field, and its
            // visibility below depends on IsBacnetEnabled.
            CreateTabPage(ref this.openNetworkTabItem, ref this.bacnetTabCtrlPanel, openNetworkTab);
            this.openNetworkTabItem.Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_INDUSTRIAL_ETHERNET_TAB_TITLE_50");
            this.projectSettingDialog.tabScreenProperties.Tabs.Add(this.openNetworkTabItem);
            
            // Like SNTP, the open network settings are initialized before visibility is decided.
            InitialOpenNetworkSetting();
            // The industrial Ethernet tab is shown only when the OI type reports BACnet as
            // enabled.
            this.openNetworkTabItem.Visible = MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsBacnetEnabled();

            // localized the field text from MultiLanguage
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(this.projectSettingDialog);

            //Set IME mode for device control input
            this.SetDeviceImeModeFromAutoChangeIME();
            
            // Subscribe event handling methods
            this.SubscribeEvents();

            // Set storage method in CDC for control device number and cboStorageForNumber
            this.SetcboStorageForNumber();

            // Both storage method settings are set after SubscribeEvents and before
            // LoadDialogInformation.
            this.SetcboStorageForControlDeviceNumber();

            //Set chkEnableGloveMode dependency
            this.SetchkEnableGloveMode();

            //Added below line For Initialize data present in drop down
            this.LoadDialogInformation();

            //handling error: Replacement of an Indexed Property has been attempted exception
            this.fontSettingsTabPage.lxDownloadableprojectsize.Text = string.Format(this.initStringOfDownloadable, this.dwDownloadableProjectsize.ToString("N0", System.Globalization.CultureInfo.InvariantCulture));
                          
            // jump to "monitoring error check" by "Status Device" NW setting
            if (this.isDlgCalledFromStatusBar)
            {
                this.projectSettingDialog.tabScreenProperties.SelectedTab = this.projectSettingDialog.tabHostIFDriver;
                this.projectSettingDialog.lstExternalCommunication.Items[this.selectedExtDeviceComm].Selected = true;
                this.isDlgCalledFromStatusBar = false;
            }
            // Each live driver entry is cloned into backCommunicationDriverCDCList, so the backup
            // holds Clone results rather than the same objects being edited. Entries are appended;
            // this line does not clear the list.
            this.projectSettingCDC.LstCommunicationDriver.ForEach(r => this.backCommunicationDriverCDCList.Add((CommunicationDriverCDC)r.Clone()));

            // The shared network backup in WNVScreenEntityManager is cleared and refilled with
            // clones of the current network list, so it reflects this opening of the dialog.
            WNVScreenEntityManager.Default.BackForNetWorkList.Clear();
            this.projectSettingCDC.objHostIFNetworkCDC.NetworkList.ForEach(r => WNVScreenEntityManager.Default.BackForNetWorkList.Add((NetworkSettingForDeviceCDC)r.Clone()));

            //to clear map for trigger condition for registor when pressing esc key from host driver network settings
            this.projectSettingDialog.FormClosing += new System.Windows.Forms.FormClosingEventHandler(projectSettingDialog_FormClosing);

            // Disable Loading of Data in controls
            this.isLoadingDialog = false;

            // The ExpandCommandList value is read from the USERSETTINGS section of
            // NV4PREFERENCES.INI and passed straight on to SetCommandDataListExpand.
            int type = ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "ExpandCommandList", 0);

            this.SetCommandDataListExpand(type, true);
        }

        /// <summary>
        /// Runs on every close of the dialog, however it is closed.
        /// </summary>
        private void projectSettingDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // IsEscKeyPressed is set to true on every close, including when DialogResult is OK.
            this.projectSettingDialog.IsEscKeyPressed = true;
            //to reset relevent map when cancel the dialog.
            if (this.projectSettingDialog.DialogResult != DialogResult.OK)
            {
                // The register trigger condition map is reset from
                // RegTrigCondtnMapForCancelOrClose only when the dialog closes with any result
                // other than OK.
                WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(RegTrigCondtnMapForCancelOrClose);
            } 
        }

        /// <summary>
        /// The three connection status controls are shown together or hidden together, following
        /// IsMonitorConnecStatusShow. The checkbox is ticked only when that flag is on and the
        /// driver has MonitorConnectStatusCheck set to E_CHECKED. The text box and button are
        /// enabled only while the checkbox is ticked. The device text is filled even when the
        /// controls are hidden.
        /// </summary>
        private void SetMonitorConnecStatusInfo()
        {
            if (WNVManager.Default.IsMonitorConnecStatusShow)
            {
                this.projectSettingDialog.chkMonitorConnectionStatus.Visible = true;
                this.projectSettingDialog.txtMonitorConnectionStatus.Visible = true;
                this.projectSettingDialog.btnMonitorConnectionStatus.Visible = true;
            }
            else
            {
                this.projectSettingDialog.chkMonitorConnectionStatus.Visible = false;
                this.projectSettingDialog.txtMonitorConnectionStatus.Visible = false;
                this.projectSettingDialog.btnMonitorConnectionStatus.Visible = false;
            }
            this.projectSettingDialog.chkMonitorConnectionStatus.Checked = WNVManager.Default.IsMonitorConnecStatusShow && this.tempCommunicationDriverCDCList[this.selectedExtDeviceComm].MonitorConnectStatusCheck == eCheckState.E_CHECKED;
            this.projectSettingDialog.txtMonitorConnectionStatus.Enabled = this.projectSettingDialog.chkMonitorConnectionStatus.Checked;
            this.projectSettingDialog.btnMonitorConnectionStatus.Enabled = this.projectSettingDialog.chkMonitorConnectionStatus.Checked;
            this.projectSettingDialog.txtMonitorConnectionStatus.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(this.tempCommunicationDriverCDCList[this.selectedExtDeviceComm].MonitorConnectStatusDevice, true);
            // Runs after the checkbox state is settled, so the label is updated from the final
            // values.
            this.VisibleLblMonitorConnectionStatus();
        }

        /// <summary>
        /// Applies one IME mode from the auto-change IME setting to every device-address text box
        /// in the dialog, the memory card tab and the sub-host tab. MemoryCardTabTabPage is created
        /// earlier in Init, before this call, so it is not null here.
        /// </summary>
        private void SetDeviceImeModeFromAutoChangeIME()
        {
            System.Windows.Forms.ImeMode imeMode = WNVManager.Default.GetImeModeFromAutoChangeIME();
            this.projectSettingDialog.txtControlByDevice.ImeMode = imeMode;
            this.projectSettingDialog.txtUseSysAreaDevice.ImeMode = imeMode;
            this.projectSettingDialog.txtFixPeriodDevice.ImeMode = imeMode;
            this.projectSettingDialog.txtDisableDevice.ImeMode = imeMode;
            this.projectSettingDialog.txtTargetChangeIPPort.ImeMode = imeMode;            
            this.projectSettingDialog.txtBatchMonitorDevice.ImeMode = imeMode;
            this.projectSettingDialog.txtStatusDevice.ImeMode = imeMode;
            this.MemoryCardTabTabPage.txtTriggerDevice.ImeMode = imeMode;
            this.subHostTabControl.txtAllStationNo.ImeMode = imeMode;
            this.subHostTabControl.txtEachStationNo.ImeMode = imeMode;
        }

        /// <summary>
        /// Adds Requirement No 22 : To Make the Expansion Module Tab : Start
        /// Initialize Expansion Module and set information
        /// </summary>
        private void InitExpansionModuleTab()
        {
            // The checkbox is ticked only when OptionSettings equals the integer value of
            // eUseCyclicScript.CyclicScript.
            this.projectSettingDialog.chkUseCyclicScript.Checked = this.projectSettingCDC.OptionSettings == Convert.ToInt32(eUseCyclicScript.CyclicScript);
            // The 1–100 range is set before Value on the lines below.
            this.projectSettingDialog.ipExecutionInterval.MaxValue = 100;
            this.projectSettingDialog.ipExecutionInterval.MinValue = 1;
            // In both branches the result has the same value as ExecutionPeriod.
            int tempValue = this.projectSettingCDC.ExecutionPeriod == (int)eExecutionPeriod.DefaultMsec ? (int)eExecutionPeriod.DefaultMsec : this.projectSettingCDC.ExecutionPeriod;
            this.projectSettingDialog.ipExecutionInterval.Value = tempValue;

            // The script ID range is set to 1–32000 before its value is assigned below.
            this.projectSettingDialog.ipScriptID.MaxValue = 32000;
            this.projectSettingDialog.ipScriptID.MinValue = 1;
            // A stored ScriptID of 0 is shown as 1, the lowest value the control allows.
            this.projectSettingDialog.ipScriptID.Value = this.projectSettingCDC.ScriptID == 0 ? 1 : this.projectSettingCDC.ScriptID;

            // IME input is turned off for the script name box.
            this.projectSettingDialog.txtScriptName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            // GetAndSetScriptDetail runs after the script ID value has been loaded.
            this.GetAndSetScriptDetail();

            // Disable or Enable other controls when checkbox is checked or not : Start
            this.SetEnableOrDisable();
            // Disable or Enable other controls when checkbox is checked or not : END

        }

        //Disable or enable controls to use cyclic script
        private void SetEnableOrDisable()
        {
            // All nine script-related labels and inputs take the checkbox state: all enabled when
            // it is ticked, all disabled when it is not.
            if (this.projectSettingDialog.chkUseCyclicScript.Checked)
            {
                this.projectSettingDialog.lblScriptID.Enabled = true;
                this.projectSettingDialog.ipScriptID.Enabled = true;
                this.projectSettingDialog.btnScriptID.Enabled = true;
                this.projectSettingDialog.lblScriptName.Enabled = true;
                this.projectSettingDialog.txtScriptName.Enabled = true;
                this.projectSettingDialog.lblExecutionInterval.Enabled = true;
                this.projectSettingDialog.ipExecutionInterval.Enabled = true;
                this.projectSettingDialog.lblMsec.Enabled = true;
                this.projectSettingDialog.lblNote.Enabled = true;
            }
            else
            {
                this.projectSettingDialog.lblScriptID.Enabled = false;
                this.projectSettingDialog.ipScriptID.Enabled = false;
                this.projectSettingDialog.btnScriptID.Enabled = false;
                this.projectSettingDialog.lblScriptName.Enabled = false;
                this.projectSettingDialog.txtScriptName.Enabled = false;
                this.projectSettingDialog.lblExecutionInterval.Enabled = false;
                this.projectSettingDialog.ipExecutionInterval.Enabled = false;
                this.projectSettingDialog.lblMsec.Enabled = false;
                this.projectSettingDialog.lblNote.Enabled = false;
            }
        }

        /// <summary>
        /// Initializes Compatible Tab and set information
        /// </summary>
        private void InitCompatibleTab()
        {
            // Each compatibility checkbox is ticked only when its projectSettingCDC field is
            // E_CHECKED; any other state leaves it unticked.
            this.projectSettingDialog.chkHandleLogicOptions.Checked = this.projectSettingCDC.HandleLogicalOperations == eCheckState.E_CHECKED;
            this.projectSettingDialog.chkCalculate16Bit.Checked = this.projectSettingCDC.Calculate16bit == eCheckState.E_CHECKED;
            this.projectSettingDialog.chkUseTheSameOILinkCommunication.Checked = this.projectSettingCDC.UseTheSameOILinkCommunication == eCheckState.E_CHECKED;
            this.projectSettingDialog.chkAlignTheTextArea.Checked = this.projectSettingCDC.AlignTheTextArea == eCheckState.E_CHECKED;
            // Add For Requirement: 020- Enhancement to the Replacement function
            this.projectSettingDialog.chkWriteNullAsEndWhenDigitsMax.Checked = this.projectSettingCDC.WriteNULLAsEndWhenDigitsMax == eCheckState.E_CHECKED;
            //Added For Requirement 128
            this.projectSettingDialog.chkExpandDisplayAreaForPartOnTop.Checked = this.projectSettingCDC.ExpandDisplayAreaForPartsOnTop == eCheckState.E_CHECKED;
            // Add END
            // HG2G not display "DEVICE CONTROL" and "CLOCK INITIALIZE" battery warning
            this.projectSettingDialog.chkCompatibleWithHG1B.Checked = this.projectSettingCDC.CompatibleWithHG1B == eCheckState.E_CHECKED;
            //Added For Requirement 136
            this.projectSettingDialog.chkDivideFloatingData.Checked = this.projectSettingCDC.DivideFloatingData == eCheckState.E_CHECKED;

            //Added For Requirement 133
            this.projectSettingDialog.chkIgnoreLFCode.Checked = this.projectSettingCDC.IgnoreLFCode == eCheckState.E_CHECKED;
            //Added For Requirement 146
            this.projectSettingDialog.chkConvertNullCode.Checked = this.projectSettingCDC.ConvertNullCode == eCheckState.E_CHECKED;
            //Added For Requirement 145 : WPLSoft CR for Time object
            this.projectSettingDialog.chkKeepTimerStatus.Checked = this.projectSettingCDC.KeepTimerStatus == eCheckState.E_CHECKED;
            // The processing error checkbox is ticked only when ShowProcessingError is E_CHECKED.
            this.projectSettingDialog.chkOnShowProcessError.Checked = this.projectSettingCDC.ShowProcessingError == eCheckState.E_CHECKED;

            // Added For Requirement 185 : For  Vietnamese  & ANSI encoding
            this.projectSettingDialog.chkUseWindows1258ForVietnamese.Checked = this.projectSettingCDC.UseWindows1258ForVietnamese == eCheckState.E_CHECKED;
            // The Windows-1252 checkbox is ticked only when UseWindows1252ForANSI is E_CHECKED.
            this.projectSettingDialog.chkUseWindows1252ForANSI.Checked = this.projectSettingCDC.UseWindows1252ForANSI == eCheckState.E_CHECKED;
             // Added For Requirement 186 : to Align TXT and Mana on Left edge custom setting
            this.projectSettingDialog.chkTXTManaAlign.Checked = this.projectSettingCDC.KeepWinFontLeft == eCheckState.E_CHECKED;
            // Add For 193
            this.projectSettingDialog.chkInsertBlankRowForCSVFile.Checked = this.projectSettingCDC.InsertBlankForCSV == eCheckState.E_CHECKED;

            //check support for "transfer files to sub-folder after creating the sub-folder" or not.
            if (MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsTranFilesToSubfoDirAftCreSubfoDirSupport()) //hg2g not support this setting
            {
                // The FTP sub-folder option is shown and loaded only when the OI type supports it.
                this.projectSettingDialog.lblFTPServer.Visible = true;
                this.projectSettingDialog.chkTranFilesToSubfoDirAftCreSubfoDir.Visible = true;
                this.projectSettingDialog.chkTranFilesToSubfoDirAftCreSubfoDir.Checked = this.projectSettingCDC.TranFilesToSubfoDirAftCreSubfoDir == eCheckState.E_CHECKED;
            }
            else
            {
                // When unsupported, the label and checkbox are hidden and the checkbox is forced
                // unticked, whatever the stored value.
                this.projectSettingDialog.lblFTPServer.Visible = false;
                this.projectSettingDialog.chkTranFilesToSubfoDirAftCreSubfoDir.Visible = false;
                this.projectSettingDialog.chkTranFilesToSubfoDirAftCreSubfoDir.Checked = false;
            }
        }      

        /// <summary>
        /// Initializes Web Server Tab and set information
        /// </summary>
        private void InitWebServerInformation()
        {
            // Finds the project's Ethernet interface entry. The entry at that index must be an
            // EthernetInterfaceCDC, or the cast on the next line throws InvalidCastException.
            int indexForLocalInterface = WindOINV3.CDC.Helper.GetIndexForInterface(this.projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET);
            EthernetInterfaceCDC ethernetInterfaceCDC = (EthernetInterfaceCDC)this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[indexForLocalInterface];
            
            // Set commom eth parameters
            this.objLocalEthernetInterface.ForbidWebServerFunctionCommunication  = ethernetInterfaceCDC.ForbidWebServerFunctionCommunication;
            // These values are copied into objLocalEthernetInterface, and the controls below read
            // most of them from that local object rather than from the interface entry.
            this.objLocalEthernetInterface.CustomWebServerFunctionCommunication = ethernetInterfaceCDC.CustomWebServerFunctionCommunication;
            this.objLocalEthernetInterface.DefaultShowingPageName               = ethernetInterfaceCDC.DefaultShowingPageName;
            this.objLocalEthernetInterface.RemoteControlAndMonitor              = ethernetInterfaceCDC.RemoteControlAndMonitor;
            this.objLocalEthernetInterface.RemoteMonitorOnly                    = ethernetInterfaceCDC.RemoteMonitorOnly;
            this.objLocalEthernetInterface.Disable                              = ethernetInterfaceCDC.Disable;                        
            this.objLocalEthernetInterface.PortNo                               = ethernetInterfaceCDC.PortNo;
            this.objLocalEthernetInterface.ProcessingInterval                   = ethernetInterfaceCDC.ProcessingInterval;

            // The system web page checkbox is the inverse of the stored flag: it is ticked only
            // when ForbidWebServerFunctionCommunication is E_UNCHECKED.
            this.projectSettingDialog.chkUseSystemWebPage.Checked       = this.objLocalEthernetInterface.ForbidWebServerFunctionCommunication  == eCheckState.E_UNCHECKED;
            this.projectSettingDialog.chkUseCustomWebPage.Checked       = this.objLocalEthernetInterface.CustomWebServerFunctionCommunication == eCheckState.E_CHECKED;
            this.projectSettingDialog.rbRemoteMonitorOnly.Checked       = this.objLocalEthernetInterface.RemoteMonitorOnly;
            this.projectSettingDialog.chkShowGotoScreenTool.Checked     = ethernetInterfaceCDC.ShowGotoScreenTool == eCheckState.E_CHECKED;

            // Each of the three mode flags ticks its radio button only when it is true. If more
            // than one flag is true, the button set last (Disable, then control and monitor) is
            // the one left ticked when the buttons share a group.
            if (this.objLocalEthernetInterface.RemoteMonitorOnly)
            {
                this.projectSettingDialog.rbRemoteMonitorOnly.Checked = true;
            }

            if (this.objLocalEthernetInterface.RemoteControlAndMonitor)
            {
                this.projectSettingDialog.rbRemoteControlAndMonitor.Checked = true;
            }

            if (this.objLocalEthernetInterface.Disable)
            {
                this.projectSettingDialog.rbDisable.Checked = true;
            }

            // The handler is called directly so that the controls depending on the system web page
            // checkbox are updated, even if setting Checked above did not change its value.
            this.chkUseSystemWebPage_CheckedChanged(this.projectSettingDialog.chkUseSystemWebPage, new EventArgs());

            // set proper ranges
            this.projectSettingDialog.numMinutes.MinValue               = 1;
            this.projectSettingDialog.numMinutes.MaxValue               = 60;
            this.projectSettingDialog.numExceutionInterface.MinValue    = 0;
            this.projectSettingDialog.numExceutionInterface.MaxValue    = 5000;
            this.projectSettingDialog.numPortNO.MinValue                = 0;
            this.projectSettingDialog.numPortNO.MaxValue                = 65535;

            // set values to display
            this.projectSettingDialog.chkGoBackToHomepage.Checked       = ethernetInterfaceCDC.GoBackToHomepage;
            this.projectSettingDialog.rbValue.Checked                   = ethernetInterfaceCDC.Value;
            this.projectSettingDialog.rbDeviceAddress.Checked           = ethernetInterfaceCDC.DeviceAddress;           
            this.projectSettingDialog.numMinutes.Value                  = ethernetInterfaceCDC.Minutes;
            // The device address is stored in CDC form and turned into its display address form
            // here.
            this.projectSettingDialog.txtDeviceAddress.Text             = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(ethernetInterfaceCDC.DeviceAddressName, true);
            this.projectSettingDialog.numExceutionInterface.Value       = this.objLocalEthernetInterface.ProcessingInterval;
            this.projectSettingDialog.numPortNO.Value                   = this.objLocalEthernetInterface.PortNo;
            ImeMode imeMode = WNVManager.Default.GetImeModeFromAutoChangeIME();
            this.projectSettingDialog.txtDeviceAddress.ImeMode          = imeMode;
            
            // enable disable controls           
            this.ControlItemsForShowGotoScreen(!this.projectSettingDialog.rbDisable.Checked);
            this.ControlItemsForRemoteControlAndMonitoring(!this.projectSettingDialog.rbDisable.Checked);

            // Passes 1 when rbValue is ticked and 2 otherwise, so the device address mode is also
            // chosen when neither radio button is ticked.
            int selecteType = this.projectSettingDialog.rbValue.Checked ? 1 : 2;
            this.ControlItemsByValueOrDevice(selecteType);

            //init cmbDefaultPages
            this.InitCmbDefaultShowingPage();
        }

        /// <summary>
        /// Maps the stored default page file name to a combo selection. The three built-in page
        /// names are selected through SelectedValue, using their localized names. Any other name is
        /// looked up by file name in webPageCDCList, and its index is used.
        /// </summary>
        private void InitCmbDefaultShowingPage()
        {
            int cmbSelectedIndex = 0;
            switch (objLocalEthernetInterface.DefaultShowingPageName)
            {
                // The built-in page names are matched exactly, including case.
                case "top.html":
                    // set to home page
                    this.projectSettingDialog.cmbDefaultShowingPage.SelectedValue =
                    WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_WEBSERVER_DEFAULT_SHOWING_PAGE_HOME_50");
                    break;
                case "remote_monitor.html":
                    // set to monitor page
                    this.projectSettingDialog.cmbDefaultShowingPage.SelectedValue =
                    WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_WEBSERVER_DEFAULT_SHOWING_PAGE_MONITOR_50");
                    break;
                case "remote_control.html":
                    // set to control page                       
                    this.projectSettingDialog.cmbDefaultShowingPage.SelectedValue =
                    WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_WEBSERVER_DEFAULT_SHOWING_PAGE_CONTROL_50");
                    break;
                default:
                    // other pages
                    cmbSelectedIndex = this.webPageCDCList.FindIndex(data => data.FileName == objLocalEthernetInterface.DefaultShowingPageName);
                    if (cmbSelectedIndex != -1)
                        this.projectSettingDialog.cmbDefaultShowingPage.SelectedIndex = cmbSelectedIndex >= 0 ? cmbSelectedIndex : 0;

                    break;
            }
        }
        private void InitCbRetryCycles()
        {
            // As a common setting
            var bindingList = new List<int>() { 4, 8, 16, 32, 64, 128, 256 };

            // A new list holding the powers of two from 4 to 256 is bound as the retry cycle
            // choices each time this runs.
            this.projectSettingDialog.cbRetryCycles.DataSource = bindingList;
        }

        #endregion
    }
}
