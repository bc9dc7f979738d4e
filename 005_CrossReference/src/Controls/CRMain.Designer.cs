namespace CrossReference.Controls
{
    partial class CRMain
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.SplitterOne = new DevComponents.DotNetBar.ExpandableSplitter();
            this.LDRPanel = new DevComponents.DotNetBar.ExpandablePanel();
            this.LDRCRefGrid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.mnuLDRCref = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuProgramName = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRung = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLine = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSymbol = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTag = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataType = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRepeat = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuComment = new System.Windows.Forms.ToolStripMenuItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.WNVPanel = new DevComponents.DotNetBar.ExpandablePanel();
            this.WNVCRefGrid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.mnuWNVCref = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuScreenType = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuScreenNo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPartName = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFBDCref = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuFBDProgramName = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFBDBlockType = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFBDDeviceAddress = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFBDParameter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFBDDataTYpe = new System.Windows.Forms.ToolStripMenuItem();
            this.LDRPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LDRCRefGrid)).BeginInit();
            this.mnuLDRCref.SuspendLayout();
            this.WNVPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WNVCRefGrid)).BeginInit();
            this.mnuWNVCref.SuspendLayout();
            this.mnuFBDCref.SuspendLayout();
            this.SuspendLayout();
            // 
            // SplitterOne
            // 
            this.SplitterOne.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.SplitterOne.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.SplitterOne.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.SplitterOne.Dock = System.Windows.Forms.DockStyle.Top;
            this.SplitterOne.ExpandableControl = this.LDRPanel;
            this.SplitterOne.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.SplitterOne.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.SplitterOne.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SplitterOne.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.SplitterOne.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SplitterOne.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.SplitterOne.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.SplitterOne.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.SplitterOne.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(151)))), ((int)(((byte)(61)))));
            this.SplitterOne.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(184)))), ((int)(((byte)(94)))));
            this.SplitterOne.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.SplitterOne.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.SplitterOne.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.SplitterOne.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.SplitterOne.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SplitterOne.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.SplitterOne.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.SplitterOne.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.SplitterOne.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.SplitterOne.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.SplitterOne.Location = new System.Drawing.Point(0, 139);
            this.SplitterOne.Name = "SplitterOne";
            this.SplitterOne.Size = new System.Drawing.Size(280, 4);
            this.SplitterOne.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.SplitterOne.TabIndex = 1;
            this.SplitterOne.TabStop = false;
            // 
            // LDRPanel
            // 
            this.LDRPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.LDRPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.LDRPanel.Controls.Add(this.LDRCRefGrid);
            this.LDRPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.LDRPanel.ExpandButtonVisible = false;
            this.LDRPanel.Location = new System.Drawing.Point(0, 0);
            this.LDRPanel.Name = "LDRPanel";
            this.LDRPanel.Size = new System.Drawing.Size(280, 139);
            this.LDRPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.LDRPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.LDRPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.LDRPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.LDRPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.LDRPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.LDRPanel.Style.GradientAngle = 90;
            this.LDRPanel.TabIndex = 4;
            this.LDRPanel.Tag = "TXT=WINDLDR_NET_0";
            this.LDRPanel.Text = "WINDLDR_NET_0";
            this.LDRPanel.ThemeAware = true;
            this.LDRPanel.TitleHeight = 18;
            this.LDRPanel.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.LDRPanel.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.LDRPanel.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.LDRPanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.LDRPanel.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.LDRPanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.LDRPanel.TitleStyle.GradientAngle = 90;
            this.LDRPanel.TitleText = "WINDLDR_NET_0";
            // 
            // LDRCRefGrid
            // 
            this.LDRCRefGrid.AllowUserToAddRows = false;
            this.LDRCRefGrid.AllowUserToDeleteRows = false;
            this.LDRCRefGrid.AllowUserToResizeRows = false;
            this.LDRCRefGrid.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.LDRCRefGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.LDRCRefGrid.ContextMenuStrip = this.mnuLDRCref;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.LDRCRefGrid.DefaultCellStyle = dataGridViewCellStyle1;
            this.LDRCRefGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LDRCRefGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.LDRCRefGrid.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.LDRCRefGrid.Location = new System.Drawing.Point(0, 18);
            this.LDRCRefGrid.MultiSelect = false;
            this.LDRCRefGrid.Name = "LDRCRefGrid";
            this.LDRCRefGrid.ReadOnly = true;
            this.LDRCRefGrid.RowHeadersVisible = false;
            this.LDRCRefGrid.RowTemplate.ReadOnly = true;
            this.LDRCRefGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.LDRCRefGrid.Size = new System.Drawing.Size(280, 121);
            this.LDRCRefGrid.TabIndex = 3;
            this.LDRCRefGrid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.LDRCRefGrid_CellMouseClick);
            this.LDRCRefGrid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.LDRCRefGrid_RowEnter);
            this.LDRCRefGrid.DoubleClick += new System.EventHandler(this.LDRCRefGrid_DoubleClick);
            this.LDRCRefGrid.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.LDRCRefGrid_ColumnWidthChanged);
            this.LDRCRefGrid.SelectionChanged += new System.EventHandler(this.LDRCRefGrid_SelectionChanged);
            // 
            // mnuLDRCref
            // 
            this.mnuLDRCref.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuProgramName,
            this.mnuRung,
            this.mnuLine,
            this.mnuSymbol,
            this.mnuTag,
            this.mnuDataType,
            this.mnuRepeat,
            this.mnuComment});
            this.mnuLDRCref.Name = "mnuLDRCref";
            this.mnuLDRCref.Size = new System.Drawing.Size(130, 180);
            // 
            // mnuProgramName
            // 
            this.mnuProgramName.Checked = true;
            this.mnuProgramName.CheckOnClick = true;
            this.mnuProgramName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuProgramName.Name = "mnuProgramName";
            this.mnuProgramName.Size = new System.Drawing.Size(129, 22);
            this.mnuProgramName.Tag = "TXT=MNU_PROGRAM_0";
            this.mnuProgramName.Text = "Program";
            this.mnuProgramName.CheckedChanged += new System.EventHandler(this.mnuProgramName_CheckedChanged);
            // 
            // mnuRung
            // 
            this.mnuRung.Checked = true;
            this.mnuRung.CheckOnClick = true;
            this.mnuRung.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuRung.Name = "mnuRung";
            this.mnuRung.Size = new System.Drawing.Size(129, 22);
            this.mnuRung.Tag = "TXT=MNU_RUNG_0";
            this.mnuRung.Text = "Rung";
            this.mnuRung.CheckedChanged += new System.EventHandler(this.mnuRung_CheckedChanged);
            // 
            // mnuLine
            // 
            this.mnuLine.Checked = true;
            this.mnuLine.CheckOnClick = true;
            this.mnuLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuLine.Name = "mnuLine";
            this.mnuLine.Size = new System.Drawing.Size(129, 22);
            this.mnuLine.Text = "Line";
            this.mnuLine.CheckedChanged += new System.EventHandler(this.mnuLine_CheckedChanged);
            // 
            // mnuSymbol
            // 
            this.mnuSymbol.Checked = true;
            this.mnuSymbol.CheckOnClick = true;
            this.mnuSymbol.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuSymbol.Name = "mnuSymbol";
            this.mnuSymbol.Size = new System.Drawing.Size(129, 22);
            this.mnuSymbol.Text = "Symbol";
            this.mnuSymbol.CheckedChanged += new System.EventHandler(this.mnuSymbol_CheckedChanged);
            // 
            // mnuTag
            // 
            this.mnuTag.Checked = true;
            this.mnuTag.CheckOnClick = true;
            this.mnuTag.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuTag.Name = "mnuTag";
            this.mnuTag.Size = new System.Drawing.Size(129, 22);
            this.mnuTag.Text = "Tag Name";
            this.mnuTag.CheckedChanged += new System.EventHandler(this.mnuTag_CheckedChanged);
            // 
            // mnuDataType
            // 
            this.mnuDataType.Checked = true;
            this.mnuDataType.CheckOnClick = true;
            this.mnuDataType.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuDataType.Name = "mnuDataType";
            this.mnuDataType.Size = new System.Drawing.Size(129, 22);
            this.mnuDataType.Text = "Data Type";
            this.mnuDataType.CheckedChanged += new System.EventHandler(this.mnuDataType_CheckedChanged);
            // 
            // mnuRepeat
            // 
            this.mnuRepeat.Checked = true;
            this.mnuRepeat.CheckOnClick = true;
            this.mnuRepeat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuRepeat.Name = "mnuRepeat";
            this.mnuRepeat.Size = new System.Drawing.Size(129, 22);
            this.mnuRepeat.Text = "Repeat";
            this.mnuRepeat.CheckedChanged += new System.EventHandler(this.mnuRepeat_CheckedChanged);
            // 
            // mnuComment
            // 
            this.mnuComment.Checked = true;
            this.mnuComment.CheckOnClick = true;
            this.mnuComment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuComment.Name = "mnuComment";
            this.mnuComment.Size = new System.Drawing.Size(129, 22);
            this.mnuComment.Text = "Comment";
            this.mnuComment.CheckedChanged += new System.EventHandler(this.mnuComment_CheckedChanged);
            // 
            // labelItem1
            // 
            this.labelItem1.BeginGroup = true;
            this.labelItem1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Stretch = true;
            this.labelItem1.Text = "CrossReference for LDR";
            this.labelItem1.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // WNVPanel
            // 
            this.WNVPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.WNVPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.WNVPanel.Controls.Add(this.WNVCRefGrid);
            this.WNVPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WNVPanel.ExpandButtonVisible = false;
            this.WNVPanel.Location = new System.Drawing.Point(0, 143);
            this.WNVPanel.Name = "WNVPanel";
            this.WNVPanel.Size = new System.Drawing.Size(280, 154);
            this.WNVPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.WNVPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.WNVPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.WNVPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.WNVPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.WNVPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.WNVPanel.Style.GradientAngle = 90;
            this.WNVPanel.TabIndex = 5;
            this.WNVPanel.Tag = "TXT=WINDOI_NV3_0";
            this.WNVPanel.Text = "WINDOI_NV3_0";
            this.WNVPanel.ThemeAware = true;
            this.WNVPanel.TitleHeight = 18;
            this.WNVPanel.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.WNVPanel.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.WNVPanel.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.WNVPanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.Raised;
            this.WNVPanel.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.WNVPanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.WNVPanel.TitleStyle.GradientAngle = 90;
            this.WNVPanel.TitleText = "WINDOI_NV3_0";
            // 
            // WNVCRefGrid
            // 
            this.WNVCRefGrid.AllowUserToAddRows = false;
            this.WNVCRefGrid.AllowUserToDeleteRows = false;
            this.WNVCRefGrid.AllowUserToResizeRows = false;
            this.WNVCRefGrid.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.WNVCRefGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.WNVCRefGrid.ContextMenuStrip = this.mnuWNVCref;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.WNVCRefGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.WNVCRefGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WNVCRefGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.WNVCRefGrid.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.WNVCRefGrid.Location = new System.Drawing.Point(0, 18);
            this.WNVCRefGrid.MultiSelect = false;
            this.WNVCRefGrid.Name = "WNVCRefGrid";
            this.WNVCRefGrid.ReadOnly = true;
            this.WNVCRefGrid.RowHeadersVisible = false;
            this.WNVCRefGrid.RowTemplate.ReadOnly = true;
            this.WNVCRefGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.WNVCRefGrid.Size = new System.Drawing.Size(280, 136);
            this.WNVCRefGrid.TabIndex = 4;
            this.WNVCRefGrid.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.WNVCRefGrid_ColumnWidthChanged);
            // 
            // mnuWNVCref
            // 
            this.mnuWNVCref.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuScreenType,
            this.mnuScreenNo,
            this.mnuPartName});
            this.mnuWNVCref.Name = "mnuWNVCref";
            this.mnuWNVCref.Size = new System.Drawing.Size(139, 70);
            // 
            // mnuScreenType
            // 
            this.mnuScreenType.Checked = true;
            this.mnuScreenType.CheckOnClick = true;
            this.mnuScreenType.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuScreenType.Name = "mnuScreenType";
            this.mnuScreenType.Size = new System.Drawing.Size(138, 22);
            this.mnuScreenType.Text = "Screen Type";
            this.mnuScreenType.CheckedChanged += new System.EventHandler(this.mnuScreenType_CheckedChanged);
            // 
            // mnuScreenNo
            // 
            this.mnuScreenNo.Checked = true;
            this.mnuScreenNo.CheckOnClick = true;
            this.mnuScreenNo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuScreenNo.Name = "mnuScreenNo";
            this.mnuScreenNo.Size = new System.Drawing.Size(138, 22);
            this.mnuScreenNo.Text = "Screen No.";
            this.mnuScreenNo.CheckedChanged += new System.EventHandler(this.mnuScreenNo_CheckedChanged);
            // 
            // mnuPartName
            // 
            this.mnuPartName.Checked = true;
            this.mnuPartName.CheckOnClick = true;
            this.mnuPartName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuPartName.Name = "mnuPartName";
            this.mnuPartName.Size = new System.Drawing.Size(138, 22);
            this.mnuPartName.Text = "Part Name";
            this.mnuPartName.CheckedChanged += new System.EventHandler(this.mnuPartName_CheckedChanged);
            // 
            // mnuFBDCref
            // 
            this.mnuFBDCref.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFBDProgramName,
            this.mnuFBDBlockType,
            this.mnuFBDDeviceAddress,
            this.mnuFBDParameter,
            this.mnuFBDDataTYpe});
            this.mnuFBDCref.Name = "mnuLDRCref";
            this.mnuFBDCref.Size = new System.Drawing.Size(155, 136);
            // 
            // mnuFBDProgramName
            // 
            this.mnuFBDProgramName.Checked = true;
            this.mnuFBDProgramName.CheckOnClick = true;
            this.mnuFBDProgramName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuFBDProgramName.Name = "mnuFBDProgramName";
            this.mnuFBDProgramName.Size = new System.Drawing.Size(154, 22);
            this.mnuFBDProgramName.Tag = "TXT=MNU_PROGRAM_0";
            this.mnuFBDProgramName.Text = "Program";
            this.mnuFBDProgramName.Visible = false;
            this.mnuFBDProgramName.CheckedChanged += new System.EventHandler(this.mnuFBDProgramName_CheckedChanged);
            // 
            // mnuFBDBlockType
            // 
            this.mnuFBDBlockType.Checked = true;
            this.mnuFBDBlockType.CheckOnClick = true;
            this.mnuFBDBlockType.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuFBDBlockType.Name = "mnuFBDBlockType";
            this.mnuFBDBlockType.Size = new System.Drawing.Size(154, 22);
            this.mnuFBDBlockType.Text = "Block Type";
            this.mnuFBDBlockType.CheckedChanged += new System.EventHandler(this.mnuFBDBlockType_CheckedChanged);
            // 
            // mnuFBDDeviceAddress
            // 
            this.mnuFBDDeviceAddress.Checked = true;
            this.mnuFBDDeviceAddress.CheckOnClick = true;
            this.mnuFBDDeviceAddress.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuFBDDeviceAddress.Name = "mnuFBDDeviceAddress";
            this.mnuFBDDeviceAddress.Size = new System.Drawing.Size(154, 22);
            this.mnuFBDDeviceAddress.Text = "Device Address";
            this.mnuFBDDeviceAddress.CheckedChanged += new System.EventHandler(this.mnuFBDDeviceAddress_CheckedChanged);
            // 
            // mnuFBDParameter
            // 
            this.mnuFBDParameter.Checked = true;
            this.mnuFBDParameter.CheckOnClick = true;
            this.mnuFBDParameter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuFBDParameter.Name = "mnuFBDParameter";
            this.mnuFBDParameter.Size = new System.Drawing.Size(154, 22);
            this.mnuFBDParameter.Text = "Parameter";
            this.mnuFBDParameter.CheckedChanged += new System.EventHandler(this.mnuFBDParameter_CheckedChanged);
            // 
            // mnuFBDDataTYpe
            // 
            this.mnuFBDDataTYpe.Checked = true;
            this.mnuFBDDataTYpe.CheckOnClick = true;
            this.mnuFBDDataTYpe.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuFBDDataTYpe.Name = "mnuFBDDataTYpe";
            this.mnuFBDDataTYpe.Size = new System.Drawing.Size(154, 22);
            this.mnuFBDDataTYpe.Text = "Data Type";
            this.mnuFBDDataTYpe.CheckedChanged += new System.EventHandler(this.mnuFBDDataTYpe_CheckedChanged);
            // 
            // CRMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.WNVPanel);
            this.Controls.Add(this.SplitterOne);
            this.Controls.Add(this.LDRPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CRMain";
            this.Size = new System.Drawing.Size(280, 297);
            this.LDRPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LDRCRefGrid)).EndInit();
            this.mnuLDRCref.ResumeLayout(false);
            this.WNVPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.WNVCRefGrid)).EndInit();
            this.mnuWNVCref.ResumeLayout(false);
            this.mnuFBDCref.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private DevComponents.DotNetBar.ExpandableSplitter SplitterOne;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.Controls.DataGridViewX LDRCRefGrid;
        private DevComponents.DotNetBar.Controls.DataGridViewX WNVCRefGrid;
        private System.Windows.Forms.ContextMenuStrip mnuLDRCref;
        private System.Windows.Forms.ContextMenuStrip mnuWNVCref;     
        private System.Windows.Forms.ToolStripMenuItem mnuScreenType;
        private System.Windows.Forms.ToolStripMenuItem mnuProgramName;
        private System.Windows.Forms.ToolStripMenuItem mnuRung;
        private System.Windows.Forms.ToolStripMenuItem mnuLine;
        private System.Windows.Forms.ToolStripMenuItem mnuSymbol;
        private System.Windows.Forms.ToolStripMenuItem mnuTag;
        private System.Windows.Forms.ToolStripMenuItem mnuDataType;
        private System.Windows.Forms.ToolStripMenuItem mnuRepeat;
        private System.Windows.Forms.ToolStripMenuItem mnuComment;
        private System.Windows.Forms.ToolStripMenuItem mnuScreenNo;
        private System.Windows.Forms.ToolStripMenuItem mnuPartName;  
        public DevComponents.DotNetBar.ExpandablePanel LDRPanel;
        public DevComponents.DotNetBar.ExpandablePanel WNVPanel;
        private System.Windows.Forms.ContextMenuStrip mnuFBDCref;
        private System.Windows.Forms.ToolStripMenuItem mnuFBDProgramName;
        private System.Windows.Forms.ToolStripMenuItem mnuFBDBlockType;
        private System.Windows.Forms.ToolStripMenuItem mnuFBDDataTYpe;
        private System.Windows.Forms.ToolStripMenuItem mnuFBDParameter;
        private System.Windows.Forms.ToolStripMenuItem mnuFBDDeviceAddress;

    }
}
