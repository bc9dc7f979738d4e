/*
 * Builds a fixed-size "Individual Settings" dialog that collects a number (up to 256), a monitor
 * device address, and two parallel threshold sections. One section is on an operation-time tab and
 * one on an operation-count tab. Each section has a measure checkbox with an address box, a
 * data-type list and a report-threshold checkbox. Three threshold levels are entered either as
 * values from 1 to 65535 or as device addresses, each with a report device address. Most groups
 * start hidden and no control events are wired here, so the caller must fill the lists, toggle
 * visibility through the public fields and read the results. F1 and the title-bar help button both
 * route to HelpBtnClicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using static WindOINV3.CDC.Helper;

namespace WindOINV3.DialogManager
{
    public class IndividualPMSDialog : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set as the form's CancelButton with DialogResult.Cancel, so both Esc and a click close
        /// the dialog with Cancel.
        /// </summary>
        public DevComponents.DotNetBar.ButtonX btnCancel;
        /// <summary>
        /// Set as AcceptButton but given no DialogResult, so pressing Enter or clicking it closes
        /// the form only if some Click handler does so.
        /// </summary>
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.TabItem tabOperationTime;
        public DevComponents.DotNetBar.Controls.CheckBoxX radioDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX radioValue;
        public DevComponents.DotNetBar.Controls.CheckBoxX radioOCDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX radioOCValue;
        public DevComponents.DotNetBar.ButtonX btnMonitorDevice;
        public DevComponents.DotNetBar.LabelX lblMonitorDevice;
        /// <summary>
        /// Only MaxValue is set here (256), so the lower bound is the control's own default.
        /// </summary>
        public DevComponents.Editors.IntegerInput ipNumberOfItem;
        public DevComponents.DotNetBar.LabelX lblNo;
        public DevComponents.DotNetBar.TabControl tabThersholdTabControl;
        public DevComponents.DotNetBar.TabControlPanel tabcontrol;
        public DevComponents.DotNetBar.TabControlPanel tabOPCount;
        public DevComponents.DotNetBar.TabItem tabOperationCount;
        public DevComponents.DotNetBar.ButtonX btnMeasureOperationTime;
        public DevComponents.DotNetBar.LabelX lblDataType;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataType;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkCheckForReportThershold;
        public DevComponents.DotNetBar.Controls.TextBoxX txtMonitorDevice;
        public DevComponents.DotNetBar.Controls.GroupPanel grpOTThershold;
        public DevComponents.DotNetBar.LabelX lblLevel1;
        public DevComponents.DotNetBar.Controls.CheckBoxX ckhLevel2;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkLevel3;
        public DevComponents.DotNetBar.Controls.TextBoxX txtReportDevice1;
        public DevComponents.DotNetBar.ButtonX btnValueOTReportDevice1;
        public DevComponents.DotNetBar.LabelX lblReportDevice1;
        public DevComponents.DotNetBar.Controls.TextBoxX txtReportDevice3;
        public DevComponents.DotNetBar.ButtonX btnValueOTReportDevice3;
        public DevComponents.DotNetBar.LabelX lblReportDevice3;
        public DevComponents.DotNetBar.Controls.TextBoxX txtReportDevice2;
        public DevComponents.DotNetBar.ButtonX btnValueOTReportDevice2;
        public DevComponents.DotNetBar.LabelX lblReportDevice2;
        public DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        public DevComponents.DotNetBar.Controls.GroupPanel grpOperationCountThershold;
        public DevComponents.DotNetBar.Controls.TextBoxX txtOCReportDevice3;
        public DevComponents.DotNetBar.ButtonX btnValueOCReportDevice3;
        public DevComponents.DotNetBar.LabelX lblOCReportDevice3;
        public DevComponents.DotNetBar.Controls.TextBoxX txtOCReportDevice2;
        public DevComponents.DotNetBar.ButtonX btnValueOcReportDevice2;
        public DevComponents.DotNetBar.LabelX lblOCReportDevice2;
        public DevComponents.DotNetBar.Controls.TextBoxX txtOCReportDevice1;
        public DevComponents.DotNetBar.ButtonX btnValueOCReportDevice1;
        public DevComponents.DotNetBar.LabelX lblOCReportDevice1;
        public DevComponents.DotNetBar.Controls.CheckBoxX ckhOCLevel3;
        public DevComponents.DotNetBar.Controls.CheckBoxX ckhOCLevel2;
        public DevComponents.DotNetBar.LabelX labelX1;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkOCCheckForReportThershold;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbOCDataType;
        public DevComponents.DotNetBar.LabelX lblOCDataType;
        public DevComponents.DotNetBar.ButtonX btnMeasureOperationCount;
        public DevComponents.DotNetBar.Controls.TextBoxX txtMeasureOperationCount;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkMeasureOCTime;
        /// <summary>
        /// grpDevice and grpOTValue land on the same spot: grpOTValue sits at (147,1) inside
        /// grpOTThershold at (40,109), giving (187,110), which is grpDevice's location. Only one of
        /// the two should be visible at a time.
        /// </summary>
        public DevComponents.DotNetBar.Controls.GroupPanel grpDevice;
        public DevComponents.DotNetBar.Controls.TextBoxX txtOTThersholdLV3;
        public DevComponents.DotNetBar.ButtonX btnOTThersholdLV3;
        public DevComponents.DotNetBar.Controls.TextBoxX txtOTThersholdLV2;
        public DevComponents.DotNetBar.ButtonX btnOTThersholdLV2;
        public DevComponents.DotNetBar.Controls.TextBoxX txtOTThersholdLV1;
        public DevComponents.DotNetBar.ButtonX btnOTThersholdLV1;
        public DevComponents.DotNetBar.Controls.TextBoxX txtMeasureOperationTime;
        public DevComponents.DotNetBar.Controls.TextBoxX txtOCThersholdLV3;
        public DevComponents.DotNetBar.Controls.GroupPanel grpOCDevice;
        public DevComponents.DotNetBar.ButtonX btnOCThersholdLV3;
        public DevComponents.DotNetBar.Controls.TextBoxX txtOCThersholdLV2;
        public DevComponents.DotNetBar.ButtonX btnOCThersholdLV2;
        public DevComponents.DotNetBar.Controls.TextBoxX txtOCThersholdLV1;
        public DevComponents.DotNetBar.ButtonX btnOCThersholdLV1;
        public DevComponents.DotNetBar.Controls.GroupPanel grpOTValue;
        /// <summary>
        /// These three IntegerInput editors and their OC counterparts are placed on the form
        /// itself, hidden, with range 1 to 65535 and value 1.
        /// </summary>
        public DevComponents.Editors.IntegerInput ipOTThersholdLV33;
        public DevComponents.Editors.IntegerInput ipOTThersholdLV22;
        public DevComponents.Editors.IntegerInput ipOTThersholdLV11;
        public DevComponents.DotNetBar.Controls.GroupPanel grpOCValue;
        public DevComponents.Editors.IntegerInput ipOCThersholdLV33;
        public DevComponents.Editors.IntegerInput ipOCThersholdLV22;
        public DevComponents.Editors.IntegerInput ipOCThersholdLV11;
        /// <summary>
        /// The six NumericUpDown fields are the value-mode threshold inputs inside grpOTValue and
        /// grpOCValue, limited to 1 to 65535 and starting at 1.
        /// </summary>
        public System.Windows.Forms.NumericUpDown ipOTThersholdLV1;
        public System.Windows.Forms.NumericUpDown ipOTThersholdLV2;
        public System.Windows.Forms.NumericUpDown ipOTThersholdLV3;
        public System.Windows.Forms.NumericUpDown ipOCThersholdLV3;
        public System.Windows.Forms.NumericUpDown ipOCThersholdLV2;
        public System.Windows.Forms.NumericUpDown ipOCThersholdLV1;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkMeasureOpTime;
        public IndividualPMSDialog()
        {
            // Every control field stays null until this call returns, so nothing may touch them
            // before it.
            InitializeComponent();
            // The delegate's Invoke method is adapted into a CancelEventHandler for the title-bar
            // help button. That button is shown only because HelpButton is true and both the
            // minimize and maximize boxes are off.
            HelpButtonClicked += new CancelEventHandler(HelpBtnClicked.Invoke);
        }

        /// <summary>
        /// Runs before the focused control sees the key, so F1 reaches help from anywhere in the
        /// dialog, including inside text boxes.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool result = true;
            if (keyData == Keys.F1)
            {
                // Unlike the title-bar path, this call passes null event arguments, so the handler
                // must tolerate a null CancelEventArgs.
                HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                // All other keys fall through to the base handling, which decides whether they
                // were consumed.
                result = base.ProcessCmdKey(ref msg, keyData);
            }
            return result;
        }

        /// <summary>
        /// The TabItems were created with the components container, so they are released here;
        /// child controls are disposed by the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Properties are set between BeginInit/SuspendLayout and EndInit/ResumeLayout(false), so
        /// range checks and layout run once on the finished values instead of after every
        /// assignment.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnMonitorDevice = new DevComponents.DotNetBar.ButtonX();
            this.lblMonitorDevice = new DevComponents.DotNetBar.LabelX();
            this.ipNumberOfItem = new DevComponents.Editors.IntegerInput();
            this.lblNo = new DevComponents.DotNetBar.LabelX();
            this.tabThersholdTabControl = new DevComponents.DotNetBar.TabControl();
            this.tabOPCount = new DevComponents.DotNetBar.TabControlPanel();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.txtMeasureOperationCount = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.radioOCDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radioOCValue = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkOCCheckForReportThershold = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cmbOCDataType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblOCDataType = new DevComponents.DotNetBar.LabelX();
            this.btnMeasureOperationCount = new DevComponents.DotNetBar.ButtonX();
            this.chkMeasureOCTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpOCDevice = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtOCThersholdLV3 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtOCThersholdLV2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOCThersholdLV3 = new DevComponents.DotNetBar.ButtonX();
            this.btnOCThersholdLV2 = new DevComponents.DotNetBar.ButtonX();
            this.btnOCThersholdLV1 = new DevComponents.DotNetBar.ButtonX();
            this.txtOCThersholdLV1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.grpOperationCountThershold = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtOCReportDevice3 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtOCReportDevice2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtOCReportDevice1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.grpOCValue = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.ipOCThersholdLV3 = new System.Windows.Forms.NumericUpDown();
            this.ipOCThersholdLV2 = new System.Windows.Forms.NumericUpDown();
            this.ipOCThersholdLV1 = new System.Windows.Forms.NumericUpDown();
            this.btnValueOCReportDevice3 = new DevComponents.DotNetBar.ButtonX();
            this.lblOCReportDevice3 = new DevComponents.DotNetBar.LabelX();
            this.btnValueOcReportDevice2 = new DevComponents.DotNetBar.ButtonX();
            this.lblOCReportDevice2 = new DevComponents.DotNetBar.LabelX();
            this.btnValueOCReportDevice1 = new DevComponents.DotNetBar.ButtonX();
            this.lblOCReportDevice1 = new DevComponents.DotNetBar.LabelX();
            this.ckhOCLevel3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.ckhOCLevel2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.tabOperationTime = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabcontrol = new DevComponents.DotNetBar.TabControlPanel();
            this.txtMeasureOperationTime = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkMeasureOpTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radioDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radioValue = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkCheckForReportThershold = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cmbDataType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblDataType = new DevComponents.DotNetBar.LabelX();
            this.btnMeasureOperationTime = new DevComponents.DotNetBar.ButtonX();
            this.grpDevice = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtOTThersholdLV3 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtOTThersholdLV2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtOTThersholdLV1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOTThersholdLV3 = new DevComponents.DotNetBar.ButtonX();
            this.btnOTThersholdLV2 = new DevComponents.DotNetBar.ButtonX();
            this.btnOTThersholdLV1 = new DevComponents.DotNetBar.ButtonX();
            this.grpOTThershold = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtReportDevice3 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtReportDevice2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtReportDevice1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblReportDevice3 = new DevComponents.DotNetBar.LabelX();
            this.lblReportDevice2 = new DevComponents.DotNetBar.LabelX();
            this.lblReportDevice1 = new DevComponents.DotNetBar.LabelX();
            this.btnValueOTReportDevice3 = new DevComponents.DotNetBar.ButtonX();
            this.btnValueOTReportDevice2 = new DevComponents.DotNetBar.ButtonX();
            this.btnValueOTReportDevice1 = new DevComponents.DotNetBar.ButtonX();
            this.chkLevel3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.ckhLevel2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblLevel1 = new DevComponents.DotNetBar.LabelX();
            this.grpOTValue = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.ipOTThersholdLV3 = new System.Windows.Forms.NumericUpDown();
            this.ipOTThersholdLV2 = new System.Windows.Forms.NumericUpDown();
            this.ipOTThersholdLV1 = new System.Windows.Forms.NumericUpDown();
            this.tabOperationCount = new DevComponents.DotNetBar.TabItem(this.components);
            this.ipOCThersholdLV33 = new DevComponents.Editors.IntegerInput();
            this.ipOCThersholdLV22 = new DevComponents.Editors.IntegerInput();
            this.ipOCThersholdLV11 = new DevComponents.Editors.IntegerInput();
            this.ipOTThersholdLV33 = new DevComponents.Editors.IntegerInput();
            this.ipOTThersholdLV22 = new DevComponents.Editors.IntegerInput();
            this.ipOTThersholdLV11 = new DevComponents.Editors.IntegerInput();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.txtMonitorDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.ipNumberOfItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabThersholdTabControl)).BeginInit();
            this.tabThersholdTabControl.SuspendLayout();
            this.tabOPCount.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.grpOCDevice.SuspendLayout();
            this.grpOperationCountThershold.SuspendLayout();
            this.grpOCValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipOCThersholdLV3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipOCThersholdLV2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipOCThersholdLV1)).BeginInit();
            this.tabcontrol.SuspendLayout();
            this.grpDevice.SuspendLayout();
            this.grpOTThershold.SuspendLayout();
            this.grpOTValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipOTThersholdLV3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipOTThersholdLV2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipOTThersholdLV1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipOCThersholdLV33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipOCThersholdLV22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipOCThersholdLV11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipOTThersholdLV33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipOTThersholdLV22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipOTThersholdLV11)).BeginInit();
            this.SuspendLayout();
            // btnMonitorDevice
            this.btnMonitorDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMonitorDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnMonitorDevice.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.btnMonitorDevice.Location = new System.Drawing.Point(374, 38);
            this.btnMonitorDevice.Name = "btnMonitorDevice";
            this.btnMonitorDevice.Size = new System.Drawing.Size(20, 21);
            this.btnMonitorDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnMonitorDevice.TabIndex = 4;
            this.btnMonitorDevice.Text = "...";
            this.btnMonitorDevice.ThemeAware = true;
            // lblMonitorDevice
            this.lblMonitorDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMonitorDevice.Location = new System.Drawing.Point(12, 39);
            this.lblMonitorDevice.Name = "lblMonitorDevice";
            this.lblMonitorDevice.Size = new System.Drawing.Size(157, 19);
            this.lblMonitorDevice.TabIndex = 2;
            this.lblMonitorDevice.Tag = "TXT=WNV_PREVENTIVE_MAIN_INDIVIDUAL_SETTING_MONITOR_DEV_50";
            this.lblMonitorDevice.Text = "&Monitor Device Address:";
            // ipNumberOfItem
            this.ipNumberOfItem.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipNumberOfItem.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipNumberOfItem.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipNumberOfItem.Location = new System.Drawing.Point(175, 11);
            this.ipNumberOfItem.MaxValue = 256;
            this.ipNumberOfItem.Name = "ipNumberOfItem";
            this.ipNumberOfItem.ShowUpDown = true;
            this.ipNumberOfItem.Size = new System.Drawing.Size(80, 21);
            this.ipNumberOfItem.TabIndex = 1;
            // lblNo
            this.lblNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNo.Location = new System.Drawing.Point(12, 12);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(125, 19);
            this.lblNo.TabIndex = 0;
            this.lblNo.Tag = "TXT=WNV_PREVENTIVE_MAIN_INDIVIDUAL_SETTING_NO_50";
            this.lblNo.Text = "&Number:";
            // tabThersholdTabControl
            this.tabThersholdTabControl.CanReorderTabs = false;
            this.tabThersholdTabControl.ColorScheme.TabBackground = System.Drawing.SystemColors.Control;
            this.tabThersholdTabControl.ColorScheme.TabBackground2 = System.Drawing.Color.Empty;
            this.tabThersholdTabControl.ColorScheme.TabItemBackground = System.Drawing.SystemColors.Control;
            this.tabThersholdTabControl.ColorScheme.TabItemBackground2 = System.Drawing.SystemColors.Control;
            this.tabThersholdTabControl.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(253)))), ((int)(((byte)(235))))), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(236)))), ((int)(((byte)(168))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(218)))), ((int)(((byte)(89))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(141))))), 1F)});
            this.tabThersholdTabControl.ColorScheme.TabItemSelectedBackground = System.Drawing.SystemColors.Control;
            this.tabThersholdTabControl.ColorScheme.TabItemSelectedBackground2 = System.Drawing.SystemColors.Control;
            this.tabThersholdTabControl.ColorScheme.TabPanelBackground = System.Drawing.SystemColors.Control;
            this.tabThersholdTabControl.ColorScheme.TabPanelBackground2 = System.Drawing.SystemColors.Control;
            this.tabThersholdTabControl.Controls.Add(this.tabcontrol);
            this.tabThersholdTabControl.Controls.Add(this.tabOPCount);
            this.tabThersholdTabControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabThersholdTabControl.Location = new System.Drawing.Point(12, 65);
            this.tabThersholdTabControl.Name = "tabThersholdTabControl";
            this.tabThersholdTabControl.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabThersholdTabControl.SelectedTabIndex = 0;
            this.tabThersholdTabControl.Size = new System.Drawing.Size(816, 224);
            this.tabThersholdTabControl.Style = DevComponents.DotNetBar.eTabStripStyle.VS2005Dock;
            this.tabThersholdTabControl.TabIndex = 5;
            this.tabThersholdTabControl.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabThersholdTabControl.Tabs.Add(this.tabOperationTime);
            this.tabThersholdTabControl.Tabs.Add(this.tabOperationCount);
            this.tabThersholdTabControl.Text = "tabControl1";
            // tabOPCount
            this.tabOPCount.CanvasColor = System.Drawing.SystemColors.Control;
            this.tabOPCount.Controls.Add(this.tabControlPanel1);
            this.tabOPCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabOPCount.Location = new System.Drawing.Point(0, 23);
            this.tabOPCount.Name = "tabOPCount";
            this.tabOPCount.Padding = new System.Windows.Forms.Padding(1);
            this.tabOPCount.Size = new System.Drawing.Size(816, 201);
            this.tabOPCount.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabOPCount.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabOPCount.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabOPCount.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabOPCount.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabOPCount.Style.GradientAngle = -90;
            this.tabOPCount.TabIndex = 2;
            this.tabOPCount.TabItem = this.tabOperationCount;
            // tabControlPanel1
            this.tabControlPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.tabControlPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.tabControlPanel1.Controls.Add(this.txtMeasureOperationCount);
            this.tabControlPanel1.Controls.Add(this.radioOCDevice);
            this.tabControlPanel1.Controls.Add(this.radioOCValue);
            this.tabControlPanel1.Controls.Add(this.chkOCCheckForReportThershold);
            this.tabControlPanel1.Controls.Add(this.cmbOCDataType);
            this.tabControlPanel1.Controls.Add(this.lblOCDataType);
            this.tabControlPanel1.Controls.Add(this.btnMeasureOperationCount);
            this.tabControlPanel1.Controls.Add(this.chkMeasureOCTime);
            this.tabControlPanel1.Controls.Add(this.grpOCDevice);
            this.tabControlPanel1.Controls.Add(this.grpOperationCountThershold);
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 0);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(816, 200);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = -90;
            this.tabControlPanel1.TabIndex = 2;
            this.tabControlPanel1.TabItem = this.tabOperationTime;
            this.tabControlPanel1.Tag = "";
            // txtMeasureOperationCount
            this.txtMeasureOperationCount.Border.Class = "TextBoxBorder";
            this.txtMeasureOperationCount.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMeasureOperationCount.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMeasureOperationCount.Location = new System.Drawing.Point(211, 10);
            this.txtMeasureOperationCount.Name = "txtMeasureOperationCount";
            this.txtMeasureOperationCount.Size = new System.Drawing.Size(200, 21);
            this.txtMeasureOperationCount.TabIndex = 6;
            // radioOCDevice
            this.radioOCDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioOCDevice.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioOCDevice.Location = new System.Drawing.Point(157, 86);
            this.radioOCDevice.Name = "radioOCDevice";
            this.radioOCDevice.Size = new System.Drawing.Size(136, 17);
            this.radioOCDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.radioOCDevice.TabIndex = 12;
            this.radioOCDevice.TabStop = false;
            this.radioOCDevice.Tag = "TXT=WNV_PM_OPT_DEVICE_50";
            this.radioOCDevice.Text = "&Device Address";
            this.radioOCDevice.Visible = false;
            // radioOCValue
            this.radioOCValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioOCValue.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioOCValue.Location = new System.Drawing.Point(40, 86);
            this.radioOCValue.Name = "radioOCValue";
            this.radioOCValue.Size = new System.Drawing.Size(117, 17);
            this.radioOCValue.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.radioOCValue.TabIndex = 11;
            this.radioOCValue.TabStop = false;
            this.radioOCValue.Tag = "TXT=WNV_PM_OPT_VALUE_50";
            this.radioOCValue.Text = "&Value";
            this.radioOCValue.Visible = false;
            // chkOCCheckForReportThershold
            this.chkOCCheckForReportThershold.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkOCCheckForReportThershold.Location = new System.Drawing.Point(24, 64);
            this.chkOCCheckForReportThershold.Name = "chkOCCheckForReportThershold";
            this.chkOCCheckForReportThershold.Size = new System.Drawing.Size(490, 16);
            this.chkOCCheckForReportThershold.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkOCCheckForReportThershold.TabIndex = 10;
            this.chkOCCheckForReportThershold.Tag = "TXT=WNV_PM_OPC_THRESHOLD_50";
            this.chkOCCheckForReportThershold.Text = "Report when Operation Count has reached or exceeded Threshold level";
            // cmbOCDataType
            this.cmbOCDataType.DisplayMember = "Text";
            this.cmbOCDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbOCDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOCDataType.FormattingEnabled = true;
            this.cmbOCDataType.ItemHeight = 15;
            this.cmbOCDataType.Location = new System.Drawing.Point(211, 37);
            this.cmbOCDataType.Name = "cmbOCDataType";
            this.cmbOCDataType.Size = new System.Drawing.Size(121, 21);
            this.cmbOCDataType.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbOCDataType.TabIndex = 9;
            // lblOCDataType
            this.lblOCDataType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOCDataType.Location = new System.Drawing.Point(24, 38);
            this.lblOCDataType.Name = "lblOCDataType";
            this.lblOCDataType.Size = new System.Drawing.Size(177, 19);
            this.lblOCDataType.TabIndex = 8;
            this.lblOCDataType.Tag = "TXT=WNV_PM_OPT_DATATYPE_50";
            this.lblOCDataType.Text = "Data Type:";
            // btnMeasureOperationCount
            this.btnMeasureOperationCount.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMeasureOperationCount.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnMeasureOperationCount.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.btnMeasureOperationCount.Location = new System.Drawing.Point(410, 10);
            this.btnMeasureOperationCount.Name = "btnMeasureOperationCount";
            this.btnMeasureOperationCount.Size = new System.Drawing.Size(20, 21);
            this.btnMeasureOperationCount.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnMeasureOperationCount.TabIndex = 7;
            this.btnMeasureOperationCount.Text = "...";
            this.btnMeasureOperationCount.ThemeAware = true;
            // chkMeasureOCTime
            this.chkMeasureOCTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkMeasureOCTime.Location = new System.Drawing.Point(8, 12);
            this.chkMeasureOCTime.Name = "chkMeasureOCTime";
            this.chkMeasureOCTime.Size = new System.Drawing.Size(200, 16);
            this.chkMeasureOCTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkMeasureOCTime.TabIndex = 5;
            this.chkMeasureOCTime.Tag = "TXT=WNV_PM_OPC_MEASURE_OP_TIME_50";
            this.chkMeasureOCTime.Text = "Measure Operation Count";
            // grpOCDevice
            this.grpOCDevice.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpOCDevice.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.grpOCDevice.Controls.Add(this.txtOCThersholdLV3);
            this.grpOCDevice.Controls.Add(this.txtOCThersholdLV2);
            this.grpOCDevice.Controls.Add(this.btnOCThersholdLV3);
            this.grpOCDevice.Controls.Add(this.btnOCThersholdLV2);
            this.grpOCDevice.Controls.Add(this.btnOCThersholdLV1);
            this.grpOCDevice.Controls.Add(this.txtOCThersholdLV1);
            this.grpOCDevice.Location = new System.Drawing.Point(187, 110);
            this.grpOCDevice.Name = "grpOCDevice";
            this.grpOCDevice.Size = new System.Drawing.Size(226, 82);
            this.grpOCDevice.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpOCDevice.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpOCDevice.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpOCDevice.TabIndex = 53;
            this.grpOCDevice.Visible = false;
            // txtOCThersholdLV3
            this.txtOCThersholdLV3.Border.Class = "TextBoxBorder";
            this.txtOCThersholdLV3.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtOCThersholdLV3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtOCThersholdLV3.Location = new System.Drawing.Point(1, 56);
            this.txtOCThersholdLV3.Name = "txtOCThersholdLV3";
            this.txtOCThersholdLV3.Size = new System.Drawing.Size(200, 21);
            this.txtOCThersholdLV3.TabIndex = 27;
            // txtOCThersholdLV2
            this.txtOCThersholdLV2.Border.Class = "TextBoxBorder";
            this.txtOCThersholdLV2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtOCThersholdLV2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtOCThersholdLV2.Location = new System.Drawing.Point(1, 29);
            this.txtOCThersholdLV2.Name = "txtOCThersholdLV2";
            this.txtOCThersholdLV2.Size = new System.Drawing.Size(200, 21);
            this.txtOCThersholdLV2.TabIndex = 21;
            // btnOCThersholdLV3
            this.btnOCThersholdLV3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOCThersholdLV3.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOCThersholdLV3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.btnOCThersholdLV3.Location = new System.Drawing.Point(200, 56);
            this.btnOCThersholdLV3.Name = "btnOCThersholdLV3";
            this.btnOCThersholdLV3.Size = new System.Drawing.Size(20, 21);
            this.btnOCThersholdLV3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnOCThersholdLV3.TabIndex = 28;
            this.btnOCThersholdLV3.Text = "...";
            this.btnOCThersholdLV3.ThemeAware = true;
            // btnOCThersholdLV2
            this.btnOCThersholdLV2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOCThersholdLV2.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOCThersholdLV2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.btnOCThersholdLV2.Location = new System.Drawing.Point(200, 29);
            this.btnOCThersholdLV2.Name = "btnOCThersholdLV2";
            this.btnOCThersholdLV2.Size = new System.Drawing.Size(20, 21);
            this.btnOCThersholdLV2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnOCThersholdLV2.TabIndex = 22;
            this.btnOCThersholdLV2.Text = "...";
            this.btnOCThersholdLV2.ThemeAware = true;
            // btnOCThersholdLV1
            this.btnOCThersholdLV1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOCThersholdLV1.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOCThersholdLV1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.btnOCThersholdLV1.Location = new System.Drawing.Point(200, 2);
            this.btnOCThersholdLV1.Name = "btnOCThersholdLV1";
            this.btnOCThersholdLV1.Size = new System.Drawing.Size(20, 21);
            this.btnOCThersholdLV1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnOCThersholdLV1.TabIndex = 16;
            this.btnOCThersholdLV1.Text = "...";
            this.btnOCThersholdLV1.ThemeAware = true;
            // txtOCThersholdLV1
            this.txtOCThersholdLV1.Border.Class = "TextBoxBorder";
            this.txtOCThersholdLV1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtOCThersholdLV1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtOCThersholdLV1.Location = new System.Drawing.Point(1, 2);
            this.txtOCThersholdLV1.Name = "txtOCThersholdLV1";
            this.txtOCThersholdLV1.Size = new System.Drawing.Size(200, 21);
            this.txtOCThersholdLV1.TabIndex = 15;
            // grpOperationCountThershold
            this.grpOperationCountThershold.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpOperationCountThershold.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.grpOperationCountThershold.Controls.Add(this.txtOCReportDevice3);
            this.grpOperationCountThershold.Controls.Add(this.txtOCReportDevice2);
            this.grpOperationCountThershold.Controls.Add(this.txtOCReportDevice1);
            this.grpOperationCountThershold.Controls.Add(this.grpOCValue);
            this.grpOperationCountThershold.Controls.Add(this.btnValueOCReportDevice3);
            this.grpOperationCountThershold.Controls.Add(this.lblOCReportDevice3);
            this.grpOperationCountThershold.Controls.Add(this.btnValueOcReportDevice2);
            this.grpOperationCountThershold.Controls.Add(this.lblOCReportDevice2);
            this.grpOperationCountThershold.Controls.Add(this.btnValueOCReportDevice1);
            this.grpOperationCountThershold.Controls.Add(this.lblOCReportDevice1);
            this.grpOperationCountThershold.Controls.Add(this.ckhOCLevel3);
            this.grpOperationCountThershold.Controls.Add(this.ckhOCLevel2);
            this.grpOperationCountThershold.Controls.Add(this.labelX1);
            this.grpOperationCountThershold.Location = new System.Drawing.Point(40, 109);
            this.grpOperationCountThershold.Name = "grpOperationCountThershold";
            this.grpOperationCountThershold.Size = new System.Drawing.Size(770, 85);
            this.grpOperationCountThershold.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpOperationCountThershold.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpOperationCountThershold.Style.BackColorGradientAngle = 90;
            this.grpOperationCountThershold.Style.BorderBottomWidth = 1;
            this.grpOperationCountThershold.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpOperationCountThershold.Style.BorderLeftWidth = 1;
            this.grpOperationCountThershold.Style.BorderRightWidth = 1;
            this.grpOperationCountThershold.Style.BorderTopWidth = 1;
            this.grpOperationCountThershold.Style.CornerDiameter = 4;
            this.grpOperationCountThershold.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpOperationCountThershold.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpOperationCountThershold.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpOperationCountThershold.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpOperationCountThershold.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpOperationCountThershold.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpOperationCountThershold.TabIndex = 13;
            this.grpOperationCountThershold.Visible = false;
            // txtOCReportDevice3
            this.txtOCReportDevice3.Border.Class = "TextBoxBorder";
            this.txtOCReportDevice3.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtOCReportDevice3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtOCReportDevice3.Location = new System.Drawing.Point(547, 57);
            this.txtOCReportDevice3.Name = "txtOCReportDevice3";
            this.txtOCReportDevice3.Size = new System.Drawing.Size(200, 21);
            this.txtOCReportDevice3.TabIndex = 57;
            // txtOCReportDevice2
            this.txtOCReportDevice2.Border.Class = "TextBoxBorder";
            this.txtOCReportDevice2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtOCReportDevice2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtOCReportDevice2.Location = new System.Drawing.Point(547, 30);
            this.txtOCReportDevice2.Name = "txtOCReportDevice2";
            this.txtOCReportDevice2.Size = new System.Drawing.Size(200, 21);
            this.txtOCReportDevice2.TabIndex = 54;
            // txtOCReportDevice1
            this.txtOCReportDevice1.Border.Class = "TextBoxBorder";
            this.txtOCReportDevice1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtOCReportDevice1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtOCReportDevice1.Location = new System.Drawing.Point(547, 3);
            this.txtOCReportDevice1.Name = "txtOCReportDevice1";
            this.txtOCReportDevice1.Size = new System.Drawing.Size(200, 21);
            this.txtOCReportDevice1.TabIndex = 51;
            // grpOCValue
            this.grpOCValue.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpOCValue.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.grpOCValue.Controls.Add(this.ipOCThersholdLV3);
            this.grpOCValue.Controls.Add(this.ipOCThersholdLV2);
            this.grpOCValue.Controls.Add(this.ipOCThersholdLV1);
            this.grpOCValue.Location = new System.Drawing.Point(147, 1);
            this.grpOCValue.Name = "grpOCValue";
            this.grpOCValue.Size = new System.Drawing.Size(129, 83);
            this.grpOCValue.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpOCValue.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpOCValue.Style.BackColorGradientAngle = 90;
            this.grpOCValue.Style.BorderBottomWidth = 1;
            this.grpOCValue.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpOCValue.Style.BorderLeftWidth = 1;
            this.grpOCValue.Style.BorderRightWidth = 1;
            this.grpOCValue.Style.BorderTopWidth = 1;
            this.grpOCValue.Style.CornerDiameter = 4;
            this.grpOCValue.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpOCValue.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpOCValue.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpOCValue.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpOCValue.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpOCValue.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpOCValue.TabIndex = 54;
            this.grpOCValue.Visible = false;
            // ipOCThersholdLV3
            this.ipOCThersholdLV3.Location = new System.Drawing.Point(1, 56);
            this.ipOCThersholdLV3.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ipOCThersholdLV3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ipOCThersholdLV3.Name = "ipOCThersholdLV3";
            this.ipOCThersholdLV3.Size = new System.Drawing.Size(120, 21);
            this.ipOCThersholdLV3.TabIndex = 25;
            this.ipOCThersholdLV3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // ipOCThersholdLV2
            this.ipOCThersholdLV2.Location = new System.Drawing.Point(1, 29);
            this.ipOCThersholdLV2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ipOCThersholdLV2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ipOCThersholdLV2.Name = "ipOCThersholdLV2";
            this.ipOCThersholdLV2.Size = new System.Drawing.Size(120, 21);
            this.ipOCThersholdLV2.TabIndex = 20;
            this.ipOCThersholdLV2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // ipOCThersholdLV1
            this.ipOCThersholdLV1.Location = new System.Drawing.Point(1, 2);
            this.ipOCThersholdLV1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ipOCThersholdLV1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ipOCThersholdLV1.Name = "ipOCThersholdLV1";
            this.ipOCThersholdLV1.Size = new System.Drawing.Size(120, 21);
            this.ipOCThersholdLV1.TabIndex = 15;
            this.ipOCThersholdLV1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // btnValueOCReportDevice3
            this.btnValueOCReportDevice3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnValueOCReportDevice3.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnValueOCReportDevice3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.btnValueOCReportDevice3.Location = new System.Drawing.Point(746, 57);
            this.btnValueOCReportDevice3.Name = "btnValueOCReportDevice3";
            this.btnValueOCReportDevice3.Size = new System.Drawing.Size(20, 21);
            this.btnValueOCReportDevice3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnValueOCReportDevice3.TabIndex = 58;
            this.btnValueOCReportDevice3.Text = "...";
            this.btnValueOCReportDevice3.ThemeAware = true;
            // lblOCReportDevice3
            this.lblOCReportDevice3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOCReportDevice3.Location = new System.Drawing.Point(393, 58);
            this.lblOCReportDevice3.Name = "lblOCReportDevice3";
            this.lblOCReportDevice3.Size = new System.Drawing.Size(148, 19);
            this.lblOCReportDevice3.TabIndex = 56;
            this.lblOCReportDevice3.Tag = "TXT=WNV_PM_REPORT_DEVICE_50";
            this.lblOCReportDevice3.Text = "Re&port Device Address:";
            // btnValueOcReportDevice2
            this.btnValueOcReportDevice2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnValueOcReportDevice2.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnValueOcReportDevice2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.btnValueOcReportDevice2.Location = new System.Drawing.Point(746, 30);
            this.btnValueOcReportDevice2.Name = "btnValueOcReportDevice2";
            this.btnValueOcReportDevice2.Size = new System.Drawing.Size(20, 21);
            this.btnValueOcReportDevice2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnValueOcReportDevice2.TabIndex = 55;
            this.btnValueOcReportDevice2.Text = "...";
            this.btnValueOcReportDevice2.ThemeAware = true;
            // lblOCReportDevice2
            this.lblOCReportDevice2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOCReportDevice2.Location = new System.Drawing.Point(393, 31);
            this.lblOCReportDevice2.Name = "lblOCReportDevice2";
            this.lblOCReportDevice2.Size = new System.Drawing.Size(148, 19);
            this.lblOCReportDevice2.TabIndex = 53;
            this.lblOCReportDevice2.Tag = "TXT=WNV_PM_REPORT_DEVICE_50";
            this.lblOCReportDevice2.Text = "Re&port Device Address:";
            // btnValueOCReportDevice1
            this.btnValueOCReportDevice1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnValueOCReportDevice1.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnValueOCReportDevice1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.btnValueOCReportDevice1.Location = new System.Drawing.Point(746, 3);
            this.btnValueOCReportDevice1.Name = "btnValueOCReportDevice1";
            this.btnValueOCReportDevice1.Size = new System.Drawing.Size(20, 21);
            this.btnValueOCReportDevice1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnValueOCReportDevice1.TabIndex = 52;
            this.btnValueOCReportDevice1.Text = "...";
            this.btnValueOCReportDevice1.ThemeAware = true;
            // lblOCReportDevice1
            this.lblOCReportDevice1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOCReportDevice1.Location = new System.Drawing.Point(393, 4);
            this.lblOCReportDevice1.Name = "lblOCReportDevice1";
            this.lblOCReportDevice1.Size = new System.Drawing.Size(148, 19);
            this.lblOCReportDevice1.TabIndex = 50;
            this.lblOCReportDevice1.Tag = "TXT=WNV_PM_REPORT_DEVICE_50";
            this.lblOCReportDevice1.Text = "Re&port Device Address:";
            // ckhOCLevel3
            this.ckhOCLevel3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ckhOCLevel3.Location = new System.Drawing.Point(0, 58);
            this.ckhOCLevel3.Name = "ckhOCLevel3";
            this.ckhOCLevel3.Size = new System.Drawing.Size(142, 16);
            this.ckhOCLevel3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ckhOCLevel3.TabIndex = 26;
            this.ckhOCLevel3.Tag = "TXT=WNV_PM_OPT_LEVEL3_50";
            this.ckhOCLevel3.Text = "Level3 Threshold:";
            // ckhOCLevel2
            this.ckhOCLevel2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ckhOCLevel2.Location = new System.Drawing.Point(0, 31);
            this.ckhOCLevel2.Name = "ckhOCLevel2";
            this.ckhOCLevel2.Size = new System.Drawing.Size(142, 16);
            this.ckhOCLevel2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ckhOCLevel2.TabIndex = 20;
            this.ckhOCLevel2.Tag = "TXT=WNV_PM_OPT_LEVEL2_50";
            this.ckhOCLevel2.Text = "Level2 Threshold:";
            // labelX1
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(19, 4);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(123, 19);
            this.labelX1.TabIndex = 14;
            this.labelX1.Tag = "TXT=WNV_PM_OPT_LEVEL1_NEW_50";
            this.labelX1.Text = "Level1 Threshold:";
            // tabOperationTime
            this.tabOperationTime.AttachedControl = this.tabcontrol;
            this.tabOperationTime.BackColor = System.Drawing.SystemColors.Control;
            this.tabOperationTime.BackColor2 = System.Drawing.SystemColors.Control;
            this.tabOperationTime.Name = "tabOperationTime";
            this.tabOperationTime.Text = "WNV_PM_OP_TIME_50";
            // tabcontrol
            this.tabcontrol.CanvasColor = System.Drawing.SystemColors.Control;
            this.tabcontrol.Controls.Add(this.txtMeasureOperationTime);
            this.tabcontrol.Controls.Add(this.chkMeasureOpTime);
            this.tabcontrol.Controls.Add(this.radioDevice);
            this.tabcontrol.Controls.Add(this.radioValue);
            this.tabcontrol.Controls.Add(this.chkCheckForReportThershold);
            this.tabcontrol.Controls.Add(this.cmbDataType);
            this.tabcontrol.Controls.Add(this.lblDataType);
            this.tabcontrol.Controls.Add(this.btnMeasureOperationTime);
            this.tabcontrol.Controls.Add(this.grpDevice);
            this.tabcontrol.Controls.Add(this.grpOTThershold);
            this.tabcontrol.Location = new System.Drawing.Point(0, 24);
            this.tabcontrol.Name = "tabcontrol";
            this.tabcontrol.Padding = new System.Windows.Forms.Padding(1);
            this.tabcontrol.Size = new System.Drawing.Size(816, 200);
            this.tabcontrol.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabcontrol.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabcontrol.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabcontrol.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.tabcontrol.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabcontrol.Style.GradientAngle = -90;
            this.tabcontrol.TabIndex = 1;
            this.tabcontrol.TabItem = this.tabOperationTime;
            this.tabcontrol.Tag = "";
            this.tabcontrol.Visible = false;
            // txtMeasureOperationTime
            this.txtMeasureOperationTime.Border.Class = "TextBoxBorder";
            this.txtMeasureOperationTime.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMeasureOperationTime.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMeasureOperationTime.Location = new System.Drawing.Point(211, 10);
            this.txtMeasureOperationTime.Name = "txtMeasureOperationTime";
            this.txtMeasureOperationTime.Size = new System.Drawing.Size(200, 21);
            this.txtMeasureOperationTime.TabIndex = 6;
            // chkMeasureOpTime
            this.chkMeasureOpTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkMeasureOpTime.Location = new System.Drawing.Point(8, 12);
            this.chkMeasureOpTime.Name = "chkMeasureOpTime";
            this.chkMeasureOpTime.Size = new System.Drawing.Size(200, 16);
            this.chkMeasureOpTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkMeasureOpTime.TabIndex = 5;
            this.chkMeasureOpTime.Tag = "TXT=WNV_PM_OPT_MEASURE_OP_TIME_50";
            this.chkMeasureOpTime.Text = "Measure Operation Time";
            // radioDevice
            this.radioDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioDevice.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioDevice.Location = new System.Drawing.Point(157, 86);
            this.radioDevice.Name = "radioDevice";
            this.radioDevice.Size = new System.Drawing.Size(136, 17);
            this.radioDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.radioDevice.TabIndex = 12;
            this.radioDevice.TabStop = false;
            this.radioDevice.Tag = "TXT=WNV_PM_OPT_DEVICE_50";
            this.radioDevice.Text = "&Device Address";
            this.radioDevice.Visible = false;
            // radioValue
            this.radioValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioValue.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioValue.Location = new System.Drawing.Point(40, 86);
            this.radioValue.Name = "radioValue";
            this.radioValue.Size = new System.Drawing.Size(117, 17);
            this.radioValue.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.radioValue.TabIndex = 11;
            this.radioValue.TabStop = false;
            this.radioValue.Tag = "TXT=WNV_PM_OPT_VALUE_50";
            this.radioValue.Text = "&Value";
            this.radioValue.Visible = false;
            // chkCheckForReportThershold
            this.chkCheckForReportThershold.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCheckForReportThershold.Location = new System.Drawing.Point(24, 64);
            this.chkCheckForReportThershold.Name = "chkCheckForReportThershold";
            this.chkCheckForReportThershold.Size = new System.Drawing.Size(485, 16);
            this.chkCheckForReportThershold.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkCheckForReportThershold.TabIndex = 10;
            this.chkCheckForReportThershold.Tag = "TXT=WNV_PM_OPT_THRESHOLD_50";
            this.chkCheckForReportThershold.Text = "Report when Operation Time has reached or exceeded Threshold level";
            // cmbDataType
            this.cmbDataType.DisplayMember = "Text";
            this.cmbDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataType.FormattingEnabled = true;
            this.cmbDataType.ItemHeight = 15;
            this.cmbDataType.Location = new System.Drawing.Point(211, 37);
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.Size = new System.Drawing.Size(121, 21);
            this.cmbDataType.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbDataType.TabIndex = 9;
            // lblDataType
            this.lblDataType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataType.Location = new System.Drawing.Point(24, 38);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(100, 19);
            this.lblDataType.TabIndex = 8;
            this.lblDataType.Tag = "TXT=WNV_PM_OPT_DATATYPE_50";
            this.lblDataType.Text = "Data Type:";
            // btnMeasureOperationTime
            this.btnMeasureOperationTime.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMeasureOperationTime.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnMeasureOperationTime.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.btnMeasureOperationTime.Location = new System.Drawing.Point(410, 10);
            this.btnMeasureOperationTime.Name = "btnMeasureOperationTime";
            this.btnMeasureOperationTime.Size = new System.Drawing.Size(20, 21);
            this.btnMeasureOperationTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnMeasureOperationTime.TabIndex = 7;
            this.btnMeasureOperationTime.Text = "...";
            this.btnMeasureOperationTime.ThemeAware = true;
            // grpDevice
            this.grpDevice.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpDevice.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.grpDevice.Controls.Add(this.txtOTThersholdLV3);
            this.grpDevice.Controls.Add(this.txtOTThersholdLV2);
            this.grpDevice.Controls.Add(this.txtOTThersholdLV1);
            this.grpDevice.Controls.Add(this.btnOTThersholdLV3);
            this.grpDevice.Controls.Add(this.btnOTThersholdLV2);
            this.grpDevice.Controls.Add(this.btnOTThersholdLV1);
            this.grpDevice.Location = new System.Drawing.Point(187, 110);
            this.grpDevice.Name = "grpDevice";
            this.grpDevice.Size = new System.Drawing.Size(226, 82);
            this.grpDevice.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpDevice.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpDevice.Style.BackColorGradientAngle = 90;
            this.grpDevice.Style.BorderBottomWidth = 1;
            this.grpDevice.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpDevice.Style.BorderLeftWidth = 1;
            this.grpDevice.Style.BorderRightWidth = 1;
            this.grpDevice.Style.BorderTopWidth = 1;
            this.grpDevice.Style.CornerDiameter = 4;
            this.grpDevice.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpDevice.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpDevice.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpDevice.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpDevice.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpDevice.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpDevice.TabIndex = 53;
            this.grpDevice.Visible = false;
            // txtOTThersholdLV3
            this.txtOTThersholdLV3.Border.Class = "TextBoxBorder";
            this.txtOTThersholdLV3.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtOTThersholdLV3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtOTThersholdLV3.Location = new System.Drawing.Point(1, 56);
            this.txtOTThersholdLV3.Name = "txtOTThersholdLV3";
            this.txtOTThersholdLV3.Size = new System.Drawing.Size(200, 21);
            this.txtOTThersholdLV3.TabIndex = 27;
            // txtOTThersholdLV2
            this.txtOTThersholdLV2.Border.Class = "TextBoxBorder";
            this.txtOTThersholdLV2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtOTThersholdLV2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtOTThersholdLV2.Location = new System.Drawing.Point(1, 29);
            this.txtOTThersholdLV2.Name = "txtOTThersholdLV2";
            this.txtOTThersholdLV2.Size = new System.Drawing.Size(200, 21);
            this.txtOTThersholdLV2.TabIndex = 21;
            // txtOTThersholdLV1
            this.txtOTThersholdLV1.Border.Class = "TextBoxBorder";
            this.txtOTThersholdLV1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtOTThersholdLV1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtOTThersholdLV1.Location = new System.Drawing.Point(1, 2);
            this.txtOTThersholdLV1.Name = "txtOTThersholdLV1";
            this.txtOTThersholdLV1.Size = new System.Drawing.Size(200, 21);
            this.txtOTThersholdLV1.TabIndex = 15;
            // btnOTThersholdLV3
            this.btnOTThersholdLV3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOTThersholdLV3.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOTThersholdLV3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.btnOTThersholdLV3.Location = new System.Drawing.Point(200, 56);
            this.btnOTThersholdLV3.Name = "btnOTThersholdLV3";
            this.btnOTThersholdLV3.Size = new System.Drawing.Size(20, 21);
            this.btnOTThersholdLV3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnOTThersholdLV3.TabIndex = 28;
            this.btnOTThersholdLV3.Text = "...";
            this.btnOTThersholdLV3.ThemeAware = true;
            // btnOTThersholdLV2
            this.btnOTThersholdLV2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOTThersholdLV2.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOTThersholdLV2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.btnOTThersholdLV2.Location = new System.Drawing.Point(200, 29);
            this.btnOTThersholdLV2.Name = "btnOTThersholdLV2";
            this.btnOTThersholdLV2.Size = new System.Drawing.Size(20, 21);
            this.btnOTThersholdLV2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnOTThersholdLV2.TabIndex = 22;
            this.btnOTThersholdLV2.Text = "...";
            this.btnOTThersholdLV2.ThemeAware = true;
            // btnOTThersholdLV1
            this.btnOTThersholdLV1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOTThersholdLV1.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOTThersholdLV1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.btnOTThersholdLV1.Location = new System.Drawing.Point(200, 2);
            this.btnOTThersholdLV1.Name = "btnOTThersholdLV1";
            this.btnOTThersholdLV1.Size = new System.Drawing.Size(20, 21);
            this.btnOTThersholdLV1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnOTThersholdLV1.TabIndex = 16;
            this.btnOTThersholdLV1.Text = "...";
            this.btnOTThersholdLV1.ThemeAware = true;
            // grpOTThershold
            this.grpOTThershold.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpOTThershold.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.grpOTThershold.Controls.Add(this.txtReportDevice3);
            this.grpOTThershold.Controls.Add(this.txtReportDevice2);
            this.grpOTThershold.Controls.Add(this.txtReportDevice1);
            this.grpOTThershold.Controls.Add(this.lblReportDevice3);
            this.grpOTThershold.Controls.Add(this.lblReportDevice2);
            this.grpOTThershold.Controls.Add(this.lblReportDevice1);
            this.grpOTThershold.Controls.Add(this.btnValueOTReportDevice3);
            this.grpOTThershold.Controls.Add(this.btnValueOTReportDevice2);
            this.grpOTThershold.Controls.Add(this.btnValueOTReportDevice1);
            this.grpOTThershold.Controls.Add(this.chkLevel3);
            this.grpOTThershold.Controls.Add(this.ckhLevel2);
            this.grpOTThershold.Controls.Add(this.lblLevel1);
            this.grpOTThershold.Controls.Add(this.grpOTValue);
            this.grpOTThershold.Location = new System.Drawing.Point(40, 109);
            this.grpOTThershold.Name = "grpOTThershold";
            this.grpOTThershold.Size = new System.Drawing.Size(770, 85);
            this.grpOTThershold.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpOTThershold.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpOTThershold.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpOTThershold.TabIndex = 13;
            this.grpOTThershold.Visible = false;
            // txtReportDevice3
            this.txtReportDevice3.Border.Class = "TextBoxBorder";
            this.txtReportDevice3.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtReportDevice3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtReportDevice3.Location = new System.Drawing.Point(547, 57);
            this.txtReportDevice3.Name = "txtReportDevice3";
            this.txtReportDevice3.Size = new System.Drawing.Size(200, 21);
            this.txtReportDevice3.TabIndex = 57;
            // txtReportDevice2
            this.txtReportDevice2.Border.Class = "TextBoxBorder";
            this.txtReportDevice2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtReportDevice2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtReportDevice2.Location = new System.Drawing.Point(547, 30);
            this.txtReportDevice2.Name = "txtReportDevice2";
            this.txtReportDevice2.Size = new System.Drawing.Size(200, 21);
            this.txtReportDevice2.TabIndex = 54;
            // txtReportDevice1
            this.txtReportDevice1.Border.Class = "TextBoxBorder";
            this.txtReportDevice1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtReportDevice1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtReportDevice1.Location = new System.Drawing.Point(547, 3);
            this.txtReportDevice1.Name = "txtReportDevice1";
            this.txtReportDevice1.Size = new System.Drawing.Size(200, 21);
            this.txtReportDevice1.TabIndex = 51;
            // lblReportDevice3
            this.lblReportDevice3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblReportDevice3.Location = new System.Drawing.Point(393, 58);
            this.lblReportDevice3.Name = "lblReportDevice3";
            this.lblReportDevice3.Size = new System.Drawing.Size(145, 19);
            this.lblReportDevice3.TabIndex = 56;
            this.lblReportDevice3.Tag = "TXT=WNV_PM_REPORT_DEVICE_50";
            this.lblReportDevice3.Text = "Re&port Device Address:";
            // lblReportDevice2
            this.lblReportDevice2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblReportDevice2.Location = new System.Drawing.Point(393, 31);
            this.lblReportDevice2.Name = "lblReportDevice2";
            this.lblReportDevice2.Size = new System.Drawing.Size(145, 19);
            this.lblReportDevice2.TabIndex = 53;
            this.lblReportDevice2.Tag = "TXT=WNV_PM_REPORT_DEVICE_50";
            this.lblReportDevice2.Text = "Re&port Device Address:";
            // lblReportDevice1
            this.lblReportDevice1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblReportDevice1.Location = new System.Drawing.Point(393, 4);
            this.lblReportDevice1.Name = "lblReportDevice1";
            this.lblReportDevice1.Size = new System.Drawing.Size(145, 19);
            this.lblReportDevice1.TabIndex = 50;
            this.lblReportDevice1.Tag = "TXT=WNV_PM_REPORT_DEVICE_50";
            this.lblReportDevice1.Text = "Re&port Device Address:";
            // btnValueOTReportDevice3
            this.btnValueOTReportDevice3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnValueOTReportDevice3.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnValueOTReportDevice3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.btnValueOTReportDevice3.Location = new System.Drawing.Point(746, 57);
            this.btnValueOTReportDevice3.Name = "btnValueOTReportDevice3";
            this.btnValueOTReportDevice3.Size = new System.Drawing.Size(20, 21);
            this.btnValueOTReportDevice3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnValueOTReportDevice3.TabIndex = 58;
            this.btnValueOTReportDevice3.Text = "...";
            this.btnValueOTReportDevice3.ThemeAware = true;
            // btnValueOTReportDevice2
            this.btnValueOTReportDevice2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnValueOTReportDevice2.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnValueOTReportDevice2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.btnValueOTReportDevice2.Location = new System.Drawing.Point(746, 30);
            this.btnValueOTReportDevice2.Name = "btnValueOTReportDevice2";
            this.btnValueOTReportDevice2.Size = new System.Drawing.Size(20, 21);
            this.btnValueOTReportDevice2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnValueOTReportDevice2.TabIndex = 55;
            this.btnValueOTReportDevice2.Text = "...";
            this.btnValueOTReportDevice2.ThemeAware = true;
            // btnValueOTReportDevice1
            this.btnValueOTReportDevice1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnValueOTReportDevice1.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnValueOTReportDevice1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.btnValueOTReportDevice1.Location = new System.Drawing.Point(746, 3);
            this.btnValueOTReportDevice1.Name = "btnValueOTReportDevice1";
            this.btnValueOTReportDevice1.Size = new System.Drawing.Size(20, 21);
            this.btnValueOTReportDevice1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnValueOTReportDevice1.TabIndex = 52;
            this.btnValueOTReportDevice1.Text = "...";
            this.btnValueOTReportDevice1.ThemeAware = true;
            // chkLevel3
            this.chkLevel3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkLevel3.Location = new System.Drawing.Point(0, 58);
            this.chkLevel3.Name = "chkLevel3";
            this.chkLevel3.Size = new System.Drawing.Size(142, 16);
            this.chkLevel3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkLevel3.TabIndex = 26;
            this.chkLevel3.Tag = "TXT=WNV_PM_OPT_LEVEL3_50";
            this.chkLevel3.Text = "Level3 Threshold:";
            // ckhLevel2
            this.ckhLevel2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ckhLevel2.Location = new System.Drawing.Point(0, 31);
            this.ckhLevel2.Name = "ckhLevel2";
            this.ckhLevel2.Size = new System.Drawing.Size(142, 16);
            this.ckhLevel2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ckhLevel2.TabIndex = 20;
            this.ckhLevel2.Tag = "TXT=WNV_PM_OPT_LEVEL2_50";
            this.ckhLevel2.Text = "Level2 Threshold:";
            // lblLevel1
            this.lblLevel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLevel1.Location = new System.Drawing.Point(19, 4);
            this.lblLevel1.Name = "lblLevel1";
            this.lblLevel1.Size = new System.Drawing.Size(123, 19);
            this.lblLevel1.TabIndex = 14;
            this.lblLevel1.Tag = "TXT=WNV_PM_OPT_LEVEL1_50";
            this.lblLevel1.Text = "Level1 Threshold:";
            // grpOTValue
            this.grpOTValue.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpOTValue.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.grpOTValue.Controls.Add(this.ipOTThersholdLV3);
            this.grpOTValue.Controls.Add(this.ipOTThersholdLV2);
            this.grpOTValue.Controls.Add(this.ipOTThersholdLV1);
            this.grpOTValue.Location = new System.Drawing.Point(147, 1);
            this.grpOTValue.Name = "grpOTValue";
            this.grpOTValue.Size = new System.Drawing.Size(133, 81);
            this.grpOTValue.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpOTValue.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpOTValue.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpOTValue.TabIndex = 54;
            this.grpOTValue.Visible = false;
            // ipOTThersholdLV3
            this.ipOTThersholdLV3.Location = new System.Drawing.Point(1, 56);
            this.ipOTThersholdLV3.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ipOTThersholdLV3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ipOTThersholdLV3.Name = "ipOTThersholdLV3";
            this.ipOTThersholdLV3.Size = new System.Drawing.Size(120, 21);
            this.ipOTThersholdLV3.TabIndex = 27;
            this.ipOTThersholdLV3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // ipOTThersholdLV2
            this.ipOTThersholdLV2.Location = new System.Drawing.Point(1, 29);
            this.ipOTThersholdLV2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ipOTThersholdLV2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ipOTThersholdLV2.Name = "ipOTThersholdLV2";
            this.ipOTThersholdLV2.Size = new System.Drawing.Size(120, 21);
            this.ipOTThersholdLV2.TabIndex = 20;
            this.ipOTThersholdLV2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // ipOTThersholdLV1
            this.ipOTThersholdLV1.Location = new System.Drawing.Point(1, 2);
            this.ipOTThersholdLV1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ipOTThersholdLV1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ipOTThersholdLV1.Name = "ipOTThersholdLV1";
            this.ipOTThersholdLV1.Size = new System.Drawing.Size(120, 21);
            this.ipOTThersholdLV1.TabIndex = 15;
            this.ipOTThersholdLV1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // tabOperationCount
            this.tabOperationCount.AttachedControl = this.tabOPCount;
            this.tabOperationCount.BackColor = System.Drawing.SystemColors.Control;
            this.tabOperationCount.BackColor2 = System.Drawing.SystemColors.Control;
            this.tabOperationCount.Name = "tabOperationCount";
            this.tabOperationCount.Text = "WNV_PM_OP_COUNT_50";
            // ipOCThersholdLV33
            this.ipOCThersholdLV33.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipOCThersholdLV33.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipOCThersholdLV33.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipOCThersholdLV33.Location = new System.Drawing.Point(476, 11);
            this.ipOCThersholdLV33.MaxValue = 65535;
            this.ipOCThersholdLV33.MinValue = 1;
            this.ipOCThersholdLV33.Name = "ipOCThersholdLV33";
            this.ipOCThersholdLV33.ShowUpDown = true;
            this.ipOCThersholdLV33.Size = new System.Drawing.Size(94, 21);
            this.ipOCThersholdLV33.TabIndex = 24;
            this.ipOCThersholdLV33.Value = 1;
            this.ipOCThersholdLV33.Visible = false;
            // ipOCThersholdLV22
            this.ipOCThersholdLV22.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipOCThersholdLV22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipOCThersholdLV22.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipOCThersholdLV22.Location = new System.Drawing.Point(444, 11);
            this.ipOCThersholdLV22.MaxValue = 65535;
            this.ipOCThersholdLV22.MinValue = 1;
            this.ipOCThersholdLV22.Name = "ipOCThersholdLV22";
            this.ipOCThersholdLV22.ShowUpDown = true;
            this.ipOCThersholdLV22.Size = new System.Drawing.Size(94, 21);
            this.ipOCThersholdLV22.TabIndex = 23;
            this.ipOCThersholdLV22.Value = 1;
            this.ipOCThersholdLV22.Visible = false;
            // ipOCThersholdLV11
            this.ipOCThersholdLV11.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipOCThersholdLV11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipOCThersholdLV11.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipOCThersholdLV11.Location = new System.Drawing.Point(507, 11);
            this.ipOCThersholdLV11.MaxValue = 65535;
            this.ipOCThersholdLV11.MinValue = 1;
            this.ipOCThersholdLV11.Name = "ipOCThersholdLV11";
            this.ipOCThersholdLV11.ShowUpDown = true;
            this.ipOCThersholdLV11.Size = new System.Drawing.Size(94, 21);
            this.ipOCThersholdLV11.TabIndex = 22;
            this.ipOCThersholdLV11.Value = 1;
            this.ipOCThersholdLV11.Visible = false;
            // ipOTThersholdLV33
            this.ipOTThersholdLV33.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipOTThersholdLV33.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipOTThersholdLV33.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipOTThersholdLV33.Location = new System.Drawing.Point(632, 11);
            this.ipOTThersholdLV33.MaxValue = 65535;
            this.ipOTThersholdLV33.MinValue = 1;
            this.ipOTThersholdLV33.Name = "ipOTThersholdLV33";
            this.ipOTThersholdLV33.ShowUpDown = true;
            this.ipOTThersholdLV33.Size = new System.Drawing.Size(94, 21);
            this.ipOTThersholdLV33.TabIndex = 24;
            this.ipOTThersholdLV33.Value = 1;
            this.ipOTThersholdLV33.Visible = false;
            // ipOTThersholdLV22
            this.ipOTThersholdLV22.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipOTThersholdLV22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipOTThersholdLV22.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipOTThersholdLV22.Location = new System.Drawing.Point(632, 11);
            this.ipOTThersholdLV22.MaxValue = 65535;
            this.ipOTThersholdLV22.MinValue = 1;
            this.ipOTThersholdLV22.Name = "ipOTThersholdLV22";
            this.ipOTThersholdLV22.ShowUpDown = true;
            this.ipOTThersholdLV22.Size = new System.Drawing.Size(94, 21);
            this.ipOTThersholdLV22.TabIndex = 23;
            this.ipOTThersholdLV22.Value = 1;
            this.ipOTThersholdLV22.Visible = false;
            // ipOTThersholdLV11
            this.ipOTThersholdLV11.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipOTThersholdLV11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipOTThersholdLV11.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipOTThersholdLV11.Location = new System.Drawing.Point(632, 38);
            this.ipOTThersholdLV11.MaxValue = 65535;
            this.ipOTThersholdLV11.MinValue = 1;
            this.ipOTThersholdLV11.Name = "ipOTThersholdLV11";
            this.ipOTThersholdLV11.ShowUpDown = true;
            this.ipOTThersholdLV11.Size = new System.Drawing.Size(94, 21);
            this.ipOTThersholdLV11.TabIndex = 22;
            this.ipOTThersholdLV11.Value = 1;
            this.ipOTThersholdLV11.Visible = false;
            // btnCancel
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(748, 295);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 70;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Center;
            this.btnCancel.ThemeAware = true;
            // btnOK
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOK.Location = new System.Drawing.Point(662, 295);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 69;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            // txtMonitorDevice
            this.txtMonitorDevice.Border.Class = "TextBoxBorder";
            this.txtMonitorDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMonitorDevice.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMonitorDevice.Location = new System.Drawing.Point(175, 38);
            this.txtMonitorDevice.Name = "txtMonitorDevice";
            this.txtMonitorDevice.Size = new System.Drawing.Size(200, 21);
            this.txtMonitorDevice.TabIndex = 3;
            // IndividualPMSDialog
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(840, 331);
            this.Controls.Add(this.txtMonitorDevice);
            this.Controls.Add(this.ipOCThersholdLV33);
            this.Controls.Add(this.tabThersholdTabControl);
            this.Controls.Add(this.ipOCThersholdLV22);
            this.Controls.Add(this.ipOTThersholdLV11);
            this.Controls.Add(this.ipOCThersholdLV11);
            this.Controls.Add(this.ipOTThersholdLV33);
            this.Controls.Add(this.ipOTThersholdLV22);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnMonitorDevice);
            this.Controls.Add(this.lblMonitorDevice);
            this.Controls.Add(this.ipNumberOfItem);
            this.Controls.Add(this.lblNo);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IndividualPMSDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=WNV_INDIVIDUAL_SETTINGS_50";
            this.Text = "Individual Settings";
            ((System.ComponentModel.ISupportInitialize)(this.ipNumberOfItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabThersholdTabControl)).EndInit();
            this.tabThersholdTabControl.ResumeLayout(false);
            this.tabOPCount.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.grpOCDevice.ResumeLayout(false);
            this.grpOperationCountThershold.ResumeLayout(false);
            this.grpOCValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ipOCThersholdLV3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipOCThersholdLV2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipOCThersholdLV1)).EndInit();
            this.tabcontrol.ResumeLayout(false);
            this.grpDevice.ResumeLayout(false);
            this.grpOTThershold.ResumeLayout(false);
            this.grpOTValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ipOTThersholdLV3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipOTThersholdLV2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipOTThersholdLV1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipOCThersholdLV33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipOCThersholdLV22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipOCThersholdLV11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipOTThersholdLV33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipOTThersholdLV22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipOTThersholdLV11)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
