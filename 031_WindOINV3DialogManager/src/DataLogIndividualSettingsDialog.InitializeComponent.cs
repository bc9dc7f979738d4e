using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    partial class DataLogIndividualSettingsDialog
    {
        #region Member


        #endregion

        #region "Windows Form Designer generated code"

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataLogIndividualSettingsDialog));
            this.ldlDevice = new DevComponents.DotNetBar.LabelX();
            this.radioDisable = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radioEnable = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtBoxDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.radioEventWord = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radioEventBit = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radioFixedPeriod = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblTime = new DevComponents.DotNetBar.LabelX();
            this.lblReportDevice2 = new DevComponents.DotNetBar.LabelX();
            this.intInputTimeSec = new DevComponents.Editors.IntegerInput();
            this.txtBoxReportDevice2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnReportDevice2 = new DevComponents.DotNetBar.ButtonX();
            this.txtClearLogData = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnClearLogData = new DevComponents.DotNetBar.ButtonX();
            this.chkBoxReadingStatus = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnReadingStatus = new DevComponents.DotNetBar.ButtonX();
            this.lblThreshold2 = new DevComponents.DotNetBar.LabelX();
            this.intInputThreshold2 = new DevComponents.Editors.IntegerInput();
            this.chkBoxMonitorSpaceUsed = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkBoxReportWhenSpaceUsed = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtBoxMonitorSpaceUsed = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtBoxReportDevice1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.flowLayoutPanelClearLogData = new System.Windows.Forms.FlowLayoutPanel();
            this.chkBoxClearLogData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_tabControlDataLogSetting = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.pnlOutPutItems = new System.Windows.Forms.Panel();
            this.lblOutputItems = new DevComponents.DotNetBar.LabelX();
            this.lblOutputItemsLine = new System.Windows.Forms.Label();
            this.chkHeader = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkLable = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSamplingTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblTextID = new DevComponents.DotNetBar.LabelX();
            this.lblTitle = new DevComponents.DotNetBar.LabelX();
            this.chkWebpage = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblTotalWords = new DevComponents.DotNetBar.LabelX();
            this.dataSettingsDataGridView = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTextID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTextReadonly = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLabel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTopDeviceAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWords = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOutputSample = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblDataSettingsLine = new System.Windows.Forms.Label();
            this.txtBoxTitleReadonly = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblDataSettings = new DevComponents.DotNetBar.LabelX();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.intInputTextID = new DevComponents.Editors.IntegerInput();
            this.btnEdit = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnTextManager = new DevComponents.DotNetBar.ButtonX();
            this.btnUp = new DevComponents.DotNetBar.ButtonX();
            this.btnDown = new DevComponents.DotNetBar.ButtonX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.chkBoxUseTextManager = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtBoxTitle = new WindOINV3.Global.WNVTextBoxControl();
            this.tbItemData = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
            this.grpPanelLogFunction = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblChannelName = new DevComponents.DotNetBar.LabelX();
            this.txtBoxMonitorNoOfStoredData = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnMonitorSpaceUsed = new DevComponents.DotNetBar.ButtonX();
            this.lblReportDevice1 = new DevComponents.DotNetBar.LabelX();
            this.btnReportDevice1 = new DevComponents.DotNetBar.ButtonX();
            this.lblThreshold1 = new DevComponents.DotNetBar.LabelX();
            this.intInputThreshold1 = new DevComponents.Editors.IntegerInput();
            this.chkBoxMonitorNoOfStoredData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkBoxReportWhenNoOFData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpPanelSamplingMethod = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cbDataSizeTwo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblDataSizeTwo = new DevComponents.DotNetBar.LabelX();
            this.lblSec = new DevComponents.DotNetBar.LabelX();
            this.btnDevice = new DevComponents.DotNetBar.ButtonX();
            this.btnMonitorNoOfStoredData = new DevComponents.DotNetBar.ButtonX();
            this.txtChannelName = new WindOINV3.Global.WNVTextBoxControl();
            this.txtReadingStatus = new WindOINV3.Global.WNVTextBoxControl();
            this.tbItemGeneral = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.lblStoreFilePathOfCsvFileForRealTime = new DevComponents.DotNetBar.LabelX();
            this.lblStoreFilePathOfCsvFileForBatch = new DevComponents.DotNetBar.LabelX();
            this.txtStoreFilePathOfCsvFileForRealTime = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnStoreFilePathOfCsvFileForRealTime = new DevComponents.DotNetBar.ButtonX();
            this.chkStoreFilePathOfCsvFileForRealTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtStoreFilePathOfCsvFileForBatch = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnStoreFilePathOfCsvFileForBatch = new DevComponents.DotNetBar.ButtonX();
            this.chkStoreFilePathOfCsvFileForBatch = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblLineChartFileName = new DevComponents.DotNetBar.LabelX();
            this.chkLineChartData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtRealTimeOutput = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtBoxRealTimeFileNameDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSpecifyFileNameByValueOfDeviceRealTime = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtBoxFileNameDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSpecifyFileNameByValueOfDeviceBatch = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtBoxTriggerDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkMaximumOfFileNumberRealTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnRealTimeOutput = new DevComponents.DotNetBar.ButtonX();
            this.chkRealTimeOutput = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cmbAddTimeStampRealTime = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblAddTimeStampRealTime = new DevComponents.DotNetBar.LabelX();
            this.btnSpecifyFileNameByValueOfDeviceRealTime = new DevComponents.DotNetBar.ButtonX();
            this.chkSpecifyFileNameByValueOfDeviceRealTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblCSVFileExtensionRealTime = new DevComponents.DotNetBar.LabelX();
            this.cmbAddTimeStampBatch = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblAddTimeStampBatch = new DevComponents.DotNetBar.LabelX();
            this.chkMaximumOfFileNumberBatch = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.intInputCheckMaximumOfFileNumberBatch = new DevComponents.Editors.IntegerInput();
            this.btnSpecifyFileNameByValueOfDeviceBatch = new DevComponents.DotNetBar.ButtonX();
            this.chkSpecifyFileNameByValueOfDeviceBatch = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblCSVFileExtensionBatch = new DevComponents.DotNetBar.LabelX();
            this.chkBoxRealTimeAddDeviceData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnRealTimeFileNameDevice = new DevComponents.DotNetBar.ButtonX();
            this.lblRealTimeFilename = new DevComponents.DotNetBar.LabelX();
            this.chkBoxAddDeviceData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnFileNameDevice = new DevComponents.DotNetBar.ButtonX();
            this.chkBoxRealTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblBatchFileName = new DevComponents.DotNetBar.LabelX();
            this.chkBoxBatch = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnTriggerDevice = new DevComponents.DotNetBar.ButtonX();
            this.lblTriggerDevice = new DevComponents.DotNetBar.LabelX();
            this.intInputCheckMaximumOfFileNumberRealTime = new DevComponents.Editors.IntegerInput();
            this.txtRealTimeFileName = new WindOINV3.Global.WNVTextBoxControl();
            this.txtBatchFileName = new WindOINV3.Global.WNVTextBoxControl();
            this.tbItemMemoryCardOutput = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.txtBoxDestinationDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblDestinationDevice = new DevComponents.DotNetBar.LabelX();
            this.grpPanelTargetData = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtBoxStartNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtBoxEndNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.intInputStartNo = new DevComponents.Editors.IntegerInput();
            this.btnStartNo = new DevComponents.DotNetBar.ButtonX();
            this.btnEndNo = new DevComponents.DotNetBar.ButtonX();
            this.lblEndNo = new DevComponents.DotNetBar.LabelX();
            this.lbl1 = new DevComponents.DotNetBar.LabelX();
            this.lblStartNo = new DevComponents.DotNetBar.LabelX();
            this.radioDevice_TargetData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radioValue_TargetData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblDataNo = new DevComponents.DotNetBar.LabelX();
            this.chkBoxValueOfDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkBoxSamplingTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.intInputEndNo = new DevComponents.Editors.IntegerInput();
            this.grpPnaelStoredOrderOfData = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.radioOldestToNewest = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radioNewestToOldest = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpPanelNumberOfData = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtBoxDevice_NumberOfData = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnDevice_NumberOfData = new DevComponents.DotNetBar.ButtonX();
            this.radioDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radioValue = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.intInputValue = new DevComponents.Editors.IntegerInput();
            this.grpPanelStartingPoint = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtBoxSpecifyByValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnSpecifyByValue = new DevComponents.DotNetBar.ButtonX();
            this.radioSpecifyByValue = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radioOldestData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radioNewestData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnDestinationDevice = new DevComponents.DotNetBar.ButtonX();
            this.chkBoxCopyDataLogData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpPanelTriggerCondition = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtBoxDevice_TriggerCondition = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnDevice_TriggerCondition = new DevComponents.DotNetBar.ButtonX();
            this.radioDevice_TriggerCondition = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radioAlways = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.tbItemOptions = new DevComponents.DotNetBar.TabItem(this.components);
            this.nudTextId = new DevComponents.Editors.IntegerInput();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.lblChannelNumber = new DevComponents.DotNetBar.LabelX();
            this.lblChannelNoGeneral = new DevComponents.DotNetBar.LabelX();
            this.txtText = new WindOINV3.Global.WNVTextBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.intInputTimeSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputThreshold2)).BeginInit();
            this.flowLayoutPanelClearLogData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControlDataLogSetting)).BeginInit();
            this.m_tabControlDataLogSetting.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.pnlOutPutItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSettingsDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputTextID)).BeginInit();
            this.tabControlPanel5.SuspendLayout();
            this.grpPanelLogFunction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intInputThreshold1)).BeginInit();
            this.grpPanelSamplingMethod.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intInputCheckMaximumOfFileNumberBatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputCheckMaximumOfFileNumberRealTime)).BeginInit();
            this.tabControlPanel3.SuspendLayout();
            this.grpPanelTargetData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intInputStartNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputEndNo)).BeginInit();
            this.grpPnaelStoredOrderOfData.SuspendLayout();
            this.grpPanelNumberOfData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intInputValue)).BeginInit();
            this.grpPanelStartingPoint.SuspendLayout();
            this.grpPanelTriggerCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTextId)).BeginInit();
            this.SuspendLayout();
            // 
            // ldlDevice
            // 
            this.ldlDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ldlDevice.Location = new System.Drawing.Point(168, 59);
            this.ldlDevice.Name = "ldlDevice";
            this.ldlDevice.Size = new System.Drawing.Size(117, 19);
            this.ldlDevice.TabIndex = 19;
            this.ldlDevice.Tag = "TXT=WNV_DLG_V_DEVICE_50";
            this.ldlDevice.Text = "De&vice Address:";
            // 
            // radioDisable
            // 
            this.radioDisable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioDisable.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioDisable.Location = new System.Drawing.Point(129, 1);
            this.radioDisable.Name = "radioDisable";
            this.radioDisable.Size = new System.Drawing.Size(101, 17);
            this.radioDisable.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.radioDisable.TabIndex = 4;
            this.radioDisable.TabStop = false;
            this.radioDisable.Tag = "TXT=WNV_DISABLE_50";
            this.radioDisable.Text = "&Disable";
            // 
            // radioEnable
            // 
            this.radioEnable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioEnable.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioEnable.Location = new System.Drawing.Point(16, 1);
            this.radioEnable.Name = "radioEnable";
            this.radioEnable.Size = new System.Drawing.Size(90, 17);
            this.radioEnable.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.radioEnable.TabIndex = 3;
            this.radioEnable.TabStop = false;
            this.radioEnable.Tag = "TXT=WNV_ENABLE_50";
            this.radioEnable.Text = "&Enable";
            // 
            // txtBoxDevice
            // 
            this.txtBoxDevice.Border.Class = "TextBoxBorder";
            this.txtBoxDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxDevice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtBoxDevice.Location = new System.Drawing.Point(305, 58);
            this.txtBoxDevice.Name = "txtBoxDevice";
            this.txtBoxDevice.Size = new System.Drawing.Size(200, 21);
            this.txtBoxDevice.TabIndex = 20;
            // 
            // radioEventWord
            // 
            this.radioEventWord.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioEventWord.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioEventWord.Location = new System.Drawing.Point(16, 60);
            this.radioEventWord.Name = "radioEventWord";
            this.radioEventWord.Size = new System.Drawing.Size(110, 17);
            this.radioEventWord.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.radioEventWord.TabIndex = 16;
            this.radioEventWord.TabStop = false;
            this.radioEventWord.Tag = "TXT=WNV_DLG_EVENT_WORD_50";
            this.radioEventWord.Text = "Event &Word";
            // 
            // radioEventBit
            // 
            this.radioEventBit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioEventBit.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioEventBit.Location = new System.Drawing.Point(16, 33);
            this.radioEventBit.Name = "radioEventBit";
            this.radioEventBit.Size = new System.Drawing.Size(101, 17);
            this.radioEventBit.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.radioEventBit.TabIndex = 15;
            this.radioEventBit.TabStop = false;
            this.radioEventBit.Tag = "TXT=WNV_DLG_EVENT_BIT_50";
            this.radioEventBit.Text = "Event &Bit";
            // 
            // radioFixedPeriod
            // 
            this.radioFixedPeriod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioFixedPeriod.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioFixedPeriod.Location = new System.Drawing.Point(16, 6);
            this.radioFixedPeriod.Name = "radioFixedPeriod";
            this.radioFixedPeriod.Size = new System.Drawing.Size(110, 17);
            this.radioFixedPeriod.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.radioFixedPeriod.TabIndex = 11;
            this.radioFixedPeriod.TabStop = false;
            this.radioFixedPeriod.Tag = "TXT=WNV_DLG_FIXED_PERIOD_50";
            this.radioFixedPeriod.Text = "Fixed &Period";
            // 
            // lblTime
            // 
            this.lblTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTime.Location = new System.Drawing.Point(168, 5);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(85, 19);
            this.lblTime.TabIndex = 12;
            this.lblTime.Tag = "TXT=WNV_TIME_50";
            this.lblTime.Text = "&Time(Sec):";
            // 
            // lblReportDevice2
            // 
            this.lblReportDevice2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblReportDevice2.Location = new System.Drawing.Point(40, 390);
            this.lblReportDevice2.Name = "lblReportDevice2";
            this.lblReportDevice2.Size = new System.Drawing.Size(142, 19);
            this.lblReportDevice2.TabIndex = 37;
            this.lblReportDevice2.Tag = "TXT=WNV_SP_REPORT_DEVICE_50";
            this.lblReportDevice2.Text = "Report Devi&ce Address:";
            // 
            // intInputTimeSec
            // 
            this.intInputTimeSec.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputTimeSec.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputTimeSec.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputTimeSec.Location = new System.Drawing.Point(305, 4);
            this.intInputTimeSec.MaxValue = 9999;
            this.intInputTimeSec.MinValue = 1;
            this.intInputTimeSec.Name = "intInputTimeSec";
            this.intInputTimeSec.ShowUpDown = true;
            this.intInputTimeSec.Size = new System.Drawing.Size(70, 21);
            this.intInputTimeSec.TabIndex = 13;
            this.intInputTimeSec.Value = 1;
            // 
            // txtBoxReportDevice2
            // 
            this.txtBoxReportDevice2.Border.Class = "TextBoxBorder";
            this.txtBoxReportDevice2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxReportDevice2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtBoxReportDevice2.Location = new System.Drawing.Point(197, 389);
            this.txtBoxReportDevice2.Name = "txtBoxReportDevice2";
            this.txtBoxReportDevice2.Size = new System.Drawing.Size(200, 21);
            this.txtBoxReportDevice2.TabIndex = 38;
            // 
            // btnReportDevice2
            // 
            this.btnReportDevice2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReportDevice2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnReportDevice2.Location = new System.Drawing.Point(396, 389);
            this.btnReportDevice2.Name = "btnReportDevice2";
            this.btnReportDevice2.Size = new System.Drawing.Size(20, 21);
            this.btnReportDevice2.TabIndex = 39;
            this.btnReportDevice2.Text = "...";
            this.btnReportDevice2.ThemeAware = true;
            // 
            // txtClearLogData
            // 
            this.txtClearLogData.Border.Class = "TextBoxBorder";
            this.txtClearLogData.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtClearLogData.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtClearLogData.Location = new System.Drawing.Point(226, 0);
            this.txtClearLogData.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.txtClearLogData.Name = "txtClearLogData";
            this.txtClearLogData.Size = new System.Drawing.Size(200, 21);
            this.txtClearLogData.TabIndex = 42;
            // 
            // btnClearLogData
            // 
            this.btnClearLogData.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClearLogData.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClearLogData.Location = new System.Drawing.Point(426, 0);
            this.btnClearLogData.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.btnClearLogData.Name = "btnClearLogData";
            this.btnClearLogData.Size = new System.Drawing.Size(20, 21);
            this.btnClearLogData.TabIndex = 43;
            this.btnClearLogData.Text = "...";
            this.btnClearLogData.ThemeAware = true;
            // 
            // chkBoxReadingStatus
            // 
            this.chkBoxReadingStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxReadingStatus.Location = new System.Drawing.Point(8, 444);
            this.chkBoxReadingStatus.Name = "chkBoxReadingStatus";
            this.chkBoxReadingStatus.Size = new System.Drawing.Size(271, 16);
            this.chkBoxReadingStatus.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.chkBoxReadingStatus.TabIndex = 44;
            this.chkBoxReadingStatus.Tag = "TXT=WNV_DL_READING_STATUS_50";
            this.chkBoxReadingStatus.Text = "&Store Reading Status of Sampling Data:";
            // 
            // btnReadingStatus
            // 
            this.btnReadingStatus.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReadingStatus.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnReadingStatus.Location = new System.Drawing.Point(490, 442);
            this.btnReadingStatus.Name = "btnReadingStatus";
            this.btnReadingStatus.Size = new System.Drawing.Size(20, 21);
            this.btnReadingStatus.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btnReadingStatus.TabIndex = 46;
            this.btnReadingStatus.Text = "...";
            this.btnReadingStatus.ThemeAware = true;
            // 
            // lblThreshold2
            // 
            this.lblThreshold2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblThreshold2.Location = new System.Drawing.Point(40, 363);
            this.lblThreshold2.Name = "lblThreshold2";
            this.lblThreshold2.Size = new System.Drawing.Size(73, 19);
            this.lblThreshold2.TabIndex = 35;
            this.lblThreshold2.Tag = "TXT=WNV_SP_THRESHOLD_50";
            this.lblThreshold2.Text = "Thres&hold:";
            // 
            // intInputThreshold2
            // 
            this.intInputThreshold2.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputThreshold2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputThreshold2.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputThreshold2.Location = new System.Drawing.Point(197, 362);
            this.intInputThreshold2.MaxValue = 100;
            this.intInputThreshold2.MinValue = 1;
            this.intInputThreshold2.Name = "intInputThreshold2";
            this.intInputThreshold2.ShowUpDown = true;
            this.intInputThreshold2.Size = new System.Drawing.Size(70, 21);
            this.intInputThreshold2.TabIndex = 36;
            this.intInputThreshold2.Value = 1;
            // 
            // chkBoxMonitorSpaceUsed
            // 
            this.chkBoxMonitorSpaceUsed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxMonitorSpaceUsed.Location = new System.Drawing.Point(8, 315);
            this.chkBoxMonitorSpaceUsed.Name = "chkBoxMonitorSpaceUsed";
            this.chkBoxMonitorSpaceUsed.Size = new System.Drawing.Size(259, 16);
            this.chkBoxMonitorSpaceUsed.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.chkBoxMonitorSpaceUsed.TabIndex = 31;
            this.chkBoxMonitorSpaceUsed.Tag = "TXT=WNV_MONITOR_SPACE_AREA_50";
            this.chkBoxMonitorSpaceUsed.Text = "Monitor &% Space Used in Data Storage Area:";
            // 
            // chkBoxReportWhenSpaceUsed
            // 
            this.chkBoxReportWhenSpaceUsed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxReportWhenSpaceUsed.Location = new System.Drawing.Point(24, 340);
            this.chkBoxReportWhenSpaceUsed.Name = "chkBoxReportWhenSpaceUsed";
            this.chkBoxReportWhenSpaceUsed.Size = new System.Drawing.Size(392, 16);
            this.chkBoxReportWhenSpaceUsed.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.chkBoxReportWhenSpaceUsed.TabIndex = 34;
            this.chkBoxReportWhenSpaceUsed.Tag = "TXT=WNV_REPORT_SPACE_THRESHOLD_50";
            this.chkBoxReportWhenSpaceUsed.Text = "Report when % Space &Used has reached or exceeded Threshold";
            // 
            // txtBoxMonitorSpaceUsed
            // 
            this.txtBoxMonitorSpaceUsed.Border.Class = "TextBoxBorder";
            this.txtBoxMonitorSpaceUsed.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxMonitorSpaceUsed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtBoxMonitorSpaceUsed.Location = new System.Drawing.Point(287, 313);
            this.txtBoxMonitorSpaceUsed.Name = "txtBoxMonitorSpaceUsed";
            this.txtBoxMonitorSpaceUsed.Size = new System.Drawing.Size(200, 21);
            this.txtBoxMonitorSpaceUsed.TabIndex = 32;
            // 
            // txtBoxReportDevice1
            // 
            this.txtBoxReportDevice1.Border.Class = "TextBoxBorder";
            this.txtBoxReportDevice1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxReportDevice1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtBoxReportDevice1.Location = new System.Drawing.Point(197, 286);
            this.txtBoxReportDevice1.Name = "txtBoxReportDevice1";
            this.txtBoxReportDevice1.Size = new System.Drawing.Size(200, 21);
            this.txtBoxReportDevice1.TabIndex = 29;
            // 
            // flowLayoutPanelClearLogData
            // 
            this.flowLayoutPanelClearLogData.Controls.Add(this.chkBoxClearLogData);
            this.flowLayoutPanelClearLogData.Controls.Add(this.txtClearLogData);
            this.flowLayoutPanelClearLogData.Controls.Add(this.btnClearLogData);
            this.flowLayoutPanelClearLogData.Location = new System.Drawing.Point(5, 416);
            this.flowLayoutPanelClearLogData.Name = "flowLayoutPanelClearLogData";
            this.flowLayoutPanelClearLogData.Size = new System.Drawing.Size(550, 26);
            this.flowLayoutPanelClearLogData.TabIndex = 40;
            // 
            // chkBoxClearLogData
            // 
            this.chkBoxClearLogData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxClearLogData.Location = new System.Drawing.Point(3, 2);
            this.chkBoxClearLogData.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.chkBoxClearLogData.Name = "chkBoxClearLogData";
            this.chkBoxClearLogData.Size = new System.Drawing.Size(217, 16);
            this.chkBoxClearLogData.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.chkBoxClearLogData.TabIndex = 41;
            this.chkBoxClearLogData.Tag = "TXT=WNV_CLEAR_LOG_DATA";
            this.chkBoxClearLogData.Text = "Clear &Log Data:";
            // 
            // m_tabControlDataLogSetting
            // 
            this.m_tabControlDataLogSetting.CanReorderTabs = false;
            this.m_tabControlDataLogSetting.ColorScheme.TabBackground = System.Drawing.SystemColors.Control;
            this.m_tabControlDataLogSetting.ColorScheme.TabBackground2 = System.Drawing.Color.Empty;
            this.m_tabControlDataLogSetting.ColorScheme.TabItemBackground = System.Drawing.SystemColors.Control;
            this.m_tabControlDataLogSetting.ColorScheme.TabItemBackground2 = System.Drawing.SystemColors.Control;
            this.m_tabControlDataLogSetting.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(253)))), ((int)(((byte)(235))))), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(236)))), ((int)(((byte)(168))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(218)))), ((int)(((byte)(89))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(141))))), 1F)});
            this.m_tabControlDataLogSetting.ColorScheme.TabItemSelectedBackground = System.Drawing.SystemColors.Control;
            this.m_tabControlDataLogSetting.ColorScheme.TabItemSelectedBackground2 = System.Drawing.SystemColors.Control;
            this.m_tabControlDataLogSetting.ColorScheme.TabPanelBackground = System.Drawing.SystemColors.Control;
            this.m_tabControlDataLogSetting.ColorScheme.TabPanelBackground2 = System.Drawing.SystemColors.Control;
            this.m_tabControlDataLogSetting.Controls.Add(this.tabControlPanel2);
            this.m_tabControlDataLogSetting.Controls.Add(this.tabControlPanel5);
            this.m_tabControlDataLogSetting.Controls.Add(this.tabControlPanel1);
            this.m_tabControlDataLogSetting.Controls.Add(this.tabControlPanel3);
            this.m_tabControlDataLogSetting.Location = new System.Drawing.Point(12, 32);
            this.m_tabControlDataLogSetting.Name = "m_tabControlDataLogSetting";
            this.m_tabControlDataLogSetting.SelectedTabFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_tabControlDataLogSetting.SelectedTabIndex = 0;
            this.m_tabControlDataLogSetting.Size = new System.Drawing.Size(650, 630);
            this.m_tabControlDataLogSetting.Style = DevComponents.DotNetBar.eTabStripStyle.Office2010BackstageBlue;
            this.m_tabControlDataLogSetting.TabIndex = 0;
            this.m_tabControlDataLogSetting.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.m_tabControlDataLogSetting.Tabs.Add(this.tbItemGeneral);
            this.m_tabControlDataLogSetting.Tabs.Add(this.tbItemMemoryCardOutput);
            this.m_tabControlDataLogSetting.Tabs.Add(this.tbItemData);
            this.m_tabControlDataLogSetting.Tabs.Add(this.tbItemOptions);
            this.m_tabControlDataLogSetting.Text = "tabControl1";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.pnlOutPutItems);
            this.tabControlPanel2.Controls.Add(this.lblTextID);
            this.tabControlPanel2.Controls.Add(this.lblTitle);
            this.tabControlPanel2.Controls.Add(this.chkWebpage);
            this.tabControlPanel2.Controls.Add(this.lblTotalWords);
            this.tabControlPanel2.Controls.Add(this.dataSettingsDataGridView);
            this.tabControlPanel2.Controls.Add(this.lblDataSettingsLine);
            this.tabControlPanel2.Controls.Add(this.txtBoxTitleReadonly);
            this.tabControlPanel2.Controls.Add(this.lblDataSettings);
            this.tabControlPanel2.Controls.Add(this.btnAdd);
            this.tabControlPanel2.Controls.Add(this.intInputTextID);
            this.tabControlPanel2.Controls.Add(this.btnEdit);
            this.tabControlPanel2.Controls.Add(this.btnDelete);
            this.tabControlPanel2.Controls.Add(this.btnTextManager);
            this.tabControlPanel2.Controls.Add(this.btnUp);
            this.tabControlPanel2.Controls.Add(this.btnDown);
            this.tabControlPanel2.Controls.Add(this.labelX15);
            this.tabControlPanel2.Controls.Add(this.chkBoxUseTextManager);
            this.tabControlPanel2.Controls.Add(this.txtBoxTitle);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(650, 606);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom) 
            | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 0;
            this.tabControlPanel2.TabItem = this.tbItemData;
            // 
            // pnlOutPutItems
            // 
            this.pnlOutPutItems.Controls.Add(this.lblOutputItems);
            this.pnlOutPutItems.Controls.Add(this.lblOutputItemsLine);
            this.pnlOutPutItems.Controls.Add(this.chkHeader);
            this.pnlOutPutItems.Controls.Add(this.chkLable);
            this.pnlOutPutItems.Controls.Add(this.chkSamplingTime);
            this.pnlOutPutItems.Location = new System.Drawing.Point(3, 56);
            this.pnlOutPutItems.Name = "pnlOutPutItems";
            this.pnlOutPutItems.Size = new System.Drawing.Size(636, 85);
            this.pnlOutPutItems.TabIndex = 3;
            // 
            // lblOutputItems
            // 
            this.lblOutputItems.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOutputItems.Location = new System.Drawing.Point(8, 0);
            this.lblOutputItems.Name = "lblOutputItems";
            this.lblOutputItems.Size = new System.Drawing.Size(153, 19);
            this.lblOutputItems.TabIndex = 3;
            this.lblOutputItems.Tag = "TXT=WNV_DL_INDIVI_OUTPUT_ITMES_50";
            this.lblOutputItems.Text = "Output Items";
            // 
            // lblOutputItemsLine
            // 
            this.lblOutputItemsLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOutputItemsLine.Location = new System.Drawing.Point(121, 8);
            this.lblOutputItemsLine.Name = "lblOutputItemsLine";
            this.lblOutputItemsLine.Size = new System.Drawing.Size(520, 2);
            this.lblOutputItemsLine.TabIndex = 4;
            this.lblOutputItemsLine.Text = "label1";
            // 
            // chkHeader
            // 
            this.chkHeader.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkHeader.Location = new System.Drawing.Point(22, 25);
            this.chkHeader.Name = "chkHeader";
            this.chkHeader.Size = new System.Drawing.Size(212, 16);
            this.chkHeader.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.chkHeader.TabIndex = 4;
            this.chkHeader.Tag = "TXT=WNV_DL_INDIVI_HEADER_50";
            this.chkHeader.Text = "&Header";
            // 
            // chkLable
            // 
            this.chkLable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkLable.Location = new System.Drawing.Point(22, 47);
            this.chkLable.Name = "chkLable";
            this.chkLable.Size = new System.Drawing.Size(212, 16);
            this.chkLable.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.chkLable.TabIndex = 5;
            this.chkLable.Tag = "TXT=WNV_DL_INDIVI_CHECKBOX_LABEL_50";
            this.chkLable.Text = "&Label";
            // 
            // chkSamplingTime
            // 
            this.chkSamplingTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSamplingTime.Location = new System.Drawing.Point(22, 69);
            this.chkSamplingTime.Name = "chkSamplingTime";
            this.chkSamplingTime.Size = new System.Drawing.Size(212, 16);
            this.chkSamplingTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.chkSamplingTime.TabIndex = 6;
            this.chkSamplingTime.Tag = "TXT=WNV_DL_INDIVI_SAMPLING_TIME_50";
            this.chkSamplingTime.Text = "Sampling &Time";
            // 
            // lblTextID
            // 
            this.lblTextID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTextID.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTextID.Location = new System.Drawing.Point(42, 148);
            this.lblTextID.Name = "lblTextID";
            this.lblTextID.Size = new System.Drawing.Size(121, 19);
            this.lblTextID.TabIndex = 8;
            this.lblTextID.Tag = "TXT=WNV_DATA_SETTINGS_EDIT_TEXT_ID_50";
            this.lblTextID.Text = "La&bel (Text ID):";
            // 
            // lblTitle
            // 
            this.lblTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTitle.Location = new System.Drawing.Point(42, 148);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(121, 19);
            this.lblTitle.TabIndex = 7;
            this.lblTitle.Tag = "TXT=WNV_DATA_SETTINGS_LABEL_50";
            this.lblTitle.Text = "La&bel:";
            // 
            // chkWebpage
            // 
            this.chkWebpage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkWebpage.Enabled = false;
            this.chkWebpage.Location = new System.Drawing.Point(8, 12);
            this.chkWebpage.Name = "chkWebpage";
            this.chkWebpage.Size = new System.Drawing.Size(380, 16);
            this.chkWebpage.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.chkWebpage.TabIndex = 1;
            this.chkWebpage.Tag = "TXT=WNV_DISPLAY_OUTPUT_DATA_IN_WEB_PAGE_EDITOR_50";
            this.chkWebpage.Text = "Display &Output Data in web page editor";
            // 
            // lblTotalWords
            // 
            this.lblTotalWords.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTotalWords.Location = new System.Drawing.Point(347, 573);
            this.lblTotalWords.Name = "lblTotalWords";
            this.lblTotalWords.Size = new System.Drawing.Size(212, 23);
            this.lblTotalWords.TabIndex = 20;
            this.lblTotalWords.Tag = "TXT=WNV_DL_INDIVI_DATAGRID_TOTAL_WORDS_50";
            this.lblTotalWords.Text = "Total: ### words(Max: 128 words) ";
            this.lblTotalWords.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // dataSettingsDataGridView
            // 
            this.dataSettingsDataGridView.AllowUserToAddRows = false;
            this.dataSettingsDataGridView.AllowUserToResizeRows = false;
            this.dataSettingsDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataSettingsDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataSettingsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataSettingsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNo,
            this.colTextID,
            this.colTextReadonly,
            this.colLabel,
            this.colTopDeviceAddress,
            this.colDataType,
            this.colWords,
            this.colOutputSample});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataSettingsDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataSettingsDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataSettingsDataGridView.Location = new System.Drawing.Point(8, 199);
            this.dataSettingsDataGridView.Name = "dataSettingsDataGridView";
            this.dataSettingsDataGridView.RowHeadersVisible = false;
            this.dataSettingsDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataSettingsDataGridView.RowTemplate.Height = 25;
            this.dataSettingsDataGridView.ScrollBarAppearance = DevComponents.DotNetBar.eScrollBarAppearance.Default;
            this.dataSettingsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataSettingsDataGridView.Size = new System.Drawing.Size(551, 368);
            this.dataSettingsDataGridView.TabIndex = 14;
            // 
            // colNo
            // 
            this.colNo.DataPropertyName = "DataNo";
            this.colNo.HeaderText = "No.";
            this.colNo.Name = "colNo";
            this.colNo.ReadOnly = true;
            this.colNo.Width = 40;
            // 
            // colTextID
            // 
            this.colTextID.DataPropertyName = "TextID";
            this.colTextID.HeaderText = "Text ID";
            this.colTextID.Name = "colTextID";
            this.colTextID.ReadOnly = true;
            this.colTextID.Width = 60;
            // 
            // colTextReadonly
            // 
            this.colTextReadonly.DataPropertyName = "Text";
            this.colTextReadonly.HeaderText = "Label";
            this.colTextReadonly.Name = "colTextReadonly";
            this.colTextReadonly.ReadOnly = true;
            this.colTextReadonly.Width = 50;
            // 
            // colLabel
            // 
            this.colLabel.DataPropertyName = "Label";
            this.colLabel.HeaderText = "Label";
            this.colLabel.Name = "colLabel";
            this.colLabel.ReadOnly = true;
            this.colLabel.Width = 50;
            // 
            // colTopDeviceAddress
            // 
            this.colTopDeviceAddress.DataPropertyName = "TopDeviceAddressName";
            this.colTopDeviceAddress.HeaderText = "Top Device Address";
            this.colTopDeviceAddress.Name = "colTopDeviceAddress";
            this.colTopDeviceAddress.ReadOnly = true;
            this.colTopDeviceAddress.Width = 120;
            // 
            // colDataType
            // 
            this.colDataType.DataPropertyName = "DataTypeForDisplay";
            this.colDataType.HeaderText = "Data Type";
            this.colDataType.Name = "colDataType";
            this.colDataType.ReadOnly = true;
            this.colDataType.Width = 70;
            // 
            // colWords
            // 
            this.colWords.DataPropertyName = "Words";
            this.colWords.HeaderText = "Words";
            this.colWords.Name = "colWords";
            this.colWords.ReadOnly = true;
            this.colWords.Width = 70;
            // 
            // colOutputSample
            // 
            this.colOutputSample.DataPropertyName = "OutputSample";
            this.colOutputSample.HeaderText = "Output Sample";
            this.colOutputSample.Name = "colOutputSample";
            this.colOutputSample.ReadOnly = true;
            this.colOutputSample.Width = 110;
            // 
            // lblDataSettingsLine
            // 
            this.lblDataSettingsLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDataSettingsLine.Location = new System.Drawing.Point(123, 182);
            this.lblDataSettingsLine.Name = "lblDataSettingsLine";
            this.lblDataSettingsLine.Size = new System.Drawing.Size(520, 2);
            this.lblDataSettingsLine.TabIndex = 22;
            this.lblDataSettingsLine.Text = "label1";
            // 
            // txtBoxTitleReadonly
            // 
            this.txtBoxTitleReadonly.Border.Class = "TextBoxBorder";
            this.txtBoxTitleReadonly.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxTitleReadonly.Location = new System.Drawing.Point(312, 147);
            this.txtBoxTitleReadonly.Name = "txtBoxTitleReadonly";
            this.txtBoxTitleReadonly.ReadOnly = true;
            this.txtBoxTitleReadonly.Size = new System.Drawing.Size(100, 21);
            this.txtBoxTitleReadonly.TabIndex = 12;
            this.txtBoxTitleReadonly.TabStop = false;
            // 
            // lblDataSettings
            // 
            this.lblDataSettings.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataSettings.Location = new System.Drawing.Point(8, 174);
            this.lblDataSettings.Name = "lblDataSettings";
            this.lblDataSettings.Size = new System.Drawing.Size(153, 19);
            this.lblDataSettings.TabIndex = 13;
            this.lblDataSettings.Tag = "TXT=WNV_DL_INDIVI_DATASETTINGS_50";
            this.lblDataSettings.Text = "Data Settings";
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAdd.Location = new System.Drawing.Point(564, 199);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 24);
            this.btnAdd.TabIndex = 15;
            this.btnAdd.Tag = "TXT=WNV_DL_INDIVI_DATAGRID_ADD_50";
            this.btnAdd.Text = "&Add...";
            this.btnAdd.ThemeAware = true;
            // 
            // intInputTextID
            // 
            this.intInputTextID.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputTextID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputTextID.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputTextID.Location = new System.Drawing.Point(192, 147);
            this.intInputTextID.MaxValue = 32000;
            this.intInputTextID.MinValue = 1;
            this.intInputTextID.Name = "intInputTextID";
            this.intInputTextID.ShowUpDown = true;
            this.intInputTextID.Size = new System.Drawing.Size(70, 21);
            this.intInputTextID.TabIndex = 10;
            this.intInputTextID.Value = 1;
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnEdit.Location = new System.Drawing.Point(564, 228);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(80, 24);
            this.btnEdit.TabIndex = 16;
            this.btnEdit.Tag = "TXT=WNV_DL_INDIVI_DATAGRID_EDIT_50";
            this.btnEdit.Text = "&Edit...";
            this.btnEdit.ThemeAware = true;
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelete.Location = new System.Drawing.Point(564, 259);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 24);
            this.btnDelete.TabIndex = 17;
            this.btnDelete.Tag = "TXT=WNV_DL_INDIVI_DATAGRID_DELETE_50";
            this.btnDelete.Text = "&Delete...";
            this.btnDelete.ThemeAware = true;
            // 
            // btnTextManager
            // 
            this.btnTextManager.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTextManager.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTextManager.Location = new System.Drawing.Point(261, 147);
            this.btnTextManager.Name = "btnTextManager";
            this.btnTextManager.Size = new System.Drawing.Size(20, 21);
            this.btnTextManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btnTextManager.TabIndex = 11;
            this.btnTextManager.Text = "...";
            this.btnTextManager.ThemeAware = true;
            // 
            // btnUp
            // 
            this.btnUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUp.Location = new System.Drawing.Point(564, 312);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(80, 24);
            this.btnUp.TabIndex = 18;
            this.btnUp.Tag = "TXT=WNV_DL_INDIVI_DATAGRID_UP_50";
            this.btnUp.Text = "U&p...";
            this.btnUp.ThemeAware = true;
            // 
            // btnDown
            // 
            this.btnDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDown.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDown.Location = new System.Drawing.Point(564, 342);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(80, 24);
            this.btnDown.TabIndex = 19;
            this.btnDown.Tag = "TXT=WNV_DL_INDIVI_DATAGRID_DOWN_50";
            this.btnDown.Text = "D&own...";
            this.btnDown.ThemeAware = true;
            // 
            // labelX15
            // 
            this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX15.Location = new System.Drawing.Point(8, 174);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(105, 19);
            this.labelX15.TabIndex = 6;
            this.labelX15.Tag = "TXT=WNV_SETTINGS_50";
            this.labelX15.Text = "&Settings:";
            // 
            // chkBoxUseTextManager
            // 
            this.chkBoxUseTextManager.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxUseTextManager.Location = new System.Drawing.Point(8, 34);
            this.chkBoxUseTextManager.Name = "chkBoxUseTextManager";
            this.chkBoxUseTextManager.Size = new System.Drawing.Size(212, 16);
            this.chkBoxUseTextManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.chkBoxUseTextManager.TabIndex = 2;
            this.chkBoxUseTextManager.Tag = "TXT=WNV_SCREEN_PROPERTY_USE_TEXT_MANAGER_50";
            this.chkBoxUseTextManager.Text = "&Use Text Manager";
            // 
            // txtBoxTitle
            // 
            this.txtBoxTitle.Border.Class = "TextBoxBorder";
            this.txtBoxTitle.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxTitle.EnableTextEncoding = false;
            this.txtBoxTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtBoxTitle.Location = new System.Drawing.Point(165, 147);
            this.txtBoxTitle.MaxByteLength = ((uint)(40u));
            this.txtBoxTitle.MultilineWithoutEnter = false;
            this.txtBoxTitle.Name = "txtBoxTitle";
            this.txtBoxTitle.Size = new System.Drawing.Size(124, 21);
            this.txtBoxTitle.TabIndex = 9;
            this.txtBoxTitle.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtBoxTitle.TextEncoding")));
            // 
            // tbItemData
            // 
            this.tbItemData.AttachedControl = this.tabControlPanel2;
            this.tbItemData.Name = "tbItemData";
            this.tbItemData.Text = "Data";
            // 
            // tabControlPanel5
            // 
            this.tabControlPanel5.Controls.Add(this.grpPanelLogFunction);
            this.tabControlPanel5.Controls.Add(this.lblChannelName);
            this.tabControlPanel5.Controls.Add(this.txtBoxMonitorNoOfStoredData);
            this.tabControlPanel5.Controls.Add(this.txtBoxMonitorSpaceUsed);
            this.tabControlPanel5.Controls.Add(this.txtBoxReportDevice1);
            this.tabControlPanel5.Controls.Add(this.txtBoxReportDevice2);
            this.tabControlPanel5.Controls.Add(this.lblReportDevice2);
            this.tabControlPanel5.Controls.Add(this.btnReportDevice2);
            this.tabControlPanel5.Controls.Add(this.lblThreshold2);
            this.tabControlPanel5.Controls.Add(this.intInputThreshold2);
            this.tabControlPanel5.Controls.Add(this.chkBoxMonitorSpaceUsed);
            this.tabControlPanel5.Controls.Add(this.flowLayoutPanelClearLogData);
            this.tabControlPanel5.Controls.Add(this.chkBoxReportWhenSpaceUsed);
            this.tabControlPanel5.Controls.Add(this.btnMonitorSpaceUsed);
            this.tabControlPanel5.Controls.Add(this.lblReportDevice1);
            this.tabControlPanel5.Controls.Add(this.btnReportDevice1);
            this.tabControlPanel5.Controls.Add(this.lblThreshold1);
            this.tabControlPanel5.Controls.Add(this.intInputThreshold1);
            this.tabControlPanel5.Controls.Add(this.chkBoxMonitorNoOfStoredData);
            this.tabControlPanel5.Controls.Add(this.chkBoxReportWhenNoOFData);
            this.tabControlPanel5.Controls.Add(this.grpPanelSamplingMethod);
            this.tabControlPanel5.Controls.Add(this.btnMonitorNoOfStoredData);
            this.tabControlPanel5.Controls.Add(this.chkBoxReadingStatus);
            this.tabControlPanel5.Controls.Add(this.btnReadingStatus);
            this.tabControlPanel5.Controls.Add(this.txtChannelName);
            this.tabControlPanel5.Controls.Add(this.txtReadingStatus);
            this.tabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel5.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel5.Name = "tabControlPanel5";
            this.tabControlPanel5.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel5.Size = new System.Drawing.Size(650, 606);
            this.tabControlPanel5.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel5.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel5.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel5.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom) 
            | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabControlPanel5.Style.GradientAngle = 90;
            this.tabControlPanel5.TabIndex = 0;
            this.tabControlPanel5.TabItem = this.tbItemGeneral;
            this.tabControlPanel5.Tag = "";
            // 
            // grpPanelLogFunction
            // 
            this.grpPanelLogFunction.BackColor = System.Drawing.SystemColors.Control;
            this.grpPanelLogFunction.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpPanelLogFunction.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpPanelLogFunction.Controls.Add(this.radioDisable);
            this.grpPanelLogFunction.Controls.Add(this.radioEnable);
            this.grpPanelLogFunction.DrawTitleBox = false;
            this.grpPanelLogFunction.Location = new System.Drawing.Point(8, 12);
            this.grpPanelLogFunction.Name = "grpPanelLogFunction";
            this.grpPanelLogFunction.Size = new System.Drawing.Size(245, 48);
            this.grpPanelLogFunction.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpPanelLogFunction.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpPanelLogFunction.Style.BackColorGradientAngle = 90;
            this.grpPanelLogFunction.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelLogFunction.Style.BorderBottomWidth = 1;
            this.grpPanelLogFunction.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpPanelLogFunction.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelLogFunction.Style.BorderLeftWidth = 1;
            this.grpPanelLogFunction.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelLogFunction.Style.BorderRightWidth = 1;
            this.grpPanelLogFunction.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelLogFunction.Style.BorderTopWidth = 1;
            this.grpPanelLogFunction.Style.CornerDiameter = 4;
            this.grpPanelLogFunction.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpPanelLogFunction.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpPanelLogFunction.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpPanelLogFunction.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelLogFunction.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelLogFunction.TabIndex = 2;
            this.grpPanelLogFunction.Tag = "TXT=WNV_DL_LOG_FUNCTION_50";
            this.grpPanelLogFunction.Text = "Log function";
            // 
            // lblChannelName
            // 
            this.lblChannelName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblChannelName.Location = new System.Drawing.Point(7, 67);
            this.lblChannelName.Name = "lblChannelName";
            this.lblChannelName.Size = new System.Drawing.Size(130, 19);
            this.lblChannelName.TabIndex = 5;
            this.lblChannelName.Tag = "TXT=WNV_DL_INDIVI_CHANNAL_NAME_50";
            this.lblChannelName.Text = "Channel Name:";
            // 
            // txtBoxMonitorNoOfStoredData
            // 
            this.txtBoxMonitorNoOfStoredData.Border.Class = "TextBoxBorder";
            this.txtBoxMonitorNoOfStoredData.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxMonitorNoOfStoredData.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtBoxMonitorNoOfStoredData.Location = new System.Drawing.Point(316, 210);
            this.txtBoxMonitorNoOfStoredData.Name = "txtBoxMonitorNoOfStoredData";
            this.txtBoxMonitorNoOfStoredData.Size = new System.Drawing.Size(200, 21);
            this.txtBoxMonitorNoOfStoredData.TabIndex = 23;
            // 
            // btnMonitorSpaceUsed
            // 
            this.btnMonitorSpaceUsed.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMonitorSpaceUsed.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnMonitorSpaceUsed.Location = new System.Drawing.Point(486, 313);
            this.btnMonitorSpaceUsed.Name = "btnMonitorSpaceUsed";
            this.btnMonitorSpaceUsed.Size = new System.Drawing.Size(20, 21);
            this.btnMonitorSpaceUsed.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btnMonitorSpaceUsed.TabIndex = 33;
            this.btnMonitorSpaceUsed.Text = "...";
            this.btnMonitorSpaceUsed.ThemeAware = true;
            // 
            // lblReportDevice1
            // 
            this.lblReportDevice1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblReportDevice1.Location = new System.Drawing.Point(40, 287);
            this.lblReportDevice1.Name = "lblReportDevice1";
            this.lblReportDevice1.Size = new System.Drawing.Size(137, 19);
            this.lblReportDevice1.TabIndex = 28;
            this.lblReportDevice1.Tag = "TXT=WNV_REPORT_DEVICE_50";
            this.lblReportDevice1.Text = "Rep&ort Device Address:";
            // 
            // btnReportDevice1
            // 
            this.btnReportDevice1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReportDevice1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnReportDevice1.Location = new System.Drawing.Point(396, 286);
            this.btnReportDevice1.Name = "btnReportDevice1";
            this.btnReportDevice1.Size = new System.Drawing.Size(20, 21);
            this.btnReportDevice1.TabIndex = 30;
            this.btnReportDevice1.Text = "...";
            this.btnReportDevice1.ThemeAware = true;
            // 
            // lblThreshold1
            // 
            this.lblThreshold1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblThreshold1.Location = new System.Drawing.Point(40, 260);
            this.lblThreshold1.Name = "lblThreshold1";
            this.lblThreshold1.Size = new System.Drawing.Size(77, 19);
            this.lblThreshold1.TabIndex = 26;
            this.lblThreshold1.Tag = "TXT=WNV_THRESHOLD_50";
            this.lblThreshold1.Text = "Thre&shold:";
            // 
            // intInputThreshold1
            // 
            this.intInputThreshold1.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputThreshold1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputThreshold1.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputThreshold1.Location = new System.Drawing.Point(197, 259);
            this.intInputThreshold1.MinValue = 1;
            this.intInputThreshold1.Name = "intInputThreshold1";
            this.intInputThreshold1.ShowUpDown = true;
            this.intInputThreshold1.Size = new System.Drawing.Size(70, 21);
            this.intInputThreshold1.TabIndex = 27;
            this.intInputThreshold1.Value = 1;
            // 
            // chkBoxMonitorNoOfStoredData
            // 
            this.chkBoxMonitorNoOfStoredData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxMonitorNoOfStoredData.Location = new System.Drawing.Point(8, 212);
            this.chkBoxMonitorNoOfStoredData.Name = "chkBoxMonitorNoOfStoredData";
            this.chkBoxMonitorNoOfStoredData.Size = new System.Drawing.Size(285, 16);
            this.chkBoxMonitorNoOfStoredData.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.chkBoxMonitorNoOfStoredData.TabIndex = 22;
            this.chkBoxMonitorNoOfStoredData.Tag = "TXT=WNV_MONITOR_NO_OF_STORED_DATA_50";
            this.chkBoxMonitorNoOfStoredData.Text = "&Monitor Count of Writings to Data Storage Area:";
            // 
            // chkBoxReportWhenNoOFData
            // 
            this.chkBoxReportWhenNoOFData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxReportWhenNoOFData.Location = new System.Drawing.Point(24, 237);
            this.chkBoxReportWhenNoOFData.Name = "chkBoxReportWhenNoOFData";
            this.chkBoxReportWhenNoOFData.Size = new System.Drawing.Size(480, 16);
            this.chkBoxReportWhenNoOFData.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.chkBoxReportWhenNoOFData.TabIndex = 25;
            this.chkBoxReportWhenNoOFData.Tag = "TXT=WNV_REPORT_THRESHOLD_50";
            this.chkBoxReportWhenNoOFData.Text = "&Report when Count of Writings to Data Storage Area has reached or exceeded Thres" +
                "hold";
            // 
            // grpPanelSamplingMethod
            // 
            this.grpPanelSamplingMethod.AutoSize = true;
            this.grpPanelSamplingMethod.BackColor = System.Drawing.SystemColors.Control;
            this.grpPanelSamplingMethod.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpPanelSamplingMethod.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpPanelSamplingMethod.Controls.Add(this.cbDataSizeTwo);
            this.grpPanelSamplingMethod.Controls.Add(this.lblDataSizeTwo);
            this.grpPanelSamplingMethod.Controls.Add(this.txtBoxDevice);
            this.grpPanelSamplingMethod.Controls.Add(this.ldlDevice);
            this.grpPanelSamplingMethod.Controls.Add(this.lblSec);
            this.grpPanelSamplingMethod.Controls.Add(this.btnDevice);
            this.grpPanelSamplingMethod.Controls.Add(this.radioEventWord);
            this.grpPanelSamplingMethod.Controls.Add(this.radioEventBit);
            this.grpPanelSamplingMethod.Controls.Add(this.radioFixedPeriod);
            this.grpPanelSamplingMethod.Controls.Add(this.lblTime);
            this.grpPanelSamplingMethod.Controls.Add(this.intInputTimeSec);
            this.grpPanelSamplingMethod.DrawTitleBox = false;
            this.grpPanelSamplingMethod.Location = new System.Drawing.Point(8, 92);
            this.grpPanelSamplingMethod.Name = "grpPanelSamplingMethod";
            this.grpPanelSamplingMethod.Size = new System.Drawing.Size(548, 112);
            this.grpPanelSamplingMethod.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpPanelSamplingMethod.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpPanelSamplingMethod.Style.BackColorGradientAngle = 90;
            this.grpPanelSamplingMethod.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelSamplingMethod.Style.BorderBottomWidth = 1;
            this.grpPanelSamplingMethod.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpPanelSamplingMethod.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelSamplingMethod.Style.BorderLeftWidth = 1;
            this.grpPanelSamplingMethod.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelSamplingMethod.Style.BorderRightWidth = 1;
            this.grpPanelSamplingMethod.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelSamplingMethod.Style.BorderTopWidth = 1;
            this.grpPanelSamplingMethod.Style.CornerDiameter = 4;
            this.grpPanelSamplingMethod.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpPanelSamplingMethod.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpPanelSamplingMethod.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpPanelSamplingMethod.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelSamplingMethod.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelSamplingMethod.TabIndex = 10;
            this.grpPanelSamplingMethod.Tag = "TXT=WNV_DL_INDIVI_WRITE_ONLY_METHOD_50";
            this.grpPanelSamplingMethod.Text = "Write-only Method of Data Storage Area";
            // 
            // cbDataSizeTwo
            // 
            this.cbDataSizeTwo.DisplayMember = "Text";
            this.cbDataSizeTwo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbDataSizeTwo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDataSizeTwo.FormattingEnabled = true;
            this.cbDataSizeTwo.ItemHeight = 15;
            this.cbDataSizeTwo.Location = new System.Drawing.Point(305, 31);
            this.cbDataSizeTwo.Name = "cbDataSizeTwo";
            this.cbDataSizeTwo.Size = new System.Drawing.Size(200, 21);
            this.cbDataSizeTwo.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.cbDataSizeTwo.TabIndex = 18;
            // 
            // lblDataSizeTwo
            // 
            this.lblDataSizeTwo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataSizeTwo.Location = new System.Drawing.Point(168, 32);
            this.lblDataSizeTwo.Name = "lblDataSizeTwo";
            this.lblDataSizeTwo.Size = new System.Drawing.Size(131, 19);
            this.lblDataSizeTwo.TabIndex = 17;
            this.lblDataSizeTwo.Tag = "TXT=WNV_DATA_SIZE_ACC_I";
            this.lblDataSizeTwo.Text = "Data S&ize:";
            // 
            // lblSec
            // 
            this.lblSec.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSec.Location = new System.Drawing.Point(380, 5);
            this.lblSec.Name = "lblSec";
            this.lblSec.Size = new System.Drawing.Size(30, 19);
            this.lblSec.TabIndex = 14;
            this.lblSec.Tag = "TXT=WNV_SEC_50";
            this.lblSec.Text = "sec";
            // 
            // btnDevice
            // 
            this.btnDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDevice.Location = new System.Drawing.Point(504, 58);
            this.btnDevice.Name = "btnDevice";
            this.btnDevice.Size = new System.Drawing.Size(20, 21);
            this.btnDevice.TabIndex = 21;
            this.btnDevice.Text = "...";
            this.btnDevice.ThemeAware = true;
            // 
            // btnMonitorNoOfStoredData
            // 
            this.btnMonitorNoOfStoredData.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMonitorNoOfStoredData.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnMonitorNoOfStoredData.Location = new System.Drawing.Point(515, 210);
            this.btnMonitorNoOfStoredData.Name = "btnMonitorNoOfStoredData";
            this.btnMonitorNoOfStoredData.Size = new System.Drawing.Size(20, 21);
            this.btnMonitorNoOfStoredData.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btnMonitorNoOfStoredData.TabIndex = 24;
            this.btnMonitorNoOfStoredData.Text = "...";
            this.btnMonitorNoOfStoredData.ThemeAware = true;
            // 
            // txtChannelName
            // 
            this.txtChannelName.Border.Class = "TextBoxBorder";
            this.txtChannelName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtChannelName.EnableTextEncoding = false;
            this.txtChannelName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtChannelName.Location = new System.Drawing.Point(147, 66);
            this.txtChannelName.MaxByteLength = ((uint)(0u));
            this.txtChannelName.MaxLength = 40;
            this.txtChannelName.Multiline = true;
            this.txtChannelName.MultilineWithoutEnter = false;
            this.txtChannelName.Name = "txtChannelName";
            this.txtChannelName.Size = new System.Drawing.Size(200, 21);
            this.txtChannelName.TabIndex = 6;
            this.txtChannelName.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtChannelName.TextEncoding")));
            this.txtChannelName.WordWrap = false;
            // 
            // txtReadingStatus
            // 
            this.txtReadingStatus.Border.Class = "TextBoxBorder";
            this.txtReadingStatus.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtReadingStatus.EnableTextEncoding = false;
            this.txtReadingStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtReadingStatus.Location = new System.Drawing.Point(291, 442);
            this.txtReadingStatus.MaxByteLength = ((uint)(0u));
            this.txtReadingStatus.MultilineWithoutEnter = false;
            this.txtReadingStatus.Name = "txtReadingStatus";
            this.txtReadingStatus.Size = new System.Drawing.Size(200, 21);
            this.txtReadingStatus.TabIndex = 45;
            this.txtReadingStatus.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtReadingStatus.TextEncoding")));
            // 
            // tbItemGeneral
            // 
            this.tbItemGeneral.AttachedControl = this.tabControlPanel5;
            this.tbItemGeneral.Name = "tbItemGeneral";
            this.tbItemGeneral.Text = "General";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.lblStoreFilePathOfCsvFileForRealTime);
            this.tabControlPanel1.Controls.Add(this.lblStoreFilePathOfCsvFileForBatch);
            this.tabControlPanel1.Controls.Add(this.txtStoreFilePathOfCsvFileForRealTime);
            this.tabControlPanel1.Controls.Add(this.btnStoreFilePathOfCsvFileForRealTime);
            this.tabControlPanel1.Controls.Add(this.chkStoreFilePathOfCsvFileForRealTime);
            this.tabControlPanel1.Controls.Add(this.txtStoreFilePathOfCsvFileForBatch);
            this.tabControlPanel1.Controls.Add(this.btnStoreFilePathOfCsvFileForBatch);
            this.tabControlPanel1.Controls.Add(this.chkStoreFilePathOfCsvFileForBatch);
            this.tabControlPanel1.Controls.Add(this.lblLineChartFileName);
            this.tabControlPanel1.Controls.Add(this.chkLineChartData);
            this.tabControlPanel1.Controls.Add(this.txtRealTimeOutput);
            this.tabControlPanel1.Controls.Add(this.txtBoxRealTimeFileNameDevice);
            this.tabControlPanel1.Controls.Add(this.txtSpecifyFileNameByValueOfDeviceRealTime);
            this.tabControlPanel1.Controls.Add(this.txtBoxFileNameDevice);
            this.tabControlPanel1.Controls.Add(this.txtSpecifyFileNameByValueOfDeviceBatch);
            this.tabControlPanel1.Controls.Add(this.txtBoxTriggerDevice);
            this.tabControlPanel1.Controls.Add(this.chkMaximumOfFileNumberRealTime);
            this.tabControlPanel1.Controls.Add(this.btnRealTimeOutput);
            this.tabControlPanel1.Controls.Add(this.chkRealTimeOutput);
            this.tabControlPanel1.Controls.Add(this.cmbAddTimeStampRealTime);
            this.tabControlPanel1.Controls.Add(this.lblAddTimeStampRealTime);
            this.tabControlPanel1.Controls.Add(this.btnSpecifyFileNameByValueOfDeviceRealTime);
            this.tabControlPanel1.Controls.Add(this.chkSpecifyFileNameByValueOfDeviceRealTime);
            this.tabControlPanel1.Controls.Add(this.lblCSVFileExtensionRealTime);
            this.tabControlPanel1.Controls.Add(this.cmbAddTimeStampBatch);
            this.tabControlPanel1.Controls.Add(this.lblAddTimeStampBatch);
            this.tabControlPanel1.Controls.Add(this.chkMaximumOfFileNumberBatch);
            this.tabControlPanel1.Controls.Add(this.intInputCheckMaximumOfFileNumberBatch);
            this.tabControlPanel1.Controls.Add(this.btnSpecifyFileNameByValueOfDeviceBatch);
            this.tabControlPanel1.Controls.Add(this.chkSpecifyFileNameByValueOfDeviceBatch);
            this.tabControlPanel1.Controls.Add(this.lblCSVFileExtensionBatch);
            this.tabControlPanel1.Controls.Add(this.chkBoxRealTimeAddDeviceData);
            this.tabControlPanel1.Controls.Add(this.btnRealTimeFileNameDevice);
            this.tabControlPanel1.Controls.Add(this.lblRealTimeFilename);
            this.tabControlPanel1.Controls.Add(this.chkBoxAddDeviceData);
            this.tabControlPanel1.Controls.Add(this.btnFileNameDevice);
            this.tabControlPanel1.Controls.Add(this.chkBoxRealTime);
            this.tabControlPanel1.Controls.Add(this.lblBatchFileName);
            this.tabControlPanel1.Controls.Add(this.chkBoxBatch);
            this.tabControlPanel1.Controls.Add(this.btnTriggerDevice);
            this.tabControlPanel1.Controls.Add(this.lblTriggerDevice);
            this.tabControlPanel1.Controls.Add(this.intInputCheckMaximumOfFileNumberRealTime);
            this.tabControlPanel1.Controls.Add(this.txtRealTimeFileName);
            this.tabControlPanel1.Controls.Add(this.txtBatchFileName);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(650, 606);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom) 
            | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 0;
            this.tabControlPanel1.TabItem = this.tbItemMemoryCardOutput;
            // 
            // lblStoreFilePathOfCsvFileForRealTime
            // 
            this.lblStoreFilePathOfCsvFileForRealTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStoreFilePathOfCsvFileForRealTime.Location = new System.Drawing.Point(486, 354);
            this.lblStoreFilePathOfCsvFileForRealTime.Name = "lblStoreFilePathOfCsvFileForRealTime";
            this.lblStoreFilePathOfCsvFileForRealTime.Size = new System.Drawing.Size(150, 19);
            this.lblStoreFilePathOfCsvFileForRealTime.TabIndex = 44;
            this.lblStoreFilePathOfCsvFileForRealTime.Tag = "";
            this.lblStoreFilePathOfCsvFileForRealTime.Text = "( - )";
            this.lblStoreFilePathOfCsvFileForRealTime.Visible = false;
            // 
            // lblStoreFilePathOfCsvFileForBatch
            // 
            this.lblStoreFilePathOfCsvFileForBatch.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStoreFilePathOfCsvFileForBatch.Location = new System.Drawing.Point(486, 170);
            this.lblStoreFilePathOfCsvFileForBatch.Name = "lblStoreFilePathOfCsvFileForBatch";
            this.lblStoreFilePathOfCsvFileForBatch.Size = new System.Drawing.Size(150, 19);
            this.lblStoreFilePathOfCsvFileForBatch.TabIndex = 43;
            this.lblStoreFilePathOfCsvFileForBatch.Tag = "";
            this.lblStoreFilePathOfCsvFileForBatch.Text = "( - )";
            this.lblStoreFilePathOfCsvFileForBatch.Visible = false;
            // 
            // txtStoreFilePathOfCsvFileForRealTime
            // 
            this.txtStoreFilePathOfCsvFileForRealTime.Border.Class = "TextBoxBorder";
            this.txtStoreFilePathOfCsvFileForRealTime.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtStoreFilePathOfCsvFileForRealTime.Enabled = false;
            this.txtStoreFilePathOfCsvFileForRealTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtStoreFilePathOfCsvFileForRealTime.Location = new System.Drawing.Point(258, 353);
            this.txtStoreFilePathOfCsvFileForRealTime.Name = "txtStoreFilePathOfCsvFileForRealTime";
            this.txtStoreFilePathOfCsvFileForRealTime.Size = new System.Drawing.Size(200, 21);
            this.txtStoreFilePathOfCsvFileForRealTime.TabIndex = 31;
            this.txtStoreFilePathOfCsvFileForRealTime.Visible = false;
            // 
            // btnStoreFilePathOfCsvFileForRealTime
            // 
            this.btnStoreFilePathOfCsvFileForRealTime.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStoreFilePathOfCsvFileForRealTime.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnStoreFilePathOfCsvFileForRealTime.Enabled = false;
            this.btnStoreFilePathOfCsvFileForRealTime.Location = new System.Drawing.Point(457, 353);
            this.btnStoreFilePathOfCsvFileForRealTime.Name = "btnStoreFilePathOfCsvFileForRealTime";
            this.btnStoreFilePathOfCsvFileForRealTime.Size = new System.Drawing.Size(20, 21);
            this.btnStoreFilePathOfCsvFileForRealTime.TabIndex = 32;
            this.btnStoreFilePathOfCsvFileForRealTime.Text = "...";
            this.btnStoreFilePathOfCsvFileForRealTime.ThemeAware = true;
            this.btnStoreFilePathOfCsvFileForRealTime.Visible = false;
            // 
            // chkStoreFilePathOfCsvFileForRealTime
            // 
            this.chkStoreFilePathOfCsvFileForRealTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkStoreFilePathOfCsvFileForRealTime.Enabled = false;
            this.chkStoreFilePathOfCsvFileForRealTime.Location = new System.Drawing.Point(40, 355);
            this.chkStoreFilePathOfCsvFileForRealTime.Name = "chkStoreFilePathOfCsvFileForRealTime";
            this.chkStoreFilePathOfCsvFileForRealTime.Size = new System.Drawing.Size(200, 16);
            this.chkStoreFilePathOfCsvFileForRealTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.chkStoreFilePathOfCsvFileForRealTime.TabIndex = 30;
            this.chkStoreFilePathOfCsvFileForRealTime.Tag = "TXT=WNV_STORE_FILE_PATH_OF_CSV_FILE_FOR_REAL_TIME_50";
            this.chkStoreFilePathOfCsvFileForRealTime.Text = "Store file path of &csv file:";
            this.chkStoreFilePathOfCsvFileForRealTime.Visible = false;
            // 
            // txtStoreFilePathOfCsvFileForBatch
            // 
            this.txtStoreFilePathOfCsvFileForBatch.Border.Class = "TextBoxBorder";
            this.txtStoreFilePathOfCsvFileForBatch.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtStoreFilePathOfCsvFileForBatch.Enabled = false;
            this.txtStoreFilePathOfCsvFileForBatch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtStoreFilePathOfCsvFileForBatch.Location = new System.Drawing.Point(258, 169);
            this.txtStoreFilePathOfCsvFileForBatch.Name = "txtStoreFilePathOfCsvFileForBatch";
            this.txtStoreFilePathOfCsvFileForBatch.Size = new System.Drawing.Size(200, 21);
            this.txtStoreFilePathOfCsvFileForBatch.TabIndex = 15;
            this.txtStoreFilePathOfCsvFileForBatch.Visible = false;
            // 
            // btnStoreFilePathOfCsvFileForBatch
            // 
            this.btnStoreFilePathOfCsvFileForBatch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStoreFilePathOfCsvFileForBatch.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnStoreFilePathOfCsvFileForBatch.Enabled = false;
            this.btnStoreFilePathOfCsvFileForBatch.Location = new System.Drawing.Point(457, 169);
            this.btnStoreFilePathOfCsvFileForBatch.Name = "btnStoreFilePathOfCsvFileForBatch";
            this.btnStoreFilePathOfCsvFileForBatch.Size = new System.Drawing.Size(20, 21);
            this.btnStoreFilePathOfCsvFileForBatch.TabIndex = 16;
            this.btnStoreFilePathOfCsvFileForBatch.Text = "...";
            this.btnStoreFilePathOfCsvFileForBatch.ThemeAware = true;
            this.btnStoreFilePathOfCsvFileForBatch.Visible = false;
            // 
            // chkStoreFilePathOfCsvFileForBatch
            // 
            this.chkStoreFilePathOfCsvFileForBatch.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkStoreFilePathOfCsvFileForBatch.Enabled = false;
            this.chkStoreFilePathOfCsvFileForBatch.Location = new System.Drawing.Point(40, 171);
            this.chkStoreFilePathOfCsvFileForBatch.Name = "chkStoreFilePathOfCsvFileForBatch";
            this.chkStoreFilePathOfCsvFileForBatch.Size = new System.Drawing.Size(200, 16);
            this.chkStoreFilePathOfCsvFileForBatch.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.chkStoreFilePathOfCsvFileForBatch.TabIndex = 14;
            this.chkStoreFilePathOfCsvFileForBatch.Tag = "TXT=WNV_STORE_FILE_PATH_OF_CSV_FILE_FOR_BATCH_50";
            this.chkStoreFilePathOfCsvFileForBatch.Text = "Store file &path of csv file:";
            this.chkStoreFilePathOfCsvFileForBatch.Visible = false;
            // 
            // lblLineChartFileName
            // 
            this.lblLineChartFileName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLineChartFileName.Location = new System.Drawing.Point(56, 456);
            this.lblLineChartFileName.Name = "lblLineChartFileName";
            this.lblLineChartFileName.Size = new System.Drawing.Size(424, 19);
            this.lblLineChartFileName.TabIndex = 36;
            this.lblLineChartFileName.Tag = "";
            this.lblLineChartFileName.Text = "File Name:";
            // 
            // chkLineChartData
            // 
            this.chkLineChartData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkLineChartData.Location = new System.Drawing.Point(40, 434);
            this.chkLineChartData.Name = "chkLineChartData";
            this.chkLineChartData.Size = new System.Drawing.Size(450, 16);
            this.chkLineChartData.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.chkLineChartData.TabIndex = 38;
            this.chkLineChartData.Tag = "TXT=WNV_WNV_DATA_LOG_GENERATE_DATA_OF_LINECHART_50";
            this.chkLineChartData.Text = "Save the data of Data Log and display in &Line Chart:";
            // 
            // txtRealTimeOutput
            // 
            this.txtRealTimeOutput.Border.Class = "TextBoxBorder";
            this.txtRealTimeOutput.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtRealTimeOutput.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtRealTimeOutput.Location = new System.Drawing.Point(258, 407);
            this.txtRealTimeOutput.Name = "txtRealTimeOutput";
            this.txtRealTimeOutput.Size = new System.Drawing.Size(200, 21);
            this.txtRealTimeOutput.TabIndex = 36;
            // 
            // txtBoxRealTimeFileNameDevice
            // 
            this.txtBoxRealTimeFileNameDevice.Border.Class = "TextBoxBorder";
            this.txtBoxRealTimeFileNameDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxRealTimeFileNameDevice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtBoxRealTimeFileNameDevice.Location = new System.Drawing.Point(320, 299);
            this.txtBoxRealTimeFileNameDevice.Name = "txtBoxRealTimeFileNameDevice";
            this.txtBoxRealTimeFileNameDevice.Size = new System.Drawing.Size(200, 21);
            this.txtBoxRealTimeFileNameDevice.TabIndex = 26;
            // 
            // txtSpecifyFileNameByValueOfDeviceRealTime
            // 
            this.txtSpecifyFileNameByValueOfDeviceRealTime.Border.Class = "TextBoxBorder";
            this.txtSpecifyFileNameByValueOfDeviceRealTime.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSpecifyFileNameByValueOfDeviceRealTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtSpecifyFileNameByValueOfDeviceRealTime.Location = new System.Drawing.Point(320, 272);
            this.txtSpecifyFileNameByValueOfDeviceRealTime.Name = "txtSpecifyFileNameByValueOfDeviceRealTime";
            this.txtSpecifyFileNameByValueOfDeviceRealTime.Size = new System.Drawing.Size(200, 21);
            this.txtSpecifyFileNameByValueOfDeviceRealTime.TabIndex = 23;
            // 
            // txtBoxFileNameDevice
            // 
            this.txtBoxFileNameDevice.Border.Class = "TextBoxBorder";
            this.txtBoxFileNameDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxFileNameDevice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtBoxFileNameDevice.Location = new System.Drawing.Point(320, 115);
            this.txtBoxFileNameDevice.Name = "txtBoxFileNameDevice";
            this.txtBoxFileNameDevice.Size = new System.Drawing.Size(200, 21);
            this.txtBoxFileNameDevice.TabIndex = 10;
            // 
            // txtSpecifyFileNameByValueOfDeviceBatch
            // 
            this.txtSpecifyFileNameByValueOfDeviceBatch.Border.Class = "TextBoxBorder";
            this.txtSpecifyFileNameByValueOfDeviceBatch.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSpecifyFileNameByValueOfDeviceBatch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtSpecifyFileNameByValueOfDeviceBatch.Location = new System.Drawing.Point(320, 88);
            this.txtSpecifyFileNameByValueOfDeviceBatch.Name = "txtSpecifyFileNameByValueOfDeviceBatch";
            this.txtSpecifyFileNameByValueOfDeviceBatch.Size = new System.Drawing.Size(200, 21);
            this.txtSpecifyFileNameByValueOfDeviceBatch.TabIndex = 7;
            // 
            // txtBoxTriggerDevice
            // 
            this.txtBoxTriggerDevice.Border.Class = "TextBoxBorder";
            this.txtBoxTriggerDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxTriggerDevice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtBoxTriggerDevice.Location = new System.Drawing.Point(181, 34);
            this.txtBoxTriggerDevice.Name = "txtBoxTriggerDevice";
            this.txtBoxTriggerDevice.Size = new System.Drawing.Size(200, 21);
            this.txtBoxTriggerDevice.TabIndex = 2;
            // 
            // chkMaximumOfFileNumberRealTime
            // 
            this.chkMaximumOfFileNumberRealTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkMaximumOfFileNumberRealTime.Location = new System.Drawing.Point(40, 382);
            this.chkMaximumOfFileNumberRealTime.Name = "chkMaximumOfFileNumberRealTime";
            this.chkMaximumOfFileNumberRealTime.Size = new System.Drawing.Size(187, 16);
            this.chkMaximumOfFileNumberRealTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.chkMaximumOfFileNumberRealTime.TabIndex = 33;
            this.chkMaximumOfFileNumberRealTime.Tag = "TXT=WNV_DATA_LOG_CHECK_MAXIMUM_OF_FILE_NUMBER_REAL_TIME_50";
            this.chkMaximumOfFileNumberRealTime.Text = "Maxim&um of File Number:";
            // 
            // btnRealTimeOutput
            // 
            this.btnRealTimeOutput.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRealTimeOutput.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRealTimeOutput.Location = new System.Drawing.Point(457, 407);
            this.btnRealTimeOutput.Name = "btnRealTimeOutput";
            this.btnRealTimeOutput.Size = new System.Drawing.Size(20, 21);
            this.btnRealTimeOutput.TabIndex = 37;
            this.btnRealTimeOutput.Text = "...";
            this.btnRealTimeOutput.ThemeAware = true;
            // 
            // chkRealTimeOutput
            // 
            this.chkRealTimeOutput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkRealTimeOutput.Location = new System.Drawing.Point(40, 409);
            this.chkRealTimeOutput.Name = "chkRealTimeOutput";
            this.chkRealTimeOutput.Size = new System.Drawing.Size(187, 16);
            this.chkRealTimeOutput.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.chkRealTimeOutput.TabIndex = 35;
            this.chkRealTimeOutput.Tag = "TXT=WNV_DATA_LOG_REAL_TIME_OUTPUT_50";
            this.chkRealTimeOutput.Text = "Realtime &Output:";
            // 
            // cmbAddTimeStampRealTime
            // 
            this.cmbAddTimeStampRealTime.DisplayMember = "Text";
            this.cmbAddTimeStampRealTime.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAddTimeStampRealTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAddTimeStampRealTime.FormattingEnabled = true;
            this.cmbAddTimeStampRealTime.ItemHeight = 15;
            this.cmbAddTimeStampRealTime.Location = new System.Drawing.Point(258, 326);
            this.cmbAddTimeStampRealTime.Name = "cmbAddTimeStampRealTime";
            this.cmbAddTimeStampRealTime.Size = new System.Drawing.Size(159, 21);
            this.cmbAddTimeStampRealTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.cmbAddTimeStampRealTime.TabIndex = 29;
            // 
            // lblAddTimeStampRealTime
            // 
            this.lblAddTimeStampRealTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAddTimeStampRealTime.Location = new System.Drawing.Point(40, 327);
            this.lblAddTimeStampRealTime.Name = "lblAddTimeStampRealTime";
            this.lblAddTimeStampRealTime.Size = new System.Drawing.Size(198, 19);
            this.lblAddTimeStampRealTime.TabIndex = 28;
            this.lblAddTimeStampRealTime.Tag = "TXT=WNV_DATA_LOG_ADD_TIME_STAMP_REAL_TIME_50";
            this.lblAddTimeStampRealTime.Text = "Add Time Stam&p:";
            // 
            // btnSpecifyFileNameByValueOfDeviceRealTime
            // 
            this.btnSpecifyFileNameByValueOfDeviceRealTime.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSpecifyFileNameByValueOfDeviceRealTime.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSpecifyFileNameByValueOfDeviceRealTime.Location = new System.Drawing.Point(519, 272);
            this.btnSpecifyFileNameByValueOfDeviceRealTime.Name = "btnSpecifyFileNameByValueOfDeviceRealTime";
            this.btnSpecifyFileNameByValueOfDeviceRealTime.Size = new System.Drawing.Size(20, 21);
            this.btnSpecifyFileNameByValueOfDeviceRealTime.TabIndex = 24;
            this.btnSpecifyFileNameByValueOfDeviceRealTime.Text = "...";
            this.btnSpecifyFileNameByValueOfDeviceRealTime.ThemeAware = true;
            // 
            // chkSpecifyFileNameByValueOfDeviceRealTime
            // 
            this.chkSpecifyFileNameByValueOfDeviceRealTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSpecifyFileNameByValueOfDeviceRealTime.Location = new System.Drawing.Point(40, 274);
            this.chkSpecifyFileNameByValueOfDeviceRealTime.Name = "chkSpecifyFileNameByValueOfDeviceRealTime";
            this.chkSpecifyFileNameByValueOfDeviceRealTime.Size = new System.Drawing.Size(261, 16);
            this.chkSpecifyFileNameByValueOfDeviceRealTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.chkSpecifyFileNameByValueOfDeviceRealTime.TabIndex = 22;
            this.chkSpecifyFileNameByValueOfDeviceRealTime.Tag = "TXT=WNV_DATA_LOG_SPECIFY_FILE_NAME_BY_VALUE_OF_DEVICE_REAL_TIME_50";
            this.chkSpecifyFileNameByValueOfDeviceRealTime.Text = "Speci&fy File Name by Value of Device:";
            // 
            // lblCSVFileExtensionRealTime
            // 
            this.lblCSVFileExtensionRealTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCSVFileExtensionRealTime.Location = new System.Drawing.Point(405, 246);
            this.lblCSVFileExtensionRealTime.Name = "lblCSVFileExtensionRealTime";
            this.lblCSVFileExtensionRealTime.Size = new System.Drawing.Size(74, 19);
            this.lblCSVFileExtensionRealTime.TabIndex = 19;
            this.lblCSVFileExtensionRealTime.Tag = "TXT=WNV_CSV_FILE_EXTENSION_50";
            // 
            // cmbAddTimeStampBatch
            // 
            this.cmbAddTimeStampBatch.DisplayMember = "Text";
            this.cmbAddTimeStampBatch.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAddTimeStampBatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAddTimeStampBatch.FormattingEnabled = true;
            this.cmbAddTimeStampBatch.ItemHeight = 15;
            this.cmbAddTimeStampBatch.Location = new System.Drawing.Point(258, 142);
            this.cmbAddTimeStampBatch.Name = "cmbAddTimeStampBatch";
            this.cmbAddTimeStampBatch.Size = new System.Drawing.Size(159, 21);
            this.cmbAddTimeStampBatch.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.cmbAddTimeStampBatch.TabIndex = 13;
            // 
            // lblAddTimeStampBatch
            // 
            this.lblAddTimeStampBatch.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAddTimeStampBatch.Location = new System.Drawing.Point(40, 143);
            this.lblAddTimeStampBatch.Name = "lblAddTimeStampBatch";
            this.lblAddTimeStampBatch.Size = new System.Drawing.Size(198, 19);
            this.lblAddTimeStampBatch.TabIndex = 12;
            this.lblAddTimeStampBatch.Tag = "TXT=WNV_DATA_LOG_ADD_TIME_STAMP_50";
            this.lblAddTimeStampBatch.Text = "Add Time Sta&mp:";
            // 
            // chkMaximumOfFileNumberBatch
            // 
            this.chkMaximumOfFileNumberBatch.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkMaximumOfFileNumberBatch.Location = new System.Drawing.Point(40, 198);
            this.chkMaximumOfFileNumberBatch.Name = "chkMaximumOfFileNumberBatch";
            this.chkMaximumOfFileNumberBatch.Size = new System.Drawing.Size(187, 16);
            this.chkMaximumOfFileNumberBatch.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.chkMaximumOfFileNumberBatch.TabIndex = 17;
            this.chkMaximumOfFileNumberBatch.Tag = "TXT=WNV_DATA_LOG_CHECK_MAXIMUM_OF_FILE_NUMBER_BATCH_50";
            this.chkMaximumOfFileNumberBatch.Text = "Ma&ximum of File Number:";
            // 
            // intInputCheckMaximumOfFileNumberBatch
            // 
            this.intInputCheckMaximumOfFileNumberBatch.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputCheckMaximumOfFileNumberBatch.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputCheckMaximumOfFileNumberBatch.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputCheckMaximumOfFileNumberBatch.Location = new System.Drawing.Point(258, 196);
            this.intInputCheckMaximumOfFileNumberBatch.MaxValue = 100;
            this.intInputCheckMaximumOfFileNumberBatch.MinValue = 0;
            this.intInputCheckMaximumOfFileNumberBatch.Name = "intInputCheckMaximumOfFileNumberBatch";
            this.intInputCheckMaximumOfFileNumberBatch.ShowUpDown = true;
            this.intInputCheckMaximumOfFileNumberBatch.Size = new System.Drawing.Size(70, 21);
            this.intInputCheckMaximumOfFileNumberBatch.TabIndex = 18;
            // 
            // btnSpecifyFileNameByValueOfDeviceBatch
            // 
            this.btnSpecifyFileNameByValueOfDeviceBatch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSpecifyFileNameByValueOfDeviceBatch.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSpecifyFileNameByValueOfDeviceBatch.Location = new System.Drawing.Point(519, 88);
            this.btnSpecifyFileNameByValueOfDeviceBatch.Name = "btnSpecifyFileNameByValueOfDeviceBatch";
            this.btnSpecifyFileNameByValueOfDeviceBatch.Size = new System.Drawing.Size(20, 21);
            this.btnSpecifyFileNameByValueOfDeviceBatch.TabIndex = 8;
            this.btnSpecifyFileNameByValueOfDeviceBatch.Text = "...";
            this.btnSpecifyFileNameByValueOfDeviceBatch.ThemeAware = true;
            // 
            // chkSpecifyFileNameByValueOfDeviceBatch
            // 
            this.chkSpecifyFileNameByValueOfDeviceBatch.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSpecifyFileNameByValueOfDeviceBatch.Location = new System.Drawing.Point(40, 90);
            this.chkSpecifyFileNameByValueOfDeviceBatch.Name = "chkSpecifyFileNameByValueOfDeviceBatch";
            this.chkSpecifyFileNameByValueOfDeviceBatch.Size = new System.Drawing.Size(273, 16);
            this.chkSpecifyFileNameByValueOfDeviceBatch.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.chkSpecifyFileNameByValueOfDeviceBatch.TabIndex = 6;
            this.chkSpecifyFileNameByValueOfDeviceBatch.Tag = "TXT=WNV_DATA_LOG_SPECIFY_FILE_NAME_BY_VALUE_OF_DEVICE_BATCH_50";
            this.chkSpecifyFileNameByValueOfDeviceBatch.Text = "&Specify File Name by Value of Device Address:";
            // 
            // lblCSVFileExtensionBatch
            // 
            this.lblCSVFileExtensionBatch.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCSVFileExtensionBatch.Location = new System.Drawing.Point(405, 62);
            this.lblCSVFileExtensionBatch.Name = "lblCSVFileExtensionBatch";
            this.lblCSVFileExtensionBatch.Size = new System.Drawing.Size(88, 19);
            this.lblCSVFileExtensionBatch.TabIndex = 6;
            this.lblCSVFileExtensionBatch.Tag = "TXT=WNV_DATA_LOG_CSV_FILE_EXTENSION_50";
            // 
            // chkBoxRealTimeAddDeviceData
            // 
            this.chkBoxRealTimeAddDeviceData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxRealTimeAddDeviceData.Location = new System.Drawing.Point(40, 301);
            this.chkBoxRealTimeAddDeviceData.Name = "chkBoxRealTimeAddDeviceData";
            this.chkBoxRealTimeAddDeviceData.Size = new System.Drawing.Size(261, 16);
            this.chkBoxRealTimeAddDeviceData.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.chkBoxRealTimeAddDeviceData.TabIndex = 25;
            this.chkBoxRealTimeAddDeviceData.Tag = "TXT=WNV_ADD_DEVICE_DATA_REAL_TIME_50";
            this.chkBoxRealTimeAddDeviceData.Text = "A&dd Device Address data to File Name:";
            // 
            // btnRealTimeFileNameDevice
            // 
            this.btnRealTimeFileNameDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRealTimeFileNameDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRealTimeFileNameDevice.Location = new System.Drawing.Point(519, 299);
            this.btnRealTimeFileNameDevice.Name = "btnRealTimeFileNameDevice";
            this.btnRealTimeFileNameDevice.Size = new System.Drawing.Size(20, 21);
            this.btnRealTimeFileNameDevice.TabIndex = 27;
            this.btnRealTimeFileNameDevice.Text = "...";
            this.btnRealTimeFileNameDevice.ThemeAware = true;
            // 
            // lblRealTimeFilename
            // 
            this.lblRealTimeFilename.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRealTimeFilename.Location = new System.Drawing.Point(24, 246);
            this.lblRealTimeFilename.Name = "lblRealTimeFilename";
            this.lblRealTimeFilename.Size = new System.Drawing.Size(83, 19);
            this.lblRealTimeFilename.TabIndex = 20;
            this.lblRealTimeFilename.Tag = "TXT=WNV_DATA_LOG_FILE_NAME_REAL_TIME_50";
            this.lblRealTimeFilename.Text = "Fil&e Name:";
            // 
            // chkBoxAddDeviceData
            // 
            this.chkBoxAddDeviceData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxAddDeviceData.Location = new System.Drawing.Point(40, 117);
            this.chkBoxAddDeviceData.Name = "chkBoxAddDeviceData";
            this.chkBoxAddDeviceData.Size = new System.Drawing.Size(273, 16);
            this.chkBoxAddDeviceData.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.chkBoxAddDeviceData.TabIndex = 9;
            this.chkBoxAddDeviceData.Tag = "TXT=WNV_ADD_DEVICE_DATA_50";
            this.chkBoxAddDeviceData.Text = "&Add Device Address data to File Name:";
            // 
            // btnFileNameDevice
            // 
            this.btnFileNameDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFileNameDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFileNameDevice.Location = new System.Drawing.Point(519, 115);
            this.btnFileNameDevice.Name = "btnFileNameDevice";
            this.btnFileNameDevice.Size = new System.Drawing.Size(20, 21);
            this.btnFileNameDevice.TabIndex = 11;
            this.btnFileNameDevice.Text = "...";
            this.btnFileNameDevice.ThemeAware = true;
            // 
            // chkBoxRealTime
            // 
            this.chkBoxRealTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxRealTime.Location = new System.Drawing.Point(8, 223);
            this.chkBoxRealTime.Name = "chkBoxRealTime";
            this.chkBoxRealTime.Size = new System.Drawing.Size(99, 16);
            this.chkBoxRealTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.chkBoxRealTime.TabIndex = 19;
            this.chkBoxRealTime.Tag = "TXT=WNV_REAL_TIME_50";
            this.chkBoxRealTime.Text = "&Real Time";
            // 
            // lblBatchFileName
            // 
            this.lblBatchFileName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBatchFileName.Location = new System.Drawing.Point(24, 62);
            this.lblBatchFileName.Name = "lblBatchFileName";
            this.lblBatchFileName.Size = new System.Drawing.Size(76, 19);
            this.lblBatchFileName.TabIndex = 4;
            this.lblBatchFileName.Tag = "TXT=WNV_DATA_LOG_FILE_NAME_BATCH_50";
            this.lblBatchFileName.Text = "F&ile Name:";
            // 
            // chkBoxBatch
            // 
            this.chkBoxBatch.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxBatch.Location = new System.Drawing.Point(8, 12);
            this.chkBoxBatch.Name = "chkBoxBatch";
            this.chkBoxBatch.Size = new System.Drawing.Size(99, 16);
            this.chkBoxBatch.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.chkBoxBatch.TabIndex = 0;
            this.chkBoxBatch.Tag = "TXT=WNV_BATCH_50";
            this.chkBoxBatch.Text = "&Batch";
            // 
            // btnTriggerDevice
            // 
            this.btnTriggerDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTriggerDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTriggerDevice.Location = new System.Drawing.Point(380, 34);
            this.btnTriggerDevice.Name = "btnTriggerDevice";
            this.btnTriggerDevice.Size = new System.Drawing.Size(20, 21);
            this.btnTriggerDevice.TabIndex = 3;
            this.btnTriggerDevice.Text = "...";
            this.btnTriggerDevice.ThemeAware = true;
            // 
            // lblTriggerDevice
            // 
            this.lblTriggerDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTriggerDevice.Location = new System.Drawing.Point(24, 35);
            this.lblTriggerDevice.Name = "lblTriggerDevice";
            this.lblTriggerDevice.Size = new System.Drawing.Size(132, 19);
            this.lblTriggerDevice.TabIndex = 1;
            this.lblTriggerDevice.Tag = "TXT=WNV_TRIGGER_DEVICE_50";
            this.lblTriggerDevice.Text = "&Trigger Device Address:";
            // 
            // intInputCheckMaximumOfFileNumberRealTime
            // 
            this.intInputCheckMaximumOfFileNumberRealTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputCheckMaximumOfFileNumberRealTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputCheckMaximumOfFileNumberRealTime.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputCheckMaximumOfFileNumberRealTime.Location = new System.Drawing.Point(258, 380);
            this.intInputCheckMaximumOfFileNumberRealTime.MaxValue = 100;
            this.intInputCheckMaximumOfFileNumberRealTime.MinValue = 0;
            this.intInputCheckMaximumOfFileNumberRealTime.Name = "intInputCheckMaximumOfFileNumberRealTime";
            this.intInputCheckMaximumOfFileNumberRealTime.ShowUpDown = true;
            this.intInputCheckMaximumOfFileNumberRealTime.Size = new System.Drawing.Size(70, 21);
            this.intInputCheckMaximumOfFileNumberRealTime.TabIndex = 34;
            // 
            // txtRealTimeFileName
            // 
            this.txtRealTimeFileName.Border.Class = "TextBoxBorder";
            this.txtRealTimeFileName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtRealTimeFileName.EnableTextEncoding = false;
            this.txtRealTimeFileName.Location = new System.Drawing.Point(121, 245);
            this.txtRealTimeFileName.MultilineWithoutEnter = false;
            this.txtRealTimeFileName.Name = "txtRealTimeFileName";
            this.txtRealTimeFileName.Size = new System.Drawing.Size(279, 21);
            this.txtRealTimeFileName.TabIndex = 21;
            this.txtRealTimeFileName.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtRealTimeFileName.TextEncoding")));
            // 
            // txtBatchFileName
            // 
            this.txtBatchFileName.Border.Class = "TextBoxBorder";
            this.txtBatchFileName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBatchFileName.EnableTextEncoding = false;
            this.txtBatchFileName.Location = new System.Drawing.Point(121, 61);
            this.txtBatchFileName.MultilineWithoutEnter = false;
            this.txtBatchFileName.Name = "txtBatchFileName";
            this.txtBatchFileName.Size = new System.Drawing.Size(279, 21);
            this.txtBatchFileName.TabIndex = 5;
            this.txtBatchFileName.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtBatchFileName.TextEncoding")));
            // 
            // tbItemMemoryCardOutput
            // 
            this.tbItemMemoryCardOutput.AttachedControl = this.tabControlPanel1;
            this.tbItemMemoryCardOutput.Name = "tbItemMemoryCardOutput";
            this.tbItemMemoryCardOutput.Text = "Memory Card Output";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.txtBoxDestinationDevice);
            this.tabControlPanel3.Controls.Add(this.lblDestinationDevice);
            this.tabControlPanel3.Controls.Add(this.grpPanelTargetData);
            this.tabControlPanel3.Controls.Add(this.grpPnaelStoredOrderOfData);
            this.tabControlPanel3.Controls.Add(this.grpPanelNumberOfData);
            this.tabControlPanel3.Controls.Add(this.grpPanelStartingPoint);
            this.tabControlPanel3.Controls.Add(this.btnDestinationDevice);
            this.tabControlPanel3.Controls.Add(this.chkBoxCopyDataLogData);
            this.tabControlPanel3.Controls.Add(this.grpPanelTriggerCondition);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(650, 606);
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom) 
            | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 0;
            this.tabControlPanel3.TabItem = this.tbItemOptions;
            // 
            // txtBoxDestinationDevice
            // 
            this.txtBoxDestinationDevice.Border.Class = "TextBoxBorder";
            this.txtBoxDestinationDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxDestinationDevice.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBoxDestinationDevice.Location = new System.Drawing.Point(205, 34);
            this.txtBoxDestinationDevice.Name = "txtBoxDestinationDevice";
            this.txtBoxDestinationDevice.Size = new System.Drawing.Size(200, 21);
            this.txtBoxDestinationDevice.TabIndex = 2;
            // 
            // lblDestinationDevice
            // 
            this.lblDestinationDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDestinationDevice.Location = new System.Drawing.Point(24, 35);
            this.lblDestinationDevice.Name = "lblDestinationDevice";
            this.lblDestinationDevice.Size = new System.Drawing.Size(161, 19);
            this.lblDestinationDevice.TabIndex = 1;
            this.lblDestinationDevice.Tag = "TXT=WNV_DESTINATION_DEVICE_50";
            this.lblDestinationDevice.Text = "Destination &Device Address:";
            // 
            // grpPanelTargetData
            // 
            this.grpPanelTargetData.AutoSize = true;
            this.grpPanelTargetData.BackColor = System.Drawing.SystemColors.Control;
            this.grpPanelTargetData.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpPanelTargetData.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpPanelTargetData.Controls.Add(this.txtBoxStartNo);
            this.grpPanelTargetData.Controls.Add(this.txtBoxEndNo);
            this.grpPanelTargetData.Controls.Add(this.intInputStartNo);
            this.grpPanelTargetData.Controls.Add(this.btnStartNo);
            this.grpPanelTargetData.Controls.Add(this.btnEndNo);
            this.grpPanelTargetData.Controls.Add(this.lblEndNo);
            this.grpPanelTargetData.Controls.Add(this.lbl1);
            this.grpPanelTargetData.Controls.Add(this.lblStartNo);
            this.grpPanelTargetData.Controls.Add(this.radioDevice_TargetData);
            this.grpPanelTargetData.Controls.Add(this.radioValue_TargetData);
            this.grpPanelTargetData.Controls.Add(this.lblDataNo);
            this.grpPanelTargetData.Controls.Add(this.chkBoxValueOfDevice);
            this.grpPanelTargetData.Controls.Add(this.chkBoxSamplingTime);
            this.grpPanelTargetData.Controls.Add(this.intInputEndNo);
            this.grpPanelTargetData.DrawTitleBox = false;
            this.grpPanelTargetData.Location = new System.Drawing.Point(8, 354);
            this.grpPanelTargetData.Name = "grpPanelTargetData";
            this.grpPanelTargetData.Size = new System.Drawing.Size(495, 157);
            this.grpPanelTargetData.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpPanelTargetData.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpPanelTargetData.Style.BackColorGradientAngle = 90;
            this.grpPanelTargetData.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelTargetData.Style.BorderBottomWidth = 1;
            this.grpPanelTargetData.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpPanelTargetData.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelTargetData.Style.BorderLeftWidth = 1;
            this.grpPanelTargetData.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelTargetData.Style.BorderRightWidth = 1;
            this.grpPanelTargetData.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelTargetData.Style.BorderTopWidth = 1;
            this.grpPanelTargetData.Style.CornerDiameter = 4;
            this.grpPanelTargetData.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpPanelTargetData.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpPanelTargetData.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpPanelTargetData.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelTargetData.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelTargetData.TabIndex = 7;
            this.grpPanelTargetData.Tag = "TXT=WNV_TARGET_DATA_50";
            this.grpPanelTargetData.Text = "Target Data";
            // 
            // txtBoxStartNo
            // 
            this.txtBoxStartNo.Border.Class = "TextBoxBorder";
            this.txtBoxStartNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxStartNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBoxStartNo.Location = new System.Drawing.Point(135, 73);
            this.txtBoxStartNo.Name = "txtBoxStartNo";
            this.txtBoxStartNo.Size = new System.Drawing.Size(200, 21);
            this.txtBoxStartNo.TabIndex = 8;
            // 
            // txtBoxEndNo
            // 
            this.txtBoxEndNo.Border.Class = "TextBoxBorder";
            this.txtBoxEndNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxEndNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBoxEndNo.Location = new System.Drawing.Point(135, 100);
            this.txtBoxEndNo.Name = "txtBoxEndNo";
            this.txtBoxEndNo.Size = new System.Drawing.Size(200, 21);
            this.txtBoxEndNo.TabIndex = 12;
            // 
            // intInputStartNo
            // 
            this.intInputStartNo.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputStartNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputStartNo.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputStartNo.Location = new System.Drawing.Point(135, 73);
            this.intInputStartNo.MaxValue = 128;
            this.intInputStartNo.MinValue = 1;
            this.intInputStartNo.Name = "intInputStartNo";
            this.intInputStartNo.ShowUpDown = true;
            this.intInputStartNo.Size = new System.Drawing.Size(70, 21);
            this.intInputStartNo.TabIndex = 6;
            this.intInputStartNo.Value = 1;
            // 
            // btnStartNo
            // 
            this.btnStartNo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStartNo.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnStartNo.Location = new System.Drawing.Point(334, 73);
            this.btnStartNo.Name = "btnStartNo";
            this.btnStartNo.Size = new System.Drawing.Size(20, 21);
            this.btnStartNo.TabIndex = 9;
            this.btnStartNo.Text = "...";
            this.btnStartNo.ThemeAware = true;
            // 
            // btnEndNo
            // 
            this.btnEndNo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEndNo.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnEndNo.Location = new System.Drawing.Point(334, 100);
            this.btnEndNo.Name = "btnEndNo";
            this.btnEndNo.Size = new System.Drawing.Size(20, 21);
            this.btnEndNo.TabIndex = 13;
            this.btnEndNo.Text = "...";
            this.btnEndNo.ThemeAware = true;
            // 
            // lblEndNo
            // 
            this.lblEndNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEndNo.Location = new System.Drawing.Point(32, 101);
            this.lblEndNo.Name = "lblEndNo";
            this.lblEndNo.Size = new System.Drawing.Size(83, 19);
            this.lblEndNo.TabIndex = 10;
            this.lblEndNo.Tag = "TXT=WNV_END_NO_50";
            this.lblEndNo.Text = "E&nd Number :";
            // 
            // lbl1
            // 
            this.lbl1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbl1.Location = new System.Drawing.Point(155, 73);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(48, 21);
            this.lbl1.TabIndex = 7;
            this.lbl1.Tag = "";
            this.lbl1.Text = "1";
            // 
            // lblStartNo
            // 
            this.lblStartNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStartNo.Location = new System.Drawing.Point(32, 74);
            this.lblStartNo.Name = "lblStartNo";
            this.lblStartNo.Size = new System.Drawing.Size(83, 19);
            this.lblStartNo.TabIndex = 5;
            this.lblStartNo.Tag = "TXT=WNT_START_NO_50";
            this.lblStartNo.Text = "S&tart Number :";
            // 
            // radioDevice_TargetData
            // 
            this.radioDevice_TargetData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioDevice_TargetData.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioDevice_TargetData.Location = new System.Drawing.Point(250, 50);
            this.radioDevice_TargetData.Name = "radioDevice_TargetData";
            this.radioDevice_TargetData.Size = new System.Drawing.Size(124, 17);
            this.radioDevice_TargetData.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.radioDevice_TargetData.TabIndex = 4;
            this.radioDevice_TargetData.TabStop = false;
            this.radioDevice_TargetData.Tag = "TXT=WNV_DL_OP_DEVICE_50";
            this.radioDevice_TargetData.Text = "Dev&ice Address";
            // 
            // radioValue_TargetData
            // 
            this.radioValue_TargetData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioValue_TargetData.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioValue_TargetData.Location = new System.Drawing.Point(135, 50);
            this.radioValue_TargetData.Name = "radioValue_TargetData";
            this.radioValue_TargetData.Size = new System.Drawing.Size(87, 17);
            this.radioValue_TargetData.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.radioValue_TargetData.TabIndex = 3;
            this.radioValue_TargetData.TabStop = false;
            this.radioValue_TargetData.Tag = "TXT=WNV_DLG_VALUE_50";
            this.radioValue_TargetData.Text = "Val&ue";
            // 
            // lblDataNo
            // 
            this.lblDataNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataNo.Location = new System.Drawing.Point(32, 50);
            this.lblDataNo.Name = "lblDataNo";
            this.lblDataNo.Size = new System.Drawing.Size(83, 19);
            this.lblDataNo.TabIndex = 2;
            this.lblDataNo.Tag = "TXT=WNV_DATA_NO_50";
            this.lblDataNo.Text = "Data Number :";
            // 
            // chkBoxValueOfDevice
            // 
            this.chkBoxValueOfDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxValueOfDevice.Location = new System.Drawing.Point(16, 28);
            this.chkBoxValueOfDevice.Name = "chkBoxValueOfDevice";
            this.chkBoxValueOfDevice.Size = new System.Drawing.Size(158, 16);
            this.chkBoxValueOfDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.chkBoxValueOfDevice.TabIndex = 1;
            this.chkBoxValueOfDevice.Tag = "TXT=WNV_VALUE_OF_DEVICE_50";
            this.chkBoxValueOfDevice.Text = "Value of Devi&ce Address:";
            // 
            // chkBoxSamplingTime
            // 
            this.chkBoxSamplingTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxSamplingTime.Location = new System.Drawing.Point(16, 6);
            this.chkBoxSamplingTime.Name = "chkBoxSamplingTime";
            this.chkBoxSamplingTime.Size = new System.Drawing.Size(129, 16);
            this.chkBoxSamplingTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.chkBoxSamplingTime.TabIndex = 0;
            this.chkBoxSamplingTime.Tag = "TXT=WNV_SAMPLING_TIME_TARGET_DATA_50";
            this.chkBoxSamplingTime.Text = "Sa&mpling Time";
            // 
            // intInputEndNo
            // 
            this.intInputEndNo.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputEndNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputEndNo.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputEndNo.Location = new System.Drawing.Point(135, 100);
            this.intInputEndNo.MaxValue = 128;
            this.intInputEndNo.MinValue = 1;
            this.intInputEndNo.Name = "intInputEndNo";
            this.intInputEndNo.ShowUpDown = true;
            this.intInputEndNo.Size = new System.Drawing.Size(70, 21);
            this.intInputEndNo.TabIndex = 11;
            this.intInputEndNo.Value = 1;
            // 
            // grpPnaelStoredOrderOfData
            // 
            this.grpPnaelStoredOrderOfData.AutoSize = true;
            this.grpPnaelStoredOrderOfData.BackColor = System.Drawing.SystemColors.Control;
            this.grpPnaelStoredOrderOfData.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpPnaelStoredOrderOfData.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpPnaelStoredOrderOfData.Controls.Add(this.radioOldestToNewest);
            this.grpPnaelStoredOrderOfData.Controls.Add(this.radioNewestToOldest);
            this.grpPnaelStoredOrderOfData.DrawTitleBox = false;
            this.grpPnaelStoredOrderOfData.Location = new System.Drawing.Point(8, 269);
            this.grpPnaelStoredOrderOfData.Name = "grpPnaelStoredOrderOfData";
            this.grpPnaelStoredOrderOfData.Size = new System.Drawing.Size(495, 79);
            this.grpPnaelStoredOrderOfData.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpPnaelStoredOrderOfData.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpPnaelStoredOrderOfData.Style.BackColorGradientAngle = 90;
            this.grpPnaelStoredOrderOfData.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnaelStoredOrderOfData.Style.BorderBottomWidth = 1;
            this.grpPnaelStoredOrderOfData.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpPnaelStoredOrderOfData.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnaelStoredOrderOfData.Style.BorderLeftWidth = 1;
            this.grpPnaelStoredOrderOfData.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnaelStoredOrderOfData.Style.BorderRightWidth = 1;
            this.grpPnaelStoredOrderOfData.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnaelStoredOrderOfData.Style.BorderTopWidth = 1;
            this.grpPnaelStoredOrderOfData.Style.CornerDiameter = 4;
            this.grpPnaelStoredOrderOfData.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpPnaelStoredOrderOfData.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpPnaelStoredOrderOfData.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpPnaelStoredOrderOfData.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPnaelStoredOrderOfData.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPnaelStoredOrderOfData.TabIndex = 6;
            this.grpPnaelStoredOrderOfData.Tag = "TXT=WNV_STORED_ORDER_OF_DATA_50";
            this.grpPnaelStoredOrderOfData.Text = "Stored Order of Data";
            // 
            // radioOldestToNewest
            // 
            this.radioOldestToNewest.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioOldestToNewest.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioOldestToNewest.Location = new System.Drawing.Point(16, 29);
            this.radioOldestToNewest.Name = "radioOldestToNewest";
            this.radioOldestToNewest.Size = new System.Drawing.Size(165, 17);
            this.radioOldestToNewest.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.radioOldestToNewest.TabIndex = 1;
            this.radioOldestToNewest.TabStop = false;
            this.radioOldestToNewest.Tag = "TXT=WNV_FRM_OLDEST_TO_NEWEST_50";
            this.radioOldestToNewest.Text = "&From Oldest to Newest";
            // 
            // radioNewestToOldest
            // 
            this.radioNewestToOldest.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioNewestToOldest.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioNewestToOldest.Location = new System.Drawing.Point(16, 6);
            this.radioNewestToOldest.Name = "radioNewestToOldest";
            this.radioNewestToOldest.Size = new System.Drawing.Size(176, 17);
            this.radioNewestToOldest.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.radioNewestToOldest.TabIndex = 0;
            this.radioNewestToOldest.TabStop = false;
            this.radioNewestToOldest.Tag = "TXT=WNV_FRM_NEWEST_TO_OLDEST_50";
            this.radioNewestToOldest.Text = "From N&ewest to Oldest ";
            // 
            // grpPanelNumberOfData
            // 
            this.grpPanelNumberOfData.AutoSize = true;
            this.grpPanelNumberOfData.BackColor = System.Drawing.SystemColors.Control;
            this.grpPanelNumberOfData.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpPanelNumberOfData.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpPanelNumberOfData.Controls.Add(this.txtBoxDevice_NumberOfData);
            this.grpPanelNumberOfData.Controls.Add(this.btnDevice_NumberOfData);
            this.grpPanelNumberOfData.Controls.Add(this.radioDevice);
            this.grpPanelNumberOfData.Controls.Add(this.radioValue);
            this.grpPanelNumberOfData.Controls.Add(this.intInputValue);
            this.grpPanelNumberOfData.DrawTitleBox = false;
            this.grpPanelNumberOfData.Location = new System.Drawing.Point(8, 173);
            this.grpPanelNumberOfData.Name = "grpPanelNumberOfData";
            this.grpPanelNumberOfData.Size = new System.Drawing.Size(495, 90);
            this.grpPanelNumberOfData.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpPanelNumberOfData.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpPanelNumberOfData.Style.BackColorGradientAngle = 90;
            this.grpPanelNumberOfData.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelNumberOfData.Style.BorderBottomWidth = 1;
            this.grpPanelNumberOfData.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpPanelNumberOfData.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelNumberOfData.Style.BorderLeftWidth = 1;
            this.grpPanelNumberOfData.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelNumberOfData.Style.BorderRightWidth = 1;
            this.grpPanelNumberOfData.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelNumberOfData.Style.BorderTopWidth = 1;
            this.grpPanelNumberOfData.Style.CornerDiameter = 4;
            this.grpPanelNumberOfData.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpPanelNumberOfData.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpPanelNumberOfData.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpPanelNumberOfData.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelNumberOfData.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelNumberOfData.TabIndex = 5;
            this.grpPanelNumberOfData.Tag = "TXT=WNV_NUMBER_OF_DATA_50";
            this.grpPanelNumberOfData.Text = "Number of Data";
            // 
            // txtBoxDevice_NumberOfData
            // 
            this.txtBoxDevice_NumberOfData.Border.Class = "TextBoxBorder";
            this.txtBoxDevice_NumberOfData.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxDevice_NumberOfData.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBoxDevice_NumberOfData.Location = new System.Drawing.Point(165, 31);
            this.txtBoxDevice_NumberOfData.Name = "txtBoxDevice_NumberOfData";
            this.txtBoxDevice_NumberOfData.Size = new System.Drawing.Size(200, 21);
            this.txtBoxDevice_NumberOfData.TabIndex = 3;
            // 
            // btnDevice_NumberOfData
            // 
            this.btnDevice_NumberOfData.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDevice_NumberOfData.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDevice_NumberOfData.Location = new System.Drawing.Point(364, 31);
            this.btnDevice_NumberOfData.Name = "btnDevice_NumberOfData";
            this.btnDevice_NumberOfData.Size = new System.Drawing.Size(20, 21);
            this.btnDevice_NumberOfData.TabIndex = 4;
            this.btnDevice_NumberOfData.Text = "...";
            this.btnDevice_NumberOfData.ThemeAware = true;
            // 
            // radioDevice
            // 
            this.radioDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioDevice.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioDevice.Location = new System.Drawing.Point(16, 33);
            this.radioDevice.Name = "radioDevice";
            this.radioDevice.Size = new System.Drawing.Size(129, 17);
            this.radioDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.radioDevice.TabIndex = 2;
            this.radioDevice.TabStop = false;
            this.radioDevice.Tag = "TXT=WNV_DEVICE_50";
            this.radioDevice.Text = "&Device Address:";
            // 
            // radioValue
            // 
            this.radioValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioValue.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioValue.Location = new System.Drawing.Point(16, 6);
            this.radioValue.Name = "radioValue";
            this.radioValue.Size = new System.Drawing.Size(99, 17);
            this.radioValue.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.radioValue.TabIndex = 0;
            this.radioValue.TabStop = false;
            this.radioValue.Tag = "TXT=WNV_VALUE_50";
            this.radioValue.Text = "&Value:";
            // 
            // intInputValue
            // 
            this.intInputValue.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputValue.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputValue.Location = new System.Drawing.Point(165, 4);
            this.intInputValue.MaxValue = 64;
            this.intInputValue.MinValue = 1;
            this.intInputValue.Name = "intInputValue";
            this.intInputValue.ShowUpDown = true;
            this.intInputValue.Size = new System.Drawing.Size(70, 21);
            this.intInputValue.TabIndex = 1;
            this.intInputValue.Value = 1;
            // 
            // grpPanelStartingPoint
            // 
            this.grpPanelStartingPoint.AutoSize = true;
            this.grpPanelStartingPoint.BackColor = System.Drawing.SystemColors.Control;
            this.grpPanelStartingPoint.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpPanelStartingPoint.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpPanelStartingPoint.Controls.Add(this.txtBoxSpecifyByValue);
            this.grpPanelStartingPoint.Controls.Add(this.btnSpecifyByValue);
            this.grpPanelStartingPoint.Controls.Add(this.radioSpecifyByValue);
            this.grpPanelStartingPoint.Controls.Add(this.radioOldestData);
            this.grpPanelStartingPoint.Controls.Add(this.radioNewestData);
            this.grpPanelStartingPoint.DrawTitleBox = false;
            this.grpPanelStartingPoint.Location = new System.Drawing.Point(8, 61);
            this.grpPanelStartingPoint.Name = "grpPanelStartingPoint";
            this.grpPanelStartingPoint.Size = new System.Drawing.Size(495, 106);
            this.grpPanelStartingPoint.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpPanelStartingPoint.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpPanelStartingPoint.Style.BackColorGradientAngle = 90;
            this.grpPanelStartingPoint.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelStartingPoint.Style.BorderBottomWidth = 1;
            this.grpPanelStartingPoint.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpPanelStartingPoint.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelStartingPoint.Style.BorderLeftWidth = 1;
            this.grpPanelStartingPoint.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelStartingPoint.Style.BorderRightWidth = 1;
            this.grpPanelStartingPoint.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelStartingPoint.Style.BorderTopWidth = 1;
            this.grpPanelStartingPoint.Style.CornerDiameter = 4;
            this.grpPanelStartingPoint.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpPanelStartingPoint.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpPanelStartingPoint.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpPanelStartingPoint.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelStartingPoint.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelStartingPoint.TabIndex = 4;
            this.grpPanelStartingPoint.Tag = "TXT=WNV_STARTING_POINT_50";
            this.grpPanelStartingPoint.Text = "Starting Point";
            // 
            // txtBoxSpecifyByValue
            // 
            this.txtBoxSpecifyByValue.Border.Class = "TextBoxBorder";
            this.txtBoxSpecifyByValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxSpecifyByValue.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBoxSpecifyByValue.Location = new System.Drawing.Point(250, 50);
            this.txtBoxSpecifyByValue.Name = "txtBoxSpecifyByValue";
            this.txtBoxSpecifyByValue.Size = new System.Drawing.Size(200, 21);
            this.txtBoxSpecifyByValue.TabIndex = 3;
            // 
            // btnSpecifyByValue
            // 
            this.btnSpecifyByValue.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSpecifyByValue.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSpecifyByValue.Location = new System.Drawing.Point(449, 50);
            this.btnSpecifyByValue.Name = "btnSpecifyByValue";
            this.btnSpecifyByValue.Size = new System.Drawing.Size(20, 21);
            this.btnSpecifyByValue.TabIndex = 4;
            this.btnSpecifyByValue.Text = "...";
            this.btnSpecifyByValue.ThemeAware = true;
            // 
            // radioSpecifyByValue
            // 
            this.radioSpecifyByValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioSpecifyByValue.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioSpecifyByValue.Location = new System.Drawing.Point(16, 52);
            this.radioSpecifyByValue.Name = "radioSpecifyByValue";
            this.radioSpecifyByValue.Size = new System.Drawing.Size(214, 17);
            this.radioSpecifyByValue.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.radioSpecifyByValue.TabIndex = 2;
            this.radioSpecifyByValue.TabStop = false;
            this.radioSpecifyByValue.Tag = "TXT=WNV_SPECIFY_BY_VALUE_DEVICE_50";
            this.radioSpecifyByValue.Text = "&Specify by Value of Device Address:";
            // 
            // radioOldestData
            // 
            this.radioOldestData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioOldestData.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioOldestData.Location = new System.Drawing.Point(16, 29);
            this.radioOldestData.Name = "radioOldestData";
            this.radioOldestData.Size = new System.Drawing.Size(113, 17);
            this.radioOldestData.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.radioOldestData.TabIndex = 1;
            this.radioOldestData.TabStop = false;
            this.radioOldestData.Tag = "TXT=WNV_OLDEST_DATA_50";
            this.radioOldestData.Text = "&Oldest Data";
            // 
            // radioNewestData
            // 
            this.radioNewestData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioNewestData.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioNewestData.Location = new System.Drawing.Point(16, 6);
            this.radioNewestData.Name = "radioNewestData";
            this.radioNewestData.Size = new System.Drawing.Size(113, 17);
            this.radioNewestData.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.radioNewestData.TabIndex = 0;
            this.radioNewestData.TabStop = false;
            this.radioNewestData.Tag = "TXT=WNV_NEWEST_DATA_50";
            this.radioNewestData.Text = "&Newest Data";
            // 
            // btnDestinationDevice
            // 
            this.btnDestinationDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDestinationDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDestinationDevice.Location = new System.Drawing.Point(404, 34);
            this.btnDestinationDevice.Name = "btnDestinationDevice";
            this.btnDestinationDevice.Size = new System.Drawing.Size(20, 20);
            this.btnDestinationDevice.TabIndex = 3;
            this.btnDestinationDevice.Text = "...";
            this.btnDestinationDevice.ThemeAware = true;
            // 
            // chkBoxCopyDataLogData
            // 
            this.chkBoxCopyDataLogData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxCopyDataLogData.Location = new System.Drawing.Point(8, 12);
            this.chkBoxCopyDataLogData.Name = "chkBoxCopyDataLogData";
            this.chkBoxCopyDataLogData.Size = new System.Drawing.Size(195, 16);
            this.chkBoxCopyDataLogData.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.chkBoxCopyDataLogData.TabIndex = 0;
            this.chkBoxCopyDataLogData.Tag = "TXT=WNV_COPY_DATA_LOG_DATA_50";
            this.chkBoxCopyDataLogData.Text = "&Copy Data Log Data";
            // 
            // grpPanelTriggerCondition
            // 
            this.grpPanelTriggerCondition.AutoSize = true;
            this.grpPanelTriggerCondition.BackColor = System.Drawing.SystemColors.Control;
            this.grpPanelTriggerCondition.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpPanelTriggerCondition.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpPanelTriggerCondition.Controls.Add(this.txtBoxDevice_TriggerCondition);
            this.grpPanelTriggerCondition.Controls.Add(this.btnDevice_TriggerCondition);
            this.grpPanelTriggerCondition.Controls.Add(this.radioDevice_TriggerCondition);
            this.grpPanelTriggerCondition.Controls.Add(this.radioAlways);
            this.grpPanelTriggerCondition.DrawTitleBox = false;
            this.grpPanelTriggerCondition.Location = new System.Drawing.Point(8, 517);
            this.grpPanelTriggerCondition.Name = "grpPanelTriggerCondition";
            this.grpPanelTriggerCondition.Size = new System.Drawing.Size(495, 85);
            this.grpPanelTriggerCondition.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpPanelTriggerCondition.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpPanelTriggerCondition.Style.BackColorGradientAngle = 90;
            this.grpPanelTriggerCondition.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelTriggerCondition.Style.BorderBottomWidth = 1;
            this.grpPanelTriggerCondition.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpPanelTriggerCondition.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelTriggerCondition.Style.BorderLeftWidth = 1;
            this.grpPanelTriggerCondition.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelTriggerCondition.Style.BorderRightWidth = 1;
            this.grpPanelTriggerCondition.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelTriggerCondition.Style.BorderTopWidth = 1;
            this.grpPanelTriggerCondition.Style.CornerDiameter = 4;
            this.grpPanelTriggerCondition.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpPanelTriggerCondition.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpPanelTriggerCondition.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpPanelTriggerCondition.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelTriggerCondition.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelTriggerCondition.TabIndex = 8;
            this.grpPanelTriggerCondition.Tag = "TXT=WNV_TRIGGER_CONDITION_TYPE_50";
            this.grpPanelTriggerCondition.Text = "Trigger Condition";
            // 
            // txtBoxDevice_TriggerCondition
            // 
            this.txtBoxDevice_TriggerCondition.Border.Class = "TextBoxBorder";
            this.txtBoxDevice_TriggerCondition.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxDevice_TriggerCondition.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBoxDevice_TriggerCondition.Location = new System.Drawing.Point(165, 27);
            this.txtBoxDevice_TriggerCondition.Name = "txtBoxDevice_TriggerCondition";
            this.txtBoxDevice_TriggerCondition.Size = new System.Drawing.Size(200, 21);
            this.txtBoxDevice_TriggerCondition.TabIndex = 2;
            // 
            // btnDevice_TriggerCondition
            // 
            this.btnDevice_TriggerCondition.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDevice_TriggerCondition.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDevice_TriggerCondition.Location = new System.Drawing.Point(364, 27);
            this.btnDevice_TriggerCondition.Name = "btnDevice_TriggerCondition";
            this.btnDevice_TriggerCondition.Size = new System.Drawing.Size(20, 21);
            this.btnDevice_TriggerCondition.TabIndex = 3;
            this.btnDevice_TriggerCondition.Text = "...";
            this.btnDevice_TriggerCondition.ThemeAware = true;
            // 
            // radioDevice_TriggerCondition
            // 
            this.radioDevice_TriggerCondition.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioDevice_TriggerCondition.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioDevice_TriggerCondition.Location = new System.Drawing.Point(16, 29);
            this.radioDevice_TriggerCondition.Name = "radioDevice_TriggerCondition";
            this.radioDevice_TriggerCondition.Size = new System.Drawing.Size(129, 17);
            this.radioDevice_TriggerCondition.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.radioDevice_TriggerCondition.TabIndex = 1;
            this.radioDevice_TriggerCondition.TabStop = false;
            this.radioDevice_TriggerCondition.Tag = "TXT=WNV_DL_OP_TC_DEVICE_50";
            this.radioDevice_TriggerCondition.Text = "D&evice Address:";
            // 
            // radioAlways
            // 
            this.radioAlways.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioAlways.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioAlways.Location = new System.Drawing.Point(16, 6);
            this.radioAlways.Name = "radioAlways";
            this.radioAlways.Size = new System.Drawing.Size(77, 17);
            this.radioAlways.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.radioAlways.TabIndex = 0;
            this.radioAlways.TabStop = false;
            this.radioAlways.Tag = "TXT=WNV_ALWAYS_50";
            this.radioAlways.Text = "Al&ways";
            // 
            // tbItemOptions
            // 
            this.tbItemOptions.AttachedControl = this.tabControlPanel3;
            this.tbItemOptions.Name = "tbItemOptions";
            this.tbItemOptions.Text = "Options";
            // 
            // nudTextId
            // 
            this.nudTextId.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudTextId.Location = new System.Drawing.Point(270, 732);
            this.nudTextId.Name = "nudTextId";
            this.nudTextId.ShowUpDown = true;
            this.nudTextId.Size = new System.Drawing.Size(80, 21);
            this.nudTextId.TabIndex = 23;
            this.nudTextId.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(583, 668);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(497, 668);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btnOK.TabIndex = 1;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            // 
            // lblChannelNumber
            // 
            this.lblChannelNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblChannelNumber.Location = new System.Drawing.Point(12, 8);
            this.lblChannelNumber.Name = "lblChannelNumber";
            this.lblChannelNumber.Size = new System.Drawing.Size(105, 19);
            this.lblChannelNumber.TabIndex = 3;
            this.lblChannelNumber.Tag = "TXT=WNV_INDIVIDUAL_CHANNEL_NO_50";
            this.lblChannelNumber.Text = "Channel Number:";
            // 
            // lblChannelNoGeneral
            // 
            this.lblChannelNoGeneral.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblChannelNoGeneral.Location = new System.Drawing.Point(136, 7);
            this.lblChannelNoGeneral.Name = "lblChannelNoGeneral";
            this.lblChannelNoGeneral.Size = new System.Drawing.Size(70, 21);
            this.lblChannelNoGeneral.TabIndex = 4;
            this.lblChannelNoGeneral.Text = "1";
            // 
            // txtText
            // 
            this.txtText.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtText.EnableTextEncoding = false;
            this.txtText.Location = new System.Drawing.Point(270, 686);
            this.txtText.MaxByteLength = ((uint)(40u));
            this.txtText.MultilineWithoutEnter = false;
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(100, 14);
            this.txtText.TabIndex = 24;
            this.txtText.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtText.TextEncoding")));
            this.txtText.Visible = false;
            // 
            // DataLogIndividualSettingsDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(674, 698);
            this.Controls.Add(this.lblChannelNumber);
            this.Controls.Add(this.lblChannelNoGeneral);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.m_tabControlDataLogSetting);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.nudTextId);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Location = new System.Drawing.Point(50, 50);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataLogIndividualSettingsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_DATA_LOG_INDIVIDUAL_SETTINGS_50";
            this.Text = "Individual Settings";
            ((System.ComponentModel.ISupportInitialize)(this.intInputTimeSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputThreshold2)).EndInit();
            this.flowLayoutPanelClearLogData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControlDataLogSetting)).EndInit();
            this.m_tabControlDataLogSetting.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.pnlOutPutItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataSettingsDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputTextID)).EndInit();
            this.tabControlPanel5.ResumeLayout(false);
            this.tabControlPanel5.PerformLayout();
            this.grpPanelLogFunction.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.intInputThreshold1)).EndInit();
            this.grpPanelSamplingMethod.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.intInputCheckMaximumOfFileNumberBatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputCheckMaximumOfFileNumberRealTime)).EndInit();
            this.tabControlPanel3.ResumeLayout(false);
            this.tabControlPanel3.PerformLayout();
            this.grpPanelTargetData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.intInputStartNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputEndNo)).EndInit();
            this.grpPnaelStoredOrderOfData.ResumeLayout(false);
            this.grpPanelNumberOfData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.intInputValue)).EndInit();
            this.grpPanelStartingPoint.ResumeLayout(false);
            this.grpPanelTriggerCondition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudTextId)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
