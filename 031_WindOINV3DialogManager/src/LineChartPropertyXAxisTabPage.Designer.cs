using WindOINV3.Global;
namespace WindOINV3.DialogManager
{
	partial class LineChartPropertyXAxisTabPage
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナーで生成されたコード

		/// <summary> 
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LineChartPropertyXAxisTabPage));
            this.explorerBar1 = new DevComponents.DotNetBar.ExplorerBar();
            this.pnlDisplayPoints = new DevComponents.DotNetBar.PanelEx();
            this.txtDisplayPointsDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnDisplayPointsDevice = new DevComponents.DotNetBar.ButtonX();
            this.rbDisplayPointsDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbDisplayPointsValue = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.numDisplayPointsValue = new WNVNumericUpDownControl();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.txtScrollDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnScrollDevice = new DevComponents.DotNetBar.ButtonX();
            this.rbScrollDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbScrollValue = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.numScrollValue = new WNVNumericUpDownControl();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.txtControlDisplayDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnControlDisplayDevice = new DevComponents.DotNetBar.ButtonX();
            this.lblEDate = new DevComponents.DotNetBar.LabelX();
            this.lblSDate = new DevComponents.DotNetBar.LabelX();
            this.txtSpecifyPeriod = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkSpecifyPeriod = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblToDateTimeAtCenter = new DevComponents.DotNetBar.LabelX();
            this.btnSpecifyPeriod = new DevComponents.DotNetBar.ButtonX();
            this.txtLeftScrollDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtStartDate = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtRightScrollDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtDisplaySpecifiedDate = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtDateTimeAtCenter = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkDisplaySpecifiedDate = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnDisplaySpecifiedDate = new DevComponents.DotNetBar.ButtonX();
            this.chkDisplayCursor = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtEndDate = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnDateTimeAtCenter = new DevComponents.DotNetBar.ButtonX();
            this.lblStartDate = new DevComponents.DotNetBar.LabelX();
            this.btnLeftScrollDevice = new DevComponents.DotNetBar.ButtonX();
            this.btnEndDate = new DevComponents.DotNetBar.ButtonX();
            this.btnRightScrollDevice = new DevComponents.DotNetBar.ButtonX();
            this.btnStartDate = new DevComponents.DotNetBar.ButtonX();
            this.lblDateTimeAtCenter = new DevComponents.DotNetBar.LabelX();
            this.lblEndDate = new DevComponents.DotNetBar.LabelX();
            this.lblLeftScrollDevice = new DevComponents.DotNetBar.LabelX();
            this.txtDisplayDataAtCenter = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtScrollNumberDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblRightScrollDevice = new DevComponents.DotNetBar.LabelX();
            this.lblScrollAmount = new DevComponents.DotNetBar.LabelX();
            this.chkDisplayDataAtCenter = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkScrollNumberDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnScrollNumberDevice = new DevComponents.DotNetBar.ButtonX();
            this.btnDisplayDataAtCenter = new DevComponents.DotNetBar.ButtonX();
            this.numScrollAmount = new WNVNumericUpDownControl();
            this.chkGraphDisplay = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.dateAndTimeFontAndFormat = new WindOINV3.DialogManager.UserControls.Charts.LineChartFontAndFormat();
            this.pnlShowGridLine = new DevComponents.DotNetBar.PanelEx();
            this.chkShowDateAndTimeStamp = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblStampCount = new DevComponents.DotNetBar.LabelX();
            this.lblStampCountValue = new DevComponents.DotNetBar.LabelX();
            this.chkShowGrid = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.xCmbBxLineType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.xShowGridLayoutPanel = new System.Windows.Forms.Panel();
            this.xLblShowGridColor = new DevComponents.DotNetBar.LabelX();
            this.xLblLineType = new DevComponents.DotNetBar.LabelX();
            this.xNumMinorDiv = new DevComponents.Editors.IntegerInput();
            this.xlblMinorDiv = new DevComponents.DotNetBar.LabelX();
            this.xNumMajorDiv = new DevComponents.Editors.IntegerInput();
            this.xLblMajorDiv = new DevComponents.DotNetBar.LabelX();
            this.xShowTickLayoutPanel = new System.Windows.Forms.Panel();
            this.xLblShowTickColor = new DevComponents.DotNetBar.LabelX();
            this.chkShowTicks = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelExCursor = new DevComponents.DotNetBar.PanelEx();
            this.txtTextXAxis = new WindOINV3.Global.WNVTextBoxControl();
            this.numTextIdXAxis = new DevComponents.Editors.IntegerInput();
            this.btnTextIdXAxis = new DevComponents.DotNetBar.ButtonX();
            this.cmbFontXAxis = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblColorXAxis = new DevComponents.DotNetBar.LabelX();
            this.lblTextXAxis = new DevComponents.DotNetBar.LabelX();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.lblTextIdXAxis = new DevComponents.DotNetBar.LabelX();
            this.lblFontXAxis = new DevComponents.DotNetBar.LabelX();
            this.chkXUseTextManager = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkXAxis = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.expGroupDisplayPt = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.expGroupScrollSize = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.controlContainerItem2 = new DevComponents.DotNetBar.ControlContainerItem();
            this.expGroupDisplayData = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.controlContainerItem3 = new DevComponents.DotNetBar.ControlContainerItem();
            this.expGroupScale = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.controlContainerItem4 = new DevComponents.DotNetBar.ControlContainerItem();
            this.expGroupCursor = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.controlContainerItem5 = new DevComponents.DotNetBar.ControlContainerItem();
            this.colorPickerXAxis = new CustomColorPicker();
            this.expGroupLabel = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.controlContainerItem6 = new DevComponents.DotNetBar.ControlContainerItem();
            this.xShowTicksColorPicker = new CustomColorPicker();
            this.xShowGridColorPicker = new CustomColorPicker();
            this.lblScaleType = new DevComponents.DotNetBar.LabelX();
            this.cmbScaleType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkCursorTouch = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkCursorPosition = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtCursorDisplayPosition = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnCursorDisplayPosition = new DevComponents.DotNetBar.ButtonX();
            this.lblCursorPositionData = new DevComponents.DotNetBar.LabelX();
            this.chkStoreNumaricalData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtStoreNumaricalData = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnStoreNumaricalData = new DevComponents.DotNetBar.ButtonX();
            this.chkStoreDataAndTimeData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtStoreDataAndTimeData = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnStoreDataAndTimeData = new DevComponents.DotNetBar.ButtonX();
            this.lblCursorType = new DevComponents.DotNetBar.LabelX();
            this.lblLineType = new DevComponents.DotNetBar.LabelX();
            this.cmbLineType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblLineSize = new DevComponents.DotNetBar.LabelX();
            this.cmbLineSize = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblLineColor = new DevComponents.DotNetBar.LabelX();
            this.colorPickerLineColor = new CustomColorPicker();
            this.chkShowCursorDataAndTimeData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cursorFontAndFormat = new WindOINV3.DialogManager.UserControls.Charts.LineChartFontAndFormat();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).BeginInit();
            this.explorerBar1.SuspendLayout();
            this.pnlDisplayPoints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDisplayPointsValue)).BeginInit();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numScrollValue)).BeginInit();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numScrollAmount)).BeginInit();
            this.panelEx3.SuspendLayout();
            this.pnlShowGridLine.SuspendLayout();
            this.xShowGridLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xNumMinorDiv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xNumMajorDiv)).BeginInit();
            this.xShowTickLayoutPanel.SuspendLayout();
            this.panelExCursor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTextIdXAxis)).BeginInit();
            this.panelEx4.SuspendLayout();
            this.SuspendLayout();
            // 
            // explorerBar1
            // 
            this.explorerBar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.explorerBar1.BackColor = System.Drawing.SystemColors.Control;
            this.explorerBar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.explorerBar1.BackStyle.BackColor = System.Drawing.SystemColors.Control;
            this.explorerBar1.BackStyle.BackColor2 = System.Drawing.SystemColors.Control;
            this.explorerBar1.BackStyle.BackColorGradientAngle = 90;
            this.explorerBar1.BackStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.explorerBar1.Controls.Add(this.pnlDisplayPoints);
            this.explorerBar1.Controls.Add(this.panelEx1);
            this.explorerBar1.Controls.Add(this.panelEx2);
            this.explorerBar1.Controls.Add(this.panelEx3);
            this.explorerBar1.Controls.Add(this.panelExCursor);
            this.explorerBar1.Controls.Add(this.panelEx4);
            this.explorerBar1.Cursor = System.Windows.Forms.Cursors.Default;
            this.explorerBar1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.explorerBar1.GroupImages = null;
            this.explorerBar1.Groups.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.expGroupDisplayPt,
            this.expGroupScrollSize,
            this.expGroupDisplayData,
            this.expGroupScale,
            this.expGroupCursor,
            this.expGroupLabel});
            this.explorerBar1.Images = null;
            this.explorerBar1.Location = new System.Drawing.Point(8, 12);
            this.explorerBar1.Name = "explorerBar1";
            this.explorerBar1.Size = new System.Drawing.Size(868, 2050);
            this.explorerBar1.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.MediaGroupBox;
            this.explorerBar1.TabIndex = 0;
            this.explorerBar1.Text = "explorerBar1";
            // 
            // pnlDisplayPoints
            // 
            this.pnlDisplayPoints.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlDisplayPoints.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlDisplayPoints.Controls.Add(this.txtDisplayPointsDevice);
            this.pnlDisplayPoints.Controls.Add(this.btnDisplayPointsDevice);
            this.pnlDisplayPoints.Controls.Add(this.rbDisplayPointsDevice);
            this.pnlDisplayPoints.Controls.Add(this.rbDisplayPointsValue);
            this.pnlDisplayPoints.Controls.Add(this.numDisplayPointsValue);
            this.pnlDisplayPoints.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.pnlDisplayPoints.Location = new System.Drawing.Point(5, 29);
            this.pnlDisplayPoints.Name = "pnlDisplayPoints";
            this.pnlDisplayPoints.Size = new System.Drawing.Size(859, 59);
            // 
            // 
            // 
            this.pnlDisplayPoints.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlDisplayPoints.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.pnlDisplayPoints.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.pnlDisplayPoints.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlDisplayPoints.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlDisplayPoints.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlDisplayPoints.Style.GradientAngle = 90;
            this.pnlDisplayPoints.TabIndex = 0;
            // 
            // txtDisplayPointsDevice
            // 
            // 
            // 
            // 
            this.txtDisplayPointsDevice.Border.Class = "TextBoxBorder";
            this.txtDisplayPointsDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDisplayPointsDevice.Enabled = false;
            this.txtDisplayPointsDevice.Location = new System.Drawing.Point(138, 33);
            this.txtDisplayPointsDevice.Name = "txtDisplayPointsDevice";
            this.txtDisplayPointsDevice.Size = new System.Drawing.Size(200, 21);
            this.txtDisplayPointsDevice.TabIndex = 4;
            // 
            // btnDisplayPointsDevice
            // 
            this.btnDisplayPointsDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDisplayPointsDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnDisplayPointsDevice.Enabled = false;
            this.btnDisplayPointsDevice.Location = new System.Drawing.Point(337, 32);
            this.btnDisplayPointsDevice.Name = "btnDisplayPointsDevice";
            this.btnDisplayPointsDevice.Size = new System.Drawing.Size(20, 21);
            this.btnDisplayPointsDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnDisplayPointsDevice.TabIndex = 5;
            this.btnDisplayPointsDevice.Text = "...";
            this.btnDisplayPointsDevice.ThemeAware = true;
            // 
            // rbDisplayPointsDevice
            // 
            // 
            // 
            // 
            this.rbDisplayPointsDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbDisplayPointsDevice.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbDisplayPointsDevice.Location = new System.Drawing.Point(16, 34);
            this.rbDisplayPointsDevice.Name = "rbDisplayPointsDevice";
            this.rbDisplayPointsDevice.Size = new System.Drawing.Size(121, 18);
            this.rbDisplayPointsDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.rbDisplayPointsDevice.TabIndex = 2;
            this.rbDisplayPointsDevice.TabStop = false;
            this.rbDisplayPointsDevice.Tag = "TXT=WNV_LINECHART_PROPERTIES_GENERAL_DISP_DEVICE_RB_50";
            this.rbDisplayPointsDevice.Text = "Dev&ice Address";
            // 
            // rbDisplayPointsValue
            // 
            // 
            // 
            // 
            this.rbDisplayPointsValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbDisplayPointsValue.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbDisplayPointsValue.Location = new System.Drawing.Point(16, 7);
            this.rbDisplayPointsValue.Name = "rbDisplayPointsValue";
            this.rbDisplayPointsValue.Size = new System.Drawing.Size(110, 18);
            this.rbDisplayPointsValue.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.rbDisplayPointsValue.TabIndex = 1;
            this.rbDisplayPointsValue.TabStop = false;
            this.rbDisplayPointsValue.Tag = "TXT=WNV_LINECHART_PROPERTIES_GENERAL_DISP_VALUE_RB_50";
            this.rbDisplayPointsValue.Text = "V&alue";
            // 
            // numDisplayPointsValue
            // 
            this.numDisplayPointsValue.Location = new System.Drawing.Point(138, 7);
            this.numDisplayPointsValue.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numDisplayPointsValue.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numDisplayPointsValue.Name = "numDisplayPointsValue";
            this.numDisplayPointsValue.Octal = false;
            this.numDisplayPointsValue.Size = new System.Drawing.Size(120, 21);
            this.numDisplayPointsValue.TabIndex = 3;
            this.numDisplayPointsValue.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.txtScrollDevice);
            this.panelEx1.Controls.Add(this.btnScrollDevice);
            this.panelEx1.Controls.Add(this.rbScrollDevice);
            this.panelEx1.Controls.Add(this.rbScrollValue);
            this.panelEx1.Controls.Add(this.numScrollValue);
            this.panelEx1.Location = new System.Drawing.Point(5, 131);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.panelEx1.Size = new System.Drawing.Size(859, 59);
            // 
            // 
            // 
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx1.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 1;
            // 
            // txtScrollDevice
            // 
            // 
            // 
            // 
            this.txtScrollDevice.Border.Class = "TextBoxBorder";
            this.txtScrollDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtScrollDevice.Location = new System.Drawing.Point(157, 33);
            this.txtScrollDevice.Name = "txtScrollDevice";
            this.txtScrollDevice.Size = new System.Drawing.Size(200, 21);
            this.txtScrollDevice.TabIndex = 4;
            // 
            // btnScrollDevice
            // 
            this.btnScrollDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnScrollDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnScrollDevice.Location = new System.Drawing.Point(356, 32);
            this.btnScrollDevice.Name = "btnScrollDevice";
            this.btnScrollDevice.Size = new System.Drawing.Size(20, 21);
            this.btnScrollDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnScrollDevice.TabIndex = 5;
            this.btnScrollDevice.Text = "...";
            this.btnScrollDevice.ThemeAware = true;
            // 
            // rbScrollDevice
            // 
            // 
            // 
            // 
            this.rbScrollDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbScrollDevice.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbScrollDevice.Location = new System.Drawing.Point(16, 34);
            this.rbScrollDevice.Name = "rbScrollDevice";
            this.rbScrollDevice.Size = new System.Drawing.Size(121, 18);
            this.rbScrollDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.rbScrollDevice.TabIndex = 2;
            this.rbScrollDevice.TabStop = false;
            this.rbScrollDevice.Tag = "TXT=WNV_LINECHART_PROPERTIES_GENERAL_SCROLL_DEVICE_RB_50";
            this.rbScrollDevice.Text = "Dev&ice Address";
            // 
            // rbScrollValue
            // 
            // 
            // 
            // 
            this.rbScrollValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbScrollValue.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbScrollValue.Location = new System.Drawing.Point(16, 7);
            this.rbScrollValue.Name = "rbScrollValue";
            this.rbScrollValue.Size = new System.Drawing.Size(110, 18);
            this.rbScrollValue.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.rbScrollValue.TabIndex = 1;
            this.rbScrollValue.TabStop = false;
            this.rbScrollValue.Tag = "TXT=WNV_LINECHART_PROPERTIES_GENERAL_SCROLL_VALUE_RB_50";
            this.rbScrollValue.Text = "Val&ue";
            // 
            // numScrollValue
            // 
            this.numScrollValue.Location = new System.Drawing.Point(157, 7);
            this.numScrollValue.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numScrollValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numScrollValue.Name = "numScrollValue";
            this.numScrollValue.Octal = false;
            this.numScrollValue.Size = new System.Drawing.Size(120, 21);
            this.numScrollValue.TabIndex = 3;
            this.numScrollValue.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx2.Controls.Add(this.lblScrollAmount);
            this.panelEx2.Controls.Add(this.numScrollAmount);
            this.panelEx2.Controls.Add(this.chkScrollNumberDevice);
            this.panelEx2.Controls.Add(this.txtScrollNumberDevice);
            this.panelEx2.Controls.Add(this.btnScrollNumberDevice);
            this.panelEx2.Controls.Add(this.chkDisplaySpecifiedDate);
            this.panelEx2.Controls.Add(this.txtDisplaySpecifiedDate);
            this.panelEx2.Controls.Add(this.btnDisplaySpecifiedDate);
            this.panelEx2.Controls.Add(this.lblStartDate);
            this.panelEx2.Controls.Add(this.txtStartDate);
            this.panelEx2.Controls.Add(this.btnStartDate);
            this.panelEx2.Controls.Add(this.lblSDate);
            this.panelEx2.Controls.Add(this.chkSpecifyPeriod);
            this.panelEx2.Controls.Add(this.txtSpecifyPeriod);
            this.panelEx2.Controls.Add(this.btnSpecifyPeriod);
            this.panelEx2.Controls.Add(this.lblEndDate);
            this.panelEx2.Controls.Add(this.txtEndDate);
            this.panelEx2.Controls.Add(this.btnEndDate);
            this.panelEx2.Controls.Add(this.lblEDate);
            this.panelEx2.Controls.Add(this.chkDisplayDataAtCenter);
            this.panelEx2.Controls.Add(this.txtDisplayDataAtCenter);
            this.panelEx2.Controls.Add(this.btnDisplayDataAtCenter);
            this.panelEx2.Controls.Add(this.lblDateTimeAtCenter);
            this.panelEx2.Controls.Add(this.txtDateTimeAtCenter);
            this.panelEx2.Controls.Add(this.btnDateTimeAtCenter);
            this.panelEx2.Controls.Add(this.lblToDateTimeAtCenter);
            this.panelEx2.Controls.Add(this.chkGraphDisplay);
            this.panelEx2.Controls.Add(this.txtControlDisplayDevice);
            this.panelEx2.Controls.Add(this.btnControlDisplayDevice);
            this.panelEx2.Controls.Add(this.lblRightScrollDevice);
            this.panelEx2.Controls.Add(this.txtRightScrollDevice);
            this.panelEx2.Controls.Add(this.btnRightScrollDevice);
            this.panelEx2.Controls.Add(this.lblLeftScrollDevice);
            this.panelEx2.Controls.Add(this.txtLeftScrollDevice);
            this.panelEx2.Controls.Add(this.btnLeftScrollDevice);
            this.panelEx2.Location = new System.Drawing.Point(5, 233);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(859, 304);
            // 
            // 
            // 
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx2.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 2;
            // 
            // lblScrollAmount
            // 
            this.lblScrollAmount.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblScrollAmount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScrollAmount.Location = new System.Drawing.Point(16, 6);
            this.lblScrollAmount.Name = "lblScrollAmount";
            this.lblScrollAmount.Size = new System.Drawing.Size(140, 21);
            this.lblScrollAmount.TabIndex = 1;
            this.lblScrollAmount.Tag = "TXT=WNV_LINECHART_PROPERTIES_XAXIS_NUMBER_SCROLL_50";
            this.lblScrollAmount.Text = "Nu&mber of Scroll:";
            // 
            // numScrollAmount
            // 
            this.numScrollAmount.Location = new System.Drawing.Point(368, 6);
            this.numScrollAmount.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numScrollAmount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numScrollAmount.Name = "numScrollAmount";
            this.numScrollAmount.Octal = false;
            this.numScrollAmount.Size = new System.Drawing.Size(120, 21);
            this.numScrollAmount.TabIndex = 2;
            this.numScrollAmount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chkScrollNumberDevice
            // 
            // 
            // 
            // 
            this.chkScrollNumberDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkScrollNumberDevice.Checked = true;
            this.chkScrollNumberDevice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkScrollNumberDevice.CheckValue = "Y";
            this.chkScrollNumberDevice.Location = new System.Drawing.Point(32, 33);
            this.chkScrollNumberDevice.Name = "chkScrollNumberDevice";
            this.chkScrollNumberDevice.Size = new System.Drawing.Size(232, 21);
            this.chkScrollNumberDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkScrollNumberDevice.TabIndex = 3;
            this.chkScrollNumberDevice.Tag = "TXT=WNV_LINECHART_PROPERTIES_XAXIS_NUMBER_SPECIFY_POINT_50";
            this.chkScrollNumberDevice.Text = "Specify by &Device Address:";
            // 
            // txtScrollNumberDevice
            // 
            // 
            // 
            // 
            this.txtScrollNumberDevice.Border.Class = "TextBoxBorder";
            this.txtScrollNumberDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtScrollNumberDevice.Location = new System.Drawing.Point(368, 33);
            this.txtScrollNumberDevice.Name = "txtScrollNumberDevice";
            this.txtScrollNumberDevice.Size = new System.Drawing.Size(200, 21);
            this.txtScrollNumberDevice.TabIndex = 4;
            // 
            // btnScrollNumberDevice
            // 
            this.btnScrollNumberDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnScrollNumberDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnScrollNumberDevice.Location = new System.Drawing.Point(567, 32);
            this.btnScrollNumberDevice.Name = "btnScrollNumberDevice";
            this.btnScrollNumberDevice.Size = new System.Drawing.Size(20, 21);
            this.btnScrollNumberDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnScrollNumberDevice.TabIndex = 5;
            this.btnScrollNumberDevice.Text = "...";
            this.btnScrollNumberDevice.ThemeAware = true;
            // 
            // chkDisplaySpecifiedDate
            // 
            // 
            // 
            // 
            this.chkDisplaySpecifiedDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDisplaySpecifiedDate.Checked = true;
            this.chkDisplaySpecifiedDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDisplaySpecifiedDate.CheckValue = "Y";
            this.chkDisplaySpecifiedDate.Location = new System.Drawing.Point(16, 62);
            this.chkDisplaySpecifiedDate.Name = "chkDisplaySpecifiedDate";
            this.chkDisplaySpecifiedDate.Size = new System.Drawing.Size(245, 17);
            this.chkDisplaySpecifiedDate.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkDisplaySpecifiedDate.TabIndex = 6;
            this.chkDisplaySpecifiedDate.Tag = "TXT=WNV_LINECHART_PROPERTIES_XAXIS_DISPLAY_FROM_DATE_50";
            this.chkDisplaySpecifiedDate.Text = "Display data from s&pecified date:";
            // 
            // txtDisplaySpecifiedDate
            // 
            // 
            // 
            // 
            this.txtDisplaySpecifiedDate.Border.Class = "TextBoxBorder";
            this.txtDisplaySpecifiedDate.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDisplaySpecifiedDate.Location = new System.Drawing.Point(368, 60);
            this.txtDisplaySpecifiedDate.Name = "txtDisplaySpecifiedDate";
            this.txtDisplaySpecifiedDate.Size = new System.Drawing.Size(200, 21);
            this.txtDisplaySpecifiedDate.TabIndex = 7;
            // 
            // btnDisplaySpecifiedDate
            // 
            this.btnDisplaySpecifiedDate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDisplaySpecifiedDate.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnDisplaySpecifiedDate.Location = new System.Drawing.Point(567, 59);
            this.btnDisplaySpecifiedDate.Name = "btnDisplaySpecifiedDate";
            this.btnDisplaySpecifiedDate.Size = new System.Drawing.Size(20, 21);
            this.btnDisplaySpecifiedDate.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnDisplaySpecifiedDate.TabIndex = 8;
            this.btnDisplaySpecifiedDate.Text = "...";
            this.btnDisplaySpecifiedDate.ThemeAware = true;
            // 
            // lblStartDate
            // 
            this.lblStartDate.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblStartDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStartDate.Location = new System.Drawing.Point(32, 87);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(129, 21);
            this.lblStartDate.TabIndex = 9;
            this.lblStartDate.Tag = "TXT=WNV_LINECHART_PROPERTIES_XAXIS_DISPLAY_START_DATE_50";
            this.lblStartDate.Text = "Start D&ate:";
            // 
            // txtStartDate
            // 
            // 
            // 
            // 
            this.txtStartDate.Border.Class = "TextBoxBorder";
            this.txtStartDate.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtStartDate.Location = new System.Drawing.Point(368, 87);
            this.txtStartDate.Name = "txtStartDate";
            this.txtStartDate.Size = new System.Drawing.Size(200, 21);
            this.txtStartDate.TabIndex = 10;
            // 
            // btnStartDate
            // 
            this.btnStartDate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStartDate.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnStartDate.Location = new System.Drawing.Point(567, 86);
            this.btnStartDate.Name = "btnStartDate";
            this.btnStartDate.Size = new System.Drawing.Size(20, 21);
            this.btnStartDate.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnStartDate.TabIndex = 11;
            this.btnStartDate.Text = "...";
            this.btnStartDate.ThemeAware = true;
            // 
            // lblSDate
            // 
            this.lblSDate.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblSDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSDate.Location = new System.Drawing.Point(593, 87);
            this.lblSDate.Name = "lblSDate";
            this.lblSDate.Size = new System.Drawing.Size(176, 21);
            this.lblSDate.TabIndex = 86;
            this.lblSDate.Tag = "";
            // 
            // chkSpecifyPeriod
            // 
            // 
            // 
            // 
            this.chkSpecifyPeriod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSpecifyPeriod.Checked = true;
            this.chkSpecifyPeriod.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSpecifyPeriod.CheckValue = "Y";
            this.chkSpecifyPeriod.Location = new System.Drawing.Point(32, 115);
            this.chkSpecifyPeriod.Name = "chkSpecifyPeriod";
            this.chkSpecifyPeriod.Size = new System.Drawing.Size(203, 19);
            this.chkSpecifyPeriod.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkSpecifyPeriod.TabIndex = 12;
            this.chkSpecifyPeriod.Tag = "TXT=WNV_LINECHART_PROPERTIES_XAXIS_DISPLAY_SPECIFY_PERIOD_50";
            this.chkSpecifyPeriod.Text = "Speci&fy the period to display:";
            // 
            // txtSpecifyPeriod
            // 
            // 
            // 
            // 
            this.txtSpecifyPeriod.Border.Class = "TextBoxBorder";
            this.txtSpecifyPeriod.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSpecifyPeriod.Location = new System.Drawing.Point(368, 114);
            this.txtSpecifyPeriod.Name = "txtSpecifyPeriod";
            this.txtSpecifyPeriod.Size = new System.Drawing.Size(200, 21);
            this.txtSpecifyPeriod.TabIndex = 13;
            // 
            // btnSpecifyPeriod
            // 
            this.btnSpecifyPeriod.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSpecifyPeriod.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnSpecifyPeriod.Location = new System.Drawing.Point(567, 113);
            this.btnSpecifyPeriod.Name = "btnSpecifyPeriod";
            this.btnSpecifyPeriod.Size = new System.Drawing.Size(20, 21);
            this.btnSpecifyPeriod.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnSpecifyPeriod.TabIndex = 14;
            this.btnSpecifyPeriod.Text = "...";
            this.btnSpecifyPeriod.ThemeAware = true;
            // 
            // lblEndDate
            // 
            this.lblEndDate.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblEndDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEndDate.Location = new System.Drawing.Point(48, 141);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(129, 21);
            this.lblEndDate.TabIndex = 15;
            this.lblEndDate.Tag = "TXT=WNV_LINECHART_PROPERTIES_XAXIS_DISPLAY_END_DATE_50";
            this.lblEndDate.Text = "&End Date:";
            // 
            // txtEndDate
            // 
            // 
            // 
            // 
            this.txtEndDate.Border.Class = "TextBoxBorder";
            this.txtEndDate.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtEndDate.Location = new System.Drawing.Point(368, 141);
            this.txtEndDate.Name = "txtEndDate";
            this.txtEndDate.Size = new System.Drawing.Size(200, 21);
            this.txtEndDate.TabIndex = 16;
            // 
            // btnEndDate
            // 
            this.btnEndDate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEndDate.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnEndDate.Location = new System.Drawing.Point(567, 140);
            this.btnEndDate.Name = "btnEndDate";
            this.btnEndDate.Size = new System.Drawing.Size(20, 21);
            this.btnEndDate.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnEndDate.TabIndex = 17;
            this.btnEndDate.Text = "...";
            this.btnEndDate.ThemeAware = true;
            // 
            // lblEDate
            // 
            this.lblEDate.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblEDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEDate.Location = new System.Drawing.Point(593, 141);
            this.lblEDate.Name = "lblEDate";
            this.lblEDate.Size = new System.Drawing.Size(176, 21);
            this.lblEDate.TabIndex = 87;
            this.lblEDate.Tag = "";
            // 
            // chkDisplayDataAtCenter
            // 
            // 
            // 
            // 
            this.chkDisplayDataAtCenter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDisplayDataAtCenter.Location = new System.Drawing.Point(16, 169);
            this.chkDisplayDataAtCenter.Name = "chkDisplayDataAtCenter";
            this.chkDisplayDataAtCenter.Size = new System.Drawing.Size(346, 19);
            this.chkDisplayDataAtCenter.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkDisplayDataAtCenter.TabIndex = 18;
            this.chkDisplayDataAtCenter.Tag = "TXT=WNV_LINECHART_PROPERTIES_XAXIS_CENTER_DISPLAY_TO_DATE";
            this.chkDisplayDataAtCenter.Text = "Display data of specified date and time at the &center of chart:";
            // 
            // txtDisplayDataAtCenter
            // 
            // 
            // 
            // 
            this.txtDisplayDataAtCenter.Border.Class = "TextBoxBorder";
            this.txtDisplayDataAtCenter.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDisplayDataAtCenter.Enabled = false;
            this.txtDisplayDataAtCenter.Location = new System.Drawing.Point(368, 168);
            this.txtDisplayDataAtCenter.Name = "txtDisplayDataAtCenter";
            this.txtDisplayDataAtCenter.Size = new System.Drawing.Size(200, 21);
            this.txtDisplayDataAtCenter.TabIndex = 19;
            // 
            // btnDisplayDataAtCenter
            // 
            this.btnDisplayDataAtCenter.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDisplayDataAtCenter.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnDisplayDataAtCenter.Enabled = false;
            this.btnDisplayDataAtCenter.Location = new System.Drawing.Point(567, 167);
            this.btnDisplayDataAtCenter.Name = "btnDisplayDataAtCenter";
            this.btnDisplayDataAtCenter.Size = new System.Drawing.Size(20, 21);
            this.btnDisplayDataAtCenter.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnDisplayDataAtCenter.TabIndex = 20;
            this.btnDisplayDataAtCenter.Text = "...";
            this.btnDisplayDataAtCenter.ThemeAware = true;
            // 
            // lblDateTimeAtCenter
            // 
            this.lblDateTimeAtCenter.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblDateTimeAtCenter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDateTimeAtCenter.Enabled = false;
            this.lblDateTimeAtCenter.Location = new System.Drawing.Point(32, 195);
            this.lblDateTimeAtCenter.Name = "lblDateTimeAtCenter";
            this.lblDateTimeAtCenter.Size = new System.Drawing.Size(215, 21);
            this.lblDateTimeAtCenter.TabIndex = 21;
            this.lblDateTimeAtCenter.Tag = "TXT=WNV_LINECHART_PROPERTIES_XAXIS_CENTER_DATETIME";
            this.lblDateTimeAtCenter.Text = "Date and ti&me at the center:";
            // 
            // txtDateTimeAtCenter
            // 
            // 
            // 
            // 
            this.txtDateTimeAtCenter.Border.Class = "TextBoxBorder";
            this.txtDateTimeAtCenter.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDateTimeAtCenter.Enabled = false;
            this.txtDateTimeAtCenter.Location = new System.Drawing.Point(368, 195);
            this.txtDateTimeAtCenter.Name = "txtDateTimeAtCenter";
            this.txtDateTimeAtCenter.Size = new System.Drawing.Size(200, 21);
            this.txtDateTimeAtCenter.TabIndex = 22;
            // 
            // btnDateTimeAtCenter
            // 
            this.btnDateTimeAtCenter.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDateTimeAtCenter.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnDateTimeAtCenter.Enabled = false;
            this.btnDateTimeAtCenter.Location = new System.Drawing.Point(567, 194);
            this.btnDateTimeAtCenter.Name = "btnDateTimeAtCenter";
            this.btnDateTimeAtCenter.Size = new System.Drawing.Size(20, 21);
            this.btnDateTimeAtCenter.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnDateTimeAtCenter.TabIndex = 23;
            this.btnDateTimeAtCenter.Text = "...";
            this.btnDateTimeAtCenter.ThemeAware = true;
            // 
            // lblToDateTimeAtCenter
            // 
            this.lblToDateTimeAtCenter.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblToDateTimeAtCenter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblToDateTimeAtCenter.Location = new System.Drawing.Point(593, 195);
            this.lblToDateTimeAtCenter.Name = "lblToDateTimeAtCenter";
            this.lblToDateTimeAtCenter.Size = new System.Drawing.Size(176, 21);
            this.lblToDateTimeAtCenter.TabIndex = 83;
            this.lblToDateTimeAtCenter.Tag = "";
            // 
            // chkGraphDisplay
            // 
            // 
            // 
            // 
            this.chkGraphDisplay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkGraphDisplay.Checked = true;
            this.chkGraphDisplay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGraphDisplay.CheckValue = "Y";
            this.chkGraphDisplay.Location = new System.Drawing.Point(16, 223);
            this.chkGraphDisplay.Name = "chkGraphDisplay";
            this.chkGraphDisplay.Size = new System.Drawing.Size(299, 19);
            this.chkGraphDisplay.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkGraphDisplay.TabIndex = 24;
            this.chkGraphDisplay.Tag = "TXT=WNV_LINECHART_PROPERTIES_GENERAL_CONTROL_DISPLAY_CB_50";
            this.chkGraphDisplay.Text = "&Stop updating the display and display the saved data";
            // 
            // txtControlDisplayDevice
            // 
            // 
            // 
            // 
            this.txtControlDisplayDevice.Border.Class = "TextBoxBorder";
            this.txtControlDisplayDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtControlDisplayDevice.Location = new System.Drawing.Point(368, 222);
            this.txtControlDisplayDevice.Name = "txtControlDisplayDevice";
            this.txtControlDisplayDevice.Size = new System.Drawing.Size(200, 21);
            this.txtControlDisplayDevice.TabIndex = 25;
            // 
            // btnControlDisplayDevice
            // 
            this.btnControlDisplayDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnControlDisplayDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnControlDisplayDevice.Location = new System.Drawing.Point(567, 221);
            this.btnControlDisplayDevice.Name = "btnControlDisplayDevice";
            this.btnControlDisplayDevice.Size = new System.Drawing.Size(20, 21);
            this.btnControlDisplayDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnControlDisplayDevice.TabIndex = 26;
            this.btnControlDisplayDevice.Text = "...";
            this.btnControlDisplayDevice.ThemeAware = true;
            // 
            // lblRightScrollDevice
            // 
            this.lblRightScrollDevice.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblRightScrollDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRightScrollDevice.Location = new System.Drawing.Point(32, 249);
            this.lblRightScrollDevice.Name = "lblRightScrollDevice";
            this.lblRightScrollDevice.Size = new System.Drawing.Size(181, 21);
            this.lblRightScrollDevice.TabIndex = 27;
            this.lblRightScrollDevice.Tag = "TXT=WNV_LINECHART_PROPERTIES_GENERAL_RIGHT_SCROLL_DEVICE_LABEL_50";
            this.lblRightScrollDevice.Text = "&Right Scroll Device Address";
            // 
            // txtRightScrollDevice
            // 
            // 
            // 
            // 
            this.txtRightScrollDevice.Border.Class = "TextBoxBorder";
            this.txtRightScrollDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtRightScrollDevice.Location = new System.Drawing.Point(368, 249);
            this.txtRightScrollDevice.Name = "txtRightScrollDevice";
            this.txtRightScrollDevice.Size = new System.Drawing.Size(200, 21);
            this.txtRightScrollDevice.TabIndex = 28;
            // 
            // btnRightScrollDevice
            // 
            this.btnRightScrollDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRightScrollDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnRightScrollDevice.Location = new System.Drawing.Point(567, 248);
            this.btnRightScrollDevice.Name = "btnRightScrollDevice";
            this.btnRightScrollDevice.Size = new System.Drawing.Size(20, 21);
            this.btnRightScrollDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnRightScrollDevice.TabIndex = 29;
            this.btnRightScrollDevice.Text = "...";
            this.btnRightScrollDevice.ThemeAware = true;
            // 
            // lblLeftScrollDevice
            // 
            this.lblLeftScrollDevice.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblLeftScrollDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLeftScrollDevice.Location = new System.Drawing.Point(32, 276);
            this.lblLeftScrollDevice.Name = "lblLeftScrollDevice";
            this.lblLeftScrollDevice.Size = new System.Drawing.Size(181, 21);
            this.lblLeftScrollDevice.TabIndex = 30;
            this.lblLeftScrollDevice.Tag = "TXT=WNV_LINECHART_PROPERTIES_GENERAL_LEFT_SCROLL_DEVICE_LABEL_50";
            this.lblLeftScrollDevice.Text = "Le&ft Scroll Device Address:";
            // 
            // txtLeftScrollDevice
            // 
            // 
            // 
            // 
            this.txtLeftScrollDevice.Border.Class = "TextBoxBorder";
            this.txtLeftScrollDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLeftScrollDevice.Location = new System.Drawing.Point(368, 276);
            this.txtLeftScrollDevice.Name = "txtLeftScrollDevice";
            this.txtLeftScrollDevice.Size = new System.Drawing.Size(200, 21);
            this.txtLeftScrollDevice.TabIndex = 31;
            // 
            // btnLeftScrollDevice
            // 
            this.btnLeftScrollDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLeftScrollDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnLeftScrollDevice.Location = new System.Drawing.Point(567, 275);
            this.btnLeftScrollDevice.Name = "btnLeftScrollDevice";
            this.btnLeftScrollDevice.Size = new System.Drawing.Size(20, 21);
            this.btnLeftScrollDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnLeftScrollDevice.TabIndex = 32;
            this.btnLeftScrollDevice.Text = "...";
            this.btnLeftScrollDevice.ThemeAware = true;
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx3.Controls.Add(this.chkShowTicks);
            this.panelEx3.Controls.Add(this.xLblMajorDiv);
            this.panelEx3.Controls.Add(this.xNumMajorDiv);
            this.panelEx3.Controls.Add(this.xlblMinorDiv);
            this.panelEx3.Controls.Add(this.xNumMinorDiv);
            this.panelEx3.Controls.Add(this.xShowTickLayoutPanel);
            this.panelEx3.Controls.Add(this.lblScaleType);
            this.panelEx3.Controls.Add(this.cmbScaleType);
            this.panelEx3.Controls.Add(this.chkShowDateAndTimeStamp);
            this.panelEx3.Controls.Add(this.lblStampCount);
            this.panelEx3.Controls.Add(this.lblStampCountValue);
            this.panelEx3.Controls.Add(this.dateAndTimeFontAndFormat);
            this.panelEx3.Controls.Add(this.pnlShowGridLine);
            this.panelEx3.Location = new System.Drawing.Point(5, 599);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(859, 565);
            // 
            // 
            // 
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx3.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 3;
            // 
            // chkShowTicks
            // 
            // 
            // 
            // 
            this.chkShowTicks.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkShowTicks.Checked = true;
            this.chkShowTicks.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowTicks.CheckValue = "Y";
            this.chkShowTicks.Location = new System.Drawing.Point(16, 6);
            this.chkShowTicks.Name = "chkShowTicks";
            this.chkShowTicks.Size = new System.Drawing.Size(121, 16);
            this.chkShowTicks.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkShowTicks.TabIndex = 0;
            this.chkShowTicks.Tag = "TXT=WNV_METER_PROPERTIES_SCALE_SHOW_TICKS_50";
            this.chkShowTicks.Text = "Show&Ticks";
            // 
            // xLblMajorDiv
            // 
            this.xLblMajorDiv.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.xLblMajorDiv.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.xLblMajorDiv.Location = new System.Drawing.Point(32, 29);
            this.xLblMajorDiv.Name = "xLblMajorDiv";
            this.xLblMajorDiv.Size = new System.Drawing.Size(138, 19);
            this.xLblMajorDiv.TabIndex = 1;
            this.xLblMajorDiv.Tag = "TXT=WNV_METER_PROPERTIES_SCALE_MAJOR_DIVISION_50";
            this.xLblMajorDiv.Text = "Major Di&vision count:";
            // 
            // xNumMajorDiv
            // 
            // 
            // 
            // 
            this.xNumMajorDiv.BackgroundStyle.Class = "DateTimeInputBackground";
            this.xNumMajorDiv.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.xNumMajorDiv.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.xNumMajorDiv.Location = new System.Drawing.Point(228, 28);
            this.xNumMajorDiv.MaxValue = 20;
            this.xNumMajorDiv.MinValue = 1;
            this.xNumMajorDiv.Name = "xNumMajorDiv";
            this.xNumMajorDiv.ShowUpDown = true;
            this.xNumMajorDiv.Size = new System.Drawing.Size(70, 21);
            this.xNumMajorDiv.TabIndex = 2;
            this.xNumMajorDiv.Value = 1;
            // 
            // xlblMinorDiv
            // 
            this.xlblMinorDiv.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.xlblMinorDiv.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.xlblMinorDiv.Location = new System.Drawing.Point(32, 56);
            this.xlblMinorDiv.Name = "xlblMinorDiv";
            this.xlblMinorDiv.Size = new System.Drawing.Size(138, 19);
            this.xlblMinorDiv.TabIndex = 3;
            this.xlblMinorDiv.Tag = "TXT=WNV_METER_PROPERTIES_SCALE_MINOR_DIVISION_50";
            this.xlblMinorDiv.Text = "Minor Divisio&n count:";
            // 
            // xNumMinorDiv
            // 
            // 
            // 
            // 
            this.xNumMinorDiv.BackgroundStyle.Class = "DateTimeInputBackground";
            this.xNumMinorDiv.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.xNumMinorDiv.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.xNumMinorDiv.Location = new System.Drawing.Point(228, 55);
            this.xNumMinorDiv.MaxValue = 20;
            this.xNumMinorDiv.MinValue = 1;
            this.xNumMinorDiv.Name = "xNumMinorDiv";
            this.xNumMinorDiv.ShowUpDown = true;
            this.xNumMinorDiv.Size = new System.Drawing.Size(70, 21);
            this.xNumMinorDiv.TabIndex = 4;
            this.xNumMinorDiv.Value = 1;
            // 
            // xShowTickLayoutPanel
            // 
            this.xShowTickLayoutPanel.Controls.Add(this.xLblShowTickColor);
            this.xShowTickLayoutPanel.Controls.Add(this.xShowTicksColorPicker);
            this.xShowTickLayoutPanel.Location = new System.Drawing.Point(32, 82);
            this.xShowTickLayoutPanel.Name = "xShowTickLayoutPanel";
            this.xShowTickLayoutPanel.Size = new System.Drawing.Size(316, 24);
            this.xShowTickLayoutPanel.TabIndex = 5;
            // 
            // xLblShowTickColor
            // 
            this.xLblShowTickColor.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.xLblShowTickColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.xLblShowTickColor.Location = new System.Drawing.Point(0, 1);
            this.xLblShowTickColor.Name = "xLblShowTickColor";
            this.xLblShowTickColor.Size = new System.Drawing.Size(75, 19);
            this.xLblShowTickColor.TabIndex = 0;
            this.xLblShowTickColor.Tag = "TXT=WNV_METER_PROPERTIES_SCALE_COLOR_50";
            this.xLblShowTickColor.Text = "&Color:";
            // 
            // xShowTicksColorPicker
            // 
            this.xShowTicksColorPicker.Location = new System.Drawing.Point(196, 0);
            this.xShowTicksColorPicker.Name = "xShowTicksColorPicker";
            this.xShowTicksColorPicker.SelectedColor = System.Drawing.Color.Empty;
            this.xShowTicksColorPicker.ShowNoneBtn = false;
            this.xShowTicksColorPicker.ShowTMCBtn = false;
            this.xShowTicksColorPicker.ShowTransparentBtn = false;
            this.xShowTicksColorPicker.Size = new System.Drawing.Size(66, 24);
            this.xShowTicksColorPicker.TabIndex = 1;
            // 
            // lblScaleType
            // 
            // 
            // 
            // 
            this.lblScaleType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScaleType.Location = new System.Drawing.Point(32, 113);
            this.lblScaleType.Name = "lblScaleType";
            this.lblScaleType.Size = new System.Drawing.Size(95, 19);
            this.lblScaleType.TabIndex = 6;
            this.lblScaleType.Tag = "TXT=WNV_SCALE_TYPE";
            this.lblScaleType.Text = "S&cale Type:";
            // 
            // cmbScaleType
            // 
            this.cmbScaleType.DisplayMember = "Text";
            this.cmbScaleType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbScaleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScaleType.FormattingEnabled = true;
            this.cmbScaleType.ItemHeight = 7;
            this.cmbScaleType.Location = new System.Drawing.Point(228, 112);
            this.cmbScaleType.Name = "cmbScaleType";
            this.cmbScaleType.Size = new System.Drawing.Size(121, 21);
            this.cmbScaleType.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbScaleType.TabIndex = 7;
            // 
            // chkShowDateAndTimeStamp
            // 
            // 
            // 
            // 
            this.chkShowDateAndTimeStamp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkShowDateAndTimeStamp.Checked = true;
            this.chkShowDateAndTimeStamp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowDateAndTimeStamp.CheckValue = "Y";
            this.chkShowDateAndTimeStamp.Location = new System.Drawing.Point(32, 139);
            this.chkShowDateAndTimeStamp.Name = "chkShowDateAndTimeStamp";
            this.chkShowDateAndTimeStamp.Size = new System.Drawing.Size(175, 16);
            this.chkShowDateAndTimeStamp.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkShowDateAndTimeStamp.TabIndex = 8;
            this.chkShowDateAndTimeStamp.Tag = "TXT=WNV_METER_PROPERTIES_SCALE_SHOW_TIME_STAMP";
            this.chkShowDateAndTimeStamp.Text = "&Show Date and Time data";
            // 
            // lblStampCount
            // 
            // 
            // 
            // 
            this.lblStampCount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStampCount.Location = new System.Drawing.Point(48, 162);
            this.lblStampCount.Name = "lblStampCount";
            this.lblStampCount.Size = new System.Drawing.Size(115, 19);
            this.lblStampCount.TabIndex = 9;
            this.lblStampCount.Tag = "TXT=WNV_METER_PROPERTIES_SCALE_STAMP_SPAN";
            this.lblStampCount.Text = "Display &number:";
            // 
            // lblStampCountValue
            // 
            // 
            // 
            // 
            this.lblStampCountValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStampCountValue.Location = new System.Drawing.Point(228, 162);
            this.lblStampCountValue.Name = "lblStampCountValue";
            this.lblStampCountValue.Size = new System.Drawing.Size(70, 19);
            this.lblStampCountValue.TabIndex = 10;
            // 
            // dateAndTimeFontAndFormat
            // 
            this.dateAndTimeFontAndFormat.Location = new System.Drawing.Point(48, 182);
            this.dateAndTimeFontAndFormat.Name = "dateAndTimeFontAndFormat";
            this.dateAndTimeFontAndFormat.Size = new System.Drawing.Size(487, 357);
            this.dateAndTimeFontAndFormat.TabIndex = 11;
            // 
            // pnlShowGridLine
            // 
            this.pnlShowGridLine.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlShowGridLine.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlShowGridLine.Controls.Add(this.chkShowGrid);
            this.pnlShowGridLine.Controls.Add(this.xLblLineType);
            this.pnlShowGridLine.Controls.Add(this.xCmbBxLineType);
            this.pnlShowGridLine.Controls.Add(this.xShowGridLayoutPanel);
            this.pnlShowGridLine.Location = new System.Drawing.Point(32, 489);
            this.pnlShowGridLine.Name = "pnlShowGridLine";
            this.pnlShowGridLine.Size = new System.Drawing.Size(361, 73);
            // 
            // 
            // 
            this.pnlShowGridLine.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlShowGridLine.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.pnlShowGridLine.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.pnlShowGridLine.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlShowGridLine.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlShowGridLine.Style.GradientAngle = 90;
            this.pnlShowGridLine.TabIndex = 12;
            // 
            // chkShowGrid
            // 
            // 
            // 
            // 
            this.chkShowGrid.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkShowGrid.Checked = true;
            this.chkShowGrid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowGrid.CheckValue = "Y";
            this.chkShowGrid.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkShowGrid.Location = new System.Drawing.Point(0, 0);
            this.chkShowGrid.Name = "chkShowGrid";
            this.chkShowGrid.Size = new System.Drawing.Size(142, 16);
            this.chkShowGrid.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkShowGrid.TabIndex = 0;
            this.chkShowGrid.Tag = "TXT=WNV_SHOW_GRIDLINE_50";
            this.chkShowGrid.Text = "Show &Gridline";
            // 
            // xLblLineType
            // 
            // 
            // 
            // 
            this.xLblLineType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.xLblLineType.Location = new System.Drawing.Point(16, 23);
            this.xLblLineType.Name = "xLblLineType";
            this.xLblLineType.Size = new System.Drawing.Size(95, 19);
            this.xLblLineType.TabIndex = 1;
            this.xLblLineType.Tag = "TXT=WNV_LINE_TYPE_X_50";
            this.xLblLineType.Text = "Line Typ&e:";
            // 
            // xCmbBxLineType
            // 
            this.xCmbBxLineType.DisplayMember = "Text";
            this.xCmbBxLineType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.xCmbBxLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xCmbBxLineType.FormattingEnabled = true;
            this.xCmbBxLineType.ItemHeight = 15;
            this.xCmbBxLineType.Location = new System.Drawing.Point(196, 22);
            this.xCmbBxLineType.Name = "xCmbBxLineType";
            this.xCmbBxLineType.Size = new System.Drawing.Size(121, 21);
            this.xCmbBxLineType.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.xCmbBxLineType.TabIndex = 2;
            // 
            // xShowGridLayoutPanel
            // 
            this.xShowGridLayoutPanel.Controls.Add(this.xLblShowGridColor);
            this.xShowGridLayoutPanel.Controls.Add(this.xShowGridColorPicker);
            this.xShowGridLayoutPanel.Location = new System.Drawing.Point(16, 49);
            this.xShowGridLayoutPanel.Name = "xShowGridLayoutPanel";
            this.xShowGridLayoutPanel.Size = new System.Drawing.Size(328, 24);
            this.xShowGridLayoutPanel.TabIndex = 3;
            // 
            // xLblShowGridColor
            // 
            this.xLblShowGridColor.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.xLblShowGridColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.xLblShowGridColor.Location = new System.Drawing.Point(0, 1);
            this.xLblShowGridColor.Name = "xLblShowGridColor";
            this.xLblShowGridColor.Size = new System.Drawing.Size(98, 19);
            this.xLblShowGridColor.TabIndex = 0;
            this.xLblShowGridColor.Tag = "TXT=WNV_SCALE_TAB_SHOW_GRID_COLOR_50";
            this.xLblShowGridColor.Text = "C&olor:";
            // 
            // xShowGridColorPicker
            // 
            this.xShowGridColorPicker.Location = new System.Drawing.Point(180, 0);
            this.xShowGridColorPicker.Name = "xShowTicksColorPicker";
            this.xShowGridColorPicker.SelectedColor = System.Drawing.Color.Empty;
            this.xShowGridColorPicker.ShowNoneBtn = false;
            this.xShowGridColorPicker.ShowTMCBtn = false;
            this.xShowGridColorPicker.ShowTransparentBtn = false;
            this.xShowGridColorPicker.Size = new System.Drawing.Size(66, 24);
            this.xShowGridColorPicker.TabIndex = 1;
            // 
            // panelEx4
            // 
            this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx4.Controls.Add(this.colorPickerXAxis);
            this.panelEx4.Controls.Add(this.txtTextXAxis);
            this.panelEx4.Controls.Add(this.numTextIdXAxis);
            this.panelEx4.Controls.Add(this.btnTextIdXAxis);
            this.panelEx4.Controls.Add(this.cmbFontXAxis);
            this.panelEx4.Controls.Add(this.lblColorXAxis);
            this.panelEx4.Controls.Add(this.lblTextXAxis);
            this.panelEx4.Controls.Add(this.lblTextIdXAxis);
            this.panelEx4.Controls.Add(this.lblFontXAxis);
            this.panelEx4.Controls.Add(this.chkXUseTextManager);
            this.panelEx4.Controls.Add(this.chkXAxis);
            this.panelEx4.Location = new System.Drawing.Point(10, 1310);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(859, 161);
            // 
            // 
            // 
            this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx4.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx4.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelEx4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx4.Style.GradientAngle = 90;
            this.panelEx4.TabIndex = 5;
            // 
            // txtTextXAxis
            // 
            // 
            // 
            // 
            this.txtTextXAxis.Border.Class = "TextBoxBorder";
            this.txtTextXAxis.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTextXAxis.EnableTextEncoding = false;
            this.txtTextXAxis.Location = new System.Drawing.Point(130, 105);
            this.txtTextXAxis.MaxByteLength = ((uint)(0u));
            this.txtTextXAxis.MultilineWithoutEnter = false;
            this.txtTextXAxis.Name = "txtTextXAxis";
            this.txtTextXAxis.Size = new System.Drawing.Size(164, 21);
            this.txtTextXAxis.TabIndex = 9;
            this.txtTextXAxis.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtTextXAxis.TextEncoding")));
            // 
            // numTextIdXAxis
            // 
            // 
            // 
            // 
            this.numTextIdXAxis.BackgroundStyle.Class = "DateTimeInputBackground";
            this.numTextIdXAxis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.numTextIdXAxis.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.numTextIdXAxis.Location = new System.Drawing.Point(130, 78);
            this.numTextIdXAxis.MaxValue = 32000;
            this.numTextIdXAxis.MinValue = 1;
            this.numTextIdXAxis.Name = "numTextIdXAxis";
            this.numTextIdXAxis.ShowUpDown = true;
            this.numTextIdXAxis.Size = new System.Drawing.Size(70, 21);
            this.numTextIdXAxis.TabIndex = 6;
            this.numTextIdXAxis.Value = 1;
            this.numTextIdXAxis.Visible = false;
            // 
            // btnTextIdXAxis
            // 
            this.btnTextIdXAxis.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTextIdXAxis.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnTextIdXAxis.Location = new System.Drawing.Point(199, 77);
            this.btnTextIdXAxis.Name = "btnTextIdXAxis";
            this.btnTextIdXAxis.Size = new System.Drawing.Size(20, 21);
            this.btnTextIdXAxis.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnTextIdXAxis.TabIndex = 7;
            this.btnTextIdXAxis.Text = "...";
            this.btnTextIdXAxis.ThemeAware = true;
            this.btnTextIdXAxis.Visible = false;
            // 
            // cmbFontXAxis
            // 
            this.cmbFontXAxis.DisplayMember = "Text";
            this.cmbFontXAxis.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFontXAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFontXAxis.FormattingEnabled = true;
            this.cmbFontXAxis.ItemHeight = 15;
            this.cmbFontXAxis.Location = new System.Drawing.Point(130, 52);
            this.cmbFontXAxis.Name = "cmbFontXAxis";
            this.cmbFontXAxis.Size = new System.Drawing.Size(131, 21);
            this.cmbFontXAxis.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbFontXAxis.TabIndex = 4;
            // 
            // lblColorXAxis
            // 
            // 
            // 
            // 
            this.lblColorXAxis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblColorXAxis.Location = new System.Drawing.Point(35, 134);
            this.lblColorXAxis.Name = "lblColorXAxis";
            this.lblColorXAxis.Size = new System.Drawing.Size(75, 19);
            this.lblColorXAxis.TabIndex = 10;
            this.lblColorXAxis.Tag = "TXT=WNV_LINE_CHART_LABLETAB_COLORXAXIS_50";
            this.lblColorXAxis.Text = "C&olor:";
            // 
            // lblTextXAxis
            // 
            // 
            // 
            // 
            this.lblTextXAxis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTextXAxis.Location = new System.Drawing.Point(35, 106);
            this.lblTextXAxis.Name = "lblTextXAxis";
            this.lblTextXAxis.Size = new System.Drawing.Size(75, 19);
            this.lblTextXAxis.TabIndex = 8;
            this.lblTextXAxis.Tag = "TXT=WNV_LINE_CHART_LABLETAB_TEXTXAXIS_50";
            this.lblTextXAxis.Text = "Te&xt:";
            // 
            // lblTextIdXAxis
            // 
            // 
            // 
            // 
            this.lblTextIdXAxis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTextIdXAxis.Location = new System.Drawing.Point(35, 79);
            this.lblTextIdXAxis.Name = "lblTextIdXAxis";
            this.lblTextIdXAxis.Size = new System.Drawing.Size(75, 19);
            this.lblTextIdXAxis.TabIndex = 5;
            this.lblTextIdXAxis.Tag = "TXT=WNV_LINE_CHART_LABLETAB_TEXTIDXAXIS_50";
            this.lblTextIdXAxis.Text = "Text &ID:";
            this.lblTextIdXAxis.Visible = false;
            // 
            // lblFontXAxis
            // 
            // 
            // 
            // 
            this.lblFontXAxis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFontXAxis.Location = new System.Drawing.Point(35, 53);
            this.lblFontXAxis.Name = "lblFontXAxis";
            this.lblFontXAxis.Size = new System.Drawing.Size(75, 19);
            this.lblFontXAxis.TabIndex = 3;
            this.lblFontXAxis.Tag = "TXT=WNV_LINE_CHART_LABLETAB_FONTXAXIS_50";
            this.lblFontXAxis.Text = "&Font:";
            // 
            // chkXUseTextManager
            // 
            // 
            // 
            // 
            this.chkXUseTextManager.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkXUseTextManager.Location = new System.Drawing.Point(35, 28);
            this.chkXUseTextManager.Name = "chkXUseTextManager";
            this.chkXUseTextManager.Size = new System.Drawing.Size(203, 19);
            this.chkXUseTextManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkXUseTextManager.TabIndex = 2;
            this.chkXUseTextManager.Tag = "TXT=WNV_LINE_CHART_LABLETAB_USETEXTMANAGER_50";
            this.chkXUseTextManager.Text = "&Use Text Manager";
            // 
            // chkXAxis
            // 
            // 
            // 
            // 
            this.chkXAxis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkXAxis.Checked = true;
            this.chkXAxis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkXAxis.CheckValue = "Y";
            this.chkXAxis.Location = new System.Drawing.Point(16, 6);
            this.chkXAxis.Name = "chkXAxis";
            this.chkXAxis.Size = new System.Drawing.Size(153, 16);
            this.chkXAxis.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkXAxis.TabIndex = 1;
            this.chkXAxis.Tag = "TXT=WNV_LINECHART_PROPERTIES_XAXIS_SHOWXAXIS_50";
            this.chkXAxis.Text = "Show &Label";
            // 
            // expGroupDisplayPt
            // 
            // 
            // 
            // 
            this.expGroupDisplayPt.BackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(223)))), ((int)(((byte)(247)))));
            this.expGroupDisplayPt.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGroupDisplayPt.BackStyle.BorderBottomWidth = 1;
            this.expGroupDisplayPt.BackStyle.BorderColor = System.Drawing.Color.White;
            this.expGroupDisplayPt.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGroupDisplayPt.BackStyle.BorderLeftWidth = 1;
            this.expGroupDisplayPt.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGroupDisplayPt.BackStyle.BorderRightWidth = 1;
            this.expGroupDisplayPt.BackStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGroupDisplayPt.Cursor = System.Windows.Forms.Cursors.Default;
            this.expGroupDisplayPt.Expanded = true;
            this.expGroupDisplayPt.Name = "expGroupDisplayPt";
            this.expGroupDisplayPt.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.MediaGroupBox;
            this.expGroupDisplayPt.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem1});
            this.expGroupDisplayPt.Tag = "TXT=WNV_LINECHART_PROPERTIES_GENERAL_DISPLAY_POINTS_GB_50";
            this.expGroupDisplayPt.Text = "Display Points";
            // 
            // 
            // 
            this.expGroupDisplayPt.TitleHotStyle.BackColor = System.Drawing.Color.White;
            this.expGroupDisplayPt.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(211)))), ((int)(((byte)(247)))));
            this.expGroupDisplayPt.TitleHotStyle.CornerDiameter = 3;
            this.expGroupDisplayPt.TitleHotStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGroupDisplayPt.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGroupDisplayPt.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGroupDisplayPt.TitleHotStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(142)))), ((int)(((byte)(255)))));
            // 
            // 
            // 
            this.expGroupDisplayPt.TitleStyle.BackColor = System.Drawing.Color.White;
            this.expGroupDisplayPt.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(211)))), ((int)(((byte)(247)))));
            this.expGroupDisplayPt.TitleStyle.CornerDiameter = 3;
            this.expGroupDisplayPt.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGroupDisplayPt.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGroupDisplayPt.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGroupDisplayPt.TitleStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = false;
            this.controlContainerItem1.Control = this.pnlDisplayPoints;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            // 
            // expGroupScrollSize
            // 
            // 
            // 
            // 
            this.expGroupScrollSize.BackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(223)))), ((int)(((byte)(247)))));
            this.expGroupScrollSize.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGroupScrollSize.BackStyle.BorderBottomWidth = 1;
            this.expGroupScrollSize.BackStyle.BorderColor = System.Drawing.Color.White;
            this.expGroupScrollSize.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGroupScrollSize.BackStyle.BorderLeftWidth = 1;
            this.expGroupScrollSize.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGroupScrollSize.BackStyle.BorderRightWidth = 1;
            this.expGroupScrollSize.BackStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGroupScrollSize.Cursor = System.Windows.Forms.Cursors.Default;
            this.expGroupScrollSize.Expanded = true;
            this.expGroupScrollSize.Name = "expGroupScrollSize";
            this.expGroupScrollSize.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.MediaGroupBox;
            this.expGroupScrollSize.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem2});
            this.expGroupScrollSize.Tag = "TXT=WNV_LINECHART_PROPERTIES_GENERAL_SCROLL_SIZE_GB_50";
            this.expGroupScrollSize.Text = "Number of automatic scrolls when updating display";
            // 
            // 
            // 
            this.expGroupScrollSize.TitleHotStyle.BackColor = System.Drawing.Color.White;
            this.expGroupScrollSize.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(211)))), ((int)(((byte)(247)))));
            this.expGroupScrollSize.TitleHotStyle.CornerDiameter = 3;
            this.expGroupScrollSize.TitleHotStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGroupScrollSize.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGroupScrollSize.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGroupScrollSize.TitleHotStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(142)))), ((int)(((byte)(255)))));
            // 
            // 
            // 
            this.expGroupScrollSize.TitleStyle.BackColor = System.Drawing.Color.White;
            this.expGroupScrollSize.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(211)))), ((int)(((byte)(247)))));
            this.expGroupScrollSize.TitleStyle.CornerDiameter = 3;
            this.expGroupScrollSize.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGroupScrollSize.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGroupScrollSize.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGroupScrollSize.TitleStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            // 
            // controlContainerItem2
            // 
            this.controlContainerItem2.AllowItemResize = false;
            this.controlContainerItem2.Control = this.panelEx1;
            this.controlContainerItem2.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem2.Name = "controlContainerItem2";
            // 
            // expGroupDisplayData
            // 
            // 
            // 
            // 
            this.expGroupDisplayData.BackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(223)))), ((int)(((byte)(247)))));
            this.expGroupDisplayData.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGroupDisplayData.BackStyle.BorderBottomWidth = 1;
            this.expGroupDisplayData.BackStyle.BorderColor = System.Drawing.Color.White;
            this.expGroupDisplayData.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGroupDisplayData.BackStyle.BorderLeftWidth = 1;
            this.expGroupDisplayData.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGroupDisplayData.BackStyle.BorderRightWidth = 1;
            this.expGroupDisplayData.BackStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGroupDisplayData.Cursor = System.Windows.Forms.Cursors.Default;
            this.expGroupDisplayData.Expanded = true;
            this.expGroupDisplayData.Name = "expGroupDisplayData";
            this.expGroupDisplayData.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.MediaGroupBox;
            this.expGroupDisplayData.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem3});
            this.expGroupDisplayData.Tag = "TXT=WNV_LINECHART_PROPERTIES_GENERAL_SCROLL_GB_50";
            this.expGroupDisplayData.Text = "Display of the saved data";
            // 
            // 
            // 
            this.expGroupDisplayData.TitleHotStyle.BackColor = System.Drawing.Color.White;
            this.expGroupDisplayData.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(211)))), ((int)(((byte)(247)))));
            this.expGroupDisplayData.TitleHotStyle.CornerDiameter = 3;
            this.expGroupDisplayData.TitleHotStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGroupDisplayData.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGroupDisplayData.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGroupDisplayData.TitleHotStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(142)))), ((int)(((byte)(255)))));
            // 
            // 
            // 
            this.expGroupDisplayData.TitleStyle.BackColor = System.Drawing.Color.White;
            this.expGroupDisplayData.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(211)))), ((int)(((byte)(247)))));
            this.expGroupDisplayData.TitleStyle.CornerDiameter = 3;
            this.expGroupDisplayData.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGroupDisplayData.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGroupDisplayData.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGroupDisplayData.TitleStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            // 
            // controlContainerItem3
            // 
            this.controlContainerItem3.AllowItemResize = false;
            this.controlContainerItem3.Control = this.panelEx2;
            this.controlContainerItem3.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem3.Name = "controlContainerItem3";
            // 
            // expGroupScale
            // 
            // 
            // 
            // 
            this.expGroupScale.BackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(223)))), ((int)(((byte)(247)))));
            this.expGroupScale.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGroupScale.BackStyle.BorderBottomWidth = 1;
            this.expGroupScale.BackStyle.BorderColor = System.Drawing.Color.White;
            this.expGroupScale.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGroupScale.BackStyle.BorderLeftWidth = 1;
            this.expGroupScale.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGroupScale.BackStyle.BorderRightWidth = 1;
            this.expGroupScale.BackStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGroupScale.Cursor = System.Windows.Forms.Cursors.Default;
            this.expGroupScale.Expanded = true;
            this.expGroupScale.Name = "expGroupScale";
            this.expGroupScale.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.MediaGroupBox;
            this.expGroupScale.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem4});
            this.expGroupScale.Tag = "TXT=WNV_METER_PROPERTIES_SCALE_TITLE_50";
            this.expGroupScale.Text = "Scale";
            // 
            // 
            // 
            this.expGroupScale.TitleHotStyle.BackColor = System.Drawing.Color.White;
            this.expGroupScale.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(211)))), ((int)(((byte)(247)))));
            this.expGroupScale.TitleHotStyle.CornerDiameter = 3;
            this.expGroupScale.TitleHotStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGroupScale.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGroupScale.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGroupScale.TitleHotStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(142)))), ((int)(((byte)(255)))));
            // 
            // 
            // 
            this.expGroupScale.TitleStyle.BackColor = System.Drawing.Color.White;
            this.expGroupScale.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(211)))), ((int)(((byte)(247)))));
            this.expGroupScale.TitleStyle.CornerDiameter = 3;
            this.expGroupScale.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGroupScale.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGroupScale.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGroupScale.TitleStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            // 
            // controlContainerItem4
            // 
            this.controlContainerItem4.AllowItemResize = false;
            this.controlContainerItem4.Control = this.panelEx3;
            this.controlContainerItem4.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem4.Name = "controlContainerItem4";
            // 
            // expGroupCursor
            // 
            // 
            // 
            // 
            this.expGroupCursor.BackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(223)))), ((int)(((byte)(247)))));
            this.expGroupCursor.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGroupCursor.BackStyle.BorderBottomWidth = 1;
            this.expGroupCursor.BackStyle.BorderColor = System.Drawing.Color.White;
            this.expGroupCursor.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGroupCursor.BackStyle.BorderLeftWidth = 1;
            this.expGroupCursor.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGroupCursor.BackStyle.BorderRightWidth = 1;
            this.expGroupCursor.BackStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGroupCursor.Cursor = System.Windows.Forms.Cursors.Default;
            this.expGroupCursor.Expanded = true;
            this.expGroupCursor.Name = "expGroupCursor";
            this.expGroupCursor.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.MediaGroupBox;
            this.expGroupCursor.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem5});
            this.expGroupCursor.Tag = "TXT=WNV_LINE_CHART_DATEANDTIMETAB_TITLE_50";
            this.expGroupCursor.Text = "Cursor";
            // 
            // 
            // 
            this.expGroupCursor.TitleHotStyle.BackColor = System.Drawing.Color.White;
            this.expGroupCursor.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(211)))), ((int)(((byte)(247)))));
            this.expGroupCursor.TitleHotStyle.CornerDiameter = 3;
            this.expGroupCursor.TitleHotStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGroupCursor.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGroupCursor.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGroupCursor.TitleHotStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(142)))), ((int)(((byte)(255)))));
            // 
            // 
            // 
            this.expGroupCursor.TitleStyle.BackColor = System.Drawing.Color.White;
            this.expGroupCursor.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(211)))), ((int)(((byte)(247)))));
            this.expGroupCursor.TitleStyle.CornerDiameter = 3;
            this.expGroupCursor.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGroupCursor.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGroupCursor.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGroupCursor.TitleStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            // 
            // controlContainerItem5
            // 
            this.controlContainerItem5.AllowItemResize = false;
            this.controlContainerItem5.Control = this.panelExCursor;
            this.controlContainerItem5.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem5.Name = "controlContainerItem5";
            // 
            // colorPickerXAxis
            // 
            this.colorPickerXAxis.Location = new System.Drawing.Point(130, 132);
            this.colorPickerXAxis.Name = "colorPickerXAxis";
            this.colorPickerXAxis.SelectedColor = System.Drawing.Color.Empty;
            this.colorPickerXAxis.ShowNoneBtn = false;
            this.colorPickerXAxis.ShowTMCBtn = false;
            this.colorPickerXAxis.ShowTransparentBtn = false;
            this.colorPickerXAxis.Size = new System.Drawing.Size(66, 24);
            this.colorPickerXAxis.TabIndex = 38;
            // 
            // expGroupLabel
            // 
            // 
            // 
            // 
            this.expGroupLabel.BackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(223)))), ((int)(((byte)(247)))));
            this.expGroupLabel.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGroupLabel.BackStyle.BorderBottomWidth = 1;
            this.expGroupLabel.BackStyle.BorderColor = System.Drawing.Color.White;
            this.expGroupLabel.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGroupLabel.BackStyle.BorderLeftWidth = 1;
            this.expGroupLabel.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.expGroupLabel.BackStyle.BorderRightWidth = 1;
            this.expGroupLabel.BackStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGroupLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.expGroupLabel.Expanded = true;
            this.expGroupLabel.Name = "expGroupLabel";
            this.expGroupLabel.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.MediaGroupBox;
            this.expGroupLabel.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem6});
            this.expGroupLabel.Tag = "TXT=WNV_LINECHART_PROPERTIES_LABEL_PAGE_TITLE_50";
            this.expGroupLabel.Text = "Label";
            // 
            // 
            // 
            this.expGroupLabel.TitleHotStyle.BackColor = System.Drawing.Color.White;
            this.expGroupLabel.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(211)))), ((int)(((byte)(247)))));
            this.expGroupLabel.TitleHotStyle.CornerDiameter = 3;
            this.expGroupLabel.TitleHotStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGroupLabel.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGroupLabel.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGroupLabel.TitleHotStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(142)))), ((int)(((byte)(255)))));
            // 
            // 
            // 
            this.expGroupLabel.TitleStyle.BackColor = System.Drawing.Color.White;
            this.expGroupLabel.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(211)))), ((int)(((byte)(247)))));
            this.expGroupLabel.TitleStyle.CornerDiameter = 3;
            this.expGroupLabel.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.expGroupLabel.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGroupLabel.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.expGroupLabel.TitleStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            // 
            // controlContainerItem6
            // 
            this.controlContainerItem6.AllowItemResize = false;
            this.controlContainerItem6.Control = this.panelEx4;
            this.controlContainerItem6.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem6.Name = "controlContainerItem6";
            // 
            // panelExCursor
            // 
            this.panelExCursor.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExCursor.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelExCursor.Controls.Add(this.chkDisplayCursor);
            this.panelExCursor.Controls.Add(this.chkCursorTouch);
            this.panelExCursor.Controls.Add(this.chkCursorPosition);
            this.panelExCursor.Controls.Add(this.txtCursorDisplayPosition);
            this.panelExCursor.Controls.Add(this.btnCursorDisplayPosition);
            this.panelExCursor.Controls.Add(this.lblCursorPositionData);
            this.panelExCursor.Controls.Add(this.chkStoreNumaricalData);
            this.panelExCursor.Controls.Add(this.txtStoreNumaricalData);
            this.panelExCursor.Controls.Add(this.btnStoreNumaricalData);
            this.panelExCursor.Controls.Add(this.chkStoreDataAndTimeData);
            this.panelExCursor.Controls.Add(this.txtStoreDataAndTimeData);
            this.panelExCursor.Controls.Add(this.btnStoreDataAndTimeData);
            this.panelExCursor.Controls.Add(this.lblCursorType);
            this.panelExCursor.Controls.Add(this.lblLineType);
            this.panelExCursor.Controls.Add(this.cmbLineType);
            this.panelExCursor.Controls.Add(this.lblLineSize);
            this.panelExCursor.Controls.Add(this.cmbLineSize);
            this.panelExCursor.Controls.Add(this.lblLineColor);
            this.panelExCursor.Controls.Add(this.colorPickerLineColor);
            this.panelExCursor.Controls.Add(this.chkShowCursorDataAndTimeData);
            this.panelExCursor.Controls.Add(this.cursorFontAndFormat);
            this.panelExCursor.Location = new System.Drawing.Point(5, 867);
            this.panelExCursor.Name = "panelExCursor";
            this.panelExCursor.Size = new System.Drawing.Size(859, 630);
            // 
            // 
            // 
            this.panelExCursor.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExCursor.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelExCursor.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelExCursor.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelExCursor.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExCursor.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExCursor.Style.GradientAngle = 90;
            this.panelExCursor.TabIndex = 4;
            // 
            // chkDisplayCursor
            // 
            // 
            // 
            // 
            this.chkDisplayCursor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDisplayCursor.Location = new System.Drawing.Point(16, 6);
            this.chkDisplayCursor.Name = "chkDisplayCursor";
            this.chkDisplayCursor.Size = new System.Drawing.Size(140, 17);
            this.chkDisplayCursor.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkDisplayCursor.TabIndex = 0;
            this.chkDisplayCursor.Tag = "TXT=WNV_LINECHART_PROPERTIES_GENERAL_DISPLAY_CURSOR_CB_50";
            this.chkDisplayCursor.Text = "Displa&y cursor";
            // 
            // chkCursorTouch
            // 
            // 
            // 
            // 
            this.chkCursorTouch.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCursorTouch.Location = new System.Drawing.Point(32, 29);
            this.chkCursorTouch.Name = "chkCursorTouch";
            this.chkCursorTouch.Size = new System.Drawing.Size(200, 17);
            this.chkCursorTouch.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkCursorTouch.TabIndex = 1;
            this.chkCursorTouch.Tag = "TXT=WNV_LINE_CHART_CURSOR_TOUCH";
            this.chkCursorTouch.Text = "Control cursor &by touching screen";
            // 
            // chkCursorPosition
            // 
            // 
            // 
            // 
            this.chkCursorPosition.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCursorPosition.Location = new System.Drawing.Point(32, 54);
            this.chkCursorPosition.Name = "chkCursorPosition";
            this.chkCursorPosition.Size = new System.Drawing.Size(324, 17);
            this.chkCursorPosition.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkCursorPosition.TabIndex = 2;
            this.chkCursorPosition.Tag = "TXT=WNV_LINE_CHART_DATEANDTIMETAB_CURSORDISPLAYPOSITION_50";
            this.chkCursorPosition.Text = "Specify &Cursor Display Position by value of Device Address:";
            // 
            // txtCursorDisplayPosition
            // 
            // 
            // 
            // 
            this.txtCursorDisplayPosition.Border.Class = "TextBoxBorder";
            this.txtCursorDisplayPosition.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCursorDisplayPosition.Location = new System.Drawing.Point(362, 52);
            this.txtCursorDisplayPosition.Name = "txtCursorDisplayPosition";
            this.txtCursorDisplayPosition.Size = new System.Drawing.Size(200, 21);
            this.txtCursorDisplayPosition.TabIndex = 3;
            // 
            // btnCursorDisplayPosition
            // 
            this.btnCursorDisplayPosition.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCursorDisplayPosition.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCursorDisplayPosition.Location = new System.Drawing.Point(561, 51);
            this.btnCursorDisplayPosition.Name = "btnCursorDisplayPosition";
            this.btnCursorDisplayPosition.Size = new System.Drawing.Size(20, 21);
            this.btnCursorDisplayPosition.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnCursorDisplayPosition.TabIndex = 4;
            this.btnCursorDisplayPosition.Text = "...";
            this.btnCursorDisplayPosition.ThemeAware = true;
            // 
            // lblCursorPositionData
            // 
            this.lblCursorPositionData.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblCursorPositionData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCursorPositionData.Enabled = false;
            this.lblCursorPositionData.Location = new System.Drawing.Point(32, 79);
            this.lblCursorPositionData.Name = "lblCursorPositionData";
            this.lblCursorPositionData.Size = new System.Drawing.Size(107, 21);
            this.lblCursorPositionData.TabIndex = 5;
            this.lblCursorPositionData.Tag = "TXT=WNV_LINE_CHART_DATEANDTIMETAB_CURSORPOSITIONDATA_50";
            this.lblCursorPositionData.Text = "Cursor Position data";
            // 
            // chkStoreNumaricalData
            // 
            // 
            // 
            // 
            this.chkStoreNumaricalData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkStoreNumaricalData.Location = new System.Drawing.Point(48, 108);
            this.chkStoreNumaricalData.Name = "chkStoreNumaricalData";
            this.chkStoreNumaricalData.Size = new System.Drawing.Size(154, 17);
            this.chkStoreNumaricalData.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkStoreNumaricalData.TabIndex = 6;
            this.chkStoreNumaricalData.Tag = "TXT=WNV_LINE_CHART_DATEANDTIMETAB_STORENUMARICALDATA_50";
            this.chkStoreNumaricalData.Text = "St&ore numerical data:";
            // 
            // txtStoreNumaricalData
            // 
            // 
            // 
            // 
            this.txtStoreNumaricalData.Border.Class = "TextBoxBorder";
            this.txtStoreNumaricalData.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtStoreNumaricalData.Location = new System.Drawing.Point(362, 106);
            this.txtStoreNumaricalData.Name = "txtStoreNumaricalData";
            this.txtStoreNumaricalData.Size = new System.Drawing.Size(200, 21);
            this.txtStoreNumaricalData.TabIndex = 7;
            // 
            // btnStoreNumaricalData
            // 
            this.btnStoreNumaricalData.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStoreNumaricalData.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnStoreNumaricalData.Location = new System.Drawing.Point(561, 105);
            this.btnStoreNumaricalData.Name = "btnStoreNumaricalData";
            this.btnStoreNumaricalData.Size = new System.Drawing.Size(20, 21);
            this.btnStoreNumaricalData.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnStoreNumaricalData.TabIndex = 8;
            this.btnStoreNumaricalData.Text = "...";
            this.btnStoreNumaricalData.ThemeAware = true;
            // 
            // chkStoreDataAndTimeData
            // 
            // 
            // 
            // 
            this.chkStoreDataAndTimeData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkStoreDataAndTimeData.Location = new System.Drawing.Point(48, 135);
            this.chkStoreDataAndTimeData.Name = "chkStoreDataAndTimeData";
            this.chkStoreDataAndTimeData.Size = new System.Drawing.Size(175, 17);
            this.chkStoreDataAndTimeData.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkStoreDataAndTimeData.TabIndex = 9;
            this.chkStoreDataAndTimeData.Tag = "TXT=WNV_LINE_CHART_DATEANDTIMETAB_STOREDATAANDTIMEDATA_50";
            this.chkStoreDataAndTimeData.Text = "Store &data and time data:";
            // 
            // txtStoreDataAndTimeData
            // 
            // 
            // 
            // 
            this.txtStoreDataAndTimeData.Border.Class = "TextBoxBorder";
            this.txtStoreDataAndTimeData.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtStoreDataAndTimeData.Location = new System.Drawing.Point(362, 133);
            this.txtStoreDataAndTimeData.Name = "txtStoreDataAndTimeData";
            this.txtStoreDataAndTimeData.Size = new System.Drawing.Size(200, 21);
            this.txtStoreDataAndTimeData.TabIndex = 10;
            // 
            // btnStoreDataAndTimeData
            // 
            this.btnStoreDataAndTimeData.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStoreDataAndTimeData.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnStoreDataAndTimeData.Location = new System.Drawing.Point(561, 132);
            this.btnStoreDataAndTimeData.Name = "btnStoreDataAndTimeData";
            this.btnStoreDataAndTimeData.Size = new System.Drawing.Size(20, 21);
            this.btnStoreDataAndTimeData.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnStoreDataAndTimeData.TabIndex = 11;
            this.btnStoreDataAndTimeData.Text = "...";
            this.btnStoreDataAndTimeData.ThemeAware = true;
            // 
            // lblCursorType
            // 
            this.lblCursorType.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblCursorType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCursorType.Enabled = false;
            this.lblCursorType.Location = new System.Drawing.Point(32, 160);
            this.lblCursorType.Name = "lblCursorType";
            this.lblCursorType.Size = new System.Drawing.Size(107, 21);
            this.lblCursorType.TabIndex = 12;
            this.lblCursorType.Tag = "TXT=WNV_LINE_CHART_DATEANDTIMETAB_CURSORSTYLE_50";
            this.lblCursorType.Text = "Cursor Style";
            // 
            // lblLineType
            // 
            // 
            // 
            // 
            this.lblLineType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLineType.Location = new System.Drawing.Point(48, 188);
            this.lblLineType.Name = "lblLineType";
            this.lblLineType.Size = new System.Drawing.Size(83, 19);
            this.lblLineType.TabIndex = 13;
            this.lblLineType.Tag = "TXT=WNV_LINE_CHART_DATEANDTIMETAB_LINRTYPE_50";
            this.lblLineType.Text = "&Line Type:";
            // 
            // cmbLineType
            // 
            this.cmbLineType.DisplayMember = "Text";
            this.cmbLineType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineType.FormattingEnabled = true;
            this.cmbLineType.ItemHeight = 15;
            this.cmbLineType.Location = new System.Drawing.Point(166, 187);
            this.cmbLineType.Name = "cmbLineType";
            this.cmbLineType.Size = new System.Drawing.Size(163, 21);
            this.cmbLineType.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbLineType.TabIndex = 14;
            // 
            // lblLineSize
            // 
            // 
            // 
            // 
            this.lblLineSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLineSize.Location = new System.Drawing.Point(48, 215);
            this.lblLineSize.Name = "lblLineSize";
            this.lblLineSize.Size = new System.Drawing.Size(83, 19);
            this.lblLineSize.TabIndex = 15;
            this.lblLineSize.Tag = "TXT=WNV_LINE_CHART_DATEANDTIMETAB_LINSIZE_50";
            this.lblLineSize.Text = "L&ine Size:";
            // 
            // cmbLineSize
            // 
            this.cmbLineSize.DisplayMember = "Text";
            this.cmbLineSize.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLineSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineSize.FormattingEnabled = true;
            this.cmbLineSize.ItemHeight = 15;
            this.cmbLineSize.Location = new System.Drawing.Point(166, 214);
            this.cmbLineSize.Name = "cmbLineSize";
            this.cmbLineSize.Size = new System.Drawing.Size(163, 21);
            this.cmbLineSize.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbLineSize.TabIndex = 16;
            // 
            // lblLineColor
            // 
            // 
            // 
            // 
            this.lblLineColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLineColor.Location = new System.Drawing.Point(48, 242);
            this.lblLineColor.Name = "lblLineColor";
            this.lblLineColor.Size = new System.Drawing.Size(83, 19);
            this.lblLineColor.TabIndex = 17;
            this.lblLineColor.Tag = "TXT=WNV_LINE_CHART_DATEANDTIMETAB_LINECOLOR_50";
            this.lblLineColor.Text = "Line Colo&r:";
            // 
            // colorPickerLineColor
            // 
            this.colorPickerLineColor.Location = new System.Drawing.Point(166, 241);
            this.colorPickerLineColor.Name = "colorPickerLineColor";
            this.colorPickerLineColor.SelectedColor = System.Drawing.Color.Empty;
            this.colorPickerLineColor.ShowNoneBtn = false;
            this.colorPickerLineColor.ShowTMCBtn = false;
            this.colorPickerLineColor.ShowTransparentBtn = false;
            this.colorPickerLineColor.Size = new System.Drawing.Size(95, 22);
            this.colorPickerLineColor.TabIndex = 18;
            // 
            // chkShowCursorDataAndTimeData
            // 
            // 
            // 
            // 
            this.chkShowCursorDataAndTimeData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkShowCursorDataAndTimeData.Location = new System.Drawing.Point(32, 269);
            this.chkShowCursorDataAndTimeData.Name = "chkShowCursorDataAndTimeData";
            this.chkShowCursorDataAndTimeData.Size = new System.Drawing.Size(268, 16);
            this.chkShowCursorDataAndTimeData.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkShowCursorDataAndTimeData.TabIndex = 19;
            this.chkShowCursorDataAndTimeData.Tag = "TXT=WNV_LINE_CHART_DATEANDTIMETAB_SHOWDATEANDTIME_50";
            this.chkShowCursorDataAndTimeData.Text = "&Show da&te and time data at the cursor position";
            // 
            // cursorFontAndFormat
            // 
            this.cursorFontAndFormat.Location = new System.Drawing.Point(48, 291);
            this.cursorFontAndFormat.Name = "cursorFontAndFormat";
            this.cursorFontAndFormat.Size = new System.Drawing.Size(487, 357);
            this.cursorFontAndFormat.TabIndex = 20;
            // 
            // LineChartPropertyXAxisTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.explorerBar1);
            this.Name = "LineChartPropertyXAxisTabPage";
            this.Size = new System.Drawing.Size(932, 2220);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).EndInit();
            this.explorerBar1.ResumeLayout(false);
            this.pnlDisplayPoints.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numDisplayPointsValue)).EndInit();
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numScrollValue)).EndInit();
            this.panelEx2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numScrollAmount)).EndInit();
            this.panelEx3.ResumeLayout(false);
            this.pnlShowGridLine.ResumeLayout(false);
            this.xShowGridLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xNumMinorDiv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xNumMajorDiv)).EndInit();
            this.xShowTickLayoutPanel.ResumeLayout(false);
            this.panelExCursor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numTextIdXAxis)).EndInit();
            this.panelEx4.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		public DevComponents.DotNetBar.ExplorerBar explorerBar1;
        public DevComponents.DotNetBar.PanelEx pnlDisplayPoints;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
        public DevComponents.DotNetBar.Controls.TextBoxX txtDisplayPointsDevice;
        public DevComponents.DotNetBar.ButtonX btnDisplayPointsDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbDisplayPointsDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbDisplayPointsValue;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem2;
        public DevComponents.DotNetBar.Controls.TextBoxX txtScrollDevice;
        public DevComponents.DotNetBar.ButtonX btnScrollDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbScrollDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbScrollValue;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem3;
        public DevComponents.DotNetBar.Controls.TextBoxX txtSpecifyPeriod;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkSpecifyPeriod;
        public DevComponents.DotNetBar.ButtonX btnSpecifyPeriod;
        public DevComponents.DotNetBar.Controls.TextBoxX txtStartDate;
        public DevComponents.DotNetBar.Controls.TextBoxX txtDisplaySpecifiedDate;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkDisplaySpecifiedDate;
        public DevComponents.DotNetBar.ButtonX btnDisplaySpecifiedDate;
        public DevComponents.DotNetBar.Controls.TextBoxX txtEndDate;
        public DevComponents.DotNetBar.LabelX lblStartDate;
        public DevComponents.DotNetBar.ButtonX btnEndDate;
        public DevComponents.DotNetBar.ButtonX btnStartDate;
        public DevComponents.DotNetBar.LabelX lblEndDate;
        public DevComponents.DotNetBar.Controls.TextBoxX txtScrollNumberDevice;
        public DevComponents.DotNetBar.LabelX lblScrollAmount;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkScrollNumberDevice;
        public DevComponents.DotNetBar.ButtonX btnScrollNumberDevice;
        public DevComponents.DotNetBar.LabelX lblToDateTimeAtCenter;
        public DevComponents.DotNetBar.Controls.TextBoxX txtLeftScrollDevice;
        public DevComponents.DotNetBar.Controls.TextBoxX txtRightScrollDevice;
        public DevComponents.DotNetBar.Controls.TextBoxX txtControlDisplayDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkDisplayCursor;
        public DevComponents.DotNetBar.ButtonX btnLeftScrollDevice;
        public DevComponents.DotNetBar.ButtonX btnRightScrollDevice;
        public DevComponents.DotNetBar.LabelX lblLeftScrollDevice;
        public DevComponents.DotNetBar.LabelX lblRightScrollDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkGraphDisplay;
        public DevComponents.DotNetBar.ButtonX btnControlDisplayDevice;
        public WNVNumericUpDownControl numDisplayPointsValue;
        public WNVNumericUpDownControl numScrollValue;
        public WNVNumericUpDownControl numScrollAmount;
        public DevComponents.DotNetBar.PanelEx panelEx3;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkShowDateAndTimeStamp;
        public DevComponents.DotNetBar.LabelX lblStampCount;
        public DevComponents.DotNetBar.LabelX lblStampCountValue;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem4;
        public DevComponents.Editors.IntegerInput xNumMinorDiv;
        public DevComponents.DotNetBar.LabelX xlblMinorDiv;
        public DevComponents.Editors.IntegerInput xNumMajorDiv;
        public DevComponents.DotNetBar.LabelX xLblMajorDiv;
        public System.Windows.Forms.Panel xShowTickLayoutPanel;
        public DevComponents.DotNetBar.LabelX xLblShowTickColor;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkShowTicks;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkShowGrid;
        public DevComponents.DotNetBar.Controls.ComboBoxEx xCmbBxLineType;
        public DevComponents.DotNetBar.LabelX xLblLineType;
        public System.Windows.Forms.Panel xShowGridLayoutPanel;
        public DevComponents.DotNetBar.LabelX xLblShowGridColor;
        private DevComponents.DotNetBar.PanelEx panelEx4;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem5;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkXAxis;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkXUseTextManager;
        public WindOINV3.Global.WNVTextBoxControl txtTextXAxis;
        public DevComponents.Editors.IntegerInput numTextIdXAxis;
        public DevComponents.DotNetBar.ButtonX btnTextIdXAxis;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbFontXAxis;
        public DevComponents.DotNetBar.LabelX lblColorXAxis;
        public DevComponents.DotNetBar.LabelX lblTextXAxis;
        public DevComponents.DotNetBar.LabelX lblTextIdXAxis;
        public DevComponents.DotNetBar.LabelX lblFontXAxis;
        public DevComponents.DotNetBar.LabelX lblScaleType;
        public DevComponents.DotNetBar.ExplorerBarGroupItem expGroupScrollSize;
        public DevComponents.DotNetBar.PanelEx pnlShowGridLine;
        public UserControls.Charts.LineChartFontAndFormat dateAndTimeFontAndFormat;
        public DevComponents.DotNetBar.ExplorerBarGroupItem expGroupDisplayData;
        public DevComponents.DotNetBar.ExplorerBarGroupItem expGroupDisplayPt;
        public DevComponents.DotNetBar.ExplorerBarGroupItem expGroupScale;
        public DevComponents.DotNetBar.ExplorerBarGroupItem expGroupCursor;
        public DevComponents.DotNetBar.LabelX lblSDate;
        public DevComponents.DotNetBar.LabelX lblEDate;
        public CustomColorPicker colorPickerXAxis;
        public CustomColorPicker xShowTicksColorPicker;
        public CustomColorPicker xShowGridColorPicker;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbScaleType;
        public DevComponents.DotNetBar.ExplorerBarGroupItem expGroupLabel;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem6;
        private DevComponents.DotNetBar.PanelEx panelExCursor;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkCursorTouch;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkCursorPosition;
        public DevComponents.DotNetBar.Controls.TextBoxX txtCursorDisplayPosition;
        public DevComponents.DotNetBar.ButtonX btnCursorDisplayPosition;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkDisplayDataAtCenter;
        public DevComponents.DotNetBar.Controls.TextBoxX txtDisplayDataAtCenter;
        public DevComponents.DotNetBar.ButtonX btnDisplayDataAtCenter;
        public DevComponents.DotNetBar.LabelX lblDateTimeAtCenter;
        public DevComponents.DotNetBar.Controls.TextBoxX txtDateTimeAtCenter;
        public DevComponents.DotNetBar.ButtonX btnDateTimeAtCenter;
        public DevComponents.DotNetBar.LabelX lblCursorPositionData;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkStoreNumaricalData;
        public DevComponents.DotNetBar.Controls.TextBoxX txtStoreNumaricalData;
        public DevComponents.DotNetBar.ButtonX btnStoreNumaricalData;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkStoreDataAndTimeData;
        public DevComponents.DotNetBar.Controls.TextBoxX txtStoreDataAndTimeData;
        public DevComponents.DotNetBar.ButtonX btnStoreDataAndTimeData;
        public DevComponents.DotNetBar.LabelX lblCursorType;
        public DevComponents.DotNetBar.LabelX lblLineType;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbLineType;
        public DevComponents.DotNetBar.LabelX lblLineSize;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbLineSize;
        public DevComponents.DotNetBar.LabelX lblLineColor;
        public CustomColorPicker colorPickerLineColor;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkShowCursorDataAndTimeData;
        public UserControls.Charts.LineChartFontAndFormat cursorFontAndFormat;
	}
}
