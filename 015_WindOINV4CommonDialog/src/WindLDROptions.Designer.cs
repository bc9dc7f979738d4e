using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace WindOINV4.CommonDialog
{
    /// <summary>
    /// Summary description for WindLDROptions.
    /// </summary>
    public partial class WindLDROptions : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WindLDROptions));
            this.chartTypes = new DevComponents.DotNetBar.ItemPanel();
            this.btnGeneral = new DevComponents.DotNetBar.ButtonItem();
            this.btnSave = new DevComponents.DotNetBar.ButtonItem();
            this.btnLadderPreferences = new DevComponents.DotNetBar.ButtonItem();
            this.btnFBDPreference = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem5 = new DevComponents.DotNetBar.LabelItem();
            this.btnCustomize = new DevComponents.DotNetBar.ButtonItem();
            this.btnResources = new DevComponents.DotNetBar.ButtonItem();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.comboItem7 = new DevComponents.Editors.ComboItem();
            this.comboItem8 = new DevComponents.Editors.ComboItem();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.colorPickerButton2 = new DevComponents.DotNetBar.ColorPickerButton();
            this.tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
            this.CustomizePanel = new DevComponents.DotNetBar.ItemPanel();
            this.QATPanel = new DevComponents.DotNetBar.ItemPanel();
            this.commandsPanel = new DevComponents.DotNetBar.ItemPanel();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnReset = new DevComponents.DotNetBar.ButtonX();
            this.itemContainer27 = new DevComponents.DotNetBar.ItemContainer();
            this.lblCustomizeMain = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer28 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer29 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem23 = new DevComponents.DotNetBar.LabelItem();
            this.cboCommands = new DevComponents.DotNetBar.ComboBoxItem();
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
            this.chkPlaceQATBelowRibbon = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer34 = new DevComponents.DotNetBar.ItemContainer();
            this.tabCustomize = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.SavePanel = new DevComponents.DotNetBar.ItemPanel();
            this.intInputAutomaticFileSaveDuration = new DevComponents.Editors.IntegerInput();
            this.btnBrowseBackupFile = new DevComponents.DotNetBar.ButtonX();
            this.btnBrowseDefaultFile = new DevComponents.DotNetBar.ButtonX();
            this.itemContainer10 = new DevComponents.DotNetBar.ItemContainer();
            this.lblSaveMain = new DevComponents.DotNetBar.LabelItem();
            this.lblSaveProject = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer12 = new DevComponents.DotNetBar.ItemContainer();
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
            this.tabSave = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.GeneralPanel = new DevComponents.DotNetBar.ItemPanel();
            this.itemContainer13 = new DevComponents.DotNetBar.ItemContainer();
            this.lblGeneralMain = new DevComponents.DotNetBar.LabelItem();
            this.lblGeneralTopOptions = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer5 = new DevComponents.DotNetBar.ItemContainer();
            this.cboThemeColor = new DevComponents.DotNetBar.ComboBoxItem();
            this.comboItem14 = new DevComponents.Editors.ComboItem();
            this.comboItem15 = new DevComponents.Editors.ComboItem();
            this.comboItem16 = new DevComponents.Editors.ComboItem();
            this.comboItem17 = new DevComponents.Editors.ComboItem();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem4 = new DevComponents.DotNetBar.LabelItem();
            this.cboScreenTipStyle = new DevComponents.DotNetBar.ComboBoxItem();
            this.comboItem12 = new DevComponents.Editors.ComboItem();
            this.comboItem18 = new DevComponents.Editors.ComboItem();
            this.comboItem13 = new DevComponents.Editors.ComboItem();
            this.itemContainerLangauge = new DevComponents.DotNetBar.ItemContainer();
            this.Langauge = new DevComponents.DotNetBar.LabelItem();
            this.cmbLangauge = new DevComponents.DotNetBar.ComboBoxItem();
            this.lblSeperator = new DevComponents.DotNetBar.LabelItem();
            this.lblAutocommentimport = new DevComponents.DotNetBar.LabelItem();
            this.chkAutoCommentImport = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer39 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem22 = new DevComponents.DotNetBar.LabelItem();
            this.chkNewProject = new DevComponents.DotNetBar.CheckBoxItem();
            this.labelItem21 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer59 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem17 = new DevComponents.DotNetBar.LabelItem();
            this.chkOpenedUploaded = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer60 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem19 = new DevComponents.DotNetBar.LabelItem();
            this.chkPlcChanged = new DevComponents.DotNetBar.CheckBoxItem();
            this.tabGeneral = new DevComponents.DotNetBar.TabItem(this.components);
            this.labelItem13 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem10 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer48 = new DevComponents.DotNetBar.ItemContainer();
            this.lblFBDPreferencesMain = new DevComponents.DotNetBar.LabelItem();
            this.labelItem12 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer49 = new DevComponents.DotNetBar.ItemContainer();
            this.checkBoxFBDShowTag = new DevComponents.DotNetBar.CheckBoxItem();
            this.tabControlPanel6 = new DevComponents.DotNetBar.TabControlPanel();
            this.ResourcesPanel = new DevComponents.DotNetBar.ItemPanel();
            this.btnCheckForUpdates = new DevComponents.DotNetBar.ButtonX();
            this.btnGoOnline = new DevComponents.DotNetBar.ButtonX();
            this.btnAbout = new DevComponents.DotNetBar.ButtonX();
            this.itemContainer35 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer36 = new DevComponents.DotNetBar.ItemContainer();
            this.lblResourcesMain = new DevComponents.DotNetBar.LabelItem();
            this.labelItem27 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer37 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem28 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem16 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem29 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer38 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem30 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem17 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem31 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer41 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem32 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem18 = new DevComponents.DotNetBar.ControlContainerItem();
            this.tabResources = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbcMain = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.itemPanel2 = new DevComponents.DotNetBar.ItemPanel();
            this.labelX26 = new DevComponents.DotNetBar.LabelX();
            this.lblColorSelectionX = new DevComponents.DotNetBar.LabelX();
            this.colorPickerFbdTerminals = new DevComponents.DotNetBar.ColorPickerButton();
            this.labelX25 = new DevComponents.DotNetBar.LabelX();
            this.labelX24 = new DevComponents.DotNetBar.LabelX();
            this.labelX23 = new DevComponents.DotNetBar.LabelX();
            this.colorPickerButtonGridColor = new DevComponents.DotNetBar.ColorPickerButton();
            this.labelX22 = new DevComponents.DotNetBar.LabelX();
            this.labelX21 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxLine = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxDot = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxNone = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.integerInputVerticle = new DevComponents.Editors.IntegerInput();
            this.integerInputHorizontal = new DevComponents.Editors.IntegerInput();
            this.btnFbdDefSettings = new DevComponents.DotNetBar.ButtonX();
            this.colorPickerFbdDeviceAddr = new DevComponents.DotNetBar.ColorPickerButton();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.colorPickerFbdComment = new DevComponents.DotNetBar.ColorPickerButton();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.colorPickerFbdText = new DevComponents.DotNetBar.ColorPickerButton();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.colorPickerFunctionBlock = new DevComponents.DotNetBar.ColorPickerButton();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.colorPickerFBDBackGround = new DevComponents.DotNetBar.ColorPickerButton();
            this.lableStringDisplaySettings = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer50 = new DevComponents.DotNetBar.ItemContainer();
            this.checkBoxFbdShowComment = new DevComponents.DotNetBar.CheckBoxItem();
            this.labelColorSelection = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer51 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem44 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer52 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem47 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer53 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem46 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer54 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem11 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer55 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem48 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer56 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem49 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer61 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem25 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer58 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem51 = new DevComponents.DotNetBar.ControlContainerItem();
            this.tabFBDPreference = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
            this.intInputNoOfLadderColumns = new DevComponents.Editors.IntegerInput();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.colorPickerBackgroundColor = new DevComponents.DotNetBar.ColorPickerButton();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.colorPickerRungLine = new DevComponents.DotNetBar.ColorPickerButton();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.colorPickerRungNumber = new DevComponents.DotNetBar.ColorPickerButton();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.colorPickerRungLineNumbers = new DevComponents.DotNetBar.ColorPickerButton();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.colorPickerCursorBorder = new DevComponents.DotNetBar.ColorPickerButton();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.colorPickerCursorBack = new DevComponents.DotNetBar.ColorPickerButton();
            this.lblxCoilHeight = new DevComponents.DotNetBar.LabelX();
            this.intInputCoilHeight = new DevComponents.Editors.IntegerInput();
            this.lblxCoilWidth = new DevComponents.DotNetBar.LabelX();
            this.intInputCoilWidth = new DevComponents.Editors.IntegerInput();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.intInputLineWidth = new DevComponents.Editors.IntegerInput();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.intInputTagCommentLine = new DevComponents.Editors.IntegerInput();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.colorPickerCoilText = new DevComponents.DotNetBar.ColorPickerButton();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.colorPickerHighlightMonitor = new DevComponents.DotNetBar.ColorPickerButton();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.colorPickerDeviceAddress = new DevComponents.DotNetBar.ColorPickerButton();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.colorPickerHighlightOnlineEdit = new DevComponents.DotNetBar.ColorPickerButton();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.colorPickerMonitoredValue = new DevComponents.DotNetBar.ColorPickerButton();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.colorPickerHighlightSimulation = new DevComponents.DotNetBar.ColorPickerButton();
            this.btnxDefault = new DevComponents.DotNetBar.ButtonX();
            this.itemContainer4 = new DevComponents.DotNetBar.ItemContainer();
            this.lblLadderPreferencesMain = new DevComponents.DotNetBar.LabelItem();
            this.labelItem9 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer6 = new DevComponents.DotNetBar.ItemContainer();
            this.chkShowRungComment = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer7 = new DevComponents.DotNetBar.ItemContainer();
            this.chkShowRung = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer9 = new DevComponents.DotNetBar.ItemContainer();
            this.chkShowRungSeparator = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer15 = new DevComponents.DotNetBar.ItemContainer();
            this.chkShowMnemonics = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer16 = new DevComponents.DotNetBar.ItemContainer();
            this.chkFixNoColumns = new DevComponents.DotNetBar.CheckBoxItem();
            this.labelItem8 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem8 = new DevComponents.DotNetBar.ControlContainerItem();
            this.lblLadderColumnRange = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer17 = new DevComponents.DotNetBar.ItemContainer();
            this.chkShowRungContinuously = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer18 = new DevComponents.DotNetBar.ItemContainer();
            this.lblColorSelection = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer19 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem37 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem9 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem38 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem14 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer20 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem39 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem15 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem40 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem12 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer21 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem41 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem19 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem42 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem20 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer22 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem15 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer23 = new DevComponents.DotNetBar.ItemContainer();
            this.chkShowRungName = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer24 = new DevComponents.DotNetBar.ItemContainer();
            this.chkShowAllocationNumber = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer25 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem21 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.lblCoilHeightRange = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer26 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem22 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem2 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem16 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer33 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem24 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem6 = new DevComponents.DotNetBar.ControlContainerItem();
            this.lblLineWidthRange = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer42 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem26 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem7 = new DevComponents.DotNetBar.ControlContainerItem();
            this.lblTagCommentLineRange = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer43 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem14 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer44 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem31 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem23 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem36 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem25 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer45 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem32 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem27 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem35 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem28 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer46 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem33 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem29 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem34 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem30 = new DevComponents.DotNetBar.ControlContainerItem();
            this.lblTagEditor = new DevComponents.DotNetBar.LabelItem();
            this.TagEditorContainer = new DevComponents.DotNetBar.ItemContainer();
            this.chkHideTagEditorColumn = new DevComponents.DotNetBar.CheckBoxItem();
            this.labelItemLadderEditor = new DevComponents.DotNetBar.LabelItem();
            this.itemContainerDisableIME = new DevComponents.DotNetBar.ItemContainer();
            this.chkDisableIME = new DevComponents.DotNetBar.CheckBoxItem();
            this.labelItemErrorCheck = new DevComponents.DotNetBar.LabelItem();
            this.itemContainerHostValidation = new DevComponents.DotNetBar.ItemContainer();
            this.chkHostNameValidation = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainerEmailValidation = new DevComponents.DotNetBar.ItemContainer();
            this.chkEmailValidation = new DevComponents.DotNetBar.CheckBoxItem();
            this.labelItem24 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer47 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem43 = new DevComponents.DotNetBar.ControlContainerItem();
            this.tabLadderPreferences = new DevComponents.DotNetBar.TabItem(this.components);
            this.checkBoxItem2 = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainerLadderEditor = new DevComponents.DotNetBar.ItemContainer();
            this.comboBoxItem1 = new DevComponents.DotNetBar.ComboBoxItem();
            this.comboItem9 = new DevComponents.Editors.ComboItem();
            this.comboItem10 = new DevComponents.Editors.ComboItem();
            this.comboItem11 = new DevComponents.Editors.ComboItem();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.buttonItem6 = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem6 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem7 = new DevComponents.DotNetBar.LabelItem();
            this.btnFactoryReset = new DevComponents.DotNetBar.ButtonX();
            this.controlContainerItem45 = new DevComponents.DotNetBar.ControlContainerItem();
            this.comboItem21 = new DevComponents.Editors.ComboItem();
            this.comboItem22 = new DevComponents.Editors.ComboItem();
            this.comboItem23 = new DevComponents.Editors.ComboItem();
            this.comboItem24 = new DevComponents.Editors.ComboItem();
            this.comboItem25 = new DevComponents.Editors.ComboItem();
            this.comboItem26 = new DevComponents.Editors.ComboItem();
            this.comboItem27 = new DevComponents.Editors.ComboItem();
            this.comboItem28 = new DevComponents.Editors.ComboItem();
            this.comboItem29 = new DevComponents.Editors.ComboItem();
            this.labelItem20 = new DevComponents.DotNetBar.LabelItem();
            this.tabControlPanel5.SuspendLayout();
            this.CustomizePanel.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            this.SavePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intInputAutomaticFileSaveDuration)).BeginInit();
            this.tabControlPanel1.SuspendLayout();
            this.tabControlPanel6.SuspendLayout();
            this.ResourcesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbcMain)).BeginInit();
            this.tbcMain.SuspendLayout();
            this.tabControlPanel4.SuspendLayout();
            this.itemPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputVerticle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputHorizontal)).BeginInit();
            this.tabControlPanel2.SuspendLayout();
            this.itemPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intInputNoOfLadderColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputCoilHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputCoilWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputLineWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputTagCommentLine)).BeginInit();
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
            this.chartTypes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chartTypes.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnGeneral,
            this.btnSave,
            this.btnLadderPreferences,
            this.btnFBDPreference,
            this.labelItem5,
            this.btnCustomize,
            this.btnResources});
            this.chartTypes.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.chartTypes.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.chartTypes.Location = new System.Drawing.Point(6, 6);
            this.chartTypes.Name = "chartTypes";
            this.chartTypes.Size = new System.Drawing.Size(155, 448);
            this.chartTypes.TabIndex = 1;
            this.chartTypes.Text = "Customize";
            // 
            // btnGeneral
            // 
            this.btnGeneral.Checked = true;
            this.btnGeneral.ImagePaddingHorizontal = 6;
            this.btnGeneral.Name = "btnGeneral";
            this.btnGeneral.OptionGroup = "charts";
            this.btnGeneral.Tag = "TXT=GENERAL_0;";
            this.btnGeneral.Text = "General";
            this.btnGeneral.Click += new System.EventHandler(this.btnGeneral_Click);
            // 
            // btnSave
            // 
            this.btnSave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSave.Name = "btnSave";
            this.btnSave.OptionGroup = "charts";
            this.btnSave.Tag = "TXT=SAVE_1;";
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnLadderPreferences
            // 
            this.btnLadderPreferences.Name = "btnLadderPreferences";
            this.btnLadderPreferences.Tag = "TXT=LADDER_PREFERENCES_0;";
            this.btnLadderPreferences.Text = "Ladder Preferences";
            this.btnLadderPreferences.Click += new System.EventHandler(this.btnLadderPreferences_Click);
            // 
            // btnFBDPreference
            // 
            this.btnFBDPreference.Name = "btnFBDPreference";
            this.btnFBDPreference.Tag = "TXT=FBD_PREFERENCE_0";
            this.btnFBDPreference.Text = "FBD Preferences";
            this.btnFBDPreference.Click += new System.EventHandler(this.btnFBDPreference_Click);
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
            this.btnCustomize.Text = "Customize";
            this.btnCustomize.Click += new System.EventHandler(this.btnCustomize_Click);
            // 
            // btnResources
            // 
            this.btnResources.Name = "btnResources";
            this.btnResources.Tag = "TXT=RESOURCES_0;";
            this.btnResources.Text = "Resources";
            this.btnResources.Click += new System.EventHandler(this.btnResources_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(749, 461);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(663, 461);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.TabIndex = 6;
            this.btnOk.Tag = "TXT=OK_0;";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            this.btnOk.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // buttonItem4
            // 
            this.buttonItem4.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem4.Icon = ((System.Drawing.Icon)(resources.GetObject("buttonItem4.Icon")));
            this.buttonItem4.Name = "buttonItem4";
            this.buttonItem4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem5});
            this.buttonItem4.Text = "Bule";
            // 
            // buttonItem5
            // 
            this.buttonItem5.Name = "buttonItem5";
            this.buttonItem5.Text = "buttonItem5";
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
            // comboItem8
            // 
            this.comboItem8.Text = "TALVINIA";
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "HG1F";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "HG2F";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "HG2F(CC Type)";
            // 
            // comboItem4
            // 
            this.comboItem4.Text = "HG2F-SS22V*";
            // 
            // colorPickerButton2
            // 
            this.colorPickerButton2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerButton2.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.colorPickerButton2.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButton2.Image")));
            this.colorPickerButton2.Location = new System.Drawing.Point(100, 100);
            this.colorPickerButton2.Name = "colorPickerButton2";
            this.colorPickerButton2.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerButton2.Size = new System.Drawing.Size(37, 23);
            this.colorPickerButton2.TabIndex = 10003;
            // 
            // tabControlPanel5
            // 
            this.tabControlPanel5.Controls.Add(this.CustomizePanel);
            this.tabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel5.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel5.Name = "tabControlPanel5";
            this.tabControlPanel5.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel5.Size = new System.Drawing.Size(661, 423);
            this.tabControlPanel5.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel5.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel5.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.tabControlPanel5.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel5.Style.GradientAngle = 90;
            this.tabControlPanel5.TabIndex = 5;
            this.tabControlPanel5.TabItem = this.tabCustomize;
            // 
            // CustomizePanel
            // 
            this.CustomizePanel.AutoScroll = true;
            this.CustomizePanel.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.CustomizePanel.BackgroundStyle.BorderBottomWidth = 1;
            this.CustomizePanel.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.CustomizePanel.BackgroundStyle.BorderLeftWidth = 1;
            this.CustomizePanel.BackgroundStyle.BorderRightWidth = 1;
            this.CustomizePanel.BackgroundStyle.BorderTopWidth = 1;
            this.CustomizePanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CustomizePanel.BackgroundStyle.PaddingBottom = 1;
            this.CustomizePanel.BackgroundStyle.PaddingLeft = 1;
            this.CustomizePanel.BackgroundStyle.PaddingRight = 1;
            this.CustomizePanel.BackgroundStyle.PaddingTop = 1;
            this.CustomizePanel.ContainerControlProcessDialogKey = true;
            this.CustomizePanel.Controls.Add(this.QATPanel);
            this.CustomizePanel.Controls.Add(this.commandsPanel);
            this.CustomizePanel.Controls.Add(this.btnAdd);
            this.CustomizePanel.Controls.Add(this.btnRemove);
            this.CustomizePanel.Controls.Add(this.btnReset);
            this.CustomizePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CustomizePanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CustomizePanel.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer27,
            this.itemContainer28,
            this.chkPlaceQATBelowRibbon,
            this.itemContainer34});
            this.CustomizePanel.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.CustomizePanel.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.CustomizePanel.Location = new System.Drawing.Point(1, 1);
            this.CustomizePanel.Name = "CustomizePanel";
            this.CustomizePanel.Size = new System.Drawing.Size(659, 421);
            this.CustomizePanel.TabIndex = 5;
            this.CustomizePanel.Text = "itemPanel5";
            // 
            // QATPanel
            // 
            this.QATPanel.AllowDrop = true;
            this.QATPanel.AutoScroll = true;
            this.QATPanel.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.QATPanel.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.QATPanel.BackgroundStyle.BorderBottomWidth = 1;
            this.QATPanel.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.QATPanel.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.QATPanel.BackgroundStyle.BorderLeftWidth = 1;
            this.QATPanel.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.QATPanel.BackgroundStyle.BorderRightWidth = 1;
            this.QATPanel.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.QATPanel.BackgroundStyle.BorderTopWidth = 1;
            this.QATPanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.QATPanel.BackgroundStyle.PaddingBottom = 1;
            this.QATPanel.BackgroundStyle.PaddingLeft = 1;
            this.QATPanel.BackgroundStyle.PaddingRight = 1;
            this.QATPanel.BackgroundStyle.PaddingTop = 1;
            this.QATPanel.ContainerControlProcessDialogKey = true;
            this.QATPanel.EnableDragDrop = true;
            this.QATPanel.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.QATPanel.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.QATPanel.Location = new System.Drawing.Point(264, 82);
            this.QATPanel.Name = "QATPanel";
            this.QATPanel.Size = new System.Drawing.Size(250, 300);
            this.QATPanel.TabIndex = 4;
            this.QATPanel.Text = "itemPanel2";
            // 
            // commandsPanel
            // 
            this.commandsPanel.AutoScroll = true;
            this.commandsPanel.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.commandsPanel.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.commandsPanel.BackgroundStyle.BorderBottomWidth = 1;
            this.commandsPanel.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.commandsPanel.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.commandsPanel.BackgroundStyle.BorderLeftWidth = 1;
            this.commandsPanel.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.commandsPanel.BackgroundStyle.BorderRightWidth = 1;
            this.commandsPanel.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.commandsPanel.BackgroundStyle.BorderTopWidth = 1;
            this.commandsPanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.commandsPanel.BackgroundStyle.PaddingBottom = 1;
            this.commandsPanel.BackgroundStyle.PaddingLeft = 1;
            this.commandsPanel.BackgroundStyle.PaddingRight = 1;
            this.commandsPanel.BackgroundStyle.PaddingTop = 1;
            this.commandsPanel.ContainerControlProcessDialogKey = true;
            this.commandsPanel.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.commandsPanel.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.commandsPanel.Location = new System.Drawing.Point(6, 82);
            this.commandsPanel.Name = "commandsPanel";
            this.commandsPanel.Size = new System.Drawing.Size(250, 300);
            this.commandsPanel.TabIndex = 1;
            this.commandsPanel.Text = "itemPanel1";
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnAdd.Location = new System.Drawing.Point(184, 49);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(105, 20);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Tag = "TXT=ADD>>_0;";
            this.btnAdd.Text = "&Add >>";
            this.btnAdd.Visible = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnRemove.Location = new System.Drawing.Point(184, 72);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(105, 20);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.Tag = "TXT=REMOVE_0;";
            this.btnRemove.Text = "&Remove";
            this.btnRemove.Visible = false;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnReset
            // 
            this.btnReset.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReset.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnReset.Location = new System.Drawing.Point(294, 83);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 19);
            this.btnReset.TabIndex = 5;
            this.btnReset.Tag = "TXT=RESET_0;";
            this.btnReset.Text = "Re&set";
            this.btnReset.Visible = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // itemContainer27
            // 
            this.itemContainer27.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer27.Name = "itemContainer27";
            this.itemContainer27.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblCustomizeMain});
            // 
            // lblCustomizeMain
            // 
            this.lblCustomizeMain.Image = ((System.Drawing.Image)(resources.GetObject("lblCustomizeMain.Image")));
            this.lblCustomizeMain.Name = "lblCustomizeMain";
            this.lblCustomizeMain.Tag = "TXT=CUSTOMIZE_QAT_0;";
            this.lblCustomizeMain.Text = "Customize the Quick Access Toolbar";
            // 
            // itemContainer28
            // 
            this.itemContainer28.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer28.MultiLine = true;
            this.itemContainer28.Name = "itemContainer28";
            this.itemContainer28.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer29,
            this.itemContainer30,
            this.itemContainer31});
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
            this.cboCommands.Items.AddRange(new object[] {
            this.comboItem5,
            this.comboItem6,
            this.comboItem7,
            this.comboItem19,
            this.comboItem20});
            this.cboCommands.Name = "cboCommands";
            this.cboCommands.Click += new System.EventHandler(this.cboCommands_Click);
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
            this.controlContainerItem10.Control = this.btnAdd;
            this.controlContainerItem10.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem10.Name = "controlContainerItem10";
            // 
            // controlContainerItem11
            // 
            this.controlContainerItem11.AllowItemResize = false;
            this.controlContainerItem11.Control = this.btnRemove;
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
            this.controlContainerItem13.Control = this.btnReset;
            this.controlContainerItem13.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem13.Name = "controlContainerItem13";
            // 
            // chkPlaceQATBelowRibbon
            // 
            this.chkPlaceQATBelowRibbon.Name = "chkPlaceQATBelowRibbon";
            this.chkPlaceQATBelowRibbon.Tag = "TXT=SHOW_QAT_BELOW_RIBBON_0;";
            this.chkPlaceQATBelowRibbon.Text = "Show Quick Access Toolbar below the Ribbon";
            // 
            // itemContainer34
            // 
            this.itemContainer34.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer34.Name = "itemContainer34";
            // 
            // tabCustomize
            // 
            this.tabCustomize.AttachedControl = this.tabControlPanel5;
            this.tabCustomize.Name = "tabCustomize";
            this.tabCustomize.Text = "Customize";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.SavePanel);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(661, 423);
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 3;
            this.tabControlPanel3.TabItem = this.tabSave;
            // 
            // SavePanel
            // 
            this.SavePanel.AutoScroll = true;
            this.SavePanel.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.SavePanel.BackgroundStyle.BorderBottomWidth = 1;
            this.SavePanel.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.SavePanel.BackgroundStyle.BorderLeftWidth = 1;
            this.SavePanel.BackgroundStyle.BorderRightWidth = 1;
            this.SavePanel.BackgroundStyle.BorderTopWidth = 1;
            this.SavePanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.SavePanel.BackgroundStyle.PaddingBottom = 1;
            this.SavePanel.BackgroundStyle.PaddingLeft = 1;
            this.SavePanel.BackgroundStyle.PaddingRight = 1;
            this.SavePanel.BackgroundStyle.PaddingTop = 1;
            this.SavePanel.ContainerControlProcessDialogKey = true;
            this.SavePanel.Controls.Add(this.intInputAutomaticFileSaveDuration);
            this.SavePanel.Controls.Add(this.btnBrowseBackupFile);
            this.SavePanel.Controls.Add(this.btnBrowseDefaultFile);
            this.SavePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SavePanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SavePanel.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer10,
            this.lblSaveProject,
            this.itemContainer12});
            this.SavePanel.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.SavePanel.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.SavePanel.Location = new System.Drawing.Point(1, 1);
            this.SavePanel.Name = "SavePanel";
            this.SavePanel.Size = new System.Drawing.Size(659, 421);
            this.SavePanel.TabIndex = 5;
            this.SavePanel.Text = "itemPanel3";
            // 
            // intInputAutomaticFileSaveDuration
            // 
            this.intInputAutomaticFileSaveDuration.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputAutomaticFileSaveDuration.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputAutomaticFileSaveDuration.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.intInputAutomaticFileSaveDuration.Location = new System.Drawing.Point(154, 58);
            this.intInputAutomaticFileSaveDuration.MaxValue = 60;
            this.intInputAutomaticFileSaveDuration.MinValue = 5;
            this.intInputAutomaticFileSaveDuration.Name = "intInputAutomaticFileSaveDuration";
            this.intInputAutomaticFileSaveDuration.ShowUpDown = true;
            this.intInputAutomaticFileSaveDuration.Size = new System.Drawing.Size(65, 21);
            this.intInputAutomaticFileSaveDuration.TabIndex = 10001;
            this.intInputAutomaticFileSaveDuration.Value = DEFAULT_AUTOSAVE_DURATION;
            this.intInputAutomaticFileSaveDuration.Visible = false;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
    }
}
