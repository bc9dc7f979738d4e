using WindOINV3.Global;
namespace WindOINV3.DialogManager
{
    public partial class WindOINV3Option
    {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WindOINV3Option));
            this.chartTypes = new DevComponents.DotNetBar.ItemPanel();
            this.btnGeneral = new DevComponents.DotNetBar.ButtonItem();
            this.btnDefaultPreferences = new DevComponents.DotNetBar.ButtonItem();
            this.btnSave = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem5 = new DevComponents.DotNetBar.LabelItem();
            this.btnCustomize = new DevComponents.DotNetBar.ButtonItem();
            this.btnResources = new DevComponents.DotNetBar.ButtonItem();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.tbcMain = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.GeneralPanel = new DevComponents.DotNetBar.ItemPanel();
            this.chkEnableEmailAddressValidation = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblEmailErrorCheck = new DevComponents.DotNetBar.LabelX();
            this.numIncrementAddress = new DevComponents.Editors.IntegerInput();
            this.btnWorkSpaceSetup = new DevComponents.DotNetBar.ButtonX();
            this.chkHG1BCompatibility = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkCompatibilty = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblCompatibleOption = new DevComponents.DotNetBar.LabelX();
            this.lblConfigurationItems = new DevComponents.DotNetBar.LabelX();
            this.lblWorkSpace = new DevComponents.DotNetBar.LabelX();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rbDashSymbol = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbDotSymbol = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblBitNumberSymbol = new DevComponents.DotNetBar.LabelX();
            this.chkAutoIME = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkEnableTextAutoSize = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkEnableIncrementAddress = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblEditing = new DevComponents.DotNetBar.LabelX();
            this.lblGeneralMain = new DevComponents.DotNetBar.LabelItem();
            this.tabGeneral = new DevComponents.DotNetBar.TabItem(this.components);
            this.comboItem14 = new DevComponents.Editors.ComboItem();
            this.comboItem15 = new DevComponents.Editors.ComboItem();
            this.comboItem16 = new DevComponents.Editors.ComboItem();
            this.comboItem17 = new DevComponents.Editors.ComboItem();
            this.comboItem12 = new DevComponents.Editors.ComboItem();
            this.comboItem18 = new DevComponents.Editors.ComboItem();
            this.comboItem13 = new DevComponents.Editors.ComboItem();
            this.checkBoxFBDShowTag = new DevComponents.DotNetBar.CheckBoxItem();
            this.labelItem13 = new DevComponents.DotNetBar.LabelItem();
            this.checkBoxFbdShowComment = new DevComponents.DotNetBar.CheckBoxItem();
            this.controlContainerItem44 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem47 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem46 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem10 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem48 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem12 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem49 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem25 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem51 = new DevComponents.DotNetBar.ControlContainerItem();
            this.chkShowRungComment = new DevComponents.DotNetBar.CheckBoxItem();
            this.chkShowRung = new DevComponents.DotNetBar.CheckBoxItem();
            this.chkShowRungSeparator = new DevComponents.DotNetBar.CheckBoxItem();
            this.chkShowMnemonics = new DevComponents.DotNetBar.CheckBoxItem();
            this.chkFixNoColumns = new DevComponents.DotNetBar.CheckBoxItem();
            this.labelItem8 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem8 = new DevComponents.DotNetBar.ControlContainerItem();
            this.lblLadderColumnRange = new DevComponents.DotNetBar.LabelItem();
            this.chkShowRungContinuously = new DevComponents.DotNetBar.CheckBoxItem();
            this.lblColorSelection = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem37 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem9 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem38 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem14 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem39 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem15 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem40 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem12 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem41 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem19 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem42 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem20 = new DevComponents.DotNetBar.ControlContainerItem();
            this.chkShowRungName = new DevComponents.DotNetBar.CheckBoxItem();
            this.chkShowAllocationNumber = new DevComponents.DotNetBar.CheckBoxItem();
            this.controlContainerItem21 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.lblCoilHeightRange = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem22 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem2 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem16 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem24 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem6 = new DevComponents.DotNetBar.ControlContainerItem();
            this.lblLineWidthRange = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem26 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem7 = new DevComponents.DotNetBar.ControlContainerItem();
            this.lblTagCommentLineRange = new DevComponents.DotNetBar.LabelItem();
            this.labelItem14 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem31 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem23 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem36 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem25 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem32 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem27 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem35 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem28 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem33 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem29 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem34 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem30 = new DevComponents.DotNetBar.ControlContainerItem();
            this.chkHideTagEditorColumn = new DevComponents.DotNetBar.CheckBoxItem();
            this.chkDisableIME = new DevComponents.DotNetBar.CheckBoxItem();
            this.chkHostNameValidation = new DevComponents.DotNetBar.CheckBoxItem();
            this.chkEmailValidation = new DevComponents.DotNetBar.CheckBoxItem();
            this.controlContainerItem43 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer36 = new DevComponents.DotNetBar.ItemContainer();
            this.lblResourcesMain = new DevComponents.DotNetBar.LabelItem();
            this.labelItem28 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem16 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem30 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem17 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem32 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem18 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer29 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem23 = new DevComponents.DotNetBar.LabelItem();
            this.cboCommands = new DevComponents.DotNetBar.ComboBoxItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.comboItem7 = new DevComponents.Editors.ComboItem();
            this.comboItem19 = new DevComponents.Editors.ComboItem();
            this.comboItem20 = new DevComponents.Editors.ComboItem();
            this.commandDetailsContainer = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer30 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem10 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem11 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer31 = new DevComponents.DotNetBar.ItemContainer();
            this.lblCustomizeQuickAccess = new DevComponents.DotNetBar.LabelItem();
            this.QATPanelContainer = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer32 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem13 = new DevComponents.DotNetBar.ControlContainerItem();
            this.lblSaveMain = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer14 = new DevComponents.DotNetBar.ItemContainer();
            this.chkAutomaticFileSave = new DevComponents.DotNetBar.CheckBoxItem();
            this.controlContainerItem3 = new DevComponents.DotNetBar.ControlContainerItem();
            this.lblMinutes = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer11 = new DevComponents.DotNetBar.ItemContainer();
            this.lblBackupFileLocation = new DevComponents.DotNetBar.LabelItem();
            this.txtBackupFileLocation = new DevComponents.DotNetBar.TextBoxItem();
            this.controlContainerItem4 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer8 = new DevComponents.DotNetBar.ItemContainer();
            this.lblDefaultFileLocation = new DevComponents.DotNetBar.LabelItem();
            this.txtDefaultFileLocation = new DevComponents.DotNetBar.TextBoxItem();
            this.controlContainerItem5 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer7 = new DevComponents.DotNetBar.ItemContainer();
            this.lblFBDPreferencesMain = new DevComponents.DotNetBar.LabelItem();
            this.lblLadderPreferencesMain = new DevComponents.DotNetBar.LabelItem();
            this.lblCustomizeMain = new DevComponents.DotNetBar.LabelItem();
            ((System.ComponentModel.ISupportInitialize)(this.tbcMain)).BeginInit();
            this.tbcMain.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.GeneralPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIncrementAddress)).BeginInit();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // chartTypes
            // 
            this.chartTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.chartTypes.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.chartTypes.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.chartTypes.BackgroundStyle.BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.chartTypes.BackgroundStyle.BorderBottomWidth = 1;
            this.chartTypes.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.chartTypes.BackgroundStyle.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.chartTypes.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.chartTypes.BackgroundStyle.BorderLeftWidth = 1;
            this.chartTypes.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.chartTypes.BackgroundStyle.BorderRightWidth = 1;
            this.chartTypes.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.chartTypes.BackgroundStyle.BorderTopWidth = 1;
            this.chartTypes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chartTypes.BackgroundStyle.PaddingBottom = 1;
            this.chartTypes.BackgroundStyle.PaddingLeft = 1;
            this.chartTypes.BackgroundStyle.PaddingRight = 1;
            this.chartTypes.BackgroundStyle.PaddingTop = 1;
            this.chartTypes.ContainerControlProcessDialogKey = true;
            this.chartTypes.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chartTypes.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnGeneral,
            this.btnDefaultPreferences,
            this.btnSave,
            this.labelItem5,
            this.btnCustomize,
            this.btnResources});
            this.chartTypes.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.chartTypes.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.chartTypes.Location = new System.Drawing.Point(0, 0);
            this.chartTypes.Name = "chartTypes";
            this.chartTypes.Size = new System.Drawing.Size(155, 568);
            this.chartTypes.TabIndex = 2;
            this.chartTypes.Text = "Customize";
            // 
            // btnGeneral
            // 
            this.btnGeneral.Checked = true;
            this.btnGeneral.ImagePaddingHorizontal = 6;
            this.btnGeneral.Name = "btnGeneral";
            this.btnGeneral.OptionGroup = "charts";
            this.btnGeneral.Tag = "TXT=WNV_SCREEN_PROPERTY_GENERAL_TAB_50";
            this.btnGeneral.Text = "General";
            // 
            // btnDefaultPreferences
            // 
            this.btnDefaultPreferences.ImagePaddingHorizontal = 6;
            this.btnDefaultPreferences.Name = "btnDefaultPreferences";
            this.btnDefaultPreferences.OptionGroup = "charts";
            this.btnDefaultPreferences.Tag = "TXT=WNV_TXT_COMMON_DEFAULT_PREFERENCES";
            this.btnDefaultPreferences.Text = "Default Preferences";
            // 
            // btnSave
            // 
            this.btnSave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSave.Name = "btnSave";
            this.btnSave.OptionGroup = "charts";
            this.btnSave.Tag = "TXT=SAVE_1;";
            this.btnSave.Text = "Save";
            // 
            // labelItem5
            // 
            this.labelItem5.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem5.DividerStyle = true;
            this.labelItem5.Name = "labelItem5";
            // 
            // btnCustomize
            // 
            this.btnCustomize.Name = "btnCustomize";
            this.btnCustomize.Tag = "TXT=CUSTOMIZE_0;";
            this.btnCustomize.Text = "Quick Access Toolbar";
            // 
            // btnResources
            // 
            this.btnResources.Name = "btnResources";
            this.btnResources.Tag = "TXT=RESOURCES_0;";
            this.btnResources.Text = "Resources";
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnOk.Location = new System.Drawing.Point(736, 576);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOk.TabIndex = 0;
            this.btnOk.Tag = "TXT=WNV_OK_50";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(822, 576);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // tbcMain
            // 
            this.tbcMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcMain.BackColor = System.Drawing.SystemColors.ControlDark;
            this.tbcMain.CanReorderTabs = false;
            this.tbcMain.ColorScheme.TabItemBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(230)))), ((int)(((byte)(249))))), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(220)))), ((int)(((byte)(248))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(208)))), ((int)(((byte)(245))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(229)))), ((int)(((byte)(247))))), 1F)});
            this.tbcMain.ColorScheme.TabItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.tbcMain.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(253)))), ((int)(((byte)(235))))), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(236)))), ((int)(((byte)(168))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(218)))), ((int)(((byte)(89))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(141))))), 1F)});
            this.tbcMain.ColorScheme.TabItemSelectedBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.White, 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254))))), 1F)});
            this.tbcMain.ColorScheme.TabItemSelectedBorder = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.tbcMain.ColorScheme.TabPanelBorder = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.tbcMain.Controls.Add(this.tabControlPanel1);
            this.tbcMain.Location = new System.Drawing.Point(155, 0);
            this.tbcMain.Name = "tbcMain";
            this.tbcMain.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tbcMain.SelectedTabIndex = 0;
            this.tbcMain.Size = new System.Drawing.Size(778, 568);
            this.tbcMain.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Document;
            this.tbcMain.TabIndex = 7;
            this.tbcMain.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tbcMain.Tabs.Add(this.tabGeneral);
            this.tbcMain.TabsVisible = false;
            this.tbcMain.Text = "tabControl1";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.AutoScroll = true;
            this.tabControlPanel1.Controls.Add(this.GeneralPanel);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 0);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(778, 568);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabGeneral;
            // 
            // GeneralPanel
            // 
            this.GeneralPanel.AutoScroll = true;
            this.GeneralPanel.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.GeneralPanel.BackgroundStyle.BorderBottomWidth = 1;
            this.GeneralPanel.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.GeneralPanel.BackgroundStyle.BorderLeftWidth = 1;
            this.GeneralPanel.BackgroundStyle.BorderRightWidth = 1;
            this.GeneralPanel.BackgroundStyle.BorderTopWidth = 1;
            this.GeneralPanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.GeneralPanel.BackgroundStyle.PaddingBottom = 1;
            this.GeneralPanel.BackgroundStyle.PaddingLeft = 1;
            this.GeneralPanel.BackgroundStyle.PaddingRight = 1;
            this.GeneralPanel.BackgroundStyle.PaddingTop = 1;
            this.GeneralPanel.ContainerControlProcessDialogKey = true;
            this.GeneralPanel.Controls.Add(this.chkEnableEmailAddressValidation);
            this.GeneralPanel.Controls.Add(this.lblEmailErrorCheck);
            this.GeneralPanel.Controls.Add(this.numIncrementAddress);
            this.GeneralPanel.Controls.Add(this.btnWorkSpaceSetup);
            this.GeneralPanel.Controls.Add(this.chkHG1BCompatibility);
            this.GeneralPanel.Controls.Add(this.chkCompatibilty);
            this.GeneralPanel.Controls.Add(this.lblCompatibleOption);
            this.GeneralPanel.Controls.Add(this.lblConfigurationItems);
            this.GeneralPanel.Controls.Add(this.lblWorkSpace);
            this.GeneralPanel.Controls.Add(this.groupPanel2);
            this.GeneralPanel.Controls.Add(this.lblBitNumberSymbol);
            this.GeneralPanel.Controls.Add(this.chkAutoIME);
            this.GeneralPanel.Controls.Add(this.chkEnableTextAutoSize);
            this.GeneralPanel.Controls.Add(this.chkEnableIncrementAddress);
            this.GeneralPanel.Controls.Add(this.lblEditing);
            this.GeneralPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GeneralPanel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.GeneralPanel.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblGeneralMain});
            this.GeneralPanel.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.GeneralPanel.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.GeneralPanel.Location = new System.Drawing.Point(1, 1);
            this.GeneralPanel.Name = "GeneralPanel";
            this.GeneralPanel.Size = new System.Drawing.Size(776, 566);
            this.GeneralPanel.TabIndex = 0;
            this.GeneralPanel.Text = "itemPanel2";
            // 
            // chkEnableEmailAddressValidation
            // 
            this.chkEnableEmailAddressValidation.BackColor = System.Drawing.Color.Transparent;
            this.chkEnableEmailAddressValidation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkEnableEmailAddressValidation.Location = new System.Drawing.Point(4, 393);
            this.chkEnableEmailAddressValidation.Name = "chkEnableEmailAddressValidation";
            this.chkEnableEmailAddressValidation.Size = new System.Drawing.Size(286, 16);
            this.chkEnableEmailAddressValidation.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkEnableEmailAddressValidation.TabIndex = 18;
            this.chkEnableEmailAddressValidation.Tag = "TXT=WNV_EMAIL_ERROR_CHECK_ENABLE_VALIDATION_50";
            this.chkEnableEmailAddressValidation.Text = "Enable validation for E-mail Address";
            // 
            // lblEmailErrorCheck
            // 
            this.lblEmailErrorCheck.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEmailErrorCheck.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblEmailErrorCheck.Location = new System.Drawing.Point(0, 368);
            this.lblEmailErrorCheck.Name = "lblEmailErrorCheck";
            this.lblEmailErrorCheck.Size = new System.Drawing.Size(776, 19);
            this.lblEmailErrorCheck.TabIndex = 17;
            this.lblEmailErrorCheck.Tag = "TXT=WNV_EMAIL_ERROR_CHECK_50";
            this.lblEmailErrorCheck.Text = "Error Check";
            // 
            // numIncrementAddress
            // 
            this.numIncrementAddress.BackgroundStyle.Class = "DateTimeInputBackground";
            this.numIncrementAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.numIncrementAddress.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.numIncrementAddress.Location = new System.Drawing.Point(239, 58);
            this.numIncrementAddress.MaxValue = 999;
            this.numIncrementAddress.MinValue = -999;
            this.numIncrementAddress.Name = "numIncrementAddress";
            this.numIncrementAddress.ShowUpDown = true;
            this.numIncrementAddress.Size = new System.Drawing.Size(80, 21);
            this.numIncrementAddress.TabIndex = 6;
            this.numIncrementAddress.Value = 1;
            // 
            // btnWorkSpaceSetup
            // 
            this.btnWorkSpaceSetup.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnWorkSpaceSetup.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnWorkSpaceSetup.Location = new System.Drawing.Point(288, 262);
            this.btnWorkSpaceSetup.Name = "btnWorkSpaceSetup";
            this.btnWorkSpaceSetup.Size = new System.Drawing.Size(151, 24);
            this.btnWorkSpaceSetup.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnWorkSpaceSetup.TabIndex = 13;
            this.btnWorkSpaceSetup.Tag = "TXT=WNV_WNV4OPTION_WORKSPACESETUP_50";
            this.btnWorkSpaceSetup.Text = "&Workspace Setup...";
            this.btnWorkSpaceSetup.ThemeAware = true;
            // 
            // chkHG1BCompatibility
            // 
            this.chkHG1BCompatibility.BackColor = System.Drawing.Color.Transparent;
            this.chkHG1BCompatibility.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkHG1BCompatibility.Location = new System.Drawing.Point(4, 343);
            this.chkHG1BCompatibility.Name = "chkHG1BCompatibility";
            this.chkHG1BCompatibility.Size = new System.Drawing.Size(198, 16);
            this.chkHG1BCompatibility.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkHG1BCompatibility.TabIndex = 16;
            this.chkHG1BCompatibility.Tag = "TXT=WNV_WNV4OPTION_HG1BCOMPATIBLEFUNCTION_50";
            this.chkHG1BCompatibility.Text = "Use HG1&B Compatible functions";
            // 
            // chkCompatibilty
            // 
            this.chkCompatibilty.BackColor = System.Drawing.Color.Transparent;
            this.chkCompatibilty.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCompatibilty.Location = new System.Drawing.Point(4, 321);
            this.chkCompatibilty.Name = "chkCompatibilty";
            this.chkCompatibilty.Size = new System.Drawing.Size(286, 16);
            this.chkCompatibilty.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkCompatibilty.TabIndex = 15;
            this.chkCompatibilty.Tag = "TXT=WNV_WNV4OPTION_COMPATIBILITY_50";
            this.chkCompatibilty.Text = "&Use Compatible  functions from previous version";
            // 
            // lblCompatibleOption
            // 
            this.lblCompatibleOption.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCompatibleOption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCompatibleOption.Location = new System.Drawing.Point(0, 296);
            this.lblCompatibleOption.Name = "lblCompatibleOption";
            this.lblCompatibleOption.Size = new System.Drawing.Size(776, 19);
            this.lblCompatibleOption.TabIndex = 14;
            this.lblCompatibleOption.Tag = "TXT=WNV_WNV4OPTION_COMPATIBILITYWITHPRIVIOUSVERSION_50";
            this.lblCompatibleOption.Text = "Compatibility with previous versions";
            // 
            // lblConfigurationItems
            // 
            this.lblConfigurationItems.BackColor = System.Drawing.Color.Transparent;
            this.lblConfigurationItems.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblConfigurationItems.Location = new System.Drawing.Point(6, 265);
            this.lblConfigurationItems.Name = "lblConfigurationItems";
            this.lblConfigurationItems.Size = new System.Drawing.Size(270, 19);
            this.lblConfigurationItems.TabIndex = 12;
            this.lblConfigurationItems.Tag = "TXT=WNV_WNV4OPTION_CONFIGUREITEMSDISPLAY_50";
            this.lblConfigurationItems.Text = "Configure items displayed in the Workspace window";
            // 
            // lblWorkSpace
            // 
            this.lblWorkSpace.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWorkSpace.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblWorkSpace.Location = new System.Drawing.Point(0, 236);
            this.lblWorkSpace.Name = "lblWorkSpace";
            this.lblWorkSpace.Size = new System.Drawing.Size(776, 19);
            this.lblWorkSpace.TabIndex = 11;
            this.lblWorkSpace.Tag = "TXT=WNV_WNV4OPTION_WORKSPACE_50";
            this.lblWorkSpace.Text = "Workspace";
            // 
            // groupPanel2
            // 
            this.groupPanel2.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.rbDashSymbol);
            this.groupPanel2.Controls.Add(this.rbDotSymbol);
            this.groupPanel2.Location = new System.Drawing.Point(2, 146);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(327, 86);
            this.groupPanel2.Style.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel2.Style.BackColor2 = System.Drawing.Color.Transparent;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 10;
            // 
            // rbDashSymbol
            // 
            this.rbDashSymbol.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbDashSymbol.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbDashSymbol.Location = new System.Drawing.Point(1, 41);
            this.rbDashSymbol.Name = "rbDashSymbol";
            this.rbDashSymbol.Size = new System.Drawing.Size(250, 40);
            this.rbDashSymbol.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbDashSymbol.TabIndex = 1;
            this.rbDashSymbol.TabStop = false;
            this.rbDashSymbol.Tag = "TXT=WNV_WNV4OPTION_BITSYMBOLDASH_50";
            this.rbDashSymbol.Text = "Das&h (WindO/I-NV4 Format)";
            // 
            // rbDotSymbol
            // 
            this.rbDotSymbol.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbDotSymbol.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.rbDotSymbol.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbDotSymbol.Location = new System.Drawing.Point(1, 1);
            this.rbDotSymbol.Margin = new System.Windows.Forms.Padding(0);
            this.rbDotSymbol.Name = "rbDotSymbol";
            this.rbDotSymbol.Size = new System.Drawing.Size(250, 40);
            this.rbDotSymbol.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbDotSymbol.TabIndex = 0;
            this.rbDotSymbol.TabStop = false;
            this.rbDotSymbol.Tag = "TXT=WNV_WNV4OPTION_BITSYMBOLDOT_50";
            this.rbDotSymbol.Text = "Do&t (WindLDR Format)";
            // 
            // lblBitNumberSymbol
            // 
            this.lblBitNumberSymbol.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBitNumberSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblBitNumberSymbol.Location = new System.Drawing.Point(0, 128);
            this.lblBitNumberSymbol.Name = "lblBitNumberSymbol";
            this.lblBitNumberSymbol.Size = new System.Drawing.Size(776, 19);
            this.lblBitNumberSymbol.TabIndex = 9;
            this.lblBitNumberSymbol.Tag = "TXT=WNV_WNV4OPTION_BITNUMBERSYMBOL_50";
            this.lblBitNumberSymbol.Text = "Bit Number Symbol";
            // 
            // chkAutoIME
            // 
            this.chkAutoIME.BackColor = System.Drawing.Color.Transparent;
            this.chkAutoIME.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAutoIME.Location = new System.Drawing.Point(4, 104);
            this.chkAutoIME.Name = "chkAutoIME";
            this.chkAutoIME.Size = new System.Drawing.Size(355, 16);
            this.chkAutoIME.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkAutoIME.TabIndex = 8;
            this.chkAutoIME.Tag = "TXT=WNV_WNV4OPTION_AUTOCHANGEIME_50";
            this.chkAutoIME.Text = "Enable Input Method Editor (&IME) when entering Device Address";
            // 
            // chkEnableTextAutoSize
            // 
            this.chkEnableTextAutoSize.BackColor = System.Drawing.Color.Transparent;
            this.chkEnableTextAutoSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkEnableTextAutoSize.Location = new System.Drawing.Point(4, 82);
            this.chkEnableTextAutoSize.Name = "chkEnableTextAutoSize";
            this.chkEnableTextAutoSize.Size = new System.Drawing.Size(230, 16);
            this.chkEnableTextAutoSize.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkEnableTextAutoSize.TabIndex = 7;
            this.chkEnableTextAutoSize.Tag = "TXT=WNV_WNV4OPTION_ENABLETEXTAUTORESIZING_50";
            this.chkEnableTextAutoSize.Text = "Enable Text Auto &Resizing";
            // 
            // chkEnableIncrementAddress
            // 
            this.chkEnableIncrementAddress.BackColor = System.Drawing.Color.Transparent;
            this.chkEnableIncrementAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkEnableIncrementAddress.Location = new System.Drawing.Point(4, 60);
            this.chkEnableIncrementAddress.Name = "chkEnableIncrementAddress";
            this.chkEnableIncrementAddress.Size = new System.Drawing.Size(230, 16);
            this.chkEnableIncrementAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkEnableIncrementAddress.TabIndex = 5;
            this.chkEnableIncrementAddress.Tag = "TXT=WNV_WNV4OPTION_ENABLEINCREMENTADDRESS_50";
            this.chkEnableIncrementAddress.Text = "Enable Increment &Address:";
            // 
            // lblEditing
            // 
            this.lblEditing.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEditing.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblEditing.Location = new System.Drawing.Point(0, 35);
            this.lblEditing.Name = "lblEditing";
            this.lblEditing.Size = new System.Drawing.Size(776, 19);
            this.lblEditing.TabIndex = 4;
            this.lblEditing.Tag = "TXT=WNV_WNV4OPTION_EDITING_50";
            this.lblEditing.Text = "Editing";
            // 
            // lblGeneralMain
            // 
            this.lblGeneralMain.Image = global::WindOINV3.DialogManager.Properties.Resources.Using_Computer_32;
            this.lblGeneralMain.Name = "lblGeneralMain";
            this.lblGeneralMain.Tag = "TXT=WNV_WNV4OPTION_CHANGEPOPULAROPTION_50";
            this.lblGeneralMain.Text = "Change the most popular options in WindO/I-NV4";
            // 
            // tabGeneral
            // 
            this.tabGeneral.AttachedControl = this.tabControlPanel1;
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Text = "General";
            // 
            // comboItem14
            // 
            this.comboItem14.ForeColor = System.Drawing.Color.Blue;
            this.comboItem14.Text = "Blue";
            // 
            // comboItem15
            // 
            this.comboItem15.ForeColor = System.Drawing.Color.Black;
            this.comboItem15.Text = "Black";
            // 
            // comboItem16
            // 
            this.comboItem16.ForeColor = System.Drawing.Color.Silver;
            this.comboItem16.Text = "Silver";
            // 
            // comboItem17
            // 
            this.comboItem17.Text = "More Colors...";
            // 
            // comboItem12
            // 
            this.comboItem12.Text = "Show feature descriptions in ScreenTips";
            // 
            // comboItem18
            // 
            this.comboItem18.Text = "Don\'t show feature descriptions in ScreenTips";
            // 
            // comboItem13
            // 
            this.comboItem13.Text = "Don\'t show ScreenTips";
            // 
            // checkBoxFBDShowTag
            // 
            this.checkBoxFBDShowTag.Name = "checkBoxFBDShowTag";
            this.checkBoxFBDShowTag.Tag = "TXT=SHOW_TAG_NAME_0";
            this.checkBoxFBDShowTag.Text = "Show Tag Name";
            // 
            // labelItem13
            // 
            this.labelItem13.Name = "labelItem13";
            this.labelItem13.Width = 15;
            // 
            // checkBoxFbdShowComment
            // 
            this.checkBoxFbdShowComment.Name = "checkBoxFbdShowComment";
            this.checkBoxFbdShowComment.Tag = "TXT=SHOW_COMMENT_0";
            this.checkBoxFbdShowComment.Text = "Show Comment";
            // 
            // controlContainerItem44
            // 
            this.controlContainerItem44.AllowItemResize = true;
            this.controlContainerItem44.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem44.Name = "controlContainerItem44";
            this.controlContainerItem44.Text = "  ";
            // 
            // controlContainerItem47
            // 
            this.controlContainerItem47.AllowItemResize = true;
            this.controlContainerItem47.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem47.Name = "controlContainerItem47";
            this.controlContainerItem47.Text = "  ";
            // 
            // controlContainerItem46
            // 
            this.controlContainerItem46.AllowItemResize = true;
            this.controlContainerItem46.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem46.Name = "controlContainerItem46";
            this.controlContainerItem46.Text = "  ";
            // 
            // labelItem10
            // 
            this.labelItem10.Name = "labelItem10";
            // 
            // controlContainerItem48
            // 
            this.controlContainerItem48.AllowItemResize = true;
            this.controlContainerItem48.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem48.Name = "controlContainerItem48";
            this.controlContainerItem48.Text = "  ";
            // 
            // labelItem12
            // 
            this.labelItem12.Name = "labelItem12";
            this.labelItem12.Tag = "TXT=INTERVALS:_0";
            this.labelItem12.Text = "Intervals:";
            // 
            // controlContainerItem49
            // 
            this.controlContainerItem49.AllowItemResize = true;
            this.controlContainerItem49.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem49.Name = "controlContainerItem49";
            this.controlContainerItem49.Text = " ";
            // 
            // labelItem25
            // 
            this.labelItem25.Name = "labelItem25";
            // 
            // controlContainerItem51
            // 
            this.controlContainerItem51.AllowItemResize = true;
            this.controlContainerItem51.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem51.Name = "controlContainerItem51";
            this.controlContainerItem51.Text = "  ";
            // 
            // chkShowRungComment
            // 
            this.chkShowRungComment.Name = "chkShowRungComment";
            this.chkShowRungComment.Tag = "TXT=SHOW_RUNG_COMMENT_0;";
            this.chkShowRungComment.Text = "Show Rung Comment";
            // 
            // chkShowRung
            // 
            this.chkShowRung.Name = "chkShowRung";
            this.chkShowRung.Tag = "TXT=SHOW_RUNG_0;";
            this.chkShowRung.Text = "Show Rung";
            // 
            // chkShowRungSeparator
            // 
            this.chkShowRungSeparator.Name = "chkShowRungSeparator";
            this.chkShowRungSeparator.Tag = "TXT=SHOW_RUNG_SEPARATOR_0;";
            this.chkShowRungSeparator.Text = "Show Rung Separator";
            // 
            // chkShowMnemonics
            // 
            this.chkShowMnemonics.Name = "chkShowMnemonics";
            this.chkShowMnemonics.Tag = "TXT=SHOW_MNEMONICS_0;";
            this.chkShowMnemonics.Text = "Show Mnemonics";
            // 
            // chkFixNoColumns
            // 
            this.chkFixNoColumns.Name = "chkFixNoColumns";
            this.chkFixNoColumns.Tag = "TXT=FIX_NO_OF_COLUMNS_0;";
            this.chkFixNoColumns.Text = "Fix No. Of Columns                      ";
            // 
            // labelItem8
            // 
            this.labelItem8.Name = "labelItem8";
            this.labelItem8.Text = "      ";
            // 
            // controlContainerItem8
            // 
            this.controlContainerItem8.AllowItemResize = false;
            this.controlContainerItem8.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem8.Name = "controlContainerItem8";
            // 
            // lblLadderColumnRange
            // 
            this.lblLadderColumnRange.Name = "lblLadderColumnRange";
            this.lblLadderColumnRange.Tag = "TXT=INTEGER_RANGE_9_20_0;";
            this.lblLadderColumnRange.Text = "(9-20)";
            // 
            // chkShowRungContinuously
            // 
            this.chkShowRungContinuously.Name = "chkShowRungContinuously";
            this.chkShowRungContinuously.Tag = "TXT=SHOW_RUNG_CONTINUOUSLY_0;";
            this.chkShowRungContinuously.Text = "Show Rung Continuously";
            // 
            // lblColorSelection
            // 
            this.lblColorSelection.Name = "lblColorSelection";
            this.lblColorSelection.PaddingLeft = 10;
            this.lblColorSelection.Tag = "TXT=COLOR_SELECTION_0;";
            this.lblColorSelection.Text = "Color Selection:";
            // 
            // controlContainerItem37
            // 
            this.controlContainerItem37.AllowItemResize = false;
            this.controlContainerItem37.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem37.Name = "controlContainerItem37";
            // 
            // controlContainerItem9
            // 
            this.controlContainerItem9.AllowItemResize = false;
            this.controlContainerItem9.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem9.Name = "controlContainerItem9";
            // 
            // controlContainerItem38
            // 
            this.controlContainerItem38.AllowItemResize = false;
            this.controlContainerItem38.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem38.Name = "controlContainerItem38";
            // 
            // controlContainerItem14
            // 
            this.controlContainerItem14.AllowItemResize = false;
            this.controlContainerItem14.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem14.Name = "controlContainerItem14";
            // 
            // controlContainerItem39
            // 
            this.controlContainerItem39.AllowItemResize = false;
            this.controlContainerItem39.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem39.Name = "controlContainerItem39";
            // 
            // controlContainerItem15
            // 
            this.controlContainerItem15.AllowItemResize = false;
            this.controlContainerItem15.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem15.Name = "controlContainerItem15";
            // 
            // controlContainerItem40
            // 
            this.controlContainerItem40.AllowItemResize = false;
            this.controlContainerItem40.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem40.Name = "controlContainerItem40";
            // 
            // controlContainerItem12
            // 
            this.controlContainerItem12.AllowItemResize = false;
            this.controlContainerItem12.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem12.Name = "controlContainerItem12";
            // 
            // controlContainerItem41
            // 
            this.controlContainerItem41.AllowItemResize = false;
            this.controlContainerItem41.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem41.Name = "controlContainerItem41";
            // 
            // controlContainerItem19
            // 
            this.controlContainerItem19.AllowItemResize = false;
            this.controlContainerItem19.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem19.Name = "controlContainerItem19";
            // 
            // controlContainerItem42
            // 
            this.controlContainerItem42.AllowItemResize = false;
            this.controlContainerItem42.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem42.Name = "controlContainerItem42";
            // 
            // controlContainerItem20
            // 
            this.controlContainerItem20.AllowItemResize = false;
            this.controlContainerItem20.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem20.Name = "controlContainerItem20";
            // 
            // chkShowRungName
            // 
            this.chkShowRungName.Name = "chkShowRungName";
            this.chkShowRungName.Tag = "TXT=SHOW_TAG_NAME_0;";
            this.chkShowRungName.Text = "Show Tag Name";
            // 
            // chkShowAllocationNumber
            // 
            this.chkShowAllocationNumber.Name = "chkShowAllocationNumber";
            this.chkShowAllocationNumber.Tag = "TXT=SHOW_ALLOCATION_NUMBER_0;";
            this.chkShowAllocationNumber.Text = "Show Device Address";
            // 
            // controlContainerItem21
            // 
            this.controlContainerItem21.AllowItemResize = false;
            this.controlContainerItem21.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem21.Name = "controlContainerItem21";
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = false;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            // 
            // lblCoilHeightRange
            // 
            this.lblCoilHeightRange.Name = "lblCoilHeightRange";
            this.lblCoilHeightRange.Tag = "TXT=INTEGER_RANGE_10_25_0;";
            this.lblCoilHeightRange.Text = "(10-25)";
            // 
            // controlContainerItem22
            // 
            this.controlContainerItem22.AllowItemResize = false;
            this.controlContainerItem22.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem22.Name = "controlContainerItem22";
            // 
            // controlContainerItem2
            // 
            this.controlContainerItem2.AllowItemResize = false;
            this.controlContainerItem2.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem2.Name = "controlContainerItem2";
            // 
            // labelItem16
            // 
            this.labelItem16.Name = "labelItem16";
            this.labelItem16.Tag = "TXT=INTEGER_RANGE_60_120_0;";
            this.labelItem16.Text = "(60-120)";
            // 
            // controlContainerItem24
            // 
            this.controlContainerItem24.AllowItemResize = false;
            this.controlContainerItem24.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem24.Name = "controlContainerItem24";
            // 
            // controlContainerItem6
            // 
            this.controlContainerItem6.AllowItemResize = false;
            this.controlContainerItem6.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem6.Name = "controlContainerItem6";
            // 
            // lblLineWidthRange
            // 
            this.lblLineWidthRange.Name = "lblLineWidthRange";
            this.lblLineWidthRange.Tag = "TXT=INTEGER_RANGE_1_3_0;";
            this.lblLineWidthRange.Text = "(1-3)";
            // 
            // controlContainerItem26
            // 
            this.controlContainerItem26.AllowItemResize = false;
            this.controlContainerItem26.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem26.Name = "controlContainerItem26";
            // 
            // controlContainerItem7
            // 
            this.controlContainerItem7.AllowItemResize = false;
            this.controlContainerItem7.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem7.Name = "controlContainerItem7";
            // 
            // lblTagCommentLineRange
            // 
            this.lblTagCommentLineRange.Name = "lblTagCommentLineRange";
            this.lblTagCommentLineRange.Tag = "TXT=INTEGER_RANGE_0_10_0;";
            this.lblTagCommentLineRange.Text = "(0-10)";
            // 
            // labelItem14
            // 
            this.labelItem14.BackColor = System.Drawing.Color.Transparent;
            this.labelItem14.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem14.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem14.Name = "labelItem14";
            this.labelItem14.PaddingBottom = 1;
            this.labelItem14.PaddingLeft = 8;
            this.labelItem14.PaddingRight = 1;
            this.labelItem14.PaddingTop = 1;
            this.labelItem14.SingleLineColor = System.Drawing.Color.Transparent;
            this.labelItem14.Tag = "TXT=COLOR_SELECTION_0;";
            this.labelItem14.Text = "Color Selection";
            // 
            // controlContainerItem31
            // 
            this.controlContainerItem31.AllowItemResize = false;
            this.controlContainerItem31.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem31.Name = "controlContainerItem31";
            // 
            // controlContainerItem23
            // 
            this.controlContainerItem23.AllowItemResize = false;
            this.controlContainerItem23.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem23.Name = "controlContainerItem23";
            // 
            // controlContainerItem36
            // 
            this.controlContainerItem36.AllowItemResize = false;
            this.controlContainerItem36.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem36.Name = "controlContainerItem36";
            // 
            // controlContainerItem25
            // 
            this.controlContainerItem25.AllowItemResize = false;
            this.controlContainerItem25.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem25.Name = "controlContainerItem25";
            // 
            // controlContainerItem32
            // 
            this.controlContainerItem32.AllowItemResize = false;
            this.controlContainerItem32.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem32.Name = "controlContainerItem32";
            // 
            // controlContainerItem27
            // 
            this.controlContainerItem27.AllowItemResize = false;
            this.controlContainerItem27.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem27.Name = "controlContainerItem27";
            // 
            // controlContainerItem35
            // 
            this.controlContainerItem35.AllowItemResize = false;
            this.controlContainerItem35.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem35.Name = "controlContainerItem35";
            // 
            // controlContainerItem28
            // 
            this.controlContainerItem28.AllowItemResize = false;
            this.controlContainerItem28.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem28.Name = "controlContainerItem28";
            // 
            // controlContainerItem33
            // 
            this.controlContainerItem33.AllowItemResize = false;
            this.controlContainerItem33.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem33.Name = "controlContainerItem33";
            // 
            // controlContainerItem29
            // 
            this.controlContainerItem29.AllowItemResize = false;
            this.controlContainerItem29.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem29.Name = "controlContainerItem29";
            // 
            // controlContainerItem34
            // 
            this.controlContainerItem34.AllowItemResize = false;
            this.controlContainerItem34.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem34.Name = "controlContainerItem34";
            // 
            // controlContainerItem30
            // 
            this.controlContainerItem30.AllowItemResize = false;
            this.controlContainerItem30.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem30.Name = "controlContainerItem30";
            // 
            // chkHideTagEditorColumn
            // 
            this.chkHideTagEditorColumn.Name = "chkHideTagEditorColumn";
            this.chkHideTagEditorColumn.Tag = "TXT=HIDE_TAG_NAME_COL;";
            this.chkHideTagEditorColumn.Text = "Hide Tag Name Column";
            this.chkHideTagEditorColumn.Visible = false;
            // 
            // chkDisableIME
            // 
            this.chkDisableIME.Name = "chkDisableIME";
            this.chkDisableIME.Tag = "TXT=DISABLE_IME;";
            this.chkDisableIME.Text = "Disable IME when entering tag names/device addresses";
            // 
            // chkHostNameValidation
            // 
            this.chkHostNameValidation.Name = "chkHostNameValidation";
            this.chkHostNameValidation.Tag = "TXT=ENABLE_HOSTNAME_VALIDATION;";
            this.chkHostNameValidation.Text = "Enable validation for host name";
            // 
            // chkEmailValidation
            // 
            this.chkEmailValidation.Name = "chkEmailValidation";
            this.chkEmailValidation.Tag = "TXT=ENABLE_EMAIL_VALIDATION;";
            this.chkEmailValidation.Text = "Enable validation for e-mail address";
            // 
            // controlContainerItem43
            // 
            this.controlContainerItem43.AllowItemResize = false;
            this.controlContainerItem43.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem43.Name = "controlContainerItem43";
            // 
            // itemContainer36
            // 
            this.itemContainer36.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer36.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer36.MinimumSize = new System.Drawing.Size(0, 64);
            this.itemContainer36.Name = "itemContainer36";
            this.itemContainer36.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblResourcesMain});
            this.itemContainer36.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // lblResourcesMain
            // 
            this.lblResourcesMain.Icon = ((System.Drawing.Icon)(resources.GetObject("lblResourcesMain.Icon")));
            this.lblResourcesMain.Name = "lblResourcesMain";
            this.lblResourcesMain.PaddingLeft = 8;
            // 
            // labelItem28
            // 
            this.labelItem28.Name = "labelItem28";
            this.labelItem28.PaddingLeft = 8;
            this.labelItem28.Tag = "TXT=GET_LATEST_UPDATES_0;";
            this.labelItem28.Text = "Get the latest updates available for WindLDR";
            this.labelItem28.Width = 400;
            // 
            // controlContainerItem16
            // 
            this.controlContainerItem16.AllowItemResize = false;
            this.controlContainerItem16.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem16.Name = "controlContainerItem16";
            // 
            // labelItem30
            // 
            this.labelItem30.Name = "labelItem30";
            this.labelItem30.PaddingLeft = 8;
            this.labelItem30.Tag = "TXT=GET_FREE_PRODUCT_0;";
            this.labelItem30.Text = "Get free product updates, manuals and online services at our web site.";
            this.labelItem30.Width = 400;
            this.labelItem30.WordWrap = true;
            // 
            // controlContainerItem17
            // 
            this.controlContainerItem17.AllowItemResize = false;
            this.controlContainerItem17.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem17.Name = "controlContainerItem17";
            // 
            // labelItem32
            // 
            this.labelItem32.Name = "labelItem32";
            this.labelItem32.PaddingLeft = 8;
            this.labelItem32.Width = 400;
            // 
            // controlContainerItem18
            // 
            this.controlContainerItem18.AllowItemResize = false;
            this.controlContainerItem18.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem18.Name = "controlContainerItem18";
            // 
            // itemContainer29
            // 
            this.itemContainer29.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer29.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer29.Name = "itemContainer29";
            this.itemContainer29.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem23,
            this.cboCommands,
            this.commandDetailsContainer});
            // 
            // labelItem23
            // 
            this.labelItem23.Name = "labelItem23";
            this.labelItem23.PaddingTop = 8;
            this.labelItem23.Tag = "TXT=CHOOSE_COMMANDS_FROM_0;";
            this.labelItem23.Text = "Choose commands from:";
            // 
            // cboCommands
            // 
            this.cboCommands.ComboWidth = 176;
            this.cboCommands.DropDownHeight = 156;
            this.cboCommands.ItemHeight = 14;
            this.cboCommands.Items.AddRange(new object[] {
            this.comboItem5,
            this.comboItem6,
            this.comboItem7,
            this.comboItem19,
            this.comboItem20});
            this.cboCommands.Name = "cboCommands";
            // 
            // comboItem5
            // 
            this.comboItem5.Text = "All commands";
            // 
            // comboItem6
            // 
            this.comboItem6.Text = "Ribbon - Home tab";
            // 
            // comboItem7
            // 
            this.comboItem7.Text = "Ribbon - View tab";
            // 
            // comboItem19
            // 
            this.comboItem19.Text = "Ribbon - Configuration tab";
            // 
            // comboItem20
            // 
            this.comboItem20.Text = "Ribbon - Online tab";
            // 
            // commandDetailsContainer
            // 
            this.commandDetailsContainer.AllowItemResize = true;
            this.commandDetailsContainer.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.commandDetailsContainer.Name = "commandDetailsContainer";
            this.commandDetailsContainer.Text = "controlContainerItem1";
            // 
            // itemContainer30
            // 
            this.itemContainer30.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer30.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer30.Name = "itemContainer30";
            this.itemContainer30.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem10,
            this.controlContainerItem11});
            this.itemContainer30.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // controlContainerItem10
            // 
            this.controlContainerItem10.AllowItemResize = false;
            this.controlContainerItem10.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem10.Name = "controlContainerItem10";
            // 
            // controlContainerItem11
            // 
            this.controlContainerItem11.AllowItemResize = false;
            this.controlContainerItem11.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem11.Name = "controlContainerItem11";
            // 
            // itemContainer31
            // 
            this.itemContainer31.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer31.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer31.Name = "itemContainer31";
            this.itemContainer31.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblCustomizeQuickAccess,
            this.QATPanelContainer,
            this.itemContainer32});
            // 
            // lblCustomizeQuickAccess
            // 
            this.lblCustomizeQuickAccess.Name = "lblCustomizeQuickAccess";
            this.lblCustomizeQuickAccess.PaddingTop = 8;
            this.lblCustomizeQuickAccess.Tag = "TXT=CUSTOMIZE_QUICK_ACCESS_0;";
            this.lblCustomizeQuickAccess.Text = "Customize Quick Access:";
            // 
            // QATPanelContainer
            // 
            this.QATPanelContainer.AllowItemResize = true;
            this.QATPanelContainer.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.QATPanelContainer.Name = "QATPanelContainer";
            this.QATPanelContainer.Text = "controlContainerItem2";
            // 
            // itemContainer32
            // 
            this.itemContainer32.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer32.Name = "itemContainer32";
            this.itemContainer32.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem13});
            // 
            // controlContainerItem13
            // 
            this.controlContainerItem13.AllowItemResize = false;
            this.controlContainerItem13.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem13.Name = "controlContainerItem13";
            // 
            // lblSaveMain
            // 
            this.lblSaveMain.Image = ((System.Drawing.Image)(resources.GetObject("lblSaveMain.Image")));
            this.lblSaveMain.Name = "lblSaveMain";
            this.lblSaveMain.Tag = "TXT=HOW_PROJECT_IS_SAVED_0;";
            this.lblSaveMain.Text = "Customize how project is saved";
            // 
            // itemContainer14
            // 
            this.itemContainer14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer14.Name = "itemContainer14";
            this.itemContainer14.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkAutomaticFileSave,
            this.controlContainerItem3,
            this.lblMinutes});
            // 
            // chkAutomaticFileSave
            // 
            this.chkAutomaticFileSave.Name = "chkAutomaticFileSave";
            this.chkAutomaticFileSave.Tag = "TXT=AUTOMATIC_SAVE_FILE_EVERY_0;";
            this.chkAutomaticFileSave.Text = "Automatic save file every";
            // 
            // controlContainerItem3
            // 
            this.controlContainerItem3.AllowItemResize = false;
            this.controlContainerItem3.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem3.Name = "controlContainerItem3";
            // 
            // lblMinutes
            // 
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.Tag = "TXT=MINUTES_0;";
            this.lblMinutes.Text = "minutes";
            // 
            // itemContainer11
            // 
            this.itemContainer11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer11.Name = "itemContainer11";
            this.itemContainer11.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblBackupFileLocation,
            this.txtBackupFileLocation,
            this.controlContainerItem4});
            this.itemContainer11.Visible = false;
            // 
            // lblBackupFileLocation
            // 
            this.lblBackupFileLocation.Name = "lblBackupFileLocation";
            this.lblBackupFileLocation.Tag = "TXT=BACKUP_FILE_LOCATION_0;";
            this.lblBackupFileLocation.Text = "Backup file location:";
            // 
            // txtBackupFileLocation
            // 
            this.txtBackupFileLocation.AlwaysShowCaption = true;
            this.txtBackupFileLocation.Name = "txtBackupFileLocation";
            this.txtBackupFileLocation.TextBoxWidth = 350;
            this.txtBackupFileLocation.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // controlContainerItem4
            // 
            this.controlContainerItem4.AllowItemResize = false;
            this.controlContainerItem4.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem4.Name = "controlContainerItem4";
            // 
            // itemContainer8
            // 
            this.itemContainer8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer8.Name = "itemContainer8";
            this.itemContainer8.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblDefaultFileLocation,
            this.txtDefaultFileLocation,
            this.controlContainerItem5});
            // 
            // lblDefaultFileLocation
            // 
            this.lblDefaultFileLocation.Name = "lblDefaultFileLocation";
            this.lblDefaultFileLocation.Tag = "TXT=DEFAULT_FILE_LOCATION_0;";
            this.lblDefaultFileLocation.Text = "Default file location:";
            // 
            // txtDefaultFileLocation
            // 
            this.txtDefaultFileLocation.AlwaysShowCaption = true;
            this.txtDefaultFileLocation.Name = "txtDefaultFileLocation";
            this.txtDefaultFileLocation.TextBoxWidth = 350;
            this.txtDefaultFileLocation.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // controlContainerItem5
            // 
            this.controlContainerItem5.AllowItemResize = false;
            this.controlContainerItem5.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem5.Name = "controlContainerItem5";
            // 
            // labelItem2
            // 
            this.labelItem2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.labelItem2.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem2.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.PaddingBottom = 1;
            this.labelItem2.PaddingLeft = 8;
            this.labelItem2.PaddingRight = 1;
            this.labelItem2.PaddingTop = 1;
            this.labelItem2.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem2.Tag = "TXT=WNV_WNV4OPTION_EDITING_50";
            this.labelItem2.Text = "WNV_WNV4OPTION_EDITING_50";
            // 
            // itemContainer7
            // 
            this.itemContainer7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer7.Name = "itemContainer7";
            this.itemContainer7.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem2});
            // 
            // lblFBDPreferencesMain
            // 
            this.lblFBDPreferencesMain.Image = ((System.Drawing.Image)(resources.GetObject("lblFBDPreferencesMain.Image")));
            this.lblFBDPreferencesMain.Name = "lblFBDPreferencesMain";
            this.lblFBDPreferencesMain.Tag = "TXT=CHANGE_THE_FBD_PREFERENCES_0;";
            this.lblFBDPreferencesMain.Text = "Change the FBD Preferences";
            // 
            // lblLadderPreferencesMain
            // 
            this.lblLadderPreferencesMain.Image = ((System.Drawing.Image)(resources.GetObject("lblLadderPreferencesMain.Image")));
            this.lblLadderPreferencesMain.Name = "lblLadderPreferencesMain";
            this.lblLadderPreferencesMain.Tag = "TXT=CHANGE_Ladder_Preferences_0;";
            this.lblLadderPreferencesMain.Text = "Change the Ladder Preferences";
            // 
            // lblCustomizeMain
            // 
            this.lblCustomizeMain.Image = ((System.Drawing.Image)(resources.GetObject("lblCustomizeMain.Image")));
            this.lblCustomizeMain.Name = "lblCustomizeMain";
            this.lblCustomizeMain.Tag = "TXT=CUSTOMIZE_QAT_0;";
            this.lblCustomizeMain.Text = "Customize the Quick Access Toolbar";
            // 
            // WindOINV3Option
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(934, 611);
            this.Controls.Add(this.tbcMain);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chartTypes);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WindOINV3Option";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WindO/I-NV4 Options";
            ((System.ComponentModel.ISupportInitialize)(this.tbcMain)).EndInit();
            this.tbcMain.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.GeneralPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numIncrementAddress)).EndInit();
            this.groupPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region "Variable Declarations"

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ItemPanel chartTypes;
        public DevComponents.Editors.IntegerInput numIncrementAddress;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkEnableEmailAddressValidation;
        public DevComponents.DotNetBar.LabelX lblEmailErrorCheck;
        public DevComponents.DotNetBar.ButtonX btnWorkSpaceSetup;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkHG1BCompatibility;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkCompatibilty;
        public DevComponents.DotNetBar.LabelX lblCompatibleOption;
        public DevComponents.DotNetBar.LabelX lblConfigurationItems;
        public DevComponents.DotNetBar.LabelX lblWorkSpace;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbDashSymbol;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbDotSymbol;
        private DevComponents.DotNetBar.LabelX lblBitNumberSymbol;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkAutoIME;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkEnableTextAutoSize;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkEnableIncrementAddress;
        public DevComponents.DotNetBar.LabelX lblEditing;
        private DevComponents.DotNetBar.LabelItem labelItem5;
        private DevComponents.DotNetBar.LabelItem lblLadderPreferencesMain;
        private DevComponents.DotNetBar.ItemPanel GeneralPanel;
        private DevComponents.DotNetBar.LabelItem lblGeneralMain;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.ItemContainer itemContainer7;
        public DevComponents.DotNetBar.ButtonX btnOk;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public WNVNumericUpDownControl numSizeValue;
        private DevComponents.DotNetBar.TabItem tabGeneral;
        private DevComponents.DotNetBar.CheckBoxItem chkShowRungComment;
        private DevComponents.DotNetBar.CheckBoxItem chkShowRung;
        private DevComponents.DotNetBar.CheckBoxItem chkShowRungSeparator;
        private DevComponents.DotNetBar.CheckBoxItem chkShowMnemonics;
        private DevComponents.DotNetBar.CheckBoxItem chkFixNoColumns;
        private DevComponents.DotNetBar.LabelItem labelItem8;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem8;
        private DevComponents.DotNetBar.LabelItem lblLadderColumnRange;
        private DevComponents.DotNetBar.CheckBoxItem chkShowRungContinuously;
        private DevComponents.DotNetBar.LabelItem lblColorSelection;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem37;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem9;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem38;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem14;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem39;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem15;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem40;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem12;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem41;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem19;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem42;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem20;
        private DevComponents.DotNetBar.CheckBoxItem chkShowRungName;
        private DevComponents.DotNetBar.CheckBoxItem chkShowAllocationNumber;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem21;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
        private DevComponents.DotNetBar.LabelItem lblCoilHeightRange;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem22;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem2;
        private DevComponents.DotNetBar.LabelItem labelItem16;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem24;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem6;
        private DevComponents.DotNetBar.LabelItem lblLineWidthRange;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem26;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem7;
        private DevComponents.DotNetBar.LabelItem lblTagCommentLineRange;
        private DevComponents.DotNetBar.LabelItem labelItem14;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem31;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem23;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem36;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem25;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem32;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem27;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem35;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem28;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem33;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem29;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem34;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem30;
        private DevComponents.DotNetBar.CheckBoxItem chkHideTagEditorColumn;
        private DevComponents.DotNetBar.CheckBoxItem chkDisableIME;
        private DevComponents.DotNetBar.CheckBoxItem chkHostNameValidation;
        private DevComponents.DotNetBar.CheckBoxItem chkEmailValidation;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem43;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;

        #endregion

        #region "Resource File Declaration"
        DevComponents.Editors.ComboItem comboItem14;
        DevComponents.Editors.ComboItem comboItem15;
        DevComponents.Editors.ComboItem comboItem16;
        DevComponents.Editors.ComboItem comboItem17;
        DevComponents.Editors.ComboItem comboItem12;
        DevComponents.Editors.ComboItem comboItem18;
        DevComponents.Editors.ComboItem comboItem13;
        private DevComponents.DotNetBar.LabelItem lblResourcesMain;
        private DevComponents.DotNetBar.ItemContainer itemContainer36;
        private DevComponents.DotNetBar.LabelItem labelItem28;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem16;
        private DevComponents.DotNetBar.LabelItem labelItem30;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem17;
        private DevComponents.DotNetBar.LabelItem labelItem32;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem18;
        private DevComponents.DotNetBar.LabelItem lblCustomizeMain;
        private DevComponents.DotNetBar.ItemContainer itemContainer29;
        private DevComponents.DotNetBar.LabelItem labelItem23;
        private DevComponents.DotNetBar.ComboBoxItem cboCommands;
        DevComponents.Editors.ComboItem comboItem5;
        DevComponents.Editors.ComboItem comboItem6;
        DevComponents.Editors.ComboItem comboItem7;
        DevComponents.Editors.ComboItem comboItem19;
        DevComponents.Editors.ComboItem comboItem20;
        private DevComponents.DotNetBar.ControlContainerItem commandDetailsContainer;
        private DevComponents.DotNetBar.ItemContainer itemContainer30;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem10;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem11;
        private DevComponents.DotNetBar.ItemContainer itemContainer31;
        private DevComponents.DotNetBar.LabelItem lblCustomizeQuickAccess;
        private DevComponents.DotNetBar.ControlContainerItem QATPanelContainer;
        private DevComponents.DotNetBar.ItemContainer itemContainer32;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem13;
        private DevComponents.DotNetBar.LabelItem lblSaveMain;
        private DevComponents.DotNetBar.ItemContainer itemContainer14;
        private DevComponents.DotNetBar.CheckBoxItem chkAutomaticFileSave;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem3;
        private DevComponents.DotNetBar.LabelItem lblMinutes;
        private DevComponents.DotNetBar.ItemContainer itemContainer11;
        private DevComponents.DotNetBar.LabelItem lblBackupFileLocation;
        private DevComponents.DotNetBar.TextBoxItem txtBackupFileLocation;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem4;
        private DevComponents.DotNetBar.ItemContainer itemContainer8;
        private DevComponents.DotNetBar.LabelItem lblDefaultFileLocation;
        public DevComponents.DotNetBar.TextBoxItem txtDefaultFileLocation;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem5;
        private DevComponents.DotNetBar.LabelItem lblFBDPreferencesMain;
        public DevComponents.DotNetBar.ButtonItem btnGeneral;
        public DevComponents.DotNetBar.ButtonItem btnDefaultPreferences;
        public DevComponents.DotNetBar.ButtonItem btnSave;
        public DevComponents.DotNetBar.ButtonItem btnCustomize;
        public DevComponents.DotNetBar.ButtonItem btnResources;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxFBDShowTag;
        private DevComponents.DotNetBar.LabelItem labelItem13;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxFbdShowComment;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem44;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem47;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem46;
        private DevComponents.DotNetBar.LabelItem labelItem10;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem48;
        private DevComponents.DotNetBar.LabelItem labelItem12;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem49;
        private DevComponents.DotNetBar.LabelItem labelItem25;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem51;
        public DevComponents.DotNetBar.TabControl tbcMain;
        #endregion
    }
}
