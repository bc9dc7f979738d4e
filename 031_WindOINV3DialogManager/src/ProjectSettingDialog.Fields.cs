/*
 * Holds the project settings dialog's public control fields and the few members that let a handler
 * class edit the external device name cell in place. The constructor builds the layout and routes
 * the title-bar help button to HelpBtnClicked.Invoke, which is reached through the static import
 * of Helper. ProcessCmdKey sends a bare F1 to that same Invoke and records Esc in IsEscKeyPressed.
 * When Enter is pressed inside the visible, focused name editor, it raises
 * LostFocusEventForTextBoxColExtDevName so the subscriber can set IsValidForExtDevName before the
 * key goes on. A rejected name swallows Enter, while other keys reach the base form's handling.
 */
using System;
using System.Windows.Forms;
using static WindOINV3.CDC.Helper;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Project settings dialog: the controls its layout (InitializeComponent and its parts)
    /// creates, and the state the handler shares with it while a grid cell is edited.
    /// </summary>
    public partial class ProjectSettingDialog
    {
        /// <summary>
        /// Stays null unless the layout registers components in it, and Dispose frees it only when
        /// it has been set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Every control below is a public field so the handler class can read and set it directly.
        /// None has an initializer, so each one is null until the constructor's InitializeComponent
        /// call fills it.
        /// </summary>
        public DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        public System.Windows.Forms.Label lblTargetLine;
        public System.Windows.Forms.GroupBox groupBox2;
        public DevComponents.DotNetBar.Controls.TextBoxX txtTargetChangeIPPort;
        public DevComponents.DotNetBar.LabelX lblDataBits;
        public DevComponents.DotNetBar.LabelX lblSerialInterface;
        /// <summary>
        /// ipMicroOIPortNo and the other DevComponents IntegerInput fields expose Value as an int,
        /// unlike the WinForms NumericUpDown fields declared further down, whose Value is a
        /// decimal.
        /// </summary>
        public DevComponents.Editors.IntegerInput ipMicroOIPortNo;
        public DevComponents.DotNetBar.LabelX lblMicroOIPortNo;
        public System.Windows.Forms.Label lblMicroOILine;
        public DevComponents.DotNetBar.LabelX lblOperationMode;
        public DevComponents.DotNetBar.LabelX lblCommProtocol;
        public DevComponents.DotNetBar.ButtonX btnDefault;
        public DevComponents.DotNetBar.LabelX lblBaudRate;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbProtocol;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbFlowControl;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbSerialInterface;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataBits;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbStopBit;
        public DevComponents.DotNetBar.LabelX lblMicroOI;
        /// <summary>
        /// rdIPAddressAuto and the other fields named with rd, rdb, rdo or rb are CheckBoxX
        /// controls, not WinForms RadioButtons, so code reads and sets their Checked like any check
        /// box. Any one-of-a-group behaviour comes from how they are configured, not from their
        /// type.
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX rdIPAddressAuto;
        /// <summary>
        /// ipAddress, ipAddressTarget, ipSubnetMast, ipDefaultGateway and the two DNS fields are
        /// separate IPAddressControl instances from the GartaVan control library. Nothing in this
        /// class links them to the automatic and manual choices beside them.
        /// </summary>
        public GartaVan.Controls.IPAddressControlLib.IPAddressControl ipAddress;
        public GartaVan.Controls.IPAddressControlLib.IPAddressControl ipAddressTarget;
        public GartaVan.Controls.IPAddressControlLib.IPAddressControl ipSubnetMast;
        public DevComponents.DotNetBar.LabelX lblStopBits;
        public DevComponents.DotNetBar.LabelX lblParity;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbParityBit;
        public DevComponents.DotNetBar.LabelX lblTargetIPAddress;
        public DevComponents.Editors.IntegerInput ipTargetPortNo;
        public DevComponents.Editors.IntegerInput inputMaintenancePortNumber;
        public DevComponents.DotNetBar.Controls.CheckBoxX checkboxGateway;
        public GartaVan.Controls.IPAddressControlLib.IPAddressControl ipDefaultGateway;
        public DevComponents.DotNetBar.LabelX lblTargetPortNo;
        public DevComponents.DotNetBar.LabelX lblFlowControl;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkTargetChangeIPPort;
        public DevComponents.DotNetBar.ButtonX btnTargetChangeIPPort;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkForbidMaintenence;
        public DevComponents.DotNetBar.LabelX lblDefaultgateway;
        public DevComponents.DotNetBar.LabelX lblProtocolIP;
        public DevComponents.DotNetBar.LabelX lblSubnetMask;
        public DevComponents.DotNetBar.LabelX lblMaintenancePortNumber;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbOperationMode;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbBaudRate;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdUseIPAddress;
        public DevComponents.DotNetBar.LabelX lblTarget;
        public DevComponents.DotNetBar.LabelX lblInterfaceConfig;
        /// <summary>
        /// clInterface and clProtocol are the column headers of lstInterfaceCofigList. A ListView
        /// row shows its item Text in the first column and SubItems[1] onward in the later ones, so
        /// rows added to this list must supply their values in the order the columns were added.
        /// </summary>
        public System.Windows.Forms.ListView lstInterfaceCofigList;
        public System.Windows.Forms.ColumnHeader clInterface;
        public System.Windows.Forms.ColumnHeader clProtocol;
        /// <summary>
        /// Each TabItem pairs with one TabControlPanel inside tabScreenProperties, and that pairing
        /// is set when the layout is built. The numbers in tabControlPanel1 to tabControlPanel11 or
        /// tabItem1 to tabItem4 therefore say nothing about which tab a panel serves.
        /// </summary>
        public DevComponents.DotNetBar.TabItem tabCommInterface;
        public DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        public WindOINV3.Controls.ExtendedListView lstViewExpansionSettings;
        public DevComponents.DotNetBar.LabelX lblExpansionSettings;
        public System.Windows.Forms.DataGridView dgvNetworkList;
        public DevComponents.DotNetBar.ButtonX btnClear;
        public DevComponents.DotNetBar.Controls.CheckBoxX checkboxSpcifySlaveNoByDevice;
        public WindOINV3.Global.WNVTextBoxControl textboxSpcifySlaveNoByDevice;
        public DevComponents.DotNetBar.ButtonX buttonSpcifySlaveNoByDevice;
        public DevComponents.DotNetBar.LabelX labelSlaveNoDeviceRange;
        public DevComponents.DotNetBar.LabelX labelX2;
        public DevComponents.DotNetBar.TabItem tabHostIFNetwork;
        public DevComponents.DotNetBar.LabelX lblProtocol;
        public DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        /// <summary>
        /// pnlSound, pnlMovOptions, pnlLogoPicture and the network panels are plain Panels. Setting
        /// Enabled or Visible on one applies to every control placed inside it, so a single
        /// assignment can switch a whole group of settings.
        /// </summary>
        public System.Windows.Forms.Panel pnlSound;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdbBeepSound;
        public System.Windows.Forms.Panel pnlMovOptions;
        public System.Windows.Forms.Panel pnlLogoPicture;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkLogoPicture;
        public DevComponents.DotNetBar.Controls.TextBoxX txtLogoPicture;
        public DevComponents.DotNetBar.ButtonX btnStartPicImport;
        public DevComponents.DotNetBar.ButtonX btnStartPicExport;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdbSoundFile;
        public DevComponents.DotNetBar.LabelX lblSoundID;
        public DevComponents.Editors.IntegerInput ipSoundID;
        public DevComponents.DotNetBar.ButtonX btnSoundID;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkShowScriptError;
        /// <summary>
        /// GroupBox fields such as grpBacklight, grpScreenNo and grpBlinkingCycle behave the same
        /// way. While the box is disabled, every child reports Enabled as false whatever its own
        /// setting, and each child regains its own value when the box is enabled again.
        /// </summary>
        public System.Windows.Forms.GroupBox grpBacklight;
        public DevComponents.DotNetBar.LabelX lblTime2;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkHavleBrightness;
        public DevComponents.Editors.IntegerInput ipTime2;
        public DevComponents.DotNetBar.LabelX lblTime;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkAutoOFF;
        public DevComponents.Editors.IntegerInput ipTime;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkLightOnScrChange;
        public DevComponents.DotNetBar.Controls.TextBoxX txtControlByDevice;
        public DevComponents.DotNetBar.Controls.TextBoxX txtUseSysAreaDevice;
        public DevComponents.DotNetBar.Controls.TextBoxX txtFixPeriodDevice;
        public DevComponents.DotNetBar.Controls.TextBoxX txtDisableDevice;
        public System.Windows.Forms.GroupBox grpScreenNo;
        public DevComponents.Editors.IntegerInput ipDefaultScreen;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoBCD;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoBIN;
        public DevComponents.DotNetBar.LabelX lblDefaultScreen;
        public DevComponents.DotNetBar.LabelX lblDevice4;
        public DevComponents.DotNetBar.LabelX lblDevice3;
        public DevComponents.DotNetBar.LabelX lblDevice2;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cboStorageForNumber;
        public DevComponents.DotNetBar.LabelX lblStorageNumerical;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkEnableGloveMode;
        public System.Windows.Forms.GroupBox grpBlinkingCycle;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdo1_0;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdo0_5;
        public DevComponents.DotNetBar.ButtonX btnDevice4;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkDisableSwitch;
        public DevComponents.Editors.IntegerInput ipTime3;
        public DevComponents.DotNetBar.LabelX lblTime3;
        public DevComponents.DotNetBar.ButtonX btnDevice3;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkWriteValueFixPeriod;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkStartPartSync;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkUseDeviceCache;
        public DevComponents.DotNetBar.LabelX lblExecPeriodOfCtrlFunc;
        public DevComponents.Editors.IntegerInput ipExecPeriodCntrlFn;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkClearKeypadBit;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkUseSysArea3_4;
        public DevComponents.DotNetBar.ButtonX btnDevice2;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkUseSystemArea;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cboStorageForString;
        public DevComponents.DotNetBar.LabelX lblStorageMethodString;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkStartFrmZero;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cboLanguage;
        public DevComponents.DotNetBar.LabelX lblLanguage;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBatteryLow;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkEnable2PtPush;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkLargeFont;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkTouchSound;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkControlByDevice;
        public DevComponents.DotNetBar.ButtonX btnDevice1;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkTouchSoundForMech;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkEnableMaintence;
        public DevComponents.DotNetBar.LabelX lblStartTime;
        public DevComponents.Editors.IntegerInput ipStartTime;
        public DevComponents.DotNetBar.TabItem tabSystem;
        public DevComponents.DotNetBar.ButtonX btnOk;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public DevComponents.DotNetBar.TabControl tabScreenProperties;
        public DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        public System.Windows.Forms.GroupBox gpPLCHost;
        public DevComponents.DotNetBar.ButtonX btnCommDriverExtSetting;
        public WindOINV3.Global.WNVNumericUpDownControl ndParameter1;
        public WindOINV3.Global.WNVNumericUpDownControl ndParameter2;
        public WindOINV3.Global.WNVNumericUpDownControl ndParameter3;
        /// <summary>
        /// ipRetryCycles, ipTimeOut and ipTransmissionWait are WinForms NumericUpDown controls,
        /// whose Value is a decimal that must lie between Minimum and Maximum. Setting a Value
        /// outside that range throws ArgumentOutOfRangeException, so stored settings must be within
        /// range before they are loaded into these controls.
        /// </summary>
        public System.Windows.Forms.NumericUpDown ipRetryCycles;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cbRetryCycles;
        public System.Windows.Forms.NumericUpDown ipTimeOut;
        public System.Windows.Forms.NumericUpDown ipTransmissionWait;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkParameter4;
        public DevComponents.DotNetBar.LabelX lblParameter4;
        public DevComponents.DotNetBar.LabelX lblParameter2;
        public DevComponents.DotNetBar.LabelX lblParameter3;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkEnablePassThrough;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkMonitorConnectionStatus;
        public WindOINV3.Global.WNVTextBoxControl txtMonitorConnectionStatus;
        public DevComponents.DotNetBar.ButtonX btnMonitorConnectionStatus;
        public DevComponents.DotNetBar.LabelX lblMonitorConnectionStatus;
        public DevComponents.DotNetBar.LabelX lblParameter1;
        public DevComponents.DotNetBar.LabelX lblRetryCycles;
        public DevComponents.DotNetBar.LabelX lblTransmissionWait;
        public DevComponents.DotNetBar.LabelX lblTimeOut;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkIgnoreCommunication;
        /// <summary>
        /// gpIgnoreCommunication, grpCompatibiltyWithPrevious, grpCompatibilityWithHG1B and
        /// grpValueDevice are DotNetBar GroupPanel containers. Being controls, they pass their
        /// Enabled and Visible state down to their children just as the GroupBox fields do.
        /// </summary>
        public DevComponents.DotNetBar.Controls.GroupPanel gpIgnoreCommunication;
        public DevComponents.DotNetBar.Controls.TextBoxX txtStatusDevice;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBatchMonitorDevice;
        public DevComponents.DotNetBar.LabelX lblRangeError;
        public DevComponents.DotNetBar.ButtonX btnStatusDevice;
        public DevComponents.Editors.IntegerInput ipNoMonitoredStation;
        public DevComponents.DotNetBar.LabelX lblStatusDevice;
        public DevComponents.DotNetBar.LabelX lblNoMonitoredStations;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkMonitoringError;
        public DevComponents.DotNetBar.ButtonX btnBatchMonitorDevice;
        public DevComponents.DotNetBar.LabelX lblBatchMonitoring;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkAutoRetry;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkDisplayErrorMsg;
        public DevComponents.DotNetBar.LabelX lblExternalCommunicationList;
        public DevComponents.DotNetBar.Controls.TextBoxX txtConnection;
        public DevComponents.DotNetBar.LabelX lblConnection;
        public DevComponents.DotNetBar.Controls.ComboBoxEx comboProtocol;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbManufacturer;
        public WindOINV3.Controls.ExtendedListView lstExternalCommunication;
        public DevComponents.DotNetBar.LabelX lblManufacturer;
        public DevComponents.DotNetBar.TabItem tabHostIFDriver;
        public DevComponents.DotNetBar.TabControlPanel tabControlPanel6;
        public DevComponents.DotNetBar.ButtonX btnUserCommClear;
        public DevComponents.DotNetBar.ButtonX btnUserCommBrowse;
        public System.Windows.Forms.Panel panelUserCommand;
        public DevComponents.DotNetBar.ButtonX btnUserCommandAdd;
        public DevComponents.DotNetBar.ButtonX btnUserCommandEdit;
        public DevComponents.DotNetBar.ButtonX btnUserCommandCopy;
        public DevComponents.DotNetBar.ButtonX btnUserCommandUp;
        public DevComponents.DotNetBar.ButtonX btnUserCommandDown;
        public DevComponents.DotNetBar.ButtonX btnUserCommandDelete;
        public DevComponents.DotNetBar.ButtonX btnUserDataAdd;
        public DevComponents.DotNetBar.ButtonX btnUserDataEdit;
        public DevComponents.DotNetBar.ButtonX btnUserDataCopy;
        public DevComponents.DotNetBar.ButtonX btnUserDataUp;
        public DevComponents.DotNetBar.ButtonX btnUserDataDown;
        public DevComponents.DotNetBar.ButtonX btnUserDataDelete;
        public DevComponents.DotNetBar.ButtonX btnCopyUserProtocol;
        public DevComponents.DotNetBar.ButtonX btnExpendUserCommand;
        public System.Windows.Forms.Panel panelUserData;
        public WindOINV3.Controls.ExtendedListView listViewDataList;
        public DevComponents.DotNetBar.LabelX lblUserDataList;
        public DevComponents.DotNetBar.LabelX lblUserCommand;
        public DevComponents.DotNetBar.LabelX lblLine1;
        public DevComponents.DotNetBar.LabelX lblLine2;
        public WindOINV3.Controls.ExtendedListView listViewUserCommandList;
        public DevComponents.DotNetBar.Controls.DataGridViewX grdUserCommunicationList;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkTXDRXD;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkInching;
        public DevComponents.DotNetBar.LabelX lblCommandCountText;
        public WindOINV3.Global.WNVTextBoxControl txtInput;
        public DevComponents.Editors.IntegerInput ipReceivingTimeOut;
        public DevComponents.Editors.IntegerInput ipInchingInterval;
        public DevComponents.DotNetBar.TabItem tabUserCommunication;
        public DevComponents.DotNetBar.TabControlPanel tabControlPanel7;
        public DevComponents.Editors.IntegerInput ipXCordinate;
        public DevComponents.Editors.IntegerInput ipYCordinate;
        public DevComponents.DotNetBar.LabelX lblYCordinates;
        public DevComponents.DotNetBar.LabelX lblCordinates;
        public DevComponents.Editors.IntegerInput ipScreenNo;
        public DevComponents.DotNetBar.LabelX lblScreenNo;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkOpenPopupWhenUSB;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkEnableUSBAutoRun;
        public DevComponents.DotNetBar.TabItem tabUSBFlashDrive;
        public DevComponents.DotNetBar.TabControlPanel tabControlPanel8;
        public DevComponents.DotNetBar.Controls.GroupPanel grpCompatibiltyWithPrevious;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkCalculate16Bit;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkHandleLogicOptions;
        public DevComponents.DotNetBar.LabelX lblScriptTrigger;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkUseTheSameOILinkCommunication;
        public DevComponents.DotNetBar.LabelX lblCommunication;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkAlignTheTextArea;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkWriteNullAsEndWhenDigitsMax;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkExpandDisplayAreaForPartOnTop;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkUseWindows1252ForANSI;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkUseWindows1258ForVietnamese;
        public DevComponents.DotNetBar.LabelX lblParts;
        public DevComponents.DotNetBar.Controls.GroupPanel grpCompatibilityWithHG1B;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkKeepTimerStatus;
        public DevComponents.DotNetBar.LabelX lblTimer;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkConvertNullCode;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkIgnoreLFCode;
        public DevComponents.DotNetBar.LabelX lblMessageDisplay;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkDivideFloatingData;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkCompatibleWithHG1B;
        public DevComponents.DotNetBar.LabelX lblNumaricalInput;
        public DevComponents.DotNetBar.LabelX lblWordButton;
        public DevComponents.DotNetBar.TabItem tabCompatibilty;
        public DevComponents.DotNetBar.TabControlPanel tabControlPanel9;
        public DevComponents.Editors.IntegerInput numPortNO;
        public DevComponents.Editors.IntegerInput numExceutionInterface;
        public DevComponents.DotNetBar.LabelX lblPortNoWebServer;
        public DevComponents.DotNetBar.LabelX lblExcecuteInterface;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbDisable;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbRemoteMonitorOnly;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbRemoteControlAndMonitor;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkGoBackToHomepage;
        public DevComponents.DotNetBar.Controls.GroupPanel grpValueDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbDeviceAddress;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbValue;
        public DevComponents.Editors.IntegerInput numMinutes;
        public DevComponents.DotNetBar.LabelX lblMinutes;
        public DevComponents.DotNetBar.Controls.TextBoxX txtDeviceAddress;
        public DevComponents.DotNetBar.ButtonX btnDeviceAddress;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkUseCustomWebPage;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbDefaultShowingPage;
        public DevComponents.DotNetBar.LabelX lblDefaultShowingPage;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkUseSystemWebPage;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkShowGotoScreenTool;
        public DevComponents.DotNetBar.TabItem tabWebServer;
        public DevComponents.DotNetBar.TabControlPanel tabControlPanel11;
        public DevComponents.DotNetBar.LabelX lblPortNoFtpServer;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkenableFunction;
        public DevComponents.Editors.IntegerInput numPortNoForFtpServer;
        public DevComponents.DotNetBar.LabelX lblInactivityTimeout;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbValueFtpServer;
        public DevComponents.Editors.IntegerInput numMinutesFtpServer;
        public DevComponents.DotNetBar.LabelX lblMinutesFtpServer;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbDeviceAddressFtpServer;
        public WindOINV3.Global.WNVTextBoxControl txtDeviceAddressFtpServer;
        public DevComponents.DotNetBar.ButtonX btnDeviceAddressFtpServer;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkSpecifyTarget;
        public DevComponents.DotNetBar.Controls.ComboBoxEx comSpecifyTarget;
        public DevComponents.DotNetBar.LabelX lblLocation;
        public WindOINV3.Global.WNVTextBoxControl txtLocation;
        public DevComponents.DotNetBar.TabItem tabFtpServer;
        public DevComponents.DotNetBar.TabControlPanel tabControlPanel10;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkUseCyclicScript;
        public DevComponents.DotNetBar.ButtonX btnWLRExpansionModule;
        public DevComponents.DotNetBar.TabItem tabExpansionModule;
        public DevComponents.DotNetBar.LabelX lblScriptID;
        public DevComponents.Editors.IntegerInput ipScriptID;
        public DevComponents.DotNetBar.ButtonX btnScriptID;
        public DevComponents.DotNetBar.LabelX lblScriptName;
        public DevComponents.DotNetBar.Controls.TextBoxX txtScriptName;
        public DevComponents.DotNetBar.LabelX lblExecutionInterval;
        public DevComponents.Editors.IntegerInput ipExecutionInterval;
        public DevComponents.DotNetBar.LabelX lblMsec;
        public DevComponents.DotNetBar.LabelX lblNote;
        public DevComponents.DotNetBar.TabItem tabItem2;
        public DevComponents.DotNetBar.TabItem tabItem3;
        public DevComponents.DotNetBar.TabItem tabItem4;
        public DevComponents.DotNetBar.TabItem tabItem1;
        public DevComponents.DotNetBar.LabelX lblSystem;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkInsertBlankRowForCSVFile;
        public DevComponents.DotNetBar.LabelX lblFTPServer;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkTranFilesToSubfoDirAftCreSubfoDir;
        public DevComponents.DotNetBar.LabelX lblSystemTab;
        public DevComponents.DotNetBar.LabelX lblStorageForControlDeviceNumber;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cboStorageForControlDeviceNumber;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkTXTManaAlign;
        public System.Windows.Forms.Panel pnlDNSServer;
        public System.Windows.Forms.Panel pnlConnectSpeed;
        /// <summary>
        /// ip32bit is a ComboBoxEx, so its choice is read through the selected item or index rather
        /// than through a numeric Value like the IntegerInput fields.
        /// </summary>
        public DevComponents.DotNetBar.Controls.ComboBoxEx ip32bit;
        public DevComponents.DotNetBar.LabelX lbl32bit;
        public System.Windows.Forms.Panel pnlIpAndDns;
        public DevComponents.DotNetBar.LabelX lblIp;
        public System.Windows.Forms.Label lblLineIpSettings;
        public System.Windows.Forms.Label lblLineDNSSettings;
        public DevComponents.DotNetBar.LabelX lblNds;
        public DevComponents.DotNetBar.LabelX lblForbidMaintenence;
        public GartaVan.Controls.IPAddressControlLib.IPAddressControl ipAlternateDNSServer;
        public GartaVan.Controls.IPAddressControlLib.IPAddressControl ipPreferredDNSServer;
        public DevComponents.DotNetBar.LabelX lblAlternateDNSServer;
        public DevComponents.DotNetBar.LabelX lblPreferredDNSServer;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdDNSIPAddressAuto;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdUseDNSIPAddress;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkOnShowProcessError;
        public System.Windows.Forms.Label lblLineConnectSpeed;
        public DevComponents.DotNetBar.LabelX lblConnectSpeedTitle;
        public DevComponents.DotNetBar.LabelX lblConnectSpeedTips;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdConnectSpeedChanged;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdConnectSpeedDefault;
        /// <summary>
        /// wifiControlForUSBA and wifiControlForUSBB are two separate instances of the same
        /// WifiControls user control, each with its own child controls.
        /// </summary>
        public WindOINV3.DialogManager.UserControls.ProjectSetting.WifiControls wifiControlForUSBA;
        public WindOINV3.DialogManager.UserControls.ProjectSetting.WifiControls wifiControlForUSBB;

        /// <summary>
        /// Set when Esc is pressed or the dialog closes; the handler's cell editors then drop
        /// their edit instead of checking it.
        /// </summary>
        public bool IsEscKeyPressed;

        /// <summary>
        /// Whether the name typed in the external device name cell was accepted.
        /// </summary>
        public bool IsValidForExtDevName = true;

        /// <summary>
        /// Editor the handler lays over the external device name cell.
        /// </summary>
        public TextBox TempTextBoxColExtDevName;

        /// <summary>
        /// Raised when Enter is pressed in the external device name editor, so the handler checks
        /// the name before the dialog's accept button acts.
        /// </summary>
        public event EventHandler LostFocusEventForTextBoxColExtDevName;

        /// <summary>
        /// Constructor
        /// </summary>
        public ProjectSettingDialog()
        {
            // Must come first, because the control fields have no initializers and are filled
            // here; nothing may touch them before this call.
            InitializeComponent();
            // HelpBtnClicked.Invoke is bound here as a CancelEventHandler and is also called
            // directly on F1, so it must accept a sender and a CancelEventArgs, which is null on
            // the F1 path. The method group is turned into a delegate when the form is
            // constructed, so the title-bar button keeps the target that existed at that moment.
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(HelpBtnClicked.Invoke);
        }

        /// <summary>
        /// Runs for command keys before the focused control sees them. Returning true marks a key
        /// as handled and stops it, while calling base lets the form's usual processing, such as
        /// mnemonics and accept or cancel buttons, go on.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData carries modifier flags, so only a bare F1 matches here. Shift+F1 or Ctrl+F1
            // skips this branch and goes on to base.
            if (keyData == Keys.F1)
            {
                // Calls the same Invoke as the title-bar help button but passes null where a
                // CancelEventArgs would be, so that target has to cope with null args. Returning
                // true keeps F1 from reaching the focused control.
                HelpBtnClicked.Invoke(this, null);
                return true;
            }
            // Esc only raises the flag and still falls through to base, so the form's normal Esc
            // handling runs as well. Nothing in this class clears the flag, so once set it stays
            // set until other code resets it.
            if (keyData == Keys.Escape)
            {
                IsEscKeyPressed = true;
            }
            else if (keyData == Keys.Enter && TempTextBoxColExtDevName != null && TempTextBoxColExtDevName.Visible
                && TempTextBoxColExtDevName.Focused && LostFocusEventForTextBoxColExtDevName != null)
            {
                // The condition checks TempTextBoxColExtDevName for null first, so Visible and
                // Focused are never read on a missing editor. The subscriber check sends Enter
                // straight to base when nothing listens. The event runs synchronously, so the
                // subscriber has already set IsValidForExtDevName when the next line reads it.
                LostFocusEventForTextBoxColExtDevName(TempTextBoxColExtDevName, EventArgs.Empty);
                // Worked case: the user types a rejected name and presses Enter while the editor
                // is visible and focused. The subscriber sets IsValidForExtDevName to false, and
                // returning true swallows Enter so the form does not act on it. With an accepted
                // name, or with the flag left true, Enter continues to base.
                if (!IsValidForExtDevName)
                {
                    return true;
                }
            }
            // Every key not consumed above reaches the base form here, including Esc, an accepted
            // Enter and any modified F1 or Enter.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Frees components only on an explicit Dispose, when disposing is true, and not during
            // finalization. base.Dispose then disposes the child controls in the Controls
            // collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
