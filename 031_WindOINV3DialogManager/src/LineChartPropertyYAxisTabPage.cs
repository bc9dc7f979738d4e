/*
 * Lays out a WinForms panel of Y-axis settings for a line chart and hands every editing control to
 * its owner through public fields, with no data logic of its own. The left side holds the axis
 * count, scale type, numeric position, an axis list grid and Up/Down buttons. The right side is an
 * explorer bar with six expanded groups. Each group hosts one panel through a control container
 * item: data format, channel settings, per-channel line data, data-over limits, scale, and label.
 * The constructor builds everything in InitializeComponent. ProcessCmdKey turns Alt+W and Alt+H
 * into events, and Dispose releases the designer container.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WindOINV3.Global;

namespace WindOINV3.DialogManager
{
    public class LineChartPropertyYAxisTabPage : UserControl
    {
        /// <summary>
        /// Designer container created in InitializeComponent; Dispose releases it only when
        /// disposing is true.
        /// </summary>
        private IContainer components;

        public DevComponents.DotNetBar.ButtonX btnDataLogSetting;
        public DevComponents.DotNetBar.ButtonX btnDown;
        public DevComponents.DotNetBar.ButtonX btnDelete;
        public DevComponents.DotNetBar.ButtonX btnUp;
        public DevComponents.DotNetBar.LabelX lblYScaleNo;
        /// <summary>
        /// Axis count spinner, limited to 1..4 and starting at 1.
        /// </summary>
        public DevComponents.Editors.IntegerInput intNumber;
        /// <summary>
        /// Axis list with read-only, non-sortable No and Name columns, single full-row selection,
        /// and no user add, delete or resize.
        /// </summary>
        public DataGridView grdYAxisList;
        public DevComponents.DotNetBar.ButtonX btnYUp;
        public DevComponents.DotNetBar.ButtonX btnYDown;
        public DevComponents.DotNetBar.ExplorerBar explorerBar1;
        public DevComponents.DotNetBar.PanelEx pnlDataFormat;
        public DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataType;
        public DevComponents.DotNetBar.LabelX lblDataType;
        public DevComponents.DotNetBar.LabelX lblMin;
        public DevComponents.DotNetBar.Controls.TextBoxX txtMinDevice;
        public DevComponents.DotNetBar.ButtonX btnMinDevice;
        /// <summary>
        /// Upper bound is new decimal(-1,0,0,0), i.e. low 32 bits all set, 4294967295; starts at 0.
        /// </summary>
        public WNVNumericUpDownControl numMinimum;
        /// <summary>
        /// Radio-styled check box; with rbMinValue it picks whether the minimum is a constant or a
        /// device address.
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX rbMinDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbMinValue;
        public DevComponents.DotNetBar.LabelX lblMax;
        public DevComponents.DotNetBar.Controls.TextBoxX txtMaxDevice;
        public DevComponents.DotNetBar.ButtonX btnMaxDevice;
        /// <summary>
        /// Same upper bound as numMinimum but starts at 1; it shares position (141,0) with
        /// txtMaxValue, so visibility decides which one the user sees.
        /// </summary>
        public WNVNumericUpDownControl numMaxValue;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbMaxDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbMaxValue;
        public DevComponents.DotNetBar.ButtonX btnAdd;
        public DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem2;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem3;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkMaximum;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkMinimum;
        /// <summary>
        /// ipMinimum and txtMinimum share position (159,4), as ipMaximum and txtMaximum share
        /// (159,31); only the visible one of each pair is usable.
        /// </summary>
        public WNVNumericUpDownControl ipMinimum;
        public WNVNumericUpDownControl ipMaximum;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem4;
        private DevComponents.DotNetBar.PanelEx panelEx4;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem5;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkYAxis;
        public DevComponents.Editors.IntegerInput numTextIdYAxis;
        public DevComponents.DotNetBar.ButtonX btnTextIdYAxis;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbFontYAxis;
        public DevComponents.DotNetBar.LabelX lblTextYAxis;
        public DevComponents.DotNetBar.LabelX lblTextIdYAxis;
        public DevComponents.DotNetBar.LabelX lblFontYAxis;
        public DevComponents.DotNetBar.ExplorerBarGroupItem expGrpDataFormat;
        public DevComponents.DotNetBar.ExplorerBarGroupItem expGrpDataChannel;
        public DevComponents.DotNetBar.ExplorerBarGroupItem expGrpData;
        public DevComponents.DotNetBar.ExplorerBarGroupItem expGrpDataOver;
        public DevComponents.DotNetBar.ExplorerBarGroupItem expGrpDataScale;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkYUseTextManager;
        public DevComponents.DotNetBar.LabelX lblColorYAxis;
        private DevComponents.DotNetBar.PanelEx panelEx5;
        private DevComponents.DotNetBar.PanelEx panelEx6;
        private DevComponents.DotNetBar.PanelEx pnlLabel;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem6;
        public DevComponents.DotNetBar.Controls.ComboBoxEx yCmbBxLineType;
        public DevComponents.DotNetBar.LabelX yLblLineType;
        public DevComponents.DotNetBar.Controls.ComboBoxEx yCmbBxGridType;
        public TableLayoutPanel yShowGridLayoutPanel;
        public DevComponents.DotNetBar.LabelX yLblShowGridColor;
        public DevComponents.DotNetBar.LabelX yLblGridType;
        public DevComponents.DotNetBar.Controls.CheckBoxX yChkOnShowGrid;
        public DevComponents.DotNetBar.LabelX yLblFloatingPoints;
        public DevComponents.DotNetBar.LabelX yMagnificationWLbl;
        public DevComponents.DotNetBar.Controls.ComboBoxEx yMagnificationHCmbBx;
        public DevComponents.DotNetBar.Controls.ComboBoxEx yMagnificationWCmbBx;
        public DevComponents.DotNetBar.LabelX yMagnificationHLbl;
        public DevComponents.DotNetBar.Controls.ComboBoxEx yStyleCmbBx;
        public DevComponents.DotNetBar.LabelX yStyleLbl;
        public DevComponents.DotNetBar.Controls.ComboBoxEx yFontCmbBx;
        public DevComponents.DotNetBar.LabelX yFontLbl;
        public TableLayoutPanel yShowTickNumLayoutPanel;
        public DevComponents.DotNetBar.LabelX yLblTicksNumColor;
        /// <summary>
        /// Digit count, 1..10, default 6.
        /// </summary>
        public DevComponents.Editors.IntegerInput yIntInptDigits;
        public DevComponents.DotNetBar.LabelX yLblDigits;
        /// <summary>
        /// Floating digits, 1..8, default 3.
        /// </summary>
        public DevComponents.Editors.IntegerInput yIntInptFloatingPoints;
        public DevComponents.DotNetBar.Controls.CheckBoxX yChkBxFloatingPoints;
        public DevComponents.DotNetBar.Controls.CheckBoxX yChkOnShowTickNo;
        public TableLayoutPanel yShowTickLayoutPanel;
        public DevComponents.DotNetBar.LabelX yLblShowTickColor;
        /// <summary>
        /// Minor and major division spinners both run 1..20 and start disabled, together with their
        /// labels.
        /// </summary>
        public DevComponents.Editors.IntegerInput yNumMinorDiv;
        public DevComponents.DotNetBar.LabelX ylblMinorDiv;
        public DevComponents.Editors.IntegerInput yNumMajorDiv;
        public DevComponents.DotNetBar.LabelX yLblMajorDiv;
        public DevComponents.DotNetBar.Controls.CheckBoxX yChkOnShowTicks;
        public DevComponents.DotNetBar.Controls.TextBoxX txtLineColor;
        public DevComponents.DotNetBar.ButtonX btnLineColor;
        /// <summary>
        /// Each Value/DeviceAddress radio pair for line color, size and type starts with Value
        /// checked (CheckValue "Y"). The device-address text box and "..." button sit on the second
        /// row.
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX rbLColorDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbLColorValue;
        public DevComponents.DotNetBar.Controls.TextBoxX txtLineSize;
        public DevComponents.DotNetBar.ButtonX btnLineSize;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbLSizeDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbLSizeValue;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbLineSize;
        public DevComponents.DotNetBar.Controls.TextBoxX txtLineType;
        public DevComponents.DotNetBar.ButtonX btnLineType;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbLTypeDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbLTypeValue;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbLineType;
        public DevComponents.DotNetBar.Controls.TextBoxX txtReferenceDevice;
        public DevComponents.DotNetBar.ButtonX btnReferenceDevice;
        private DevComponents.DotNetBar.LabelX lblReferenceDevice;
        private DevComponents.DotNetBar.PanelEx grpLineType;
        private DevComponents.DotNetBar.LabelX lblLineType;
        private DevComponents.DotNetBar.LabelX lblLineSize;
        private DevComponents.DotNetBar.PanelEx grpLineSize;
        private DevComponents.DotNetBar.PanelEx panelEx8;
        private DevComponents.DotNetBar.LabelX labelX1;
        public WindOINV3.Global.WNVTextBoxControl txtTextYAxis;
        public DevComponents.DotNetBar.Controls.TextBoxX txtMinValue;
        public DevComponents.DotNetBar.Controls.TextBoxX txtMaxValue;
        /// <summary>
        /// txtMaximum/txtMinimum are the text alternatives placed over ipMaximum/ipMinimum.
        /// </summary>
        public DevComponents.DotNetBar.Controls.TextBoxX txtMaximum;
        public DevComponents.DotNetBar.Controls.TextBoxX txtMinimum;
        public CustomColorPicker yShowTicksColorPicker;
        public CustomColorPicker yShowTickNumColorPicker;
        public CustomColorPicker yShowGridColorPicker;
        public DevComponents.DotNetBar.ExplorerBarGroupItem expGrpDataLabel;
        /// <summary>
        /// Scale text size, 8..128, default 8; its label shares (48,247) with the magnification W
        /// label, so only one label per pair should be visible.
        /// </summary>
        public DevComponents.Editors.IntegerInput ySizeIntInpt;
        public DevComponents.DotNetBar.LabelX ySizeLbl;
        /// <summary>
        /// Hidden by default.
        /// </summary>
        public DevComponents.DotNetBar.LabelX lblDataComment;
        public DataGridView grdPenLog;
        private DataGridViewTextBoxColumn No;
        private DataGridViewTextBoxColumn YAxisName;
        /// <summary>
        /// Hidden text box limited to 40 bytes, placed over the left-hand area near the axis grid.
        /// </summary>
        public WindOINV3.Global.WNVTextBoxControl txtYScaleName;
        public CustomColorPicker colorPickerYAxis;
        public CustomColorPicker customClrPkrLineColor;
        public DevComponents.DotNetBar.LabelX lblScaleType;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbScaleType;
        public DevComponents.DotNetBar.LabelX lblNumericPosition;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbNumericPosition;

        /// <summary>
        /// Occurs when [on press alt w].
        /// </summary>
        public event EventHandler OnPressAltW;

        /// <summary>
        /// Occurs when [on press alt h].
        /// </summary>
        public event EventHandler OnPressAltH;

        /// <summary>
        /// All layout, ranges and defaults come from InitializeComponent; no data is loaded here.
        /// </summary>
        public LineChartPropertyYAxisTabPage()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs before mnemonic handling, so Alt+W and Alt+H are taken here ahead of any &amp;W or
        /// &amp;H mnemonic on the page, such as "Do&amp;wn" and the magnification labels.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool returnValue = true;
            if (keyData == (Keys.Alt | Keys.W))
            {
                // Raised with this as sender and null event args. Returning true marks the key
                // handled, so child controls and the base class never see it.
                this.OnPressAltW(this, null);
                returnValue = true;
            }
            else if (keyData == (Keys.Alt | Keys.H))
            {
                this.OnPressAltH(this, null);
                returnValue = true;
            }
            else
            {
                // Other keys go through normal command-key handling and keep its result.
                returnValue = base.ProcessCmdKey(ref msg, keyData);
            }
            return returnValue;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            // Child controls are disposed by the base class; only the component container is
            // released here, and only on an explicit dispose.
            if( disposing && (this.components != null) )
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LineChartPropertyYAxisTabPage));
            this.btnDataLogSetting = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnUp = new DevComponents.DotNetBar.ButtonX();
            this.btnDown = new DevComponents.DotNetBar.ButtonX();
            this.lblYScaleNo = new DevComponents.DotNetBar.LabelX();
            this.intNumber = new DevComponents.Editors.IntegerInput();
            this.grdYAxisList = new System.Windows.Forms.DataGridView();
            this.No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YAxisName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnYUp = new DevComponents.DotNetBar.ButtonX();
            this.btnYDown = new DevComponents.DotNetBar.ButtonX();
            this.explorerBar1 = new DevComponents.DotNetBar.ExplorerBar();
            this.pnlDataFormat = new DevComponents.DotNetBar.PanelEx();
            this.panelEx6 = new DevComponents.DotNetBar.PanelEx();
            this.numMaxValue = new WindOINV3.Global.WNVNumericUpDownControl();
            this.rbMaxValue = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtMaxDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.rbMaxDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnMaxDevice = new DevComponents.DotNetBar.ButtonX();
            this.txtMaxValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.panelEx5 = new DevComponents.DotNetBar.PanelEx();
            this.txtMinDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.rbMinValue = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbMinDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.numMinimum = new WindOINV3.Global.WNVNumericUpDownControl();
            this.btnMinDevice = new DevComponents.DotNetBar.ButtonX();
            this.txtMinValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblMax = new DevComponents.DotNetBar.LabelX();
            this.lblMin = new DevComponents.DotNetBar.LabelX();
            this.lblDataType = new DevComponents.DotNetBar.LabelX();
            this.cmbDataType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.grdPenLog = new System.Windows.Forms.DataGridView();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.lblDataComment = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.panelEx8 = new DevComponents.DotNetBar.PanelEx();
            this.rbLColorValue = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtLineColor = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.rbLColorDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnLineColor = new DevComponents.DotNetBar.ButtonX();
            this.grpLineSize = new DevComponents.DotNetBar.PanelEx();
            this.txtLineSize = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.rbLSizeValue = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnLineSize = new DevComponents.DotNetBar.ButtonX();
            this.cmbLineSize = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.rbLSizeDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblLineSize = new DevComponents.DotNetBar.LabelX();
            this.lblLineType = new DevComponents.DotNetBar.LabelX();
            this.grpLineType = new DevComponents.DotNetBar.PanelEx();
            this.txtLineType = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.rbLTypeValue = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnLineType = new DevComponents.DotNetBar.ButtonX();
            this.cmbLineType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.rbLTypeDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtReferenceDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnReferenceDevice = new DevComponents.DotNetBar.ButtonX();
            this.lblReferenceDevice = new DevComponents.DotNetBar.LabelX();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.chkMaximum = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkMinimum = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.ipMinimum = new WindOINV3.Global.WNVNumericUpDownControl();
            this.ipMaximum = new WindOINV3.Global.WNVNumericUpDownControl();
            this.txtMaximum = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtMinimum = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.ySizeIntInpt = new DevComponents.Editors.IntegerInput();
            this.ySizeLbl = new DevComponents.DotNetBar.LabelX();
            this.yCmbBxLineType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.yLblLineType = new DevComponents.DotNetBar.LabelX();
            this.yCmbBxGridType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.yShowGridLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.yLblShowGridColor = new DevComponents.DotNetBar.LabelX();
            this.yLblGridType = new DevComponents.DotNetBar.LabelX();
            this.yChkOnShowGrid = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.yLblFloatingPoints = new DevComponents.DotNetBar.LabelX();
            this.yMagnificationWLbl = new DevComponents.DotNetBar.LabelX();
            this.yMagnificationHCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.yMagnificationWCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.yMagnificationHLbl = new DevComponents.DotNetBar.LabelX();
            this.yStyleCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.yStyleLbl = new DevComponents.DotNetBar.LabelX();
            this.yFontCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.yFontLbl = new DevComponents.DotNetBar.LabelX();
            this.yShowTickNumLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.yLblTicksNumColor = new DevComponents.DotNetBar.LabelX();
            this.yIntInptDigits = new DevComponents.Editors.IntegerInput();
            this.yLblDigits = new DevComponents.DotNetBar.LabelX();
            this.yIntInptFloatingPoints = new DevComponents.Editors.IntegerInput();
            this.yChkBxFloatingPoints = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.yChkOnShowTickNo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.yShowTickLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.yLblShowTickColor = new DevComponents.DotNetBar.LabelX();
            this.yNumMinorDiv = new DevComponents.Editors.IntegerInput();
            this.ylblMinorDiv = new DevComponents.DotNetBar.LabelX();
            this.yNumMajorDiv = new DevComponents.Editors.IntegerInput();
            this.yLblMajorDiv = new DevComponents.DotNetBar.LabelX();
            this.yChkOnShowTicks = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.pnlLabel = new DevComponents.DotNetBar.PanelEx();
            this.txtTextYAxis = new WindOINV3.Global.WNVTextBoxControl();
            this.lblColorYAxis = new DevComponents.DotNetBar.LabelX();
            this.chkYAxis = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkYUseTextManager = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblFontYAxis = new DevComponents.DotNetBar.LabelX();
            this.numTextIdYAxis = new DevComponents.Editors.IntegerInput();
            this.lblTextIdYAxis = new DevComponents.DotNetBar.LabelX();
            this.btnTextIdYAxis = new DevComponents.DotNetBar.ButtonX();
            this.lblTextYAxis = new DevComponents.DotNetBar.LabelX();
            this.cmbFontYAxis = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.expGrpDataFormat = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.expGrpDataChannel = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.controlContainerItem2 = new DevComponents.DotNetBar.ControlContainerItem();
            this.expGrpData = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.controlContainerItem3 = new DevComponents.DotNetBar.ControlContainerItem();
            this.expGrpDataOver = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.controlContainerItem4 = new DevComponents.DotNetBar.ControlContainerItem();
            this.expGrpDataScale = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.controlContainerItem5 = new DevComponents.DotNetBar.ControlContainerItem();
            this.expGrpDataLabel = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.controlContainerItem6 = new DevComponents.DotNetBar.ControlContainerItem();
            this.txtYScaleName = new WindOINV3.Global.WNVTextBoxControl();
            this.colorPickerYAxis = new WindOINV3.DialogManager.CustomColorPicker();
            this.customClrPkrLineColor = new WindOINV3.DialogManager.CustomColorPicker();
            this.lblScaleType = new DevComponents.DotNetBar.LabelX();
            this.cmbScaleType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblNumericPosition = new DevComponents.DotNetBar.LabelX();
            this.cmbNumericPosition = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.intNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdYAxisList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).BeginInit();
            this.explorerBar1.SuspendLayout();
            this.pnlDataFormat.SuspendLayout();
            this.panelEx6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxValue)).BeginInit();
            this.panelEx5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMinimum)).BeginInit();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPenLog)).BeginInit();
            this.panelEx2.SuspendLayout();
            this.panelEx8.SuspendLayout();
            this.grpLineSize.SuspendLayout();
            this.grpLineType.SuspendLayout();
            this.panelEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipMinimum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipMaximum)).BeginInit();
            this.panelEx4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ySizeIntInpt)).BeginInit();
            this.yShowGridLayoutPanel.SuspendLayout();
            this.yShowTickNumLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.yIntInptDigits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yIntInptFloatingPoints)).BeginInit();
            this.yShowTickLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.yNumMinorDiv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yNumMajorDiv)).BeginInit();
            this.pnlLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTextIdYAxis)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDataLogSetting
            // 
            this.btnDataLogSetting.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDataLogSetting.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDataLogSetting.Location = new System.Drawing.Point(16, 507);
            this.btnDataLogSetting.Name = "btnDataLogSetting";
            this.btnDataLogSetting.Size = new System.Drawing.Size(140, 24);
            this.btnDataLogSetting.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnDataLogSetting.TabIndex = 6;
            this.btnDataLogSetting.Tag = "TXT=WNV_LINE_CHART_PENLOG_DATALOGSETTING_50";
            this.btnDataLogSetting.Text = "Data Lo&g Settings…";
            this.btnDataLogSetting.ThemeAware = true;
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelete.Location = new System.Drawing.Point(652, 46);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 24);
            this.btnDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Tag = "TXT=WNV_LINECHART_PROPERTIES_YAXIS_CHANNEL_REMOVE_50";
            this.btnDelete.Text = "&Remove";
            this.btnDelete.ThemeAware = true;
            // 
            // btnUp
            // 
            this.btnUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUp.Location = new System.Drawing.Point(652, 76);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(80, 24);
            this.btnUp.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnUp.TabIndex = 4;
            this.btnUp.Tag = "TXT=WNV_LINECHART_PROPERTIES_YAXIS_CHANNEL_UP_50";
            this.btnUp.Text = "&Up";
            this.btnUp.ThemeAware = true;
            // 
            // btnDown
            // 
            this.btnDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDown.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDown.Location = new System.Drawing.Point(652, 106);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(80, 24);
            this.btnDown.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnDown.TabIndex = 5;
            this.btnDown.Tag = "TXT=WNV_LINECHART_PROPERTIES_YAXIS_CHANNEL_DOWN_50";
            this.btnDown.Text = "Do&wn";
            this.btnDown.ThemeAware = true;
            // 
            // lblYScaleNo
            // 
            this.lblYScaleNo.BackColor = System.Drawing.SystemColors.Control;
            this.lblYScaleNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblYScaleNo.Location = new System.Drawing.Point(8, 12);
            this.lblYScaleNo.Name = "lblYScaleNo";
            this.lblYScaleNo.Size = new System.Drawing.Size(86, 19);
            this.lblYScaleNo.TabIndex = 1;
            this.lblYScaleNo.Tag = "TXT=WNV_LINECHART_PROPERTIES_YAXIS_SCALENO_50";
            this.lblYScaleNo.Text = "Number of Axis:";
            // 
            // intNumber
            // 
            // 
            // 
            // 
            this.intNumber.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intNumber.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intNumber.Location = new System.Drawing.Point(131, 12);
            this.intNumber.MaxValue = 4;
            this.intNumber.MinValue = 1;
            this.intNumber.Name = "intNumber";
            this.intNumber.ShowUpDown = true;
            this.intNumber.Size = new System.Drawing.Size(63, 21);
            this.intNumber.TabIndex = 2;
            this.intNumber.Value = 1;
            // 
            // grdYAxisList
            // 
            this.grdYAxisList.AllowUserToAddRows = false;
            this.grdYAxisList.AllowUserToDeleteRows = false;
            this.grdYAxisList.AllowUserToResizeColumns = false;
            this.grdYAxisList.AllowUserToResizeRows = false;
            this.grdYAxisList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.grdYAxisList.EnableHeadersVisualStyles = false;
            this.grdYAxisList.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle()
            {
                BackColor = System.Drawing.SystemColors.Control,
                SelectionBackColor = System.Drawing.SystemColors.Control,
                WrapMode = DataGridViewTriState.True,
            };
            this.grdYAxisList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdYAxisList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.No,
            this.YAxisName});
            this.grdYAxisList.Location = new System.Drawing.Point(8, 93);
            this.grdYAxisList.MultiSelect = false;
            this.grdYAxisList.Name = "grdYAxisList";
            this.grdYAxisList.RowHeadersVisible = false;
            this.grdYAxisList.RowTemplate.Height = 23;
            this.grdYAxisList.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.grdYAxisList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grdYAxisList.Size = new System.Drawing.Size(222, 126);
            this.grdYAxisList.TabIndex = 7;
            // 
            // No
            // 
            this.No.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.No.HeaderText = "No.";
            this.No.Name = "No";
            this.No.ReadOnly = true;
            this.No.Resizable = DataGridViewTriState.True;
            this.No.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.No.Width = 40;
            // 
            // YAxisName
            // 
            this.YAxisName.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.YAxisName.HeaderText = "Name";
            this.YAxisName.Name = "YAxisName";
            this.YAxisName.ReadOnly = true;
            this.YAxisName.Resizable = DataGridViewTriState.True;
            this.YAxisName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.YAxisName.Width = 112;
            // 
            // btnYUp
            // 
            this.btnYUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnYUp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnYUp.Location = new System.Drawing.Point(8, 225);
            this.btnYUp.Name = "btnYUp";
            this.btnYUp.Size = new System.Drawing.Size(70, 24);
            this.btnYUp.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnYUp.TabIndex = 8;
            this.btnYUp.Tag = "TXT=WNV_LINECHART_PROPERTIES_YAXIS_SCALELIST_UP_50";
            this.btnYUp.Text = "U&p";
            this.btnYUp.ThemeAware = true;
            // 
            // btnYDown
            // 
            this.btnYDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnYDown.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnYDown.Location = new System.Drawing.Point(93, 225);
            this.btnYDown.Name = "btnYDown";
            this.btnYDown.Size = new System.Drawing.Size(70, 24);
            this.btnYDown.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnYDown.TabIndex = 9;
            this.btnYDown.Tag = "TXT=WNV_LINECHART_PROPERTIES_YAXIS_SCALELIST_DOWN_50";
            this.btnYDown.Text = "&Down";
            this.btnYDown.ThemeAware = true;
            // 
            // explorerBar1
            // 
            this.explorerBar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.explorerBar1.BackColor = System.Drawing.SystemColors.Control;
            this.explorerBar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            // 
            // 
            // 
            this.explorerBar1.BackStyle.BackColor = System.Drawing.SystemColors.Control;
            this.explorerBar1.BackStyle.BackColor2 = System.Drawing.SystemColors.Control;
            this.explorerBar1.BackStyle.BackColorGradientAngle = 90;
            this.explorerBar1.BackStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.explorerBar1.Controls.Add(this.pnlDataFormat);
            this.explorerBar1.Controls.Add(this.panelEx1);
            this.explorerBar1.Controls.Add(this.panelEx2);
            this.explorerBar1.Controls.Add(this.panelEx3);
            this.explorerBar1.Controls.Add(this.panelEx4);
            this.explorerBar1.Controls.Add(this.pnlLabel);
            this.explorerBar1.Cursor = System.Windows.Forms.Cursors.Default;
            this.explorerBar1.GroupImages = null;
            // 
            // 
            // 
            this.explorerBar1.Groups.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.expGrpDataFormat,
            this.expGrpDataChannel,
            this.expGrpData,
            this.expGrpDataOver,
            this.expGrpDataScale,
            this.expGrpDataLabel});
            this.explorerBar1.Images = null;
            this.explorerBar1.Location = new System.Drawing.Point(237, 8);
            this.explorerBar1.Name = "explorerBar1";
            this.explorerBar1.Size = new System.Drawing.Size(757, 1810);
            this.explorerBar1.StockStyle = ((DevComponents.DotNetBar.eExplorerBarStockStyle)(98));
            this.explorerBar1.TabIndex = 10;
            this.explorerBar1.TabStop = false;
            this.explorerBar1.Text = "explorerBar1";
            // 
            // pnlDataFormat
            // 
            this.pnlDataFormat.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlDataFormat.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlDataFormat.Controls.Add(this.panelEx6);
            this.pnlDataFormat.Controls.Add(this.panelEx5);
            this.pnlDataFormat.Controls.Add(this.lblMax);
            this.pnlDataFormat.Controls.Add(this.lblMin);
            this.pnlDataFormat.Controls.Add(this.lblDataType);
            this.pnlDataFormat.Controls.Add(this.cmbDataType);
            this.pnlDataFormat.Location = new System.Drawing.Point(9, 29);
            this.pnlDataFormat.Name = "pnlDataFormat";
            this.pnlDataFormat.Size = new System.Drawing.Size(739, 141);
            // 
            // 
            // 
            this.pnlDataFormat.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlDataFormat.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.pnlDataFormat.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.pnlDataFormat.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlDataFormat.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlDataFormat.Style.GradientAngle = 90;
            this.pnlDataFormat.TabIndex = 6;
            // 
            // panelEx6
            // 
            this.panelEx6.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx6.Controls.Add(this.numMaxValue);
            this.panelEx6.Controls.Add(this.rbMaxValue);
            this.panelEx6.Controls.Add(this.txtMaxDevice);
            this.panelEx6.Controls.Add(this.rbMaxDevice);
            this.panelEx6.Controls.Add(this.btnMaxDevice);
            this.panelEx6.Controls.Add(this.txtMaxValue);
            this.panelEx6.Location = new System.Drawing.Point(138, 87);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(537, 52);
            // 
            // 
            // 
            this.panelEx6.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx6.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx6.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelEx6.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx6.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx6.Style.GradientAngle = 90;
            this.panelEx6.TabIndex = 16;
            // 
            // numMaxValue
            // 
            this.numMaxValue.Location = new System.Drawing.Point(141, 0);
            this.numMaxValue.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numMaxValue.Name = "numMaxValue";
            this.numMaxValue.Octal = false;
            this.numMaxValue.Size = new System.Drawing.Size(95, 21);
            this.numMaxValue.TabIndex = 12;
            this.numMaxValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // rbMaxValue
            // 
            // 
            // 
            // 
            this.rbMaxValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbMaxValue.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbMaxValue.Location = new System.Drawing.Point(0, 2);
            this.rbMaxValue.Name = "rbMaxValue";
            this.rbMaxValue.Size = new System.Drawing.Size(110, 17);
            this.rbMaxValue.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.rbMaxValue.TabIndex = 10;
            this.rbMaxValue.TabStop = false;
            this.rbMaxValue.Tag = "TXT=WNV_LINECHART_PROPERTIES_GENERAL_MAX_VALUE_RB_50";
            this.rbMaxValue.Text = "Va&lue";
            // 
            // txtMaxDevice
            // 
            // 
            // 
            // 
            this.txtMaxDevice.Border.Class = "TextBoxBorder";
            this.txtMaxDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMaxDevice.Location = new System.Drawing.Point(141, 27);
            this.txtMaxDevice.Name = "txtMaxDevice";
            this.txtMaxDevice.Size = new System.Drawing.Size(200, 21);
            this.txtMaxDevice.TabIndex = 13;
            // 
            // rbMaxDevice
            // 
            // 
            // 
            // 
            this.rbMaxDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbMaxDevice.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbMaxDevice.Location = new System.Drawing.Point(0, 29);
            this.rbMaxDevice.Name = "rbMaxDevice";
            this.rbMaxDevice.Size = new System.Drawing.Size(121, 17);
            this.rbMaxDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.rbMaxDevice.TabIndex = 11;
            this.rbMaxDevice.TabStop = false;
            this.rbMaxDevice.Tag = "TXT=WNV_LINECHART_PROPERTIES_GENERAL_MAX_DEVICE_RB_50";
            this.rbMaxDevice.Text = "Devi&ce Address";
            // 
            // btnMaxDevice
            // 
            this.btnMaxDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMaxDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnMaxDevice.Location = new System.Drawing.Point(340, 26);
            this.btnMaxDevice.Name = "btnMaxDevice";
            this.btnMaxDevice.Size = new System.Drawing.Size(20, 21);
            this.btnMaxDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnMaxDevice.TabIndex = 14;
            this.btnMaxDevice.Text = "...";
            this.btnMaxDevice.ThemeAware = true;
            // 
            // txtMaxValue
            // 
            // 
            // 
            // 
            this.txtMaxValue.Border.Class = "TextBoxBorder";
            this.txtMaxValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMaxValue.Location = new System.Drawing.Point(141, 0);
            this.txtMaxValue.Name = "txtMaxValue";
            this.txtMaxValue.Size = new System.Drawing.Size(200, 21);
            this.txtMaxValue.TabIndex = 12;
            // 
            // panelEx5
            // 
            this.panelEx5.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx5.Controls.Add(this.txtMinDevice);
            this.panelEx5.Controls.Add(this.rbMinValue);
            this.panelEx5.Controls.Add(this.rbMinDevice);
            this.panelEx5.Controls.Add(this.numMinimum);
            this.panelEx5.Controls.Add(this.btnMinDevice);
            this.panelEx5.Controls.Add(this.txtMinValue);
            this.panelEx5.Location = new System.Drawing.Point(138, 33);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(537, 52);
            // 
            // 
            // 
            this.panelEx5.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx5.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx5.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelEx5.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx5.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx5.Style.GradientAngle = 90;
            this.panelEx5.TabIndex = 9;
            // 
            // txtMinDevice
            // 
            // 
            // 
            // 
            this.txtMinDevice.Border.Class = "TextBoxBorder";
            this.txtMinDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMinDevice.Location = new System.Drawing.Point(141, 27);
            this.txtMinDevice.Name = "txtMinDevice";
            this.txtMinDevice.Size = new System.Drawing.Size(200, 21);
            this.txtMinDevice.TabIndex = 7;
            // 
            // rbMinValue
            // 
            // 
            // 
            // 
            this.rbMinValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbMinValue.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbMinValue.Location = new System.Drawing.Point(0, 2);
            this.rbMinValue.Name = "rbMinValue";
            this.rbMinValue.Size = new System.Drawing.Size(110, 17);
            this.rbMinValue.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.rbMinValue.TabIndex = 4;
            this.rbMinValue.TabStop = false;
            this.rbMinValue.Tag = "TXT=WNV_LINECHART_PROPERTIES_GENERAL_MIN_VALUE_RB_50";
            this.rbMinValue.Text = "&Value";
            // 
            // rbMinDevice
            // 
            // 
            // 
            // 
            this.rbMinDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbMinDevice.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbMinDevice.Location = new System.Drawing.Point(0, 29);
            this.rbMinDevice.Name = "rbMinDevice";
            this.rbMinDevice.Size = new System.Drawing.Size(121, 17);
            this.rbMinDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.rbMinDevice.TabIndex = 5;
            this.rbMinDevice.TabStop = false;
            this.rbMinDevice.Tag = "TXT=WNV_LINECHART_PROPERTIES_GENERAL_MIN_DEVICE_RB_50";
            this.rbMinDevice.Text = "D&evice Address";
            // 
            // numMinimum
            // 
            this.numMinimum.Location = new System.Drawing.Point(141, 0);
            this.numMinimum.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numMinimum.Name = "numMinimum";
            this.numMinimum.Octal = false;
            this.numMinimum.Size = new System.Drawing.Size(95, 21);
            this.numMinimum.TabIndex = 6;
            this.numMinimum.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // btnMinDevice
            // 
            this.btnMinDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMinDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnMinDevice.Location = new System.Drawing.Point(340, 27);
            this.btnMinDevice.Name = "btnMinDevice";
            this.btnMinDevice.Size = new System.Drawing.Size(20, 21);
            this.btnMinDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnMinDevice.TabIndex = 8;
            this.btnMinDevice.Text = "...";
            this.btnMinDevice.ThemeAware = true;
            // 
            // txtMinValue
            // 
            // 
            // 
            // 
            this.txtMinValue.Border.Class = "TextBoxBorder";
            this.txtMinValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMinValue.Location = new System.Drawing.Point(141, 0);
            this.txtMinValue.Name = "txtMinValue";
            this.txtMinValue.Size = new System.Drawing.Size(200, 21);
            this.txtMinValue.TabIndex = 6;
            // 
            // lblMax
            // 
            this.lblMax.BackColor = System.Drawing.SystemColors.Control;
            this.lblMax.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMax.Location = new System.Drawing.Point(16, 89);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(86, 19);
            this.lblMax.TabIndex = 9;
            this.lblMax.Tag = "TXT=WNV_LINECHART_PROPERTIES_GENERAL_MAXIMUM_GB_50";
            this.lblMax.Text = "Maximum";
            // 
            // lblMin
            // 
            this.lblMin.BackColor = System.Drawing.SystemColors.Control;
            this.lblMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMin.Location = new System.Drawing.Point(16, 35);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(86, 19);
            this.lblMin.TabIndex = 3;
            this.lblMin.Tag = "TXT=WNV_LINECHART_PROPERTIES_GENERAL_MINIMUM_GB_50";
            this.lblMin.Text = "Minimum";
            // 
            // lblDataType
            // 
            this.lblDataType.BackColor = System.Drawing.SystemColors.Control;
            this.lblDataType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataType.Location = new System.Drawing.Point(16, 7);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(86, 19);
            this.lblDataType.TabIndex = 1;
            this.lblDataType.Tag = "TXT=WNV_LINECHART_PROPERTIES_GENERAL_DATA_TYPE_LABEL_50";
            this.lblDataType.Text = "&Data Type:";
            // 
            // cmbDataType
            // 
            this.cmbDataType.DisplayMember = "Text";
            this.cmbDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataType.FormattingEnabled = true;
            this.cmbDataType.ItemHeight = 15;
            this.cmbDataType.Location = new System.Drawing.Point(138, 6);
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.Size = new System.Drawing.Size(172, 21);
            this.cmbDataType.TabIndex = 2;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.grdPenLog);
            this.panelEx1.Controls.Add(this.btnDataLogSetting);
            this.panelEx1.Controls.Add(this.btnAdd);
            this.panelEx1.Controls.Add(this.btnUp);
            this.panelEx1.Controls.Add(this.btnDown);
            this.panelEx1.Controls.Add(this.btnDelete);
            this.panelEx1.Location = new System.Drawing.Point(9, 213);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(739, 535);
            // 
            // 
            // 
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx1.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 7;
            // 
            // grdPenLog
            // 
            this.grdPenLog.AllowUserToAddRows = false;
            this.grdPenLog.AllowUserToDeleteRows = false;
            this.grdPenLog.AllowUserToResizeColumns = false;
            this.grdPenLog.AllowUserToResizeRows = false;
            this.grdPenLog.BackgroundColor = System.Drawing.SystemColors.Window;
            this.grdPenLog.EnableHeadersVisualStyles = false;
            this.grdPenLog.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle()
            {
                BackColor = System.Drawing.SystemColors.Control,
                SelectionBackColor = System.Drawing.SystemColors.Control,
                WrapMode = DataGridViewTriState.True,
            };
            this.grdPenLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPenLog.Location = new System.Drawing.Point(16, 16);
            this.grdPenLog.MultiSelect = false;
            this.grdPenLog.Name = "grdPenLog";
            this.grdPenLog.RowHeadersVisible = false;
            this.grdPenLog.RowTemplate.Height = 23;
            this.grdPenLog.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.grdPenLog.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grdPenLog.Size = new System.Drawing.Size(622, 485);
            this.grdPenLog.TabIndex = 1;
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAdd.Location = new System.Drawing.Point(652, 16);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 24);
            this.btnAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Tag = "TXT=WNV_LINECHART_PROPERTIES_YAXIS_CHANNEL_ADD_50";
            this.btnAdd.Text = "&Add";
            this.btnAdd.ThemeAware = true;
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx2.Controls.Add(this.lblDataComment);
            this.panelEx2.Controls.Add(this.labelX1);
            this.panelEx2.Controls.Add(this.panelEx8);
            this.panelEx2.Controls.Add(this.grpLineSize);
            this.panelEx2.Controls.Add(this.lblLineSize);
            this.panelEx2.Controls.Add(this.lblLineType);
            this.panelEx2.Controls.Add(this.grpLineType);
            this.panelEx2.Controls.Add(this.txtReferenceDevice);
            this.panelEx2.Controls.Add(this.btnReferenceDevice);
            this.panelEx2.Controls.Add(this.lblReferenceDevice);
            this.panelEx2.Location = new System.Drawing.Point(9, 791);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(740, 225);
            // 
            // 
            // 
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx2.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 8;
            // 
            // lblDataComment
            // 
            this.lblDataComment.BackColor = System.Drawing.SystemColors.Control;
            this.lblDataComment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataComment.Location = new System.Drawing.Point(16, 202);
            this.lblDataComment.Name = "lblDataComment";
            this.lblDataComment.Size = new System.Drawing.Size(415, 19);
            this.lblDataComment.TabIndex = 35;
            this.lblDataComment.Tag = "TXT=WNV_LINECHART_PROPERTIES_PENDE_COMMENT_50";
            this.lblDataComment.Text = "(Line Type: 1 to 6, Line Width: 1,2,3,5, Color: 0 to 246,255)";
            this.lblDataComment.Visible = false;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.SystemColors.Control;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(16, 144);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(74, 19);
            this.labelX1.TabIndex = 15;
            this.labelX1.Tag = "TXT=WNV_LINECHART_PROPERTIES_PEN_DEVICE_LINE_COLOR_LABEL_50";
            this.labelX1.Text = "Line Color";
            // 
            // panelEx8
            // 
            this.panelEx8.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx8.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx8.Controls.Add(this.customClrPkrLineColor);
            this.panelEx8.Controls.Add(this.rbLColorValue);
            this.panelEx8.Controls.Add(this.txtLineColor);
            this.panelEx8.Controls.Add(this.rbLColorDevice);
            this.panelEx8.Controls.Add(this.btnLineColor);
            this.panelEx8.Location = new System.Drawing.Point(103, 144);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Size = new System.Drawing.Size(527, 55);
            // 
            // 
            // 
            this.panelEx8.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx8.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx8.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelEx8.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx8.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx8.Style.GradientAngle = 90;
            this.panelEx8.TabIndex = 33;
            // 
            // rbLColorValue
            // 
            // 
            // 
            // 
            this.rbLColorValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbLColorValue.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbLColorValue.Checked = true;
            this.rbLColorValue.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbLColorValue.CheckValue = "Y";
            this.rbLColorValue.Location = new System.Drawing.Point(0, 4);
            this.rbLColorValue.Name = "rbLColorValue";
            this.rbLColorValue.Size = new System.Drawing.Size(110, 17);
            this.rbLColorValue.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.rbLColorValue.TabIndex = 16;
            this.rbLColorValue.Tag = "TXT=WNV_LINECHART_PROPERTIES_PENDE_LCOLOR_VALUE_50";
            this.rbLColorValue.Text = "Va&lue";
            // 
            // txtLineColor
            // 
            // 
            // 
            // 
            this.txtLineColor.Border.Class = "TextBoxBorder";
            this.txtLineColor.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLineColor.Location = new System.Drawing.Point(141, 29);
            this.txtLineColor.Name = "txtLineColor";
            this.txtLineColor.Size = new System.Drawing.Size(200, 21);
            this.txtLineColor.TabIndex = 19;
            // 
            // rbLColorDevice
            // 
            // 
            // 
            // 
            this.rbLColorDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbLColorDevice.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbLColorDevice.Location = new System.Drawing.Point(0, 31);
            this.rbLColorDevice.Name = "rbLColorDevice";
            this.rbLColorDevice.Size = new System.Drawing.Size(121, 17);
            this.rbLColorDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.rbLColorDevice.TabIndex = 17;
            this.rbLColorDevice.TabStop = false;
            this.rbLColorDevice.Tag = "TXT=WNV_LINECHART_PROPERTIES_PENDE_LCOLOR_DEVICE_50";
            this.rbLColorDevice.Text = "Devi&ceAddress";
            // 
            // btnLineColor
            // 
            this.btnLineColor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLineColor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnLineColor.Location = new System.Drawing.Point(340, 29);
            this.btnLineColor.Name = "btnLineColor";
            this.btnLineColor.Size = new System.Drawing.Size(20, 21);
            this.btnLineColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnLineColor.TabIndex = 20;
            this.btnLineColor.Text = "...";
            this.btnLineColor.ThemeAware = true;
            // 
            // grpLineSize
            // 
            this.grpLineSize.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpLineSize.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpLineSize.Controls.Add(this.txtLineSize);
            this.grpLineSize.Controls.Add(this.rbLSizeValue);
            this.grpLineSize.Controls.Add(this.btnLineSize);
            this.grpLineSize.Controls.Add(this.cmbLineSize);
            this.grpLineSize.Controls.Add(this.rbLSizeDevice);
            this.grpLineSize.Location = new System.Drawing.Point(103, 88);
            this.grpLineSize.Name = "grpLineSize";
            this.grpLineSize.Size = new System.Drawing.Size(527, 55);
            // 
            // 
            // 
            this.grpLineSize.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.grpLineSize.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.grpLineSize.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.grpLineSize.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpLineSize.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpLineSize.Style.GradientAngle = 90;
            this.grpLineSize.TabIndex = 32;
            // 
            // txtLineSize
            // 
            // 
            // 
            // 
            this.txtLineSize.Border.Class = "TextBoxBorder";
            this.txtLineSize.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLineSize.Location = new System.Drawing.Point(141, 29);
            this.txtLineSize.Name = "txtLineSize";
            this.txtLineSize.Size = new System.Drawing.Size(200, 21);
            this.txtLineSize.TabIndex = 13;
            // 
            // rbLSizeValue
            // 
            // 
            // 
            // 
            this.rbLSizeValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbLSizeValue.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbLSizeValue.Checked = true;
            this.rbLSizeValue.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbLSizeValue.CheckValue = "Y";
            this.rbLSizeValue.Location = new System.Drawing.Point(0, 4);
            this.rbLSizeValue.Name = "rbLSizeValue";
            this.rbLSizeValue.Size = new System.Drawing.Size(110, 17);
            this.rbLSizeValue.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.rbLSizeValue.TabIndex = 10;
            this.rbLSizeValue.Tag = "TXT=WNV_LINECHART_PROPERTIES_PENDE_LSIZE_VALUE_50";
            this.rbLSizeValue.Text = "V&alue";
            // 
            // btnLineSize
            // 
            this.btnLineSize.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLineSize.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnLineSize.Location = new System.Drawing.Point(340, 29);
            this.btnLineSize.Name = "btnLineSize";
            this.btnLineSize.Size = new System.Drawing.Size(20, 21);
            this.btnLineSize.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnLineSize.TabIndex = 14;
            this.btnLineSize.Text = "...";
            this.btnLineSize.ThemeAware = true;
            // 
            // cmbLineSize
            // 
            this.cmbLineSize.DisplayMember = "Text";
            this.cmbLineSize.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLineSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineSize.FormattingEnabled = true;
            this.cmbLineSize.ItemHeight = 15;
            this.cmbLineSize.Location = new System.Drawing.Point(141, 0);
            this.cmbLineSize.Name = "cmbLineSize";
            this.cmbLineSize.Size = new System.Drawing.Size(143, 21);
            this.cmbLineSize.TabIndex = 12;
            // 
            // rbLSizeDevice
            // 
            // 
            // 
            // 
            this.rbLSizeDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbLSizeDevice.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbLSizeDevice.Location = new System.Drawing.Point(0, 31);
            this.rbLSizeDevice.Name = "rbLSizeDevice";
            this.rbLSizeDevice.Size = new System.Drawing.Size(121, 17);
            this.rbLSizeDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.rbLSizeDevice.TabIndex = 11;
            this.rbLSizeDevice.TabStop = false;
            this.rbLSizeDevice.Tag = "TXT=WNV_LINECHART_PROPERTIES_PENDE_LSIZE_DEVICE_50";
            this.rbLSizeDevice.Text = "Dev&iceAddress";
            // 
            // lblLineSize
            // 
            this.lblLineSize.BackColor = System.Drawing.SystemColors.Control;
            this.lblLineSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLineSize.Location = new System.Drawing.Point(16, 88);
            this.lblLineSize.Name = "lblLineSize";
            this.lblLineSize.Size = new System.Drawing.Size(74, 19);
            this.lblLineSize.TabIndex = 31;
            this.lblLineSize.Tag = "TXT=WNV_LINECHART_PROPERTIES_PEN_DEVICE_LINE_SIZE_LABEL_50";
            this.lblLineSize.Text = "Line Size";
            // 
            // lblLineType
            // 
            this.lblLineType.BackColor = System.Drawing.SystemColors.Control;
            this.lblLineType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLineType.Location = new System.Drawing.Point(16, 32);
            this.lblLineType.Name = "lblLineType";
            this.lblLineType.Size = new System.Drawing.Size(74, 19);
            this.lblLineType.TabIndex = 4;
            this.lblLineType.Tag = "TXT=WNV_LINECHART_PROPERTIES_PEN_DEVICE_LINE_TYPE_LABEL_50";
            this.lblLineType.Text = "Line Type";
            // 
            // grpLineType
            // 
            this.grpLineType.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpLineType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpLineType.Controls.Add(this.txtLineType);
            this.grpLineType.Controls.Add(this.rbLTypeValue);
            this.grpLineType.Controls.Add(this.btnLineType);
            this.grpLineType.Controls.Add(this.cmbLineType);
            this.grpLineType.Controls.Add(this.rbLTypeDevice);
            this.grpLineType.Location = new System.Drawing.Point(103, 32);
            this.grpLineType.Name = "grpLineType";
            this.grpLineType.Size = new System.Drawing.Size(527, 55);
            // 
            // 
            // 
            this.grpLineType.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.grpLineType.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.grpLineType.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.grpLineType.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpLineType.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpLineType.Style.GradientAngle = 90;
            this.grpLineType.TabIndex = 29;
            // 
            // txtLineType
            // 
            // 
            // 
            // 
            this.txtLineType.Border.Class = "TextBoxBorder";
            this.txtLineType.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLineType.Location = new System.Drawing.Point(141, 29);
            this.txtLineType.Name = "txtLineType";
            this.txtLineType.Size = new System.Drawing.Size(200, 21);
            this.txtLineType.TabIndex = 8;
            // 
            // rbLTypeValue
            // 
            // 
            // 
            // 
            this.rbLTypeValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbLTypeValue.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbLTypeValue.Checked = true;
            this.rbLTypeValue.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbLTypeValue.CheckValue = "Y";
            this.rbLTypeValue.Location = new System.Drawing.Point(0, 4);
            this.rbLTypeValue.Name = "rbLTypeValue";
            this.rbLTypeValue.Size = new System.Drawing.Size(110, 17);
            this.rbLTypeValue.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.rbLTypeValue.TabIndex = 5;
            this.rbLTypeValue.Tag = "TXT=WNV_LINECHART_PROPERTIES_PENDE_LTYPE_VALUE_50";
            this.rbLTypeValue.Text = "&Value";
            // 
            // btnLineType
            // 
            this.btnLineType.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLineType.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnLineType.Location = new System.Drawing.Point(340, 29);
            this.btnLineType.Name = "btnLineType";
            this.btnLineType.Size = new System.Drawing.Size(20, 21);
            this.btnLineType.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnLineType.TabIndex = 9;
            this.btnLineType.Text = "...";
            this.btnLineType.ThemeAware = true;
            // 
            // cmbLineType
            // 
            this.cmbLineType.DisplayMember = "Text";
            this.cmbLineType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineType.FormattingEnabled = true;
            this.cmbLineType.ItemHeight = 15;
            this.cmbLineType.Location = new System.Drawing.Point(141, 0);
            this.cmbLineType.Name = "cmbLineType";
            this.cmbLineType.Size = new System.Drawing.Size(143, 21);
            this.cmbLineType.TabIndex = 7;
            // 
            // rbLTypeDevice
            // 
            // 
            // 
            // 
            this.rbLTypeDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbLTypeDevice.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbLTypeDevice.Location = new System.Drawing.Point(0, 31);
            this.rbLTypeDevice.Name = "rbLTypeDevice";
            this.rbLTypeDevice.Size = new System.Drawing.Size(121, 17);
            this.rbLTypeDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.rbLTypeDevice.TabIndex = 6;
            this.rbLTypeDevice.TabStop = false;
            this.rbLTypeDevice.Tag = "TXT=WNV_LINECHART_PROPERTIES_PENDE_LTYPE_DEVICE_50";
            this.rbLTypeDevice.Text = "D&eviceAddress";
            // 
            // txtReferenceDevice
            // 
            // 
            // 
            // 
            this.txtReferenceDevice.Border.Class = "TextBoxBorder";
            this.txtReferenceDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtReferenceDevice.Location = new System.Drawing.Point(243, 5);
            this.txtReferenceDevice.Name = "txtReferenceDevice";
            this.txtReferenceDevice.Size = new System.Drawing.Size(200, 21);
            this.txtReferenceDevice.TabIndex = 2;
            // 
            // btnReferenceDevice
            // 
            this.btnReferenceDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReferenceDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnReferenceDevice.Location = new System.Drawing.Point(442, 5);
            this.btnReferenceDevice.Name = "btnReferenceDevice";
            this.btnReferenceDevice.Size = new System.Drawing.Size(20, 21);
            this.btnReferenceDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnReferenceDevice.TabIndex = 3;
            this.btnReferenceDevice.Text = "...";
            this.btnReferenceDevice.ThemeAware = true;
            // 
            // lblReferenceDevice
            // 
            this.lblReferenceDevice.BackColor = System.Drawing.SystemColors.Control;
            this.lblReferenceDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblReferenceDevice.Location = new System.Drawing.Point(16, 6);
            this.lblReferenceDevice.Name = "lblReferenceDevice";
            this.lblReferenceDevice.Size = new System.Drawing.Size(201, 19);
            this.lblReferenceDevice.TabIndex = 1;
            this.lblReferenceDevice.Tag = "TXT=WNV_LINECHART_PROPERTIES_PEN_DEVICE_REFERENCE_DEVICE_LABEL_50";
            this.lblReferenceDevice.Text = "&Reference Device Address:";
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx3.Controls.Add(this.chkMaximum);
            this.panelEx3.Controls.Add(this.chkMinimum);
            this.panelEx3.Controls.Add(this.ipMinimum);
            this.panelEx3.Controls.Add(this.ipMaximum);
            this.panelEx3.Controls.Add(this.txtMaximum);
            this.panelEx3.Controls.Add(this.txtMinimum);
            this.panelEx3.Location = new System.Drawing.Point(9, 1059);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(740, 60);
            // 
            // 
            // 
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx3.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 9;
            // 
            // chkMaximum
            // 
            // 
            // 
            // 
            this.chkMaximum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkMaximum.Location = new System.Drawing.Point(16, 33);
            this.chkMaximum.Name = "chkMaximum";
            this.chkMaximum.Size = new System.Drawing.Size(110, 16);
            this.chkMaximum.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkMaximum.TabIndex = 3;
            this.chkMaximum.Tag = "TXT=WNV_DATADISPLAY_PROPERTIES_DATA_OVER_RANGE_MAXIMUM_50";
            this.chkMaximum.Text = "Maximum:";
            // 
            // chkMinimum
            // 
            // 
            // 
            // 
            this.chkMinimum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkMinimum.Location = new System.Drawing.Point(16, 6);
            this.chkMinimum.Name = "chkMinimum";
            this.chkMinimum.Size = new System.Drawing.Size(110, 16);
            this.chkMinimum.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkMinimum.TabIndex = 1;
            this.chkMinimum.Tag = "TXT=WNV_DATADISPLAY_PROPERTIES_DATA_OVER_RANGE_MINIMUM_50";
            this.chkMinimum.Text = "Minimum:";
            // 
            // ipMinimum
            // 
            this.ipMinimum.Location = new System.Drawing.Point(159, 4);
            this.ipMinimum.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.ipMinimum.Name = "ipMinimum";
            this.ipMinimum.Octal = false;
            this.ipMinimum.Size = new System.Drawing.Size(120, 21);
            this.ipMinimum.TabIndex = 2;
            this.ipMinimum.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // ipMaximum
            // 
            this.ipMaximum.Location = new System.Drawing.Point(159, 31);
            this.ipMaximum.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.ipMaximum.Name = "ipMaximum";
            this.ipMaximum.Octal = false;
            this.ipMaximum.Size = new System.Drawing.Size(120, 21);
            this.ipMaximum.TabIndex = 4;
            this.ipMaximum.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // txtMaximum
            // 
            // 
            // 
            // 
            this.txtMaximum.Border.Class = "TextBoxBorder";
            this.txtMaximum.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMaximum.Location = new System.Drawing.Point(159, 31);
            this.txtMaximum.Name = "txtMaximum";
            this.txtMaximum.Size = new System.Drawing.Size(200, 21);
            this.txtMaximum.TabIndex = 4;
            // 
            // txtMinimum
            // 
            // 
            // 
            // 
            this.txtMinimum.Border.Class = "TextBoxBorder";
            this.txtMinimum.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMinimum.Location = new System.Drawing.Point(159, 4);
            this.txtMinimum.Name = "txtMinimum";
            this.txtMinimum.Size = new System.Drawing.Size(200, 21);
            this.txtMinimum.TabIndex = 2;
            // 
            // panelEx4
            // 
            this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx4.Controls.Add(this.ySizeIntInpt);
            this.panelEx4.Controls.Add(this.ySizeLbl);
            this.panelEx4.Controls.Add(this.yCmbBxLineType);
            this.panelEx4.Controls.Add(this.yLblLineType);
            this.panelEx4.Controls.Add(this.yCmbBxGridType);
            this.panelEx4.Controls.Add(this.yShowGridLayoutPanel);
            this.panelEx4.Controls.Add(this.yLblGridType);
            this.panelEx4.Controls.Add(this.yChkOnShowGrid);
            this.panelEx4.Controls.Add(this.yLblFloatingPoints);
            this.panelEx4.Controls.Add(this.yMagnificationWLbl);
            this.panelEx4.Controls.Add(this.yMagnificationHCmbBx);
            this.panelEx4.Controls.Add(this.yMagnificationWCmbBx);
            this.panelEx4.Controls.Add(this.yMagnificationHLbl);
            this.panelEx4.Controls.Add(this.yStyleCmbBx);
            this.panelEx4.Controls.Add(this.yStyleLbl);
            this.panelEx4.Controls.Add(this.yFontCmbBx);
            this.panelEx4.Controls.Add(this.yFontLbl);
            this.panelEx4.Controls.Add(this.yShowTickNumLayoutPanel);
            this.panelEx4.Controls.Add(this.yIntInptDigits);
            this.panelEx4.Controls.Add(this.yLblDigits);
            this.panelEx4.Controls.Add(this.yIntInptFloatingPoints);
            this.panelEx4.Controls.Add(this.yChkBxFloatingPoints);
            this.panelEx4.Controls.Add(this.yChkOnShowTickNo);
            this.panelEx4.Controls.Add(this.yShowTickLayoutPanel);
            this.panelEx4.Controls.Add(this.yNumMinorDiv);
            this.panelEx4.Controls.Add(this.ylblMinorDiv);
            this.panelEx4.Controls.Add(this.yNumMajorDiv);
            this.panelEx4.Controls.Add(this.yLblMajorDiv);
            this.panelEx4.Controls.Add(this.yChkOnShowTicks);
            this.panelEx4.Location = new System.Drawing.Point(9, 1162);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(740, 419);
            // 
            // 
            // 
            this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx4.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx4.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelEx4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx4.Style.GradientAngle = 90;
            this.panelEx4.TabIndex = 10;
            // 
            // ySizeIntInpt
            // 
            // 
            // 
            // 
            this.ySizeIntInpt.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ySizeIntInpt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ySizeIntInpt.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ySizeIntInpt.Location = new System.Drawing.Point(144, 246);
            this.ySizeIntInpt.MaxValue = 128;
            this.ySizeIntInpt.MinValue = 8;
            this.ySizeIntInpt.Name = "ySizeIntInpt";
            this.ySizeIntInpt.ShowUpDown = true;
            this.ySizeIntInpt.Size = new System.Drawing.Size(70, 21);
            this.ySizeIntInpt.TabIndex = 18;
            this.ySizeIntInpt.Value = 8;
            // 
            // ySizeLbl
            // 
            // 
            // 
            // 
            this.ySizeLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ySizeLbl.Location = new System.Drawing.Point(48, 247);
            this.ySizeLbl.Name = "ySizeLbl";
            this.ySizeLbl.Size = new System.Drawing.Size(90, 19);
            this.ySizeLbl.TabIndex = 17;
            this.ySizeLbl.Tag = "TXT=WNV_SCALE_TAB_SHOW_SIZE_50";
            this.ySizeLbl.Text = "Si&ze:";
            // 
            // yCmbBxLineType
            // 
            this.yCmbBxLineType.DisplayMember = "Text";
            this.yCmbBxLineType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.yCmbBxLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.yCmbBxLineType.FormattingEnabled = true;
            this.yCmbBxLineType.ItemHeight = 15;
            this.yCmbBxLineType.Location = new System.Drawing.Point(147, 356);
            this.yCmbBxLineType.Name = "yCmbBxLineType";
            this.yCmbBxLineType.Size = new System.Drawing.Size(121, 21);
            this.yCmbBxLineType.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.yCmbBxLineType.TabIndex = 25;
            // 
            // yLblLineType
            // 
            // 
            // 
            // 
            this.yLblLineType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.yLblLineType.Location = new System.Drawing.Point(32, 358);
            this.yLblLineType.Name = "yLblLineType";
            this.yLblLineType.Size = new System.Drawing.Size(95, 19);
            this.yLblLineType.TabIndex = 24;
            this.yLblLineType.Tag = "TXT=WNV_LINE_TYPE_Y_50";
            this.yLblLineType.Text = "Lin&e Type";
            // 
            // yCmbBxGridType
            // 
            this.yCmbBxGridType.DisplayMember = "Text";
            this.yCmbBxGridType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.yCmbBxGridType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.yCmbBxGridType.FormattingEnabled = true;
            this.yCmbBxGridType.ItemHeight = 15;
            this.yCmbBxGridType.Location = new System.Drawing.Point(147, 329);
            this.yCmbBxGridType.Name = "yCmbBxGridType";
            this.yCmbBxGridType.Size = new System.Drawing.Size(121, 21);
            this.yCmbBxGridType.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.yCmbBxGridType.TabIndex = 23;
            // 
            // yShowGridLayoutPanel
            // 
            this.yShowGridLayoutPanel.ColumnCount = 2;
            this.yShowGridLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.yShowGridLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 214F));
            this.yShowGridLayoutPanel.Controls.Add(this.yLblShowGridColor, 0, 0);
            this.yShowGridLayoutPanel.Location = new System.Drawing.Point(30, 383);
            this.yShowGridLayoutPanel.Name = "yShowGridLayoutPanel";
            this.yShowGridLayoutPanel.RowCount = 1;
            this.yShowGridLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.yShowGridLayoutPanel.Size = new System.Drawing.Size(328, 30);
            this.yShowGridLayoutPanel.TabIndex = 26;
            // 
            // yLblShowGridColor
            // 
            this.yLblShowGridColor.BackColor = System.Drawing.SystemColors.Control;
            this.yLblShowGridColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.yLblShowGridColor.Enabled = false;
            this.yLblShowGridColor.Location = new System.Drawing.Point(3, 4);
            this.yLblShowGridColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.yLblShowGridColor.Name = "yLblShowGridColor";
            this.yLblShowGridColor.Size = new System.Drawing.Size(98, 19);
            this.yLblShowGridColor.TabIndex = 0;
            this.yLblShowGridColor.Tag = "TXT=WNV_SCALE_TAB_SHOW_GRID_COLOR_50";
            this.yLblShowGridColor.Text = "C&olor:";
            // 
            // yLblGridType
            // 
            // 
            // 
            // 
            this.yLblGridType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.yLblGridType.Location = new System.Drawing.Point(32, 331);
            this.yLblGridType.Name = "yLblGridType";
            this.yLblGridType.Size = new System.Drawing.Size(105, 19);
            this.yLblGridType.TabIndex = 22;
            this.yLblGridType.Tag = "TXT=WNV_DISPLAY_POSITION_50";
            this.yLblGridType.Text = "&Display Position";
            // 
            // yChkOnShowGrid
            // 
            // 
            // 
            // 
            this.yChkOnShowGrid.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.yChkOnShowGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.yChkOnShowGrid.Location = new System.Drawing.Point(16, 309);
            this.yChkOnShowGrid.Name = "yChkOnShowGrid";
            this.yChkOnShowGrid.Size = new System.Drawing.Size(142, 16);
            this.yChkOnShowGrid.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.yChkOnShowGrid.TabIndex = 21;
            this.yChkOnShowGrid.Tag = "TXT=WNV_SHOW_GRIDLINE_50";
            this.yChkOnShowGrid.Text = "Show &Gridline";
            // 
            // yLblFloatingPoints
            // 
            // 
            // 
            // 
            this.yLblFloatingPoints.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.yLblFloatingPoints.Location = new System.Drawing.Point(223, 166);
            this.yLblFloatingPoints.Name = "yLblFloatingPoints";
            this.yLblFloatingPoints.Size = new System.Drawing.Size(95, 19);
            this.yLblFloatingPoints.TabIndex = 11;
            this.yLblFloatingPoints.Tag = "TXT=WNV_METER_PROPERTIES_SCALE_FLOATING_DIGITS_50";
            this.yLblFloatingPoints.Text = "F&loating Digits:";
            // 
            // yMagnificationWLbl
            // 
            // 
            // 
            // 
            this.yMagnificationWLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.yMagnificationWLbl.Location = new System.Drawing.Point(48, 247);
            this.yMagnificationWLbl.Name = "yMagnificationWLbl";
            this.yMagnificationWLbl.Size = new System.Drawing.Size(155, 19);
            this.yMagnificationWLbl.TabIndex = 69;
            this.yMagnificationWLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_LBL_MAGNIFICATION_W_50";
            this.yMagnificationWLbl.Text = "Magnification         &W:";
            // 
            // yMagnificationHCmbBx
            // 
            this.yMagnificationHCmbBx.DisplayMember = "Text";
            this.yMagnificationHCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.yMagnificationHCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.yMagnificationHCmbBx.FormattingEnabled = true;
            this.yMagnificationHCmbBx.IntegralHeight = false;
            this.yMagnificationHCmbBx.ItemHeight = 15;
            this.yMagnificationHCmbBx.Location = new System.Drawing.Point(336, 246);
            this.yMagnificationHCmbBx.Name = "yMagnificationHCmbBx";
            this.yMagnificationHCmbBx.Size = new System.Drawing.Size(50, 21);
            this.yMagnificationHCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.yMagnificationHCmbBx.TabIndex = 19;
            // 
            // yMagnificationWCmbBx
            // 
            this.yMagnificationWCmbBx.DisplayMember = "Text";
            this.yMagnificationWCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.yMagnificationWCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.yMagnificationWCmbBx.DropDownWidth = 50;
            this.yMagnificationWCmbBx.FormattingEnabled = true;
            this.yMagnificationWCmbBx.IntegralHeight = false;
            this.yMagnificationWCmbBx.ItemHeight = 15;
            this.yMagnificationWCmbBx.Location = new System.Drawing.Point(215, 246);
            this.yMagnificationWCmbBx.Name = "yMagnificationWCmbBx";
            this.yMagnificationWCmbBx.Size = new System.Drawing.Size(50, 21);
            this.yMagnificationWCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.yMagnificationWCmbBx.TabIndex = 18;
            // 
            // yMagnificationHLbl
            // 
            // 
            // 
            // 
            this.yMagnificationHLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.yMagnificationHLbl.Location = new System.Drawing.Point(277, 247);
            this.yMagnificationHLbl.Name = "yMagnificationHLbl";
            this.yMagnificationHLbl.Size = new System.Drawing.Size(53, 19);
            this.yMagnificationHLbl.TabIndex = 71;
            this.yMagnificationHLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_H_50";
            this.yMagnificationHLbl.Text = "&H:";
            // 
            // yStyleCmbBx
            // 
            this.yStyleCmbBx.DisplayMember = "Text";
            this.yStyleCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.yStyleCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.yStyleCmbBx.FormattingEnabled = true;
            this.yStyleCmbBx.ItemHeight = 15;
            this.yStyleCmbBx.Location = new System.Drawing.Point(144, 219);
            this.yStyleCmbBx.Name = "yStyleCmbBx";
            this.yStyleCmbBx.Size = new System.Drawing.Size(121, 21);
            this.yStyleCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.yStyleCmbBx.TabIndex = 16;
            // 
            // yStyleLbl
            // 
            // 
            // 
            // 
            this.yStyleLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.yStyleLbl.Location = new System.Drawing.Point(48, 220);
            this.yStyleLbl.Name = "yStyleLbl";
            this.yStyleLbl.Size = new System.Drawing.Size(95, 19);
            this.yStyleLbl.TabIndex = 15;
            this.yStyleLbl.Tag = "TXT=WNV_LINE_CHART_LABLETAB_STYLEYAXIS_50";
            this.yStyleLbl.Text = "S&tyle:";
            // 
            // yFontCmbBx
            // 
            this.yFontCmbBx.DisplayMember = "Text";
            this.yFontCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.yFontCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.yFontCmbBx.FormattingEnabled = true;
            this.yFontCmbBx.ItemHeight = 15;
            this.yFontCmbBx.Location = new System.Drawing.Point(144, 192);
            this.yFontCmbBx.Name = "yFontCmbBx";
            this.yFontCmbBx.Size = new System.Drawing.Size(121, 21);
            this.yFontCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.yFontCmbBx.TabIndex = 14;
            // 
            // yFontLbl
            // 
            // 
            // 
            // 
            this.yFontLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.yFontLbl.Location = new System.Drawing.Point(48, 193);
            this.yFontLbl.Name = "yFontLbl";
            this.yFontLbl.Size = new System.Drawing.Size(95, 19);
            this.yFontLbl.TabIndex = 13;
            this.yFontLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_LBL_FONT";
            this.yFontLbl.Text = "&Font:";
            // 
            // yShowTickNumLayoutPanel
            // 
            this.yShowTickNumLayoutPanel.ColumnCount = 2;
            this.yShowTickNumLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.yShowTickNumLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 233F));
            this.yShowTickNumLayoutPanel.Controls.Add(this.yLblTicksNumColor, 0, 0);
            this.yShowTickNumLayoutPanel.Location = new System.Drawing.Point(46, 273);
            this.yShowTickNumLayoutPanel.Name = "yShowTickNumLayoutPanel";
            this.yShowTickNumLayoutPanel.RowCount = 1;
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.yShowTickNumLayoutPanel.Size = new System.Drawing.Size(328, 30);
            this.yShowTickNumLayoutPanel.TabIndex = 20;
            // 
            // yLblTicksNumColor
            // 
            this.yLblTicksNumColor.BackColor = System.Drawing.SystemColors.Control;
            this.yLblTicksNumColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.yLblTicksNumColor.Enabled = false;
            this.yLblTicksNumColor.Location = new System.Drawing.Point(3, 4);
            this.yLblTicksNumColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.yLblTicksNumColor.Name = "yLblTicksNumColor";
            this.yLblTicksNumColor.Size = new System.Drawing.Size(87, 19);
            this.yLblTicksNumColor.TabIndex = 0;
            this.yLblTicksNumColor.Tag = "TXT=WNV_METER_PROPERTIES_SCALE_COLOR_50";
            this.yLblTicksNumColor.Text = "&Color:";
            // 
            // yIntInptDigits
            // 
            // 
            // 
            // 
            this.yIntInptDigits.BackgroundStyle.Class = "DateTimeInputBackground";
            this.yIntInptDigits.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.yIntInptDigits.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.yIntInptDigits.Location = new System.Drawing.Point(144, 138);
            this.yIntInptDigits.MaxValue = 10;
            this.yIntInptDigits.MinValue = 1;
            this.yIntInptDigits.Name = "yIntInptDigits";
            this.yIntInptDigits.ShowUpDown = true;
            this.yIntInptDigits.Size = new System.Drawing.Size(70, 21);
            this.yIntInptDigits.TabIndex = 9;
            this.yIntInptDigits.Value = 6;
            // 
            // yLblDigits
            // 
            // 
            // 
            // 
            this.yLblDigits.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.yLblDigits.Location = new System.Drawing.Point(48, 139);
            this.yLblDigits.Name = "yLblDigits";
            this.yLblDigits.Size = new System.Drawing.Size(90, 19);
            this.yLblDigits.TabIndex = 8;
            this.yLblDigits.Tag = "TXT=WNV_METER_PROPERTIES_SCALE_DIGITS_50";
            this.yLblDigits.Text = "Di&gits:";
            // 
            // yIntInptFloatingPoints
            // 
            // 
            // 
            // 
            this.yIntInptFloatingPoints.BackgroundStyle.Class = "DateTimeInputBackground";
            this.yIntInptFloatingPoints.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.yIntInptFloatingPoints.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.yIntInptFloatingPoints.Location = new System.Drawing.Point(336, 165);
            this.yIntInptFloatingPoints.MaxValue = 8;
            this.yIntInptFloatingPoints.MinValue = 1;
            this.yIntInptFloatingPoints.Name = "yIntInptFloatingPoints";
            this.yIntInptFloatingPoints.ShowUpDown = true;
            this.yIntInptFloatingPoints.Size = new System.Drawing.Size(70, 21);
            this.yIntInptFloatingPoints.TabIndex = 12;
            this.yIntInptFloatingPoints.Value = 3;
            // 
            // yChkBxFloatingPoints
            // 
            // 
            // 
            // 
            this.yChkBxFloatingPoints.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.yChkBxFloatingPoints.Location = new System.Drawing.Point(48, 167);
            this.yChkBxFloatingPoints.Name = "yChkBxFloatingPoints";
            this.yChkBxFloatingPoints.Size = new System.Drawing.Size(170, 16);
            this.yChkBxFloatingPoints.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.yChkBxFloatingPoints.TabIndex = 10;
            this.yChkBxFloatingPoints.Tag = "TXT=WNV_METER_PROPERTIES_SCALE_DISPLAY_FLOATING_POINT_50";
            this.yChkBxFloatingPoints.Text = "Display &Floating Point";
            // 
            // yChkOnShowTickNo
            // 
            // 
            // 
            // 
            this.yChkOnShowTickNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.yChkOnShowTickNo.Enabled = false;
            this.yChkOnShowTickNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.yChkOnShowTickNo.Location = new System.Drawing.Point(32, 117);
            this.yChkOnShowTickNo.Name = "yChkOnShowTickNo";
            this.yChkOnShowTickNo.Size = new System.Drawing.Size(160, 16);
            this.yChkOnShowTickNo.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.yChkOnShowTickNo.TabIndex = 7;
            this.yChkOnShowTickNo.Tag = "TXT=WNV_METER_PROPERTIES_SCALE_SHOW_TICKNUMBER_50";
            this.yChkOnShowTickNo.Text = "Show Tic&k Numbers";
            // 
            // yShowTickLayoutPanel
            // 
            this.yShowTickLayoutPanel.ColumnCount = 2;
            this.yShowTickLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.yShowTickLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 214F));
            this.yShowTickLayoutPanel.Controls.Add(this.yLblShowTickColor, 0, 0);
            this.yShowTickLayoutPanel.Location = new System.Drawing.Point(32, 81);
            this.yShowTickLayoutPanel.Name = "yShowTickLayoutPanel";
            this.yShowTickLayoutPanel.RowCount = 1;
            this.yShowTickLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.yShowTickLayoutPanel.Size = new System.Drawing.Size(316, 30);
            this.yShowTickLayoutPanel.TabIndex = 6;
            // 
            // yLblShowTickColor
            // 
            this.yLblShowTickColor.BackColor = System.Drawing.SystemColors.Control;
            this.yLblShowTickColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.yLblShowTickColor.Enabled = false;
            this.yLblShowTickColor.Location = new System.Drawing.Point(3, 4);
            this.yLblShowTickColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.yLblShowTickColor.Name = "yLblShowTickColor";
            this.yLblShowTickColor.Size = new System.Drawing.Size(75, 19);
            this.yLblShowTickColor.TabIndex = 0;
            this.yLblShowTickColor.Tag = "TXT=WNV_METER_PROPERTIES_SCALE_COLOR_50";
            this.yLblShowTickColor.Text = "&Color:";
            // 
            // yNumMinorDiv
            // 
            // 
            // 
            // 
            this.yNumMinorDiv.BackgroundStyle.Class = "DateTimeInputBackground";
            this.yNumMinorDiv.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.yNumMinorDiv.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.yNumMinorDiv.Enabled = false;
            this.yNumMinorDiv.Location = new System.Drawing.Point(147, 54);
            this.yNumMinorDiv.MaxValue = 20;
            this.yNumMinorDiv.MinValue = 1;
            this.yNumMinorDiv.Name = "yNumMinorDiv";
            this.yNumMinorDiv.ShowUpDown = true;
            this.yNumMinorDiv.Size = new System.Drawing.Size(70, 21);
            this.yNumMinorDiv.TabIndex = 5;
            this.yNumMinorDiv.Value = 1;
            // 
            // ylblMinorDiv
            // 
            this.ylblMinorDiv.BackColor = System.Drawing.SystemColors.Control;
            this.ylblMinorDiv.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ylblMinorDiv.Enabled = false;
            this.ylblMinorDiv.Location = new System.Drawing.Point(32, 55);
            this.ylblMinorDiv.Name = "ylblMinorDiv";
            this.ylblMinorDiv.Size = new System.Drawing.Size(110, 19);
            this.ylblMinorDiv.TabIndex = 4;
            this.ylblMinorDiv.Tag = "TXT=WNV_METER_PROPERTIES_SCALE_MINOR_DIVISION_50";
            this.ylblMinorDiv.Text = "Mi&nor Divisions:";
            // 
            // yNumMajorDiv
            // 
            // 
            // 
            // 
            this.yNumMajorDiv.BackgroundStyle.Class = "DateTimeInputBackground";
            this.yNumMajorDiv.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.yNumMajorDiv.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.yNumMajorDiv.Enabled = false;
            this.yNumMajorDiv.Location = new System.Drawing.Point(147, 27);
            this.yNumMajorDiv.MaxValue = 20;
            this.yNumMajorDiv.MinValue = 1;
            this.yNumMajorDiv.Name = "yNumMajorDiv";
            this.yNumMajorDiv.ShowUpDown = true;
            this.yNumMajorDiv.Size = new System.Drawing.Size(70, 21);
            this.yNumMajorDiv.TabIndex = 3;
            this.yNumMajorDiv.Value = 1;
            // 
            // yLblMajorDiv
            // 
            this.yLblMajorDiv.BackColor = System.Drawing.SystemColors.Control;
            this.yLblMajorDiv.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.yLblMajorDiv.Enabled = false;
            this.yLblMajorDiv.Location = new System.Drawing.Point(32, 28);
            this.yLblMajorDiv.Name = "yLblMajorDiv";
            this.yLblMajorDiv.Size = new System.Drawing.Size(110, 19);
            this.yLblMajorDiv.TabIndex = 2;
            this.yLblMajorDiv.Tag = "TXT=WNV_METER_PROPERTIES_SCALE_MAJOR_DIVISION_50";
            this.yLblMajorDiv.Text = "Ma&jor Divisions:";
            // 
            // yChkOnShowTicks
            // 
            // 
            // 
            // 
            this.yChkOnShowTicks.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.yChkOnShowTicks.Location = new System.Drawing.Point(16, 6);
            this.yChkOnShowTicks.Name = "yChkOnShowTicks";
            this.yChkOnShowTicks.Size = new System.Drawing.Size(121, 16);
            this.yChkOnShowTicks.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.yChkOnShowTicks.TabIndex = 1;
            this.yChkOnShowTicks.Tag = "TXT=WNV_METER_PROPERTIES_SCALE_SHOW_TICKS_50";
            this.yChkOnShowTicks.Text = "Show&Ticks";
            // 
            // pnlLabel
            // 
            this.pnlLabel.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlLabel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlLabel.Controls.Add(this.colorPickerYAxis);
            this.pnlLabel.Controls.Add(this.txtTextYAxis);
            this.pnlLabel.Controls.Add(this.lblColorYAxis);
            this.pnlLabel.Controls.Add(this.chkYAxis);
            this.pnlLabel.Controls.Add(this.chkYUseTextManager);
            this.pnlLabel.Controls.Add(this.lblFontYAxis);
            this.pnlLabel.Controls.Add(this.numTextIdYAxis);
            this.pnlLabel.Controls.Add(this.lblTextIdYAxis);
            this.pnlLabel.Controls.Add(this.btnTextIdYAxis);
            this.pnlLabel.Controls.Add(this.lblTextYAxis);
            this.pnlLabel.Controls.Add(this.cmbFontYAxis);
            this.pnlLabel.Location = new System.Drawing.Point(9, 1624);
            this.pnlLabel.Name = "pnlLabel";
            this.pnlLabel.Size = new System.Drawing.Size(740, 161);
            // 
            // 
            // 
            this.pnlLabel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlLabel.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.pnlLabel.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.pnlLabel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlLabel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlLabel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlLabel.Style.GradientAngle = 90;
            this.pnlLabel.TabIndex = 11;
            // 
            // txtTextYAxis
            // 
            // 
            // 
            // 
            this.txtTextYAxis.Border.Class = "TextBoxBorder";
            this.txtTextYAxis.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTextYAxis.EnableTextEncoding = false;
            this.txtTextYAxis.Location = new System.Drawing.Point(127, 106);
            this.txtTextYAxis.MaxByteLength = ((uint)(0u));
            this.txtTextYAxis.MultilineWithoutEnter = false;
            this.txtTextYAxis.Name = "txtTextYAxis";
            this.txtTextYAxis.Size = new System.Drawing.Size(164, 21);
            this.txtTextYAxis.TabIndex = 9;
            this.txtTextYAxis.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtTextYAxis.TextEncoding")));
            // 
            // lblColorYAxis
            // 
            // 
            // 
            // 
            this.lblColorYAxis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblColorYAxis.Location = new System.Drawing.Point(32, 132);
            this.lblColorYAxis.Name = "lblColorYAxis";
            this.lblColorYAxis.Size = new System.Drawing.Size(75, 19);
            this.lblColorYAxis.TabIndex = 10;
            this.lblColorYAxis.Tag = "TXT=WNV_LINE_CHART_LABLETAB_COLORYAXIS_50";
            this.lblColorYAxis.Text = "Colo&r:";
            // 
            // chkYAxis
            // 
            // 
            // 
            // 
            this.chkYAxis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkYAxis.Location = new System.Drawing.Point(16, 6);
            this.chkYAxis.Name = "chkYAxis";
            this.chkYAxis.Size = new System.Drawing.Size(153, 16);
            this.chkYAxis.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkYAxis.TabIndex = 1;
            this.chkYAxis.Tag = "TXT=WNV_LINECHART_PROPERTIES_YAXIS_SHOWYAXIS_50";
            this.chkYAxis.Text = "Show Label";
            // 
            // chkYUseTextManager
            // 
            // 
            // 
            // 
            this.chkYUseTextManager.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkYUseTextManager.Location = new System.Drawing.Point(32, 28);
            this.chkYUseTextManager.Name = "chkYUseTextManager";
            this.chkYUseTextManager.Size = new System.Drawing.Size(203, 19);
            this.chkYUseTextManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkYUseTextManager.TabIndex = 2;
            this.chkYUseTextManager.Tag = "TXT=WNV_LINE_CHART_LABLETAB_USETEXTMANAGER_50";
            this.chkYUseTextManager.Text = "&Use Text Manager";
            // 
            // lblFontYAxis
            // 
            // 
            // 
            // 
            this.lblFontYAxis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFontYAxis.Location = new System.Drawing.Point(32, 54);
            this.lblFontYAxis.Name = "lblFontYAxis";
            this.lblFontYAxis.Size = new System.Drawing.Size(75, 19);
            this.lblFontYAxis.TabIndex = 3;
            this.lblFontYAxis.Tag = "TXT=WNV_LINE_CHART_LABLETAB_FONTYAXIS_50";
            this.lblFontYAxis.Text = "Fon&t:";
            // 
            // numTextIdYAxis
            // 
            // 
            // 
            // 
            this.numTextIdYAxis.BackgroundStyle.Class = "DateTimeInputBackground";
            this.numTextIdYAxis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.numTextIdYAxis.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.numTextIdYAxis.Location = new System.Drawing.Point(127, 79);
            this.numTextIdYAxis.MaxValue = 32000;
            this.numTextIdYAxis.MinValue = 1;
            this.numTextIdYAxis.Name = "numTextIdYAxis";
            this.numTextIdYAxis.ShowUpDown = true;
            this.numTextIdYAxis.Size = new System.Drawing.Size(70, 21);
            this.numTextIdYAxis.TabIndex = 6;
            this.numTextIdYAxis.Value = 1;
            // 
            // lblTextIdYAxis
            // 
            // 
            // 
            // 
            this.lblTextIdYAxis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTextIdYAxis.Location = new System.Drawing.Point(32, 80);
            this.lblTextIdYAxis.Name = "lblTextIdYAxis";
            this.lblTextIdYAxis.Size = new System.Drawing.Size(75, 19);
            this.lblTextIdYAxis.TabIndex = 5;
            this.lblTextIdYAxis.Tag = "TXT=WNV_LINE_CHART_LABLETAB_TEXTIDYAXIS_50";
            this.lblTextIdYAxis.Text = "Text I&D:";
            // 
            // btnTextIdYAxis
            // 
            this.btnTextIdYAxis.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTextIdYAxis.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTextIdYAxis.Location = new System.Drawing.Point(196, 79);
            this.btnTextIdYAxis.Name = "btnTextIdYAxis";
            this.btnTextIdYAxis.Size = new System.Drawing.Size(20, 21);
            this.btnTextIdYAxis.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnTextIdYAxis.TabIndex = 7;
            this.btnTextIdYAxis.Text = "...";
            this.btnTextIdYAxis.ThemeAware = true;
            // 
            // lblTextYAxis
            // 
            // 
            // 
            // 
            this.lblTextYAxis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTextYAxis.Location = new System.Drawing.Point(32, 107);
            this.lblTextYAxis.Name = "lblTextYAxis";
            this.lblTextYAxis.Size = new System.Drawing.Size(75, 19);
            this.lblTextYAxis.TabIndex = 8;
            this.lblTextYAxis.Tag = "TXT=WNV_LINE_CHART_LABLETAB_TEXTYAXIS_50";
            this.lblTextYAxis.Text = "T&ext:";
            // 
            // cmbFontYAxis
            // 
            this.cmbFontYAxis.DisplayMember = "Text";
            this.cmbFontYAxis.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFontYAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFontYAxis.FormattingEnabled = true;
            this.cmbFontYAxis.ItemHeight = 15;
            this.cmbFontYAxis.Location = new System.Drawing.Point(127, 53);
            this.cmbFontYAxis.Name = "cmbFontYAxis";
            this.cmbFontYAxis.Size = new System.Drawing.Size(131, 21);
            this.cmbFontYAxis.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbFontYAxis.TabIndex = 4;
            // 
            // expGrpDataFormat
            // 
            // 
            // 
            // 
            this.expGrpDataFormat.BackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(223)))), ((int)(((byte)(247)))));
            this.expGrpDataFormat.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGrpDataFormat.BackStyle.BorderBottomWidth = 1;
            this.expGrpDataFormat.BackStyle.BorderColor = System.Drawing.Color.White;
            this.expGrpDataFormat.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGrpDataFormat.BackStyle.BorderLeftWidth = 1;
            this.expGrpDataFormat.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGrpDataFormat.BackStyle.BorderRightWidth = 1;
            this.expGrpDataFormat.BackStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGrpDataFormat.Cursor = System.Windows.Forms.Cursors.Default;
            this.expGrpDataFormat.Expanded = true;
            this.expGrpDataFormat.Name = "expGrpDataFormat";
            this.expGrpDataFormat.StockStyle = ((DevComponents.DotNetBar.eExplorerBarStockStyle)(98));
            this.expGrpDataFormat.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem1});
            this.expGrpDataFormat.Tag = "TXT=WNV_LINECHART_PROPERTIES_GENERAL_DATA_FORMAT_GB_50";
            this.expGrpDataFormat.Text = "Data Format";
            // 
            // 
            // 
            this.expGrpDataFormat.TitleHotStyle.BackColor = System.Drawing.Color.White;
            this.expGrpDataFormat.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(211)))), ((int)(((byte)(247)))));
            this.expGrpDataFormat.TitleHotStyle.CornerDiameter = 3;
            this.expGrpDataFormat.TitleHotStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGrpDataFormat.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGrpDataFormat.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGrpDataFormat.TitleHotStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(142)))), ((int)(((byte)(255)))));
            // 
            // 
            // 
            this.expGrpDataFormat.TitleStyle.BackColor = System.Drawing.Color.White;
            this.expGrpDataFormat.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(211)))), ((int)(((byte)(247)))));
            this.expGrpDataFormat.TitleStyle.CornerDiameter = 3;
            this.expGrpDataFormat.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGrpDataFormat.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGrpDataFormat.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGrpDataFormat.TitleStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = false;
            this.controlContainerItem1.Control = this.pnlDataFormat;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            // 
            // expGrpDataChannel
            // 
            // 
            // 
            // 
            this.expGrpDataChannel.BackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(223)))), ((int)(((byte)(247)))));
            this.expGrpDataChannel.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGrpDataChannel.BackStyle.BorderBottomWidth = 1;
            this.expGrpDataChannel.BackStyle.BorderColor = System.Drawing.Color.White;
            this.expGrpDataChannel.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGrpDataChannel.BackStyle.BorderLeftWidth = 1;
            this.expGrpDataChannel.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGrpDataChannel.BackStyle.BorderRightWidth = 1;
            this.expGrpDataChannel.BackStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGrpDataChannel.Cursor = System.Windows.Forms.Cursors.Default;
            this.expGrpDataChannel.Expanded = true;
            this.expGrpDataChannel.Name = "expGrpDataChannel";
            this.expGrpDataChannel.StockStyle = ((DevComponents.DotNetBar.eExplorerBarStockStyle)(98));
            this.expGrpDataChannel.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem2});
            this.expGrpDataChannel.Tag = "TXT=WNV_LINE_CHART_PENLOG_SETTING_50";
            this.expGrpDataChannel.Text = "Channel Settings";
            // 
            // 
            // 
            this.expGrpDataChannel.TitleHotStyle.BackColor = System.Drawing.Color.White;
            this.expGrpDataChannel.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(211)))), ((int)(((byte)(247)))));
            this.expGrpDataChannel.TitleHotStyle.CornerDiameter = 3;
            this.expGrpDataChannel.TitleHotStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGrpDataChannel.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGrpDataChannel.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGrpDataChannel.TitleHotStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(142)))), ((int)(((byte)(255)))));
            // 
            // 
            // 
            this.expGrpDataChannel.TitleStyle.BackColor = System.Drawing.Color.White;
            this.expGrpDataChannel.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(211)))), ((int)(((byte)(247)))));
            this.expGrpDataChannel.TitleStyle.CornerDiameter = 3;
            this.expGrpDataChannel.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGrpDataChannel.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGrpDataChannel.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGrpDataChannel.TitleStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            // 
            // controlContainerItem2
            // 
            this.controlContainerItem2.AllowItemResize = false;
            this.controlContainerItem2.Control = this.panelEx1;
            this.controlContainerItem2.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem2.Name = "controlContainerItem2";
            // 
            // expGrpData
            // 
            // 
            // 
            // 
            this.expGrpData.BackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(223)))), ((int)(((byte)(247)))));
            this.expGrpData.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGrpData.BackStyle.BorderBottomWidth = 1;
            this.expGrpData.BackStyle.BorderColor = System.Drawing.Color.White;
            this.expGrpData.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGrpData.BackStyle.BorderLeftWidth = 1;
            this.expGrpData.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGrpData.BackStyle.BorderRightWidth = 1;
            this.expGrpData.BackStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGrpData.Cursor = System.Windows.Forms.Cursors.Default;
            this.expGrpData.Expanded = true;
            this.expGrpData.Name = "expGrpData";
            this.expGrpData.StockStyle = ((DevComponents.DotNetBar.eExplorerBarStockStyle)(98));
            this.expGrpData.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem3});
            this.expGrpData.Tag = "TXT=WNV_LINECHART_PROPERTIES_YAXIS_DATA_TAB_50";
            this.expGrpData.Text = "Data";
            // 
            // 
            // 
            this.expGrpData.TitleHotStyle.BackColor = System.Drawing.Color.White;
            this.expGrpData.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(211)))), ((int)(((byte)(247)))));
            this.expGrpData.TitleHotStyle.CornerDiameter = 3;
            this.expGrpData.TitleHotStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGrpData.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGrpData.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGrpData.TitleHotStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(142)))), ((int)(((byte)(255)))));
            // 
            // 
            // 
            this.expGrpData.TitleStyle.BackColor = System.Drawing.Color.White;
            this.expGrpData.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(211)))), ((int)(((byte)(247)))));
            this.expGrpData.TitleStyle.CornerDiameter = 3;
            this.expGrpData.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGrpData.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGrpData.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGrpData.TitleStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            // 
            // controlContainerItem3
            // 
            this.controlContainerItem3.AllowItemResize = false;
            this.controlContainerItem3.Control = this.panelEx2;
            this.controlContainerItem3.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem3.Name = "controlContainerItem3";
            // 
            // expGrpDataOver
            // 
            // 
            // 
            // 
            this.expGrpDataOver.BackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(223)))), ((int)(((byte)(247)))));
            this.expGrpDataOver.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGrpDataOver.BackStyle.BorderBottomWidth = 1;
            this.expGrpDataOver.BackStyle.BorderColor = System.Drawing.Color.White;
            this.expGrpDataOver.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGrpDataOver.BackStyle.BorderLeftWidth = 1;
            this.expGrpDataOver.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGrpDataOver.BackStyle.BorderRightWidth = 1;
            this.expGrpDataOver.BackStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGrpDataOver.Cursor = System.Windows.Forms.Cursors.Default;
            this.expGrpDataOver.Expanded = true;
            this.expGrpDataOver.Name = "expGrpDataOver";
            this.expGrpDataOver.StockStyle = ((DevComponents.DotNetBar.eExplorerBarStockStyle)(98));
            this.expGrpDataOver.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem4});
            this.expGrpDataOver.Tag = "TXT=WNV_DATADISPLAY_PROPERTIES_DATA_OVER_PAGE_TITLE_50";
            this.expGrpDataOver.Text = "Data Over";
            // 
            // 
            // 
            this.expGrpDataOver.TitleHotStyle.BackColor = System.Drawing.Color.White;
            this.expGrpDataOver.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(211)))), ((int)(((byte)(247)))));
            this.expGrpDataOver.TitleHotStyle.CornerDiameter = 3;
            this.expGrpDataOver.TitleHotStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGrpDataOver.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGrpDataOver.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGrpDataOver.TitleHotStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(142)))), ((int)(((byte)(255)))));
            // 
            // 
            // 
            this.expGrpDataOver.TitleStyle.BackColor = System.Drawing.Color.White;
            this.expGrpDataOver.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(211)))), ((int)(((byte)(247)))));
            this.expGrpDataOver.TitleStyle.CornerDiameter = 3;
            this.expGrpDataOver.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGrpDataOver.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGrpDataOver.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGrpDataOver.TitleStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            // 
            // controlContainerItem4
            // 
            this.controlContainerItem4.AllowItemResize = false;
            this.controlContainerItem4.Control = this.panelEx3;
            this.controlContainerItem4.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem4.Name = "controlContainerItem4";
            // 
            // expGrpDataScale
            // 
            // 
            // 
            // 
            this.expGrpDataScale.BackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(223)))), ((int)(((byte)(247)))));
            this.expGrpDataScale.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGrpDataScale.BackStyle.BorderBottomWidth = 1;
            this.expGrpDataScale.BackStyle.BorderColor = System.Drawing.Color.White;
            this.expGrpDataScale.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGrpDataScale.BackStyle.BorderLeftWidth = 1;
            this.expGrpDataScale.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGrpDataScale.BackStyle.BorderRightWidth = 1;
            this.expGrpDataScale.BackStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGrpDataScale.Cursor = System.Windows.Forms.Cursors.Default;
            this.expGrpDataScale.Expanded = true;
            this.expGrpDataScale.Name = "expGrpDataScale";
            this.expGrpDataScale.StockStyle = ((DevComponents.DotNetBar.eExplorerBarStockStyle)(98));
            this.expGrpDataScale.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem5});
            this.expGrpDataScale.Tag = "TXT=WNV_METER_PROPERTIES_SCALE_TITLE_50";
            this.expGrpDataScale.Text = "Scale";
            // 
            // 
            // 
            this.expGrpDataScale.TitleHotStyle.BackColor = System.Drawing.Color.White;
            this.expGrpDataScale.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(211)))), ((int)(((byte)(247)))));
            this.expGrpDataScale.TitleHotStyle.CornerDiameter = 3;
            this.expGrpDataScale.TitleHotStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGrpDataScale.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGrpDataScale.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGrpDataScale.TitleHotStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(142)))), ((int)(((byte)(255)))));
            // 
            // 
            // 
            this.expGrpDataScale.TitleStyle.BackColor = System.Drawing.Color.White;
            this.expGrpDataScale.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(211)))), ((int)(((byte)(247)))));
            this.expGrpDataScale.TitleStyle.CornerDiameter = 3;
            this.expGrpDataScale.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGrpDataScale.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGrpDataScale.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGrpDataScale.TitleStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            // 
            // controlContainerItem5
            // 
            this.controlContainerItem5.AllowItemResize = false;
            this.controlContainerItem5.Control = this.panelEx4;
            this.controlContainerItem5.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem5.Name = "controlContainerItem5";
            // 
            // expGrpDataLabel
            // 
            // 
            // 
            // 
            this.expGrpDataLabel.BackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(223)))), ((int)(((byte)(247)))));
            this.expGrpDataLabel.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGrpDataLabel.BackStyle.BorderBottomWidth = 1;
            this.expGrpDataLabel.BackStyle.BorderColor = System.Drawing.Color.White;
            this.expGrpDataLabel.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGrpDataLabel.BackStyle.BorderLeftWidth = 1;
            this.expGrpDataLabel.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGrpDataLabel.BackStyle.BorderRightWidth = 1;
            this.expGrpDataLabel.BackStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGrpDataLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.expGrpDataLabel.Expanded = true;
            this.expGrpDataLabel.Name = "expGrpDataLabel";
            this.expGrpDataLabel.StockStyle = ((DevComponents.DotNetBar.eExplorerBarStockStyle)(98));
            this.expGrpDataLabel.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem6});
            this.expGrpDataLabel.Tag = "TXT=WNV_LINECHART_PROPERTIES_LABEL_PAGE_TITLE_50";
            this.expGrpDataLabel.Text = "Label";
            // 
            // 
            // 
            this.expGrpDataLabel.TitleHotStyle.BackColor = System.Drawing.Color.White;
            this.expGrpDataLabel.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(211)))), ((int)(((byte)(247)))));
            this.expGrpDataLabel.TitleHotStyle.CornerDiameter = 3;
            this.expGrpDataLabel.TitleHotStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGrpDataLabel.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGrpDataLabel.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGrpDataLabel.TitleHotStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(142)))), ((int)(((byte)(255)))));
            // 
            // 
            // 
            this.expGrpDataLabel.TitleStyle.BackColor = System.Drawing.Color.White;
            this.expGrpDataLabel.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(211)))), ((int)(((byte)(247)))));
            this.expGrpDataLabel.TitleStyle.CornerDiameter = 3;
            this.expGrpDataLabel.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGrpDataLabel.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGrpDataLabel.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGrpDataLabel.TitleStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            // 
            // controlContainerItem6
            // 
            this.controlContainerItem6.AllowItemResize = false;
            this.controlContainerItem6.Control = this.pnlLabel;
            this.controlContainerItem6.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem6.Name = "controlContainerItem6";
            // 
            // txtYScaleName
            // 
            // 
            // 
            // 
            this.txtYScaleName.Border.Class = "TextBoxBorder";
            this.txtYScaleName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtYScaleName.EnableTextEncoding = false;
            this.txtYScaleName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.txtYScaleName.Location = new System.Drawing.Point(51, 121);
            this.txtYScaleName.MaxByteLength = ((uint)(40u));
            this.txtYScaleName.MultilineWithoutEnter = false;
            this.txtYScaleName.Name = "txtYScaleName";
            this.txtYScaleName.Size = new System.Drawing.Size(84, 21);
            this.txtYScaleName.TabIndex = 10;
            this.txtYScaleName.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtYScaleName.TextEncoding")));
            this.txtYScaleName.Visible = false;
            // 
            // colorPickerYAxis
            // 
            this.colorPickerYAxis.Location = new System.Drawing.Point(127, 133);
            this.colorPickerYAxis.Name = "colorPickerYAxis";
            this.colorPickerYAxis.SelectedColor = System.Drawing.Color.Empty;
            this.colorPickerYAxis.ShowNoneBtn = false;
            this.colorPickerYAxis.ShowTMCBtn = false;
            this.colorPickerYAxis.ShowTransparentBtn = false;
            this.colorPickerYAxis.Size = new System.Drawing.Size(65, 24);
            this.colorPickerYAxis.TabIndex = 11;
            // 
            // customClrPkrLineColor
            // 
            this.customClrPkrLineColor.Location = new System.Drawing.Point(140, 0);
            this.customClrPkrLineColor.Name = "customClrPkrLineColor";
            this.customClrPkrLineColor.SelectedColor = System.Drawing.Color.Empty;
            this.customClrPkrLineColor.ShowNoneBtn = false;
            this.customClrPkrLineColor.ShowTMCBtn = false;
            this.customClrPkrLineColor.ShowTransparentBtn = false;
            this.customClrPkrLineColor.Size = new System.Drawing.Size(143, 24);
            this.customClrPkrLineColor.TabIndex = 18;
            // 
            // lblScaleType
            // 
            // 
            // 
            // 
            this.lblScaleType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScaleType.Location = new System.Drawing.Point(8, 40);
            this.lblScaleType.Name = "lblScaleType";
            this.lblScaleType.Size = new System.Drawing.Size(95, 19);
            this.lblScaleType.TabIndex = 3;
            this.lblScaleType.Tag = "TXT=WNV_SCALE_TYPE";
            this.lblScaleType.Text = "S&cale Type:";
            // 
            // cmbScaleType
            // 
            this.cmbScaleType.DisplayMember = "Text";
            this.cmbScaleType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbScaleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScaleType.FormattingEnabled = true;
            this.cmbScaleType.ItemHeight = 15;
            this.cmbScaleType.Location = new System.Drawing.Point(131, 39);
            this.cmbScaleType.Name = "cmbScaleType";
            this.cmbScaleType.Size = new System.Drawing.Size(100, 21);
            this.cmbScaleType.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbScaleType.TabIndex = 4;
            // 
            // lblNumericPosition
            // 
            // 
            // 
            // 
            this.lblNumericPosition.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNumericPosition.Location = new System.Drawing.Point(8, 67);
            this.lblNumericPosition.Name = "lblNumericPosition";
            this.lblNumericPosition.Size = new System.Drawing.Size(117, 19);
            this.lblNumericPosition.TabIndex = 5;
            this.lblNumericPosition.Tag = "TXT=WNV_AXIS_Y_NUMERICAL_POSITION";
            this.lblNumericPosition.Text = "Numer&ical position:";
            // 
            // cmbNumericPosition
            // 
            this.cmbNumericPosition.DisplayMember = "Text";
            this.cmbNumericPosition.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbNumericPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNumericPosition.FormattingEnabled = true;
            this.cmbNumericPosition.ItemHeight = 15;
            this.cmbNumericPosition.Location = new System.Drawing.Point(131, 66);
            this.cmbNumericPosition.Name = "cmbNumericPosition";
            this.cmbNumericPosition.Size = new System.Drawing.Size(100, 21);
            this.cmbNumericPosition.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbNumericPosition.TabIndex = 6;
            // 
            // LineChartPropertyYAxisTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtYScaleName);
            this.Controls.Add(this.explorerBar1);
            this.Controls.Add(this.lblYScaleNo);
            this.Controls.Add(this.grdYAxisList);
            this.Controls.Add(this.btnYDown);
            this.Controls.Add(this.btnYUp);
            this.Controls.Add(this.intNumber);
            this.Controls.Add(this.lblScaleType);
            this.Controls.Add(this.cmbScaleType);
            this.Controls.Add(this.lblNumericPosition);
            this.Controls.Add(this.cmbNumericPosition);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "LineChartPropertyYAxisTabPage";
            this.Size = new System.Drawing.Size(998, 1845);
            ((System.ComponentModel.ISupportInitialize)(this.intNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdYAxisList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).EndInit();
            this.explorerBar1.ResumeLayout(false);
            this.pnlDataFormat.ResumeLayout(false);
            this.panelEx6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numMaxValue)).EndInit();
            this.panelEx5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numMinimum)).EndInit();
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPenLog)).EndInit();
            this.panelEx2.ResumeLayout(false);
            this.panelEx8.ResumeLayout(false);
            this.grpLineSize.ResumeLayout(false);
            this.grpLineType.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ipMinimum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipMaximum)).EndInit();
            this.panelEx4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ySizeIntInpt)).EndInit();
            this.yShowGridLayoutPanel.ResumeLayout(false);
            this.yShowTickNumLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.yIntInptDigits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yIntInptFloatingPoints)).EndInit();
            this.yShowTickLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.yNumMinorDiv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yNumMajorDiv)).EndInit();
            this.pnlLabel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numTextIdYAxis)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
