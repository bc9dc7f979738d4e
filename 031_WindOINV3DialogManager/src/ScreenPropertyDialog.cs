/*
 * Defines a three-tab screen property dialog (General, Options and Security) whose controls are
 * public fields that callers fill before showing it and read back afterwards. The constructor
 * builds every control through InitializeComponent and then routes the title-bar help button to
 * HelpBtnClicked.Invoke; ProcessCmdKey sends F1 to the same handler. Pressing Esc or btnCancel
 * ends the dialog with DialogResult.Cancel. btnOk is the AcceptButton but has no DialogResult, so
 * neither a click nor Enter closes the form by itself.
 */
namespace WindOINV3.DialogManager
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.Editors;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using static WindOINV3.CDC.Helper;
    using WindOINV3.Common;
    using WindOINV3.Controls;
    using WindOINV3.Global;

    public class ScreenPropertyDialog : Form
    {
        /// <summary>
        /// Owns the tab items that InitializeComponent creates with this container, so Dispose
        /// releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public ButtonX btnOk;
        public ButtonX btnCancel;
        public ButtonX btnHelp;
        public GroupPanel grpBackLightColor;
        public LabelX lblBackColor;
        /// <summary>
        /// A CustomColorPicker with its None, TMC and Transparent buttons hidden, so only concrete
        /// colours can be picked.
        /// </summary>
        public CustomColorPicker btnBackColor;
        private TabControlPanel tabControlPanel1;
        public ExtendedListView lstScreenList;
        public LabelX lblScreenType;
        /// <summary>
        /// Limited to 40 characters and also to 40 bytes, using the encoding loaded from the form's
        /// resources, so multibyte text fits fewer characters.
        /// </summary>
        public WNVTextBoxControl txtScreenTitle;
        public LabelX lblScreenNo;
        public LabelX lblTitle;
        public ComboBoxEx cmbScreenType;
        public IntegerInput ipScreenNo;
        public GroupPanel grpPanelScreenEffects;
        /// <summary>
        /// The five overlay rows pair chkOverlayScreenN with a screen number (1 to 3000, starting
        /// at 1) and X/Y coordinates (minimum 0); every number box and its labels start disabled.
        /// </summary>
        public IntegerInput ipScreenNo5;
        public IntegerInput ipScreenNo4;
        public IntegerInput ipScreenNo3;
        public IntegerInput ipScreenNo2;
        public IntegerInput ipScreenNo1;
        public IntegerInput ipScreen5Y;
        public IntegerInput ipScreen4Y;
        public IntegerInput ipScreen3Y;
        public IntegerInput ipScreen2Y;
        public IntegerInput ipScreen1Y;
        public IntegerInput ipScreen5X;
        public IntegerInput ipScreen4X;
        public IntegerInput ipScreen3X;
        public IntegerInput ipScreen2X;
        public IntegerInput ipScreen1X;
        public GroupPanel groupPanel4;
        private LabelX lblDescription;
        public GroupPanel grpOverlayBaseScreens;
        public GroupPanel groupPanel5;
        /// <summary>
        /// Width and height start disabled with a minimum of 0.
        /// </summary>
        public IntegerInput ipScreenHeight;
        public IntegerInput ipScreenWidth;
        public LabelX lblWidth;
        public LabelX lblHeight;
        public CheckBoxX chkCloseWhileChanging;
        public CheckBoxX chkMove;
        public CheckBoxX chkCloseBtn;
        public CheckBoxX chkTitleBar;
        public ComboBoxEx cmbBlink;
        public LabelX lblBlink;
        public ComboBoxEx cmbDisplayOrder;
        public LabelX lblDisplayOrder;
        /// <summary>
        /// Pink, Red and White are drawn as radio buttons with TabStop off.
        /// </summary>
        public CheckBoxX chkPink;
        public CheckBoxX chkRed;
        public CheckBoxX chkWhite;
        public ComboBoxEx cmbFont;
        public LabelX lblFont;
        public CheckBoxX chkUseTextManager;
        public LabelX lblScreenList;
        public CheckBoxX chkOverlayScreen1;
        /// <summary>
        /// None, Transparency and Superimpose are radio-style; cmbTransperancy sits beside
        /// Transparency in the same group.
        /// </summary>
        public CheckBoxX chkNone;
        public CheckBoxX chkSuperImpose;
        public CheckBoxX chkOverlayScreen5;
        public CheckBoxX chkOverlayScreen3;
        public CheckBoxX chkOverlayScreen4;
        public CheckBoxX chkOverlayScreen2;
        public ColumnHeader clNO;
        public ColumnHeader clTitle;
        public ColumnHeader clScreenType;
        /// <summary>
        /// Vertical, Horizontal and Custom are radio-style focus-order choices.
        /// </summary>
        public CheckBoxX chkVertical;
        public CheckBoxX chkHorizontal;
        public CheckBoxX chkCustom;
        public LabelX lblCoordinateX4;
        public LabelX lblCoordinateX5;
        public LabelX lblCoordinateX3;
        public LabelX lblCoordinateX2;
        public LabelX lblCoordinateX1;
        public LabelX lblCoordinateY4;
        public LabelX lblCoordinateY5;
        public LabelX lblCoordinateY3;
        public LabelX lblCoordinateY1;
        public LabelX lblCoordinateY2;
        public TabItem tabOptions;
        public TabItem tabGeneral;
        public LabelX lblTextID;
        public ButtonX btnTextID;
        /// <summary>
        /// Accepts 1 to 32000 and starts at 1.
        /// </summary>
        public IntegerInput ipTextID;
        public LabelX lblNo5;
        public LabelX lblNo4;
        public LabelX lblNo3;
        public LabelX lblNo2;
        public LabelX lblNo1;
        public CheckBoxX cbFadeInEffect;
        public ComboBoxEx cmbTransperancy;
        public CheckBoxX chkTransparancy;
        public DevComponents.DotNetBar.TabControl tabScreenProperties;

        private TabControlPanel tabControlPanel2;
        private TabControlPanel tabControlPanel3;
        /// <summary>
        /// Shows three columns: a read-only 50-pixel number column, a 303-pixel group name and a
        /// 50-pixel display column; users cannot add rows or resize.
        /// </summary>
        public DevComponents.DotNetBar.Controls.DataGridViewX dgvSecurityGroup;
        public TabItem tabSecurity;
        public ButtonX btnOpenSecuritySettings;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn Column3;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn Column1;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn Column2;
        /// <summary>
        /// Hosts one drop-down item whose sub-items are Permitted and Prohibited.
        /// </summary>
        public ContextMenuBar contextMenu;
        public ButtonItem btnContextMenuOnDgv;
        public ButtonItem btnPermittedOnGrid;
        public ButtonItem btnProhibitedOnGrid;
        public TabItem tabItem1;

        public ScreenPropertyDialog()
        {
            this.InitializeComponent();
            // HelpButton is true, so clicking the caption help button calls the same handler that
            // F1 uses.
            this.HelpButtonClicked += new CancelEventHandler(HelpBtnClicked.Invoke);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool retVal = true;
            // Returning true for F1 marks the key as handled, so the base class never sees it.
            if (keyData == Keys.F1)
            {
                HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                retVal = base.ProcessCmdKey(ref msg, keyData);
            }
            return retVal;
        }

        protected override void Dispose(bool disposing)
        {
            // When disposing is false, only base cleanup runs and the container is left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Suspends layout and calls BeginInit on each IntegerInput and the grid before setting
        /// properties, then ends them in a matching order so layout and value checks run once at
        /// the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScreenPropertyDialog));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnHelp = new DevComponents.DotNetBar.ButtonX();
            this.tabScreenProperties = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.cmbBlink = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbDisplayOrder = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.grpOverlayBaseScreens = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.ipScreenNo1 = new DevComponents.Editors.IntegerInput();
            this.ipScreen3Y = new DevComponents.Editors.IntegerInput();
            this.ipScreenNo5 = new DevComponents.Editors.IntegerInput();
            this.ipScreenNo4 = new DevComponents.Editors.IntegerInput();
            this.ipScreenNo3 = new DevComponents.Editors.IntegerInput();
            this.ipScreenNo2 = new DevComponents.Editors.IntegerInput();
            this.ipScreen5Y = new DevComponents.Editors.IntegerInput();
            this.ipScreen4Y = new DevComponents.Editors.IntegerInput();
            this.ipScreen2Y = new DevComponents.Editors.IntegerInput();
            this.ipScreen1Y = new DevComponents.Editors.IntegerInput();
            this.ipScreen1X = new DevComponents.Editors.IntegerInput();
            this.ipScreen5X = new DevComponents.Editors.IntegerInput();
            this.ipScreen2X = new DevComponents.Editors.IntegerInput();
            this.ipScreen4X = new DevComponents.Editors.IntegerInput();
            this.ipScreen3X = new DevComponents.Editors.IntegerInput();
            this.lblCoordinateY1 = new DevComponents.DotNetBar.LabelX();
            this.lblCoordinateY2 = new DevComponents.DotNetBar.LabelX();
            this.lblCoordinateY3 = new DevComponents.DotNetBar.LabelX();
            this.lblCoordinateY4 = new DevComponents.DotNetBar.LabelX();
            this.lblCoordinateY5 = new DevComponents.DotNetBar.LabelX();
            this.lblCoordinateX2 = new DevComponents.DotNetBar.LabelX();
            this.lblCoordinateX1 = new DevComponents.DotNetBar.LabelX();
            this.lblCoordinateX3 = new DevComponents.DotNetBar.LabelX();
            this.lblCoordinateX4 = new DevComponents.DotNetBar.LabelX();
            this.lblCoordinateX5 = new DevComponents.DotNetBar.LabelX();
            this.chkOverlayScreen2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkOverlayScreen3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkOverlayScreen4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkOverlayScreen5 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkOverlayScreen1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblNo5 = new DevComponents.DotNetBar.LabelX();
            this.lblNo4 = new DevComponents.DotNetBar.LabelX();
            this.lblNo1 = new DevComponents.DotNetBar.LabelX();
            this.lblNo3 = new DevComponents.DotNetBar.LabelX();
            this.lblNo2 = new DevComponents.DotNetBar.LabelX();
            this.btnBackColor = new WindOINV3.DialogManager.CustomColorPicker();
            this.groupPanel4 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblDescription = new DevComponents.DotNetBar.LabelX();
            this.chkCustom = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkHorizontal = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkVertical = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkMove = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkCloseBtn = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkTitleBar = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpBackLightColor = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkPink = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkRed = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkWhite = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblBackColor = new DevComponents.DotNetBar.LabelX();
            this.grpPanelScreenEffects = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbTransperancy = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkTransparancy = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkNone = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSuperImpose = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblDisplayOrder = new DevComponents.DotNetBar.LabelX();
            this.lblBlink = new DevComponents.DotNetBar.LabelX();
            this.cbFadeInEffect = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkCloseWhileChanging = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.tabOptions = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.ipTextID = new DevComponents.Editors.IntegerInput();
            this.ipScreenNo = new DevComponents.Editors.IntegerInput();
            this.cmbScreenType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.groupPanel5 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.ipScreenHeight = new DevComponents.Editors.IntegerInput();
            this.ipScreenWidth = new DevComponents.Editors.IntegerInput();
            this.lblWidth = new DevComponents.DotNetBar.LabelX();
            this.lblHeight = new DevComponents.DotNetBar.LabelX();
            this.cmbFont = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblFont = new DevComponents.DotNetBar.LabelX();
            this.chkUseTextManager = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblScreenList = new DevComponents.DotNetBar.LabelX();
            this.lblScreenType = new DevComponents.DotNetBar.LabelX();
            this.txtScreenTitle = new WindOINV3.Global.WNVTextBoxControl();
            this.lblScreenNo = new DevComponents.DotNetBar.LabelX();
            this.lblTitle = new DevComponents.DotNetBar.LabelX();
            this.lblTextID = new DevComponents.DotNetBar.LabelX();
            this.btnTextID = new DevComponents.DotNetBar.ButtonX();
            this.lstScreenList = new WindOINV3.Controls.ExtendedListView(true);
            this.clNO = new System.Windows.Forms.ColumnHeader();
            this.clTitle = new System.Windows.Forms.ColumnHeader();
            this.clScreenType = new System.Windows.Forms.ColumnHeader();
            this.contextMenu = new DevComponents.DotNetBar.ContextMenuBar();
            this.btnContextMenuOnDgv = new DevComponents.DotNetBar.ButtonItem();
            this.btnPermittedOnGrid = new DevComponents.DotNetBar.ButtonItem();
            this.btnProhibitedOnGrid = new DevComponents.DotNetBar.ButtonItem();
            this.tabGeneral = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabSecurity = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.dgvSecurityGroup = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btnOpenSecuritySettings = new DevComponents.DotNetBar.ButtonX();
            this.Column3 = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.Column1 = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.Column2 = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            ((System.ComponentModel.ISupportInitialize)(this.tabScreenProperties)).BeginInit();
            this.tabScreenProperties.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.grpOverlayBaseScreens.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreenNo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreen3Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreenNo5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreenNo4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreenNo3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreenNo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreen5Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreen4Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreen2Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreen1Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreen1X)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreen5X)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreen2X)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreen4X)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreen3X)).BeginInit();
            this.groupPanel4.SuspendLayout();
            this.grpBackLightColor.SuspendLayout();
            this.grpPanelScreenEffects.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipTextID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreenNo)).BeginInit();
            this.groupPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreenHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreenWidth)).BeginInit();
            this.tabControlPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSecurityGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.Location = new System.Drawing.Point(356, 465);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOk.TabIndex = 1;
            this.btnOk.Tag = "TXT=WNV_OK_50";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(442, 465);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnHelp
            // 
            this.btnHelp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHelp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnHelp.Location = new System.Drawing.Point(12, 465);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(80, 24);
            this.btnHelp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnHelp.TabIndex = 3;
            this.btnHelp.Text = "Help";
            this.btnHelp.Visible = false;
            // 
            // tabScreenProperties
            // 
            this.tabScreenProperties.CanReorderTabs = true;
            this.tabScreenProperties.ColorScheme.TabBackground = System.Drawing.SystemColors.Control;
            this.tabScreenProperties.ColorScheme.TabBackground2 = System.Drawing.Color.Empty;
            this.tabScreenProperties.ColorScheme.TabItemBackground = System.Drawing.SystemColors.Control;
            this.tabScreenProperties.ColorScheme.TabItemBackground2 = System.Drawing.SystemColors.Control;
            this.tabScreenProperties.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(253)))), ((int)(((byte)(235))))), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(236)))), ((int)(((byte)(168))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(218)))), ((int)(((byte)(89))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(141))))), 1F)});
            this.tabScreenProperties.ColorScheme.TabItemSelectedBackground = System.Drawing.SystemColors.Control;
            this.tabScreenProperties.ColorScheme.TabItemSelectedBackground2 = System.Drawing.SystemColors.Control;
            this.tabScreenProperties.ColorScheme.TabPanelBackground = System.Drawing.SystemColors.Control;
            this.tabScreenProperties.ColorScheme.TabPanelBackground2 = System.Drawing.SystemColors.Control;
            this.tabScreenProperties.Controls.Add(this.tabControlPanel3);
            this.tabScreenProperties.Controls.Add(this.tabControlPanel2);
            this.tabScreenProperties.Controls.Add(this.tabControlPanel1);
            this.tabScreenProperties.Location = new System.Drawing.Point(12, 12);
            this.tabScreenProperties.Name = "tabScreenProperties";
            this.tabScreenProperties.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabScreenProperties.SelectedTabIndex = 0;
            this.tabScreenProperties.Size = new System.Drawing.Size(510, 447);
            this.tabScreenProperties.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Document;
            this.tabScreenProperties.TabIndex = 0;
            this.tabScreenProperties.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabScreenProperties.Tabs.Add(this.tabGeneral);
            this.tabScreenProperties.Tabs.Add(this.tabOptions);
            this.tabScreenProperties.Tabs.Add(this.tabSecurity);
            this.tabScreenProperties.Text = "tabControl1";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.cmbBlink);
            this.tabControlPanel2.Controls.Add(this.cmbDisplayOrder);
            this.tabControlPanel2.Controls.Add(this.grpOverlayBaseScreens);
            this.tabControlPanel2.Controls.Add(this.btnBackColor);
            this.tabControlPanel2.Controls.Add(this.groupPanel4);
            this.tabControlPanel2.Controls.Add(this.chkMove);
            this.tabControlPanel2.Controls.Add(this.chkCloseBtn);
            this.tabControlPanel2.Controls.Add(this.chkTitleBar);
            this.tabControlPanel2.Controls.Add(this.grpBackLightColor);
            this.tabControlPanel2.Controls.Add(this.lblBackColor);
            this.tabControlPanel2.Controls.Add(this.grpPanelScreenEffects);
            this.tabControlPanel2.Controls.Add(this.lblDisplayOrder);
            this.tabControlPanel2.Controls.Add(this.lblBlink);
            this.tabControlPanel2.Controls.Add(this.cbFadeInEffect);
            this.tabControlPanel2.Controls.Add(this.chkCloseWhileChanging);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(510, 423);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 0;
            this.tabControlPanel2.TabItem = this.tabOptions;
            // 
            // cmbBlink
            // 
            this.cmbBlink.DisplayMember = "Text";
            this.cmbBlink.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBlink.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBlink.FormattingEnabled = true;
            this.cmbBlink.ItemHeight = 15;
            this.cmbBlink.Location = new System.Drawing.Point(81, 265);
            this.cmbBlink.Name = "cmbBlink";
            this.cmbBlink.Size = new System.Drawing.Size(190, 21);
            this.cmbBlink.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbBlink.TabIndex = 16;
            // 
            // cmbDisplayOrder
            // 
            this.cmbDisplayOrder.DisplayMember = "Text";
            this.cmbDisplayOrder.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDisplayOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisplayOrder.FormattingEnabled = true;
            this.cmbDisplayOrder.ItemHeight = 15;
            this.cmbDisplayOrder.Location = new System.Drawing.Point(235, 238);
            this.cmbDisplayOrder.Name = "cmbDisplayOrder";
            this.cmbDisplayOrder.Size = new System.Drawing.Size(230, 21);
            this.cmbDisplayOrder.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbDisplayOrder.TabIndex = 13;
            // 
            // grpOverlayBaseScreens
            // 
            this.grpOverlayBaseScreens.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpOverlayBaseScreens.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpOverlayBaseScreens.Controls.Add(this.ipScreenNo1);
            this.grpOverlayBaseScreens.Controls.Add(this.ipScreen3Y);
            this.grpOverlayBaseScreens.Controls.Add(this.ipScreenNo5);
            this.grpOverlayBaseScreens.Controls.Add(this.ipScreenNo4);
            this.grpOverlayBaseScreens.Controls.Add(this.ipScreenNo3);
            this.grpOverlayBaseScreens.Controls.Add(this.ipScreenNo2);
            this.grpOverlayBaseScreens.Controls.Add(this.ipScreen5Y);
            this.grpOverlayBaseScreens.Controls.Add(this.ipScreen4Y);
            this.grpOverlayBaseScreens.Controls.Add(this.ipScreen2Y);
            this.grpOverlayBaseScreens.Controls.Add(this.ipScreen1Y);
            this.grpOverlayBaseScreens.Controls.Add(this.ipScreen1X);
            this.grpOverlayBaseScreens.Controls.Add(this.ipScreen5X);
            this.grpOverlayBaseScreens.Controls.Add(this.ipScreen2X);
            this.grpOverlayBaseScreens.Controls.Add(this.ipScreen4X);
            this.grpOverlayBaseScreens.Controls.Add(this.ipScreen3X);
            this.grpOverlayBaseScreens.Controls.Add(this.lblCoordinateY1);
            this.grpOverlayBaseScreens.Controls.Add(this.lblCoordinateY2);
            this.grpOverlayBaseScreens.Controls.Add(this.lblCoordinateY3);
            this.grpOverlayBaseScreens.Controls.Add(this.lblCoordinateY4);
            this.grpOverlayBaseScreens.Controls.Add(this.lblCoordinateY5);
            this.grpOverlayBaseScreens.Controls.Add(this.lblCoordinateX2);
            this.grpOverlayBaseScreens.Controls.Add(this.lblCoordinateX1);
            this.grpOverlayBaseScreens.Controls.Add(this.lblCoordinateX3);
            this.grpOverlayBaseScreens.Controls.Add(this.lblCoordinateX4);
            this.grpOverlayBaseScreens.Controls.Add(this.lblCoordinateX5);
            this.grpOverlayBaseScreens.Controls.Add(this.chkOverlayScreen2);
            this.grpOverlayBaseScreens.Controls.Add(this.chkOverlayScreen3);
            this.grpOverlayBaseScreens.Controls.Add(this.chkOverlayScreen4);
            this.grpOverlayBaseScreens.Controls.Add(this.chkOverlayScreen5);
            this.grpOverlayBaseScreens.Controls.Add(this.chkOverlayScreen1);
            this.grpOverlayBaseScreens.Controls.Add(this.lblNo5);
            this.grpOverlayBaseScreens.Controls.Add(this.lblNo4);
            this.grpOverlayBaseScreens.Controls.Add(this.lblNo1);
            this.grpOverlayBaseScreens.Controls.Add(this.lblNo3);
            this.grpOverlayBaseScreens.Controls.Add(this.lblNo2);
            this.grpOverlayBaseScreens.DrawTitleBox = false;
            this.grpOverlayBaseScreens.Location = new System.Drawing.Point(8, 72);
            this.grpOverlayBaseScreens.Name = "grpOverlayBaseScreens";
            this.grpOverlayBaseScreens.Size = new System.Drawing.Size(493, 160);
            this.grpOverlayBaseScreens.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.grpOverlayBaseScreens.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.grpOverlayBaseScreens.Style.BackColorGradientAngle = 90;
            this.grpOverlayBaseScreens.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpOverlayBaseScreens.Style.BorderBottomWidth = 1;
            this.grpOverlayBaseScreens.Style.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.grpOverlayBaseScreens.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpOverlayBaseScreens.Style.BorderLeftWidth = 1;
            this.grpOverlayBaseScreens.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpOverlayBaseScreens.Style.BorderRightWidth = 1;
            this.grpOverlayBaseScreens.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpOverlayBaseScreens.Style.BorderTopWidth = 1;
            this.grpOverlayBaseScreens.Style.CornerDiameter = 4;
            this.grpOverlayBaseScreens.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpOverlayBaseScreens.Style.TextColor = System.Drawing.SystemColors.WindowText;
            this.grpOverlayBaseScreens.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpOverlayBaseScreens.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpOverlayBaseScreens.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpOverlayBaseScreens.TabIndex = 6;
            this.grpOverlayBaseScreens.Tag = "TXT=WNV_SCREEN_PROPERTY_OVERLAY_BASESCREEN_50";
            this.grpOverlayBaseScreens.Text = "Overlay with Base Screen";
            // 
            // ipScreenNo1
            // 
            this.ipScreenNo1.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipScreenNo1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipScreenNo1.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipScreenNo1.Enabled = false;
            this.ipScreenNo1.Location = new System.Drawing.Point(118, 4);
            this.ipScreenNo1.MaxValue = 3000;
            this.ipScreenNo1.MinValue = 1;
            this.ipScreenNo1.Name = "ipScreenNo1";
            this.ipScreenNo1.ShowUpDown = true;
            this.ipScreenNo1.Size = new System.Drawing.Size(70, 21);
            this.ipScreenNo1.TabIndex = 2;
            this.ipScreenNo1.Value = 1;
            // 
            // ipScreen3Y
            // 
            this.ipScreen3Y.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipScreen3Y.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipScreen3Y.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipScreen3Y.Enabled = false;
            this.ipScreen3Y.Location = new System.Drawing.Point(408, 58);
            this.ipScreen3Y.MinValue = 0;
            this.ipScreen3Y.Name = "ipScreen3Y";
            this.ipScreen3Y.ShowUpDown = true;
            this.ipScreen3Y.Size = new System.Drawing.Size(70, 21);
            this.ipScreen3Y.TabIndex = 21;
            // 
            // ipScreenNo5
            // 
            this.ipScreenNo5.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipScreenNo5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipScreenNo5.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipScreenNo5.Enabled = false;
            this.ipScreenNo5.Location = new System.Drawing.Point(118, 112);
            this.ipScreenNo5.MaxValue = 3000;
            this.ipScreenNo5.MinValue = 1;
            this.ipScreenNo5.Name = "ipScreenNo5";
            this.ipScreenNo5.ShowUpDown = true;
            this.ipScreenNo5.Size = new System.Drawing.Size(70, 21);
            this.ipScreenNo5.TabIndex = 34;
            this.ipScreenNo5.Value = 1;
            // 
            // ipScreenNo4
            // 
            this.ipScreenNo4.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipScreenNo4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipScreenNo4.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipScreenNo4.Enabled = false;
            this.ipScreenNo4.Location = new System.Drawing.Point(118, 85);
            this.ipScreenNo4.MaxValue = 3000;
            this.ipScreenNo4.MinValue = 1;
            this.ipScreenNo4.Name = "ipScreenNo4";
            this.ipScreenNo4.ShowUpDown = true;
            this.ipScreenNo4.Size = new System.Drawing.Size(70, 21);
            this.ipScreenNo4.TabIndex = 27;
            this.ipScreenNo4.Value = 1;
            // 
            // ipScreenNo3
            // 
            this.ipScreenNo3.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipScreenNo3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipScreenNo3.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipScreenNo3.Enabled = false;
            this.ipScreenNo3.Location = new System.Drawing.Point(118, 58);
            this.ipScreenNo3.MaxValue = 3000;
            this.ipScreenNo3.MinValue = 1;
            this.ipScreenNo3.Name = "ipScreenNo3";
            this.ipScreenNo3.ShowUpDown = true;
            this.ipScreenNo3.Size = new System.Drawing.Size(70, 21);
            this.ipScreenNo3.TabIndex = 17;
            this.ipScreenNo3.Value = 1;
            // 
            // ipScreenNo2
            // 
            this.ipScreenNo2.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipScreenNo2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipScreenNo2.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipScreenNo2.Enabled = false;
            this.ipScreenNo2.Location = new System.Drawing.Point(118, 31);
            this.ipScreenNo2.MaxValue = 3000;
            this.ipScreenNo2.MinValue = 1;
            this.ipScreenNo2.Name = "ipScreenNo2";
            this.ipScreenNo2.ShowUpDown = true;
            this.ipScreenNo2.Size = new System.Drawing.Size(70, 21);
            this.ipScreenNo2.TabIndex = 10;
            this.ipScreenNo2.Value = 1;
            // 
            // ipScreen5Y
            // 
            this.ipScreen5Y.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipScreen5Y.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipScreen5Y.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipScreen5Y.Enabled = false;
            this.ipScreen5Y.Location = new System.Drawing.Point(408, 112);
            this.ipScreen5Y.MinValue = 0;
            this.ipScreen5Y.Name = "ipScreen5Y";
            this.ipScreen5Y.ShowUpDown = true;
            this.ipScreen5Y.Size = new System.Drawing.Size(70, 21);
            this.ipScreen5Y.TabIndex = 2;
            // 
            // ipScreen4Y
            // 
            this.ipScreen4Y.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipScreen4Y.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipScreen4Y.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipScreen4Y.Enabled = false;
            this.ipScreen4Y.Location = new System.Drawing.Point(408, 85);
            this.ipScreen4Y.MinValue = 0;
            this.ipScreen4Y.Name = "ipScreen4Y";
            this.ipScreen4Y.ShowUpDown = true;
            this.ipScreen4Y.Size = new System.Drawing.Size(70, 21);
            this.ipScreen4Y.TabIndex = 30;
            // 
            // ipScreen2Y
            // 
            this.ipScreen2Y.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipScreen2Y.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipScreen2Y.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipScreen2Y.Enabled = false;
            this.ipScreen2Y.Location = new System.Drawing.Point(408, 31);
            this.ipScreen2Y.MinValue = 0;
            this.ipScreen2Y.Name = "ipScreen2Y";
            this.ipScreen2Y.ShowUpDown = true;
            this.ipScreen2Y.Size = new System.Drawing.Size(70, 21);
            this.ipScreen2Y.TabIndex = 14;
            // 
            // ipScreen1Y
            // 
            this.ipScreen1Y.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipScreen1Y.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipScreen1Y.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipScreen1Y.Enabled = false;
            this.ipScreen1Y.Location = new System.Drawing.Point(408, 4);
            this.ipScreen1Y.MinValue = 0;
            this.ipScreen1Y.Name = "ipScreen1Y";
            this.ipScreen1Y.ShowUpDown = true;
            this.ipScreen1Y.Size = new System.Drawing.Size(70, 21);
            this.ipScreen1Y.TabIndex = 7;
            // 
            // ipScreen1X
            // 
            this.ipScreen1X.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipScreen1X.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipScreen1X.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipScreen1X.Enabled = false;
            this.ipScreen1X.Location = new System.Drawing.Point(301, 4);
            this.ipScreen1X.MinValue = 0;
            this.ipScreen1X.Name = "ipScreen1X";
            this.ipScreen1X.ShowUpDown = true;
            this.ipScreen1X.Size = new System.Drawing.Size(70, 21);
            this.ipScreen1X.TabIndex = 5;
            // 
            // ipScreen5X
            // 
            this.ipScreen5X.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipScreen5X.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipScreen5X.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipScreen5X.Enabled = false;
            this.ipScreen5X.Location = new System.Drawing.Point(301, 112);
            this.ipScreen5X.MinValue = 0;
            this.ipScreen5X.Name = "ipScreen5X";
            this.ipScreen5X.ShowUpDown = true;
            this.ipScreen5X.Size = new System.Drawing.Size(70, 21);
            this.ipScreen5X.TabIndex = 1;
            // 
            // ipScreen2X
            // 
            this.ipScreen2X.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipScreen2X.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipScreen2X.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipScreen2X.Enabled = false;
            this.ipScreen2X.Location = new System.Drawing.Point(301, 31);
            this.ipScreen2X.MinValue = 0;
            this.ipScreen2X.Name = "ipScreen2X";
            this.ipScreen2X.ShowUpDown = true;
            this.ipScreen2X.Size = new System.Drawing.Size(70, 21);
            this.ipScreen2X.TabIndex = 12;
            // 
            // ipScreen4X
            // 
            this.ipScreen4X.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipScreen4X.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipScreen4X.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipScreen4X.Enabled = false;
            this.ipScreen4X.Location = new System.Drawing.Point(301, 85);
            this.ipScreen4X.MinValue = 0;
            this.ipScreen4X.Name = "ipScreen4X";
            this.ipScreen4X.ShowUpDown = true;
            this.ipScreen4X.Size = new System.Drawing.Size(70, 21);
            this.ipScreen4X.TabIndex = 29;
            // 
            // ipScreen3X
            // 
            this.ipScreen3X.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipScreen3X.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipScreen3X.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipScreen3X.Enabled = false;
            this.ipScreen3X.Location = new System.Drawing.Point(301, 58);
            this.ipScreen3X.MinValue = 0;
            this.ipScreen3X.Name = "ipScreen3X";
            this.ipScreen3X.ShowUpDown = true;
            this.ipScreen3X.Size = new System.Drawing.Size(70, 21);
            this.ipScreen3X.TabIndex = 20;
            // 
            // lblCoordinateY1
            // 
            this.lblCoordinateY1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCoordinateY1.Enabled = false;
            this.lblCoordinateY1.Location = new System.Drawing.Point(383, 6);
            this.lblCoordinateY1.Name = "lblCoordinateY1";
            this.lblCoordinateY1.Size = new System.Drawing.Size(25, 19);
            this.lblCoordinateY1.TabIndex = 6;
            this.lblCoordinateY1.Tag = "";
            this.lblCoordinateY1.Text = "Y:";
            // 
            // lblCoordinateY2
            // 
            this.lblCoordinateY2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCoordinateY2.Enabled = false;
            this.lblCoordinateY2.Location = new System.Drawing.Point(383, 33);
            this.lblCoordinateY2.Name = "lblCoordinateY2";
            this.lblCoordinateY2.Size = new System.Drawing.Size(25, 19);
            this.lblCoordinateY2.TabIndex = 13;
            this.lblCoordinateY2.Tag = "";
            this.lblCoordinateY2.Text = "Y:";
            // 
            // lblCoordinateY3
            // 
            this.lblCoordinateY3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCoordinateY3.Enabled = false;
            this.lblCoordinateY3.Location = new System.Drawing.Point(383, 60);
            this.lblCoordinateY3.Name = "lblCoordinateY3";
            this.lblCoordinateY3.Size = new System.Drawing.Size(25, 19);
            this.lblCoordinateY3.TabIndex = 22;
            this.lblCoordinateY3.Tag = "";
            this.lblCoordinateY3.Text = "Y:";
            // 
            // lblCoordinateY4
            // 
            this.lblCoordinateY4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCoordinateY4.Enabled = false;
            this.lblCoordinateY4.Location = new System.Drawing.Point(383, 86);
            this.lblCoordinateY4.Name = "lblCoordinateY4";
            this.lblCoordinateY4.Size = new System.Drawing.Size(25, 19);
            this.lblCoordinateY4.TabIndex = 31;
            this.lblCoordinateY4.Tag = "";
            this.lblCoordinateY4.Text = "Y:";
            // 
            // lblCoordinateY5
            // 
            this.lblCoordinateY5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCoordinateY5.Enabled = false;
            this.lblCoordinateY5.Location = new System.Drawing.Point(383, 115);
            this.lblCoordinateY5.Name = "lblCoordinateY5";
            this.lblCoordinateY5.Size = new System.Drawing.Size(25, 19);
            this.lblCoordinateY5.TabIndex = 3;
            this.lblCoordinateY5.Tag = "";
            this.lblCoordinateY5.Text = "Y:";
            // 
            // lblCoordinateX2
            // 
            this.lblCoordinateX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCoordinateX2.Enabled = false;
            this.lblCoordinateX2.Location = new System.Drawing.Point(198, 32);
            this.lblCoordinateX2.Name = "lblCoordinateX2";
            this.lblCoordinateX2.Size = new System.Drawing.Size(100, 19);
            this.lblCoordinateX2.TabIndex = 11;
            this.lblCoordinateX2.Tag = "TXT=WNV_SCREEN_PROPERTY_COORDINATEX_50";
            this.lblCoordinateX2.Text = "Coordinates    X:";
            // 
            // lblCoordinateX1
            // 
            this.lblCoordinateX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCoordinateX1.Enabled = false;
            this.lblCoordinateX1.Location = new System.Drawing.Point(198, 5);
            this.lblCoordinateX1.Name = "lblCoordinateX1";
            this.lblCoordinateX1.Size = new System.Drawing.Size(100, 19);
            this.lblCoordinateX1.TabIndex = 4;
            this.lblCoordinateX1.Tag = "TXT=WNV_SCREEN_PROPERTY_COORDINATEX_50";
            this.lblCoordinateX1.Text = "Coordinates    X:";
            // 
            // lblCoordinateX3
            // 
            this.lblCoordinateX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCoordinateX3.Enabled = false;
            this.lblCoordinateX3.Location = new System.Drawing.Point(198, 59);
            this.lblCoordinateX3.Name = "lblCoordinateX3";
            this.lblCoordinateX3.Size = new System.Drawing.Size(100, 19);
            this.lblCoordinateX3.TabIndex = 19;
            this.lblCoordinateX3.Tag = "TXT=WNV_SCREEN_PROPERTY_COORDINATEX_50";
            this.lblCoordinateX3.Text = "Coordinates    X:";
            // 
            // lblCoordinateX4
            // 
            this.lblCoordinateX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCoordinateX4.Enabled = false;
            this.lblCoordinateX4.Location = new System.Drawing.Point(198, 86);
            this.lblCoordinateX4.Name = "lblCoordinateX4";
            this.lblCoordinateX4.Size = new System.Drawing.Size(100, 19);
            this.lblCoordinateX4.TabIndex = 28;
            this.lblCoordinateX4.Tag = "TXT=WNV_SCREEN_PROPERTY_COORDINATEX_50";
            this.lblCoordinateX4.Text = "Coordinates    X:";
            // 
            // lblCoordinateX5
            // 
            this.lblCoordinateX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCoordinateX5.Enabled = false;
            this.lblCoordinateX5.Location = new System.Drawing.Point(198, 113);
            this.lblCoordinateX5.Name = "lblCoordinateX5";
            this.lblCoordinateX5.Size = new System.Drawing.Size(100, 19);
            this.lblCoordinateX5.TabIndex = 0;
            this.lblCoordinateX5.Tag = "TXT=WNV_SCREEN_PROPERTY_COORDINATEX_50";
            this.lblCoordinateX5.Text = "Coordinates    X:";
            // 
            // chkOverlayScreen2
            // 
            this.chkOverlayScreen2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkOverlayScreen2.Location = new System.Drawing.Point(16, 33);
            this.chkOverlayScreen2.Name = "chkOverlayScreen2";
            this.chkOverlayScreen2.Size = new System.Drawing.Size(36, 16);
            this.chkOverlayScreen2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkOverlayScreen2.TabIndex = 8;
            this.chkOverlayScreen2.Tag = "TXT=WNV_SCREEN_PROPERTY_#2_50";
            this.chkOverlayScreen2.Text = "&2:";
            // 
            // chkOverlayScreen3
            // 
            this.chkOverlayScreen3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkOverlayScreen3.Location = new System.Drawing.Point(16, 60);
            this.chkOverlayScreen3.Name = "chkOverlayScreen3";
            this.chkOverlayScreen3.Size = new System.Drawing.Size(36, 16);
            this.chkOverlayScreen3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkOverlayScreen3.TabIndex = 16;
            this.chkOverlayScreen3.Tag = "TXT=WNV_SCREEN_PROPERTY_#3_50";
            this.chkOverlayScreen3.Text = "&3:";
            // 
            // chkOverlayScreen4
            // 
            this.chkOverlayScreen4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkOverlayScreen4.Location = new System.Drawing.Point(16, 87);
            this.chkOverlayScreen4.Name = "chkOverlayScreen4";
            this.chkOverlayScreen4.Size = new System.Drawing.Size(36, 16);
            this.chkOverlayScreen4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkOverlayScreen4.TabIndex = 26;
            this.chkOverlayScreen4.Tag = "TXT=WNV_SCREEN_PROPERTY_#4_50";
            this.chkOverlayScreen4.Text = "&4:";
            // 
            // chkOverlayScreen5
            // 
            this.chkOverlayScreen5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkOverlayScreen5.Location = new System.Drawing.Point(16, 114);
            this.chkOverlayScreen5.Name = "chkOverlayScreen5";
            this.chkOverlayScreen5.Size = new System.Drawing.Size(36, 16);
            this.chkOverlayScreen5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkOverlayScreen5.TabIndex = 32;
            this.chkOverlayScreen5.Tag = "TXT=WNV_SCREEN_PROPERTY_#5_50";
            this.chkOverlayScreen5.Text = "&5:";
            // 
            // chkOverlayScreen1
            // 
            this.chkOverlayScreen1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkOverlayScreen1.Location = new System.Drawing.Point(16, 6);
            this.chkOverlayScreen1.Name = "chkOverlayScreen1";
            this.chkOverlayScreen1.Size = new System.Drawing.Size(50, 16);
            this.chkOverlayScreen1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkOverlayScreen1.TabIndex = 0;
            this.chkOverlayScreen1.Tag = "TXT=WNV_SCREEN_PROPERTY_#1_50";
            this.chkOverlayScreen1.Text = "&1:";
            // 
            // lblNo5
            // 
            this.lblNo5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNo5.Enabled = false;
            this.lblNo5.Location = new System.Drawing.Point(70, 113);
            this.lblNo5.Name = "lblNo5";
            this.lblNo5.Size = new System.Drawing.Size(45, 19);
            this.lblNo5.TabIndex = 33;
            this.lblNo5.Tag = "TXT=WNV_SCREEN_PROPERTY_NO_50";
            this.lblNo5.Text = "No. :";
            // 
            // lblNo4
            // 
            this.lblNo4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNo4.Enabled = false;
            this.lblNo4.Location = new System.Drawing.Point(70, 86);
            this.lblNo4.Name = "lblNo4";
            this.lblNo4.Size = new System.Drawing.Size(45, 19);
            this.lblNo4.TabIndex = 24;
            this.lblNo4.Tag = "TXT=WNV_SCREEN_PROPERTY_NO_50";
            this.lblNo4.Text = "No. :";
            // 
            // lblNo1
            // 
            this.lblNo1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNo1.Enabled = false;
            this.lblNo1.Location = new System.Drawing.Point(70, 5);
            this.lblNo1.Name = "lblNo1";
            this.lblNo1.Size = new System.Drawing.Size(45, 19);
            this.lblNo1.TabIndex = 1;
            this.lblNo1.Tag = "TXT=WNV_SCREEN_PROPERTY_NO_50";
            this.lblNo1.Text = "No. :";
            // 
            // lblNo3
            // 
            this.lblNo3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNo3.Enabled = false;
            this.lblNo3.Location = new System.Drawing.Point(70, 59);
            this.lblNo3.Name = "lblNo3";
            this.lblNo3.Size = new System.Drawing.Size(45, 19);
            this.lblNo3.TabIndex = 18;
            this.lblNo3.Tag = "TXT=WNV_SCREEN_PROPERTY_NO_50";
            this.lblNo3.Text = "No. :";
            // 
            // lblNo2
            // 
            this.lblNo2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNo2.Enabled = false;
            this.lblNo2.Location = new System.Drawing.Point(70, 32);
            this.lblNo2.Name = "lblNo2";
            this.lblNo2.Size = new System.Drawing.Size(45, 19);
            this.lblNo2.TabIndex = 9;
            this.lblNo2.Tag = "TXT=WNV_SCREEN_PROPERTY_NO_50";
            this.lblNo2.Text = "No. :";
            // 
            // btnBackColor
            // 
            this.btnBackColor.BackColor = System.Drawing.SystemColors.Control;
            this.btnBackColor.Location = new System.Drawing.Point(128, 9);
            this.btnBackColor.Name = "btnBackColor";
            this.btnBackColor.SelectedColor = System.Drawing.Color.Empty;
            this.btnBackColor.ShowNoneBtn = false;
            this.btnBackColor.ShowTMCBtn = false;
            this.btnBackColor.ShowTransparentBtn = false;
            this.btnBackColor.Size = new System.Drawing.Size(65, 24);
            this.btnBackColor.TabIndex = 5;
            // 
            // groupPanel4
            // 
            this.groupPanel4.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel4.Controls.Add(this.lblDescription);
            this.groupPanel4.Controls.Add(this.chkCustom);
            this.groupPanel4.Controls.Add(this.chkHorizontal);
            this.groupPanel4.Controls.Add(this.chkVertical);
            this.groupPanel4.DrawTitleBox = false;
            this.groupPanel4.Location = new System.Drawing.Point(8, 292);
            this.groupPanel4.Name = "groupPanel4";
            this.groupPanel4.Size = new System.Drawing.Size(493, 92);
            this.groupPanel4.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.groupPanel4.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.groupPanel4.Style.BackColorGradientAngle = 90;
            this.groupPanel4.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderBottomWidth = 1;
            this.groupPanel4.Style.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.groupPanel4.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderLeftWidth = 1;
            this.groupPanel4.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderRightWidth = 1;
            this.groupPanel4.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderTopWidth = 1;
            this.groupPanel4.Style.CornerDiameter = 4;
            this.groupPanel4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.Style.TextColor = System.Drawing.SystemColors.WindowText;
            this.groupPanel4.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.TabIndex = 0;
            this.groupPanel4.Tag = "TXT=WNV_SCREEN_PROPERTY_FOCUS_ORDER_50";
            this.groupPanel4.Text = "Focus Order";
            // 
            // lblDescription
            // 
            this.lblDescription.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDescription.Location = new System.Drawing.Point(16, 24);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(462, 48);
            this.lblDescription.TabIndex = 3;
            this.lblDescription.Tag = "TXT=WNV_SCREEN_PROPERTY_DESCRIPTION_50";
            this.lblDescription.Text = "Set Focus Order with clicking on the ID number displayed on the screen window aft" +
                "er clicking Focus Order on Layout menu.";
            this.lblDescription.WordWrap = true;
            // 
            // chkCustom
            // 
            this.chkCustom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCustom.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkCustom.Location = new System.Drawing.Point(239, 6);
            this.chkCustom.Name = "chkCustom";
            this.chkCustom.Size = new System.Drawing.Size(104, 17);
            this.chkCustom.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkCustom.TabIndex = 3;
            this.chkCustom.TabStop = false;
            this.chkCustom.Tag = "TXT=WNV_SCREEN_PROPERTY_CUSTOM_50";
            this.chkCustom.Text = "Cust&om";
            // 
            // chkHorizontal
            // 
            this.chkHorizontal.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkHorizontal.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkHorizontal.Location = new System.Drawing.Point(122, 6);
            this.chkHorizontal.Name = "chkHorizontal";
            this.chkHorizontal.Size = new System.Drawing.Size(104, 17);
            this.chkHorizontal.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkHorizontal.TabIndex = 2;
            this.chkHorizontal.TabStop = false;
            this.chkHorizontal.Tag = "TXT=WNV_SCREEN_PROPERTY_HORIZONTAL_50";
            this.chkHorizontal.Text = "&Horizontal";
            // 
            // chkVertical
            // 
            this.chkVertical.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkVertical.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkVertical.Location = new System.Drawing.Point(16, 6);
            this.chkVertical.Name = "chkVertical";
            this.chkVertical.Size = new System.Drawing.Size(100, 17);
            this.chkVertical.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkVertical.TabIndex = 1;
            this.chkVertical.TabStop = false;
            this.chkVertical.Tag = "TXT=WNV_SCREEN_PROPERTY_VERTICAL_50";
            this.chkVertical.Text = "&Vertical";
            // 
            // chkMove
            // 
            this.chkMove.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkMove.Location = new System.Drawing.Point(24, 197);
            this.chkMove.Name = "chkMove";
            this.chkMove.Size = new System.Drawing.Size(101, 16);
            this.chkMove.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkMove.TabIndex = 9;
            this.chkMove.Tag = "TXT=WNV_SCREEN_PROPERTY_SCREEN_EFFECTS_MOVE_50";
            this.chkMove.Text = "&Move Button";
            // 
            // chkCloseBtn
            // 
            this.chkCloseBtn.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCloseBtn.Location = new System.Drawing.Point(24, 219);
            this.chkCloseBtn.Name = "chkCloseBtn";
            this.chkCloseBtn.Size = new System.Drawing.Size(101, 16);
            this.chkCloseBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkCloseBtn.TabIndex = 10;
            this.chkCloseBtn.Tag = "TXT=WNV_SCREEN_PROPERTY_SCREEN_EFFECTS_CLOSE_50";
            this.chkCloseBtn.Text = "&Close Button";
            // 
            // chkTitleBar
            // 
            this.chkTitleBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTitleBar.Location = new System.Drawing.Point(8, 175);
            this.chkTitleBar.Name = "chkTitleBar";
            this.chkTitleBar.Size = new System.Drawing.Size(113, 16);
            this.chkTitleBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkTitleBar.TabIndex = 8;
            this.chkTitleBar.Tag = "TXT=WNV_SCREEN_PROPERTY_SCREEN_EFFECTS_TITLEBAR_50";
            this.chkTitleBar.Text = "&Title Bar";
            // 
            // grpBackLightColor
            // 
            this.grpBackLightColor.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpBackLightColor.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpBackLightColor.Controls.Add(this.chkPink);
            this.grpBackLightColor.Controls.Add(this.chkRed);
            this.grpBackLightColor.Controls.Add(this.chkWhite);
            this.grpBackLightColor.DrawTitleBox = false;
            this.grpBackLightColor.Location = new System.Drawing.Point(202, 10);
            this.grpBackLightColor.Name = "grpBackLightColor";
            this.grpBackLightColor.Size = new System.Drawing.Size(293, 54);
            this.grpBackLightColor.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.grpBackLightColor.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.grpBackLightColor.Style.BackColorGradientAngle = 90;
            this.grpBackLightColor.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBackLightColor.Style.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpBackLightColor.Style.BorderBottomWidth = 1;
            this.grpBackLightColor.Style.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.grpBackLightColor.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBackLightColor.Style.BorderLeftWidth = 1;
            this.grpBackLightColor.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBackLightColor.Style.BorderRightWidth = 1;
            this.grpBackLightColor.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBackLightColor.Style.BorderTopWidth = 1;
            this.grpBackLightColor.Style.CornerDiameter = 4;
            this.grpBackLightColor.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpBackLightColor.Style.TextColor = System.Drawing.SystemColors.WindowText;
            this.grpBackLightColor.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpBackLightColor.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpBackLightColor.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpBackLightColor.TabIndex = 4;
            this.grpBackLightColor.Tag = "TXT=WNV_SCREEN_PROPERTY_SCREEN_BCK_LIGHT_CLR_50";
            this.grpBackLightColor.Text = "Backlight Color";
            // 
            // chkPink
            // 
            this.chkPink.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkPink.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkPink.Location = new System.Drawing.Point(183, 6);
            this.chkPink.Name = "chkPink";
            this.chkPink.Size = new System.Drawing.Size(83, 17);
            this.chkPink.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkPink.TabIndex = 2;
            this.chkPink.TabStop = false;
            this.chkPink.Tag = "TXT=WNV_SCREEN_PROPERTY_SCREEN_PINK_50";
            this.chkPink.Text = "&Pink";
            // 
            // chkRed
            // 
            this.chkRed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkRed.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkRed.Location = new System.Drawing.Point(99, 6);
            this.chkRed.Name = "chkRed";
            this.chkRed.Size = new System.Drawing.Size(69, 17);
            this.chkRed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkRed.TabIndex = 1;
            this.chkRed.TabStop = false;
            this.chkRed.Tag = "TXT=WNV_SCREEN_PROPERTY_SCREEN_RED_50";
            this.chkRed.Text = "&Red";
            // 
            // chkWhite
            // 
            this.chkWhite.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkWhite.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkWhite.Location = new System.Drawing.Point(16, 6);
            this.chkWhite.Name = "chkWhite";
            this.chkWhite.Size = new System.Drawing.Size(77, 17);
            this.chkWhite.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkWhite.TabIndex = 0;
            this.chkWhite.TabStop = false;
            this.chkWhite.Tag = "TXT=WNV_SCREEN_PROPERTY_SCREEN_WHITE_50";
            this.chkWhite.Text = "&White";
            // 
            // lblBackColor
            // 
            this.lblBackColor.BackColor = System.Drawing.Color.Transparent;
            this.lblBackColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBackColor.Location = new System.Drawing.Point(8, 12);
            this.lblBackColor.Name = "lblBackColor";
            this.lblBackColor.Size = new System.Drawing.Size(113, 19);
            this.lblBackColor.TabIndex = 3;
            this.lblBackColor.Tag = "TXT=WNV_SCREEN_PROPERTY_BCK_CLR_50";
            this.lblBackColor.Text = "&Background Color:";
            // 
            // grpPanelScreenEffects
            // 
            this.grpPanelScreenEffects.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpPanelScreenEffects.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpPanelScreenEffects.Controls.Add(this.cmbTransperancy);
            this.grpPanelScreenEffects.Controls.Add(this.chkTransparancy);
            this.grpPanelScreenEffects.Controls.Add(this.chkNone);
            this.grpPanelScreenEffects.Controls.Add(this.chkSuperImpose);
            this.grpPanelScreenEffects.DrawTitleBox = false;
            this.grpPanelScreenEffects.Location = new System.Drawing.Point(8, 72);
            this.grpPanelScreenEffects.Name = "grpPanelScreenEffects";
            this.grpPanelScreenEffects.Size = new System.Drawing.Size(211, 97);
            this.grpPanelScreenEffects.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.grpPanelScreenEffects.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.grpPanelScreenEffects.Style.BackColorGradientAngle = 90;
            this.grpPanelScreenEffects.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelScreenEffects.Style.BorderBottomWidth = 1;
            this.grpPanelScreenEffects.Style.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.grpPanelScreenEffects.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelScreenEffects.Style.BorderLeftWidth = 1;
            this.grpPanelScreenEffects.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelScreenEffects.Style.BorderRightWidth = 1;
            this.grpPanelScreenEffects.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelScreenEffects.Style.BorderTopWidth = 1;
            this.grpPanelScreenEffects.Style.CornerDiameter = 4;
            this.grpPanelScreenEffects.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelScreenEffects.Style.TextColor = System.Drawing.SystemColors.WindowText;
            this.grpPanelScreenEffects.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpPanelScreenEffects.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelScreenEffects.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelScreenEffects.TabIndex = 7;
            this.grpPanelScreenEffects.Tag = "TXT=WNV_SCREEN_PROPERTY_SCREEN_EFFECTS_50";
            this.grpPanelScreenEffects.Text = "Screen Effects";
            // 
            // cmbTransperancy
            // 
            this.cmbTransperancy.DisplayMember = "Text";
            this.cmbTransperancy.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTransperancy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTransperancy.FormattingEnabled = true;
            this.cmbTransperancy.ItemHeight = 15;
            this.cmbTransperancy.Location = new System.Drawing.Point(136, 27);
            this.cmbTransperancy.Name = "cmbTransperancy";
            this.cmbTransperancy.Size = new System.Drawing.Size(53, 21);
            this.cmbTransperancy.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbTransperancy.TabIndex = 2;
            this.cmbTransperancy.IntegralHeight = false;
            // 
            // chkTransparancy
            // 
            this.chkTransparancy.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTransparancy.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkTransparancy.Location = new System.Drawing.Point(16, 29);
            this.chkTransparancy.Name = "chkTransparancy";
            this.chkTransparancy.Size = new System.Drawing.Size(100, 17);
            this.chkTransparancy.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkTransparancy.TabIndex = 1;
            this.chkTransparancy.TabStop = false;
            this.chkTransparancy.Tag = "TXT=WNV_SCREEN_PROPERTY_SCREEN_EFFECTS_TRANSPERANCY_50";
            this.chkTransparancy.Text = "T&ransparency:";
            // 
            // chkNone
            // 
            this.chkNone.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkNone.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkNone.Location = new System.Drawing.Point(16, 6);
            this.chkNone.Name = "chkNone";
            this.chkNone.Size = new System.Drawing.Size(80, 17);
            this.chkNone.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkNone.TabIndex = 0;
            this.chkNone.TabStop = false;
            this.chkNone.Tag = "TXT=WNV_SCREEN_PROPERTY_SCREEN_EFFECTS_NONE_50";
            this.chkNone.Text = "&None";
            // 
            // chkSuperImpose
            // 
            this.chkSuperImpose.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSuperImpose.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkSuperImpose.Location = new System.Drawing.Point(16, 52);
            this.chkSuperImpose.Name = "chkSuperImpose";
            this.chkSuperImpose.Size = new System.Drawing.Size(165, 17);
            this.chkSuperImpose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSuperImpose.TabIndex = 3;
            this.chkSuperImpose.TabStop = false;
            this.chkSuperImpose.Tag = "TXT=WNV_SCREEN_PROPERTY_SCREEN_EFFECTS_SUPERIMPOSE_50";
            this.chkSuperImpose.Text = "&Superimpose";
            // 
            // lblDisplayOrder
            // 
            this.lblDisplayOrder.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDisplayOrder.Location = new System.Drawing.Point(8, 239);
            this.lblDisplayOrder.Name = "lblDisplayOrder";
            this.lblDisplayOrder.Size = new System.Drawing.Size(227, 19);
            this.lblDisplayOrder.TabIndex = 12;
            this.lblDisplayOrder.Tag = "TXT=WNV_SCREEN_PROPERTY_DISPLAY_ORDER_50";
            this.lblDisplayOrder.Text = "&Display the Order of Overlapping Screens:";
            // 
            // lblBlink
            // 
            this.lblBlink.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBlink.Location = new System.Drawing.Point(8, 266);
            this.lblBlink.Name = "lblBlink";
            this.lblBlink.Size = new System.Drawing.Size(72, 19);
            this.lblBlink.TabIndex = 15;
            this.lblBlink.Tag = "TXT=WNV_COMMON_FORMATTAB_FLASH1_CHECKBOX_50";
            this.lblBlink.Text = "&Flash";
            // 
            // cbFadeInEffect
            // 
            this.cbFadeInEffect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbFadeInEffect.Location = new System.Drawing.Point(8, 241);
            this.cbFadeInEffect.Name = "cbFadeInEffect";
            this.cbFadeInEffect.Size = new System.Drawing.Size(200, 16);
            this.cbFadeInEffect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbFadeInEffect.TabIndex = 17;
            this.cbFadeInEffect.Tag = "TXT=WNV_SCREEN_PROPERTY_SCREEN_EFFECTS_FADE_IN_50";
            this.cbFadeInEffect.Text = "Open with &Fade In";
            // 
            // chkCloseWhileChanging
            // 
            this.chkCloseWhileChanging.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCloseWhileChanging.Location = new System.Drawing.Point(8, 263);
            this.chkCloseWhileChanging.Name = "chkCloseWhileChanging";
            this.chkCloseWhileChanging.Size = new System.Drawing.Size(295, 16);
            this.chkCloseWhileChanging.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkCloseWhileChanging.TabIndex = 14;
            this.chkCloseWhileChanging.Tag = "TXT=WNV_SCREEN_PROPERTY_SCREEN_EFFECTS_CLOSE_WHILE_CHANGING_50";
            this.chkCloseWhileChanging.Text = "Close &while changing Base Screen";
            // 
            // tabOptions
            // 
            this.tabOptions.AttachedControl = this.tabControlPanel2;
            this.tabOptions.Name = "tabOptions";
            this.tabOptions.Text = "WNV_SCREEN_PROPERTY_OPTION_TAB_50";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.ipTextID);
            this.tabControlPanel1.Controls.Add(this.ipScreenNo);
            this.tabControlPanel1.Controls.Add(this.cmbScreenType);
            this.tabControlPanel1.Controls.Add(this.groupPanel5);
            this.tabControlPanel1.Controls.Add(this.cmbFont);
            this.tabControlPanel1.Controls.Add(this.lblFont);
            this.tabControlPanel1.Controls.Add(this.chkUseTextManager);
            this.tabControlPanel1.Controls.Add(this.lblScreenList);
            this.tabControlPanel1.Controls.Add(this.lblScreenType);
            this.tabControlPanel1.Controls.Add(this.txtScreenTitle);
            this.tabControlPanel1.Controls.Add(this.lblScreenNo);
            this.tabControlPanel1.Controls.Add(this.lblTitle);
            this.tabControlPanel1.Controls.Add(this.lblTextID);
            this.tabControlPanel1.Controls.Add(this.btnTextID);
            this.tabControlPanel1.Controls.Add(this.lstScreenList);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(510, 423);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 0;
            this.tabControlPanel1.TabItem = this.tabGeneral;
            // 
            // ipTextID
            // 
            this.ipTextID.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipTextID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipTextID.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipTextID.Location = new System.Drawing.Point(331, 93);
            this.ipTextID.MaxValue = 32000;
            this.ipTextID.MinValue = 1;
            this.ipTextID.Name = "ipTextID";
            this.ipTextID.ShowUpDown = true;
            this.ipTextID.Size = new System.Drawing.Size(70, 21);
            this.ipTextID.TabIndex = 9;
            this.ipTextID.Value = 1;
            // 
            // ipScreenNo
            // 
            this.ipScreenNo.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipScreenNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipScreenNo.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipScreenNo.Location = new System.Drawing.Point(113, 39);
            this.ipScreenNo.MaxValue = 3000;
            this.ipScreenNo.MinValue = 1;
            this.ipScreenNo.Name = "ipScreenNo";
            this.ipScreenNo.ShowUpDown = true;
            this.ipScreenNo.Size = new System.Drawing.Size(70, 21);
            this.ipScreenNo.TabIndex = 4;
            this.ipScreenNo.Value = 1;
            // 
            // cmbScreenType
            // 
            this.cmbScreenType.DisplayMember = "Text";
            this.cmbScreenType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbScreenType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScreenType.FormattingEnabled = true;
            this.cmbScreenType.ItemHeight = 15;
            this.cmbScreenType.Location = new System.Drawing.Point(113, 11);
            this.cmbScreenType.Name = "cmbScreenType";
            this.cmbScreenType.Size = new System.Drawing.Size(150, 21);
            this.cmbScreenType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbScreenType.TabIndex = 2;
            // 
            // groupPanel5
            // 
            this.groupPanel5.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel5.Controls.Add(this.ipScreenHeight);
            this.groupPanel5.Controls.Add(this.ipScreenWidth);
            this.groupPanel5.Controls.Add(this.lblWidth);
            this.groupPanel5.Controls.Add(this.lblHeight);
            this.groupPanel5.DrawTitleBox = false;
            this.groupPanel5.Location = new System.Drawing.Point(8, 147);
            this.groupPanel5.Name = "groupPanel5";
            this.groupPanel5.Size = new System.Drawing.Size(341, 58);
            this.groupPanel5.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.groupPanel5.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.groupPanel5.Style.BackColorGradientAngle = 90;
            this.groupPanel5.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderBottomWidth = 1;
            this.groupPanel5.Style.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.groupPanel5.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderLeftWidth = 1;
            this.groupPanel5.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderRightWidth = 1;
            this.groupPanel5.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderTopWidth = 1;
            this.groupPanel5.Style.CornerDiameter = 4;
            this.groupPanel5.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel5.Style.TextColor = System.Drawing.SystemColors.WindowText;
            this.groupPanel5.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel5.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel5.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel5.TabIndex = 13;
            this.groupPanel5.Tag = "TXT=WNV_SCREEN_PROPERTY_SIZE_50";
            this.groupPanel5.Text = "Size";
            // 
            // ipScreenHeight
            // 
            this.ipScreenHeight.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipScreenHeight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipScreenHeight.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipScreenHeight.Enabled = false;
            this.ipScreenHeight.Location = new System.Drawing.Point(244, 5);
            this.ipScreenHeight.MinValue = 0;
            this.ipScreenHeight.Name = "ipScreenHeight";
            this.ipScreenHeight.ShowUpDown = true;
            this.ipScreenHeight.Size = new System.Drawing.Size(70, 21);
            this.ipScreenHeight.TabIndex = 17;
            // 
            // ipScreenWidth
            // 
            this.ipScreenWidth.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipScreenWidth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipScreenWidth.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipScreenWidth.Enabled = false;
            this.ipScreenWidth.Location = new System.Drawing.Point(77, 5);
            this.ipScreenWidth.MinValue = 0;
            this.ipScreenWidth.Name = "ipScreenWidth";
            this.ipScreenWidth.ShowUpDown = true;
            this.ipScreenWidth.Size = new System.Drawing.Size(70, 21);
            this.ipScreenWidth.TabIndex = 15;
            // 
            // lblWidth
            // 
            this.lblWidth.BackColor = System.Drawing.Color.Transparent;
            this.lblWidth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWidth.Location = new System.Drawing.Point(16, 6);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(48, 19);
            this.lblWidth.TabIndex = 14;
            this.lblWidth.Tag = "TXT=WNV_SCREEN_PROPERTY_WIDTH_50";
            this.lblWidth.Text = "&Width:";
            // 
            // lblHeight
            // 
            this.lblHeight.BackColor = System.Drawing.Color.Transparent;
            this.lblHeight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblHeight.Location = new System.Drawing.Point(181, 6);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(57, 19);
            this.lblHeight.TabIndex = 16;
            this.lblHeight.Tag = "TXT=WNV_SCREEN_PROPERTY_HEIGHT_50";
            this.lblHeight.Text = "&Height:";
            // 
            // cmbFont
            // 
            this.cmbFont.DisplayMember = "Text";
            this.cmbFont.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFont.FormattingEnabled = true;
            this.cmbFont.IntegralHeight = false;
            this.cmbFont.ItemHeight = 15;
            this.cmbFont.Location = new System.Drawing.Point(113, 66);
            this.cmbFont.Name = "cmbFont";
            this.cmbFont.Size = new System.Drawing.Size(131, 21);
            this.cmbFont.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbFont.TabIndex = 6;
            // 
            // lblFont
            // 
            this.lblFont.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFont.Location = new System.Drawing.Point(8, 67);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(67, 19);
            this.lblFont.TabIndex = 5;
            this.lblFont.Tag = "TXT=WNV_SCREEN_PROPERTY_FONT_50";
            this.lblFont.Text = "&Font:";
            // 
            // chkUseTextManager
            // 
            this.chkUseTextManager.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUseTextManager.Location = new System.Drawing.Point(8, 95);
            this.chkUseTextManager.Name = "chkUseTextManager";
            this.chkUseTextManager.Size = new System.Drawing.Size(200, 16);
            this.chkUseTextManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkUseTextManager.TabIndex = 7;
            this.chkUseTextManager.Tag = "TXT=WNV_SCREEN_PROPERTY_USE_TEXT_MANAGER_50";
            this.chkUseTextManager.Text = "&Use Text Manager";
            // 
            // lblScreenList
            // 
            this.lblScreenList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScreenList.Location = new System.Drawing.Point(8, 211);
            this.lblScreenList.Name = "lblScreenList";
            this.lblScreenList.Size = new System.Drawing.Size(85, 19);
            this.lblScreenList.TabIndex = 99;
            this.lblScreenList.Tag = "TXT=WNV_SCREEN_PROPERTY_SCREENLIST_50";
            this.lblScreenList.Text = "Screen List:";
            // 
            // lblScreenType
            // 
            this.lblScreenType.BackColor = System.Drawing.Color.Transparent;
            this.lblScreenType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScreenType.Location = new System.Drawing.Point(8, 12);
            this.lblScreenType.Name = "lblScreenType";
            this.lblScreenType.Size = new System.Drawing.Size(85, 19);
            this.lblScreenType.TabIndex = 1;
            this.lblScreenType.Tag = "TXT=WNV_SCREEN_PROPERTY_SCREENTYPE_50";
            this.lblScreenType.Text = "&Screen Type:";
            // 
            // txtScreenTitle
            // 
            this.txtScreenTitle.Border.Class = "TextBoxBorder";
            this.txtScreenTitle.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtScreenTitle.EnableTextEncoding = false;
            this.txtScreenTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtScreenTitle.Location = new System.Drawing.Point(113, 120);
            this.txtScreenTitle.MaxByteLength = ((uint)(40u));
            this.txtScreenTitle.MaxLength = 40;
            this.txtScreenTitle.Name = "txtScreenTitle";
            this.txtScreenTitle.Size = new System.Drawing.Size(199, 21);
            this.txtScreenTitle.TabIndex = 12;
            this.txtScreenTitle.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtScreenTitle.TextEncoding")));
            // 
            // lblScreenNo
            // 
            this.lblScreenNo.BackColor = System.Drawing.Color.Transparent;
            this.lblScreenNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScreenNo.Location = new System.Drawing.Point(8, 40);
            this.lblScreenNo.Name = "lblScreenNo";
            this.lblScreenNo.Size = new System.Drawing.Size(85, 19);
            this.lblScreenNo.TabIndex = 3;
            this.lblScreenNo.Tag = "TXT=WNV_SCREEN_PROPERTY_NO_GENERAL_50";
            this.lblScreenNo.Text = "&Number:";
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTitle.Location = new System.Drawing.Point(8, 121);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(65, 19);
            this.lblTitle.TabIndex = 11;
            this.lblTitle.Tag = "TXT=WNV_SCREEN_PROPERTY_TITLE_50";
            this.lblTitle.Text = "&Title:";
            // 
            // lblTextID
            // 
            this.lblTextID.BackColor = System.Drawing.Color.Transparent;
            this.lblTextID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTextID.Location = new System.Drawing.Point(228, 94);
            this.lblTextID.Name = "lblTextID";
            this.lblTextID.Size = new System.Drawing.Size(75, 19);
            this.lblTextID.TabIndex = 8;
            this.lblTextID.Tag = "TXT=WNV_SCREEN_PROPERTY_TEXTID_50";
            this.lblTextID.Text = "Te&xt ID:";
            // 
            // btnTextID
            // 
            this.btnTextID.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTextID.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTextID.Location = new System.Drawing.Point(400, 93);
            this.btnTextID.Name = "btnTextID";
            this.btnTextID.Size = new System.Drawing.Size(20, 21);
            this.btnTextID.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnTextID.TabIndex = 10;
            this.btnTextID.Text = "...";
            this.btnTextID.ThemeAware = true;
            // 
            // lstScreenList
            // 
            this.lstScreenList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstScreenList.Border.Class = "ListViewBorder";
            this.lstScreenList.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lstScreenList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clNO,
            this.clTitle,
            this.clScreenType});
            this.lstScreenList.FullRowSelect = true;
            this.lstScreenList.GridLines = true;
            this.lstScreenList.Location = new System.Drawing.Point(8, 233);
            this.lstScreenList.Name = "lstScreenList";
            this.lstScreenList.Size = new System.Drawing.Size(494, 174);
            this.lstScreenList.TabIndex = 100;
            this.lstScreenList.UseCompatibleStateImageBehavior = false;
            this.lstScreenList.View = System.Windows.Forms.View.Details;
            // 
            // clNO
            // 
            this.clNO.Tag = "TXT=WNV_SCREEN_PROPERTY_COL_NO_50";
            this.clNO.Text = "WNV_SCREEN_PROPERTY_COL_NO_50";
            this.clNO.Width = 86;
            // 
            // clTitle
            // 
            this.clTitle.Tag = "TXT=WNV_SCREEN_PROPERTY_COL_TITLE_50";
            this.clTitle.Text = "WNV_SCREEN_PROPERTY_COL_TITLE_50";
            this.clTitle.Width = 100;
            // 
            // clScreenType
            // 
            this.clScreenType.Tag = "TXT=WNV_SCREEN_PROPERTY_COL_TYPE_50";
            this.clScreenType.Text = "WNV_SCREEN_PROPERTY_COL_TYPE_50";
            this.clScreenType.Width = 127;
            // 
            // contextMenu
            // 
            this.contextMenu.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.contextMenu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnContextMenuOnDgv});
            this.contextMenu.Location = new System.Drawing.Point(173, 199);
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(165, 25);
            this.contextMenu.Stretch = true;
            this.contextMenu.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.contextMenu.TabIndex = 41;
            this.contextMenu.TabStop = false;
            this.contextMenu.Text = "contextMenuBar1";
            // 
            // btnContextMenuOnDgv
            // 
            this.btnContextMenuOnDgv.AutoExpandOnClick = true;
            this.btnContextMenuOnDgv.Name = "btnContextMenuOnDgv";
            this.btnContextMenuOnDgv.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPermittedOnGrid,
            this.btnProhibitedOnGrid});
            this.btnContextMenuOnDgv.Text = "btnContextMenuOnDgv";
            // 
            // btnPermittedOnGrid
            // 
            this.btnPermittedOnGrid.Name = "btnPermittedOnGrid";
            this.btnPermittedOnGrid.Tag = "TXT=WNV_SECURITY_SETTINGS_CONTEXTMENU_PERMITTED_50";
            this.btnPermittedOnGrid.Text = "Permitted";
            // 
            // btnProhibitedOnGrid
            // 
            this.btnProhibitedOnGrid.Name = "btnProhibitedOnGrid";
            this.btnProhibitedOnGrid.Tag = "TXT=WNV_SECURITY_SETTINGS_CONTEXTMENU_PROHIBITED_50";
            this.btnProhibitedOnGrid.Text = "Prohibited";
            // 
            // tabGeneral
            // 
            this.tabGeneral.AttachedControl = this.tabControlPanel1;
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Text = "WNV_SCREEN_PROPERTY_GENERAL_TAB_50";
            // 
            // tabSecurity
            // 
            this.tabSecurity.AttachedControl = this.tabControlPanel3;
            this.tabSecurity.Name = "tabItem1";
            this.tabSecurity.Text = "WNV_SECURITY_TAB_50";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.contextMenu);
            this.tabControlPanel3.Controls.Add(this.btnOpenSecuritySettings);
            this.tabControlPanel3.Controls.Add(this.dgvSecurityGroup);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(510, 423);
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 1;
            this.tabControlPanel3.TabItem = this.tabSecurity;
            // 
            // dgvSecurityGroup
            // 
            this.dgvSecurityGroup.AllowUserToResizeColumns = false;
            this.dgvSecurityGroup.AllowUserToAddRows = false;
            this.dgvSecurityGroup.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSecurityGroup.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSecurityGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSecurityGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column3,
            this.Column1,
            this.Column2});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSecurityGroup.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSecurityGroup.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvSecurityGroup.Location = new System.Drawing.Point(8, 12);
            this.dgvSecurityGroup.Name = "dgvSecurityGroup";
            this.dgvSecurityGroup.RowHeadersVisible = false;
            this.dgvSecurityGroup.RowTemplate.Height = 23;
            this.dgvSecurityGroup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvSecurityGroup.Size = new System.Drawing.Size(495, 372);
            this.dgvSecurityGroup.TabIndex = 38;
            // 
            // btnOpenSecuritySettings
            // 
            this.btnOpenSecuritySettings.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOpenSecuritySettings.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOpenSecuritySettings.Location = new System.Drawing.Point(8, 390);
            this.btnOpenSecuritySettings.Name = "btnOpenSecuritySettings";
            this.btnOpenSecuritySettings.Size = new System.Drawing.Size(160, 24);
            this.btnOpenSecuritySettings.TabIndex = 39;
            this.btnOpenSecuritySettings.Tag = "TXT=WNV_OPEN_SECURITY_SETTINGS_50";
            this.btnOpenSecuritySettings.Text = "&Open Security Settings";
            this.btnOpenSecuritySettings.ThemeAware = true;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column3.EnableMarkup = false;
            this.Column3.HeaderText = "番号";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column3.TextAlignment = System.Drawing.StringAlignment.Center;
            this.Column3.Width = 50;
            // 
            // Column1
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column1.HeaderText = "グループ名";
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.Width = 303;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "表示";
            this.Column2.Name = "Column2";
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column2.Width = 50;
            // 
            // ScreenPropertyDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(534, 501);
            this.Controls.Add(this.tabScreenProperties);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScreenPropertyDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_SCREEN_PROPERTIES_TITLE_50";
            this.Text = "ScreenPropertyDialog";
            ((System.ComponentModel.ISupportInitialize)(this.tabScreenProperties)).EndInit();
            this.tabScreenProperties.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.grpOverlayBaseScreens.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ipScreenNo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreen3Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreenNo5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreenNo4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreenNo3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreenNo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreen5Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreen4Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreen2Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreen1Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreen1X)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreen5X)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreen2X)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreen4X)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreen3X)).EndInit();
            this.groupPanel4.ResumeLayout(false);
            this.grpBackLightColor.ResumeLayout(false);
            this.grpPanelScreenEffects.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ipTextID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreenNo)).EndInit();
            this.groupPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ipScreenHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreenWidth)).EndInit();
            this.tabControlPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSecurityGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenu)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
