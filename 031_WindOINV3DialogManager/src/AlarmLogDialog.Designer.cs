#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindOINV3.Common;
using static WindOINV3.CDC.Helper;

#endregion

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Summary description for AlarmLogSettingDialog.
    /// </summary>
    public class
        AlarmLogSettingDialog
        :
            Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        #region Constructor

        public
            AlarmLogSettingDialog
            ()
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            HelpButtonClicked
                +=
                    HelpBtnClicked.Invoke;
        }
        #endregion	// Constructor

        #region Interfaces

        protected override bool
            ProcessCmdKey
            (
                ref Message msg,
                Keys keyData
            )
        {
            bool ret = true;
            // F1
            if ( keyData == Keys.F1 )
            {
                HelpBtnClicked.Invoke((object)this, null);
            }
            else
            {
                if ( keyData == Keys.Enter )
                {
                    btnOK.Focus();
                }
                else if ( keyData == Keys.Escape )
                {
                    btnCancel.Focus();
                }
                ret = base.ProcessCmdKey( ref msg, keyData );
            }

            return ret;
        }
        #endregion	// Interfaces

        #region Finalizers

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void
            Dispose
            (
                bool
                    disposing
            )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion	// Finalizers

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void
            InitializeComponent
            ()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlarmLogSettingDialog));
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.m_tabControlAlarmLogSetting = new DevComponents.DotNetBar.TabControl();
            this.tabPrintControlPanel = new DevComponents.DotNetBar.TabControlPanel();
            this.printHorizontalradio = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.printVerticalradio = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.paperDirectionlbx = new DevComponents.DotNetBar.LabelX();
            this.printSecondchk = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnPrintDevice = new DevComponents.DotNetBar.ButtonX();
            this.txtTriggerDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.printTabDevicelbx = new DevComponents.DotNetBar.LabelX();
            this.chkprintTabBatch = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.tabPrint = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
            this.txtBoxNoOfStoredData = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtBoxStatusAlarm = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtBoxRecoveredAlarm = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtBoxAccumulatedAlarm = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtBoxActiveAlarm = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.chkBoxStatusAlarm = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkBoxRecoveredAlarm = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkBoxAccumulatedAlarm = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkBoxActiveAlarm = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.btnNoOfStoredData = new DevComponents.DotNetBar.ButtonX();
            this.grpPanelCallPopupScreenType = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblcoordinates = new DevComponents.DotNetBar.LabelX();
            this.lblScreenNo = new DevComponents.DotNetBar.LabelX();
            this.chkboxCallPopupScreen = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.intInputY = new DevComponents.Editors.IntegerInput();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.intInputX = new DevComponents.Editors.IntegerInput();
            this.intInputScreenNo = new DevComponents.Editors.IntegerInput();
            this.btnStatusAlarm = new DevComponents.DotNetBar.ButtonX();
            this.grpPanelStorageMethodType = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.radioRotate = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radioFixed = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.intInputMonitoringPeriod = new DevComponents.Editors.IntegerInput();
            this.btnRecoveredAlarm = new DevComponents.DotNetBar.ButtonX();
            this.btnActiveAlarm = new DevComponents.DotNetBar.ButtonX();
            this.btnAccumulatedAlarm = new DevComponents.DotNetBar.ButtonX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.tabGeneral = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.listViewSettings = new WindOINV3.Controls.ExtendedListView( true );
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.radioBit = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radioWord = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.btnEdit = new DevComponents.DotNetBar.ButtonX();
            this.btnAuto = new DevComponents.DotNetBar.ButtonX();
            this.cmbReferenceScreen = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.intInputNumberofBlocks = new DevComponents.Editors.IntegerInput();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.tabChannel = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.chkOutLevelR = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkOutLevelB = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtBoxFileNameDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSpecifyFileNameByValueOfDeviceBatch = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtRealTimeOutput = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtBoxRealTimeFileNameDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSpecifyFileNameByValueOfDeviceRealTime = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtBatchFileName = new Global.WNVTextBoxControl();
            this.txtRealTimeFileName = new Global.WNVTextBoxControl();
            this.txtBoxTriggerDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblCSVFileExtensionRealTime = new DevComponents.DotNetBar.LabelX();
            this.lblTriggerDevice = new DevComponents.DotNetBar.LabelX();
            this.lblBatchFileName = new DevComponents.DotNetBar.LabelX();
            this.intInputCheckMaximumOfFileNumberRealTime = new DevComponents.Editors.IntegerInput();
            this.chkMaximumOfFileNumberRealTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnRealTimeOutput = new DevComponents.DotNetBar.ButtonX();
            this.chkRealTimeOutput = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cmbAddTimeStampRealTime = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblAddTimeStampRealTime = new DevComponents.DotNetBar.LabelX();
            this.btnSpecifyFileNameByValueOfDeviceRealTime = new DevComponents.DotNetBar.ButtonX();
            this.chkSpecifyFileNameByValueOfDeviceRealTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.intInputCheckMaximumOfFileNumberBatch = new DevComponents.Editors.IntegerInput();
            this.chkMaximumOfFileNumberBatch = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblCSVFileExtension = new DevComponents.DotNetBar.LabelX();
            this.cmbAddTimeStampBatch = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblAddTimeStampBatch = new DevComponents.DotNetBar.LabelX();
            this.btnSpecifyFileNameByValueOfDeviceBatch = new DevComponents.DotNetBar.ButtonX();
            this.chkSpecifyFileNameByValueOfDeviceBatch = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnRealTimeFileNameDevice = new DevComponents.DotNetBar.ButtonX();
            this.lblRealTimeFilename = new DevComponents.DotNetBar.LabelX();
            this.chkBoxAddDeviceData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnFileNameDevice = new DevComponents.DotNetBar.ButtonX();
            this.chkBoxRealTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkBoxBatch = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkBoxConfirmation = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkBoxRecovery = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkBoxOccurrence = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnTriggerDevice = new DevComponents.DotNetBar.ButtonX();
            this.chkBoxRealTimeAddDeviceData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.tabMemoryCardOutput = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.grpStopSoundOfBuzzerAndScreen = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkAllAlarmsRecovered = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkPressCheckOrCheckAll = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkTouchEveryWhereOnScreen = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpBuzzerAndScreenFlashing = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.integerAlarmSpecifyLevel = new DevComponents.Editors.IntegerInput();
            this.chkAlarmSpecifyLevel = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkOnlyFirstAlarm = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkAllAlarms = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkScreenFlashingAlramOccurs = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkTriggerBuzzerAlarmOccurs = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.tabOption = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabPrint = new DevComponents.DotNetBar.TabItem(this.components);
            this.ingLevel = new DevComponents.Editors.IntegerInput();
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControlAlarmLogSetting)).BeginInit();
            this.m_tabControlAlarmLogSetting.SuspendLayout();
            this.tabPrintControlPanel.SuspendLayout();
            this.tabControlPanel5.SuspendLayout();
            this.grpPanelCallPopupScreenType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intInputY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputScreenNo)).BeginInit();
            this.grpPanelStorageMethodType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intInputMonitoringPeriod)).BeginInit();
            this.tabControlPanel1.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intInputNumberofBlocks)).BeginInit();
            this.tabControlPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intInputCheckMaximumOfFileNumberRealTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputCheckMaximumOfFileNumberBatch)).BeginInit();
            this.groupPanel1.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            this.grpStopSoundOfBuzzerAndScreen.SuspendLayout();
            this.grpBuzzerAndScreenFlashing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerAlarmSpecifyLevel)).BeginInit();
            this.SuspendLayout();
            

            // btnOK
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.btnOK.Location = new System.Drawing.Point(506, 606);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 1;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            // btnCancel
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(592, 606);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // m_tabControlAlarmLogSetting
            this.m_tabControlAlarmLogSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tabControlAlarmLogSetting.CanReorderTabs = false;
            this.m_tabControlAlarmLogSetting.ColorScheme.TabBackground = System.Drawing.SystemColors.Control;
            this.m_tabControlAlarmLogSetting.ColorScheme.TabBackground2 = System.Drawing.Color.Empty;
            this.m_tabControlAlarmLogSetting.ColorScheme.TabItemBackground = System.Drawing.SystemColors.Control;
            this.m_tabControlAlarmLogSetting.ColorScheme.TabItemBackground2 = System.Drawing.SystemColors.Control;
            this.m_tabControlAlarmLogSetting.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
				new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 253, 235), 0F),
				new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 236, 168), 0.45F),
				new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 218, 89), 0.45F),
				new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 230, 141), 1F)});
            this.m_tabControlAlarmLogSetting.ColorScheme.TabItemSelectedBackground = System.Drawing.SystemColors.Control;
            this.m_tabControlAlarmLogSetting.ColorScheme.TabItemSelectedBackground2 = System.Drawing.SystemColors.Control;
            this.m_tabControlAlarmLogSetting.ColorScheme.TabPanelBackground = System.Drawing.SystemColors.Control;
            this.m_tabControlAlarmLogSetting.ColorScheme.TabPanelBackground2 = System.Drawing.SystemColors.Control;
            this.m_tabControlAlarmLogSetting.Controls.Add(this.tabPrintControlPanel);
            this.m_tabControlAlarmLogSetting.Controls.Add(this.tabControlPanel5);
            this.m_tabControlAlarmLogSetting.Controls.Add(this.tabControlPanel1);
            this.m_tabControlAlarmLogSetting.Controls.Add(this.tabControlPanel2);
            this.m_tabControlAlarmLogSetting.Controls.Add(this.tabControlPanel3);
            this.m_tabControlAlarmLogSetting.Location = new System.Drawing.Point(12, 12);
            this.m_tabControlAlarmLogSetting.Name = "m_tabControlAlarmLogSetting";
            this.m_tabControlAlarmLogSetting.SelectedTabFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_tabControlAlarmLogSetting.SelectedTabIndex = 1;
            this.m_tabControlAlarmLogSetting.Size = new System.Drawing.Size(660, 588);
            this.m_tabControlAlarmLogSetting.Style = DevComponents.DotNetBar.eTabStripStyle.Metro;
            this.m_tabControlAlarmLogSetting.TabIndex = 0;
            this.m_tabControlAlarmLogSetting.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.m_tabControlAlarmLogSetting.Tabs.Add(this.tabGeneral);
            this.m_tabControlAlarmLogSetting.Tabs.Add(this.tabChannel);
            this.m_tabControlAlarmLogSetting.Tabs.Add(this.tabMemoryCardOutput);
            this.m_tabControlAlarmLogSetting.Tabs.Add(this.tabPrint);
            this.m_tabControlAlarmLogSetting.Tabs.Add(this.tabOption);
            this.m_tabControlAlarmLogSetting.Text = "tabControl1";
            // tabPrintControlPanel
            this.tabPrintControlPanel.Controls.Add(this.txtTriggerDevice);
            this.tabPrintControlPanel.Controls.Add(this.printVerticalradio);
            this.tabPrintControlPanel.Controls.Add(this.printHorizontalradio);
            this.tabPrintControlPanel.Controls.Add(this.paperDirectionlbx);
            this.tabPrintControlPanel.Controls.Add(this.printSecondchk);
            this.tabPrintControlPanel.Controls.Add(this.btnPrintDevice);
            this.tabPrintControlPanel.Controls.Add(this.printTabDevicelbx);
            this.tabPrintControlPanel.Controls.Add(this.chkprintTabBatch);
            this.tabPrintControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPrintControlPanel.Location = new System.Drawing.Point(0, 24);
            this.tabPrintControlPanel.Name = "tabPrintControlPanel";
            this.tabPrintControlPanel.Padding = new System.Windows.Forms.Padding(1);
            this.tabPrintControlPanel.Size = new System.Drawing.Size(660, 564);
            this.tabPrintControlPanel.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabPrintControlPanel.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabPrintControlPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabPrintControlPanel.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabPrintControlPanel.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabPrintControlPanel.Style.GradientAngle = 90;
            this.tabPrintControlPanel.TabIndex = 0;
            this.tabPrintControlPanel.TabItem = this.tabPrint;
            // printVerticalradio
            this.printVerticalradio.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.printVerticalradio.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.printVerticalradio.Location = new System.Drawing.Point(40, 108);
            this.printVerticalradio.Name = "printVerticalradio";
            this.printVerticalradio.Size = new System.Drawing.Size(100, 21);
            this.printVerticalradio.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.printVerticalradio.TabIndex = 6;
            this.printVerticalradio.TabStop = false;
            this.printVerticalradio.Tag = "TXT=WNV_ALARM_LOG_DIRECTION_VERTICAL_50";
            this.printVerticalradio.Text = "&Vertical";
            // printHorizontalradio
            this.printHorizontalradio.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.printHorizontalradio.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.printHorizontalradio.Location = new System.Drawing.Point(40, 130);
            this.printHorizontalradio.Name = "printHorizontalradio";
            this.printHorizontalradio.Size = new System.Drawing.Size(100, 23);
            this.printHorizontalradio.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.printHorizontalradio.TabIndex = 6;
            this.printHorizontalradio.TabStop = false;
            this.printHorizontalradio.Tag = "TXT=WNV_ALARM_LOG_DIRECTION_HORIZON_50";
            this.printHorizontalradio.Text = "Horizonta&l";
            // paperDirectionlbx
            this.paperDirectionlbx.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.paperDirectionlbx.Location = new System.Drawing.Point(24, 83);
            this.paperDirectionlbx.Name = "paperDirectionlbx";
            this.paperDirectionlbx.Size = new System.Drawing.Size(150, 19);
            this.paperDirectionlbx.TabIndex = 5;
            this.paperDirectionlbx.Tag = "TXT=WNV_ALARM_LOG_DIRECTION_PAPER_50";
            this.paperDirectionlbx.Text = "Paper Feed Direction:";
            // printSecondchk
            this.printSecondchk.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.printSecondchk.Location = new System.Drawing.Point(24, 61);
            this.printSecondchk.Name = "printSecondchk";
            this.printSecondchk.Size = new System.Drawing.Size(150, 16);
            this.printSecondchk.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.printSecondchk.TabIndex = 4;
            this.printSecondchk.Tag = "TXT=WNV_ALARM_LOG_PRINT_SECOND_50";
            this.printSecondchk.Text = "&Print with Second";
            // btnPrintDevice
            this.btnPrintDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPrintDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.btnPrintDevice.Location = new System.Drawing.Point(370, 34);
            this.btnPrintDevice.Name = "btnPrintDevice";
            this.btnPrintDevice.Size = new System.Drawing.Size(20, 21);
            this.btnPrintDevice.TabIndex = 3;
            this.btnPrintDevice.Text = "...";
            this.btnPrintDevice.ThemeAware = true;
            // txtTriggerDevice
            this.txtTriggerDevice.Border.Class = "TextBoxBorder";
            this.txtTriggerDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTriggerDevice.Location = new System.Drawing.Point(171, 34);
            this.txtTriggerDevice.Name = "txtTriggerDevice";
            this.txtTriggerDevice.Size = new System.Drawing.Size(200, 21);
            this.txtTriggerDevice.TabIndex = 2;
            // printTabDevicelbx
            this.printTabDevicelbx.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.printTabDevicelbx.Location = new System.Drawing.Point(24, 34);
            this.printTabDevicelbx.Name = "printTabDevicelbx";
            this.printTabDevicelbx.Size = new System.Drawing.Size(145, 19);
            this.printTabDevicelbx.TabIndex = 1;
            this.printTabDevicelbx.Tag = "TXT=WNV_TRIGGER_DEVICE_50";
            this.printTabDevicelbx.Text = "&Trigger DeviceAddress";
            // chkprintTabBatch
            this.chkprintTabBatch.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkprintTabBatch.Location = new System.Drawing.Point(8, 12);
            this.chkprintTabBatch.Name = "chkprintTabBatch";
            this.chkprintTabBatch.Size = new System.Drawing.Size(100, 16);
            this.chkprintTabBatch.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkprintTabBatch.TabIndex = 0;
            this.chkprintTabBatch.Tag = "TXT=WNV_ALARM_LOG_BATCH_50";
            this.chkprintTabBatch.Text = "&Batch";
            // tabPrint
            this.tabPrint.AttachedControl = this.tabPrintControlPanel;
            this.tabPrint.Name = "tabPrint";
            this.tabPrint.Tag = "TXT=WNV_PRINTING_TAB_50";
            this.tabPrint.Text = "Printing";
            // tabControlPanel5
            this.tabControlPanel5.Controls.Add(this.txtBoxNoOfStoredData);
            this.tabControlPanel5.Controls.Add(this.txtBoxStatusAlarm);
            this.tabControlPanel5.Controls.Add(this.txtBoxRecoveredAlarm);
            this.tabControlPanel5.Controls.Add(this.txtBoxAccumulatedAlarm);
            this.tabControlPanel5.Controls.Add(this.txtBoxActiveAlarm);
            this.tabControlPanel5.Controls.Add(this.labelX8);
            this.tabControlPanel5.Controls.Add(this.labelX9);
            this.tabControlPanel5.Controls.Add(this.chkBoxStatusAlarm);
            this.tabControlPanel5.Controls.Add(this.chkBoxRecoveredAlarm);
            this.tabControlPanel5.Controls.Add(this.chkBoxAccumulatedAlarm);
            this.tabControlPanel5.Controls.Add(this.chkBoxActiveAlarm);
            this.tabControlPanel5.Controls.Add(this.labelX12);
            this.tabControlPanel5.Controls.Add(this.btnNoOfStoredData);
            this.tabControlPanel5.Controls.Add(this.grpPanelCallPopupScreenType);
            this.tabControlPanel5.Controls.Add(this.btnStatusAlarm);
            this.tabControlPanel5.Controls.Add(this.grpPanelStorageMethodType);
            this.tabControlPanel5.Controls.Add(this.intInputMonitoringPeriod);
            this.tabControlPanel5.Controls.Add(this.btnRecoveredAlarm);
            this.tabControlPanel5.Controls.Add(this.btnActiveAlarm);
            this.tabControlPanel5.Controls.Add(this.btnAccumulatedAlarm);
            this.tabControlPanel5.Controls.Add(this.labelX2);
            this.tabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel5.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel5.Name = "tabControlPanel5";
            this.tabControlPanel5.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel5.Size = new System.Drawing.Size(660, 564);
            this.tabControlPanel5.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel5.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel5.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel5.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel5.Style.GradientAngle = 90;
            this.tabControlPanel5.TabIndex = 0;
            this.tabControlPanel5.TabItem = this.tabGeneral;
            this.tabControlPanel5.Tag = "";
            // txtBoxNoOfStoredData
            this.txtBoxNoOfStoredData.Border.Class = "TextBoxBorder";
            this.txtBoxNoOfStoredData.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxNoOfStoredData.Location = new System.Drawing.Point(202, 327);
            this.txtBoxNoOfStoredData.Name = "txtBoxNoOfStoredData";
            this.txtBoxNoOfStoredData.ReadOnly = true;
            this.txtBoxNoOfStoredData.Size = new System.Drawing.Size(70, 21);
            this.txtBoxNoOfStoredData.TabIndex = 20;
            // txtBoxStatusAlarm
            this.txtBoxStatusAlarm.Border.Class = "TextBoxBorder";
            this.txtBoxStatusAlarm.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxStatusAlarm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtBoxStatusAlarm.Location = new System.Drawing.Point(297, 186);
            this.txtBoxStatusAlarm.Name = "txtBoxStatusAlarm";
            this.txtBoxStatusAlarm.Size = new System.Drawing.Size(200, 21);
            this.txtBoxStatusAlarm.TabIndex = 15;
            // txtBoxRecoveredAlarm
            this.txtBoxRecoveredAlarm.Border.Class = "TextBoxBorder";
            this.txtBoxRecoveredAlarm.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxRecoveredAlarm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtBoxRecoveredAlarm.Location = new System.Drawing.Point(297, 158);
            this.txtBoxRecoveredAlarm.Name = "txtBoxRecoveredAlarm";
            this.txtBoxRecoveredAlarm.Size = new System.Drawing.Size(200, 21);
            this.txtBoxRecoveredAlarm.TabIndex = 12;
            // txtBoxAccumulatedAlarm
            this.txtBoxAccumulatedAlarm.Border.Class = "TextBoxBorder";
            this.txtBoxAccumulatedAlarm.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxAccumulatedAlarm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtBoxAccumulatedAlarm.Location = new System.Drawing.Point(297, 132);
            this.txtBoxAccumulatedAlarm.Name = "txtBoxAccumulatedAlarm";
            this.txtBoxAccumulatedAlarm.Size = new System.Drawing.Size(200, 21);
            this.txtBoxAccumulatedAlarm.TabIndex = 8;
            // txtBoxActiveAlarm
            this.txtBoxActiveAlarm.Border.Class = "TextBoxBorder";
            this.txtBoxActiveAlarm.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxActiveAlarm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtBoxActiveAlarm.Location = new System.Drawing.Point(297, 104);
            this.txtBoxActiveAlarm.Name = "txtBoxActiveAlarm";
            this.txtBoxActiveAlarm.Size = new System.Drawing.Size(200, 21);
            this.txtBoxActiveAlarm.TabIndex = 5;
            // labelX8
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Location = new System.Drawing.Point(521, 133);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(135, 19);
            this.labelX8.TabIndex = 10;
            this.labelX8.Tag = "TXT=WNV_TOP_DEVICE_50";
            this.labelX8.Text = "(Top Device Address)";
            // labelX9
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Location = new System.Drawing.Point(521, 187);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(131, 19);
            this.labelX9.TabIndex = 17;
            this.labelX9.Tag = "TXT=WNV_TOP_DEVICE_50";
            this.labelX9.Text = "(Top Device Address)";
            // chkBoxStatusAlarm
            this.chkBoxStatusAlarm.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxStatusAlarm.Location = new System.Drawing.Point(8, 188);
            this.chkBoxStatusAlarm.Name = "chkBoxStatusAlarm";
            this.chkBoxStatusAlarm.Size = new System.Drawing.Size(190, 16);
            this.chkBoxStatusAlarm.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkBoxStatusAlarm.TabIndex = 14;
            this.chkBoxStatusAlarm.Tag = "TXT=WNV_STATUS_ALARM_50";
            this.chkBoxStatusAlarm.Text = "&Store the status of Alarm:";
            // chkBoxRecoveredAlarm
            this.chkBoxRecoveredAlarm.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxRecoveredAlarm.Location = new System.Drawing.Point(8, 160);
            this.chkBoxRecoveredAlarm.Name = "chkBoxRecoveredAlarm";
            this.chkBoxRecoveredAlarm.Size = new System.Drawing.Size(225, 16);
            this.chkBoxRecoveredAlarm.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkBoxRecoveredAlarm.TabIndex = 11;
            this.chkBoxRecoveredAlarm.Tag = "TXT=WNV_RECOVERED_ALARM_50";
            this.chkBoxRecoveredAlarm.Text = "C&lear Log Data for Recovered Alarms:";
            // chkBoxAccumulatedAlarm
            this.chkBoxAccumulatedAlarm.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxAccumulatedAlarm.Location = new System.Drawing.Point(8, 134);
            this.chkBoxAccumulatedAlarm.Name = "chkBoxAccumulatedAlarm";
            this.chkBoxAccumulatedAlarm.Size = new System.Drawing.Size(283, 16);
            this.chkBoxAccumulatedAlarm.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkBoxAccumulatedAlarm.TabIndex = 7;
            this.chkBoxAccumulatedAlarm.Tag = "TXT=WNV_ACCUMULATED_ALARM_50";
            this.chkBoxAccumulatedAlarm.Text = "&Monitor How Many Times Each Alarm has occurred:";
            // chkBoxActiveAlarm
            this.chkBoxActiveAlarm.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxActiveAlarm.Location = new System.Drawing.Point(8, 106);
            this.chkBoxActiveAlarm.Name = "chkBoxActiveAlarm";
            this.chkBoxActiveAlarm.Size = new System.Drawing.Size(231, 16);
            this.chkBoxActiveAlarm.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkBoxActiveAlarm.TabIndex = 4;
            this.chkBoxActiveAlarm.Tag = "TXT=WNV_ACTIVE_ALARM_50";
            this.chkBoxActiveAlarm.Text = "Monitor Number of Ac&tive Alarms:";
            // labelX12
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.Location = new System.Drawing.Point(8, 77);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(174, 19);
            this.labelX12.TabIndex = 1;
            this.labelX12.Tag = "TXT=WNV_MONITORING_PERIOD_50";
            this.labelX12.Text = "Monitoring &Period:";
            // btnNoOfStoredData
            this.btnNoOfStoredData.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNoOfStoredData.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.btnNoOfStoredData.Location = new System.Drawing.Point(271, 327);
            this.btnNoOfStoredData.Name = "btnNoOfStoredData";
            this.btnNoOfStoredData.Size = new System.Drawing.Size(20, 21);
            this.btnNoOfStoredData.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnNoOfStoredData.TabIndex = 21;
            this.btnNoOfStoredData.Text = "...";
            this.btnNoOfStoredData.ThemeAware = true;
            // grpPanelCallPopupScreenType
            this.grpPanelCallPopupScreenType.AutoSize = true;
            this.grpPanelCallPopupScreenType.BackColor = System.Drawing.SystemColors.Control;
            this.grpPanelCallPopupScreenType.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpPanelCallPopupScreenType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.grpPanelCallPopupScreenType.Controls.Add(this.lblcoordinates);
            this.grpPanelCallPopupScreenType.Controls.Add(this.lblScreenNo);
            this.grpPanelCallPopupScreenType.Controls.Add(this.chkboxCallPopupScreen);
            this.grpPanelCallPopupScreenType.Controls.Add(this.intInputY);
            this.grpPanelCallPopupScreenType.Controls.Add(this.labelX4);
            this.grpPanelCallPopupScreenType.Controls.Add(this.labelX3);
            this.grpPanelCallPopupScreenType.Controls.Add(this.intInputX);
            this.grpPanelCallPopupScreenType.Controls.Add(this.intInputScreenNo);
            this.grpPanelCallPopupScreenType.DrawTitleBox = false;
            this.grpPanelCallPopupScreenType.Location = new System.Drawing.Point(8, 213);
            this.grpPanelCallPopupScreenType.Name = "grpPanelCallPopupScreenType";
            this.grpPanelCallPopupScreenType.Size = new System.Drawing.Size(423, 108);
            this.grpPanelCallPopupScreenType.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpPanelCallPopupScreenType.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpPanelCallPopupScreenType.Style.BackColorGradientAngle = 90;
            this.grpPanelCallPopupScreenType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelCallPopupScreenType.Style.BorderBottomWidth = 1;
            this.grpPanelCallPopupScreenType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpPanelCallPopupScreenType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelCallPopupScreenType.Style.BorderLeftWidth = 1;
            this.grpPanelCallPopupScreenType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelCallPopupScreenType.Style.BorderRightWidth = 1;
            this.grpPanelCallPopupScreenType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelCallPopupScreenType.Style.BorderTopWidth = 1;
            this.grpPanelCallPopupScreenType.Style.CornerDiameter = 4;
            this.grpPanelCallPopupScreenType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpPanelCallPopupScreenType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpPanelCallPopupScreenType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpPanelCallPopupScreenType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelCallPopupScreenType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelCallPopupScreenType.TabIndex = 18;
            this.grpPanelCallPopupScreenType.Tag = "TXT=WNV_CALL_POPUP_SCREEN_50";
            this.grpPanelCallPopupScreenType.Text = "Call Popup Screen";
            // lblcoordinates
            this.lblcoordinates.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblcoordinates.Location = new System.Drawing.Point(32, 57);
            this.lblcoordinates.Name = "lblcoordinates";
            this.lblcoordinates.Size = new System.Drawing.Size(77, 17);
            this.lblcoordinates.TabIndex = 3;
            this.lblcoordinates.Tag = "TXT=WNV_COORDINATES_50";
            this.lblcoordinates.Text = "Coordinates";
            // lblScreenNo
            this.lblScreenNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScreenNo.Location = new System.Drawing.Point(32, 30);
            this.lblScreenNo.Name = "lblScreenNo";
            this.lblScreenNo.Size = new System.Drawing.Size(131, 17);
            this.lblScreenNo.TabIndex = 1;
            this.lblScreenNo.Tag = "TXT=WNV_SCREEN_NO_50";
            this.lblScreenNo.Text = "Screen Number Format";
            // chkboxCallPopupScreen
            this.chkboxCallPopupScreen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkboxCallPopupScreen.Location = new System.Drawing.Point(16, 6);
            this.chkboxCallPopupScreen.Name = "chkboxCallPopupScreen";
            this.chkboxCallPopupScreen.Size = new System.Drawing.Size(196, 16);
            this.chkboxCallPopupScreen.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkboxCallPopupScreen.TabIndex = 0;
            this.chkboxCallPopupScreen.Tag = "TXT=WNV_CALL_POPUPSCREEN_ALARM_50";
            this.chkboxCallPopupScreen.Text = "&Call Popup Screen";
            // intInputY
            this.intInputY.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputY.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputY.Location = new System.Drawing.Point(327, 55);
            this.intInputY.Name = "intInputY";
            this.intInputY.ShowUpDown = true;
            this.intInputY.Size = new System.Drawing.Size(70, 21);
            this.intInputY.TabIndex = 7;
            // labelX4
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(286, 56);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(35, 19);
            this.labelX4.TabIndex = 6;
            this.labelX4.Tag = "";
            this.labelX4.Text = "&Y:";
            // labelX3
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(142, 56);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(29, 19);
            this.labelX3.TabIndex = 4;
            this.labelX3.Tag = "";
            this.labelX3.Text = "&X:";
            // intInputX
            this.intInputX.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputX.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputX.Location = new System.Drawing.Point(183, 55);
            this.intInputX.Name = "intInputX";
            this.intInputX.ShowUpDown = true;
            this.intInputX.Size = new System.Drawing.Size(70, 21);
            this.intInputX.TabIndex = 5;
            // intInputScreenNo
            this.intInputScreenNo.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputScreenNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputScreenNo.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputScreenNo.Location = new System.Drawing.Point(183, 28);
            this.intInputScreenNo.Name = "intInputScreenNo";
            this.intInputScreenNo.ShowUpDown = true;
            this.intInputScreenNo.Size = new System.Drawing.Size(70, 21);
            this.intInputScreenNo.TabIndex = 2;
            // btnStatusAlarm
            this.btnStatusAlarm.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStatusAlarm.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.btnStatusAlarm.Location = new System.Drawing.Point(496, 186);
            this.btnStatusAlarm.Name = "btnStatusAlarm";
            this.btnStatusAlarm.Size = new System.Drawing.Size(20, 21);
            this.btnStatusAlarm.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnStatusAlarm.TabIndex = 16;
            this.btnStatusAlarm.Text = "...";
            this.btnStatusAlarm.ThemeAware = true;
            // grpPanelStorageMethodType
            this.grpPanelStorageMethodType.BackColor = System.Drawing.SystemColors.Control;
            this.grpPanelStorageMethodType.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpPanelStorageMethodType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.grpPanelStorageMethodType.Controls.Add(this.radioRotate);
            this.grpPanelStorageMethodType.Controls.Add(this.radioFixed);
            this.grpPanelStorageMethodType.DrawTitleBox = false;
            this.grpPanelStorageMethodType.Location = new System.Drawing.Point(8, 12);
            this.grpPanelStorageMethodType.Name = "grpPanelStorageMethodType";
            this.grpPanelStorageMethodType.Size = new System.Drawing.Size(215, 58);
            this.grpPanelStorageMethodType.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpPanelStorageMethodType.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpPanelStorageMethodType.Style.BackColorGradientAngle = 90;
            this.grpPanelStorageMethodType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelStorageMethodType.Style.BorderBottomWidth = 1;
            this.grpPanelStorageMethodType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpPanelStorageMethodType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelStorageMethodType.Style.BorderLeftWidth = 1;
            this.grpPanelStorageMethodType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelStorageMethodType.Style.BorderRightWidth = 1;
            this.grpPanelStorageMethodType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelStorageMethodType.Style.BorderTopWidth = 1;
            this.grpPanelStorageMethodType.Style.CornerDiameter = 4;
            this.grpPanelStorageMethodType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpPanelStorageMethodType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpPanelStorageMethodType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpPanelStorageMethodType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelStorageMethodType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelStorageMethodType.TabIndex = 0;
            this.grpPanelStorageMethodType.Tag = "TXT=WNV_STORAGE_METHOD_50";
            this.grpPanelStorageMethodType.Text = "Storage Method";
            // radioRotate
            this.radioRotate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioRotate.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioRotate.Location = new System.Drawing.Point(112, 6);
            this.radioRotate.Name = "radioRotate";
            this.radioRotate.Size = new System.Drawing.Size(75, 17);
            this.radioRotate.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.radioRotate.TabIndex = 1;
            this.radioRotate.TabStop = false;
            this.radioRotate.Tag = "TXT=WNV_ROTATE_50";
            this.radioRotate.Text = "&Rotate";
            // radioFixed
            this.radioFixed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioFixed.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioFixed.Location = new System.Drawing.Point(16, 6);
            this.radioFixed.Name = "radioFixed";
            this.radioFixed.Size = new System.Drawing.Size(73, 17);
            this.radioFixed.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.radioFixed.TabIndex = 0;
            this.radioFixed.TabStop = false;
            this.radioFixed.Tag = "TXT=WNV_FIXED_50";
            this.radioFixed.Text = "&Fixed";
            // intInputMonitoringPeriod
            this.intInputMonitoringPeriod.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputMonitoringPeriod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputMonitoringPeriod.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputMonitoringPeriod.Location = new System.Drawing.Point(297, 76);
            this.intInputMonitoringPeriod.Name = "intInputMonitoringPeriod";
            this.intInputMonitoringPeriod.ShowUpDown = true;
            this.intInputMonitoringPeriod.Size = new System.Drawing.Size(70, 21);
            this.intInputMonitoringPeriod.TabIndex = 3;
            // btnRecoveredAlarm
            this.btnRecoveredAlarm.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRecoveredAlarm.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.btnRecoveredAlarm.Location = new System.Drawing.Point(496, 158);
            this.btnRecoveredAlarm.Name = "btnRecoveredAlarm";
            this.btnRecoveredAlarm.Size = new System.Drawing.Size(20, 21);
            this.btnRecoveredAlarm.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnRecoveredAlarm.TabIndex = 13;
            this.btnRecoveredAlarm.Text = "...";
            this.btnRecoveredAlarm.ThemeAware = true;
            // btnActiveAlarm
            this.btnActiveAlarm.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnActiveAlarm.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.btnActiveAlarm.Location = new System.Drawing.Point(496, 104);
            this.btnActiveAlarm.Name = "btnActiveAlarm";
            this.btnActiveAlarm.Size = new System.Drawing.Size(20, 21);
            this.btnActiveAlarm.TabIndex = 6;
            this.btnActiveAlarm.Text = "...";
            this.btnActiveAlarm.ThemeAware = true;
            // btnAccumulatedAlarm
            this.btnAccumulatedAlarm.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAccumulatedAlarm.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.btnAccumulatedAlarm.Location = new System.Drawing.Point(496, 132);
            this.btnAccumulatedAlarm.Name = "btnAccumulatedAlarm";
            this.btnAccumulatedAlarm.Size = new System.Drawing.Size(20, 21);
            this.btnAccumulatedAlarm.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnAccumulatedAlarm.TabIndex = 9;
            this.btnAccumulatedAlarm.Text = "...";
            this.btnAccumulatedAlarm.ThemeAware = true;
            // labelX2
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(8, 328);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(174, 19);
            this.labelX2.TabIndex = 19;
            this.labelX2.Tag = "TXT=WNV_NO_OF_STORED_DATA_50";
            this.labelX2.Text = "Num&ber of Stored Data:";
            // tabGeneral
            this.tabGeneral.AttachedControl = this.tabControlPanel5;
            this.tabGeneral.Name = "m_tabpagerunstop";
            this.tabGeneral.Text = "General";
            // tabControlPanel1
            this.tabControlPanel1.Controls.Add(this.listViewSettings);
            this.tabControlPanel1.Controls.Add(this.groupPanel3);
            this.tabControlPanel1.Controls.Add(this.labelX5);
            this.tabControlPanel1.Controls.Add(this.btnEdit);
            this.tabControlPanel1.Controls.Add(this.btnAuto);
            this.tabControlPanel1.Controls.Add(this.cmbReferenceScreen);
            this.tabControlPanel1.Controls.Add(this.intInputNumberofBlocks);
            this.tabControlPanel1.Controls.Add(this.labelX7);
            this.tabControlPanel1.Controls.Add(this.labelX1);
            this.tabControlPanel1.Controls.Add(this.ingLevel);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(660, 564);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 0;
            this.tabControlPanel1.TabItem = this.tabChannel;
            // listViewSettings
            this.listViewSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewSettings.Border.Class = "ListViewBorder";
            this.listViewSettings.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.listViewSettings.ColumnWidth = null;
            this.listViewSettings.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.listViewSettings.FullRowSelect = true;
            this.listViewSettings.HideSelection = false;
            this.listViewSettings.IsAcceptsReturn = false;
            this.listViewSettings.Location = new System.Drawing.Point(8, 152);
            this.listViewSettings.Name = "listViewSettings";
            this.listViewSettings.Size = new System.Drawing.Size(644, 376);
            this.listViewSettings.TabIndex = 12;
            this.listViewSettings.UseCompatibleStateImageBehavior = false;
            this.listViewSettings.View = System.Windows.Forms.View.Details;
            // ingLevel
            this.ingLevel.Name = "ingLevel";
            this.ingLevel.MaxValue = 8;
            this.ingLevel.MinValue = 1;
            this.ingLevel.ShowUpDown = true;
            this.ingLevel.InputMouseWheelEnabled = false;
            this.ingLevel.Visible = false;
            // groupPanel3
            this.groupPanel3.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.groupPanel3.Controls.Add(this.radioBit);
            this.groupPanel3.Controls.Add(this.radioWord);
            this.groupPanel3.DrawTitleBox = false;
            this.groupPanel3.Location = new System.Drawing.Point(8, 12);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(215, 58);
            this.groupPanel3.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.TabIndex = 4;
            this.groupPanel3.Tag = "TXT=WNV_SOURCE_DEVICE_TYPE_50";
            this.groupPanel3.Text = "Source Device Address Type";
            // radioBit
            this.radioBit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioBit.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioBit.Location = new System.Drawing.Point(112, 6);
            this.radioBit.Name = "radioBit";
            this.radioBit.Size = new System.Drawing.Size(75, 17);
            this.radioBit.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.radioBit.TabIndex = 6;
            this.radioBit.TabStop = false;
            this.radioBit.Tag = "TXT=WNV_BIT_50";
            this.radioBit.Text = "&Bit";
            // radioWord
            this.radioWord.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioWord.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioWord.Location = new System.Drawing.Point(16, 6);
            this.radioWord.Name = "radioWord";
            this.radioWord.Size = new System.Drawing.Size(77, 17);
            this.radioWord.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.radioWord.TabIndex = 5;
            this.radioWord.TabStop = false;
            this.radioWord.Tag = "TXT=WNV_WORD_50";
            this.radioWord.Text = "&Word";
            // labelX5
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(7, 130);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(97, 19);
            this.labelX5.TabIndex = 11;
            this.labelX5.Tag = "TXT=WNV_SETTINGS_50";
            this.labelX5.Text = "&Settings:";
            // btnEdit
            this.btnEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new System.Drawing.Point(94, 534);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(80, 24);
            this.btnEdit.TabIndex = 14;
            this.btnEdit.Tag = "TXT=WNV_EDIT_50";
            this.btnEdit.Text = "&Edit...";
            this.btnEdit.ThemeAware = true;
            // btnAuto
            this.btnAuto.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAuto.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnAuto.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.btnAuto.Enabled = false;
            this.btnAuto.Location = new System.Drawing.Point(8, 534);
            this.btnAuto.Name = "btnAuto";
            this.btnAuto.Size = new System.Drawing.Size(80, 24);
            this.btnAuto.TabIndex = 13;
            this.btnAuto.Tag = "TXT=WNV_AUTO_50";
            this.btnAuto.Text = "&Auto...";
            this.btnAuto.ThemeAware = true;
            // cmbReferenceScreen
            this.cmbReferenceScreen.DisplayMember = "Text";
            this.cmbReferenceScreen.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbReferenceScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReferenceScreen.FormattingEnabled = true;
            this.cmbReferenceScreen.ItemHeight = 15;
            this.cmbReferenceScreen.Location = new System.Drawing.Point(140, 103);
            this.cmbReferenceScreen.Name = "cmbReferenceScreen";
            this.cmbReferenceScreen.Size = new System.Drawing.Size(121, 21);
            this.cmbReferenceScreen.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbReferenceScreen.TabIndex = 10;
            // intInputNumberofBlocks
            this.intInputNumberofBlocks.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputNumberofBlocks.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputNumberofBlocks.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputNumberofBlocks.Location = new System.Drawing.Point(140, 76);
            this.intInputNumberofBlocks.Name = "intInputNumberofBlocks";
            this.intInputNumberofBlocks.ShowUpDown = true;
            this.intInputNumberofBlocks.Size = new System.Drawing.Size(70, 21);
            this.intInputNumberofBlocks.TabIndex = 8;
            // labelX7
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(8, 77);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(112, 19);
            this.labelX7.TabIndex = 7;
            this.labelX7.Tag = "TXT=WNV_NO_OF_BLOCKS_50";
            this.labelX7.Text = "&Number of Blocks:";
            // labelX1
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(8, 104);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(112, 19);
            this.labelX1.TabIndex = 9;
            this.labelX1.Tag = "TXT=WNV_REFERENCE_SCREEN_50";
            this.labelX1.Text = "&Reference Screen:";
            // tabChannel
            this.tabChannel.AttachedControl = this.tabControlPanel1;
            this.tabChannel.Name = "tabChannel";
            this.tabChannel.Text = "Channel";
            // tabControlPanel2
            this.tabControlPanel2.Controls.Add(this.chkOutLevelR);
            this.tabControlPanel2.Controls.Add(this.chkOutLevelB);
            this.tabControlPanel2.Controls.Add(this.txtBoxFileNameDevice);
            this.tabControlPanel2.Controls.Add(this.txtSpecifyFileNameByValueOfDeviceBatch);
            this.tabControlPanel2.Controls.Add(this.txtRealTimeOutput);
            this.tabControlPanel2.Controls.Add(this.txtBoxRealTimeFileNameDevice);
            this.tabControlPanel2.Controls.Add(this.txtSpecifyFileNameByValueOfDeviceRealTime);
            this.tabControlPanel2.Controls.Add(this.txtBatchFileName);
            this.tabControlPanel2.Controls.Add(this.txtRealTimeFileName);
            this.tabControlPanel2.Controls.Add(this.txtBoxTriggerDevice);
            this.tabControlPanel2.Controls.Add(this.lblCSVFileExtensionRealTime);
            this.tabControlPanel2.Controls.Add(this.lblTriggerDevice);
            this.tabControlPanel2.Controls.Add(this.lblBatchFileName);
            this.tabControlPanel2.Controls.Add(this.intInputCheckMaximumOfFileNumberRealTime);
            this.tabControlPanel2.Controls.Add(this.chkMaximumOfFileNumberRealTime);
            this.tabControlPanel2.Controls.Add(this.btnRealTimeOutput);
            this.tabControlPanel2.Controls.Add(this.chkRealTimeOutput);
            this.tabControlPanel2.Controls.Add(this.cmbAddTimeStampRealTime);
            this.tabControlPanel2.Controls.Add(this.lblAddTimeStampRealTime);
            this.tabControlPanel2.Controls.Add(this.btnSpecifyFileNameByValueOfDeviceRealTime);
            this.tabControlPanel2.Controls.Add(this.chkSpecifyFileNameByValueOfDeviceRealTime);
            this.tabControlPanel2.Controls.Add(this.intInputCheckMaximumOfFileNumberBatch);
            this.tabControlPanel2.Controls.Add(this.chkMaximumOfFileNumberBatch);
            this.tabControlPanel2.Controls.Add(this.lblCSVFileExtension);
            this.tabControlPanel2.Controls.Add(this.cmbAddTimeStampBatch);
            this.tabControlPanel2.Controls.Add(this.lblAddTimeStampBatch);
            this.tabControlPanel2.Controls.Add(this.btnSpecifyFileNameByValueOfDeviceBatch);
            this.tabControlPanel2.Controls.Add(this.chkSpecifyFileNameByValueOfDeviceBatch);
            this.tabControlPanel2.Controls.Add(this.btnRealTimeFileNameDevice);
            this.tabControlPanel2.Controls.Add(this.lblRealTimeFilename);
            this.tabControlPanel2.Controls.Add(this.chkBoxAddDeviceData);
            this.tabControlPanel2.Controls.Add(this.btnFileNameDevice);
            this.tabControlPanel2.Controls.Add(this.chkBoxRealTime);
            this.tabControlPanel2.Controls.Add(this.chkBoxBatch);
            this.tabControlPanel2.Controls.Add(this.groupPanel1);
            this.tabControlPanel2.Controls.Add(this.btnTriggerDevice);
            this.tabControlPanel2.Controls.Add(this.chkBoxRealTimeAddDeviceData);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(660, 564);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 0;
            this.tabControlPanel2.TabItem = this.tabMemoryCardOutput;
            // chkOutLevelR
            this.chkOutLevelR.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkOutLevelR.Location = new System.Drawing.Point(22, 511);
            this.chkOutLevelR.Name = "chkOutLevelR";
            this.chkOutLevelR.Size = new System.Drawing.Size(198, 16);
            this.chkOutLevelR.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkOutLevelR.TabIndex = 42;
            this.chkOutLevelR.Tag = "TXT=WNV_ALARMLOG_OUTPUT_LEVEL_50";
            this.chkOutLevelR.Text = "Output Alarm Level";
            // chkOutLevelB
            this.chkOutLevelB.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkOutLevelB.Location = new System.Drawing.Point(25, 196);
            this.chkOutLevelB.Name = "chkOutLevelB";
            this.chkOutLevelB.Size = new System.Drawing.Size(198, 16);
            this.chkOutLevelB.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkOutLevelB.TabIndex = 20;
            this.chkOutLevelB.Tag = "TXT=WNV_ALARMLOG_OUTPUT_LEVEL_50";
            this.chkOutLevelB.Text = "Output Alarm Level";
            // txtBoxFileNameDevice
            this.txtBoxFileNameDevice.Border.Class = "TextBoxBorder";
            this.txtBoxFileNameDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxFileNameDevice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtBoxFileNameDevice.Location = new System.Drawing.Point(324, 113);
            this.txtBoxFileNameDevice.Name = "txtBoxFileNameDevice";
            this.txtBoxFileNameDevice.Size = new System.Drawing.Size(200, 21);
            this.txtBoxFileNameDevice.TabIndex = 14;
            // txtSpecifyFileNameByValueOfDeviceBatch
            this.txtSpecifyFileNameByValueOfDeviceBatch.Border.Class = "TextBoxBorder";
            this.txtSpecifyFileNameByValueOfDeviceBatch.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSpecifyFileNameByValueOfDeviceBatch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtSpecifyFileNameByValueOfDeviceBatch.Location = new System.Drawing.Point(324, 86);
            this.txtSpecifyFileNameByValueOfDeviceBatch.Name = "txtSpecifyFileNameByValueOfDeviceBatch";
            this.txtSpecifyFileNameByValueOfDeviceBatch.Size = new System.Drawing.Size(200, 21);
            this.txtSpecifyFileNameByValueOfDeviceBatch.TabIndex = 11;
            // txtRealTimeOutput
            this.txtRealTimeOutput.Border.Class = "TextBoxBorder";
            this.txtRealTimeOutput.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtRealTimeOutput.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtRealTimeOutput.Location = new System.Drawing.Point(324, 455);
            this.txtRealTimeOutput.Name = "txtRealTimeOutput";
            this.txtRealTimeOutput.Size = new System.Drawing.Size(200, 21);
            this.txtRealTimeOutput.TabIndex = 38;
            // txtBoxRealTimeFileNameDevice
            this.txtBoxRealTimeFileNameDevice.Border.Class = "TextBoxBorder";
            this.txtBoxRealTimeFileNameDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxRealTimeFileNameDevice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtBoxRealTimeFileNameDevice.Location = new System.Drawing.Point(324, 401);
            this.txtBoxRealTimeFileNameDevice.Name = "txtBoxRealTimeFileNameDevice";
            this.txtBoxRealTimeFileNameDevice.Size = new System.Drawing.Size(200, 21);
            this.txtBoxRealTimeFileNameDevice.TabIndex = 33;
            // txtSpecifyFileNameByValueOfDeviceRealTime
            this.txtSpecifyFileNameByValueOfDeviceRealTime.Border.Class = "TextBoxBorder";
            this.txtSpecifyFileNameByValueOfDeviceRealTime.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSpecifyFileNameByValueOfDeviceRealTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtSpecifyFileNameByValueOfDeviceRealTime.Location = new System.Drawing.Point(324, 374);
            this.txtSpecifyFileNameByValueOfDeviceRealTime.Name = "txtSpecifyFileNameByValueOfDeviceRealTime";
            this.txtSpecifyFileNameByValueOfDeviceRealTime.Size = new System.Drawing.Size(200, 21);
            this.txtSpecifyFileNameByValueOfDeviceRealTime.TabIndex = 30;
            // txtBatchFileName
            this.txtBatchFileName.Border.Class = "TextBoxBorder";
            this.txtBatchFileName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBatchFileName.Location = new System.Drawing.Point(182, 59);
            this.txtBatchFileName.Name = "txtBatchFileName";
            this.txtBatchFileName.Size = new System.Drawing.Size(220, 21);
            this.txtBatchFileName.TabIndex = 9;
            this.txtBatchFileName.EnableTextEncoding = false;
            // txtRealTimeFileName
            this.txtRealTimeFileName.Border.Class = "TextBoxBorder";
            this.txtRealTimeFileName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtRealTimeFileName.Location = new System.Drawing.Point(182, 347);
            this.txtRealTimeFileName.Name = "txtRealTimeFileName";
            this.txtRealTimeFileName.Size = new System.Drawing.Size(220, 21);
            this.txtRealTimeFileName.TabIndex = 27;
            this.txtRealTimeFileName.EnableTextEncoding = false;
            // txtBoxTriggerDevice
            this.txtBoxTriggerDevice.Border.Class = "TextBoxBorder";
            this.txtBoxTriggerDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxTriggerDevice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtBoxTriggerDevice.Location = new System.Drawing.Point(182, 32);
            this.txtBoxTriggerDevice.Name = "txtBoxTriggerDevice";
            this.txtBoxTriggerDevice.Size = new System.Drawing.Size(200, 21);
            this.txtBoxTriggerDevice.TabIndex = 6;
            // lblCSVFileExtensionRealTime
            this.lblCSVFileExtensionRealTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCSVFileExtensionRealTime.Location = new System.Drawing.Point(410, 347);
            this.lblCSVFileExtensionRealTime.Name = "lblCSVFileExtensionRealTime";
            this.lblCSVFileExtensionRealTime.Size = new System.Drawing.Size(75, 19);
            this.lblCSVFileExtensionRealTime.TabIndex = 28;
            this.lblCSVFileExtensionRealTime.Tag = "TXT=WNV_CSV_FILE_EXTENSION_50";
            this.lblCSVFileExtensionRealTime.Text = ".CSV";
            // lblTriggerDevice
            this.lblTriggerDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTriggerDevice.Location = new System.Drawing.Point(24, 34);
            this.lblTriggerDevice.Name = "lblTriggerDevice";
            this.lblTriggerDevice.Size = new System.Drawing.Size(138, 17);
            this.lblTriggerDevice.TabIndex = 5;
            this.lblTriggerDevice.Tag = "TXT=WNV_TRIGGER_DEVICE_50";
            this.lblTriggerDevice.Text = "&Trigger Device Address:";
            // lblBatchFileName
            this.lblBatchFileName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBatchFileName.Location = new System.Drawing.Point(25, 61);
            this.lblBatchFileName.Name = "lblBatchFileName";
            this.lblBatchFileName.Size = new System.Drawing.Size(83, 17);
            this.lblBatchFileName.TabIndex = 8;
            this.lblBatchFileName.Tag = "TXT=WNV_ALARM_LOG_FILE_NAME_BATCH_50";
            this.lblBatchFileName.Text = "F&ile Name:";
            // intInputCheckMaximumOfFileNumberRealTime
            this.intInputCheckMaximumOfFileNumberRealTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputCheckMaximumOfFileNumberRealTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputCheckMaximumOfFileNumberRealTime.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputCheckMaximumOfFileNumberRealTime.Location = new System.Drawing.Point(324, 482);
            this.intInputCheckMaximumOfFileNumberRealTime.MaxValue = 100;
            this.intInputCheckMaximumOfFileNumberRealTime.MinValue = 0;
            this.intInputCheckMaximumOfFileNumberRealTime.Name = "intInputCheckMaximumOfFileNumberRealTime";
            this.intInputCheckMaximumOfFileNumberRealTime.ShowUpDown = true;
            this.intInputCheckMaximumOfFileNumberRealTime.Size = new System.Drawing.Size(70, 21);
            this.intInputCheckMaximumOfFileNumberRealTime.TabIndex = 41;
            // chkMaximumOfFileNumberRealTime
            this.chkMaximumOfFileNumberRealTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkMaximumOfFileNumberRealTime.Location = new System.Drawing.Point(41, 484);
            this.chkMaximumOfFileNumberRealTime.Name = "chkMaximumOfFileNumberRealTime";
            this.chkMaximumOfFileNumberRealTime.Size = new System.Drawing.Size(198, 16);
            this.chkMaximumOfFileNumberRealTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkMaximumOfFileNumberRealTime.TabIndex = 40;
            this.chkMaximumOfFileNumberRealTime.Tag = "TXT=WNV_CHECK_MAXIMUM_OF_FILE_NUMBER_REAL_TIME_50";
            this.chkMaximumOfFileNumberRealTime.Text = "Maxim&um of File Number:";
            // btnRealTimeOutput
            this.btnRealTimeOutput.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRealTimeOutput.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.btnRealTimeOutput.Location = new System.Drawing.Point(523, 455);
            this.btnRealTimeOutput.Name = "btnRealTimeOutput";
            this.btnRealTimeOutput.Size = new System.Drawing.Size(20, 21);
            this.btnRealTimeOutput.TabIndex = 39;
            this.btnRealTimeOutput.Text = "...";
            this.btnRealTimeOutput.ThemeAware = true;
            // chkRealTimeOutput
            this.chkRealTimeOutput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkRealTimeOutput.Location = new System.Drawing.Point(41, 457);
            this.chkRealTimeOutput.Name = "chkRealTimeOutput";
            this.chkRealTimeOutput.Size = new System.Drawing.Size(198, 16);
            this.chkRealTimeOutput.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkRealTimeOutput.TabIndex = 37;
            this.chkRealTimeOutput.Tag = "TXT=WNV_REAL_TIME_OUTPUT_50";
            this.chkRealTimeOutput.Text = "Realtime &Output:";
            // cmbAddTimeStampRealTime
            this.cmbAddTimeStampRealTime.DisplayMember = "Text";
            this.cmbAddTimeStampRealTime.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAddTimeStampRealTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAddTimeStampRealTime.FormattingEnabled = true;
            this.cmbAddTimeStampRealTime.ItemHeight = 15;
            this.cmbAddTimeStampRealTime.Location = new System.Drawing.Point(324, 428);
            this.cmbAddTimeStampRealTime.Name = "cmbAddTimeStampRealTime";
            this.cmbAddTimeStampRealTime.Size = new System.Drawing.Size(160, 21);
            this.cmbAddTimeStampRealTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbAddTimeStampRealTime.TabIndex = 36;
            // lblAddTimeStampRealTime
            this.lblAddTimeStampRealTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAddTimeStampRealTime.Location = new System.Drawing.Point(41, 429);
            this.lblAddTimeStampRealTime.Name = "lblAddTimeStampRealTime";
            this.lblAddTimeStampRealTime.Size = new System.Drawing.Size(198, 19);
            this.lblAddTimeStampRealTime.TabIndex = 35;
            this.lblAddTimeStampRealTime.Tag = "TXT=WNV_ADD_TIME_STAMP_REAL_TIME_50";
            this.lblAddTimeStampRealTime.Text = "Add Time Stam&p:";
            // btnSpecifyFileNameByValueOfDeviceRealTime
            this.btnSpecifyFileNameByValueOfDeviceRealTime.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSpecifyFileNameByValueOfDeviceRealTime.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.btnSpecifyFileNameByValueOfDeviceRealTime.Location = new System.Drawing.Point(523, 374);
            this.btnSpecifyFileNameByValueOfDeviceRealTime.Name = "btnSpecifyFileNameByValueOfDeviceRealTime";
            this.btnSpecifyFileNameByValueOfDeviceRealTime.Size = new System.Drawing.Size(20, 21);
            this.btnSpecifyFileNameByValueOfDeviceRealTime.TabIndex = 31;
            this.btnSpecifyFileNameByValueOfDeviceRealTime.Text = "...";
            this.btnSpecifyFileNameByValueOfDeviceRealTime.ThemeAware = true;
            // chkSpecifyFileNameByValueOfDeviceRealTime
            this.chkSpecifyFileNameByValueOfDeviceRealTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSpecifyFileNameByValueOfDeviceRealTime.Location = new System.Drawing.Point(41, 376);
            this.chkSpecifyFileNameByValueOfDeviceRealTime.Name = "chkSpecifyFileNameByValueOfDeviceRealTime";
            this.chkSpecifyFileNameByValueOfDeviceRealTime.Size = new System.Drawing.Size(263, 16);
            this.chkSpecifyFileNameByValueOfDeviceRealTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkSpecifyFileNameByValueOfDeviceRealTime.TabIndex = 29;
            this.chkSpecifyFileNameByValueOfDeviceRealTime.Tag = "TXT=WNV_SPECIFY_FILE_NAME_BY_VALUE_OF_DEVICE_REAL_TIME_50";
            this.chkSpecifyFileNameByValueOfDeviceRealTime.Text = "Speci&fy File Name by Value of Device Address:";
            // intInputCheckMaximumOfFileNumberBatch
            this.intInputCheckMaximumOfFileNumberBatch.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputCheckMaximumOfFileNumberBatch.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputCheckMaximumOfFileNumberBatch.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputCheckMaximumOfFileNumberBatch.Location = new System.Drawing.Point(324, 167);
            this.intInputCheckMaximumOfFileNumberBatch.MaxValue = 100;
            this.intInputCheckMaximumOfFileNumberBatch.MinValue = 0;
            this.intInputCheckMaximumOfFileNumberBatch.Name = "intInputCheckMaximumOfFileNumberBatch";
            this.intInputCheckMaximumOfFileNumberBatch.ShowUpDown = true;
            this.intInputCheckMaximumOfFileNumberBatch.Size = new System.Drawing.Size(70, 21);
            this.intInputCheckMaximumOfFileNumberBatch.TabIndex = 19;
            // chkMaximumOfFileNumberBatch
            this.chkMaximumOfFileNumberBatch.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkMaximumOfFileNumberBatch.Location = new System.Drawing.Point(41, 169);
            this.chkMaximumOfFileNumberBatch.Name = "chkMaximumOfFileNumberBatch";
            this.chkMaximumOfFileNumberBatch.Size = new System.Drawing.Size(198, 16);
            this.chkMaximumOfFileNumberBatch.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkMaximumOfFileNumberBatch.TabIndex = 18;
            this.chkMaximumOfFileNumberBatch.Tag = "TXT=WNV_CHECK_MAXIMUM_OF_FILE_NUMBER_BATCH_50";
            this.chkMaximumOfFileNumberBatch.Text = "&Set limit on files:";
            // lblCSVFileExtension
            this.lblCSVFileExtension.AutoSize = true;
            this.lblCSVFileExtension.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCSVFileExtension.Location = new System.Drawing.Point(410, 60);
            this.lblCSVFileExtension.Name = "lblCSVFileExtension";
            this.lblCSVFileExtension.Size = new System.Drawing.Size(0, 0);
            this.lblCSVFileExtension.TabIndex = 7;
            this.lblCSVFileExtension.Tag = "TXT=WNV_CSV_FILE_EXTENSION_50";
            // cmbAddTimeStampBatch
            this.cmbAddTimeStampBatch.DisplayMember = "Text";
            this.cmbAddTimeStampBatch.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAddTimeStampBatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAddTimeStampBatch.FormattingEnabled = true;
            this.cmbAddTimeStampBatch.ItemHeight = 15;
            this.cmbAddTimeStampBatch.Location = new System.Drawing.Point(324, 140);
            this.cmbAddTimeStampBatch.Name = "cmbAddTimeStampBatch";
            this.cmbAddTimeStampBatch.Size = new System.Drawing.Size(161, 21);
            this.cmbAddTimeStampBatch.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbAddTimeStampBatch.TabIndex = 17;
            // lblAddTimeStampBatch
            this.lblAddTimeStampBatch.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAddTimeStampBatch.Location = new System.Drawing.Point(41, 141);
            this.lblAddTimeStampBatch.Name = "lblAddTimeStampBatch";
            this.lblAddTimeStampBatch.Size = new System.Drawing.Size(198, 19);
            this.lblAddTimeStampBatch.TabIndex = 16;
            this.lblAddTimeStampBatch.Tag = "TXT=WNV_ADD_TIME_STAMP_50";
            this.lblAddTimeStampBatch.Text = "Add Time Sta&mp:";
            // btnSpecifyFileNameByValueOfDeviceBatch
            this.btnSpecifyFileNameByValueOfDeviceBatch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSpecifyFileNameByValueOfDeviceBatch.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.btnSpecifyFileNameByValueOfDeviceBatch.Location = new System.Drawing.Point(523, 86);
            this.btnSpecifyFileNameByValueOfDeviceBatch.Name = "btnSpecifyFileNameByValueOfDeviceBatch";
            this.btnSpecifyFileNameByValueOfDeviceBatch.Size = new System.Drawing.Size(20, 21);
            this.btnSpecifyFileNameByValueOfDeviceBatch.TabIndex = 12;
            this.btnSpecifyFileNameByValueOfDeviceBatch.Text = "...";
            this.btnSpecifyFileNameByValueOfDeviceBatch.ThemeAware = true;
            // chkSpecifyFileNameByValueOfDeviceBatch
            this.chkSpecifyFileNameByValueOfDeviceBatch.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSpecifyFileNameByValueOfDeviceBatch.Location = new System.Drawing.Point(41, 88);
            this.chkSpecifyFileNameByValueOfDeviceBatch.Name = "chkSpecifyFileNameByValueOfDeviceBatch";
            this.chkSpecifyFileNameByValueOfDeviceBatch.Size = new System.Drawing.Size(263, 16);
            this.chkSpecifyFileNameByValueOfDeviceBatch.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkSpecifyFileNameByValueOfDeviceBatch.TabIndex = 10;
            this.chkSpecifyFileNameByValueOfDeviceBatch.Tag = "TXT=WNV_SPECIFY_FILE_NAME_BY_VALUE_OF_DEVICE_BATCH_50";
            this.chkSpecifyFileNameByValueOfDeviceBatch.Text = "&Specify File Name by Value of Device";
            // btnRealTimeFileNameDevice
            this.btnRealTimeFileNameDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRealTimeFileNameDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.btnRealTimeFileNameDevice.Location = new System.Drawing.Point(523, 401);
            this.btnRealTimeFileNameDevice.Name = "btnRealTimeFileNameDevice";
            this.btnRealTimeFileNameDevice.Size = new System.Drawing.Size(20, 21);
            this.btnRealTimeFileNameDevice.TabIndex = 34;
            this.btnRealTimeFileNameDevice.Text = "...";
            this.btnRealTimeFileNameDevice.ThemeAware = true;
            // lblRealTimeFilename
            this.lblRealTimeFilename.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRealTimeFilename.Location = new System.Drawing.Point(22, 348);
            this.lblRealTimeFilename.Name = "lblRealTimeFilename";
            this.lblRealTimeFilename.Size = new System.Drawing.Size(86, 19);
            this.lblRealTimeFilename.TabIndex = 26;
            this.lblRealTimeFilename.Tag = "TXT=WNV_ALARM_LOG_FILE_NAME_REAL_TIME_50";
            this.lblRealTimeFilename.Text = "Fil&e Name:";
            // chkBoxAddDeviceData
            this.chkBoxAddDeviceData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxAddDeviceData.Location = new System.Drawing.Point(41, 115);
            this.chkBoxAddDeviceData.Name = "chkBoxAddDeviceData";
            this.chkBoxAddDeviceData.Size = new System.Drawing.Size(263, 16);
            this.chkBoxAddDeviceData.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkBoxAddDeviceData.TabIndex = 13;
            this.chkBoxAddDeviceData.Tag = "TXT=WNV_ADD_DEVICE_DATA_50";
            this.chkBoxAddDeviceData.Text = "&Add Device data to File Name";
            // btnFileNameDevice
            this.btnFileNameDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFileNameDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.btnFileNameDevice.Location = new System.Drawing.Point(523, 113);
            this.btnFileNameDevice.Name = "btnFileNameDevice";
            this.btnFileNameDevice.Size = new System.Drawing.Size(20, 21);
            this.btnFileNameDevice.TabIndex = 15;
            this.btnFileNameDevice.Text = "...";
            this.btnFileNameDevice.ThemeAware = true;
            // chkBoxRealTime
            this.chkBoxRealTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxRealTime.Location = new System.Drawing.Point(8, 218);
            this.chkBoxRealTime.Name = "chkBoxRealTime";
            this.chkBoxRealTime.Size = new System.Drawing.Size(100, 16);
            this.chkBoxRealTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkBoxRealTime.TabIndex = 21;
            this.chkBoxRealTime.Tag = "TXT=WNV_REAL_TIME_50";
            this.chkBoxRealTime.Text = "&Real Time";
            // chkBoxBatch
            this.chkBoxBatch.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxBatch.Location = new System.Drawing.Point(8, 12);
            this.chkBoxBatch.Name = "chkBoxBatch";
            this.chkBoxBatch.Size = new System.Drawing.Size(100, 16);
            this.chkBoxBatch.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkBoxBatch.TabIndex = 4;
            this.chkBoxBatch.Tag = "TXT=WNV_BATCH_50";
            this.chkBoxBatch.Text = "&Batch";
            // groupPanel1
            this.groupPanel1.AutoSize = true;
            this.groupPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.groupPanel1.Controls.Add(this.chkBoxConfirmation);
            this.groupPanel1.Controls.Add(this.chkBoxRecovery);
            this.groupPanel1.Controls.Add(this.chkBoxOccurrence);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(22, 239);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(140, 99);
            this.groupPanel1.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 22;
            this.groupPanel1.Tag = "TXT=WNV_TRIGGER_CONDITION_TYPE_50";
            this.groupPanel1.Text = "Trigger Condition";
            // chkBoxConfirmation
            this.chkBoxConfirmation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxConfirmation.Location = new System.Drawing.Point(15, 50);
            this.chkBoxConfirmation.Name = "chkBoxConfirmation";
            this.chkBoxConfirmation.Size = new System.Drawing.Size(96, 16);
            this.chkBoxConfirmation.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkBoxConfirmation.TabIndex = 25;
            this.chkBoxConfirmation.Tag = "TXT=WNV_CONFIRMATION_50";
            this.chkBoxConfirmation.Text = "Co&nfirmation";
            // chkBoxRecovery
            this.chkBoxRecovery.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxRecovery.Location = new System.Drawing.Point(15, 28);
            this.chkBoxRecovery.Name = "chkBoxRecovery";
            this.chkBoxRecovery.Size = new System.Drawing.Size(87, 16);
            this.chkBoxRecovery.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkBoxRecovery.TabIndex = 24;
            this.chkBoxRecovery.Tag = "TXT=WNV_RECOVERY_MEMORY_CARD_50";
            this.chkBoxRecovery.Text = "Reco&very";
            // chkBoxOccurrence
            this.chkBoxOccurrence.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxOccurrence.Location = new System.Drawing.Point(16, 6);
            this.chkBoxOccurrence.Name = "chkBoxOccurrence";
            this.chkBoxOccurrence.Size = new System.Drawing.Size(95, 16);
            this.chkBoxOccurrence.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkBoxOccurrence.TabIndex = 23;
            this.chkBoxOccurrence.Tag = "TXT=WNV_OCCURRENCE_50";
            this.chkBoxOccurrence.Text = "&Occurrence";
            // btnTriggerDevice
            this.btnTriggerDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTriggerDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.btnTriggerDevice.Location = new System.Drawing.Point(381, 32);
            this.btnTriggerDevice.Name = "btnTriggerDevice";
            this.btnTriggerDevice.Size = new System.Drawing.Size(20, 21);
            this.btnTriggerDevice.TabIndex = 7;
            this.btnTriggerDevice.Text = "...";
            this.btnTriggerDevice.ThemeAware = true;
            // chkBoxRealTimeAddDeviceData
            this.chkBoxRealTimeAddDeviceData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxRealTimeAddDeviceData.Location = new System.Drawing.Point(41, 403);
            this.chkBoxRealTimeAddDeviceData.Name = "chkBoxRealTimeAddDeviceData";
            this.chkBoxRealTimeAddDeviceData.Size = new System.Drawing.Size(263, 16);
            this.chkBoxRealTimeAddDeviceData.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkBoxRealTimeAddDeviceData.TabIndex = 32;
            this.chkBoxRealTimeAddDeviceData.Tag = "TXT=WNV_ADD_DEVICE_DATA_REAL_TIME_50";
            this.chkBoxRealTimeAddDeviceData.Text = "A&dd Device data to File Name";
            // tabMemoryCardOutput
            this.tabMemoryCardOutput.AttachedControl = this.tabControlPanel2;
            this.tabMemoryCardOutput.Name = "tabMemoryCardOutput";
            this.tabMemoryCardOutput.Text = "Memory Card Output";
            // tabControlPanel3
            this.tabControlPanel3.Controls.Add(this.grpStopSoundOfBuzzerAndScreen);
            this.tabControlPanel3.Controls.Add(this.grpBuzzerAndScreenFlashing);
            this.tabControlPanel3.Controls.Add(this.chkScreenFlashingAlramOccurs);
            this.tabControlPanel3.Controls.Add(this.chkTriggerBuzzerAlarmOccurs);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(660, 564);
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 0;
            this.tabControlPanel3.TabItem = this.tabOption;
            // grpStopSoundOfBuzzerAndScreen
            this.grpStopSoundOfBuzzerAndScreen.AutoSize = true;
            this.grpStopSoundOfBuzzerAndScreen.BackColor = System.Drawing.SystemColors.Control;
            this.grpStopSoundOfBuzzerAndScreen.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpStopSoundOfBuzzerAndScreen.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.grpStopSoundOfBuzzerAndScreen.Controls.Add(this.chkAllAlarmsRecovered);
            this.grpStopSoundOfBuzzerAndScreen.Controls.Add(this.chkPressCheckOrCheckAll);
            this.grpStopSoundOfBuzzerAndScreen.Controls.Add(this.chkTouchEveryWhereOnScreen);
            this.grpStopSoundOfBuzzerAndScreen.DrawTitleBox = false;
            this.grpStopSoundOfBuzzerAndScreen.Location = new System.Drawing.Point(24, 168);
            this.grpStopSoundOfBuzzerAndScreen.Name = "grpStopSoundOfBuzzerAndScreen";
            this.grpStopSoundOfBuzzerAndScreen.Size = new System.Drawing.Size(331, 103);
            this.grpStopSoundOfBuzzerAndScreen.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpStopSoundOfBuzzerAndScreen.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpStopSoundOfBuzzerAndScreen.Style.BackColorGradientAngle = 90;
            this.grpStopSoundOfBuzzerAndScreen.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpStopSoundOfBuzzerAndScreen.Style.BorderBottomWidth = 1;
            this.grpStopSoundOfBuzzerAndScreen.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpStopSoundOfBuzzerAndScreen.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpStopSoundOfBuzzerAndScreen.Style.BorderLeftWidth = 1;
            this.grpStopSoundOfBuzzerAndScreen.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpStopSoundOfBuzzerAndScreen.Style.BorderRightWidth = 1;
            this.grpStopSoundOfBuzzerAndScreen.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpStopSoundOfBuzzerAndScreen.Style.BorderTopWidth = 1;
            this.grpStopSoundOfBuzzerAndScreen.Style.CornerDiameter = 4;
            this.grpStopSoundOfBuzzerAndScreen.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpStopSoundOfBuzzerAndScreen.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpStopSoundOfBuzzerAndScreen.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpStopSoundOfBuzzerAndScreen.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpStopSoundOfBuzzerAndScreen.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpStopSoundOfBuzzerAndScreen.TabIndex = 8;
            this.grpStopSoundOfBuzzerAndScreen.Tag = "TXT=WNV_ALARM_LOG_StopSoundOfBuzzerAndScreen";
            this.grpStopSoundOfBuzzerAndScreen.Text = "Stop the Sound of the Buzzer and Screen flashing";
            // chkAllAlarmsRecovered
            this.chkAllAlarmsRecovered.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAllAlarmsRecovered.Location = new System.Drawing.Point(8, 53);
            this.chkAllAlarmsRecovered.Name = "chkAllAlarmsRecovered";
            this.chkAllAlarmsRecovered.Size = new System.Drawing.Size(194, 16);
            this.chkAllAlarmsRecovered.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkAllAlarmsRecovered.TabIndex = 11;
            this.chkAllAlarmsRecovered.Tag = "TXT=WNV_ALARM_LOG_AllAlarmRecovered";
            this.chkAllAlarmsRecovered.Text = "When all Alarms are &recovered";
            // chkPressCheckOrCheckAll
            this.chkPressCheckOrCheckAll.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkPressCheckOrCheckAll.Location = new System.Drawing.Point(8, 29);
            this.chkPressCheckOrCheckAll.Name = "chkPressCheckOrCheckAll";
            this.chkPressCheckOrCheckAll.Size = new System.Drawing.Size(217, 16);
            this.chkPressCheckOrCheckAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkPressCheckOrCheckAll.TabIndex = 10;
            this.chkPressCheckOrCheckAll.Tag = "TXT=WNV_ALARM_LOG_PressCheckAllButton";
            this.chkPressCheckOrCheckAll.Text = "When &press CHECK/All Chk. Button";
            // chkTouchEveryWhereOnScreen
            this.chkTouchEveryWhereOnScreen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTouchEveryWhereOnScreen.Location = new System.Drawing.Point(8, 6);
            this.chkTouchEveryWhereOnScreen.Name = "chkTouchEveryWhereOnScreen";
            this.chkTouchEveryWhereOnScreen.Size = new System.Drawing.Size(226, 16);
            this.chkTouchEveryWhereOnScreen.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkTouchEveryWhereOnScreen.TabIndex = 9;
            this.chkTouchEveryWhereOnScreen.Tag = "TXT=WNV_ALARM_LOG_TouchEverywherInScreen";
            this.chkTouchEveryWhereOnScreen.Text = "When &touch everywhere on the screen";
            // grpBuzzerAndScreenFlashing
            this.grpBuzzerAndScreenFlashing.AutoSize = true;
            this.grpBuzzerAndScreenFlashing.BackColor = System.Drawing.SystemColors.Control;
            this.grpBuzzerAndScreenFlashing.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpBuzzerAndScreenFlashing.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.grpBuzzerAndScreenFlashing.Controls.Add(this.integerAlarmSpecifyLevel);
            this.grpBuzzerAndScreenFlashing.Controls.Add(this.chkAlarmSpecifyLevel);
            this.grpBuzzerAndScreenFlashing.Controls.Add(this.chkOnlyFirstAlarm);
            this.grpBuzzerAndScreenFlashing.Controls.Add(this.chkAllAlarms);
            this.grpBuzzerAndScreenFlashing.DrawTitleBox = false;
            this.grpBuzzerAndScreenFlashing.Location = new System.Drawing.Point(24, 56);
            this.grpBuzzerAndScreenFlashing.Name = "grpBuzzerAndScreenFlashing";
            this.grpBuzzerAndScreenFlashing.Size = new System.Drawing.Size(331, 103);
            this.grpBuzzerAndScreenFlashing.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpBuzzerAndScreenFlashing.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpBuzzerAndScreenFlashing.Style.BackColorGradientAngle = 90;
            this.grpBuzzerAndScreenFlashing.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBuzzerAndScreenFlashing.Style.BorderBottomWidth = 1;
            this.grpBuzzerAndScreenFlashing.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpBuzzerAndScreenFlashing.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBuzzerAndScreenFlashing.Style.BorderLeftWidth = 1;
            this.grpBuzzerAndScreenFlashing.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBuzzerAndScreenFlashing.Style.BorderRightWidth = 1;
            this.grpBuzzerAndScreenFlashing.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBuzzerAndScreenFlashing.Style.BorderTopWidth = 1;
            this.grpBuzzerAndScreenFlashing.Style.CornerDiameter = 4;
            this.grpBuzzerAndScreenFlashing.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpBuzzerAndScreenFlashing.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpBuzzerAndScreenFlashing.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpBuzzerAndScreenFlashing.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpBuzzerAndScreenFlashing.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpBuzzerAndScreenFlashing.TabIndex = 3;
            this.grpBuzzerAndScreenFlashing.Tag = "TXT=WNV_ALARM_LOG_BuzzerAndScreenFlashing";
            this.grpBuzzerAndScreenFlashing.Text = "Buzzer and Screen Flahing\t\t";
            // integerAlarmSpecifyLevel
            this.integerAlarmSpecifyLevel.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerAlarmSpecifyLevel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.integerAlarmSpecifyLevel.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerAlarmSpecifyLevel.Enabled = false;
            this.integerAlarmSpecifyLevel.Location = new System.Drawing.Point(254, 29);
            this.integerAlarmSpecifyLevel.MaxValue = 8;
            this.integerAlarmSpecifyLevel.MinValue = 2;
            this.integerAlarmSpecifyLevel.Name = "integerAlarmSpecifyLevel";
            this.integerAlarmSpecifyLevel.ShowUpDown = true;
            this.integerAlarmSpecifyLevel.Size = new System.Drawing.Size(70, 21);
            this.integerAlarmSpecifyLevel.TabIndex = 6;
            this.integerAlarmSpecifyLevel.Value = 2;
            // chkAlarmSpecifyLevel
            this.chkAlarmSpecifyLevel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAlarmSpecifyLevel.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkAlarmSpecifyLevel.Location = new System.Drawing.Point(8, 29);
            this.chkAlarmSpecifyLevel.Name = "chkAlarmSpecifyLevel";
            this.chkAlarmSpecifyLevel.Size = new System.Drawing.Size(240, 17);
            this.chkAlarmSpecifyLevel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkAlarmSpecifyLevel.TabIndex = 5;
            this.chkAlarmSpecifyLevel.TabStop = false;
            this.chkAlarmSpecifyLevel.Tag = "TXT=WNV_ALARMLOG_SPECIFIED_LEVEL_50";
            this.chkAlarmSpecifyLevel.Text = "Alarms with the specified Level or upper";
            // chkOnlyFirstAlarm
            this.chkOnlyFirstAlarm.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkOnlyFirstAlarm.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkOnlyFirstAlarm.Location = new System.Drawing.Point(8, 52);
            this.chkOnlyFirstAlarm.Name = "chkOnlyFirstAlarm";
            this.chkOnlyFirstAlarm.Size = new System.Drawing.Size(132, 17);
            this.chkOnlyFirstAlarm.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkOnlyFirstAlarm.TabIndex = 7;
            this.chkOnlyFirstAlarm.TabStop = false;
            this.chkOnlyFirstAlarm.Tag = "TXT=WNV_ALARM_LOG_OnlyFirstAlarm";
            this.chkOnlyFirstAlarm.Text = "&Only First Alarm";
            // chkAllAlarms
            this.chkAllAlarms.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAllAlarms.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkAllAlarms.Location = new System.Drawing.Point(8, 6);
            this.chkAllAlarms.Name = "chkAllAlarms";
            this.chkAllAlarms.Size = new System.Drawing.Size(132, 17);
            this.chkAllAlarms.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkAllAlarms.TabIndex = 4;
            this.chkAllAlarms.TabStop = false;
            this.chkAllAlarms.Tag = "TXT=WNV_ALARM_LOG_AllAlarm";
            this.chkAllAlarms.Text = "&All Alarms";
            // chkScreenFlashingAlramOccurs
            this.chkScreenFlashingAlramOccurs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkScreenFlashingAlramOccurs.Location = new System.Drawing.Point(8, 34);
            this.chkScreenFlashingAlramOccurs.Name = "chkScreenFlashingAlramOccurs";
            this.chkScreenFlashingAlramOccurs.Size = new System.Drawing.Size(219, 16);
            this.chkScreenFlashingAlramOccurs.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkScreenFlashingAlramOccurs.TabIndex = 1;
            this.chkScreenFlashingAlramOccurs.Tag = "TXT=WNV_ALARM_LOG_ScreenFlashWhenAlarm";
            this.chkScreenFlashingAlramOccurs.Text = "Screen flashing &when Alarm occurs";
            // chkTriggerBuzzerAlarmOccurs
            this.chkTriggerBuzzerAlarmOccurs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTriggerBuzzerAlarmOccurs.Location = new System.Drawing.Point(8, 12);
            this.chkTriggerBuzzerAlarmOccurs.Name = "chkTriggerBuzzerAlarmOccurs";
            this.chkTriggerBuzzerAlarmOccurs.Size = new System.Drawing.Size(219, 16);
            this.chkTriggerBuzzerAlarmOccurs.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkTriggerBuzzerAlarmOccurs.TabIndex = 0;
            this.chkTriggerBuzzerAlarmOccurs.Tag = "TXT=WNV_ALARM_LOG_TriggerBuzzerWhenAlram";
            this.chkTriggerBuzzerAlarmOccurs.Text = "Trigger &Buzzer when Alarm occurs";
            // tabOption
            this.tabOption.AttachedControl = this.tabControlPanel3;
            this.tabOption.Name = "tabOption";
            this.tabOption.Text = "Option";
            // AlarmLogSettingDialog
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(684, 642);
            this.Controls.Add(this.m_tabControlAlarmLogSetting);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(700, 680);
            this.Name = "AlarmLogSettingDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=WNV_ALARM_LOG_SETTING_DIALOG_50";
            this.Text = "Alarm Log Settings";
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControlAlarmLogSetting)).EndInit();
            this.m_tabControlAlarmLogSetting.ResumeLayout(false);
            this.tabPrintControlPanel.ResumeLayout(false);
            this.tabControlPanel5.ResumeLayout(false);
            this.tabControlPanel5.PerformLayout();
            this.grpPanelCallPopupScreenType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.intInputY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputScreenNo)).EndInit();
            this.grpPanelStorageMethodType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.intInputMonitoringPeriod)).EndInit();
            this.tabControlPanel1.ResumeLayout(false);
            this.groupPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.intInputNumberofBlocks)).EndInit();
            this.tabControlPanel2.ResumeLayout(false);
            this.tabControlPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intInputCheckMaximumOfFileNumberRealTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputCheckMaximumOfFileNumberBatch)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            this.tabControlPanel3.PerformLayout();
            this.grpStopSoundOfBuzzerAndScreen.ResumeLayout(false);
            this.grpBuzzerAndScreenFlashing.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.integerAlarmSpecifyLevel)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion	// Component Designer generated code

        public ButtonX btnOK;
        public ButtonX btnCancel;
        public DevComponents.DotNetBar.TabControl m_tabControlAlarmLogSetting;
        public DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        public DevComponents.DotNetBar.TabItem tabGeneral;
        public ButtonX btnNoOfStoredData;
        public DevComponents.DotNetBar.Controls.GroupPanel grpPanelCallPopupScreenType;
        public DevComponents.Editors.IntegerInput intInputY;
        public DevComponents.DotNetBar.LabelX labelX4;
        public DevComponents.DotNetBar.LabelX labelX3;
        public DevComponents.Editors.IntegerInput intInputX;
        public DevComponents.Editors.IntegerInput intInputScreenNo;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBoxNoOfStoredData;
        public ButtonX btnStatusAlarm;
        public DevComponents.DotNetBar.Controls.GroupPanel grpPanelStorageMethodType;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBoxStatusAlarm;
        public DevComponents.Editors.IntegerInput intInputMonitoringPeriod;
        public ButtonX btnRecoveredAlarm;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBoxRecoveredAlarm;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBoxActiveAlarm;
        public ButtonX btnActiveAlarm;
        public ButtonX btnAccumulatedAlarm;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBoxAccumulatedAlarm;
        public DevComponents.DotNetBar.LabelX labelX12;
        public DevComponents.DotNetBar.Controls.CheckBoxX radioRotate;
        public DevComponents.DotNetBar.Controls.CheckBoxX radioFixed;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxActiveAlarm;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxAccumulatedAlarm;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxStatusAlarm;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkboxCallPopupScreen;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxRecoveredAlarm;
        public LabelX lblcoordinates;
        public LabelX lblScreenNo;
        public LabelX labelX2;
        public LabelX labelX8;
        public LabelX labelX9;
        private TabControlPanel tabControlPanel1;
        public DevComponents.DotNetBar.TabItem tabChannel;
        public DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        public DevComponents.DotNetBar.Controls.CheckBoxX radioBit;
        public DevComponents.DotNetBar.Controls.CheckBoxX radioWord;
        public DevComponents.DotNetBar.LabelX labelX5;
        public ButtonX btnEdit;
        public ButtonX btnAuto;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbReferenceScreen;
        public DevComponents.Editors.IntegerInput intInputNumberofBlocks;
        public DevComponents.DotNetBar.LabelX labelX7;
        public DevComponents.DotNetBar.LabelX labelX1;
        public DevComponents.DotNetBar.TabItem tabMemoryCardOutput;
        public ButtonX btnRealTimeFileNameDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxRealTimeAddDeviceData;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBoxRealTimeFileNameDevice;
        public DevComponents.DotNetBar.LabelX lblRealTimeFilename;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxAddDeviceData;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBoxFileNameDevice;
        public ButtonX btnFileNameDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxRealTime;
        public DevComponents.DotNetBar.LabelX lblBatchFileName;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxBatch;
        public DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxConfirmation;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxRecovery;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxOccurrence;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBoxTriggerDevice;
        public ButtonX btnTriggerDevice;
        public DevComponents.DotNetBar.LabelX lblTriggerDevice;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        public DevComponents.DotNetBar.TabItem tabPrint;
        public DevComponents.DotNetBar.TabItem tabOption;
        public WindOINV3.Controls.ExtendedListView listViewSettings;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkSpecifyFileNameByValueOfDeviceBatch;
        public DevComponents.DotNetBar.LabelX lblAddTimeStampBatch;
        public ButtonX btnSpecifyFileNameByValueOfDeviceBatch;
        public DevComponents.DotNetBar.Controls.TextBoxX txtSpecifyFileNameByValueOfDeviceBatch;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkMaximumOfFileNumberBatch;
        public DevComponents.DotNetBar.LabelX lblCSVFileExtension;
        public Global.WNVTextBoxControl txtBatchFileName;
        public DevComponents.DotNetBar.LabelX lblAddTimeStampRealTime;
        public ButtonX btnSpecifyFileNameByValueOfDeviceRealTime;
        public DevComponents.DotNetBar.Controls.TextBoxX txtSpecifyFileNameByValueOfDeviceRealTime;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkSpecifyFileNameByValueOfDeviceRealTime;
        public DevComponents.DotNetBar.LabelX lblCSVFileExtensionRealTime;
        public Global.WNVTextBoxControl txtRealTimeFileName;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkMaximumOfFileNumberRealTime;
        public DevComponents.DotNetBar.Controls.TextBoxX txtRealTimeOutput;
        public ButtonX btnRealTimeOutput;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkRealTimeOutput;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbAddTimeStampBatch;
        public DevComponents.Editors.IntegerInput intInputCheckMaximumOfFileNumberBatch;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbAddTimeStampRealTime;
        public DevComponents.Editors.IntegerInput intInputCheckMaximumOfFileNumberRealTime;
        public DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        public DevComponents.DotNetBar.TabControlPanel tabPrintControlPanel;
        public DevComponents.DotNetBar.Controls.GroupPanel grpStopSoundOfBuzzerAndScreen;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkAllAlarmsRecovered;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkPressCheckOrCheckAll;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkTouchEveryWhereOnScreen;
        public DevComponents.DotNetBar.Controls.GroupPanel grpBuzzerAndScreenFlashing;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkOnlyFirstAlarm;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkAllAlarms;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkScreenFlashingAlramOccurs;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkTriggerBuzzerAlarmOccurs;
        public DevComponents.DotNetBar.LabelX paperDirectionlbx;
        public DevComponents.DotNetBar.Controls.CheckBoxX printSecondchk;
        public ButtonX btnPrintDevice;
        public DevComponents.DotNetBar.Controls.TextBoxX txtTriggerDevice;
        public DevComponents.DotNetBar.LabelX printTabDevicelbx;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkprintTabBatch;
        public DevComponents.DotNetBar.Controls.CheckBoxX printHorizontalradio;
        public DevComponents.DotNetBar.Controls.CheckBoxX printVerticalradio;
        public DevComponents.DotNetBar.TabItem m_tabpagerunstop;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkOutLevelB;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkOutLevelR;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkAlarmSpecifyLevel;
        public DevComponents.Editors.IntegerInput integerAlarmSpecifyLevel;
        public DevComponents.Editors.IntegerInput ingLevel;
    }
}
