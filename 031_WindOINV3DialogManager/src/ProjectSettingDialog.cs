using System.Windows.Forms;
using WindOINV3.Global;

namespace WindOINV3.DialogManager
{
	/// <summary>
	/// ProjectSettingDialog クラスの概要の説明です。
	/// </summary>
	public partial class ProjectSettingDialog : System.Windows.Forms.Form
	{


		#region Windows フォーム デザイナで生成されたコード

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
			this.lblTargetLine = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtTargetChangeIPPort = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.lblDataBits = new DevComponents.DotNetBar.LabelX();
			this.lblSerialInterface = new DevComponents.DotNetBar.LabelX();
			this.ipMicroOIPortNo = new DevComponents.Editors.IntegerInput();
			this.lblMicroOIPortNo = new DevComponents.DotNetBar.LabelX();
			this.lblMicroOILine = new System.Windows.Forms.Label();
			this.lblOperationMode = new DevComponents.DotNetBar.LabelX();
			this.lblCommProtocol = new DevComponents.DotNetBar.LabelX();
			this.btnDefault = new DevComponents.DotNetBar.ButtonX();
			this.lblBaudRate = new DevComponents.DotNetBar.LabelX();
			this.cmbProtocol = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.cmbFlowControl = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.cmbSerialInterface = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.cmbDataBits = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.cmbStopBit = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.lblMicroOI = new DevComponents.DotNetBar.LabelX();
			this.rdIPAddressAuto = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.ipAddress = new GartaVan.Controls.IPAddressControlLib.IPAddressControl();
			this.ipAddressTarget = new GartaVan.Controls.IPAddressControlLib.IPAddressControl();
			this.ipSubnetMast = new GartaVan.Controls.IPAddressControlLib.IPAddressControl();
			this.lblStopBits = new DevComponents.DotNetBar.LabelX();
			this.lblParity = new DevComponents.DotNetBar.LabelX();
			this.cmbParityBit = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.lblTargetIPAddress = new DevComponents.DotNetBar.LabelX();
			this.ipTargetPortNo = new DevComponents.Editors.IntegerInput();
			this.inputMaintenancePortNumber = new DevComponents.Editors.IntegerInput();
			this.checkboxGateway = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.ipDefaultGateway = new GartaVan.Controls.IPAddressControlLib.IPAddressControl();
			this.lblTargetPortNo = new DevComponents.DotNetBar.LabelX();
			this.lblFlowControl = new DevComponents.DotNetBar.LabelX();
			this.chkTargetChangeIPPort = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.btnTargetChangeIPPort = new DevComponents.DotNetBar.ButtonX();
			this.chkForbidMaintenence = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblDefaultgateway = new DevComponents.DotNetBar.LabelX();
			this.lblProtocolIP = new DevComponents.DotNetBar.LabelX();
			this.lblSubnetMask = new DevComponents.DotNetBar.LabelX();
			this.lblMaintenancePortNumber = new DevComponents.DotNetBar.LabelX();
			this.cmbOperationMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.cmbBaudRate = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.rdUseIPAddress = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblTarget = new DevComponents.DotNetBar.LabelX();
			this.lblInterfaceConfig = new DevComponents.DotNetBar.LabelX();
			this.lstInterfaceCofigList = new System.Windows.Forms.ListView();
			this.clInterface = new System.Windows.Forms.ColumnHeader();
			this.clProtocol = new System.Windows.Forms.ColumnHeader();
			this.tabCommInterface = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
			this.lstViewExpansionSettings = new WindOINV3.Controls.ExtendedListView(true);
			this.lblExpansionSettings = new DevComponents.DotNetBar.LabelX();
			this.dgvNetworkList = new System.Windows.Forms.DataGridView();
			this.btnClear = new DevComponents.DotNetBar.ButtonX();
			this.checkboxSpcifySlaveNoByDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.textboxSpcifySlaveNoByDevice = new WindOINV3.Global.WNVTextBoxControl();
			this.buttonSpcifySlaveNoByDevice = new DevComponents.DotNetBar.ButtonX();
			this.labelSlaveNoDeviceRange = new DevComponents.DotNetBar.LabelX();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.tabHostIFNetwork = new DevComponents.DotNetBar.TabItem(this.components);
			this.lblProtocol = new DevComponents.DotNetBar.LabelX();
			this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
			this.pnlSound = new System.Windows.Forms.Panel();
			this.rdbBeepSound = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.pnlMovOptions = new System.Windows.Forms.Panel();
			this.pnlLogoPicture = new System.Windows.Forms.Panel();
			this.chkLogoPicture = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.txtLogoPicture = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.btnStartPicImport = new DevComponents.DotNetBar.ButtonX();
			this.btnStartPicExport = new DevComponents.DotNetBar.ButtonX();
			this.rdbSoundFile = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblSoundID = new DevComponents.DotNetBar.LabelX();
			this.ipSoundID = new DevComponents.Editors.IntegerInput();
			this.btnSoundID = new DevComponents.DotNetBar.ButtonX();
			this.chkShowScriptError = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.grpBacklight = new System.Windows.Forms.GroupBox();
			this.lblTime2 = new DevComponents.DotNetBar.LabelX();
			this.chkHavleBrightness = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.ipTime2 = new DevComponents.Editors.IntegerInput();
			this.lblTime = new DevComponents.DotNetBar.LabelX();
			this.chkAutoOFF = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.ipTime = new DevComponents.Editors.IntegerInput();
			this.chkLightOnScrChange = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.txtControlByDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.txtUseSysAreaDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.txtFixPeriodDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.txtDisableDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.grpScreenNo = new System.Windows.Forms.GroupBox();
			this.ipDefaultScreen = new DevComponents.Editors.IntegerInput();
			this.rdoBCD = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.rdoBIN = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblDefaultScreen = new DevComponents.DotNetBar.LabelX();
			this.lblDevice4 = new DevComponents.DotNetBar.LabelX();
			this.lblDevice3 = new DevComponents.DotNetBar.LabelX();
			this.lblDevice2 = new DevComponents.DotNetBar.LabelX();
			this.cboStorageForNumber = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.lblStorageNumerical = new DevComponents.DotNetBar.LabelX();
			this.chkEnableGloveMode = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.grpBlinkingCycle = new System.Windows.Forms.GroupBox();
			this.rdo1_0 = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.rdo0_5 = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.btnDevice4 = new DevComponents.DotNetBar.ButtonX();
			this.chkDisableSwitch = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.ipTime3 = new DevComponents.Editors.IntegerInput();
			this.lblTime3 = new DevComponents.DotNetBar.LabelX();
			this.btnDevice3 = new DevComponents.DotNetBar.ButtonX();
			this.chkWriteValueFixPeriod = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkStartPartSync = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkUseDeviceCache = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblExecPeriodOfCtrlFunc = new DevComponents.DotNetBar.LabelX();
			this.ipExecPeriodCntrlFn = new DevComponents.Editors.IntegerInput();
			this.chkClearKeypadBit = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkUseSysArea3_4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.btnDevice2 = new DevComponents.DotNetBar.ButtonX();
			this.chkUseSystemArea = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.cboStorageForString = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.lblStorageMethodString = new DevComponents.DotNetBar.LabelX();
			this.chkStartFrmZero = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.cboLanguage = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.lblLanguage = new DevComponents.DotNetBar.LabelX();
			this.chkBatteryLow = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkEnable2PtPush = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkLargeFont = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkTouchSound = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkControlByDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.btnDevice1 = new DevComponents.DotNetBar.ButtonX();
			this.chkTouchSoundForMech = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkEnableMaintence = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblStartTime = new DevComponents.DotNetBar.LabelX();
			this.ipStartTime = new DevComponents.Editors.IntegerInput();
			this.tabSystem = new DevComponents.DotNetBar.TabItem(this.components);
			this.btnOk = new DevComponents.DotNetBar.ButtonX();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.tabScreenProperties = new DevComponents.DotNetBar.TabControl();
			this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
			this.gpPLCHost = new System.Windows.Forms.GroupBox();
			this.btnCommDriverExtSetting = new DevComponents.DotNetBar.ButtonX();
			this.ndParameter1 = new WNVNumericUpDownControl();
			this.ndParameter2 = new WNVNumericUpDownControl();
			this.ndParameter3 = new WNVNumericUpDownControl();
			this.ipRetryCycles = new System.Windows.Forms.NumericUpDown();
			this.cbRetryCycles = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.ipTimeOut = new System.Windows.Forms.NumericUpDown();
			this.ipTransmissionWait = new System.Windows.Forms.NumericUpDown();
			this.chkParameter4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblParameter4 = new DevComponents.DotNetBar.LabelX();
			this.lblParameter2 = new DevComponents.DotNetBar.LabelX();
			this.lblParameter3 = new DevComponents.DotNetBar.LabelX();
			this.chkEnablePassThrough = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkMonitorConnectionStatus = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.txtMonitorConnectionStatus = new WindOINV3.Global.WNVTextBoxControl();
			this.btnMonitorConnectionStatus = new DevComponents.DotNetBar.ButtonX();
			this.lblMonitorConnectionStatus = new DevComponents.DotNetBar.LabelX();
			this.lblParameter1 = new DevComponents.DotNetBar.LabelX();
			this.lblRetryCycles = new DevComponents.DotNetBar.LabelX();
			this.lblTransmissionWait = new DevComponents.DotNetBar.LabelX();
			this.lblTimeOut = new DevComponents.DotNetBar.LabelX();
			this.chkIgnoreCommunication = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.gpIgnoreCommunication = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.txtStatusDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.txtBatchMonitorDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.lblRangeError = new DevComponents.DotNetBar.LabelX();
			this.btnStatusDevice = new DevComponents.DotNetBar.ButtonX();
			this.ipNoMonitoredStation = new DevComponents.Editors.IntegerInput();
			this.lblStatusDevice = new DevComponents.DotNetBar.LabelX();
			this.lblNoMonitoredStations = new DevComponents.DotNetBar.LabelX();
			this.chkMonitoringError = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.btnBatchMonitorDevice = new DevComponents.DotNetBar.ButtonX();
			this.lblBatchMonitoring = new DevComponents.DotNetBar.LabelX();
			this.chkAutoRetry = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkDisplayErrorMsg = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblExternalCommunicationList = new DevComponents.DotNetBar.LabelX();
			this.txtConnection = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.lblConnection = new DevComponents.DotNetBar.LabelX();
			this.comboProtocol = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.cmbManufacturer = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.lstExternalCommunication = new WindOINV3.Controls.ExtendedListView(true);
			this.lblManufacturer = new DevComponents.DotNetBar.LabelX();
			this.tabHostIFDriver = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabControlPanel6 = new DevComponents.DotNetBar.TabControlPanel();
			this.btnUserCommClear = new DevComponents.DotNetBar.ButtonX();
			this.btnUserCommBrowse = new DevComponents.DotNetBar.ButtonX();
			this.panelUserCommand = new System.Windows.Forms.Panel();
			this.btnUserCommandAdd = new DevComponents.DotNetBar.ButtonX();
			this.btnUserCommandEdit = new DevComponents.DotNetBar.ButtonX();
			this.btnUserCommandCopy = new DevComponents.DotNetBar.ButtonX();
			this.btnUserCommandUp = new DevComponents.DotNetBar.ButtonX();
			this.btnUserCommandDown = new DevComponents.DotNetBar.ButtonX();
			this.btnUserCommandDelete = new DevComponents.DotNetBar.ButtonX();
			this.btnUserDataAdd = new DevComponents.DotNetBar.ButtonX();
			this.btnUserDataEdit = new DevComponents.DotNetBar.ButtonX();
			this.btnUserDataCopy = new DevComponents.DotNetBar.ButtonX();
			this.btnUserDataUp = new DevComponents.DotNetBar.ButtonX();
			this.btnUserDataDown = new DevComponents.DotNetBar.ButtonX();
			this.btnUserDataDelete = new DevComponents.DotNetBar.ButtonX();
			this.btnCopyUserProtocol = new DevComponents.DotNetBar.ButtonX();
			this.btnExpendUserCommand = new DevComponents.DotNetBar.ButtonX();
			this.panelUserData = new System.Windows.Forms.Panel();
			this.listViewDataList = new WindOINV3.Controls.ExtendedListView(true);
			this.lblUserDataList = new DevComponents.DotNetBar.LabelX();
			this.lblUserCommand = new DevComponents.DotNetBar.LabelX();
			this.lblLine1 = new DevComponents.DotNetBar.LabelX();
			this.lblLine2 = new DevComponents.DotNetBar.LabelX();
			this.listViewUserCommandList = new WindOINV3.Controls.ExtendedListView(true);
			this.grdUserCommunicationList = new DevComponents.DotNetBar.Controls.DataGridViewX();
			this.chkTXDRXD = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkInching = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblCommandCountText = new DevComponents.DotNetBar.LabelX();
			this.txtInput = new WindOINV3.Global.WNVTextBoxControl();
			this.ipReceivingTimeOut = new DevComponents.Editors.IntegerInput();
			this.ipInchingInterval = new DevComponents.Editors.IntegerInput();
			this.tabUserCommunication = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabControlPanel7 = new DevComponents.DotNetBar.TabControlPanel();
			this.ipXCordinate = new DevComponents.Editors.IntegerInput();
			this.ipYCordinate = new DevComponents.Editors.IntegerInput();
			this.lblYCordinates = new DevComponents.DotNetBar.LabelX();
			this.lblCordinates = new DevComponents.DotNetBar.LabelX();
			this.ipScreenNo = new DevComponents.Editors.IntegerInput();
			this.lblScreenNo = new DevComponents.DotNetBar.LabelX();
			this.chkOpenPopupWhenUSB = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkEnableUSBAutoRun = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.tabUSBFlashDrive = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabControlPanel8 = new DevComponents.DotNetBar.TabControlPanel();
			this.grpCompatibiltyWithPrevious = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.chkCalculate16Bit = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkHandleLogicOptions = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblScriptTrigger = new DevComponents.DotNetBar.LabelX();
			this.chkUseTheSameOILinkCommunication = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblCommunication = new DevComponents.DotNetBar.LabelX();
			this.chkAlignTheTextArea = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkWriteNullAsEndWhenDigitsMax = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkExpandDisplayAreaForPartOnTop = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkUseWindows1252ForANSI = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkUseWindows1258ForVietnamese = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblParts = new DevComponents.DotNetBar.LabelX();
			this.grpCompatibilityWithHG1B = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.chkKeepTimerStatus = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblTimer = new DevComponents.DotNetBar.LabelX();
			this.chkConvertNullCode = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkIgnoreLFCode = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblMessageDisplay = new DevComponents.DotNetBar.LabelX();
			this.chkDivideFloatingData = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkCompatibleWithHG1B = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblNumaricalInput = new DevComponents.DotNetBar.LabelX();
			this.lblWordButton = new DevComponents.DotNetBar.LabelX();
			this.tabCompatibilty = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabControlPanel9 = new DevComponents.DotNetBar.TabControlPanel();
			this.numPortNO = new DevComponents.Editors.IntegerInput();
			this.numExceutionInterface = new DevComponents.Editors.IntegerInput();
			this.lblPortNoWebServer = new DevComponents.DotNetBar.LabelX();
			this.lblExcecuteInterface = new DevComponents.DotNetBar.LabelX();
			this.rbDisable = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.rbRemoteMonitorOnly = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.rbRemoteControlAndMonitor = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkGoBackToHomepage = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.grpValueDevice = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.rbDeviceAddress = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.rbValue = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.numMinutes = new DevComponents.Editors.IntegerInput();
			this.lblMinutes = new DevComponents.DotNetBar.LabelX();
			this.txtDeviceAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.btnDeviceAddress = new DevComponents.DotNetBar.ButtonX();
			this.chkUseCustomWebPage = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.cmbDefaultShowingPage = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.lblDefaultShowingPage = new DevComponents.DotNetBar.LabelX();
			this.chkUseSystemWebPage = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkShowGotoScreenTool = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.tabWebServer = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabControlPanel11 = new DevComponents.DotNetBar.TabControlPanel();
			this.lblPortNoFtpServer = new DevComponents.DotNetBar.LabelX();
			this.chkenableFunction = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.numPortNoForFtpServer = new DevComponents.Editors.IntegerInput();
			this.lblInactivityTimeout = new DevComponents.DotNetBar.LabelX();
			this.rbValueFtpServer = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.numMinutesFtpServer = new DevComponents.Editors.IntegerInput();
			this.lblMinutesFtpServer = new DevComponents.DotNetBar.LabelX();
			this.rbDeviceAddressFtpServer = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.txtDeviceAddressFtpServer = new WindOINV3.Global.WNVTextBoxControl();
			this.btnDeviceAddressFtpServer = new DevComponents.DotNetBar.ButtonX();
			this.chkSpecifyTarget = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.comSpecifyTarget = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.lblLocation = new DevComponents.DotNetBar.LabelX();
			this.txtLocation = new WindOINV3.Global.WNVTextBoxControl();
			this.tabFtpServer = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabControlPanel10 = new DevComponents.DotNetBar.TabControlPanel();
			this.chkUseCyclicScript = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.btnWLRExpansionModule = new DevComponents.DotNetBar.ButtonX();
			this.tabExpansionModule = new DevComponents.DotNetBar.TabItem(this.components);
			this.lblScriptID = new DevComponents.DotNetBar.LabelX();
			this.ipScriptID = new DevComponents.Editors.IntegerInput();
			this.btnScriptID = new DevComponents.DotNetBar.ButtonX();
			this.lblScriptName = new DevComponents.DotNetBar.LabelX();
			this.txtScriptName = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.lblExecutionInterval = new DevComponents.DotNetBar.LabelX();
			this.ipExecutionInterval = new DevComponents.Editors.IntegerInput();
			this.lblMsec = new DevComponents.DotNetBar.LabelX();
			this.lblNote = new DevComponents.DotNetBar.LabelX();
			this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabItem4 = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
			this.lblSystem = new DevComponents.DotNetBar.LabelX();
			this.chkInsertBlankRowForCSVFile = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblFTPServer = new DevComponents.DotNetBar.LabelX();
			this.chkTranFilesToSubfoDirAftCreSubfoDir = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblSystemTab = new DevComponents.DotNetBar.LabelX();
			this.lblStorageForControlDeviceNumber = new DevComponents.DotNetBar.LabelX();
			this.cboStorageForControlDeviceNumber = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.chkTXTManaAlign = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.pnlDNSServer = new System.Windows.Forms.Panel();
			this.pnlConnectSpeed = new System.Windows.Forms.Panel();
			this.ip32bit = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.lbl32bit = new DevComponents.DotNetBar.LabelX();
			this.pnlIpAndDns = new System.Windows.Forms.Panel();
			this.lblIp = new DevComponents.DotNetBar.LabelX();
			this.lblLineIpSettings = new System.Windows.Forms.Label();
			this.lblLineDNSSettings = new System.Windows.Forms.Label();
			this.lblNds = new DevComponents.DotNetBar.LabelX();
			this.lblForbidMaintenence = new DevComponents.DotNetBar.LabelX();
			this.ipAlternateDNSServer = new GartaVan.Controls.IPAddressControlLib.IPAddressControl();
			this.ipPreferredDNSServer = new GartaVan.Controls.IPAddressControlLib.IPAddressControl();
			this.lblAlternateDNSServer = new DevComponents.DotNetBar.LabelX();
			this.lblPreferredDNSServer = new DevComponents.DotNetBar.LabelX();
			this.rdDNSIPAddressAuto = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.rdUseDNSIPAddress = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkOnShowProcessError = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblLineConnectSpeed = new System.Windows.Forms.Label();
			this.lblConnectSpeedTitle = new DevComponents.DotNetBar.LabelX();
			this.lblConnectSpeedTips = new DevComponents.DotNetBar.LabelX();
			this.rdConnectSpeedChanged = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.rdConnectSpeedDefault = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.wifiControlForUSBA = new WindOINV3.DialogManager.UserControls.ProjectSetting.WifiControls();
			this.wifiControlForUSBB = new WindOINV3.DialogManager.UserControls.ProjectSetting.WifiControls();
			this.pnlIpAndDns.SuspendLayout();
			this.tabControlPanel2.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ipMicroOIPortNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ipTargetPortNo)).BeginInit();
			this.tabControlPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvNetworkList)).BeginInit();
			this.tabControlPanel1.SuspendLayout();
			this.pnlSound.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ipSoundID)).BeginInit();
			this.pnlSound.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ipSoundID)).BeginInit();
			this.grpBacklight.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ipTime2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ipTime)).BeginInit();
			this.grpScreenNo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ipDefaultScreen)).BeginInit();
			this.grpBlinkingCycle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ipTime3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ipExecPeriodCntrlFn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ipStartTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabScreenProperties)).BeginInit();
			this.tabScreenProperties.SuspendLayout();
			this.tabControlPanel3.SuspendLayout();
			this.gpPLCHost.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ndParameter1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ndParameter2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ndParameter3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ipRetryCycles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ipTimeOut)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ipTransmissionWait)).BeginInit();
			this.gpIgnoreCommunication.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ipNoMonitoredStation)).BeginInit();
			this.tabControlPanel6.SuspendLayout();
			this.panelUserCommand.SuspendLayout();
			this.panelUserData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdUserCommunicationList)).BeginInit();
			this.tabControlPanel7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ipXCordinate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ipYCordinate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ipScreenNo)).BeginInit();
			this.tabControlPanel8.SuspendLayout();
			this.grpCompatibiltyWithPrevious.SuspendLayout();
			this.grpCompatibilityWithHG1B.SuspendLayout();
			this.tabControlPanel9.SuspendLayout();
			this.grpValueDevice.SuspendLayout();
			this.tabControlPanel11.SuspendLayout();
			this.tabControlPanel10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ipScriptID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ipExecutionInterval)).BeginInit();
			this.pnlDNSServer.SuspendLayout();
			this.pnlConnectSpeed.SuspendLayout();
			this.SuspendLayout();
			//
			// tabControlPanel2
			//
			this.tabControlPanel2.Controls.Add(this.lblTargetLine);
			this.tabControlPanel2.Controls.Add(this.groupBox2);
			this.tabControlPanel2.Controls.Add(this.lblInterfaceConfig);
			this.tabControlPanel2.Controls.Add(this.lstInterfaceCofigList);
			this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanel2.Location = new System.Drawing.Point(0, 24);
			this.tabControlPanel2.Name = "tabControlPanel2";
			this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanel2.Size = new System.Drawing.Size(893, 576);
			this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
			this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
			this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
			this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
			this.tabControlPanel2.Style.GradientAngle = 90;
			this.tabControlPanel2.TabIndex = 2;
			this.tabControlPanel2.TabItem = this.tabCommInterface;
			//
			// lblTargetLine
			//
			this.lblTargetLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblTargetLine.Location = new System.Drawing.Point(441, 97);
			this.lblTargetLine.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblTargetLine.Name = "lblTargetLine";
			this.lblTargetLine.Size = new System.Drawing.Size(400, 2);
			this.lblTargetLine.TabIndex = 90;
			//
			// groupBox2
			//
			this.groupBox2.Controls.Add(this.pnlIpAndDns);
			this.groupBox2.Controls.Add(this.txtTargetChangeIPPort);
			this.groupBox2.Controls.Add(this.lblDataBits);
			this.groupBox2.Controls.Add(this.lblSerialInterface);
			this.groupBox2.Controls.Add(this.ipMicroOIPortNo);
			this.groupBox2.Controls.Add(this.lblMicroOIPortNo);
			this.groupBox2.Controls.Add(this.lblMicroOILine);
			this.groupBox2.Controls.Add(this.lblOperationMode);
			this.groupBox2.Controls.Add(this.lblCommProtocol);
			this.groupBox2.Controls.Add(this.btnDefault);
			this.groupBox2.Controls.Add(this.lblBaudRate);
			this.groupBox2.Controls.Add(this.cmbProtocol);
			this.groupBox2.Controls.Add(this.cmbFlowControl);
			this.groupBox2.Controls.Add(this.cmbSerialInterface);
			this.groupBox2.Controls.Add(this.cmbDataBits);
			this.groupBox2.Controls.Add(this.cmbStopBit);
			this.groupBox2.Controls.Add(this.lblMicroOI);
			this.groupBox2.Controls.Add(this.ipAddressTarget);
			this.groupBox2.Controls.Add(this.lblStopBits);
			this.groupBox2.Controls.Add(this.lblParity);
			this.groupBox2.Controls.Add(this.cmbParityBit);
			this.groupBox2.Controls.Add(this.lblTargetIPAddress);
			this.groupBox2.Controls.Add(this.ipTargetPortNo);
			this.groupBox2.Controls.Add(this.lblTargetPortNo);
			this.groupBox2.Controls.Add(this.lblFlowControl);
			this.groupBox2.Controls.Add(this.chkTargetChangeIPPort);
			this.groupBox2.Controls.Add(this.btnTargetChangeIPPort);
			this.groupBox2.Controls.Add(this.cmbOperationMode);
			this.groupBox2.Controls.Add(this.cmbBaudRate);
			this.groupBox2.Controls.Add(this.lblTarget);
			this.groupBox2.Controls.Add(this.wifiControlForUSBA);
			this.groupBox2.Controls.Add(this.wifiControlForUSBB);
			this.groupBox2.ForeColor = System.Drawing.Color.Black;
			this.groupBox2.Location = new System.Drawing.Point(355, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(515, 486);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Tag = "TXT=WNV_INTERFACE_SETTING_50";
			this.groupBox2.Text = "Interface Settings";
			//
			// pnlIpAndDns
			//
			this.pnlIpAndDns.Controls.Add(this.pnlDNSServer);
			this.pnlIpAndDns.Controls.Add(this.pnlConnectSpeed);
			this.lblIp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblIp.Location = new System.Drawing.Point(8, 12);
			this.lblIp.Margin = new System.Windows.Forms.Padding(2);
			this.lblIp.Name = "lblIp";
			this.lblIp.Size = new System.Drawing.Size(76, 19);
			this.lblIp.TabIndex = 113;
			this.lblIp.Tag = "TXT=WNV_ETHERNET_IP_SETTINGS_50";
			this.lblIp.Text = "IP Settings";
			this.lblLineIpSettings.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLineIpSettings.Location = new System.Drawing.Point(84, 21);
			this.lblLineIpSettings.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblLineIpSettings.Name = "label1";
			this.lblLineIpSettings.Size = new System.Drawing.Size(400, 2);
			this.lblLineIpSettings.TabIndex = 91;
			this.lblLineDNSSettings.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLineDNSSettings.Location = new System.Drawing.Point(93, 225);
			this.lblLineDNSSettings.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblLineDNSSettings.Name = "label2";
			this.lblLineDNSSettings.Size = new System.Drawing.Size(400, 2);
			this.lblLineDNSSettings.TabIndex = 114;
			this.lblLineConnectSpeed.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLineConnectSpeed.Location = new System.Drawing.Point(98, 10);
			this.lblLineConnectSpeed.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblLineConnectSpeed.Name = "lblLineConnectSpeed";
			this.lblLineConnectSpeed.Size = new System.Drawing.Size(400, 2);
			this.lblLineConnectSpeed.TabIndex = 146;
			this.lblNds.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblNds.Location = new System.Drawing.Point(12, 216);
			this.lblNds.Margin = new System.Windows.Forms.Padding(2);
			this.lblNds.Name = "lblNds";
			this.lblNds.Size = new System.Drawing.Size(78, 19);
			this.lblNds.TabIndex = 115;
			this.lblNds.Tag = "TXT=WNV_ETHERNET_DNS_SETTINGS_50";
			this.lblNds.Text = "DNS Settings";
			this.lblForbidMaintenence.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblForbidMaintenence.WordWrap = true;
			this.lblForbidMaintenence.Location = new System.Drawing.Point(36, 207);
			this.lblForbidMaintenence.Margin = new System.Windows.Forms.Padding(2);
			this.lblForbidMaintenence.Name = "lblForbidMaintenence";
			this.lblForbidMaintenence.Size = new System.Drawing.Size(445, 36);
			this.lblForbidMaintenence.TabIndex = 115;
			this.lblForbidMaintenence.Tag = "TXT=WNV_FORBIDMAINTENANCE_MESSAGE_50";
			this.lblForbidMaintenence.Text = "Please make sure you fully understand that enabling this setting will restrict a" +
				"ccess from the outside, such as disabling downloads.";
			this.lblForbidMaintenence.Visible = false;
			this.lblConnectSpeedTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblConnectSpeedTitle.Location = new System.Drawing.Point(12, 0);
			this.lblConnectSpeedTitle.Margin = new System.Windows.Forms.Padding(2);
			this.lblConnectSpeedTitle.Name = "lblConnectSpeedTitle";
			this.lblConnectSpeedTitle.Size = new System.Drawing.Size(80, 19);
			this.lblConnectSpeedTitle.TabIndex = 147;
			this.lblConnectSpeedTitle.Tag = "TXT=WNV_ETHERNET_CONNECT_SPEED_LABEL_50";
			this.lblConnectSpeedTitle.Text = "Connect Speed";
			this.lblConnectSpeedTips.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblConnectSpeedTips.Location = new System.Drawing.Point(21, 55);
			this.lblConnectSpeedTips.Margin = new System.Windows.Forms.Padding(2);
			this.lblConnectSpeedTips.Name = "lblConnectSpeedTips";
			this.lblConnectSpeedTips.Size = new System.Drawing.Size(500, 60);
			this.lblConnectSpeedTips.TabIndex = 151;
			this.lblConnectSpeedTips.Tag = "TXT=WNV_ETHERNET_CONNECT_SPEED_TIPS_50";
			this.lblConnectSpeedTips.Text = "Connect speed tips1";
			//
			// ipAlternateDNSServer
			//
			this.ipAlternateDNSServer.BackColor = System.Drawing.SystemColors.Window;
			this.ipAlternateDNSServer.Location = new System.Drawing.Point(189, 314);
			this.ipAlternateDNSServer.MinimumSize = new System.Drawing.Size(118, 21);
			this.ipAlternateDNSServer.Name = "ipAddressControl1";
			this.ipAlternateDNSServer.ReadOnly = false;
			this.ipAlternateDNSServer.Size = new System.Drawing.Size(118, 21);
			this.ipAlternateDNSServer.TabIndex = 15;
			//
			// ipPreferredDNSServer
			//
			this.ipPreferredDNSServer.BackColor = System.Drawing.SystemColors.Window;
			this.ipPreferredDNSServer.Location = new System.Drawing.Point(189, 287);
			this.ipPreferredDNSServer.MinimumSize = new System.Drawing.Size(118, 21);
			this.ipPreferredDNSServer.Name = "ipAddressControl2";
			this.ipPreferredDNSServer.ReadOnly = false;
			this.ipPreferredDNSServer.Size = new System.Drawing.Size(118, 21);
			this.ipPreferredDNSServer.TabIndex = 13;
			//
			// lblAlternateDNSServer
			//
			this.lblAlternateDNSServer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblAlternateDNSServer.Location = new System.Drawing.Point(40, 315);
			this.lblAlternateDNSServer.Name = "lblAlternateDNSServer";
			this.lblAlternateDNSServer.Size = new System.Drawing.Size(134, 19);
			this.lblAlternateDNSServer.TabIndex = 14;
			this.lblAlternateDNSServer.Tag = "TXT=WNV_ETHERNET_ALTERNATE_DNS_SERVER_50";
			this.lblAlternateDNSServer.Text = "Preferred DNS Server:";
			//
			// lblPreferredDNSServer
			//
			this.lblPreferredDNSServer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblPreferredDNSServer.Location = new System.Drawing.Point(40, 288);
			this.lblPreferredDNSServer.Name = "lblPreferredDNSServer";
			this.lblPreferredDNSServer.Size = new System.Drawing.Size(134, 19);
			this.lblPreferredDNSServer.TabIndex = 12;
			this.lblPreferredDNSServer.Tag = "TXT=WNV_ETHERNET_PREFERRED_DNS_SERVER_50";
			this.lblPreferredDNSServer.Text = "Alternate DNS Server:";
			//
			// rdDNSIPAddressAuto
			//
			this.rdDNSIPAddressAuto.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rdDNSIPAddressAuto.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.rdDNSIPAddressAuto.Location = new System.Drawing.Point(9, 4);
			this.rdDNSIPAddressAuto.Margin = new System.Windows.Forms.Padding(2);
			this.rdDNSIPAddressAuto.Name = "rdDNSAuto";
			this.rdDNSIPAddressAuto.Size = new System.Drawing.Size(324, 17);
			this.rdDNSIPAddressAuto.TabIndex = 0;
			this.rdDNSIPAddressAuto.Tag = "TXT=WNV_ETHERNET_DNS_DHCP_50";
			this.rdDNSIPAddressAuto.Text = "Obtain DNS Server Address Automatically (DHCP)";
			//
			// rdUseDNSIPAddress
			//
			this.rdUseDNSIPAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rdUseDNSIPAddress.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.rdUseDNSIPAddress.Location = new System.Drawing.Point(9, 27);
			this.rdUseDNSIPAddress.Margin = new System.Windows.Forms.Padding(2);
			this.rdUseDNSIPAddress.Name = "rdUseDNS";
			this.rdUseDNSIPAddress.Size = new System.Drawing.Size(324, 17);
			this.rdUseDNSIPAddress.TabIndex = 1;
			this.rdUseDNSIPAddress.TabStop = false;
			this.rdUseDNSIPAddress.Tag = "TXT=WNV_ETHERNET_USE_DNS_50";
			this.rdUseDNSIPAddress.Text = "'Use the Following DNS Server Addresses";
			//
			// rdConnectSpeedDefault
			//
			this.rdConnectSpeedDefault.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rdConnectSpeedDefault.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.rdConnectSpeedDefault.Location = new System.Drawing.Point(21, 24);
			this.rdConnectSpeedDefault.Margin = new System.Windows.Forms.Padding(2);
			this.rdConnectSpeedDefault.Name = "rdConnectSpeedDefault";
			this.rdConnectSpeedDefault.Size = new System.Drawing.Size(324, 17);
			this.rdConnectSpeedDefault.TabIndex = 149;
			this.rdConnectSpeedDefault.TabStop = false;
			this.rdConnectSpeedDefault.Tag = "TXT=WNV_ETHERNET_CONNECT_SPEED_10MBPS_50";
			this.rdConnectSpeedDefault.Text = "Keep HG1P Ethernet Setting";
			//
			// rdConnectSpeedChanged
			//
			this.rdConnectSpeedChanged.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rdConnectSpeedChanged.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.rdConnectSpeedChanged.Location = new System.Drawing.Point(21, 46);
			this.rdConnectSpeedChanged.Margin = new System.Windows.Forms.Padding(2);
			this.rdConnectSpeedChanged.Name = "rdConnectSpeedChanged";
			this.rdConnectSpeedChanged.Size = new System.Drawing.Size(324, 17);
			this.rdConnectSpeedChanged.TabIndex = 148;
			this.rdConnectSpeedChanged.TabStop = false;
			this.rdConnectSpeedChanged.Tag = "TXT=WNV_ETHERNET_CONNECT_SPEED_100/10MBPS_50";
			this.rdConnectSpeedChanged.Text = "Change HG1P Ethernet Setting";
			//
			// txtTargetChangeIPPort
			//
			this.txtTargetChangeIPPort.Border.Class = "TextBoxBorder";
			this.txtTargetChangeIPPort.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtTargetChangeIPPort.Location = new System.Drawing.Point(48, 177);
			this.txtTargetChangeIPPort.Name = "txtTargetChangeIPPort";
			this.txtTargetChangeIPPort.Size = new System.Drawing.Size(200, 21);
			this.txtTargetChangeIPPort.TabIndex = 111;
			//
			// lblDataBits
			//
			this.lblDataBits.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblDataBits.Location = new System.Drawing.Point(16, 76);
			this.lblDataBits.Name = "lblDataBits";
			this.lblDataBits.Size = new System.Drawing.Size(86, 19);
			this.lblDataBits.TabIndex = 7;
			this.lblDataBits.Tag = "TXT=WNV_DATABITS_50";
			this.lblDataBits.Text = "Data B&its:";
			//
			// lblSerialInterface
			//
			this.lblSerialInterface.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblSerialInterface.Location = new System.Drawing.Point(16, 184);
			this.lblSerialInterface.Name = "lblSerialInterface";
			this.lblSerialInterface.Size = new System.Drawing.Size(145, 19);
			this.lblSerialInterface.TabIndex = 15;
			this.lblSerialInterface.Tag = "TXT=WNV_SERIALINTERFACE_50";
			this.lblSerialInterface.Text = "Se&rial Interface:";
			//
			// ipMicroOIPortNo
			//
			this.ipMicroOIPortNo.BackgroundStyle.Class = "DateTimeInputBackground";
			this.ipMicroOIPortNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ipMicroOIPortNo.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.ipMicroOIPortNo.Location = new System.Drawing.Point(181, 231);
			this.ipMicroOIPortNo.Margin = new System.Windows.Forms.Padding(2);
			this.ipMicroOIPortNo.MaxValue = 65535;
			this.ipMicroOIPortNo.MinValue = 0;
			this.ipMicroOIPortNo.Name = "ipMicroOIPortNo";
			this.ipMicroOIPortNo.ShowUpDown = true;
			this.ipMicroOIPortNo.Size = new System.Drawing.Size(70, 21);
			this.ipMicroOIPortNo.TabIndex = 115;
			//
			// lblMicroOIPortNo
			//
			this.lblMicroOIPortNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblMicroOIPortNo.Location = new System.Drawing.Point(32, 232);
			this.lblMicroOIPortNo.Margin = new System.Windows.Forms.Padding(2);
			this.lblMicroOIPortNo.Name = "lblMicroOIPortNo";
			this.lblMicroOIPortNo.Size = new System.Drawing.Size(86, 19);
			this.lblMicroOIPortNo.TabIndex = 114;
			this.lblMicroOIPortNo.Tag = "TXT=WNV_COMM_PORTNO_50";
			this.lblMicroOIPortNo.Text = "&Port Number:";
			//
			// lblMicroOILine
			//
			this.lblMicroOILine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblMicroOILine.Location = new System.Drawing.Point(93, 218);
			this.lblMicroOILine.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblMicroOILine.Name = "lblMicroOILine";
			this.lblMicroOILine.Size = new System.Drawing.Size(400, 2);
			this.lblMicroOILine.TabIndex = 91;
			//
			// lblOperationMode
			//
			this.lblOperationMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblOperationMode.Location = new System.Drawing.Point(16, 49);
			this.lblOperationMode.Margin = new System.Windows.Forms.Padding(2);
			this.lblOperationMode.Name = "lblOperationMode";
			this.lblOperationMode.Size = new System.Drawing.Size(100, 19);
			this.lblOperationMode.TabIndex = 103;
			this.lblOperationMode.Tag = "TXT=WNV_COMM_OPERATION_MODE_50";
			this.lblOperationMode.Text = "Opeation Mode:";
			//
			// lblCommProtocol
			//
			this.lblCommProtocol.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblCommProtocol.Location = new System.Drawing.Point(16, 22);
			this.lblCommProtocol.Name = "lblCommProtocol";
			this.lblCommProtocol.Size = new System.Drawing.Size(71, 19);
			this.lblCommProtocol.TabIndex = 3;
			this.lblCommProtocol.Tag = "TXT=WNV_COMMFUNCTION_50";
			this.lblCommProtocol.Text = "Function:";
			//
			// btnDefault
			//
			this.btnDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnDefault.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnDefault.Location = new System.Drawing.Point(417, 450);
			this.btnDefault.Name = "btnDefault";
			this.btnDefault.Size = new System.Drawing.Size(80, 24);
			this.btnDefault.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.btnDefault.TabIndex = 26;
			this.btnDefault.Tag = "TXT=WNV_DEFAULT_50";
			this.btnDefault.Text = "Default";
			this.btnDefault.ThemeAware = true;
			//
			// lblBaudRate
			//
			this.lblBaudRate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblBaudRate.Location = new System.Drawing.Point(16, 49);
			this.lblBaudRate.Name = "lblBaudRate";
			this.lblBaudRate.Size = new System.Drawing.Size(145, 19);
			this.lblBaudRate.TabIndex = 5;
			this.lblBaudRate.Tag = "TXT=WNV_BAUDRATE_50";
			this.lblBaudRate.Text = "Baud Rate:";
			//
			// cmbProtocol
			//
			this.cmbProtocol.DisplayMember = "Text";
			this.cmbProtocol.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbProtocol.DropDownHeight = 170;
			this.cmbProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbProtocol.FormattingEnabled = true;
			this.cmbProtocol.IntegralHeight = false;
			this.cmbProtocol.ItemHeight = 15;
			this.cmbProtocol.Location = new System.Drawing.Point(181, 21);
			this.cmbProtocol.Name = "cmbProtocol";
			this.cmbProtocol.Size = new System.Drawing.Size(220, 21);
			this.cmbProtocol.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.cmbProtocol.TabIndex = 4;
			//
			// cmbFlowControl
			//
			this.cmbFlowControl.DisplayMember = "Text";
			this.cmbFlowControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbFlowControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFlowControl.FormattingEnabled = true;
			this.cmbFlowControl.ItemHeight = 15;
			this.cmbFlowControl.Location = new System.Drawing.Point(181, 156);
			this.cmbFlowControl.Name = "cmbFlowControl";
			this.cmbFlowControl.Size = new System.Drawing.Size(220, 21);
			this.cmbFlowControl.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.cmbFlowControl.TabIndex = 14;
			//
			// cmbSerialInterface
			//
			this.cmbSerialInterface.DisplayMember = "Text";
			this.cmbSerialInterface.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbSerialInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSerialInterface.FormattingEnabled = true;
			this.cmbSerialInterface.ItemHeight = 15;
			this.cmbSerialInterface.Location = new System.Drawing.Point(181, 183);
			this.cmbSerialInterface.Name = "cmbSerialInterface";
			this.cmbSerialInterface.Size = new System.Drawing.Size(220, 21);
			this.cmbSerialInterface.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.cmbSerialInterface.TabIndex = 16;
			//
			// cmbDataBits
			//
			this.cmbDataBits.DisplayMember = "Text";
			this.cmbDataBits.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDataBits.FormattingEnabled = true;
			this.cmbDataBits.ItemHeight = 15;
			this.cmbDataBits.Location = new System.Drawing.Point(181, 75);
			this.cmbDataBits.Name = "cmbDataBits";
			this.cmbDataBits.Size = new System.Drawing.Size(220, 21);
			this.cmbDataBits.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.cmbDataBits.TabIndex = 8;
			//
			// cmbStopBit
			//
			this.cmbStopBit.DisplayMember = "Text";
			this.cmbStopBit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStopBit.FormattingEnabled = true;
			this.cmbStopBit.ItemHeight = 15;
			this.cmbStopBit.Location = new System.Drawing.Point(181, 102);
			this.cmbStopBit.Name = "cmbStopBit";
			this.cmbStopBit.Size = new System.Drawing.Size(220, 21);
			this.cmbStopBit.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.cmbStopBit.TabIndex = 10;
			//
			// lblMicroOI
			//
			this.lblMicroOI.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblMicroOI.Location = new System.Drawing.Point(16, 209);
			this.lblMicroOI.Margin = new System.Windows.Forms.Padding(2);
			this.lblMicroOI.Name = "lblMicroOI";
			this.lblMicroOI.Size = new System.Drawing.Size(59, 19);
			this.lblMicroOI.TabIndex = 113;
			this.lblMicroOI.Tag = "TXT=WNV_COMM_MICRO_OI_50";
			this.lblMicroOI.Text = "MICRO/I";
			//
			// rdIPAddressAuto
			//
			this.rdIPAddressAuto.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
			this.InitializeComponentPart5();
			this.InitializeComponentPart6();
			this.InitializeComponentPart7();
		}

		#endregion
	}
}
