namespace WindOINV4.Simulator
{
    partial class SimulatorForm
    {
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.PictureBox imageBox;
        private DevComponents.DotNetBar.StyleManager styleManager;
        public DevComponents.DotNetBar.ItemPanel panelMenu;
        private DevComponents.DotNetBar.ItemContainer itemContainerMenu;
        public DevComponents.DotNetBar.ButtonItem btnCapture;
        public DevComponents.DotNetBar.ButtonItem btnScreens;
        public DevComponents.DotNetBar.ButtonItem btnCustom;
        public DevComponents.DotNetBar.ButtonItem btnBatch;
        private DevComponents.DotNetBar.ItemContainer itemContainerScreenNoArrow;
        private DevComponents.DotNetBar.ItemContainer itemContainerScreenNo;
        private DevComponents.DotNetBar.ItemContainer itemContainerArrow;
        public DevComponents.DotNetBar.ButtonItem btnBack;
        public DevComponents.DotNetBar.ButtonItem btnForward;
        private DevComponents.DotNetBar.ItemContainer itemContainerArrow2;
        public DevComponents.DotNetBar.ButtonItem btnFirst;
        public DevComponents.DotNetBar.ButtonItem btnPrevious;
        public DevComponents.DotNetBar.TextBoxItem textBoxScreenNo;
        public DevComponents.DotNetBar.ButtonItem btnNext;
        public DevComponents.DotNetBar.ButtonItem btnLast;
        public DevComponents.DotNetBar.ButtonItem btnReload;
        public DevComponents.DotNetBar.ButtonItem btnSetting;
        public DevComponents.DotNetBar.ButtonItem btnWindLDR;
        private DevComponents.DotNetBar.LabelX lblHideForFocus;
        public System.Windows.Forms.Button btnF1;
        public System.Windows.Forms.Button btnF2;
        public System.Windows.Forms.Button btnF3;
        public System.Windows.Forms.Button btnF4;
        public System.Windows.Forms.Button btnF5;
        public System.Windows.Forms.Button btnF6;
        public System.Windows.Forms.Button btnF12;
        public System.Windows.Forms.Button btnF11;
        public System.Windows.Forms.Button btnF10;
        public System.Windows.Forms.Button btnF9;
        public System.Windows.Forms.Button btnF8;
        public System.Windows.Forms.Button btnF7;
        public DevComponents.DotNetBar.ButtonItem btnScriptDebugger;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageBox = new System.Windows.Forms.PictureBox();
            this.styleManager = new DevComponents.DotNetBar.StyleManager(this.components);
            this.panelMenu = new DevComponents.DotNetBar.ItemPanel();
            this.itemContainerMenu = new DevComponents.DotNetBar.ItemContainer();
            this.btnCapture = new DevComponents.DotNetBar.ButtonItem();
            this.btnScreens = new DevComponents.DotNetBar.ButtonItem();
            this.btnCustom = new DevComponents.DotNetBar.ButtonItem();
            this.btnBatch = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainerScreenNoArrow = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainerScreenNo = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainerArrow = new DevComponents.DotNetBar.ItemContainer();
            this.btnBack = new DevComponents.DotNetBar.ButtonItem();
            this.btnForward = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainerArrow2 = new DevComponents.DotNetBar.ItemContainer();
            this.btnFirst = new DevComponents.DotNetBar.ButtonItem();
            this.btnPrevious = new DevComponents.DotNetBar.ButtonItem();
            this.textBoxScreenNo = new DevComponents.DotNetBar.TextBoxItem();
            this.btnNext = new DevComponents.DotNetBar.ButtonItem();
            this.btnLast = new DevComponents.DotNetBar.ButtonItem();
            this.btnScriptDebugger = new DevComponents.DotNetBar.ButtonItem();
            this.btnReload = new DevComponents.DotNetBar.ButtonItem();
            this.btnSetting = new DevComponents.DotNetBar.ButtonItem();
            this.btnWindLDR = new DevComponents.DotNetBar.ButtonItem();
            this.lblHideForFocus = new DevComponents.DotNetBar.LabelX();
            this.btnF1 = new System.Windows.Forms.Button();
            this.btnF2 = new System.Windows.Forms.Button();
            this.btnF3 = new System.Windows.Forms.Button();
            this.btnF4 = new System.Windows.Forms.Button();
            this.btnF5 = new System.Windows.Forms.Button();
            this.btnF6 = new System.Windows.Forms.Button();
            this.btnF12 = new System.Windows.Forms.Button();
            this.btnF11 = new System.Windows.Forms.Button();
            this.btnF10 = new System.Windows.Forms.Button();
            this.btnF9 = new System.Windows.Forms.Button();
            this.btnF8 = new System.Windows.Forms.Button();
            this.btnF7 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox)).BeginInit();
            this.SuspendLayout();
            // 
            // imageBox
            // 
            this.imageBox.BackColor = System.Drawing.Color.Black;
            this.imageBox.Location = new System.Drawing.Point(0, 28);
            this.imageBox.Name = "imageBox";
            this.imageBox.Size = new System.Drawing.Size(800, 800);
            this.imageBox.TabIndex = 0;
            this.imageBox.TabStop = false;
            // 
            // styleManager
            // 
            this.styleManager.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2007Black;
            this.styleManager.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(255, 163, 26));
            // 
            // panelMenu
            // 
            this.panelMenu.BackgroundStyle.BackColor = System.Drawing.SystemColors.Control;
            this.panelMenu.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelMenu.BackgroundStyle.BorderColor = System.Drawing.Color.DarkGray;
            this.panelMenu.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelMenu.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelMenu.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelMenu.BackgroundStyle.Class = "ItemPanel";
            this.panelMenu.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelMenu.ContainerControlProcessDialogKey = true;
            this.panelMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainerMenu});
            this.panelMenu.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.panelMenu.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.panelMenu.Location = new System.Drawing.Point(0, 0);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(1032, 28);
            this.panelMenu.TabIndex = 1;
            // 
            // itemContainerMenu
            // 
            this.itemContainerMenu.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerMenu.Name = "itemContainerMenu";
            this.itemContainerMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnCapture,
            this.btnScreens,
            this.btnCustom,
            this.btnBatch,
            this.itemContainerScreenNoArrow,
            this.btnScriptDebugger,
            this.btnReload,
            this.btnWindLDR,
            this.btnSetting});
            // 
            // btnCapture
            // 
            this.btnCapture.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCapture.Icon = WindOINV4.Simulator.Properties.Resources.btnCapture_Icon;
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Tag = "TXT=WNV_SIMULATOR_CAPTURE_50";
            this.btnCapture.Text = "Capture";
            this.btnCapture.Click += new System.EventHandler(this.btnCapture_Click);
            // 
            // btnScreens
            // 
            this.btnScreens.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnScreens.Enabled = false;
            this.btnScreens.Image = WindOINV4.Simulator.Properties.Resources.btnScreens_Image;
            this.btnScreens.Name = "btnScreens";
            this.btnScreens.Tag = "TTP=WNV_MONITORS_SCREENS_TOOL_TIP_50;TXT=WNV_SIMULATOR_SCREEN_50;";
            this.btnScreens.Text = "Monitor Screens";
            this.btnScreens.Click += new System.EventHandler(this.btnScreens_Click);
            // 
            // btnCustom
            // 
            this.btnCustom.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCustom.Enabled = false;
            this.btnCustom.Image = WindOINV4.Simulator.Properties.Resources.btnCustom_Image;
            this.btnCustom.Name = "btnCustom";
            this.btnCustom.Tag = "TTP=WNV_MONITORS_CUSTOM_TOOL_TIP_50;TXT=WNV_SIMULATOR_CUSTOM_50";
            this.btnCustom.Text = "Monitor Custom";
            this.btnCustom.Click += new System.EventHandler(this.btnCustom_Click);
            // 
            // btnBatch
            // 
            this.btnBatch.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnBatch.Enabled = false;
            this.btnBatch.Image = WindOINV4.Simulator.Properties.Resources.btnBatch_Image;
            this.btnBatch.Name = "btnBatch";
            this.btnBatch.Tag = "TTP=WNV_MONITORS_BATCH_TOOL_TIP_50;TXT=WNV_SIMULATOR_BATCH_50;";
            this.btnBatch.Text = "Monitor Batch";
            this.btnBatch.Click += new System.EventHandler(this.btnBatch_Click);
            // 
            // itemContainerScreenNoArrow
            // 
            this.itemContainerScreenNoArrow.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerScreenNoArrow.Name = "itemContainerScreenNoArrow";
            this.itemContainerScreenNoArrow.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainerScreenNo});
            // 
            // itemContainerScreenNo
            // 
            this.itemContainerScreenNo.BackgroundStyle.BackColor = System.Drawing.SystemColors.Control;
            this.itemContainerScreenNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerScreenNo.ItemSpacing = 0;
            this.itemContainerScreenNo.Name = "itemContainerScreenNo";
            this.itemContainerScreenNo.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainerArrow,
            this.itemContainerArrow2});
            // 
            // itemContainerArrow
            // 
            this.itemContainerArrow.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerArrow.BeginGroup = true;
            this.itemContainerArrow.ItemSpacing = 0;
            this.itemContainerArrow.Name = "itemContainerArrow";
            this.itemContainerArrow.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnBack,
            this.btnForward});
            // 
            // btnBack
            // 
            this.btnBack.Enabled = false;
            this.btnBack.Image = WindOINV4.Simulator.Properties.Resources.btnBack_Image;
            this.btnBack.Name = "btnBack";
            this.btnBack.Tag = "TTP=WNV_BACK_TIP_50;TXT=WNV_WNV4OPTION_BACK_50";
            this.btnBack.Text = "WNV_WNV4OPTION_BACK_50";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnForward
            // 
            this.btnForward.Enabled = false;
            this.btnForward.Image = WindOINV4.Simulator.Properties.Resources.btnForward_Image;
            this.btnForward.Name = "btnForward";
            this.btnForward.Tag = "TTP=WNV_FORWARD_TIP_50;TXT=WNV_WNV4OPTION_FORWORD_50";
            this.btnForward.Text = "WNV_WNV4OPTION_FORWORD_50";
            this.btnForward.Click += new System.EventHandler(this.btnForward_Click);
            // 
            // itemContainerArrow2
            // 
            this.itemContainerArrow2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerArrow2.BeginGroup = true;
            this.itemContainerArrow2.ItemSpacing = 0;
            this.itemContainerArrow2.Name = "itemContainerArrow2";
            this.itemContainerArrow2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnFirst,
            this.btnPrevious,
            this.textBoxScreenNo,
            this.btnNext,
            this.btnLast});
            // 
            // btnFirst
            // 
            this.btnFirst.Enabled = false;
            this.btnFirst.Icon = WindOINV4.Simulator.Properties.Resources.btnFirst_Icon;
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Tag = "TTP=WNV_FIRST_SCREEN_TIP_50;TXT=WNV_WNV4OPTION_FIRSTSCREEN_50";
            this.btnFirst.Text = "WNV_WNV4OPTION_FIRSTSCREEN_50";
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Enabled = false;
            this.btnPrevious.Icon = WindOINV4.Simulator.Properties.Resources.btnPrevious_Icon;
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Tag = "TTP=WNV_PREVIOUS_SCREEN_TIP_50;TXT=WNV_WNV4OPTION_PREVIOUSSCREEN_50";
            this.btnPrevious.Text = "WNV_WNV4OPTION_PREVIOUSSCREEN_50";
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // textBoxScreenNo
            // 
            this.textBoxScreenNo.Enabled = false;
            this.textBoxScreenNo.MaxLength = 4;
            this.textBoxScreenNo.Name = "textBoxScreenNo";
            this.textBoxScreenNo.Tag = "TTP=WNV_SPECIFIED_SCREEN_TIP_50";
            this.textBoxScreenNo.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.textBoxScreenNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxScreenNo_KeyDown);
            this.textBoxScreenNo.LostFocus += new System.EventHandler(this.textBoxScreenNo_LostFocus);
            this.textBoxScreenNo.GotFocus += new System.EventHandler(this.textBoxScreenNo_GotFocus);
            this.textBoxScreenNo.TextChanged += new System.EventHandler(this.textBoxScreenNo_TextChanged);
            // 
            // btnNext
            // 
            this.btnNext.Enabled = false;
            this.btnNext.Icon = WindOINV4.Simulator.Properties.Resources.btnNext_Icon;
            this.btnNext.Name = "btnNext";
            this.btnNext.Tag = "TTP=WNV_NEXT_SCREEN_TIP_50;TXT=WNV_WNV4OPTION_NEXTSCREEN_50";
            this.btnNext.Text = "WNV_WNV4OPTION_NEXTSCREEN_50";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnLast
            // 
            this.btnLast.Enabled = false;
            this.btnLast.Icon = WindOINV4.Simulator.Properties.Resources.btnLast_Icon;
            this.btnLast.Name = "btnLast";
            this.btnLast.Tag = "TTP=WNV_LAST_SCREEN_TIP_50;TXT=WNV_WNV4OPTION_LASTSCREEN_50";
            this.btnLast.Text = "WNV_WNV4OPTION_LASTSCREEN_50";
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnScriptDebugger
            // 
            this.btnScriptDebugger.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnScriptDebugger.Image = WindOINV4.Simulator.Properties.Resources.ScriptDebugger16;
            this.btnScriptDebugger.Name = "btnScriptDebugger";
            this.btnScriptDebugger.Tag = "TXT=WNV_SCRIPT_DEBUGGER_DIALOG_TITLE_50";
            this.btnScriptDebugger.Text = "Script Debugger";
            this.btnScriptDebugger.Click += new System.EventHandler(this.btnScriptDebugger_Click);
            // 
            // btnReload
            // 
            this.btnReload.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnReload.Icon = WindOINV4.Simulator.Properties.Resources.btnReload_Icon;
            this.btnReload.Name = "btnReload";
            this.btnReload.Tag = "TXT=WNV_SIMULATOR_RELOAD_50";
            this.btnReload.Text = "Reload project data";
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSetting.Image = WindOINV4.Simulator.Properties.Resources.Setting_16;
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Tag = "TXT=WNV_SIMULATOR_SETTING_50";
            this.btnSetting.Text = "Setting";
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // btnWindLDR
            // 
            this.btnWindLDR.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnWindLDR.Enabled = false;
            this.btnWindLDR.Icon = WindOINV4.Simulator.Properties.Resources.Computer_run;
            this.btnWindLDR.Name = "btnWindLDR";
            this.btnWindLDR.Tag = "TXT=WNV_SIMULATOR_WINDLDR_TITLE_50";
            this.btnWindLDR.Text = "WindLDR Simulator";
            this.btnWindLDR.Click += new System.EventHandler(this.btnWindLDR_Click);
            // 
            // lblHideForFocus
            // 
            this.lblHideForFocus.BackColor = System.Drawing.SystemColors.Menu;
            this.lblHideForFocus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblHideForFocus.ForeColor = System.Drawing.SystemColors.Menu;
            this.lblHideForFocus.Location = new System.Drawing.Point(710, 2);
            this.lblHideForFocus.Name = "lblHideForFocus";
            this.lblHideForFocus.Size = new System.Drawing.Size(1, 1);
            this.lblHideForFocus.TabIndex = 99;
            // 
            // btnF1
            // 
            this.btnF1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnF1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnF1.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnF1.ForeColor = System.Drawing.Color.White;
            this.btnF1.Location = new System.Drawing.Point(0, 28);
            this.btnF1.Name = "btnF1";
            this.btnF1.Size = new System.Drawing.Size(80, 45);
            this.btnF1.TabIndex = 2;
            this.btnF1.TabStop = false;
            this.btnF1.Text = "{0}F1";
            this.btnF1.UseVisualStyleBackColor = false;
            this.btnF1.Visible = false;
            // 
            // btnF2
            // 
            this.btnF2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnF2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnF2.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnF2.ForeColor = System.Drawing.Color.White;
            this.btnF2.Location = new System.Drawing.Point(0, 73);
            this.btnF2.Name = "btnF2";
            this.btnF2.Size = new System.Drawing.Size(80, 45);
            this.btnF2.TabIndex = 3;
            this.btnF2.TabStop = false;
            this.btnF2.Text = "{0}F2";
            this.btnF2.UseVisualStyleBackColor = false;
            this.btnF2.Visible = false;
            // 
            // btnF3
            // 
            this.btnF3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnF3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnF3.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnF3.ForeColor = System.Drawing.Color.White;
            this.btnF3.Location = new System.Drawing.Point(0, 118);
            this.btnF3.Name = "btnF3";
            this.btnF3.Size = new System.Drawing.Size(80, 45);
            this.btnF3.TabIndex = 4;
            this.btnF3.TabStop = false;
            this.btnF3.Text = "{0}F3";
            this.btnF3.UseVisualStyleBackColor = false;
            this.btnF3.Visible = false;
            // 
            // btnF4
            // 
            this.btnF4.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnF4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnF4.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnF4.ForeColor = System.Drawing.Color.White;
            this.btnF4.Location = new System.Drawing.Point(0, 163);
            this.btnF4.Name = "btnF4";
            this.btnF4.Size = new System.Drawing.Size(80, 45);
            this.btnF4.TabIndex = 5;
            this.btnF4.TabStop = false;
            this.btnF4.Text = "{0}F4";
            this.btnF4.UseVisualStyleBackColor = false;
            this.btnF4.Visible = false;
            // 
            // btnF5
            // 
            this.btnF5.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnF5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnF5.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnF5.ForeColor = System.Drawing.Color.White;
            this.btnF5.Location = new System.Drawing.Point(0, 208);
            this.btnF5.Name = "btnF5";
            this.btnF5.Size = new System.Drawing.Size(80, 45);
            this.btnF5.TabIndex = 6;
            this.btnF5.TabStop = false;
            this.btnF5.Text = "{0}F5";
            this.btnF5.UseVisualStyleBackColor = false;
            this.btnF5.Visible = false;
            // 
            // btnF6
            // 
            this.btnF6.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnF6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnF6.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnF6.ForeColor = System.Drawing.Color.White;
            this.btnF6.Location = new System.Drawing.Point(0, 253);
            this.btnF6.Name = "btnF6";
            this.btnF6.Size = new System.Drawing.Size(80, 45);
            this.btnF6.TabIndex = 7;
            this.btnF6.TabStop = false;
            this.btnF6.Text = "{0}F6";
            this.btnF6.UseVisualStyleBackColor = false;
            this.btnF6.Visible = false;
            // 
            // btnF12
            // 
            this.btnF12.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnF12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnF12.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnF12.ForeColor = System.Drawing.Color.White;
            this.btnF12.Location = new System.Drawing.Point(560, 253);
            this.btnF12.Name = "btnF12";
            this.btnF12.Size = new System.Drawing.Size(80, 45);
            this.btnF12.TabIndex = 13;
            this.btnF12.Text = "{0}F12";
            this.btnF12.UseVisualStyleBackColor = false;
            this.btnF12.TabStop = false;
            this.btnF12.Visible = false;
            // 
            // btnF11
            // 
            this.btnF11.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnF11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnF11.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnF11.ForeColor = System.Drawing.Color.White;
            this.btnF11.Location = new System.Drawing.Point(560, 208);
            this.btnF11.Name = "btnF11";
            this.btnF11.Size = new System.Drawing.Size(80, 45);
            this.btnF11.TabIndex = 12;
            this.btnF11.Text = "{0}F11";
            this.btnF11.UseVisualStyleBackColor = false;
            this.btnF11.TabStop = false;
            this.btnF11.Visible = false;
            // 
            // btnF10
            // 
            this.btnF10.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnF10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnF10.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnF10.ForeColor = System.Drawing.Color.White;
            this.btnF10.Location = new System.Drawing.Point(560, 163);
            this.btnF10.Name = "btnF10";
            this.btnF10.Size = new System.Drawing.Size(80, 45);
            this.btnF10.TabIndex = 11;
            this.btnF10.TabStop = false;
            this.btnF10.Text = "{0}F10";
            this.btnF10.UseVisualStyleBackColor = false;
            this.btnF10.Visible = false;
            // 
            // btnF9
            // 
            this.btnF9.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnF9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnF9.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnF9.ForeColor = System.Drawing.Color.White;
            this.btnF9.Location = new System.Drawing.Point(560, 118);
            this.btnF9.Name = "btnF9";
            this.btnF9.Size = new System.Drawing.Size(80, 45);
            this.btnF9.TabIndex = 10;
            this.btnF9.TabStop = false;
            this.btnF9.Text = "{0}F9";
            this.btnF9.UseVisualStyleBackColor = false;
            this.btnF9.Visible = false;
            // 
            // btnF8
            // 
            this.btnF8.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnF8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnF8.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnF8.ForeColor = System.Drawing.Color.White;
            this.btnF8.Location = new System.Drawing.Point(560, 73);
            this.btnF8.Name = "btnF8";
            this.btnF8.Size = new System.Drawing.Size(80, 45);
            this.btnF8.TabIndex = 9;
            this.btnF8.TabStop = false;
            this.btnF8.Text = "{0}F8";
            this.btnF8.UseVisualStyleBackColor = false;
            this.btnF8.Visible = false;
            // 
            // btnF7
            // 
            this.btnF7.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnF7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnF7.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnF7.ForeColor = System.Drawing.Color.White;
            this.btnF7.Location = new System.Drawing.Point(560, 28);
            this.btnF7.Name = "btnF7";
            this.btnF7.Size = new System.Drawing.Size(80, 45);
            this.btnF7.TabIndex = 8;
            this.btnF7.TabStop = false;
            this.btnF7.Text = "{0}F7";
            this.btnF7.UseVisualStyleBackColor = false;
            this.btnF7.Visible = false;
            // 
            // SimulatorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.ClientSize = new System.Drawing.Size(832, 828);
            this.Controls.Add(this.btnF12);
            this.Controls.Add(this.btnF11);
            this.Controls.Add(this.btnF10);
            this.Controls.Add(this.btnF9);
            this.Controls.Add(this.btnF8);
            this.Controls.Add(this.btnF7);
            this.Controls.Add(this.btnF6);
            this.Controls.Add(this.btnF5);
            this.Controls.Add(this.btnF4);
            this.Controls.Add(this.btnF3);
            this.Controls.Add(this.btnF2);
            this.Controls.Add(this.btnF1);
            this.Controls.Add(this.lblHideForFocus);
            this.Controls.Add(this.panelMenu);
            this.Controls.Add(this.imageBox);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.Icon = WindOINV4.Simulator.Properties.Resources.Simulator;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(998, 83);
            this.Name = "SimulatorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=WNV_SIMULATOR_FORM_TITLE_50";
            this.Text = "Simulator Screen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SimulatorForm_FormClosing);
            this.Load += new System.EventHandler(this.SimulatorForm_Load);
            this.Shown += new System.EventHandler(this.SimulatorForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.imageBox)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
