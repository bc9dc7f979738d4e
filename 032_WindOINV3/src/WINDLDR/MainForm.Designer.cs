namespace WINDLDR
{
    using AssemblyUtilities;
    using DevComponents.DotNetBar;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.ServiceModel;
    using System.Windows.Forms;
    using Utilities.Config;
    using WindLDR.UserControls;
    using WindOINV3.Common;
    using WindOINV4.WCFNetNamedPipeService;
    using WindOINV4.WNVHelp;
    using WindOINV4.WindLDRManager;
    using Debug=System.Diagnostics.Debug;

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single,
        ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm, IObserver, INVServerToWindLDR
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.ribbonMain = new DevComponents.DotNetBar.RibbonControl();
            this.ribbonPanelWNVHome = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonPanelWNVFormat = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonPanelOtherthanRibbon = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonPanelWNVView = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonPanelWNVOnline = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonPanelWNVConfiguration = new DevComponents.DotNetBar.RibbonPanel();
            this.ribTabWNVHome = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribTabWNVConfiguration = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribTabWNVOnline = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribTabWNVView = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribTabFormat = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribTabOtherthanRibbon = new DevComponents.DotNetBar.RibbonTabItem();
            this.btnWNVHelpMain = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVHelp = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVHMISpecialRelay = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVHMISpecialDataRegister = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVSystemArea = new DevComponents.DotNetBar.ButtonItem();
            this.btnUSBDriver = new DevComponents.DotNetBar.ButtonItem();
            this.btnReadme = new DevComponents.DotNetBar.ButtonItem();
            this.btnRevisionHistory = new DevComponents.DotNetBar.ButtonItem();
            this.btnVersionInfo = new DevComponents.DotNetBar.ButtonItem();
            this.btnSoftwareRegistration = new DevComponents.DotNetBar.ButtonItem();
            this.btnDownloadCenter = new DevComponents.DotNetBar.ButtonItem();
            this.btnContactQA = new DevComponents.DotNetBar.ButtonItem();
            this.btnUpdateSettings = new DevComponents.DotNetBar.ButtonItem();
            this.btnCheckUpdates = new DevComponents.DotNetBar.ButtonItem();
            this.btnAboutWNV = new DevComponents.DotNetBar.ButtonItem();
            this.buttonFile = new DevComponents.DotNetBar.Office2007StartButton();
            this.menuFileContainer = new DevComponents.DotNetBar.ItemContainer();
            this.menuFileTwoColumnContainer = new DevComponents.DotNetBar.ItemContainer();
            this.menuFileItems = new DevComponents.DotNetBar.ItemContainer();
            this.btnNew = new DevComponents.DotNetBar.ButtonItem();
            this.btnOpen = new DevComponents.DotNetBar.ButtonItem();
            this.btnSave = new DevComponents.DotNetBar.ButtonItem();
            this.btnSaveAs = new DevComponents.DotNetBar.ButtonItem();
            this.btnPrint = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainerPrint = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.btnPrintPreview = new DevComponents.DotNetBar.ButtonItem();
            this.btnPrintDocument = new DevComponents.DotNetBar.ButtonItem();
            this.btnPrintSettings = new DevComponents.DotNetBar.ButtonItem();
            this.btnClose = new DevComponents.DotNetBar.ButtonItem();
            this.menuFileMRU = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem8 = new DevComponents.DotNetBar.LabelItem();
            this.menuFileBottomContainer = new DevComponents.DotNetBar.ItemContainer();
            this.buttonOptions = new DevComponents.DotNetBar.ButtonItem();
            this.btnExit = new DevComponents.DotNetBar.ButtonItem();
            this.btnUndo = new DevComponents.DotNetBar.ButtonItem();
            this.btnRedo = new DevComponents.DotNetBar.ButtonItem();
            this.qatRibbonMain = new DevComponents.DotNetBar.QatCustomizeItem();
            this.ribbonTabItemGroup3 = new DevComponents.DotNetBar.RibbonTabItemGroup();
            this.supertooltipDownload = new DevComponents.DotNetBar.SuperTooltip();
            this.statusbarContextMenu = new DevComponents.DotNetBar.ContextMenuBar();
            this.mainWNVStatusBar = new DevComponents.DotNetBar.Bar();
            this.btnWNVStbrMode = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVStbrOIType = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVStbrHostIFDriver = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVStbrHostIFDriver1 = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVStbrHostIFDriver2 = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVStbrHostIFDriver3 = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem19 = new DevComponents.DotNetBar.LabelItem();
            this.itmCntrWNVStbrDataSize = new DevComponents.DotNetBar.ItemContainer();
            this.prgBrItmWNVStbrDataSize = new DevComponents.DotNetBar.ProgressBarItem();
            this.btnWNVStbrPositionX = new DevComponents.DotNetBar.ButtonItem();
            this.lblWNVStbrPositionCommaSeparator = new DevComponents.DotNetBar.LabelItem();
            this.btnWNVStbrPositionY = new DevComponents.DotNetBar.ButtonItem();
            this.cmbBxItmWNVStbrTextGroup = new DevComponents.DotNetBar.ComboBoxItem();
            this.cmbBxItmWNVStbrActiveUser = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer60 = new DevComponents.DotNetBar.ItemContainer();
            this.btnWNVStbrSnapToGrid = new DevComponents.DotNetBar.ButtonItem();
            this.btnGridSettings = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVStbrPreview = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVStbrZoom = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVStbrZoomSlider = new DevComponents.DotNetBar.SliderItem();
            this.btnStatusBarWNVMainPopup = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem25 = new DevComponents.DotNetBar.LabelItem();
            this.btnWNVStbrMenuMode = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVStbrMenuOIType = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVStbrMenuHostIFDriver = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVStbrMenuDataSize = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVStbrMenuPosition = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVStbrMenuTextGroup = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVStbrMenuActiveUser = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVStbrMenuSnapToGrid = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVStbrMenuGridSettings = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVStbrMenuPreview = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVStbrMenuZoom = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVStbrMenuZoomSlider = new DevComponents.DotNetBar.ButtonItem();
            this.mainBarManager = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.dockSite4 = new DevComponents.DotNetBar.DockSite();
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.dockSite1 = new DevComponents.DotNetBar.DockSite();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.bar5 = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer8 = new DevComponents.DotNetBar.PanelDockContainer();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.wnvBar = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer1 = new DevComponents.DotNetBar.PanelDockContainer();
            this.dockContainerGrid = new DevComponents.DotNetBar.DockContainerItem();
            this.bar2 = new DevComponents.DotNetBar.Bar();
            this.tagCommentEditorWindow = new TagCommentEditorWindow();
            this.dockTagCommentEditor = new DevComponents.DotNetBar.DockContainerItem();
            this.wnvPartListBar = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer9 = new DevComponents.DotNetBar.PanelDockContainer();
            this.nv3InfoWindow = new InfoWindow();
            this.panelDockContainer5 = new DevComponents.DotNetBar.PanelDockContainer();
            this.TagEditorPanelDockContainer = new DevComponents.DotNetBar.PanelDockContainer();
            this.wnvPartLibrary1 = new WindOINV3.Controls.WNVPartLibrary();
            this.panelDockContainer2 = new DevComponents.DotNetBar.PanelDockContainer();
            this.wnvProjectWindow1 = new WindOINV3.Controls.WNVProjectWindow();
            this.panelDockContainer3 = new DevComponents.DotNetBar.PanelDockContainer();
            this.wnvScreenList1 = new WindOINV3.Controls.WNVScreenList();
            this.panelDockContainerScreenDiagram = new DevComponents.DotNetBar.PanelDockContainer();
            this.wnvScreenDiagram1 = new WindOINV3.Controls.WNVScreenDiagram();
            this.panelDockContainer7 = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelDockContainerCompareProject = new DevComponents.DotNetBar.PanelDockContainer();
            this.wnvToolBox1 = new WindOINV3.Controls.WNVToolBox();
            this.wnvCompareProjects = new WindOINV3.Controls.WNVCompareProjects();
            this.panelDockContainer4 = new DevComponents.DotNetBar.PanelDockContainer();
            this.searchPanelDockContainer = new DevComponents.DotNetBar.PanelDockContainer();
            this.wnvObjectList1 = new WindOINV3.Controls.WNVObjectList();
            this.wnvSearchWindow = new WindOINV3.Controls.WNVSearchWindow();
            this.dockContainerPartList = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerProjectWindow = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerScreenList = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerScreenDiagram = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerToolBox = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerCompareProject = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerObjectList = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerSearch = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerInfoWindow = new DevComponents.DotNetBar.DockContainerItem();
            this.bar4 = new DevComponents.DotNetBar.Bar();
            this.crossReferenceWindow = new CrossReferenceWindow();
            this.dockCrossReferenceWindow = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSite8 = new DevComponents.DotNetBar.DockSite();
            this.dockSite9 = new DevComponents.DotNetBar.DockSite();
            this.dockSite5 = new DevComponents.DotNetBar.DockSite();
            this.dockSite6 = new DevComponents.DotNetBar.DockSite();
            this.dockSite7 = new DevComponents.DotNetBar.DockSite();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            this.wnvStatusBarContextMenu = new DevComponents.DotNetBar.ContextMenuBar();
            this.tabStrip1 = new DevComponents.DotNetBar.TabStrip();
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.projectWindowImageList = new System.Windows.Forms.ImageList(this.components);
            this.tabStripExtender1 = new WindLDR.UserControls.TabStripExtender();

            this.ribbonMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusbarContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainWNVStatusBar)).BeginInit();
            this.dockSite4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.bar3.SuspendLayout();
            this.dockSite1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.bar1.SuspendLayout();
            this.panelDockContainer8.SuspendLayout();
            this.dockSite2.SuspendLayout();
            this.dockSite6.SuspendLayout();
            this.dockSite9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wnvBar)).BeginInit();
            this.wnvBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).BeginInit();
            this.bar2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wnvPartListBar)).BeginInit();
            this.wnvPartListBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar5)).BeginInit();
            this.bar5.SuspendLayout();
            this.panelDockContainer9.SuspendLayout();
            this.panelDockContainer5.SuspendLayout();
            this.TagEditorPanelDockContainer.SuspendLayout();
            this.panelDockContainer2.SuspendLayout();
            this.panelDockContainer3.SuspendLayout();
            this.panelDockContainerScreenDiagram.SuspendLayout();
            this.panelDockContainer7.SuspendLayout();
            this.panelDockContainerCompareProject.SuspendLayout();
            this.panelDockContainer4.SuspendLayout();
            this.searchPanelDockContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar4)).BeginInit();
            this.bar4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wnvStatusBarContextMenu)).BeginInit();
            this.SuspendLayout();

            // 
            // ribbonMain
            // 
            this.ribbonMain.AutoSize = true;
            this.ribbonMain.CaptionVisible = true;
            this.ribbonMain.BackColor = System.Drawing.SystemColors.Control;
            this.ribbonMain.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonMain.Controls.Add(this.ribbonPanelWNVHome);
            this.ribbonMain.Controls.Add(this.ribbonPanelWNVFormat);
            this.ribbonMain.Controls.Add(this.ribbonPanelWNVView);
            this.ribbonMain.Controls.Add(this.ribbonPanelWNVOnline);
            this.ribbonMain.Controls.Add(this.ribbonPanelWNVConfiguration);
            this.ribbonMain.Controls.Add(this.ribbonPanelOtherthanRibbon);
            this.ribbonMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonMain.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ribbonMain.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                this.ribTabWNVHome,this.ribTabWNVConfiguration,this.ribTabWNVOnline,this.ribTabWNVView,
                this.ribTabFormat,this.ribTabOtherthanRibbon,this.btnWNVHelpMain});
            this.ribbonMain.KeyTipsFont = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ribbonMain.Location = new System.Drawing.Point(5, 1);
            this.ribbonMain.MdiSystemItemVisible = false;
            this.ribbonMain.Name = "ribbonMain";
            this.ribbonMain.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.ribbonMain.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                this.buttonFile, this.btnUndo, this.btnRedo, this.qatRibbonMain});
            this.ribbonMain.Size = new System.Drawing.Size(1298, 120);
            this.ribbonMain.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.ribbonMain.SystemText.MaximizeRibbonText = "&Maximize the Ribbon";
            this.ribbonMain.SystemText.MinimizeRibbonText = "Mi&nimize the Ribbon";
            this.ribbonMain.SystemText.QatAddItemText = "&Add to Quick Access Toolbar";
            this.ribbonMain.SystemText.QatCustomizeMenuLabel = "<b>Customize Quick Access Toolbar</b>";
            this.ribbonMain.SystemText.QatCustomizeText = "&Customize Quick Access Toolbar...";
            this.ribbonMain.SystemText.QatDialogAddButton = "&Add >>";
            this.ribbonMain.SystemText.QatDialogCancelButton = "Cancel";
            this.ribbonMain.SystemText.QatDialogCaption = "Customize Quick Access Toolbar";
            this.ribbonMain.SystemText.QatDialogCategoriesLabel = "&Choose commands from:";
            this.ribbonMain.SystemText.QatDialogOkButton = "OK";
            this.ribbonMain.SystemText.QatDialogPlacementCheckbox = "&Place Quick Access Toolbar below the Ribbon";
            this.ribbonMain.SystemText.QatDialogRemoveButton = "&Remove";
            this.ribbonMain.SystemText.QatPlaceAboveRibbonText = "&Place Quick Access Toolbar above the Ribbon";
            this.ribbonMain.SystemText.QatPlaceBelowRibbonText = "&Place Quick Access Toolbar below the Ribbon";
            this.ribbonMain.SystemText.QatRemoveItemText = "&Remove from Quick Access Toolbar";
            this.ribbonMain.TabGroupHeight = 14;
            this.ribbonMain.TabGroups.AddRange(new DevComponents.DotNetBar.RibbonTabItemGroup[] {
                this.ribbonTabItemGroup3});
            this.ribbonMain.TabGroupsVisible = true;
            this.ribbonMain.TabIndex = 30;
            this.ribbonMain.BeforeAddItemToQuickAccessToolbar +=
                new DevComponents.DotNetBar.CustomizeMenuPopupEventHandler(this.ribbonMain_BeforeAddItemToQuickAccessToolbar);
            this.ribbonMain.BeforeRemoveItemFromQuickAccessToolbar +=
                new DevComponents.DotNetBar.CustomizeMenuPopupEventHandler(
                    this.RibbonMain_BeforeRemoveItemFromQuickAccessToolbar);
            this.ribbonMain.BeforeQatCustomizeDialog +=
                new DevComponents.DotNetBar.QatCustomizeDialogEventHandler(this.ribbonMain_BeforeQatCustomizeDialog);
            this.ribbonMain.AfterRibbonPanelPopupClose +=
                new EventHandler(this.ribbonMain_AfterRibbonPanelPopupClose);

            // 
            // ribbonPanelWNVHome
            // 
            this.ribbonPanelWNVHome.ColorSchemeStyle = eDotNetBarStyle.Metro;
            this.ribbonPanelWNVHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanelWNVHome.Enabled = false;
            this.ribbonPanelWNVHome.Location = new System.Drawing.Point(0, 53);
            this.ribbonPanelWNVHome.Name = "ribbonPanelWNVHome";
            this.ribbonPanelWNVHome.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanelWNVHome.Size = new System.Drawing.Size(1330, 66);
            this.ribbonPanelWNVHome.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanelWNVHome.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanelWNVHome.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanelWNVHome.TabIndex = 10;

            // 
            // ribbonPanelWNVFormat
            // 
            this.ribbonPanelWNVFormat.ColorSchemeStyle = eDotNetBarStyle.Metro;
            this.ribbonPanelWNVFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanelWNVFormat.Enabled = false;
            this.ribbonPanelWNVFormat.Location = new System.Drawing.Point(0, 53);
            this.ribbonPanelWNVFormat.Name = "ribbonPanelWNVFormat";
            this.ribbonPanelWNVFormat.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanelWNVFormat.Size = new System.Drawing.Size(1330, 66);
            this.ribbonPanelWNVFormat.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanelWNVFormat.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanelWNVFormat.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanelWNVFormat.TabIndex = 14;
            this.ribbonPanelWNVFormat.Visible = false;

            // 
            // ribbonPanelOtherthanRibbon
            // 
            this.ribbonPanelOtherthanRibbon.ColorSchemeStyle = eDotNetBarStyle.Metro;
            this.ribbonPanelOtherthanRibbon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanelOtherthanRibbon.Enabled = false;
            this.ribbonPanelOtherthanRibbon.Location = new System.Drawing.Point(0, 53);
            this.ribbonPanelOtherthanRibbon.Name = "ribbonPanelOtherthanRibbon";
            this.ribbonPanelOtherthanRibbon.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanelOtherthanRibbon.Size = new System.Drawing.Size(1330, 66);
            this.ribbonPanelOtherthanRibbon.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanelOtherthanRibbon.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanelOtherthanRibbon.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanelOtherthanRibbon.TabIndex = 15;
            this.ribbonPanelOtherthanRibbon.Visible = false;

            // 
            // ribbonPanelWNVView
            // 
            this.ribbonPanelWNVView.ColorSchemeStyle = eDotNetBarStyle.Metro;
            this.ribbonPanelWNVView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanelWNVView.Enabled = false;
            this.ribbonPanelWNVView.Location = new System.Drawing.Point(0, 53);
            this.ribbonPanelWNVView.Name = "ribbonPanelWNVView";
            this.ribbonPanelWNVView.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanelWNVView.Size = new System.Drawing.Size(1330, 66);
            this.ribbonPanelWNVView.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanelWNVView.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanelWNVView.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanelWNVView.TabIndex = 13;
            this.ribbonPanelWNVView.Visible = false;

            // 
            // ribbonPanelWNVOnline
            // 
            this.ribbonPanelWNVOnline.ColorSchemeStyle = eDotNetBarStyle.Metro;
            this.ribbonPanelWNVOnline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanelWNVOnline.Enabled = false;
            this.ribbonPanelWNVOnline.Location = new System.Drawing.Point(0, 53);
            this.ribbonPanelWNVOnline.Name = "ribbonPanelWNVOnline";
            this.ribbonPanelWNVOnline.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanelWNVOnline.Size = new System.Drawing.Size(1330, 66);
            this.ribbonPanelWNVOnline.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanelWNVOnline.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanelWNVOnline.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanelWNVOnline.TabIndex = 12;
            this.ribbonPanelWNVOnline.Visible = false;

            // 
            // ribbonPanelWNVConfiguration
            // 
            this.ribbonPanelWNVConfiguration.ColorSchemeStyle = eDotNetBarStyle.Metro;
            this.ribbonPanelWNVConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanelWNVConfiguration.Enabled = false;
            this.ribbonPanelWNVConfiguration.Location = new System.Drawing.Point(0, 53);
            this.ribbonPanelWNVConfiguration.Name = "ribbonPanelWNVConfiguration";
            this.ribbonPanelWNVConfiguration.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanelWNVConfiguration.Size = new System.Drawing.Size(1330, 66);
            this.ribbonPanelWNVConfiguration.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanelWNVConfiguration.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanelWNVConfiguration.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanelWNVConfiguration.TabIndex = 11;
            this.ribbonPanelWNVConfiguration.Visible = false;

            // 
            // ribTabWNVHome
            // 
            this.ribTabWNVHome.Checked = true;
            this.ribTabWNVHome.Name = "ribTabWNVHome";
            this.ribTabWNVHome.Panel = this.ribbonPanelWNVHome;
            this.ribTabWNVHome.Tag = "TXT=WNV_HOME_50";
            this.ribTabWNVHome.Text = "Home";

            // 
            // ribTabWNVConfiguration
            // 
            this.ribTabWNVConfiguration.Name = "ribTabWNVConfiguration";
            this.ribTabWNVConfiguration.Panel = this.ribbonPanelWNVConfiguration;
            this.ribTabWNVConfiguration.Tag = "TXT=WNV_CONFIGURATION_50";
            this.ribTabWNVConfiguration.Text = "Configuration";

            // 
            // ribTabWNVOnline
            // 
            this.ribTabWNVOnline.Name = "ribTabWNVOnline";
            this.ribTabWNVOnline.Panel = this.ribbonPanelWNVOnline;
            this.ribTabWNVOnline.Tag = "TXT=WNV_ONLINE_50";
            this.ribTabWNVOnline.Text = "Online";

            // 
            // ribTabWNVView
            // 
            this.ribTabWNVView.Name = "ribTabWNVView";
            this.ribTabWNVView.Panel = this.ribbonPanelWNVView;
            this.ribTabWNVView.Tag = "TXT=WNV_VIEW_50";
            this.ribTabWNVView.Text = "View";
            
            // 
            // ribTabFormat
            // 
            this.ribTabFormat.Name = "ribTabFormat";
            this.ribTabFormat.Panel = this.ribbonPanelWNVFormat;
            this.ribTabFormat.Tag = "TXT=WNV_ONLINE_FORMAT_50";
            this.ribTabFormat.Text = "Format";        

            // 
            // ribTabOtherThanRibbon
            // 
            this.ribTabOtherthanRibbon.Name = "ribTabOtherThanRibbon";
            this.ribTabOtherthanRibbon.Panel = this.ribbonPanelOtherthanRibbon;
            this.ribTabOtherthanRibbon.Tag = "TXT=WNV_WNV4OPTION_COMMANDNOTINRIBBON_50";
            this.ribTabOtherthanRibbon.Text = "OtherThanRibbon";
            this.ribTabOtherthanRibbon.Visible = false;

            // 
            // btnWNVHelpMain
            // 
            this.btnWNVHelpMain.ButtonStyle = eButtonStyle.ImageAndText;
            this.btnWNVHelpMain.Image = Properties.Resources.Help16;
            this.btnWNVHelpMain.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnWNVHelpMain.Name = "btnWNVHelpMain";
            this.btnWNVHelpMain.SplitButton = true;
            this.btnWNVHelpMain.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                this.btnWNVHelp,
                this.btnWNVHMISpecialRelay,
                this.btnWNVHMISpecialDataRegister,
                this.btnWNVSystemArea,
                this.btnUSBDriver,
                this.btnReadme,
                this.btnRevisionHistory,
                this.btnVersionInfo,
                this.btnSoftwareRegistration,
                this.btnDownloadCenter,
                this.btnContactQA,
                this.btnUpdateSettings,
                this.btnCheckUpdates,
                this.btnAboutWNV});
            this.btnWNVHelpMain.Click += new System.EventHandler(WNVHelpFile.HelpButtonClicked);

            // 
            // btnWNVHelp
            // 
            this.btnWNVHelp.Image = Properties.Resources.Help16;
            this.btnWNVHelp.Name = "btnWNVHelp";
            this.btnWNVHelp.Tag = "TXT=WNV_HELPBTN_50";
            this.btnWNVHelp.Text = "WindO/I-NV4 &Help";
            this.btnWNVHelp.Click += new System.EventHandler(WNVHelpFile.HelpButtonClicked);

            // 
            // btnWNVHMISpecialRelay
            // 
            this.btnWNVHMISpecialRelay.Name = "btnWNVHMISpecialRelay";
            this.btnWNVHMISpecialRelay.Tag = "TXT=WNV_HMI_SPECIAL_RELAY_50";
            this.btnWNVHMISpecialRelay.Text = "HMI Special &Relay ";
            this.btnWNVHMISpecialRelay.Click += new System.EventHandler(WNVHelpFile.HelpButtonClicked);

            // 
            // btnWNVHMISpecialDataRegister
            // 
            this.btnWNVHMISpecialDataRegister.Name = "btnWNVHMISpecialDataRegister";
            this.btnWNVHMISpecialDataRegister.Tag = "TXT=WNV_HMI_SPECIAL_DATA_REGISTER_50";
            this.btnWNVHMISpecialDataRegister.Text = "HMI Special &Data Register";
            this.btnWNVHMISpecialDataRegister.Click += new System.EventHandler(WNVHelpFile.HelpButtonClicked);

            // 
            // btnWNVSystemArea
            // 
            this.btnWNVSystemArea.Name = "btnWNVSystemArea";
            this.btnWNVSystemArea.Tag = "TXT=WNV_SYSTEM_AREA_50";
            this.btnWNVSystemArea.Text = "System Ar&ea";
            this.btnWNVSystemArea.Click += new System.EventHandler(WNVHelpFile.HelpButtonClicked);

            // 
            // btnUSBDriver
            // 
            this.btnUSBDriver.Name = "btnUSBDriver";
            this.btnUSBDriver.Tag = "TXT=WNV_USB_DRIVE_INSTALL_50";
            this.btnUSBDriver.Text = "How &to install USB driver";
            this.btnUSBDriver.Click += new System.EventHandler(BtnUSBDriver_Click);

            // 
            // btnReadme
            // 
            this.btnReadme.BeginGroup = true;
            this.btnReadme.Name = "btnReadme";
            this.btnReadme.Tag = "TXT=WNV_README_50";
            this.btnReadme.Text = "Read&me";
            this.btnReadme.Click += new System.EventHandler(this.BtnReadme_Click);

            // 
            // btnRevisionHistory
            // 
            this.btnRevisionHistory.Name = "btnRevisionHistory";
            this.btnRevisionHistory.Tag = "TXT=WNV_REVISION_HISTORY_50";
            this.btnRevisionHistory.Text = "Rev&ision History";
            this.btnRevisionHistory.Click += new System.EventHandler(this.BtnRevisionHistory_Click);

            // 
            // btnVersionInfo
            // 
            this.btnVersionInfo.Name = "btnVersionInfo";
            this.btnVersionInfo.Tag = "TXT=WNV_VERSION_INFORMATION_50";
            this.btnVersionInfo.Text = "&Version Informations";
            this.btnVersionInfo.Click += new System.EventHandler(this.BtnVersionInfo_Click);

            // 
            // btnSoftwareRegistration
            // 
            this.btnSoftwareRegistration.BeginGroup = true;
            this.btnSoftwareRegistration.Name = "btnSoftwareRegistration";
            this.btnSoftwareRegistration.Tag = "TXT=WNV_SOFTWARE_REGISTRATION_50";
            this.btnSoftwareRegistration.Text = "&Software Registration";
            this.btnSoftwareRegistration.Click += new System.EventHandler(this.BtnSoftwareRegistration_Click);

            // 
            // btnDownloadCenter
            // 
            this.btnDownloadCenter.Name = "btnDownloadCenter";
            this.btnDownloadCenter.Tag = "TXT=WNV_DOWNLOAD_CENTER_50";
            this.btnDownloadCenter.Text = "Down&load Center";
            this.btnDownloadCenter.Click += new System.EventHandler(this.BtnDownloadCenter_Click);

            // 
            // btnContactQA
            // 
            this.btnContactQA.Name = "btnContactQA";
            this.btnContactQA.Tag = "TXT=WNV_CONTACT_QA_50";
            this.btnContactQA.Text = "C&ontact Us";
            this.btnContactQA.Click += new System.EventHandler(this.BtnContactQA_Click);

            // 
            // btnUpdateSettings
            // 
            this.btnUpdateSettings.Name = "btnUpdateSettings";
            this.btnUpdateSettings.Tag = "TXT=WNV_UPDATES_SETTINGS_50";
            this.btnUpdateSettings.Text = "U&pdate Settings";
            this.btnUpdateSettings.Click += new System.EventHandler(this.BtnUpdateSettings_Click);

            // 
            // btnCheckUpdates
            // 
            this.btnCheckUpdates.BeginGroup = true;
            this.btnCheckUpdates.Name = "btnCheckUpdates";
            this.btnCheckUpdates.Tag = "TXT=WNV_CHECK_UPDATES_50";
            this.btnCheckUpdates.Text = "&Check for Updates";
            this.btnCheckUpdates.Click += new System.EventHandler(this.btnCheckUpdates_Click);

            // 
            // btnAboutWNV
            // 
            this.btnAboutWNV.Name = "btnAboutWindLDR";
            this.btnAboutWNV.Tag = "TXT=WNV_ABOUTWNV_50";
            this.btnAboutWNV.Text = "&About WindO/I-NV4";
            this.btnAboutWNV.Click += new System.EventHandler(this.btnAboutWNV_Click);

            // 
            // buttonFile
            // 
            this.buttonFile.AutoExpandOnClick = true;
            this.buttonFile.CanCustomize = false;
            this.buttonFile.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.buttonFile.Image = ((System.Drawing.Image) (resources.GetObject("buttonFile.Image")));
            this.buttonFile.ImagePaddingHorizontal = 2;
            this.buttonFile.ImagePaddingVertical = 2;
            this.buttonFile.KeyTips = "W";
            this.buttonFile.Name = "buttonFile";
            this.buttonFile.ShowSubItems = false;
            this.buttonFile.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {this.menuFileContainer});
            this.buttonFile.Tooltip =
                "Click this button to open the menu containig commands for the entire project, such as New, Open, Save, or Print.";

            // 
            // menuFileContainer
            // 
            this.menuFileContainer.BackgroundStyle.Class = "RibbonFileMenuContainer";
            this.menuFileContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.menuFileContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.menuFileContainer.Name = "menuFileContainer";
            this.menuFileContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                this.menuFileTwoColumnContainer,
                this.menuFileBottomContainer});

            // 
            // menuFileTwoColumnContainer
            // 
            this.menuFileTwoColumnContainer.BackgroundStyle.Class = "RibbonFileMenuTwoColumnContainer";
            this.menuFileTwoColumnContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.menuFileTwoColumnContainer.BackgroundStyle.PaddingBottom = 2;
            this.menuFileTwoColumnContainer.BackgroundStyle.PaddingLeft = 2;
            this.menuFileTwoColumnContainer.BackgroundStyle.PaddingRight = 2;
            this.menuFileTwoColumnContainer.BackgroundStyle.PaddingTop = 2;
            this.menuFileTwoColumnContainer.ItemSpacing = 0;
            this.menuFileTwoColumnContainer.Name = "menuFileTwoColumnContainer";
            this.menuFileTwoColumnContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                this.menuFileItems,
                this.menuFileMRU});

            // 
            // menuFileItems
            // 
            this.menuFileItems.BackgroundStyle.Class = "RibbonFileMenuColumnOneContainer";
            this.menuFileItems.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.menuFileItems.ItemSpacing = 5;
            this.menuFileItems.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.menuFileItems.MinimumSize = new System.Drawing.Size(120, 0);
            this.menuFileItems.Name = "menuFileItems";
            this.menuFileItems.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                this.btnNew,
                this.btnOpen,
                this.btnSave,
                this.btnSaveAs,
                this.btnPrint,
                this.btnClose});

            // 
            // btnNew
            // 
            this.btnNew.ButtonStyle = eButtonStyle.ImageAndText;
            this.btnNew.Image = Properties.Resources.New32;
            this.btnNew.Name = "btnNew";
            this.btnNew.AlternateShortCutText = "Ctrl+N";
            this.btnNew.SubItemsExpandWidth = 24;
            this.btnNew.Tag = "TXT=NEW_0;";
            this.btnNew.Text = "&New";
            this.btnNew.Tooltip = "Create a new ladder file";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);

            // 
            // btnOpen
            // 
            this.btnOpen.ButtonStyle = eButtonStyle.ImageAndText;
            this.btnOpen.Image = Properties.Resources.Open32;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.AlternateShortCutText = "Ctrl+O";
            this.btnOpen.SubItemsExpandWidth = 24;
            this.btnOpen.Tag = "TXT=OPEN_0;";
            this.btnOpen.Text = "&Open...";
            this.btnOpen.Tooltip = "Open existing ladder file";
            this.btnOpen.Click += new System.EventHandler(this.btnOpenWLR_Click);

            // 
            // btnSave
            // 
            this.btnSave.ButtonStyle = eButtonStyle.ImageAndText;
            this.btnSave.Image = Properties.Resources.Save32;
            this.btnSave.Name = "btnSave";
            this.btnSave.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlS);
            this.btnSave.SubItemsExpandWidth = 24;
            this.btnSave.Tag = "TXT=SAVE_2;";
            this.btnSave.Text = "&Save";
            this.btnSave.Tooltip = "Save activer ladder file";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);

            // 
            // btnSaveAs
            // 
            this.btnSaveAs.ButtonStyle = eButtonStyle.ImageAndText;
            this.btnSaveAs.Image = Properties.Resources.SaveAs32;
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.SubItemsExpandWidth = 24;
            this.btnSaveAs.Tag = "TXT=SAVE_AS_0;";
            this.btnSaveAs.Text = "Save &As...";
            this.btnSaveAs.Tooltip = "Save activer ladder file with a new name";
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAsWLR_Click);

            // 
            // btnPrint
            // 
            this.btnPrint.AutoExpandOnClick = true;
            this.btnPrint.BeginGroup = true;
            this.btnPrint.ButtonStyle = eButtonStyle.ImageAndText;
            this.btnPrint.Image = Properties.Resources.Print32;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                this.itemContainerPrint});
            this.btnPrint.SubItemsExpandWidth = 24;
            this.btnPrint.Tag = "TXT=PRINT_1;";
            this.btnPrint.Text = "&Print";
            this.btnPrint.Tooltip = "Print the specified item";
            this.btnPrint.ExpandChange += new System.EventHandler(this.btnPrint_ExpandChange);

            // 
            // itemContainerPrint
            // 
            this.itemContainerPrint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerPrint.ItemSpacing = 4;
            this.itemContainerPrint.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainerPrint.MinimumSize = new System.Drawing.Size(255, 256);
            this.itemContainerPrint.Name = "itemContainerPrint";
            this.itemContainerPrint.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                this.labelItem1,
                this.btnPrintDocument,
                this.btnPrintSettings});

            // 
            // labelItem1
            // 
            this.labelItem1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.labelItem1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.PaddingBottom = 2;
            this.labelItem1.PaddingTop = 2;
            this.labelItem1.Stretch = true;
            this.labelItem1.Tag = "TXT=PRINT_OPTIONS_0;";
            this.labelItem1.Text = "Preview and  print the project";

            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.ButtonStyle = eButtonStyle.ImageAndText;
            this.btnPrintPreview.Image = Properties.Resources.PrintPreview32;
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Stretch = true;
            this.btnPrintPreview.Tag = "TXT=PRINT_PREVIEW_0;";
            this.btnPrintPreview.Text = "Print Pre&view";
            this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);

            // 
            // btnPrintDocument
            // 
            this.btnPrintDocument.ButtonStyle = eButtonStyle.ImageAndText;
            this.btnPrintDocument.Image = Properties.Resources.Print32;
            this.btnPrintDocument.Name = "btnPrintDocument";
            this.btnPrintDocument.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlP);
            this.btnPrintDocument.Stretch = true;
            this.btnPrintDocument.Tag = "TXT=PRINT_0;";
            this.btnPrintDocument.Text = "&Print";
            this.btnPrintDocument.Click += new System.EventHandler(this.btnPrintDocument_Click);

            // 
            // btnPrintSettings
            // 
            this.btnPrintSettings.ButtonStyle = eButtonStyle.ImageAndText;
            this.btnPrintSettings.Image = Properties.Resources.PrintSetting32;
            this.btnPrintSettings.Name = "btnPrintSettings";
            this.btnPrintSettings.Stretch = true;
            this.btnPrintSettings.SubItemsExpandWidth = 24;
            this.btnPrintSettings.Tag = "TXT=PRINT_SETTINGS_0;";
            this.btnPrintSettings.Text = "Print &Settings";
            this.btnPrintSettings.Tooltip = "Print the specified item";
            this.btnPrintSettings.Click += new System.EventHandler(this.btnPrintSettings_Click);

            // 
            // btnClose
            // 
            this.btnClose.BeginGroup = true;
            this.btnClose.ButtonStyle = eButtonStyle.ImageAndText;
            this.btnClose.Image = Properties.Resources.Close32;
            this.btnClose.Name = "btnClose";
            this.btnClose.SubItemsExpandWidth = 24;
            this.btnClose.Tag = "TXT=CLOSE_0;";
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);

            // 
            // menuFileMRU
            // 
            this.menuFileMRU.BackgroundStyle.Class = "RibbonFileMenuColumnTwoContainer";
            this.menuFileMRU.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.menuFileMRU.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.menuFileMRU.MinimumSize = new System.Drawing.Size(225, 0);
            this.menuFileMRU.Name = "menuFileMRU";
            this.menuFileMRU.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                this.labelItem8});

            // 
            // labelItem8
            // 
            this.labelItem8.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem8.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem8.Name = "labelItem8";
            this.labelItem8.PaddingBottom = 2;
            this.labelItem8.PaddingTop = 2;
            this.labelItem8.Stretch = true;
            this.labelItem8.Tag = "TXT=RECENT_DOCUMENTS_0;";
            this.labelItem8.Text = "Recent Documents";

            // 
            // menuFileBottomContainer
            // 
            this.menuFileBottomContainer.BackgroundStyle.Class = "RibbonFileMenuBottomContainer";
            this.menuFileBottomContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.menuFileBottomContainer.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
            this.menuFileBottomContainer.Name = "menuFileBottomContainer";
            this.menuFileBottomContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                this.buttonOptions,
                this.btnExit});

            // 
            // buttonOptions
            // 
            this.buttonOptions.ButtonStyle = eButtonStyle.ImageAndText;
            this.buttonOptions.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOptions.Image = Properties.Resources.ApplicationOptions16;
            this.buttonOptions.Name = "buttonOptions";
            this.buttonOptions.SubItemsExpandWidth = 24;
            this.buttonOptions.Tag = "TXT=WNV_WNV4OPTION_TITLE;";
            this.buttonOptions.Text = "WindO/I-NV4 Options";
            this.buttonOptions.Click += new System.EventHandler(this.buttonOptions_Click);

            // 
            // btnExit
            // 
            this.btnExit.ButtonStyle = eButtonStyle.ImageAndText;
            this.btnExit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExit.Image = Properties.Resources.ExitApplication16;
            this.btnExit.Name = "btnExit";
            this.btnExit.SubItemsExpandWidth = 24;
            this.btnExit.Tag = "TXT=EXIT_WINDLDR_0;";
            this.btnExit.Text = "E&xit WindLDR";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);

            // 
            // btnUndo
            // 
            this.btnUndo.Image = ((System.Drawing.Image) (resources.GetObject("btnUndo.Image")));
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this.btnUndo.Tag = "TXT=UNDO_0;";
            this.btnUndo.Text = "Undo";
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            this.btnUndo.MouseEnter += new System.EventHandler(this.btnUndo_MouseEnter);

            // 
            // btnRedo
            // 
            this.btnRedo.Image = ((System.Drawing.Image) (resources.GetObject("btnRedo.Image")));
            this.btnRedo.Name = "btnRedo";
            this.btnRedo.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlY);
            this.btnRedo.Tag = "TXT=REDO_0;";
            this.btnRedo.Text = "Redo";
            this.btnRedo.Click += new System.EventHandler(this.btnRedo_Click);
            this.btnRedo.MouseEnter += new System.EventHandler(this.btnRedo_MouseEnter);

            // 
            // qatRibbonMain
            // 
            this.qatRibbonMain.Name = "qatRibbonMain";
            this.qatRibbonMain.PersonalizedMenus = DevComponents.DotNetBar.ePersonalizedMenus.Both;
            this.qatRibbonMain.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.ManagerControlled;
            this.qatRibbonMain.ToolTipVisibleChanged += new System.EventHandler(this.qatRibbonMain_ToolTipVisibleChanged);

            // 
            // ribbonTabItemGroup3
            // 
            this.ribbonTabItemGroup3.Color = DevComponents.DotNetBar.eRibbonTabGroupColor.Red;
            this.ribbonTabItemGroup3.GroupTitle = "Tab Group";
            this.ribbonTabItemGroup3.Name = "ribbonTabItemGroup3";
            this.ribbonTabItemGroup3.Style.BackColor = System.Drawing.Color.FromArgb(240, 158, 159);
            this.ribbonTabItemGroup3.Style.BackColor2 = System.Drawing.Color.FromArgb(249, 225, 226);
            this.ribbonTabItemGroup3.Style.BackColorGradientAngle = 90;
            this.ribbonTabItemGroup3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup3.Style.BorderBottomWidth = 1;
            this.ribbonTabItemGroup3.Style.BorderColor = System.Drawing.Color.FromArgb(154, 58, 59);
            this.ribbonTabItemGroup3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup3.Style.BorderLeftWidth = 1;
            this.ribbonTabItemGroup3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup3.Style.BorderRightWidth = 1;
            this.ribbonTabItemGroup3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup3.Style.BorderTopWidth = 1;
            this.ribbonTabItemGroup3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonTabItemGroup3.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.ribbonTabItemGroup3.Style.TextColor = System.Drawing.Color.Black;
            this.ribbonTabItemGroup3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;

            // 
            // supertooltipDownload
            // 
            this.supertooltipDownload.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";

            // 
            // statusbarContextMenu
            // 
            this.statusbarContextMenu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusbarContextMenu.Location = new System.Drawing.Point(382, 180);
            this.statusbarContextMenu.Name = "statusbarContextMenu";
            this.statusbarContextMenu.Size = new System.Drawing.Size(165, 25);
            this.statusbarContextMenu.Stretch = true;
            this.statusbarContextMenu.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.statusbarContextMenu.TabIndex = 10;
            this.statusbarContextMenu.TabStop = false;
            this.statusbarContextMenu.Text = "contextMenuBar1";

            // 
            // mainWNVStatusBar
            // 
            this.mainWNVStatusBar.AccessibleRole = System.Windows.Forms.AccessibleRole.StatusBar;
            this.mainWNVStatusBar.AntiAlias = true;
            this.mainWNVStatusBar.AutoCreateCaptionMenu = false;
            this.mainWNVStatusBar.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
            this.mainWNVStatusBar.CanAutoHide = false;
            this.mainWNVStatusBar.CanCustomize = false;
            this.mainWNVStatusBar.CanDockBottom = false;
            this.mainWNVStatusBar.CanDockLeft = false;
            this.mainWNVStatusBar.CanDockRight = false;
            this.mainWNVStatusBar.CanDockTab = false;
            this.mainWNVStatusBar.CanDockTop = false;
            this.mainWNVStatusBar.CanHide = true;
            this.mainWNVStatusBar.CanReorderTabs = false;
            this.mainWNVStatusBar.CanUndock = false;
            this.statusbarContextMenu.SetContextMenuEx(this.mainWNVStatusBar, this.btnStatusBarWNVMainPopup);
            this.mainWNVStatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mainWNVStatusBar.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.mainWNVStatusBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                this.btnWNVStbrMode,
                this.btnWNVStbrOIType,
                this.btnWNVStbrHostIFDriver,
                this.btnWNVStbrHostIFDriver1,
                this.btnWNVStbrHostIFDriver2,
                this.btnWNVStbrHostIFDriver3,
                this.labelItem19,
                this.itmCntrWNVStbrDataSize,
                this.btnWNVStbrPositionX,
                this.lblWNVStbrPositionCommaSeparator,
                this.btnWNVStbrPositionY,
                this.cmbBxItmWNVStbrTextGroup,
                this.cmbBxItmWNVStbrActiveUser,
                this.itemContainer60});
            this.mainWNVStatusBar.Location = new System.Drawing.Point(5, 433);
            this.mainWNVStatusBar.MaximumSize = new System.Drawing.Size(0, 23);
            this.mainWNVStatusBar.MinimumSize = new System.Drawing.Size(0, 23);
            this.mainWNVStatusBar.Name = "mainWNVStatusBar";
            this.mainWNVStatusBar.Size = new System.Drawing.Size(1298, 23);
            this.mainWNVStatusBar.Stretch = true;
            this.mainWNVStatusBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.mainWNVStatusBar.TabIndex = 67;
            this.mainWNVStatusBar.TabStop = false;
            this.mainWNVStatusBar.Visible = false;

            // 
            // btnWNVStbrMode
            // 
            this.btnWNVStbrMode.Name = "btnWNVStbrMode";
            this.btnWNVStbrMode.Text = "Ready";

            // 
            // btnWNVStbrOIType
            // 
            this.btnWNVStbrOIType.BeginGroup = true;
            this.btnWNVStbrOIType.Name = "btnWNVStbrOIType";
            this.btnWNVStbrOIType.Tag = "TTP=WNV_STATUSBAR_OITYPE_TOOLTIP_50;";
            this.btnWNVStbrOIType.Text = "Change O/I Type";
            this.btnWNVStbrOIType.Click += new System.EventHandler(this.btnWNVStbrOIType_Click);

            // 
            // btnWNVStbrHostIFDriver
            // 
            this.btnWNVStbrHostIFDriver.BeginGroup = true;
            this.btnWNVStbrHostIFDriver.Name = "btnWNVStbrHostIFDriver";
            this.btnWNVStbrHostIFDriver.Text = "Change Host I/F Driver";
            this.btnWNVStbrHostIFDriver.Click += new System.EventHandler(this.btnWNVStbrHostIFDriver_Click);
            this.btnWNVStbrHostIFDriver.RibbonWordWrap = false;

            // 
            // btnWNVStbrHostIFDriver1
            // 
            this.btnWNVStbrHostIFDriver1.BeginGroup = true;
            this.btnWNVStbrHostIFDriver1.Name = "btnWNVStbrHostIFDriver1";
            this.btnWNVStbrHostIFDriver1.Text = "Change Host I/F Driver1";
            this.btnWNVStbrHostIFDriver1.Click += new System.EventHandler(this.btnWNVStbrHostIFDriver1_Click);
            this.btnWNVStbrHostIFDriver1.RibbonWordWrap = false;

            // 
            // btnWNVStbrHostIFDriver2
            // 
            this.btnWNVStbrHostIFDriver2.BeginGroup = true;
            this.btnWNVStbrHostIFDriver2.Name = "btnWNVStbrHostIFDriver2";
            this.btnWNVStbrHostIFDriver2.Text = "Change Host I/F Driver2";
            this.btnWNVStbrHostIFDriver2.Click += new System.EventHandler(this.btnWNVStbrHostIFDriver2_Click);
            this.btnWNVStbrHostIFDriver2.RibbonWordWrap = false;

            // 
            // btnWNVStbrHostIFDriver3
            // 
            this.btnWNVStbrHostIFDriver3.BeginGroup = true;
            this.btnWNVStbrHostIFDriver3.Name = "btnWNVStbrHostIFDriver3";
            this.btnWNVStbrHostIFDriver3.Text = "Change Host I/F Driver3";
            this.btnWNVStbrHostIFDriver3.Click += new System.EventHandler(this.btnWNVStbrHostIFDriver3_Click);
            this.btnWNVStbrHostIFDriver3.RibbonWordWrap = false;

            // 
            // labelItem19
            // 
            this.labelItem19.BeginGroup = true;
            this.labelItem19.Name = "labelItem19";
            this.labelItem19.PaddingLeft = 5;
            this.labelItem19.Tag = "TTP=WNV_STATUSBAR_DATA_SIZE_TOOLTIP_50; TXT=WNV_STATUSBAR_DATA_SIZE_50;";
            this.labelItem19.Text = "Data Size:";

            this.itmCntrWNVStbrDataSize.BackgroundStyle.CornerType = eCornerType.Square;
            this.itmCntrWNVStbrDataSize.Name = "itmCntrWNVStbrDataSize";
            this.itmCntrWNVStbrDataSize.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                this.prgBrItmWNVStbrDataSize});
            this.itmCntrWNVStbrDataSize.VerticalItemAlignment = eVerticalItemsAlignment.Middle;

            // 
            // prgBrItmWNVStbrDataSize
            // 
            this.prgBrItmWNVStbrDataSize.BackStyle.CornerType = eCornerType.Square;
            this.prgBrItmWNVStbrDataSize.ChunkGradientAngle = 0F;
            this.prgBrItmWNVStbrDataSize.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.prgBrItmWNVStbrDataSize.MenuVisibility = eMenuVisibility.VisibleAlways;
            this.prgBrItmWNVStbrDataSize.Name = "prgBrItmWNVStbrDataSize";
            this.prgBrItmWNVStbrDataSize.RecentlyUsed = false;
            this.prgBrItmWNVStbrDataSize.Tag = "TTP=WNV_STATUSBAR_(DATA_SIZE)_TOOLTIP_50;";
            this.prgBrItmWNVStbrDataSize.TextVisible = true;
            this.prgBrItmWNVStbrDataSize.Value = 50;
            this.prgBrItmWNVStbrDataSize.Width = 80;

            // 
            // btnWNVStbrPositionX
            // 
            this.btnWNVStbrPositionX.BeginGroup = true;
            this.btnWNVStbrPositionX.FixedSize = new Size(50, 10);
            this.btnWNVStbrPositionX.Name = "btnWNVStbrPositionX";
            this.btnWNVStbrPositionX.Tag = "TTP=WNV_STATUSBAR_POSITION_X_TOOLTIP_50;";
            this.btnWNVStbrPositionX.Text = "X:";

            // 
            // lblWNVStbrPositionCommaSeparator
            // 
            this.lblWNVStbrPositionCommaSeparator.Name = "lblWNVStbrPositionCommaSeparator";
            this.lblWNVStbrPositionCommaSeparator.Text = ",\r\n";

            // 
            // btnWNVStbrPositionY
            // 
            this.btnWNVStbrPositionY.FixedSize = new Size(50, 10);
            this.btnWNVStbrPositionY.Name = "btnWNVStbrPositionY";
            this.btnWNVStbrPositionY.Tag = "TTP=WNV_STATUSBAR_POSITION_Y_TOOLTIP_50;";
            this.btnWNVStbrPositionY.Text = "Y:";

            // 
            // cmbBxItmWNVStbrTextGroup
            // 
            this.cmbBxItmWNVStbrTextGroup.BeginGroup = true;
            this.cmbBxItmWNVStbrTextGroup.ComboWidth = 95;
            this.cmbBxItmWNVStbrTextGroup.DropDownHeight = 106;
            this.cmbBxItmWNVStbrTextGroup.Name = "cmbBxItmWNVStbrTextGroup";
            this.cmbBxItmWNVStbrTextGroup.Tag = "TTP=WNV_STATUSBAR_TEXT_GROUP_TOOLTIP_50;";
            this.cmbBxItmWNVStbrTextGroup.Text = "Current Text Group";
            this.cmbBxItmWNVStbrTextGroup.SelectedIndexChanged += new System.EventHandler(this.cmbBxItmWNVStbrTextGroup_SelectedIndexChanged);

            // 
            // cmbBxItmWNVStbrActiveUser
            // 
            this.cmbBxItmWNVStbrActiveUser.BeginGroup = true;
            this.cmbBxItmWNVStbrActiveUser.ComboWidth = 100;
            this.cmbBxItmWNVStbrActiveUser.CommandParameter = "";
            this.cmbBxItmWNVStbrActiveUser.DropDownHeight = 106;
            this.cmbBxItmWNVStbrActiveUser.Name = "cmbBxItmWNVStbrActiveUser";
            this.cmbBxItmWNVStbrActiveUser.Tag = "TTP=WNV_STATUSBAR_ACTIVE_USER_TOOLTIP_50;";
            this.cmbBxItmWNVStbrActiveUser.SelectedIndexChanged +=
                new System.EventHandler(this.cmbBxItmWNVStbrActiveUser_SelectedIndexChanged);

            // 
            // itemContainer60
            // 
            this.itemContainer60.BackgroundStyle.Class = "Office2007StatusBarBackground2";
            this.itemContainer60.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer60.Name = "itemContainer60";
            this.itemContainer60.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.itemContainer60.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                this.btnWNVStbrSnapToGrid,
                this.btnGridSettings,
                this.btnWNVStbrPreview,
                this.btnWNVStbrZoom,
                this.btnWNVStbrZoomSlider});

            // 
            // btnWNVStbrSnapToGrid
            // 
            this.btnWNVStbrSnapToGrid.Icon =
                ((System.Drawing.Icon)(resources.GetObject("btnWNVStbrSnapToGrid.Icon")));
            this.btnWNVStbrSnapToGrid.Name = "btnWNVStbrSnapToGrid";
            this.btnWNVStbrSnapToGrid.Tag = "TTP=WNV_STATUSBAR_SNAPTO_GRID_TOOLTIP_50;";
            this.btnWNVStbrSnapToGrid.Text = "buttonItem204";
            this.btnWNVStbrSnapToGrid.Click += new System.EventHandler(this.btnWNVStbrSnapToGrid_Click);

            // 
            // btnGridSettings
            // 
            this.btnGridSettings.Icon =
                ((System.Drawing.Icon)(resources.GetObject("btnGridSettings.Icon")));
            this.btnGridSettings.Name = "btnGridSettings";
            this.btnGridSettings.Tag = "TTP=WNV_STATUSBAR_GRID_SETTINGS_TOOLTIP_50;";
            this.btnGridSettings.Text = "buttonItem205";
            this.btnGridSettings.Click += new System.EventHandler(this.btnGridSettings_Click);

            // 
            // btnWNVStbrPreview
            // 
            this.btnWNVStbrPreview.Icon = ((System.Drawing.Icon)(resources.GetObject("btnWNVStbrPreview.Icon")));
            this.btnWNVStbrPreview.Name = "btnWNVStbrPreview";
            this.btnWNVStbrPreview.Text = "buttonItem206";
            this.btnWNVStbrPreview.Click += new System.EventHandler(this.btnWNVStbrPreview_Click);

            // 
            // btnWNVStbrZoom
            // 
            this.btnWNVStbrZoom.FixedSize = new Size(40, 10);
            this.btnWNVStbrZoom.Name = "btnWNVStbrZoom";
            this.btnWNVStbrZoom.Text = "100%";
            this.btnWNVStbrZoom.Click += new System.EventHandler(this.btnWNVStbrZoom_Click);

            // 
            // btnWNVStbrZoomSlider
            // 
            this.btnWNVStbrZoomSlider.LabelVisible = false;
            this.btnWNVStbrZoomSlider.Maximum = 400;
            this.btnWNVStbrZoomSlider.Minimum = 50;
            this.btnWNVStbrZoomSlider.Name = "btnWNVStbrZoomSlider";
            this.btnWNVStbrZoomSlider.Tag = "TTP=WNV_STATUSBAR_ZOOM_SLIDER_TOOLTIP_50;";
            this.btnWNVStbrZoomSlider.Value = 225;
            this.btnWNVStbrZoomSlider.ValueChanged += new System.EventHandler(this.btnWNVStbrZoomSlider_ValueChanged);
            this.btnWNVStbrZoomSlider.IncreaseButtonClick += new System.EventHandler(this.btnWNVStbrZoomSlider_IncreaseButtonClick);
            this.btnWNVStbrZoomSlider.DecreaseButtonClick += new System.EventHandler(this.btnWNVStbrZoomSlider_DecreaseButtonClick);

            // 
            // btnStatusBarWNVMainPopup
            // 
            this.btnStatusBarWNVMainPopup.AutoExpandOnClick = true;
            this.btnStatusBarWNVMainPopup.Name = "btnStatusBarWNVMainPopup";
            this.btnStatusBarWNVMainPopup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                this.labelItem25,
                this.btnWNVStbrMenuMode,
                this.btnWNVStbrMenuOIType,
                this.btnWNVStbrMenuHostIFDriver,
                this.btnWNVStbrMenuDataSize,
                this.btnWNVStbrMenuPosition,
                this.btnWNVStbrMenuTextGroup,
                this.btnWNVStbrMenuActiveUser,
                this.btnWNVStbrMenuSnapToGrid,
                this.btnWNVStbrMenuGridSettings,
                this.btnWNVStbrMenuPreview,
                this.btnWNVStbrMenuZoom,
                this.btnWNVStbrMenuZoomSlider});
            this.btnStatusBarWNVMainPopup.Text = "btnStatusBarWNVMainPopup";

            // 
            // labelItem25
            // 
            this.labelItem25.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.labelItem25.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem25.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem25.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem25.ForeColor = System.Drawing.Color.Black;
            this.labelItem25.Name = "labelItem25";
            this.labelItem25.PaddingBottom = 5;
            this.labelItem25.PaddingLeft = 5;
            this.labelItem25.PaddingTop = 5;
            this.labelItem25.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.labelItem25.Tag = "TXT=WNV_STATUSBAR_CONTEXT_STATUS_BAR_CONFIGURATION_50";
            this.labelItem25.Text = "Status Bar Configuration ";

            // 
            // btnWNVStbrMenuMode
            // 
            this.btnWNVStbrMenuMode.Checked = true;
            this.btnWNVStbrMenuMode.Name = "btnWNVStbrMenuMode";
            this.btnWNVStbrMenuMode.Tag = "TXT=WNV_STATUSBAR_CONTEXT_MENU_MODE_50";
            this.btnWNVStbrMenuMode.Text = "Mode";
            this.btnWNVStbrMenuMode.Click += new System.EventHandler(this.wnvStatusbarButton_Click);

            // 
            // btnWNVStbrMenuOIType
            // 
            this.btnWNVStbrMenuOIType.BeginGroup = true;
            this.btnWNVStbrMenuOIType.Checked = true;
            this.btnWNVStbrMenuOIType.Name = "btnWNVStbrMenuOIType";
            this.btnWNVStbrMenuOIType.Tag = "TXT=WNV_STATUSBAR_CONTEXT_MENU_OITYPE_50";
            this.btnWNVStbrMenuOIType.Text = "OI Type";
            this.btnWNVStbrMenuOIType.Click += new System.EventHandler(this.wnvStatusbarButton_Click);

            // 
            // btnWNVStbrMenuHostIFDriver
            // 
            this.btnWNVStbrMenuHostIFDriver.BeginGroup = true;
            this.btnWNVStbrMenuHostIFDriver.Checked = true;
            this.btnWNVStbrMenuHostIFDriver.Name = "btnWNVStbrMenuHostIFDriver";
            this.btnWNVStbrMenuHostIFDriver.Tag = "TXT=WNV_STATUSBAR_CONTEXT_MENU_HOSTIF_DRIVER_50";
            this.btnWNVStbrMenuHostIFDriver.Text = "Host I/F driver";
            this.btnWNVStbrMenuHostIFDriver.Click += new System.EventHandler(this.wnvStatusbarButton_Click);

            // 
            // btnWNVStbrMenuDataSize
            // 
            this.btnWNVStbrMenuDataSize.BeginGroup = true;
            this.btnWNVStbrMenuDataSize.Checked = true;
            this.btnWNVStbrMenuDataSize.Name = "btnWNVStbrMenuDataSize";
            this.btnWNVStbrMenuDataSize.Tag = "TXT=WNV_STATUSBAR_CONTEXT_MENU_DATA_SIZE_50";
            this.btnWNVStbrMenuDataSize.Text = "Data Size";
            this.btnWNVStbrMenuDataSize.Click += new System.EventHandler(this.wnvStatusbarButton_Click);

            // 
            // btnWNVStbrMenuPosition
            // 
            this.btnWNVStbrMenuPosition.BeginGroup = true;
            this.btnWNVStbrMenuPosition.Checked = true;
            this.btnWNVStbrMenuPosition.Name = "btnWNVStbrMenuPosition";
            this.btnWNVStbrMenuPosition.Tag = "TXT=WNV_STATUSBAR_CONTEXT_MENU_POSITION_50";
            this.btnWNVStbrMenuPosition.Text = "Position";
            this.btnWNVStbrMenuPosition.Click += new System.EventHandler(this.wnvStatusbarButton_Click);

            // 
            // btnWNVStbrMenuTextGroup
            // 
            this.btnWNVStbrMenuTextGroup.BeginGroup = true;
            this.btnWNVStbrMenuTextGroup.Checked = true;
            this.btnWNVStbrMenuTextGroup.Name = "btnWNVStbrMenuTextGroup";
            this.btnWNVStbrMenuTextGroup.Tag = "TXT=WNV_STATUSBAR_CONTEXT_MENU_TEXT_GROUP_50";
            this.btnWNVStbrMenuTextGroup.Text = "Text Group";
            this.btnWNVStbrMenuTextGroup.Click += new System.EventHandler(this.wnvStatusbarButton_Click);

            // 
            // btnWNVStbrMenuActiveUser
            // 
            this.btnWNVStbrMenuActiveUser.Checked = true;
            this.btnWNVStbrMenuActiveUser.Name = "btnWNVStbrMenuActiveUser";
            this.btnWNVStbrMenuActiveUser.Tag = "TXT=WNV_STATUSBAR_CONTEXT_MENU_ACTIVE_USER_50";
            this.btnWNVStbrMenuActiveUser.Text = "Active User";
            this.btnWNVStbrMenuActiveUser.Click += new System.EventHandler(this.wnvStatusbarButton_Click);

            // 
            // btnWNVStbrMenuSnapToGrid
            // 
            this.btnWNVStbrMenuSnapToGrid.BeginGroup = true;
            this.btnWNVStbrMenuSnapToGrid.Checked = true;
            this.btnWNVStbrMenuSnapToGrid.Name = "btnWNVStbrMenuSnapToGrid";
            this.btnWNVStbrMenuSnapToGrid.Tag = "TXT=WNV_STATUSBAR_CONTEXT_MENU_SNAPTO_GRID_50";
            this.btnWNVStbrMenuSnapToGrid.Text = "Snap to Grid";
            this.btnWNVStbrMenuSnapToGrid.Click += new System.EventHandler(this.wnvStatusbarButton_Click);

            // 
            // btnWNVStbrMenuGridSettings
            // 
            this.btnWNVStbrMenuGridSettings.Checked = true;
            this.btnWNVStbrMenuGridSettings.Name = "btnWNVStbrMenuGridSettings";
            this.btnWNVStbrMenuGridSettings.Tag = "TXT=WNV_STATUSBAR_CONTEXT_MENU_GRID_SETTINGS_50";
            this.btnWNVStbrMenuGridSettings.Text = "Grid Settings";
            this.btnWNVStbrMenuGridSettings.Click += new System.EventHandler(this.wnvStatusbarButton_Click);

            // 
            // btnWNVStbrMenuPreview
            // 
            this.btnWNVStbrMenuPreview.Checked = true;
            this.btnWNVStbrMenuPreview.Name = "btnWNVStbrMenuPreview";
            this.btnWNVStbrMenuPreview.Tag = "TXT=WNV_STATUSBAR_CONTEXT_MENU_PREVIEW_50";
            this.btnWNVStbrMenuPreview.Text = "Preview";
            this.btnWNVStbrMenuPreview.Click += new System.EventHandler(this.wnvStatusbarButton_Click);

            // 
            // btnWNVStbrMenuZoom
            // 
            this.btnWNVStbrMenuZoom.Checked = true;
            this.btnWNVStbrMenuZoom.Name = "btnWNVStbrMenuZoom";
            this.btnWNVStbrMenuZoom.Tag = "TXT=WNV_STATUSBAR_CONTEXT_MENU_ZOOM_50";
            this.btnWNVStbrMenuZoom.Text = "Zoom";
            this.btnWNVStbrMenuZoom.Click += new System.EventHandler(this.wnvStatusbarButton_Click);

            // 
            // btnWNVStbrMenuZoomSlider
            // 
            this.btnWNVStbrMenuZoomSlider.Checked = true;
            this.btnWNVStbrMenuZoomSlider.Name = "btnWNVStbrMenuZoomSlider";
            this.btnWNVStbrMenuZoomSlider.Tag = "TXT=WNV_STATUSBAR_CONTEXT_MENU_ZOOM_SLIDER_50";
            this.btnWNVStbrMenuZoomSlider.Text = "Zoom Slider";
            this.btnWNVStbrMenuZoomSlider.Click += new System.EventHandler(this.wnvStatusbarButton_Click);

            // 
            // mainBarManager
            // 
            this.mainBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.mainBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlC);
            this.mainBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlA);
            this.mainBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlV);
            this.mainBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
            this.mainBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this.mainBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlY);
            this.mainBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
            this.mainBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Ins);
            this.mainBarManager.BottomDockSite = this.dockSite4;
            this.mainBarManager.EnableFullSizeDock = false;
            this.mainBarManager.LeftDockSite = this.dockSite1;
            this.mainBarManager.RightDockSite = this.dockSite9;
            this.mainBarManager.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.mainBarManager.ParentForm = this;
            this.mainBarManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.mainBarManager.ToolbarBottomDockSite = this.dockSite8;
            this.mainBarManager.ToolbarLeftDockSite = this.dockSite5;
            this.mainBarManager.ToolbarRightDockSite = this.dockSite6;
            this.mainBarManager.ToolbarTopDockSite = this.dockSite7;
            this.mainBarManager.TopDockSite = this.dockSite3;
            this.mainBarManager.ActiveDockContainerChanged += new DevComponents.DotNetBar.ActiveDockContainerChangedEventHandler(this.mainBarManager_ActiveDockContainerChanged);
            this.mainBarManager.DockTabChange += new DevComponents.DotNetBar.DotNetBarManager.DockTabChangeEventHandler(this.mainBarManager_DockTabChange);
            this.mainBarManager.BarClosing += new DevComponents.DotNetBar.DotNetBarManager.BarClosingEventHandler(this.mainBarManager_BarClosing);

            // 
            // dockSite4
            // 
            this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite4.Controls.Add(this.bar3);
            this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite4.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(
                new DevComponents.DotNetBar.DocumentBaseContainer[] {
                new DevComponents.DotNetBar.DocumentBarContainer(this.bar3, 1298, 59)}, DevComponents.DotNetBar.eOrientation.Vertical);
            this.dockSite4.Location = new System.Drawing.Point(5, 348);
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.Size = new System.Drawing.Size(1298, 62);
            this.dockSite4.TabIndex = 60;
            this.dockSite4.TabStop = false;

            // 
            // bar3
            // 
            this.bar3.AccessibleDescription = "DotNetBar Bar (bar3)";
            this.bar3.AccessibleName = "DotNetBar Bar";
            this.bar3.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar3.AutoSyncBarCaption = true;
            this.bar3.CanCustomize = false;
            this.bar3.CanHide = true;
            this.bar3.CloseSingleTab = true;
            this.bar3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.bar3.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.bar3.Location = new System.Drawing.Point(0, 3);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(1298, 59);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabIndex = 0;
            this.bar3.TabStop = false;
            this.bar3.Text = "InfoWindow";

            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite1.Controls.Add(this.bar1);
            this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite1.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
                new DevComponents.DotNetBar.DocumentBarContainer(this.bar1, 160, 227)}, DevComponents.DotNetBar.eOrientation.Horizontal);
            this.dockSite1.Location = new System.Drawing.Point(5, 121);
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.Size = new System.Drawing.Size(163, 227);
            this.dockSite1.TabIndex = 57;
            this.dockSite1.TabStop = false;

            // 
            // bar1
            // 
            this.bar1.AccessibleDescription = "DotNetBar Bar (bar1)";
            this.bar1.AccessibleName = "DotNetBar Bar";
            this.bar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar1.AutoSyncBarCaption = true;
            this.bar1.CanCustomize = false;
            this.bar1.CanHide = true;
            this.bar1.CloseSingleTab = true;
            this.bar1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bar1.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.bar1.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.SelectedDockTab = 2;
            this.bar1.Size = new System.Drawing.Size(160, 227);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar1.TabIndex = 0;
            this.bar1.TabStop = false;
            this.bar1.Text = "Property";

            // 
            // panelDockContainer8
            // 
            this.panelDockContainer8.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer8.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer8.Name = "panelDockContainer8";
            this.panelDockContainer8.Size = new System.Drawing.Size(154, 176);
            this.panelDockContainer8.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer8.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer8.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainer8.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer8.Style.GradientAngle = 90;
            this.panelDockContainer8.TabIndex = 0;

            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite2.Controls.Add(this.wnvBar);
            this.dockSite2.Controls.Add(this.bar2);
            this.dockSite2.Controls.Add(this.wnvPartListBar);
            this.dockSite2.Controls.Add(this.bar4);
            this.dockSite2.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
                new DevComponents.DotNetBar.DocumentBarContainer(this.wnvBar, 224, 227),
                new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
                new DevComponents.DotNetBar.DocumentBarContainer(this.bar4, 207, 148),
                new DevComponents.DotNetBar.DocumentBarContainer(this.bar2, 207, 148)}, DevComponents.DotNetBar.eOrientation.Vertical),
                new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
                new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
                new DevComponents.DotNetBar.DocumentBarContainer(this.wnvPartListBar, 224, 227)}, DevComponents.DotNetBar.eOrientation.Horizontal)}, DevComponents.DotNetBar.eOrientation.Vertical)}, DevComponents.DotNetBar.eOrientation.Horizontal);
            this.dockSite2.Location = new System.Drawing.Point(100, 121);
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new System.Drawing.Size(681, 227);
            this.dockSite2.TabIndex = 58;
            this.dockSite2.TabStop = false;

            // 
            // wnvBar
            // 
            this.wnvBar.AccessibleDescription = "DotNetBar Bar (wnvBar)";
            this.wnvBar.AccessibleName = "DotNetBar Bar";
            this.wnvBar.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.wnvBar.AcceptDropItems = false;
            this.wnvBar.AlwaysDisplayDockTab = true;
            this.wnvBar.CanAutoHide = false;
            this.wnvBar.CanCustomize = false;
            this.wnvBar.CanDockBottom = false;
            this.wnvBar.CanDockLeft = false;
            this.wnvBar.CanDockRight = false;
            this.wnvBar.CanDockTop = false;
            this.wnvBar.CanHide = true;
            this.wnvBar.CanUndock = false;
            this.wnvBar.Controls.Add(this.panelDockContainer1);
            this.wnvBar.DockTabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Left;
            this.wnvBar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.wnvBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                this.dockContainerGrid});
            this.wnvBar.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.wnvBar.Location = new System.Drawing.Point(3, 0);
            this.wnvBar.Name = "wnvBar";
            this.wnvBar.SelectedDockTab = 0;
            this.wnvBar.Size = new System.Drawing.Size(224, 227);
            this.wnvBar.Stretch = true;
            this.wnvBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.wnvBar.TabIndex = 1;
            this.wnvBar.TabNavigation = true;
            this.wnvBar.TabStop = false;
            this.wnvBar.Text = "dockContainerInfoWindow";
            this.wnvBar.Visible = false;
            this.wnvBar.DockTabChange += new DevComponents.DotNetBar.DotNetBarManager.DockTabChangeEventHandler(this.wnvBar_DockTabChange);
            this.wnvBar.DockTabClosing += new DevComponents.DotNetBar.DockTabClosingEventHandler(this.wnvBar_DockTabClosing);
            this.wnvBar.DockTabClosed += new DevComponents.DotNetBar.DockTabClosingEventHandler(this.wnvBar_DockTabClosed);
            this.wnvBar.Click += new System.EventHandler(this.wnvBar_Click);
            // 
            // panelDockContainer1
            // 
            this.panelDockContainer1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer1.Location = new System.Drawing.Point(3, 28);
            this.panelDockContainer1.Name = "panelDockContainer1";
            this.panelDockContainer1.Size = new System.Drawing.Size(218, 196);
            this.panelDockContainer1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainer1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer1.Style.GradientAngle = 90;
            this.panelDockContainer1.TabIndex = 0;

            // 
            // wnvStatusBarContextMenu
            // 
            this.wnvStatusBarContextMenu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wnvStatusBarContextMenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                this.btnStatusBarWNVMainPopup});
            this.wnvStatusBarContextMenu.Location = new System.Drawing.Point(17, 88);
            this.wnvStatusBarContextMenu.Name = "wnvStatusBarContextMenu";
            this.wnvStatusBarContextMenu.Size = new System.Drawing.Size(165, 25);
            this.wnvStatusBarContextMenu.Stretch = true;
            this.wnvStatusBarContextMenu.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.wnvStatusBarContextMenu.TabIndex = 11;
            this.wnvStatusBarContextMenu.TabStop = false;
            this.wnvStatusBarContextMenu.Text = "contextMenuBar1";

            // 
            // dockContainerGrid
            // 
            this.dockContainerGrid.Control = this.panelDockContainer1;
            this.dockContainerGrid.Name = "dockContainerGrid";
            this.dockContainerGrid.Tag = "TXT=WNV_SCREEN_NAME_50";
            this.dockContainerGrid.Text = "Screen 0";
            this.dockContainerGrid.VisibleChanged += new System.EventHandler(this.DockContainerItem_VisibleChanged);

            // 
            // bar2
            // 
            this.bar2.AccessibleDescription = "DotNetBar Bar (bar2)";
            this.bar2.AccessibleName = "DotNetBar Bar";
            this.bar2.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar2.AutoSyncBarCaption = true;
            this.bar2.CanCustomize = false;
            this.bar2.CanHide = true;
            this.bar2.CloseSingleTab = true;
            this.bar2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bar2.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.bar2.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.bar2.Location = new System.Drawing.Point(230, 115);
            this.bar2.Name = "bar2";
            this.bar2.Size = new System.Drawing.Size(224, 112);
            this.bar2.Stretch = true;
            this.bar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar2.TabIndex = 0;
            this.bar2.TabStop = false;
            this.bar2.Text = "TCE Window";

            // 
            // tagCommentEditorWindow
            // 
            this.tagCommentEditorWindow.AutoSize = true;
            this.tagCommentEditorWindow.BackColor = System.Drawing.SystemColors.Window;
            this.tagCommentEditorWindow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tagCommentEditorWindow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tagCommentEditorWindow.Location = new System.Drawing.Point(4, 0);
            this.tagCommentEditorWindow.Name = "tagCommentEditorWindow";
            this.tagCommentEditorWindow.Size = new System.Drawing.Size(200, 1000);
            this.tagCommentEditorWindow.TabIndex = 1;

            // 
            // dockTagCommentEditor
            // 
            this.dockTagCommentEditor.Control = this.TagEditorPanelDockContainer;
            this.dockTagCommentEditor.DefaultFloatingSize = new System.Drawing.Size(700, 400);
            this.dockTagCommentEditor.Icon =
                ((System.Drawing.Icon) (resources.GetObject("dockTagCommentEditor.Icon")));
            this.dockTagCommentEditor.Name = "dockTagCommentEditor";
            this.dockTagCommentEditor.Tag = "TXT=TAG_COMMENT_EDITOR;";
            this.dockTagCommentEditor.Text = "TCE Window";
            this.dockTagCommentEditor.VisibleChanged += new System.EventHandler(this.DockContainerItem_VisibleChanged);
            // 
            // wnvPartListBar
            // 
            this.wnvPartListBar.AccessibleDescription = "DotNetBar Bar (wnvPartListBar)";
            this.wnvPartListBar.AccessibleName = "DotNetBar Bar";
            this.wnvPartListBar.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.wnvPartListBar.AutoSyncBarCaption = true;
            this.wnvPartListBar.CanCustomize = false;
            this.wnvPartListBar.CanHide = true;
            this.wnvPartListBar.CloseSingleTab = true;
            this.wnvPartListBar.Controls.Add(this.panelDockContainer9);
            this.wnvPartListBar.Controls.Add(this.panelDockContainer5);
            this.wnvPartListBar.Controls.Add(this.panelDockContainer2);
            this.wnvPartListBar.Controls.Add(this.panelDockContainer3);
            this.wnvPartListBar.Controls.Add(this.panelDockContainerScreenDiagram);
            this.wnvPartListBar.Controls.Add(this.panelDockContainer7);
            this.wnvPartListBar.Controls.Add(this.panelDockContainerCompareProject);
            this.wnvPartListBar.DockOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.wnvPartListBar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.wnvPartListBar.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.wnvPartListBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                this.dockContainerPartList,
                this.dockContainerProjectWindow,
                this.dockContainerScreenList,
                this.dockContainerScreenDiagram,
                this.dockContainerToolBox,
                this.dockContainerInfoWindow,
                this.dockContainerCompareProject});
            this.wnvPartListBar.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.wnvPartListBar.Location = new System.Drawing.Point(457, 0);
            this.wnvPartListBar.Name = "wnvPartListBar";
            this.wnvPartListBar.SelectedDockTab = 6;
            this.wnvPartListBar.Size = new System.Drawing.Size(224, 227);
            this.wnvPartListBar.Stretch = true;
            this.wnvPartListBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.wnvPartListBar.TabIndex = 7;
            this.wnvPartListBar.TabStop = false;
            this.wnvPartListBar.Text = "dockContainerInfoWindow";
            this.wnvPartListBar.Visible = false;
            // 
            // panelDockContainer9
            // 
            this.panelDockContainer9.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer9.Controls.Add(this.nv3InfoWindow);
            this.panelDockContainer9.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer9.Name = "panelDockContainer9";
            this.panelDockContainer9.Size = new System.Drawing.Size(218, 176);
            this.panelDockContainer9.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer9.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer9.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainer9.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer9.Style.GradientAngle = 90;
            this.panelDockContainer9.TabIndex = 2;
            // 
            // nv3InfoWindow
            // 
            this.nv3InfoWindow.AutoSize = true;
            this.nv3InfoWindow.BackColor = System.Drawing.SystemColors.Control;
            this.nv3InfoWindow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nv3InfoWindow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nv3InfoWindow.Location = new System.Drawing.Point(0, 0);
            this.nv3InfoWindow.Name = "nv3InfoWindow";
            this.nv3InfoWindow.Size = new System.Drawing.Size(218, 176);
            this.nv3InfoWindow.TabIndex = 1;
            this.nv3InfoWindow.Tag = "TXT=INFO_WINDOW_0;";
            // 
            // panelDockContainer5
            // 
            this.panelDockContainer5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer5.Controls.Add(this.wnvPartLibrary1);
            this.wnvPartLibrary1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDockContainer5.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer5.Name = "panelDockContainer5";
            this.panelDockContainer5.Size = new System.Drawing.Size(218, 176);
            this.panelDockContainer5.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer5.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer5.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainer5.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer5.Style.GradientAngle = 90;
            this.panelDockContainer5.TabIndex = 0;

            // 
            // TagEditorPanelDockContainer
            // 
            this.TagEditorPanelDockContainer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.TagEditorPanelDockContainer.Controls.Add(this.tagCommentEditorWindow);
            this.TagEditorPanelDockContainer.Location = new System.Drawing.Point(3, 23);
            this.TagEditorPanelDockContainer.Name = "TagEditorPanel";
            this.TagEditorPanelDockContainer.Size = new System.Drawing.Size(218, 176);
            this.TagEditorPanelDockContainer.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.TagEditorPanelDockContainer.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.TagEditorPanelDockContainer.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.TagEditorPanelDockContainer.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.TagEditorPanelDockContainer.TabIndex = 0;
            this.TagEditorPanelDockContainer.SizeChanged += new System.EventHandler(this.TagEditorPanelDockContainer_SizeChanged);

            // 
            // Bar5 - TCE Window
            // 
            this.bar5.AccessibleDescription = "DotNetBar Bar (bar5)";
            this.bar5.AccessibleName = "DotNetBar Bar";
            this.bar5.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar5.AutoSyncBarCaption = true;
            this.bar5.CanCustomize = false;
            this.bar5.CanHide = true;
            this.bar5.CloseSingleTab = true;
            this.bar5.Controls.Add(this.panelDockContainer4);
            this.bar5.Controls.Add(this.TagEditorPanelDockContainer);
            this.bar5.Controls.Add(this.searchPanelDockContainer);
            this.bar5.DockOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.bar5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bar5.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.bar5.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                this.dockContainerObjectList,
                this.dockTagCommentEditor,
                this.dockContainerSearch});
            this.bar5.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.bar5.Location = new System.Drawing.Point(1303, 121);
            this.bar5.Name = "Bar5";
            this.bar5.Size = new System.Drawing.Size(224, 227);
            this.bar5.Stretch = true;
            this.bar5.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar5.TabStop = false;
            this.bar5.Text = "dockContainerTCEWindow";

            // 
            // panelDockContainer2
            // 
            this.panelDockContainer2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer2.Controls.Add(this.wnvProjectWindow1);
            this.panelDockContainer2.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer2.Name = "panelDockContainer2";
            this.panelDockContainer2.Size = new System.Drawing.Size(218, 176);
            this.panelDockContainer2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainer2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer2.Style.GradientAngle = 90;
            this.panelDockContainer2.TabIndex = 0;
            // 
            // wnvProjectWindow1
            // 
            this.wnvProjectWindow1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wnvProjectWindow1.Location = new System.Drawing.Point(0, 0);
            this.wnvProjectWindow1.Name = "wnvProjectWindow1";
            this.wnvProjectWindow1.Size = new System.Drawing.Size(218, 176);
            this.wnvProjectWindow1.TabIndex = 0;
            // 
            // panelDockContainer3
            // 
            this.panelDockContainer3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer3.Controls.Add(this.wnvScreenList1);
            this.panelDockContainer3.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer3.Name = "panelDockContainer3";
            this.panelDockContainer3.Size = new System.Drawing.Size(218, 176);
            this.panelDockContainer3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainer3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer3.Style.GradientAngle = 90;
            this.panelDockContainer3.TabIndex = 0;
            // 
            // wnvScreenList1
            // 
            this.wnvScreenList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wnvScreenList1.Location = new System.Drawing.Point(0, 0);
            this.wnvScreenList1.Name = "wnvScreenList1";
            this.wnvScreenList1.Size = new System.Drawing.Size(218, 176);
            this.wnvScreenList1.TabIndex = 0;
            // 
            // panelDockContainerScreenDiagram
            // 
            this.panelDockContainerScreenDiagram.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainerScreenDiagram.Controls.Add(this.wnvScreenDiagram1);
            this.panelDockContainerScreenDiagram.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainerScreenDiagram.Name = "panelDockContainer6";
            this.panelDockContainerScreenDiagram.Size = new System.Drawing.Size(218, 176);
            this.panelDockContainerScreenDiagram.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerScreenDiagram.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerScreenDiagram.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainerScreenDiagram.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerScreenDiagram.Style.GradientAngle = 90;
            this.panelDockContainerScreenDiagram.TabIndex = 0;
            // 
            // wnvScreenDiagram1
            // 
            this.wnvScreenDiagram1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wnvScreenDiagram1.Location = new System.Drawing.Point(0, 0);
            this.wnvScreenDiagram1.Name = "wnvScreenDiagram1";
            this.wnvScreenDiagram1.Size = new System.Drawing.Size(218, 176);
            this.wnvScreenDiagram1.TabIndex = 0;
            // 
            // panelDockContainer7
            // 
            this.panelDockContainer7.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer7.Controls.Add(this.wnvToolBox1);
            this.panelDockContainer7.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer7.Name = "panelDockContainer7";
            this.panelDockContainer7.Size = new System.Drawing.Size(218, 176);
            this.panelDockContainer7.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer7.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer7.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainer7.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer7.Style.GradientAngle = 90;
            this.panelDockContainer7.TabIndex = 0;
            // 
            // panelDockContainerCompareProject
            // 
            this.panelDockContainerCompareProject.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainerCompareProject.Controls.Add(this.wnvCompareProjects);
            this.panelDockContainerCompareProject.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainerCompareProject.Name = "panelDockContainerCompareProject";
            this.panelDockContainerCompareProject.Size = new System.Drawing.Size(218, 176);
            this.panelDockContainerCompareProject.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerCompareProject.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerCompareProject.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainerCompareProject.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerCompareProject.Style.GradientAngle = 90;
            this.panelDockContainerCompareProject.TabIndex = 0;

            this.wnvToolBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wnvToolBox1.Location = new System.Drawing.Point(0, 0);
            this.wnvToolBox1.Name = "wnvToolBox1";
            this.wnvToolBox1.Size = new System.Drawing.Size(218, 176);
            this.wnvToolBox1.TabIndex = 0;
            // 
            // wnvCompareProject
            // 
            this.wnvCompareProjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wnvCompareProjects.Location = new System.Drawing.Point(0, 0);
            this.wnvCompareProjects.Name = "wnvCompareProjects";
            this.wnvCompareProjects.Size = new System.Drawing.Size(218, 176);
            this.wnvCompareProjects.TabIndex = 0;
            // 
            // panelDockContainer4
            // 
            this.panelDockContainer4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer4.Controls.Add(this.wnvObjectList1);
            this.panelDockContainer4.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer4.Name = "panelDockContainer4";
            this.panelDockContainer4.Size = new System.Drawing.Size(218, 176);
            this.panelDockContainer4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainer4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer4.Style.GradientAngle = 90;
            this.panelDockContainer4.TabIndex = 0;
            // 
            // searchPanelDockContainer
            // 
            this.searchPanelDockContainer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.searchPanelDockContainer.Controls.Add(this.wnvSearchWindow);
            this.searchPanelDockContainer.Location = new System.Drawing.Point(3, 23);
            this.searchPanelDockContainer.Name = "searchPanelDockContainer";
            this.searchPanelDockContainer.Size = new System.Drawing.Size(218, 176);
            this.searchPanelDockContainer.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.searchPanelDockContainer.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.searchPanelDockContainer.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.searchPanelDockContainer.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.searchPanelDockContainer.Style.GradientAngle = 90;
            this.searchPanelDockContainer.TabIndex = 0;
            // 
            // wnvObjectList1
            // 
            this.wnvObjectList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wnvObjectList1.Location = new System.Drawing.Point(0, 0);
            this.wnvObjectList1.Name = "wnvObjectList1";
            this.wnvObjectList1.Size = new System.Drawing.Size(218, 176);
            this.wnvObjectList1.TabIndex = 0;
            // 
            // wnvSearchWindow
            // 
            this.wnvSearchWindow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wnvSearchWindow.Location = new System.Drawing.Point(0, 0);
            this.wnvSearchWindow.Name = "wnvSearchWindow1";
            this.wnvSearchWindow.Size = new System.Drawing.Size(218, 176);
            this.wnvSearchWindow.TabIndex = 0;

            // dockContainerPartList
            // 
            this.dockContainerPartList.Control = this.panelDockContainer5;
            this.dockContainerPartList.Image = ((System.Drawing.Image)(resources.GetObject("dockContainerPartList.Image")));
            this.dockContainerPartList.Name = "dockContainerPartList";
            this.dockContainerPartList.Tag = "TXT=WNV_PART_LIST_0";
            this.dockContainerPartList.Text = "Part List";
            this.dockContainerPartList.VisibleChanged += new System.EventHandler(this.DockContainerItem_VisibleChanged);

            // 
            // dockContainerProjectWindow
            // 
            this.dockContainerProjectWindow.Control = this.panelDockContainer2;
            this.dockContainerProjectWindow.Image =
                ((System.Drawing.Image) (resources.GetObject("dockContainerProjectWindow.Image")));
            this.dockContainerProjectWindow.Name = "dockContainerProjectWindow";
            this.dockContainerProjectWindow.Tag = "TXT=WNV_PROJECT_WINDOW_0";
            this.dockContainerProjectWindow.Text = "Project Window";
            this.dockContainerProjectWindow.VisibleChanged += new System.EventHandler(this.DockContainerItem_VisibleChanged);
            // 
            // dockContainerScreenList
            // 
            this.dockContainerScreenList.Control = this.panelDockContainer3;
            this.dockContainerScreenList.Image =
                ((System.Drawing.Image) (resources.GetObject("dockContainerScreenList.Image")));
            this.dockContainerScreenList.Name = "dockContainerScreenList";
            this.dockContainerScreenList.Tag = "TXT=WNV_SCREEN_LIST_0";
            this.dockContainerScreenList.Text = "Screen List";
            this.dockContainerScreenList.VisibleChanged += new System.EventHandler(this.DockContainerItem_VisibleChanged);
            // 
            // dockContainerScreenDiagram
            // 
            this.dockContainerScreenDiagram.Control = this.panelDockContainerScreenDiagram;
            this.dockContainerScreenDiagram.Name = "dockContainerScreenDiagram";
            this.dockContainerScreenDiagram.Tag = "TXT=WNV_SCREEN_DIAGRAM_0";
            this.dockContainerScreenDiagram.Text = "Screen Diagram";
            this.dockContainerScreenDiagram.VisibleChanged += new System.EventHandler(this.DockContainerItem_VisibleChanged);
            // 
            // dockContainerToolBox
            // 
            this.dockContainerToolBox.Control = this.panelDockContainer7;
            this.dockContainerToolBox.Name = "dockContainerToolBox";
            this.dockContainerToolBox.Tag = "TXT=WNV_TOOLBOX_0";
            this.dockContainerToolBox.Text = "Toolbox";
            this.dockContainerToolBox.VisibleChanged += new System.EventHandler(this.DockContainerItem_VisibleChanged);
            //
            // dockContainerCompareProject
            // 
            this.dockContainerCompareProject.Control = this.panelDockContainerCompareProject;
            this.dockContainerCompareProject.Name = "dockContainerCompareProject";
            this.dockContainerCompareProject.Tag = "TXT=WNV_COMPARISON_PROJECT_TITLE_50";
            this.dockContainerCompareProject.Text = "WNV_COMPARISON_PROJECT_TITLE_50";
            this.dockContainerCompareProject.VisibleChanged += new System.EventHandler(this.DockContainerItem_VisibleChanged);
            // 
            // dockContainerObjectList
            // 
            this.dockContainerObjectList.Control = this.panelDockContainer4;
            this.dockContainerObjectList.Name = "dockContainerObjectList";
            this.dockContainerObjectList.Tag = "TXT=WNV_OBJECT_LIST_50";
            this.dockContainerObjectList.Text = "Object List";
            this.dockContainerObjectList.VisibleChanged += new System.EventHandler(this.DockContainerItem_VisibleChanged);
            // 
            // dockContainerSearch
            // 
            this.dockContainerSearch.Control = this.searchPanelDockContainer;
            this.dockContainerSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch16")));
            this.dockContainerSearch.Name = "dockContainerSearch";
            this.dockContainerSearch.Tag = "TXT=WNV_RIBBON_EDITINGS_SEARCH";
            this.dockContainerSearch.Text = "Search";
            this.dockContainerSearch.VisibleChanged += new System.EventHandler(this.DockContainerItem_VisibleChanged);
            // 
            // dockContainerInfoWindow
            // 
            this.dockContainerInfoWindow.Control = this.panelDockContainer9;
            this.dockContainerInfoWindow.Name = "dockContainerInfoWindow";
            this.dockContainerInfoWindow.Tag = "TXT=WNV_INFO_WINDOW_50";
            this.dockContainerInfoWindow.Text = "dockContainerInfoWindow";
            this.dockContainerInfoWindow.VisibleChanged += new System.EventHandler(this.DockContainerItem_VisibleChanged);
            // 
            // bar4
            // 
            this.bar4.AccessibleDescription = "DotNetBar Bar (bar4)";
            this.bar4.AccessibleName = "DotNetBar Bar";
            this.bar4.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar4.AutoSyncBarCaption = true;
            this.bar4.CanHide = true;
            this.bar4.CloseSingleTab = true;
            this.bar4.Controls.Add(this.crossReferenceWindow);
            this.bar4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bar4.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.bar4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                this.dockCrossReferenceWindow});
            this.bar4.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.bar4.Location = new System.Drawing.Point(230, 0);
            this.bar4.Name = "bar4";
            this.bar4.Size = new System.Drawing.Size(224, 112);
            this.bar4.Stretch = true;
            this.bar4.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar4.TabIndex = 8;
            this.bar4.TabStop = false;
            this.bar4.Text = "Cross Reference Window";
            // 
            // crossReferenceWindow
            // 
            this.crossReferenceWindow.BackColor = System.Drawing.SystemColors.Window;
            this.crossReferenceWindow.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.crossReferenceWindow.Location = new System.Drawing.Point(3, 23);
            this.crossReferenceWindow.Name = "crossReferenceWindow";
            this.crossReferenceWindow.Size = new System.Drawing.Size(218, 86);
            this.crossReferenceWindow.TabIndex = 0;
            this.crossReferenceWindow.Tag = "TXT=CROSS_REFERENCE_WINDOW;";
            // 
            // dockCrossReferenceWindow
            // 
            this.dockCrossReferenceWindow.Control = this.crossReferenceWindow;
            this.dockCrossReferenceWindow.DefaultFloatingSize = new System.Drawing.Size(250, 400);
            this.dockCrossReferenceWindow.Icon =
                ((System.Drawing.Icon) (resources.GetObject("dockCrossReferenceWindow.Icon")));
            this.dockCrossReferenceWindow.Name = "dockCrossReferenceWindow";
            this.dockCrossReferenceWindow.Tag = "TXT=CROSS_REFERENCE_WINDOW;";
            this.dockCrossReferenceWindow.Text = "Cross Reference Window";
            this.dockCrossReferenceWindow.VisibleChanged += new System.EventHandler(this.DockContainerItem_VisibleChanged);

            // 
            // dockSite8
            // 
            this.dockSite8.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite8.Location = new System.Drawing.Point(5, 410);
            this.dockSite8.Name = "dockSite8";
            this.dockSite8.Size = new System.Drawing.Size(1298, 0);
            this.dockSite8.TabIndex = 64;
            this.dockSite8.TabStop = false;

            // 
            // dockSite5
            // 
            this.dockSite5.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite5.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite5.Location = new System.Drawing.Point(5, 121);
            this.dockSite5.Name = "dockSite5";
            this.dockSite5.Size = new System.Drawing.Size(0, 289);
            this.dockSite5.TabIndex = 61;
            this.dockSite5.TabStop = false;

            // 
            // dockSite6
            // 
            this.dockSite6.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite6.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite6.Location = new System.Drawing.Point(1303, 121);
            this.dockSite6.Name = "dockSite6";
            this.dockSite6.Size = new System.Drawing.Size(0, 289);
            this.dockSite6.TabIndex = 62;
            this.dockSite6.TabStop = false;

            // 
            // dockSite9
            // 
            this.dockSite9.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite9.Controls.Add(this.bar5);
            this.dockSite9.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite9.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
                new DevComponents.DotNetBar.DocumentBarContainer(this.bar5, 224, 227)}, DevComponents.DotNetBar.eOrientation.Horizontal);
            this.dockSite9.Location = new System.Drawing.Point(1303, 121);
            this.dockSite9.Name = "dockSite9";
            this.dockSite9.Size = new System.Drawing.Size(0, 227);
            this.dockSite9.TabStop = false;

            // 
            // dockSite7
            // 
            this.dockSite7.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite7.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite7.Location = new System.Drawing.Point(5, 121);
            this.dockSite7.Name = "dockSite7";
            this.dockSite7.Size = new System.Drawing.Size(1298, 0);
            this.dockSite7.TabIndex = 63;
            this.dockSite7.TabStop = false;

            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite3.DocumentDockContainer =
                new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite3.Location = new System.Drawing.Point(5, 121);
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new System.Drawing.Size(1298, 0);
            this.dockSite3.TabIndex = 59;
            this.dockSite3.TabStop = false;

            // 
            // wnvStatusBarContextMenu
            // 
            this.wnvStatusBarContextMenu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wnvStatusBarContextMenu.Location = new System.Drawing.Point(17, 95);
            this.wnvStatusBarContextMenu.Name = "wnvStatusBarContextMenu";
            this.wnvStatusBarContextMenu.Size = new System.Drawing.Size(165, 25);
            this.wnvStatusBarContextMenu.Stretch = true;
            this.wnvStatusBarContextMenu.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.wnvStatusBarContextMenu.TabIndex = 11;
            this.wnvStatusBarContextMenu.TabStop = false;
            this.wnvStatusBarContextMenu.Text = "contextMenuBar1";

            // 
            // TabStrip1
            // 
            this.tabStrip1.AutoSelectAttachedControl = true;
            this.tabStrip1.CanReorderTabs = false;
            this.tabStrip1.CloseButtonVisible = true;
            this.tabStrip1.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabStrip1.Location = new System.Drawing.Point(168, 121);
            this.tabStrip1.MdiForm = this;
            this.tabStrip1.MdiTabbedDocuments = true;
            this.tabStrip1.Name = "tabStrip1";
            this.tabStrip1.SelectedTab = null;
            this.tabStrip1.SelectedTabFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabStrip1.ShowMdiChildIcon = false;
            this.tabStrip1.Size = new System.Drawing.Size(454, 21);
            this.tabStrip1.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Document;
            this.tabStrip1.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Left;
            this.tabStrip1.TabIndex = 66;
            this.tabStrip1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabStrip1.TabStop = false;
            this.tabStrip1.Text = "tabStrip1";
            this.tabStrip1.ThemeAware = true;
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = eStyle.Office2007Black;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(255, 163, 26));
            // 
            // projectWindowImageList
            // 
            this.projectWindowImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("projectWindowImageList.ImageStream")));
            this.projectWindowImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.projectWindowImageList.Images.SetKeyName(0, "FolderClosed.png");
            this.projectWindowImageList.Images.SetKeyName(1, "FolderOpen.png");
            this.projectWindowImageList.Images.SetKeyName(2, "TagEditor.ico");
            this.projectWindowImageList.Images.SetKeyName(3, "ViewPicture.PNG");
            this.projectWindowImageList.Images.SetKeyName(4, "ViewText.PNG");
            this.projectWindowImageList.Images.SetKeyName(5, "ViewScript.PNG");
            this.projectWindowImageList.Images.SetKeyName(6, "TagEditor16.png");
            this.tabStripExtender1.MdiParent = this;
            this.tabStripExtender1.TabGeneratorImage = Properties.Resources.Subroutine_New;
            this.tabStripExtender1.TabStrip = this.tabStrip1;
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(125, 125, 125);
            this.ClientSize = new System.Drawing.Size(1308, 458);
            this.Controls.Add(this.tabStrip1);
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite4);
            this.Controls.Add(this.dockSite5);
            this.Controls.Add(this.dockSite6);
            this.Controls.Add(this.dockSite7);
            this.Controls.Add(this.dockSite8);
            this.Controls.Add(this.dockSite9);
            this.Controls.Add(this.ribbonMain);
            this.Controls.Add(this.statusbarContextMenu);
            this.Controls.Add(this.mainWNVStatusBar);
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("LDRIcon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(16, 458);
            this.Name = "MainForm";
            this.Text = "WINDLDR";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;

            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            this.Activated += new System.EventHandler(this.MainForm_Activate);

            this.ribbonMain.ResumeLayout(false);
            this.ribbonMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusbarContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainWNVStatusBar)).EndInit();
            this.dockSite4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.bar3.ResumeLayout(false);
            this.dockSite1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.bar1.ResumeLayout(false);
            this.panelDockContainer8.ResumeLayout(false);
            this.dockSite2.ResumeLayout(false);
            this.dockSite6.ResumeLayout(false);
            this.dockSite9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wnvBar)).EndInit();
            this.wnvBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).EndInit();
            this.bar2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wnvPartListBar)).EndInit();
            this.wnvPartListBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar5)).EndInit();
            this.bar5.ResumeLayout(false);
            this.panelDockContainer9.ResumeLayout(false);
            this.panelDockContainer9.PerformLayout();
            this.panelDockContainer5.ResumeLayout(false);
            this.panelDockContainer2.ResumeLayout(false);
            this.panelDockContainer3.ResumeLayout(false);
            this.panelDockContainerScreenDiagram.ResumeLayout(false);
            this.panelDockContainer7.ResumeLayout(false);
            this.panelDockContainerCompareProject.ResumeLayout(false);
            this.panelDockContainer4.ResumeLayout(false);
            this.searchPanelDockContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar4)).EndInit();
            this.bar4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wnvStatusBarContextMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
