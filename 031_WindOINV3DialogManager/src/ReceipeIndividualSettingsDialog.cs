/*
 * Builds a three-tab settings dialog for one recipe and exposes almost every control as a public
 * field, so the caller fills the controls before showing the form and reads them back afterwards.
 * The constructor runs InitializeComponent, which creates and places the controls, and then
 * connects the title-bar help button to HelpBtnClicked. ProcessCmdKey sends F1 to the same
 * delegate and moves focus for Enter and Escape. No control events are wired in this class, and
 * Dispose releases the component container that owns the tab items.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static WindOINV3.CDC.Helper;
using WindOINV3.Controls;
using WindOINV3.Global;
using DevComponents.DotNetBar;

namespace WindOINV3.DialogManager
{
    public class ReceipeIndividualSettingsDialog : Form
	{
        /// <summary>
        /// Owns the four TabItem objects created with it in InitializeComponent, so disposing it in
        /// Dispose also disposes them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DevComponents.DotNetBar.TabItem tabItem1;
        /// <summary>
        /// The strip's tab order is Block, Channel, Data, and SelectedTabIndex 1 makes Channel the
        /// page shown on opening. The panel names do not follow that order: tabControlPanel5 is
        /// Block, tabControlPanel1 is Channel and tabControlPanel2 is Data.
        /// </summary>
        public DevComponents.DotNetBar.TabControl m_tabControlReceipeSetting;
        public DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        public DevComponents.DotNetBar.LabelX lblMonioringPeriod;
        public DevComponents.DotNetBar.Controls.GroupPanel grpTriggerSetting;
        public DevComponents.DotNetBar.ButtonX btnWriteTrigger;
        public DevComponents.DotNetBar.Controls.GroupPanel grpAccessTo;
        /// <summary>
        /// No radio button in this dialog starts checked, including access, trigger, display type
        /// and enable, so any initial choice comes from the caller.
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX radioInternalMemory;
        public DevComponents.DotNetBar.Controls.CheckBoxX radioMemoryCard;
        public DevComponents.DotNetBar.ButtonX btnReadTrigger;
        public DevComponents.DotNetBar.Controls.TextBoxX txtReadTrigger;
        public DevComponents.DotNetBar.Controls.TextBoxX txtWriteTrigger;
        public DevComponents.DotNetBar.TabItem tabBlock;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        public DevComponents.DotNetBar.Controls.GroupPanel grpChannelTab;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        public DevComponents.DotNetBar.Controls.GroupPanel grpEnableDisable;
        public DevComponents.DotNetBar.ButtonX btnRealTimeFileNameDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxRealTimeAddDeviceData;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBoxRealTimeFileNameDevice;
        public DevComponents.DotNetBar.LabelX lblRealTimeFilenameDevice;
        public DevComponents.DotNetBar.LabelX lblRealTimeFilename;
        /// <summary>
        /// Has DialogResult.Cancel and is the form's CancelButton, so clicking it or pressing
        /// Escape closes the dialog with Cancel.
        /// </summary>
        public DevComponents.DotNetBar.ButtonX btnCancel;
        /// <summary>
        /// Is the AcceptButton but has no DialogResult assigned, so clicking it does not close the
        /// dialog by itself.
        /// </summary>
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkReadOnly;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkReadWrite;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkWriteOnly;
        public DevComponents.DotNetBar.LabelX lblWriteTrigger;
        public DevComponents.DotNetBar.LabelX lblReadTrigger;
        public DevComponents.DotNetBar.LabelX lblReceipeToPLC;
        public DevComponents.DotNetBar.LabelX lblPLCToReceipe;
        /// <summary>
        /// Read-only. Its label gives the unit as 100 ms steps, so a value of 5 means 500 ms.
        /// </summary>
        public DevComponents.DotNetBar.Controls.TextBoxX txtMonitoringPeriod;
        public DevComponents.DotNetBar.LabelX labelX9;
        public DevComponents.DotNetBar.LabelX labelX10;
        /// <summary>
        /// Read-only. The Data tab has its own pair, txtBlockNoDataTab and txtChannelNoDataTab, so
        /// a number shown on both tabs has to be set on each control.
        /// </summary>
        public DevComponents.DotNetBar.Controls.TextBoxX txtBlockNo;
        public DevComponents.DotNetBar.Controls.TextBoxX txtChannelNo;
        public DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        public DevComponents.DotNetBar.LabelX labelX11;
        public DevComponents.DotNetBar.LabelX labelX13;
        public DevComponents.DotNetBar.LabelX labelX14;
        /// <summary>
        /// Anchored on all four sides. No columns or items are added in this class.
        /// </summary>
        public ExtendedListView listViewSettings;
        public DevComponents.DotNetBar.ButtonX BtnExport;
        public DevComponents.DotNetBar.ButtonX btnImport;
        public DevComponents.DotNetBar.Controls.TextBoxX txtChannelNoDataTab;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBlockNoDataTab;
        public DevComponents.DotNetBar.LabelX lblFileName;
        /// <summary>
        /// Starts hidden, together with lblFileName and lblCSV, and stays hidden until something
        /// sets Visible.
        /// </summary>
        public Global.WNVTextBoxControl txtFileName;
        public DevComponents.DotNetBar.LabelX lblCSV;
        private Label label1;
        #region General Tab

        /// <summary>
        /// Tab Item for the Channel Tab
        /// </summary>
        public DevComponents.DotNetBar.TabItem tabChannel;

        /// <summary>
        /// Tab Item for the Data Tab
        /// </summary>
        public DevComponents.DotNetBar.TabItem tabData;

        /// <summary>
        /// Label for the Recipe Name
        /// </summary>
        public DevComponents.DotNetBar.LabelX lblReceipeName;

        /// <summary>
        /// Text box that holds value for Number of Data
        /// </summary>
        public DevComponents.Editors.IntegerInput ipNumberOfData;

        /// <summary>
        /// Button for the Top Device
        /// </summary>
        public DevComponents.DotNetBar.ButtonX btnTopDevice;

        /// <summary>
        /// Label for the Data Type
        /// </summary>
        public DevComponents.DotNetBar.LabelX lblDataType;

        /// <summary>
        /// Text box that holds value for the Top Device
        /// </summary>
        public DevComponents.DotNetBar.Controls.TextBoxX txtTopDevice;

        /// <summary>
        /// Combo box that holds value for the Data Type
        /// </summary>
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataType;

        /// <summary>
        /// Group panel for the Display Type
        /// </summary>
        public DevComponents.DotNetBar.Controls.GroupPanel grpDisplayType;

        /// <summary>
        /// Radio button for the Display Type:Hexadecimal
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX radioHexaDecimal;

        /// <summary>
        /// Radio button for the Display Type:Decimal
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX radioDecimal;

        /// <summary>
        /// Label for the Top Device
        /// </summary>
        public DevComponents.DotNetBar.LabelX lblTopDevice;

        /// <summary>
        /// Text box that holds value for the Recipe Name
        /// </summary>
        public WNVTextBoxControl txtReceipeName;

        /// <summary>
        /// Label for the Number of Data
        /// </summary>
        public DevComponents.DotNetBar.LabelX lblNumberOfData;

        /// <summary>
        /// Radio button for the Recipe Setting:Disable
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX chkDisable;

        /// <summary>
        /// Radio button for the Recipe Setting:Enable
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX chkEnable;

        #endregion

		#region Constructors

		public ReceipeIndividualSettingsDialog()
		{
			InitializeComponent();
			// HelpBtnClicked comes in through the static import of Helper. Wrapping its Invoke
			// lets the title-bar help button reach the same handler as F1.
			this.HelpButtonClicked += new CancelEventHandler(HelpBtnClicked.Invoke);
		}

		#endregion

        /// <summary>
        /// To handle the PreProcess Key events functionality
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns>true on success</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Starts as true, so F1 is reported as handled and the base class never sees it.
            bool retValue = true;

            if (keyData == Keys.F1)
            {
                // Passes null event arguments, whereas the title-bar path passes a
                // CancelEventArgs, so the handler must accept both.
                HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                // Moving focus to OK or Cancel first makes the control being edited lose focus, so
                // its leave and validation handling runs before the key reaches the form's normal
                // Enter and Escape handling.
                if (keyData == Keys.Return)
                {
                    btnOK.Focus();
                }
                else if (keyData == Keys.Escape)
                {
                    btnCancel.Focus();
                }
                // Every key except F1, including Return and Escape, still goes through base
                // processing, and its result is returned.
                retValue = base.ProcessCmdKey(ref msg, keyData);
            }

            return retValue;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
		}

		#region  Windows Form Designer autogenerated code

        /// <summary>
        /// Creates every control and places it into the three tab panels or the form. The work sits
        /// between SuspendLayout/ResumeLayout and BeginInit/EndInit, so layout waits until all
        /// properties are set. ipNumberOfData accepts only 0 to 8192, and the recipe name is
        /// limited to 40 characters and 40 bytes. Captions carry Tag values of the form TXT=key,
        /// which nothing in this class reads.
        /// </summary>
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.m_tabControlReceipeSetting = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.grpEnableDisable = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtTopDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.ipNumberOfData = new DevComponents.Editors.IntegerInput();
            this.cmbDataType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtReceipeName = new WindOINV3.Global.WNVTextBoxControl();
            this.lblReceipeName = new DevComponents.DotNetBar.LabelX();
            this.btnTopDevice = new DevComponents.DotNetBar.ButtonX();
            this.lblDataType = new DevComponents.DotNetBar.LabelX();
            this.grpDisplayType = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.radioHexaDecimal = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radioDecimal = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblTopDevice = new DevComponents.DotNetBar.LabelX();
            this.lblNumberOfData = new DevComponents.DotNetBar.LabelX();
            this.chkDisable = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkEnable = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpChannelTab = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtChannelNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtBlockNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.tabChannel = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.BtnExport = new DevComponents.DotNetBar.ButtonX();
            this.btnImport = new DevComponents.DotNetBar.ButtonX();
            this.listViewSettings = new WindOINV3.Controls.ExtendedListView(true);
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtChannelNoDataTab = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtBlockNoDataTab = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.btnRealTimeFileNameDevice = new DevComponents.DotNetBar.ButtonX();
            this.chkBoxRealTimeAddDeviceData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtBoxRealTimeFileNameDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblRealTimeFilenameDevice = new DevComponents.DotNetBar.LabelX();
            this.tabData = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
            this.txtWriteTrigger = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtReadTrigger = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnReadTrigger = new DevComponents.DotNetBar.ButtonX();
            this.btnWriteTrigger = new DevComponents.DotNetBar.ButtonX();
            this.lblWriteTrigger = new DevComponents.DotNetBar.LabelX();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCSV = new DevComponents.DotNetBar.LabelX();
            this.txtFileName = new WindOINV3.Global.WNVTextBoxControl();
            this.lblFileName = new DevComponents.DotNetBar.LabelX();
            this.txtMonitoringPeriod = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblReceipeToPLC = new DevComponents.DotNetBar.LabelX();
            this.lblPLCToReceipe = new DevComponents.DotNetBar.LabelX();
            this.lblReadTrigger = new DevComponents.DotNetBar.LabelX();
            this.lblMonioringPeriod = new DevComponents.DotNetBar.LabelX();
            this.grpTriggerSetting = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkWriteOnly = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkReadOnly = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkReadWrite = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpAccessTo = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.radioInternalMemory = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radioMemoryCard = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.tabBlock = new DevComponents.DotNetBar.TabItem(this.components);
            this.lblRealTimeFilename = new DevComponents.DotNetBar.LabelX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControlReceipeSetting)).BeginInit();
            this.m_tabControlReceipeSetting.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.grpEnableDisable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipNumberOfData)).BeginInit();
            this.grpDisplayType.SuspendLayout();
            this.grpChannelTab.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.tabControlPanel5.SuspendLayout();
            this.grpTriggerSetting.SuspendLayout();
            this.grpAccessTo.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabItem1
            // 
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "General";
            // 
            // m_tabControlReceipeSetting
            // 
            this.m_tabControlReceipeSetting.CanReorderTabs = false;
            this.m_tabControlReceipeSetting.ColorScheme.TabBackground = System.Drawing.SystemColors.Control;
            this.m_tabControlReceipeSetting.ColorScheme.TabBackground2 = System.Drawing.Color.Empty;
            this.m_tabControlReceipeSetting.ColorScheme.TabItemBackground = System.Drawing.SystemColors.Control;
            this.m_tabControlReceipeSetting.ColorScheme.TabItemBackground2 = System.Drawing.SystemColors.Control;
            this.m_tabControlReceipeSetting.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
        new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 253, 235), 0F),
        new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 236, 168), 0.45F),
        new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 218, 89), 0.45F),
        new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 230, 141), 1F)});
            this.m_tabControlReceipeSetting.ColorScheme.TabItemSelectedBackground = System.Drawing.SystemColors.Control;
            this.m_tabControlReceipeSetting.ColorScheme.TabItemSelectedBackground2 = System.Drawing.SystemColors.Control;
            this.m_tabControlReceipeSetting.ColorScheme.TabPanelBackground = System.Drawing.SystemColors.Control;
            this.m_tabControlReceipeSetting.ColorScheme.TabPanelBackground2 = System.Drawing.SystemColors.Control;
            this.m_tabControlReceipeSetting.Controls.Add(this.tabControlPanel2);
            this.m_tabControlReceipeSetting.Controls.Add(this.tabControlPanel1);
            this.m_tabControlReceipeSetting.Controls.Add(this.tabControlPanel5);
            this.m_tabControlReceipeSetting.Location = new System.Drawing.Point(12, 12);
            this.m_tabControlReceipeSetting.Name = "m_tabControlReceipeSetting";
            this.m_tabControlReceipeSetting.SelectedTabFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_tabControlReceipeSetting.SelectedTabIndex = 1;
            this.m_tabControlReceipeSetting.Size = new System.Drawing.Size(568, 340);
            this.m_tabControlReceipeSetting.Style = DevComponents.DotNetBar.eTabStripStyle.SimulatedTheme;
            this.m_tabControlReceipeSetting.TabIndex = 1;
            this.m_tabControlReceipeSetting.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.m_tabControlReceipeSetting.Tabs.Add(this.tabBlock);
            this.m_tabControlReceipeSetting.Tabs.Add(this.tabChannel);
            this.m_tabControlReceipeSetting.Tabs.Add(this.tabData);
            this.m_tabControlReceipeSetting.Text = "m_tabControlReceipeSetting";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.grpEnableDisable);
            this.tabControlPanel1.Controls.Add(this.grpChannelTab);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(568, 316);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 0;
            this.tabControlPanel1.TabItem = this.tabChannel;
            // 
            // grpEnableDisable
            // 
            this.grpEnableDisable.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.grpEnableDisable.AutoSize = true;
            this.grpEnableDisable.BackColor = System.Drawing.SystemColors.Control;
            this.grpEnableDisable.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpEnableDisable.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpEnableDisable.Controls.Add(this.txtTopDevice);
            this.grpEnableDisable.Controls.Add(this.ipNumberOfData);
            this.grpEnableDisable.Controls.Add(this.cmbDataType);
            this.grpEnableDisable.Controls.Add(this.txtReceipeName);
            this.grpEnableDisable.Controls.Add(this.lblReceipeName);
            this.grpEnableDisable.Controls.Add(this.btnTopDevice);
            this.grpEnableDisable.Controls.Add(this.lblDataType);
            this.grpEnableDisable.Controls.Add(this.grpDisplayType);
            this.grpEnableDisable.Controls.Add(this.lblTopDevice);
            this.grpEnableDisable.Controls.Add(this.lblNumberOfData);
            this.grpEnableDisable.Controls.Add(this.chkDisable);
            this.grpEnableDisable.Controls.Add(this.chkEnable);
            this.grpEnableDisable.DrawTitleBox = false;
            this.grpEnableDisable.Location = new System.Drawing.Point(8, 76);
            this.grpEnableDisable.Name = "grpEnableDisable";
            this.grpEnableDisable.ShowFocusRectangle = true;
            this.grpEnableDisable.Size = new System.Drawing.Size(438, 222);
            this.grpEnableDisable.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpEnableDisable.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpEnableDisable.Style.BackColorGradientAngle = 90;
            this.grpEnableDisable.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpEnableDisable.Style.BorderBottomWidth = 1;
            this.grpEnableDisable.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpEnableDisable.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpEnableDisable.Style.BorderLeftWidth = 1;
            this.grpEnableDisable.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpEnableDisable.Style.BorderRightWidth = 1;
            this.grpEnableDisable.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpEnableDisable.Style.BorderTopWidth = 1;
            this.grpEnableDisable.Style.CornerDiameter = 4;
            this.grpEnableDisable.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpEnableDisable.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpEnableDisable.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpEnableDisable.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpEnableDisable.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpEnableDisable.TabIndex = 28;
            this.grpEnableDisable.Tag = "TXT=WNV_ENABLE_DISABLE_50";
            this.grpEnableDisable.Text = "Recipe function";
            // 
            // txtTopDevice
            // 
            this.txtTopDevice.Border.Class = "TextBoxBorder";
            this.txtTopDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTopDevice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtTopDevice.Location = new System.Drawing.Point(192, 56);
            this.txtTopDevice.Name = "txtTopDevice";
            this.txtTopDevice.Size = new System.Drawing.Size(200, 21);
            this.txtTopDevice.TabIndex = 34;
            // 
            // ipNumberOfData
            // 
            this.ipNumberOfData.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipNumberOfData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipNumberOfData.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipNumberOfData.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.ipNumberOfData.Location = new System.Drawing.Point(192, 110);
            this.ipNumberOfData.MaxValue = 8192;
            this.ipNumberOfData.MinValue = 0;
            this.ipNumberOfData.Name = "ipNumberOfData";
            this.ipNumberOfData.ShowUpDown = true;
            this.ipNumberOfData.Size = new System.Drawing.Size(70, 21);
            this.ipNumberOfData.TabIndex = 39;
            this.ipNumberOfData.WatermarkEnabled = false;
            // 
            // cmbDataType
            // 
            this.cmbDataType.DisplayMember = "Text";
            this.cmbDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataType.FormattingEnabled = true;
            this.cmbDataType.ItemHeight = 15;
            this.cmbDataType.Location = new System.Drawing.Point(192, 83);
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.Size = new System.Drawing.Size(103, 21);
            this.cmbDataType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbDataType.TabIndex = 37;
            this.cmbDataType.ValueMember = "0";
            // 
            // txtReceipeName
            // 
            this.txtReceipeName.Border.Class = "TextBoxBorder";
            this.txtReceipeName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtReceipeName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtReceipeName.Location = new System.Drawing.Point(192, 29);
            this.txtReceipeName.MaxByteLength = ((uint)(40u));
            this.txtReceipeName.MaxLength = 40;
            this.txtReceipeName.MaxByteLength = ((uint)(40u));
            this.txtReceipeName.Name = "txtReceipeName";
            this.txtReceipeName.Size = new System.Drawing.Size(200, 21);
            this.txtReceipeName.TabIndex = 32;
            // 
            // lblReceipeName
            // 
            this.lblReceipeName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblReceipeName.Location = new System.Drawing.Point(32, 30);
            this.lblReceipeName.Name = "lblReceipeName";
            this.lblReceipeName.Size = new System.Drawing.Size(150, 19);
            this.lblReceipeName.TabIndex = 31;
            this.lblReceipeName.Tag = "TXT=WNV_INDIVIDUAL_RECIPE_NAME_50";
            this.lblReceipeName.Text = "Recipe Name:";
            // 
            // btnTopDevice
            // 
            this.btnTopDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTopDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTopDevice.Location = new System.Drawing.Point(391, 56);
            this.btnTopDevice.Name = "btnTopDevice";
            this.btnTopDevice.Size = new System.Drawing.Size(20, 21);
            this.btnTopDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnTopDevice.TabIndex = 35;
            this.btnTopDevice.Text = "...";
            this.btnTopDevice.ThemeAware = true;
            // 
            // lblDataType
            // 
            this.lblDataType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataType.Location = new System.Drawing.Point(32, 84);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(150, 19);
            this.lblDataType.TabIndex = 36;
            this.lblDataType.Tag = "TXT=WNV_INDIVIDUAL_RECIPE_DATATYPE_50";
            this.lblDataType.Text = "Data Type:";
            // 
            // grpDisplayType
            // 
            this.grpDisplayType.AutoSize = true;
            this.grpDisplayType.BackColor = System.Drawing.SystemColors.Control;
            this.grpDisplayType.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpDisplayType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpDisplayType.Controls.Add(this.radioHexaDecimal);
            this.grpDisplayType.Controls.Add(this.radioDecimal);
            this.grpDisplayType.DrawTitleBox = false;
            this.grpDisplayType.Location = new System.Drawing.Point(32, 137);
            this.grpDisplayType.Name = "grpDisplayType";
            this.grpDisplayType.Size = new System.Drawing.Size(387, 53);
            this.grpDisplayType.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpDisplayType.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpDisplayType.Style.BackColorGradientAngle = 90;
            this.grpDisplayType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDisplayType.Style.BorderBottomWidth = 1;
            this.grpDisplayType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpDisplayType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDisplayType.Style.BorderLeftWidth = 1;
            this.grpDisplayType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDisplayType.Style.BorderRightWidth = 1;
            this.grpDisplayType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDisplayType.Style.BorderTopWidth = 1;
            this.grpDisplayType.Style.CornerDiameter = 4;
            this.grpDisplayType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpDisplayType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpDisplayType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpDisplayType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpDisplayType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpDisplayType.TabIndex = 40;
            this.grpDisplayType.Tag = "TXT=WNV_DISPLAY_TYPE_50";
            this.grpDisplayType.Text = "Display Type";
            // 
            // radioHexaDecimal
            // 
            this.radioHexaDecimal.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioHexaDecimal.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioHexaDecimal.Location = new System.Drawing.Point(153, 6);
            this.radioHexaDecimal.Name = "radioHexaDecimal";
            this.radioHexaDecimal.Size = new System.Drawing.Size(116, 17);
            this.radioHexaDecimal.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.radioHexaDecimal.TabIndex = 42;
            this.radioHexaDecimal.TabStop = false;
            this.radioHexaDecimal.Tag = "TXT=WNV_HEXADECIMALTYPE_50";
            this.radioHexaDecimal.Text = "Hexadecimal";
            // 
            // radioDecimal
            // 
            this.radioDecimal.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioDecimal.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioDecimal.Location = new System.Drawing.Point(16, 6);
            this.radioDecimal.Name = "radioDecimal";
            this.radioDecimal.Size = new System.Drawing.Size(116, 17);
            this.radioDecimal.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.radioDecimal.TabIndex = 41;
            this.radioDecimal.TabStop = false;
            this.radioDecimal.Tag = "TXT=WNV_DECIMALTYPE_50";
            this.radioDecimal.Text = "Decimal";
            // 
            // lblTopDevice
            // 
            this.lblTopDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTopDevice.Location = new System.Drawing.Point(32, 57);
            this.lblTopDevice.Name = "lblTopDevice";
            this.lblTopDevice.Size = new System.Drawing.Size(150, 19);
            this.lblTopDevice.TabIndex = 33;
            this.lblTopDevice.Tag = "TXT=WNV_INDIVIDUAL_TOP_DEVICE_50";
            this.lblTopDevice.Text = "&Top Device Address:";
            // 
            // lblNumberOfData
            // 
            this.lblNumberOfData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNumberOfData.Location = new System.Drawing.Point(32, 111);
            this.lblNumberOfData.Name = "lblNumberOfData";
            this.lblNumberOfData.Size = new System.Drawing.Size(150, 19);
            this.lblNumberOfData.TabIndex = 38;
            this.lblNumberOfData.Tag = "TXT=WNV_INDIVIDUAL_RECIPE_NUMBER_DATA_50";
            this.lblNumberOfData.Text = "Number of Data:";
            // 
            // chkDisable
            // 
            this.chkDisable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDisable.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkDisable.Location = new System.Drawing.Point(117, 6);
            this.chkDisable.Name = "chkDisable";
            this.chkDisable.Size = new System.Drawing.Size(95, 17);
            this.chkDisable.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkDisable.TabIndex = 30;
            this.chkDisable.TabStop = false;
            this.chkDisable.Tag = "TXT=WNV_RECEIPE_ENABLE_DISABLE_50";
            this.chkDisable.Text = "Disable";
            // 
            // chkEnable
            // 
            this.chkEnable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkEnable.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkEnable.Location = new System.Drawing.Point(16, 6);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(100, 17);
            this.chkEnable.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkEnable.TabIndex = 29;
            this.chkEnable.TabStop = false;
            this.chkEnable.Tag = "TXT=WNV_RECEIPE_ENABLE_50";
            this.chkEnable.Text = "&Enable";
            // 
            // grpChannelTab
            // 
            this.grpChannelTab.AutoSize = true;
            this.grpChannelTab.BackColor = System.Drawing.SystemColors.Control;
            this.grpChannelTab.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpChannelTab.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpChannelTab.Controls.Add(this.txtChannelNo);
            this.grpChannelTab.Controls.Add(this.txtBlockNo);
            this.grpChannelTab.Controls.Add(this.labelX10);
            this.grpChannelTab.Controls.Add(this.labelX9);
            this.grpChannelTab.DrawTitleBox = false;
            this.grpChannelTab.Location = new System.Drawing.Point(8, 12);
            this.grpChannelTab.Name = "grpChannelTab";
            this.grpChannelTab.Size = new System.Drawing.Size(438, 58);
            this.grpChannelTab.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpChannelTab.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpChannelTab.Style.BackColorGradientAngle = 90;
            this.grpChannelTab.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpChannelTab.Style.BorderBottomWidth = 1;
            this.grpChannelTab.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpChannelTab.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpChannelTab.Style.BorderLeftWidth = 1;
            this.grpChannelTab.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpChannelTab.Style.BorderRightWidth = 1;
            this.grpChannelTab.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpChannelTab.Style.BorderTopWidth = 1;
            this.grpChannelTab.Style.CornerDiameter = 4;
            this.grpChannelTab.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpChannelTab.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpChannelTab.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpChannelTab.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpChannelTab.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpChannelTab.TabIndex = 23;
            this.grpChannelTab.Tag = "TXT=WNV_RECEIPE_CHANNEL_TAB_50";
            this.grpChannelTab.Text = "Channel";
            // 
            // txtChannelNo
            // 
            this.txtChannelNo.Border.Class = "TextBoxBorder";
            this.txtChannelNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtChannelNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtChannelNo.Location = new System.Drawing.Point(325, 5);
            this.txtChannelNo.Name = "txtChannelNo";
            this.txtChannelNo.ReadOnly = true;
            this.txtChannelNo.Size = new System.Drawing.Size(60, 21);
            this.txtChannelNo.TabIndex = 27;
            // 
            // txtBlockNo
            // 
            this.txtBlockNo.Border.Class = "TextBoxBorder";
            this.txtBlockNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBlockNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtBlockNo.Location = new System.Drawing.Point(120, 5);
            this.txtBlockNo.Name = "txtBlockNo";
            this.txtBlockNo.ReadOnly = true;
            this.txtBlockNo.Size = new System.Drawing.Size(60, 21);
            this.txtBlockNo.TabIndex = 25;
            // 
            // labelX10
            // 
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Location = new System.Drawing.Point(204, 6);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(100, 19);
            this.labelX10.TabIndex = 26;
            this.labelX10.Tag = "TXT=WNV_INDIVIDUAL_CHANNEL_NO_50";
            this.labelX10.Text = "Channel Number:";
            // 
            // labelX9
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Location = new System.Drawing.Point(16, 6);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(100, 19);
            this.labelX9.TabIndex = 24;
            this.labelX9.Tag = "TXT=WNV_INDIVIDUAL_BLOCK_NO_50";
            this.labelX9.Text = "Block Number:";
            // 
            // tabChannel
            // 
            this.tabChannel.AttachedControl = this.tabControlPanel1;
            this.tabChannel.Name = "tabChannel";
            this.tabChannel.Text = "Channel";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.AutoSize = true;
            this.tabControlPanel2.Controls.Add(this.BtnExport);
            this.tabControlPanel2.Controls.Add(this.btnImport);
            this.tabControlPanel2.Controls.Add(this.listViewSettings);
            this.tabControlPanel2.Controls.Add(this.labelX14);
            this.tabControlPanel2.Controls.Add(this.groupPanel1);
            this.tabControlPanel2.Controls.Add(this.btnRealTimeFileNameDevice);
            this.tabControlPanel2.Controls.Add(this.chkBoxRealTimeAddDeviceData);
            this.tabControlPanel2.Controls.Add(this.txtBoxRealTimeFileNameDevice);
            this.tabControlPanel2.Controls.Add(this.lblRealTimeFilenameDevice);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(568, 316);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 0;
            this.tabControlPanel2.TabItem = this.tabData;
            // 
            // BtnExport
            // 
            this.BtnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BtnExport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.BtnExport.Location = new System.Drawing.Point(335, 128);
            this.BtnExport.Name = "BtnExport";
            this.BtnExport.Size = new System.Drawing.Size(80, 24);
            this.BtnExport.TabIndex = 50;
            this.BtnExport.Tag = "TXT=WNV_EXPORT_50";
            this.BtnExport.Text = "Export...";
            this.BtnExport.ThemeAware = true;
            // 
            // btnImport
            // 
            this.btnImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnImport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnImport.Location = new System.Drawing.Point(335, 98);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(80, 24);
            this.btnImport.TabIndex = 49;
            this.btnImport.Tag = "TXT=WNV_IMPORT_50";
            this.btnImport.Text = "Import...";
            this.btnImport.ThemeAware = true;
            // 
            // listViewSettings
            // 
            this.listViewSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewSettings.Border.Class = "ListViewBorder";
            this.listViewSettings.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.listViewSettings.ColumnWidth = null;
            this.listViewSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewSettings.FullRowSelect = true;
            this.listViewSettings.IsAcceptsReturn = false;
            this.listViewSettings.Location = new System.Drawing.Point(8, 98);
            this.listViewSettings.Name = "listViewSettings";
            this.listViewSettings.Size = new System.Drawing.Size(321, 205);
            this.listViewSettings.TabIndex = 48;
            this.listViewSettings.UseCompatibleStateImageBehavior = false;
            this.listViewSettings.View = System.Windows.Forms.View.Details;
            // 
            // labelX14
            // 
            this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX14.Location = new System.Drawing.Point(8, 76);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(120, 19);
            this.labelX14.TabIndex = 47;
            this.labelX14.Tag = "TXT=WNV_INDIVIDUAL_DATALIST_50";
            this.labelX14.Text = "Data List:";
            // 
            // groupPanel1
            // 
            this.groupPanel1.AutoSize = true;
            this.groupPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.txtChannelNoDataTab);
            this.groupPanel1.Controls.Add(this.txtBlockNoDataTab);
            this.groupPanel1.Controls.Add(this.labelX11);
            this.groupPanel1.Controls.Add(this.labelX13);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(8, 12);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(407, 58);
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
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 16;
            this.groupPanel1.Tag = "TXT=WNV_RECEIPE_CHANNEL_TAB_50";
            this.groupPanel1.Text = "Channel";
            // 
            // txtChannelNoDataTab
            // 
            this.txtChannelNoDataTab.Border.Class = "TextBoxBorder";
            this.txtChannelNoDataTab.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtChannelNoDataTab.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtChannelNoDataTab.Location = new System.Drawing.Point(325, 5);
            this.txtChannelNoDataTab.Name = "txtChannelNoDataTab";
            this.txtChannelNoDataTab.ReadOnly = true;
            this.txtChannelNoDataTab.Size = new System.Drawing.Size(60, 21);
            this.txtChannelNoDataTab.TabIndex = 46;
            // 
            // txtBlockNoDataTab
            // 
            this.txtBlockNoDataTab.Border.Class = "TextBoxBorder";
            this.txtBlockNoDataTab.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBlockNoDataTab.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtBlockNoDataTab.Location = new System.Drawing.Point(120, 5);
            this.txtBlockNoDataTab.Name = "txtBlockNoDataTab";
            this.txtBlockNoDataTab.ReadOnly = true;
            this.txtBlockNoDataTab.Size = new System.Drawing.Size(60, 21);
            this.txtBlockNoDataTab.TabIndex = 44;
            // 
            // labelX11
            // 
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Location = new System.Drawing.Point(204, 6);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(100, 19);
            this.labelX11.TabIndex = 45;
            this.labelX11.Tag = "TXT=WNV_INDIVIDUAL_CHANNEL_NO_50";
            this.labelX11.Text = "Channel Number:";
            // 
            // labelX13
            // 
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX13.Location = new System.Drawing.Point(16, 6);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(100, 19);
            this.labelX13.TabIndex = 43;
            this.labelX13.Tag = "TXT=WNV_INDIVIDUAL_BLOCK_NO_50";
            this.labelX13.Text = "Block Number:";
            // 
            // btnRealTimeFileNameDevice
            // 
            this.btnRealTimeFileNameDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRealTimeFileNameDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRealTimeFileNameDevice.Location = new System.Drawing.Point(335, 363);
            this.btnRealTimeFileNameDevice.Name = "btnRealTimeFileNameDevice";
            this.btnRealTimeFileNameDevice.Size = new System.Drawing.Size(16, 19);
            this.btnRealTimeFileNameDevice.TabIndex = 15;
            this.btnRealTimeFileNameDevice.Text = "...";
            // 
            // chkBoxRealTimeAddDeviceData
            // 
            this.chkBoxRealTimeAddDeviceData.AutoSize = true;
            this.chkBoxRealTimeAddDeviceData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxRealTimeAddDeviceData.Location = new System.Drawing.Point(78, 332);
            this.chkBoxRealTimeAddDeviceData.Name = "chkBoxRealTimeAddDeviceData";
            this.chkBoxRealTimeAddDeviceData.Size = new System.Drawing.Size(174, 17);
            this.chkBoxRealTimeAddDeviceData.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkBoxRealTimeAddDeviceData.TabIndex = 12;
            this.chkBoxRealTimeAddDeviceData.Tag = "TXT=WNV_ADD_DEVICE_DATA_REAL_TIME_50";
            this.chkBoxRealTimeAddDeviceData.Text = "Add Device data to Fi&le Name";
            // 
            // txtBoxRealTimeFileNameDevice
            // 
            this.txtBoxRealTimeFileNameDevice.Border.Class = "TextBoxBorder";
            this.txtBoxRealTimeFileNameDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxRealTimeFileNameDevice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtBoxRealTimeFileNameDevice.Location = new System.Drawing.Point(209, 363);
            this.txtBoxRealTimeFileNameDevice.Name = "txtBoxRealTimeFileNameDevice";
            this.txtBoxRealTimeFileNameDevice.Size = new System.Drawing.Size(124, 21);
            this.txtBoxRealTimeFileNameDevice.TabIndex = 14;
            // 
            // lblRealTimeFilenameDevice
            // 
            this.lblRealTimeFilenameDevice.AutoSize = true;
            this.lblRealTimeFilenameDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRealTimeFilenameDevice.Location = new System.Drawing.Point(109, 362);
            this.lblRealTimeFilenameDevice.Name = "lblRealTimeFilenameDevice";
            this.lblRealTimeFilenameDevice.Size = new System.Drawing.Size(104, 17);
            this.lblRealTimeFilenameDevice.TabIndex = 13;
            this.lblRealTimeFilenameDevice.Tag = "TXT=WNV_FILE_NAME_DEVICE_REAL_TIME_50";
            this.lblRealTimeFilenameDevice.Text = "Fi&le Name Device:";
            // 
            // tabData
            // 
            this.tabData.AttachedControl = this.tabControlPanel2;
            this.tabData.Name = "tabData";
            this.tabData.Text = "Data";
            // 
            // tabControlPanel5
            // 
            this.tabControlPanel5.Controls.Add(this.txtWriteTrigger);
            this.tabControlPanel5.Controls.Add(this.txtReadTrigger);
            this.tabControlPanel5.Controls.Add(this.btnReadTrigger);
            this.tabControlPanel5.Controls.Add(this.btnWriteTrigger);
            this.tabControlPanel5.Controls.Add(this.lblWriteTrigger);
            this.tabControlPanel5.Controls.Add(this.label1);
            this.tabControlPanel5.Controls.Add(this.lblCSV);
            this.tabControlPanel5.Controls.Add(this.txtFileName);
            this.tabControlPanel5.Controls.Add(this.lblFileName);
            this.tabControlPanel5.Controls.Add(this.txtMonitoringPeriod);
            this.tabControlPanel5.Controls.Add(this.lblReceipeToPLC);
            this.tabControlPanel5.Controls.Add(this.lblPLCToReceipe);
            this.tabControlPanel5.Controls.Add(this.lblReadTrigger);
            this.tabControlPanel5.Controls.Add(this.lblMonioringPeriod);
            this.tabControlPanel5.Controls.Add(this.grpTriggerSetting);
            this.tabControlPanel5.Controls.Add(this.grpAccessTo);
            this.tabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel5.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel5.Name = "tabControlPanel5";
            this.tabControlPanel5.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel5.Size = new System.Drawing.Size(568, 316);
            this.tabControlPanel5.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel5.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel5.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel5.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel5.Style.GradientAngle = 90;
            this.tabControlPanel5.TabIndex = 0;
            this.tabControlPanel5.TabItem = this.tabBlock;
            this.tabControlPanel5.Tag = "";
            // 
            // txtWriteTrigger
            // 
            this.txtWriteTrigger.Border.Class = "TextBoxBorder";
            this.txtWriteTrigger.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtWriteTrigger.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtWriteTrigger.Location = new System.Drawing.Point(172, 184);
            this.txtWriteTrigger.Name = "txtWriteTrigger";
            this.txtWriteTrigger.Size = new System.Drawing.Size(200, 21);
            this.txtWriteTrigger.TabIndex = 15;
            // 
            // txtReadTrigger
            // 
            this.txtReadTrigger.Border.Class = "TextBoxBorder";
            this.txtReadTrigger.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtReadTrigger.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtReadTrigger.Location = new System.Drawing.Point(172, 157);
            this.txtReadTrigger.Name = "txtReadTrigger";
            this.txtReadTrigger.Size = new System.Drawing.Size(200, 21);
            this.txtReadTrigger.TabIndex = 11;
            // 
            // btnReadTrigger
            // 
            this.btnReadTrigger.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReadTrigger.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnReadTrigger.Location = new System.Drawing.Point(371, 157);
            this.btnReadTrigger.Name = "btnReadTrigger";
            this.btnReadTrigger.Size = new System.Drawing.Size(20, 21);
            this.btnReadTrigger.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnReadTrigger.TabIndex = 12;
            this.btnReadTrigger.Text = "...";
            this.btnReadTrigger.ThemeAware = true;
            // 
            // btnWriteTrigger
            // 
            this.btnWriteTrigger.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnWriteTrigger.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnWriteTrigger.Location = new System.Drawing.Point(371, 184);
            this.btnWriteTrigger.Name = "btnWriteTrigger";
            this.btnWriteTrigger.Size = new System.Drawing.Size(20, 21);
            this.btnWriteTrigger.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnWriteTrigger.TabIndex = 16;
            this.btnWriteTrigger.Text = "...";
            this.btnWriteTrigger.ThemeAware = true;
            // 
            // lblWriteTrigger
            // 
            this.lblWriteTrigger.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWriteTrigger.Location = new System.Drawing.Point(8, 185);
            this.lblWriteTrigger.Name = "lblWriteTrigger";
            this.lblWriteTrigger.Size = new System.Drawing.Size(159, 19);
            this.lblWriteTrigger.TabIndex = 14;
            this.lblWriteTrigger.Tag = "TXT=WNV_INDIVIDUAL_RECIPE_SETTING_WRITE_TRIGGER_50";
            this.lblWriteTrigger.Text = "Write Trigger:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(220, 235);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(344, 19);
            this.label1.TabIndex = 20;
            this.label1.Tag = "TXT=WNV_RECIPE_MONITORING_PERIOD_50";
            this.label1.Text = "(Monitoring Period is determined in Alarm Log Settings)";
            // 
            // lblCSV
            // 
            this.lblCSV.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCSV.Location = new System.Drawing.Point(385, 72);
            this.lblCSV.Name = "lblCSV";
            this.lblCSV.Size = new System.Drawing.Size(60, 19);
            this.lblCSV.TabIndex = 5;
            this.lblCSV.Tag = "TXT=WNV_CSV_50";
            this.lblCSV.Text = ".CSV";
            this.lblCSV.Visible = false;
            // 
            // txtFileName
            // 
            this.txtFileName.Border.Class = "TextBoxBorder";
            this.txtFileName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFileName.Location = new System.Drawing.Point(120, 71);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(261, 21);
            this.txtFileName.TabIndex = 4;
            this.txtFileName.Visible = false;
            // 
            // lblFileName
            // 
            this.lblFileName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFileName.Location = new System.Drawing.Point(8, 72);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(110, 19);
            this.lblFileName.TabIndex = 3;
            this.lblFileName.Tag = "TXT=WNV_RECEIPE_FILE_NAME_50";
            this.lblFileName.Text = "File Name:";
            this.lblFileName.Visible = false;
            // 
            // txtMonitoringPeriod
            // 
            this.txtMonitoringPeriod.Border.Class = "TextBoxBorder";
            this.txtMonitoringPeriod.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMonitoringPeriod.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtMonitoringPeriod.Location = new System.Drawing.Point(220, 211);
            this.txtMonitoringPeriod.Name = "txtMonitoringPeriod";
            this.txtMonitoringPeriod.ReadOnly = true;
            this.txtMonitoringPeriod.Size = new System.Drawing.Size(70, 21);
            this.txtMonitoringPeriod.TabIndex = 19;
            // 
            // lblReceipeToPLC
            // 
            this.lblReceipeToPLC.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblReceipeToPLC.Location = new System.Drawing.Point(402, 185);
            this.lblReceipeToPLC.Name = "lblReceipeToPLC";
            this.lblReceipeToPLC.Size = new System.Drawing.Size(161, 19);
            this.lblReceipeToPLC.TabIndex = 17;
            this.lblReceipeToPLC.Tag = "TXT=WNV_RECIPE_PLC_50";
            this.lblReceipeToPLC.Text = "Recipe >> Device Address";
            // 
            // lblPLCToReceipe
            // 
            this.lblPLCToReceipe.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPLCToReceipe.Location = new System.Drawing.Point(402, 158);
            this.lblPLCToReceipe.Name = "lblPLCToReceipe";
            this.lblPLCToReceipe.Size = new System.Drawing.Size(161, 19);
            this.lblPLCToReceipe.TabIndex = 13;
            this.lblPLCToReceipe.Tag = "TXT=WNV_PLC_RECIPE_50";
            this.lblPLCToReceipe.Text = "Device Address >> Recipe";
            // 
            // lblReadTrigger
            // 
            this.lblReadTrigger.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblReadTrigger.Location = new System.Drawing.Point(8, 158);
            this.lblReadTrigger.Name = "lblReadTrigger";
            this.lblReadTrigger.Size = new System.Drawing.Size(159, 19);
            this.lblReadTrigger.TabIndex = 10;
            this.lblReadTrigger.Tag = "TXT=WNV_INDIVIDUAL_RECIPE_SETTING_READ_TRIGGER_50";
            this.lblReadTrigger.Text = "&Read Trigger:";
            // 
            // lblMonioringPeriod
            // 
            this.lblMonioringPeriod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMonioringPeriod.Location = new System.Drawing.Point(8, 212);
            this.lblMonioringPeriod.Name = "lblMonioringPeriod";
            this.lblMonioringPeriod.Size = new System.Drawing.Size(200, 19);
            this.lblMonioringPeriod.TabIndex = 18;
            this.lblMonioringPeriod.Tag = "TXT=WNV_RECIPE_MONITORING_PERIOD1_50";
            this.lblMonioringPeriod.Text = "Monitoring Period (x 100 msec):";
            // 
            // grpTriggerSetting
            // 
            this.grpTriggerSetting.AutoSize = true;
            this.grpTriggerSetting.BackColor = System.Drawing.SystemColors.Control;
            this.grpTriggerSetting.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpTriggerSetting.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpTriggerSetting.Controls.Add(this.chkWriteOnly);
            this.grpTriggerSetting.Controls.Add(this.chkReadOnly);
            this.grpTriggerSetting.Controls.Add(this.chkReadWrite);
            this.grpTriggerSetting.DrawTitleBox = false;
            this.grpTriggerSetting.Location = new System.Drawing.Point(8, 98);
            this.grpTriggerSetting.Name = "grpTriggerSetting";
            this.grpTriggerSetting.Size = new System.Drawing.Size(400, 53);
            this.grpTriggerSetting.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpTriggerSetting.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpTriggerSetting.Style.BackColorGradientAngle = 90;
            this.grpTriggerSetting.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpTriggerSetting.Style.BorderBottomWidth = 1;
            this.grpTriggerSetting.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpTriggerSetting.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpTriggerSetting.Style.BorderLeftWidth = 1;
            this.grpTriggerSetting.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpTriggerSetting.Style.BorderRightWidth = 1;
            this.grpTriggerSetting.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpTriggerSetting.Style.BorderTopWidth = 1;
            this.grpTriggerSetting.Style.CornerDiameter = 4;
            this.grpTriggerSetting.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpTriggerSetting.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpTriggerSetting.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpTriggerSetting.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpTriggerSetting.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpTriggerSetting.TabIndex = 6;
            this.grpTriggerSetting.Tag = "TXT=WNV_TRIGGER_SETTING_50";
            this.grpTriggerSetting.Text = "Trigger Setting";
            // 
            // chkWriteOnly
            // 
            this.chkWriteOnly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkWriteOnly.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkWriteOnly.Location = new System.Drawing.Point(281, 6);
            this.chkWriteOnly.Name = "chkWriteOnly";
            this.chkWriteOnly.Size = new System.Drawing.Size(110, 17);
            this.chkWriteOnly.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkWriteOnly.TabIndex = 9;
            this.chkWriteOnly.TabStop = false;
            this.chkWriteOnly.Tag = "TXT=WNV_RECEIPE_TRIGGER_SETTING_50";
            this.chkWriteOnly.Text = "Write-only";
            // 
            // chkReadOnly
            // 
            this.chkReadOnly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkReadOnly.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkReadOnly.Location = new System.Drawing.Point(170, 6);
            this.chkReadOnly.Name = "chkReadOnly";
            this.chkReadOnly.Size = new System.Drawing.Size(110, 17);
            this.chkReadOnly.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkReadOnly.TabIndex = 8;
            this.chkReadOnly.TabStop = false;
            this.chkReadOnly.Tag = "TXT=WNV_READ_ONLY_TRIGGER_50";
            this.chkReadOnly.Text = "Read-only";
            // 
            // chkReadWrite
            // 
            this.chkReadWrite.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkReadWrite.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkReadWrite.Location = new System.Drawing.Point(16, 6);
            this.chkReadWrite.Name = "chkReadWrite";
            this.chkReadWrite.Size = new System.Drawing.Size(164, 17);
            this.chkReadWrite.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkReadWrite.TabIndex = 7;
            this.chkReadWrite.TabStop = false;
            this.chkReadWrite.Tag = "TXT=WNV_RECIPE_READ_WRITE_50";
            this.chkReadWrite.Text = "Re&ad/Write";
            // 
            // grpAccessTo
            // 
            this.grpAccessTo.AutoSize = true;
            this.grpAccessTo.BackColor = System.Drawing.SystemColors.Control;
            this.grpAccessTo.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpAccessTo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpAccessTo.Controls.Add(this.radioInternalMemory);
            this.grpAccessTo.Controls.Add(this.radioMemoryCard);
            this.grpAccessTo.DrawTitleBox = false;
            this.grpAccessTo.Location = new System.Drawing.Point(8, 12);
            this.grpAccessTo.Name = "grpAccessTo";
            this.grpAccessTo.Size = new System.Drawing.Size(400, 53);
            this.grpAccessTo.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpAccessTo.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpAccessTo.Style.BackColorGradientAngle = 90;
            this.grpAccessTo.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpAccessTo.Style.BorderBottomWidth = 1;
            this.grpAccessTo.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpAccessTo.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpAccessTo.Style.BorderLeftWidth = 1;
            this.grpAccessTo.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpAccessTo.Style.BorderRightWidth = 1;
            this.grpAccessTo.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpAccessTo.Style.BorderTopWidth = 1;
            this.grpAccessTo.Style.CornerDiameter = 4;
            this.grpAccessTo.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpAccessTo.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpAccessTo.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpAccessTo.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpAccessTo.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpAccessTo.TabIndex = 0;
            this.grpAccessTo.Tag = "TXT=WNV_ACCESS_TO_50";
            this.grpAccessTo.Text = "Access to";
            // 
            // radioInternalMemory
            // 
            this.radioInternalMemory.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioInternalMemory.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioInternalMemory.Location = new System.Drawing.Point(172, 6);
            this.radioInternalMemory.Name = "radioInternalMemory";
            this.radioInternalMemory.Size = new System.Drawing.Size(166, 17);
            this.radioInternalMemory.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.radioInternalMemory.TabIndex = 2;
            this.radioInternalMemory.TabStop = false;
            this.radioInternalMemory.Tag = "TXT=WNV_INDIVIDUAL_SETTING_INTERNAL_MEMORY_50";
            this.radioInternalMemory.Text = "Internal Memory";
            // 
            // radioMemoryCard
            // 
            this.radioMemoryCard.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioMemoryCard.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioMemoryCard.Location = new System.Drawing.Point(16, 6);
            this.radioMemoryCard.Name = "radioMemoryCard";
            this.radioMemoryCard.Size = new System.Drawing.Size(150, 17);
            this.radioMemoryCard.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.radioMemoryCard.TabIndex = 1;
            this.radioMemoryCard.TabStop = false;
            this.radioMemoryCard.Tag = "TXT=WNV_INDIVIDUAL_SETTING_MEMORYCARD_50";
            this.radioMemoryCard.Text = "External Memory";
            // 
            // tabBlock
            // 
            this.tabBlock.AttachedControl = this.tabControlPanel5;
            this.tabBlock.Name = "tabBlock";
            this.tabBlock.Text = "Block";
            // 
            // lblRealTimeFilename
            // 
            this.lblRealTimeFilename.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRealTimeFilename.Location = new System.Drawing.Point(12, 358);
            this.lblRealTimeFilename.Name = "lblRealTimeFilename";
            this.lblRealTimeFilename.Size = new System.Drawing.Size(391, 17);
            this.lblRealTimeFilename.TabIndex = 11;
            this.lblRealTimeFilename.Tag = "TXT=WNV_FILE_NAME_50";
            this.lblRealTimeFilename.Text = "File Name: ALMHTO.CSV / File Name: ALMHTO###.CSV";
            this.lblRealTimeFilename.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(500, 358);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(414, 358);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 21;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            // 
            // ReceipeIndividualSettingsDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(592, 394);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.m_tabControlReceipeSetting);
            this.Controls.Add(this.lblRealTimeFilename);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReceipeIndividualSettingsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=WNV_INDIVIDUAL_SETTING_DIALOG_50";
            this.Text = "Individual Settings";
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControlReceipeSetting)).EndInit();
            this.m_tabControlReceipeSetting.ResumeLayout(false);
            this.m_tabControlReceipeSetting.PerformLayout();
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel1.PerformLayout();
            this.grpEnableDisable.ResumeLayout(false);
            this.grpEnableDisable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipNumberOfData)).EndInit();
            this.grpDisplayType.ResumeLayout(false);
            this.grpChannelTab.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.tabControlPanel2.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.tabControlPanel5.ResumeLayout(false);
            this.tabControlPanel5.PerformLayout();
            this.grpTriggerSetting.ResumeLayout(false);
            this.grpAccessTo.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

	}
}
