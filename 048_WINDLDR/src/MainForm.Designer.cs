using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR;
using Common;
using System.Net.Sockets;
using System.ServiceModel;
using ScreenEntityManager;
using WINDLDR.Properties;
using WindLDR.GlobalPropertySheetManager;
using MonitorSimulationManager;
using WindLDR.CommonInterfaces;
using System.Net.NetworkInformation;
using System.Threading;

namespace WINDLDR
{
    /// <summary>
    /// The MainForm object (for now) contains logic and methods for all user interface 
    /// elements of the WindLDR application. This includes all menu bar and toolbar bars,
    /// each of the floating toolbox windows, the main alternating grid output, and the
    /// status bar.
    /// </summary>
    public partial class MainForm
    {

        #region Local Variables

        DevComponents.DotNetBar.ItemPaintArgs e;
        System.Windows.Forms.MdiClient mdiClient1;
        DevComponents.DotNetBar.DotNetBarManager mainBarManager;
        DevComponents.DotNetBar.DockContainerItem dockContainerGrid;
        DevComponents.DotNetBar.PanelDockContainer panelDockContainer1;
        public DevComponents.DotNetBar.DockContainerItem dockContainerPartList;
        DevComponents.DotNetBar.PanelDockContainer panelDockContainer2;
        DevComponents.DotNetBar.DockContainerItem dockContainerObjectList;
        DevComponents.DotNetBar.PanelDockContainer panelDockContainer3;
        DevComponents.DotNetBar.DockContainerItem dockContainerProjectWindow;
        public DevComponents.DotNetBar.PanelDockContainer panelDockContainer4;
        DevComponents.DotNetBar.DockContainerItem dockContainerScreenList;
        DevComponents.DotNetBar.PanelDockContainer panelDockContainer5;
        DevComponents.DotNetBar.DockContainerItem dockContainerScreenDiagram;
        DevComponents.DotNetBar.PanelDockContainer panelDockContainer6;
        DevComponents.DotNetBar.DockContainerItem dockContainerToolBox;
        DevComponents.DotNetBar.PanelDockContainer panelDockContainer7;
        public DevComponents.DotNetBar.DockContainerItem dockContainerInfoWindow;
        DevComponents.DotNetBar.PanelDockContainer panelDockContainer9;
        DevComponents.DotNetBar.ButtonItem btnOpen;
        DevComponents.Editors.ComboItem comboItem17;
        DevComponents.Editors.ComboItem comboItem18;
        DevComponents.Editors.ComboItem comboItem19;
        DevComponents.Editors.ComboItem comboItem20;
        public DevComponents.DotNetBar.ButtonItem btnSaveAs;
        DevComponents.DotNetBar.ItemContainer itemContainerOpen;
        public DevComponents.DotNetBar.ButtonItem btnSave;
        DevComponents.DotNetBar.ItemContainer itemContainerPrint;
        DevComponents.DotNetBar.ItemContainer itemContainerListing;
        DevComponents.DotNetBar.ItemContainer itemContainerSaveAs;
        DevComponents.DotNetBar.ContextMenuBar statusbarContextMenu;
        DevComponents.DotNetBar.ButtonItem btnStatusBarPopup;
        DevComponents.DotNetBar.ButtonItem btnStbrMenuPLCType;
        DevComponents.DotNetBar.ButtonItem btnStbrMenuWindLDRMode;
        DevComponents.DotNetBar.ButtonItem btnStbrMenuMonitorNotation;
        DevComponents.DotNetBar.ButtonItem btnStbrMenuTimerCounterChange;
        DevComponents.DotNetBar.ButtonItem btnStbrMenuPLCGeneralError;
        DevComponents.DotNetBar.ButtonItem btnStbrMenuPLCLEDs;
        DevComponents.DotNetBar.ButtonItem btnStbrMenuRungPosition;
        DevComponents.DotNetBar.ButtonItem btnStbrMenuLinePosition;
        DevComponents.DotNetBar.ButtonItem btnStbrMenuColumnPosition;
        DevComponents.DotNetBar.ButtonItem btnStbrMenuProgramSize;
        DevComponents.DotNetBar.ButtonItem btnStbrPLCSelectionDialog;
        DevComponents.DotNetBar.ButtonItem btnStbrRunStopStatus;
        DevComponents.DotNetBar.ButtonItem btnStbrTimerCounterChangeStatus;
        DevComponents.DotNetBar.ButtonItem btnStbrPLCGeneralAndError;
        DevComponents.DotNetBar.LabelItem lblStbrRunLED;
        DevComponents.DotNetBar.LabelItem lblStbrErrLED;
        DevComponents.DotNetBar.LabelItem lblStbrSDLED;
        DevComponents.DotNetBar.LabelItem lblStbrBATLED;
        DevComponents.DotNetBar.LabelItem lblStbrStatLED;
        DevComponents.DotNetBar.LabelItem lblStbrPowerLED;
        DevComponents.DotNetBar.ButtonItem lblStbrRungPosition;
        DevComponents.DotNetBar.ButtonItem lblStbrLinePosition;
        DevComponents.DotNetBar.ButtonItem lblStbrColumnPosition;
        internal DevComponents.DotNetBar.LabelItem lblStbrProgramSize;
        internal DevComponents.DotNetBar.ProgressBarItem progressBarSize;
        DevComponents.DotNetBar.ButtonItem btnStbrCommunicationSettings;
        DevComponents.DotNetBar.ButtonItem btnStbrMonitorNotation;
        DevComponents.DotNetBar.ButtonItem btnStbrPLCSelection;
        DevComponents.DotNetBar.LabelItem lblStbrMode;
        internal DevComponents.DotNetBar.LabelItem lblPreparingForImport;
        DevComponents.DotNetBar.ProgressBarItem progressBarItem1;
        DevComponents.DotNetBar.Bar mainStatusbar;
        DevComponents.DotNetBar.ButtonItem btnStbrNetworkSettings;
        internal DevComponents.DotNetBar.ControlContainerItem controlContainerPictureBox;
        internal System.Windows.Forms.PictureBox pictureBox1;
        DevComponents.DotNetBar.ContextMenuBar mainContextMenu;
        DevComponents.DotNetBar.ButtonItem btnMainContextMenu;
        DevComponents.DotNetBar.ContextMenuBar monitoringContextMenu;
        DevComponents.DotNetBar.ButtonItem btnMonitoringContextMenu;
        DevComponents.DotNetBar.ButtonItem btnStbrMenuZoom;
        DevComponents.DotNetBar.ButtonItem bStatusBarPopup;
        DevComponents.DotNetBar.LabelItem labelItem1;
        DevComponents.DotNetBar.LabelItem labelItem2;
        DevComponents.DotNetBar.LabelItem labelItem3;
        DevComponents.DotNetBar.LabelItem labelItem6;
        DevComponents.DotNetBar.LabelItem labelItem7;
        DevComponents.DotNetBar.ButtonItem buttonItem68;
        DevComponents.DotNetBar.ButtonItem buttonItem69;
        DevComponents.DotNetBar.ButtonItem buttonItem70;
        DevComponents.DotNetBar.ButtonItem buttonItem71;
        DevComponents.DotNetBar.ButtonItem buttonItem72;
        DevComponents.DotNetBar.ButtonItem buttonItem73;
        DevComponents.DotNetBar.ButtonItem buttonItem74;
        DevComponents.DotNetBar.ButtonItem buttonItem75;
        DevComponents.DotNetBar.ButtonItem buttonItem76;
        DevComponents.DotNetBar.ButtonItem buttonItem77;
        DevComponents.DotNetBar.ButtonItem buttonItem78;
        DevComponents.DotNetBar.ButtonItem buttonItem79;
        DevComponents.DotNetBar.ButtonItem buttonItem80;
        DevComponents.DotNetBar.ButtonItem buttonItem81;
        private LabelItem labelItem8;
        private LabelItem labelItem19;
        private LabelItem labelItem24;
        private ItemContainer itemContainer61;
        private ItemContainer itemContainer60;
        private LabelItem labelItem25;
        private ItemContainer zoomContainer;
        private ButtonItem btnMenuSetPageBoundryDisplay;
        private ButtonItem btnMenuSnapToGrid;
        private ButtonItem btnMenuGridSettings;
        private ButtonItem btnStbrStatusbarZoom;
        private SliderItem btnStbrZoomSlider;
        private ButtonItem btnStbMenuSettings;
        private ButtonItem btnStbMenuForceIO;
        private ButtonItem buttonItem1;
        private ButtonItem btnStbMenuSetPageBoundryDisplay;
        private ButtonItem btnStbMenuSnapToGrid;
        private ButtonItem btnStbMenuGridSettings;
        private ButtonItem btnStbrMenuZoomSlider;

        private ImageList projectWindowImageList;
        private const int FOLDER_CLOSED = 0, FOLDER_OPEN = 1, TCE_WINDOW_IMAGE_INDEX = 6;

        private bool dockSite1BeforeMaximized = true;
        private bool isClosingPrimaryWindow = false;
        private DockSite dockSite4;
        private WindLDR.UserControls.TabStripExtender tabStripExtender1;
        private StyleManager styleManager1;
        private DockSite dockSite8;
        private DockSite dockSite5;
        private DockSite dockSite6;
        private DockSite dockSite7;
        private DockSite dockSite3;

        private bool dockSite3BeforeMaximized = false;
        private bool showStatusBarLabel = false;

        private RibbonTabItemGroup ribbonTabItemGroup1;
        private RibbonTabItemGroup ribbonTabItemGroup2;
        private RibbonPanel ribPanelConfiguration;
        private RibbonPanel ribPanelHome;
        private RibbonPanel ribPanelView;
        private RibbonPanel ribPanelOnline;
        private RibbonTabItem ribtabHome;
        private RibbonTabItem ribtabConfiguration;
        private RibbonTabItem ribtabOnline;
        private RibbonTabItem ribtabView;
        private ButtonItem btnChangeStyle;
        private ButtonItem btnStyleOffice2007Blue;
        private ButtonItem btnStyleOffice2007Black;
        private ButtonItem btnStyleOffice2007Silver;
        private ColorPickerDropDown btnStyleCustom;
        private ButtonItem btnWindLDRHelpMain;
        private ButtonItem btnWindLDRHelp;
        private ButtonItem btnShortcuts;
        private ButtonItem btnUSBDriverInstall;
        private ButtonItem btnPLCHelp;
        private ButtonItem btnFC6AMicrosmart;
        private ButtonItem btnFT2ASmartAXIS;
        private ButtonItem btnFT1JSmartAXIS;
        private ButtonItem btnLadderProgramingManual;
        private ButtonItem btnNetworkUsersManual;
        private ButtonItem btnFC6AMicrosmartComm;
        private ButtonItem btnFC6AMicrosmartPIDModule;
        private ButtonItem btnFT1A;
        private ButtonItem btnFT1ATouch;
        private ButtonItem btnFT1ALad;
        private ButtonItem btnFT1AFbd;
        private ButtonItem btnFC5AWeb;
        private ButtonItem btnFC5A;
        private ButtonItem btnFC4A;
        private ButtonItem btnOpenNetController;
        private ButtonItem btnUpgradedNewFunctionsList;
        private ButtonItem btnOperandAllocationNumbers;
        private ButtonItem btnSpecialInternalRelays;
        private ButtonItem btnSpecialDataRegisters;
        private ButtonItem btnDataLinkCommunicationOperands;
        private ButtonItem btnAnalogModuleOperands;
        private ButtonItem btnASInterfaceOperands;
        private ButtonItem btnFunctionAreaSettings;
        private ButtonItem btnBasicInstructionsOverview;
        private ButtonItem btnAdvancedInstructionsOverview;
        private ButtonItem btnMacroInstructionsOverview;
        private ButtonItem btnFBDOverview;
        private ButtonItem btnWebsites;
        private ButtonItem btnWindLDRUpdateWebsite;
        private ButtonItem btnTALVINIASmartWebsite;
        private ButtonItem btnTALVINIACorporationWebsite;
        private ButtonItem btnRevHist;
        private ButtonItem btnVerInfo;
        private ButtonItem btnSoftReg;
        private ButtonItem btnContactUS;
        private ButtonItem btnUpdateSetting;
        private ButtonItem btnAboutWindLDR;
        private LabelItem lblOpenSubmenu;
        private ButtonItem btnOpenWLR;
        private ButtonItem btnOpenDownloader;
        private ButtonItem btnListings;
        private ButtonItem btnFunctionAreaSettingsMain;
        private ButtonItem btnCrossReferenceMain;
        private ButtonItem btnTagName;
        private ButtonItem btnExDataRegisterMain;
        private ButtonItem btnProperty;
        private LabelItem lblSaveAsSubmenu;
        private ButtonItem btnSaveWLR;
        private ButtonItem btnSaveDownloader;
        private LabelItem btnStbForceIO;
        private ButtonItem btnStbrMenuCommunicationSettings;
        private ButtonItem btnStbrMenuNetworkSettings;
        private ButtonItem btnStbrMenuRunStopStatus;
        private InfoWindow infoWindow;
        private DockContainerItem dockInfoWindow;
        private WINDLDR.ProjectWindow projectWindow;
        private WINDLDR.ToolboxWindow toolboxWindow;
        private WINDLDR.UserDefinedMacroSheet userDefinedMacroSheet;
        private DockContainerItem dockProjectWindow;
        private DockContainerItem dockToolBoxWindow;
        private DockContainerItem dockPropertyEditor;
        private DockContainerItem dockUserDefinedMacroSheet;

        #endregion

        #region Initialization
        /// <summary>
        /// InitalizeComponent - Method generated by the form designer that
        /// builds and initializes user interface elements with their attributes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mdiClient1 = new System.Windows.Forms.MdiClient();
            this.ribbonTabItemGroup1 = new DevComponents.DotNetBar.RibbonTabItemGroup();
            this.ribbonTabItemGroup2 = new DevComponents.DotNetBar.RibbonTabItemGroup();
            this.ribbonMain = new DevComponents.DotNetBar.RibbonControl();
            this.ribPanelConfiguration = new DevComponents.DotNetBar.RibbonPanel();
            this.ribPanelHome = new DevComponents.DotNetBar.RibbonPanel();
            this.ribPanelView = new DevComponents.DotNetBar.RibbonPanel();
            this.ribPanelOnline = new DevComponents.DotNetBar.RibbonPanel();
            this.ribtabHome = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribtabConfiguration = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribtabOnline = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribtabView = new DevComponents.DotNetBar.RibbonTabItem();
            this.btnChangeStyle = new DevComponents.DotNetBar.ButtonItem();
            this.btnStyleOffice2007Blue = new DevComponents.DotNetBar.ButtonItem();
            this.btnStyleOffice2007Black = new DevComponents.DotNetBar.ButtonItem();
            this.btnStyleOffice2007Silver = new DevComponents.DotNetBar.ButtonItem();
            this.btnStyleCustom = new DevComponents.DotNetBar.ColorPickerDropDown();
            this.btnWindLDRHelpMain = new DevComponents.DotNetBar.ButtonItem();
            this.btnWindLDRHelp = new DevComponents.DotNetBar.ButtonItem();
            this.btnShortcuts = new DevComponents.DotNetBar.ButtonItem();
            this.btnUSBDriverInstall = new DevComponents.DotNetBar.ButtonItem();
            this.btnPLCHelp = new DevComponents.DotNetBar.ButtonItem();
            this.btnFC6AMicrosmart = new DevComponents.DotNetBar.ButtonItem();
            this.btnFT2ASmartAXIS = new DevComponents.DotNetBar.ButtonItem();
            this.btnFT1JSmartAXIS = new DevComponents.DotNetBar.ButtonItem();
            this.btnLadderProgramingManual = new DevComponents.DotNetBar.ButtonItem();
            this.btnNetworkUsersManual = new DevComponents.DotNetBar.ButtonItem();
            this.btnFC6AMicrosmartComm = new DevComponents.DotNetBar.ButtonItem();
            this.btnFC6AMicrosmartPIDModule = new DevComponents.DotNetBar.ButtonItem();
            this.btnFT1A = new DevComponents.DotNetBar.ButtonItem();
            this.btnFT1ATouch = new DevComponents.DotNetBar.ButtonItem();
            this.btnFT1ALad = new DevComponents.DotNetBar.ButtonItem();
            this.btnFT1AFbd = new DevComponents.DotNetBar.ButtonItem();
            this.btnFC5AWeb = new DevComponents.DotNetBar.ButtonItem();
            this.btnFC5A = new DevComponents.DotNetBar.ButtonItem();
            this.btnFC4A = new DevComponents.DotNetBar.ButtonItem();
            this.btnOpenNetController = new DevComponents.DotNetBar.ButtonItem();
            this.btnUpgradedNewFunctionsList = new DevComponents.DotNetBar.ButtonItem();
            this.btnOperandAllocationNumbers = new DevComponents.DotNetBar.ButtonItem();
            this.btnSpecialInternalRelays = new DevComponents.DotNetBar.ButtonItem();
            this.btnSpecialDataRegisters = new DevComponents.DotNetBar.ButtonItem();
            this.btnDataLinkCommunicationOperands = new DevComponents.DotNetBar.ButtonItem();
            this.btnAnalogModuleOperands = new DevComponents.DotNetBar.ButtonItem();
            this.btnASInterfaceOperands = new DevComponents.DotNetBar.ButtonItem();
            this.btnFunctionAreaSettings = new DevComponents.DotNetBar.ButtonItem();
            this.btnBasicInstructionsOverview = new DevComponents.DotNetBar.ButtonItem();
            this.btnAdvancedInstructionsOverview = new DevComponents.DotNetBar.ButtonItem();
            this.btnMacroInstructionsOverview = new DevComponents.DotNetBar.ButtonItem();
            this.btnFBDOverview = new DevComponents.DotNetBar.ButtonItem();
            this.btnWebsites = new DevComponents.DotNetBar.ButtonItem();
            this.btnWindLDRUpdateWebsite = new DevComponents.DotNetBar.ButtonItem();
            this.btnTALVINIASmartWebsite = new DevComponents.DotNetBar.ButtonItem();
            this.btnTALVINIACorporationWebsite = new DevComponents.DotNetBar.ButtonItem();
            this.btnReadme = new DevComponents.DotNetBar.ButtonItem();
            this.btnRevHist = new DevComponents.DotNetBar.ButtonItem();
            this.btnVerInfo = new DevComponents.DotNetBar.ButtonItem();
            this.btnSoftReg = new DevComponents.DotNetBar.ButtonItem();
            this.btnDownloadCenter = new DevComponents.DotNetBar.ButtonItem();
            this.btnContactUS = new DevComponents.DotNetBar.ButtonItem();
            this.btnUpdateSetting = new DevComponents.DotNetBar.ButtonItem();
            this.btnCheckUpdates = new DevComponents.DotNetBar.ButtonItem();
            this.btnAboutWindLDR = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVHelpMain = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVHelp = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVHMISpecialRelay = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVHMISpecialDataRegister = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVSystemArea = new DevComponents.DotNetBar.ButtonItem();
            this.btnUSBDriver = new DevComponents.DotNetBar.ButtonItem();
            this.btnRevisionHistory = new DevComponents.DotNetBar.ButtonItem();
            this.btnVersionInfo = new DevComponents.DotNetBar.ButtonItem();
            this.btnSoftwareRegistration = new DevComponents.DotNetBar.ButtonItem();
            this.btnContactQA = new DevComponents.DotNetBar.ButtonItem();
            this.btnUpdateSettings = new DevComponents.DotNetBar.ButtonItem();
            this.btnAboutWNV = new DevComponents.DotNetBar.ButtonItem();
            this.buttonFile = new DevComponents.DotNetBar.Office2007StartButton();
            this.menuFileContainer = new DevComponents.DotNetBar.ItemContainer();
            this.menuFileTwoColumnContainer = new DevComponents.DotNetBar.ItemContainer();
            this.menuFileItems = new DevComponents.DotNetBar.ItemContainer();
            this.btnNew = new DevComponents.DotNetBar.ButtonItem();
            this.btnOpen = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainerOpen = new DevComponents.DotNetBar.ItemContainer();
            this.lblOpenSubmenu = new DevComponents.DotNetBar.LabelItem();
            this.btnOpenWLR = new DevComponents.DotNetBar.ButtonItem();
            this.btnOpenDownloader = new DevComponents.DotNetBar.ButtonItem();
            this.btnSave = new DevComponents.DotNetBar.ButtonItem();
            this.btnSaveAs = new DevComponents.DotNetBar.ButtonItem();
            this.btnPrint = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainerPrint = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.btnPrintPreview = new DevComponents.DotNetBar.ButtonItem();
            this.btnPrintDocument = new DevComponents.DotNetBar.ButtonItem();
            this.btnPrintSettings = new DevComponents.DotNetBar.ButtonItem();
            this.btnListings = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainerListing = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.btnFunctionAreaSettingsMain = new DevComponents.DotNetBar.ButtonItem();
            this.btnCrossReferenceMain = new DevComponents.DotNetBar.ButtonItem();
            this.btnTagName = new DevComponents.DotNetBar.ButtonItem();
            this.btnExDataRegisterMain = new DevComponents.DotNetBar.ButtonItem();
            this.btnProperty = new DevComponents.DotNetBar.ButtonItem();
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
            this.itemContainerSaveAs = new DevComponents.DotNetBar.ItemContainer();
            this.lblSaveAsSubmenu = new DevComponents.DotNetBar.LabelItem();
            this.btnSaveWLR = new DevComponents.DotNetBar.ButtonItem();
            this.btnSaveDownloader = new DevComponents.DotNetBar.ButtonItem();
            this.supertooltipDownload = new DevComponents.DotNetBar.SuperTooltip();
            this.comboItem17 = new DevComponents.Editors.ComboItem();
            this.comboItem18 = new DevComponents.Editors.ComboItem();
            this.comboItem19 = new DevComponents.Editors.ComboItem();
            this.comboItem20 = new DevComponents.Editors.ComboItem();
            this.mainStatusbar = new DevComponents.DotNetBar.Bar();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnStbrPLCSelection = new DevComponents.DotNetBar.ButtonItem();
            this.btnStbrPLCSelectionDialog = new DevComponents.DotNetBar.ButtonItem();
            this.btnStbrCommunicationSettings = new DevComponents.DotNetBar.ButtonItem();
            this.btnStbrNetworkSettings = new DevComponents.DotNetBar.ButtonItem();
            this.lblStbrMode = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerPictureBox = new DevComponents.DotNetBar.ControlContainerItem();
            this.btnStbrMonitorNotation = new DevComponents.DotNetBar.ButtonItem();
            this.btnStbrRunStopStatus = new DevComponents.DotNetBar.ButtonItem();
            this.btnStbrTimerCounterChangeStatus = new DevComponents.DotNetBar.ButtonItem();
            this.btnStbrPLCGeneralAndError = new DevComponents.DotNetBar.ButtonItem();
            this.lblStbrPowerLED = new DevComponents.DotNetBar.LabelItem();
            this.lblStbrRunLED = new DevComponents.DotNetBar.LabelItem();
            this.lblStbrErrLED = new DevComponents.DotNetBar.LabelItem();
            this.lblStbrSDLED = new DevComponents.DotNetBar.LabelItem();
            this.lblStbrBATLED = new DevComponents.DotNetBar.LabelItem();
            this.lblStbrStatLED = new DevComponents.DotNetBar.LabelItem();
            this.lblStbrRungPosition = new DevComponents.DotNetBar.ButtonItem();
            this.lblStbrLinePosition = new DevComponents.DotNetBar.ButtonItem();
            this.lblStbrColumnPosition = new DevComponents.DotNetBar.ButtonItem();
            this.lblStbrProgramSize = new DevComponents.DotNetBar.LabelItem();
            this.progressBarSize = new DevComponents.DotNetBar.ProgressBarItem();
            this.btnStbForceIO = new DevComponents.DotNetBar.LabelItem();
            this.lblPreparingForImport = new DevComponents.DotNetBar.LabelItem();
            this.progressBarItem1 = new DevComponents.DotNetBar.ProgressBarItem();
            this.labelItem6 = new DevComponents.DotNetBar.LabelItem();
            this.zoomContainer = new DevComponents.DotNetBar.ItemContainer();
            this.btnMenuSetPageBoundryDisplay = new DevComponents.DotNetBar.ButtonItem();
            this.btnMenuSnapToGrid = new DevComponents.DotNetBar.ButtonItem();
            this.btnMenuGridSettings = new DevComponents.DotNetBar.ButtonItem();
            this.btnStbrStatusbarZoom = new DevComponents.DotNetBar.ButtonItem();
            this.btnStbrZoomSlider = new DevComponents.DotNetBar.SliderItem();
            this.btnStbMenuSnapToGrid = new DevComponents.DotNetBar.ButtonItem();
            this.btnStbMenuGridSettings = new DevComponents.DotNetBar.ButtonItem();
            this.bStatusBarPopup = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem7 = new DevComponents.DotNetBar.LabelItem();
            this.buttonItem69 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem68 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem70 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem71 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem72 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem81 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem79 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem80 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem73 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem74 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem75 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem76 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem77 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem78 = new DevComponents.DotNetBar.ButtonItem();
            this.statusbarContextMenu = new DevComponents.DotNetBar.ContextMenuBar();
            this.btnStatusBarPopup = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.btnStbrMenuPLCType = new DevComponents.DotNetBar.ButtonItem();
            this.btnStbrMenuCommunicationSettings = new DevComponents.DotNetBar.ButtonItem();
            this.btnStbrMenuNetworkSettings = new DevComponents.DotNetBar.ButtonItem();
            this.btnStbrMenuWindLDRMode = new DevComponents.DotNetBar.ButtonItem();
            this.btnStbrMenuMonitorNotation = new DevComponents.DotNetBar.ButtonItem();
            this.btnStbrMenuRunStopStatus = new DevComponents.DotNetBar.ButtonItem();
            this.btnStbrMenuTimerCounterChange = new DevComponents.DotNetBar.ButtonItem();
            this.btnStbrMenuPLCGeneralError = new DevComponents.DotNetBar.ButtonItem();
            this.btnStbrMenuPLCLEDs = new DevComponents.DotNetBar.ButtonItem();
            this.btnStbMenuForceIO = new DevComponents.DotNetBar.ButtonItem();
            this.btnStbrMenuRungPosition = new DevComponents.DotNetBar.ButtonItem();
            this.btnStbrMenuLinePosition = new DevComponents.DotNetBar.ButtonItem();
            this.btnStbrMenuColumnPosition = new DevComponents.DotNetBar.ButtonItem();
            this.btnStbrMenuProgramSize = new DevComponents.DotNetBar.ButtonItem();
            this.btnStbMenuSetPageBoundryDisplay = new DevComponents.DotNetBar.ButtonItem();
            this.btnStbrMenuZoom = new DevComponents.DotNetBar.ButtonItem();
            this.btnStbrMenuZoomSlider = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer61 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem19 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem24 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer60 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem25 = new DevComponents.DotNetBar.LabelItem();
            this.mainContextMenu = new DevComponents.DotNetBar.ContextMenuBar();
            this.btnMainContextMenu = new DevComponents.DotNetBar.ButtonItem();
            this.monitoringContextMenu = new DevComponents.DotNetBar.ContextMenuBar();
            this.btnMonitoringContextMenu = new DevComponents.DotNetBar.ButtonItem();
            this.mainBarManager = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.dockSite4 = new DevComponents.DotNetBar.DockSite();
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.infoWindow = new InfoWindow();
            this.dockInfoWindow = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSite1 = new DevComponents.DotNetBar.DockSite();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer8 = new DevComponents.DotNetBar.PanelDockContainer();
            this.propertyWindow = new WindLDR.GlobalPropertySheetManager.UserControls.PropertyGridWindow();
            this.projectWindow = new WINDLDR.ProjectWindow();
            this.toolboxWindow = new WINDLDR.ToolboxWindow();
            this.userDefinedMacroSheet = new WINDLDR.UserDefinedMacroSheet();
            this.dockProjectWindow = new DevComponents.DotNetBar.DockContainerItem();
            this.dockToolBoxWindow = new DevComponents.DotNetBar.DockContainerItem();
            this.dockPropertyEditor = new DevComponents.DotNetBar.DockContainerItem();
            this.dockUserDefinedMacroSheet = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.bar2 = new DevComponents.DotNetBar.Bar();
            this.tagCommentEditorWindow = new WINDLDR.TagCommentEditorWindow();
            this.dockTagCommentEditor = new DevComponents.DotNetBar.DockContainerItem();
            this.bar4 = new DevComponents.DotNetBar.Bar();
            this.crossReferenceWindow = new WINDLDR.CrossReferenceWindow();
            this.dockCrossReferenceWindow = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSite8 = new DevComponents.DotNetBar.DockSite();
            this.dockSite5 = new DevComponents.DotNetBar.DockSite();
            this.dockSite6 = new DevComponents.DotNetBar.DockSite();
            this.dockSite7 = new DevComponents.DotNetBar.DockSite();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            this.panelDockContainer1 = new DevComponents.DotNetBar.PanelDockContainer();
            this.dockContainerGrid = new DevComponents.DotNetBar.DockContainerItem();
            this.panelDockContainer9 = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelDockContainer5 = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelDockContainer2 = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelDockContainer3 = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelDockContainer6 = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelDockContainer7 = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelDockContainer4 = new DevComponents.DotNetBar.PanelDockContainer();
            this.wnvPartLibrary1 = new WindOINV3.Controls.WNVPartLibrary();
            this.panelDockContainerScreenDiagram = new DevComponents.DotNetBar.PanelDockContainer();
            this.wnvScreenDiagram1 = new WindOINV3.Controls.WNVScreenDiagram();
            this.wnvToolBox1 = new WindOINV3.Controls.WNVToolBox();
            this.wnvObjectList1 = new WindOINV3.Controls.WNVObjectList();
            this.dockContainerPartList = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerProjectWindow = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerScreenList = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerScreenDiagram = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerToolBox = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerObjectList = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerInfoWindow = new DevComponents.DotNetBar.DockContainerItem();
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
            this.mainWNVStatusBar = new DevComponents.DotNetBar.Bar();
            this.btnWNVStbrMode = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVStbrOIType = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVStbrHostIFDriver = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVStbrHostIFDriver1 = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVStbrHostIFDriver2 = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVStbrHostIFDriver3 = new DevComponents.DotNetBar.ButtonItem();
            this.itmCntrWNVStbrDataSize = new DevComponents.DotNetBar.ItemContainer();
            this.prgBrItmWNVStbrDataSize = new DevComponents.DotNetBar.ProgressBarItem();
            this.btnWNVStbrPositionX = new DevComponents.DotNetBar.ButtonItem();
            this.lblWNVStbrPositionCommaSeparator = new DevComponents.DotNetBar.LabelItem();
            this.btnWNVStbrPositionY = new DevComponents.DotNetBar.ButtonItem();
            this.cmbBxItmWNVStbrTextGroup = new DevComponents.DotNetBar.ComboBoxItem();
            this.cmbBxItmWNVStbrActiveUser = new DevComponents.DotNetBar.ComboBoxItem();
            this.btnWNVStbrSnapToGrid = new DevComponents.DotNetBar.ButtonItem();
            this.btnGridSettings = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVStbrPreview = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVStbrZoom = new DevComponents.DotNetBar.ButtonItem();
            this.btnWNVStbrZoomSlider = new DevComponents.DotNetBar.SliderItem();
            this.btnStatusBarWNVMainPopup = new DevComponents.DotNetBar.ButtonItem();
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
            this.bar5 = new DevComponents.DotNetBar.Bar();
            this.wnvBar = new DevComponents.DotNetBar.Bar();
            this.wnvPartListBar = new DevComponents.DotNetBar.Bar();
            this.nv3InfoWindow = new InfoWindow();
            this.TagEditorPanelDockContainer = new DevComponents.DotNetBar.PanelDockContainer();
            this.wnvProjectWindow1 = new WindOINV3.Controls.WNVProjectWindow();
            this.wnvScreenList1 = new WindOINV3.Controls.WNVScreenList();
            this.panelDockContainerCompareProject = new DevComponents.DotNetBar.PanelDockContainer();
            this.wnvCompareProjects = new WindOINV3.Controls.WNVCompareProjects();
            this.searchPanelDockContainer = new DevComponents.DotNetBar.PanelDockContainer();
            this.wnvSearchWindow = new WindOINV3.Controls.WNVSearchWindow();
            this.dockContainerCompareProject = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerSearch = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSite9 = new DevComponents.DotNetBar.DockSite();
            this.wnvStatusBarContextMenu = new DevComponents.DotNetBar.ContextMenuBar();
            this.tabStrip1 = new DevComponents.DotNetBar.TabStrip();
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.projectWindowImageList = new System.Windows.Forms.ImageList(this.components);
            this.tabStripExtender1 = new WindLDR.UserControls.TabStripExtender();
            this.ribbonMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainStatusbar)).BeginInit();
            this.mainStatusbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusbarContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monitoringContextMenu)).BeginInit();
            this.dockSite4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.bar3.SuspendLayout();
            this.dockSite1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.bar1.SuspendLayout();
            this.panelDockContainer8.SuspendLayout();
            this.dockSite2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).BeginInit();
            this.bar2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar4)).BeginInit();
            this.bar4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainWNVStatusBar)).BeginInit();
            this.dockSite9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wnvBar)).BeginInit();
            this.wnvBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wnvPartListBar)).BeginInit();
            this.wnvPartListBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar5)).BeginInit();
            this.bar5.SuspendLayout();
            this.TagEditorPanelDockContainer.SuspendLayout();
            this.panelDockContainerCompareProject.SuspendLayout();
            this.searchPanelDockContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wnvStatusBarContextMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // mdiClient1
            // 
            this.mdiClient1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdiClient1.Location = new System.Drawing.Point(168, 142);
            this.mdiClient1.Name = "mdiClient1";
            this.mdiClient1.Size = new System.Drawing.Size(454, 229);
            this.mdiClient1.TabIndex = 0;
            this.mdiClient1.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.MdiClientControlAddRemove);
            this.mdiClient1.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.MdiClientControlAddRemove);
            // 
            // ribbonTabItemGroup1
            // 
            this.ribbonTabItemGroup1.Color = DevComponents.DotNetBar.eRibbonTabGroupColor.Pink;
            this.ribbonTabItemGroup1.GroupTitle = "Tab Group";
            this.ribbonTabItemGroup1.Name = "ribbonTabItemGroup1";
            this.ribbonTabItemGroup1.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(158)))), ((int)(((byte)(159)))));
            this.ribbonTabItemGroup1.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(225)))), ((int)(((byte)(226)))));
            this.ribbonTabItemGroup1.Style.BackColorGradientAngle = 90;
            this.ribbonTabItemGroup1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup1.Style.BorderBottomWidth = 1;
            this.ribbonTabItemGroup1.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(58)))), ((int)(((byte)(59)))));
            this.ribbonTabItemGroup1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup1.Style.BorderLeftWidth = 1;
            this.ribbonTabItemGroup1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup1.Style.BorderRightWidth = 1;
            this.ribbonTabItemGroup1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup1.Style.BorderTopWidth = 1;
            this.ribbonTabItemGroup1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonTabItemGroup1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.ribbonTabItemGroup1.Style.TextColor = System.Drawing.Color.Black;
            this.ribbonTabItemGroup1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // ribbonTabItemGroup2
            // 
            this.ribbonTabItemGroup2.Color = DevComponents.DotNetBar.eRibbonTabGroupColor.Pink;
            this.ribbonTabItemGroup2.GroupTitle = "Tab Group";
            this.ribbonTabItemGroup2.Name = "ribbonTabItemGroup2";
            this.ribbonTabItemGroup2.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(158)))), ((int)(((byte)(159)))));
            this.ribbonTabItemGroup2.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(225)))), ((int)(((byte)(226)))));
            this.ribbonTabItemGroup2.Style.BackColorGradientAngle = 90;
            this.ribbonTabItemGroup2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup2.Style.BorderBottomWidth = 1;
            this.ribbonTabItemGroup2.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(58)))), ((int)(((byte)(59)))));
            this.ribbonTabItemGroup2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup2.Style.BorderLeftWidth = 1;
            this.ribbonTabItemGroup2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup2.Style.BorderRightWidth = 1;
            this.ribbonTabItemGroup2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup2.Style.BorderTopWidth = 1;
            this.ribbonTabItemGroup2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonTabItemGroup2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.ribbonTabItemGroup2.Style.TextColor = System.Drawing.Color.Black;
            this.ribbonTabItemGroup2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // ribbonMain
            // 
            this.ribbonMain.AutoSize = true;
            this.ribbonMain.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.ribbonMain.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonMain.CaptionVisible = true;
            // Each mode's ribbon holds its own tabs, panels and help menu (the panel screen editor's form had only
            // the WNV ones, the ladder program's only its own).
            if (!WindOINV3.WNVManager.Default.IsWNV4)
            {
            this.ribbonMain.Controls.Add(this.ribPanelConfiguration);
            this.ribbonMain.Controls.Add(this.ribPanelHome);
            this.ribbonMain.Controls.Add(this.ribPanelView);
            this.ribbonMain.Controls.Add(this.ribPanelOnline);
            }
            else
            {
            this.ribbonMain.Controls.Add(this.ribbonPanelWNVHome);
            this.ribbonMain.Controls.Add(this.ribbonPanelWNVFormat);
            this.ribbonMain.Controls.Add(this.ribbonPanelWNVView);
            this.ribbonMain.Controls.Add(this.ribbonPanelWNVOnline);
            this.ribbonMain.Controls.Add(this.ribbonPanelWNVConfiguration);
            this.ribbonMain.Controls.Add(this.ribbonPanelOtherthanRibbon);
            }
            this.ribbonMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonMain.Font = new System.Drawing.Font("Tahoma", 8.25F);
            if (!WindOINV3.WNVManager.Default.IsWNV4)
            {
            this.ribbonMain.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ribtabHome,
            this.ribtabConfiguration,
            this.ribtabOnline,
            this.ribtabView,
            this.btnChangeStyle,
            this.btnWindLDRHelpMain});
            }
            else
            {
            this.ribbonMain.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ribTabWNVHome,this.ribTabWNVConfiguration,this.ribTabWNVOnline,this.ribTabWNVView,
            this.ribTabFormat,this.ribTabOtherthanRibbon,this.btnWNVHelpMain});
            }
            this.ribbonMain.KeyTipsFont = new System.Drawing.Font("Tahoma", 6.75F);
            this.ribbonMain.Location = new System.Drawing.Point(5, 1);
            this.ribbonMain.MdiSystemItemVisible = false;
            this.ribbonMain.Name = "ribbonMain";
            this.ribbonMain.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            // 
            // 
            // 
            this.ribbonMain.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonFile,
            this.btnUndo,
            this.btnRedo,
            this.qatRibbonMain});
            this.ribbonMain.Size = new System.Drawing.Size(1298, 120);
            this.ribbonMain.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            // 
            // 
            // 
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
            this.ribbonMain.BeforeAddItemToQuickAccessToolbar += new DevComponents.DotNetBar.CustomizeMenuPopupEventHandler(this.ribbonMain_BeforeAddItemToQuickAccessToolbar);
            this.ribbonMain.BeforeRemoveItemFromQuickAccessToolbar += new DevComponents.DotNetBar.CustomizeMenuPopupEventHandler(this.RibbonMain_BeforeRemoveItemFromQuickAccessToolbar);
            this.ribbonMain.BeforeQatCustomizeDialog += new DevComponents.DotNetBar.QatCustomizeDialogEventHandler(this.ribbonMain_BeforeQatCustomizeDialog);
            this.ribbonMain.AfterRibbonPanelPopupClose += new System.EventHandler(this.ribbonMain_AfterRibbonPanelPopupClose);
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
            // ribPanelConfiguration
            // 
            this.ribPanelConfiguration.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.ribPanelConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribPanelConfiguration.Location = new System.Drawing.Point(0, 57);
            this.ribPanelConfiguration.Name = "ribPanelConfiguration";
            this.ribPanelConfiguration.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribPanelConfiguration.Size = new System.Drawing.Size(1330, 71);
            // 
            // 
            // 
            this.ribPanelConfiguration.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribPanelConfiguration.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribPanelConfiguration.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribPanelConfiguration.TabIndex = 8;
            this.ribPanelConfiguration.Visible = false;
            // 
            // ribPanelHome
            // 
            this.ribPanelHome.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.ribPanelHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribPanelHome.Location = new System.Drawing.Point(0, 53);
            this.ribPanelHome.Name = "ribPanelHome";
            this.ribPanelHome.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribPanelHome.Size = new System.Drawing.Size(1330, 66);
            // 
            // 
            // 
            this.ribPanelHome.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribPanelHome.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribPanelHome.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribPanelHome.TabIndex = 6;
            this.ribPanelHome.Visible = false;
            // 
            // ribPanelView
            // 
            this.ribPanelView.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.ribPanelView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribPanelView.Location = new System.Drawing.Point(0, 53);
            this.ribPanelView.Name = "ribPanelView";
            this.ribPanelView.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribPanelView.Size = new System.Drawing.Size(1330, 66);
            // 
            // 
            // 
            this.ribPanelView.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribPanelView.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribPanelView.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribPanelView.TabIndex = 7;
            this.ribPanelView.Visible = false;
            // 
            // ribPanelOnline
            // 
            this.ribPanelOnline.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.ribPanelOnline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribPanelOnline.Location = new System.Drawing.Point(0, 53);
            this.ribPanelOnline.Name = "ribPanelOnline";
            this.ribPanelOnline.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribPanelOnline.Size = new System.Drawing.Size(994, 66);
            // 
            // 
            // 
            this.ribPanelOnline.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribPanelOnline.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribPanelOnline.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribPanelOnline.TabIndex = 9;
            this.ribPanelOnline.Visible = false;
            // 
            // ribtabHome
            // 
            this.ribtabHome.KeyTips = "H";
            this.ribtabHome.Name = "ribtabHome";
            this.ribtabHome.Panel = this.ribPanelHome;
            this.ribtabHome.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(8, 2, 5, 2);
            this.ribtabHome.Tag = "TXT=HOME_0;";
            this.ribtabHome.Text = "Home";
            // 
            // ribtabConfiguration
            // 
            this.ribtabConfiguration.KeyTips = "C";
            this.ribtabConfiguration.Name = "ribtabConfiguration";
            this.ribtabConfiguration.Panel = this.ribPanelConfiguration;
            this.ribtabConfiguration.Tag = "TXT=CONFIGURATION_0;";
            this.ribtabConfiguration.Text = "Configuration";
            // 
            // ribtabOnline
            // 
            this.ribtabOnline.KeyTips = "O";
            this.ribtabOnline.Name = "ribtabOnline";
            this.ribtabOnline.Panel = this.ribPanelOnline;
            this.ribtabOnline.Tag = "TXT=ONLINE_1;";
            this.ribtabOnline.Text = "Online";
            // 
            // ribtabView
            // 
            this.ribtabView.KeyTips = "V";
            this.ribtabView.Name = "ribtabView";
            this.ribtabView.Panel = this.ribPanelView;
            this.ribtabView.Tag = "TXT=VIEW_0;";
            this.ribtabView.Text = "View";

            // 
            // btnChangeStyle
            // 
            this.btnChangeStyle.AutoExpandOnClick = true;
            this.btnChangeStyle.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnChangeStyle.Name = "btnChangeStyle";
            this.btnChangeStyle.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnStyleOffice2007Blue,
            this.btnStyleOffice2007Black,
            this.btnStyleOffice2007Silver,
            this.btnStyleCustom});
            this.btnChangeStyle.Text = "Style";
            this.btnChangeStyle.Visible = false;
            // 
            // btnStyleOffice2007Blue
            // 
            this.btnStyleOffice2007Blue.Name = "btnStyleOffice2007Blue";
            this.btnStyleOffice2007Blue.OptionGroup = "style";
            this.btnStyleOffice2007Blue.Text = "Office 2007 <font color=\"Blue\"><b>Blue</b></font>";
            // 
            // btnStyleOffice2007Black
            // 
            this.btnStyleOffice2007Black.Checked = true;
            this.btnStyleOffice2007Black.Name = "btnStyleOffice2007Black";
            this.btnStyleOffice2007Black.OptionGroup = "style";
            this.btnStyleOffice2007Black.Text = "Office 2007 <font color=\"black\"><b>Black</b></font>";
            // 
            // btnStyleOffice2007Silver
            // 
            this.btnStyleOffice2007Silver.Name = "btnStyleOffice2007Silver";
            this.btnStyleOffice2007Silver.OptionGroup = "style";
            this.btnStyleOffice2007Silver.Text = "Office 2007 <font color=\"Silver\"><b>Silver</b></font>";
            // 
            // btnStyleCustom
            // 
            this.btnStyleCustom.BeginGroup = true;
            this.btnStyleCustom.Name = "btnStyleCustom";
            this.btnStyleCustom.Text = "Custom scheme";
            this.btnStyleCustom.Tooltip = "Custom color scheme is created based on currently selected color table. Try selec" +
                "ting Silver or Blue color table and then creating custom color scheme.";
            // 
            // btnWindLDRHelpMain
            // 
            this.btnWindLDRHelpMain.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnWindLDRHelpMain.Image = global::WINDLDR.Properties.Resources.Help16;
            this.btnWindLDRHelpMain.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnWindLDRHelpMain.Name = "btnWindLDRHelpMain";
            this.btnWindLDRHelpMain.SplitButton = true;
            this.btnWindLDRHelpMain.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnWindLDRHelp,
            this.btnShortcuts,
            this.btnUSBDriverInstall,
            this.btnPLCHelp,
            this.btnUpgradedNewFunctionsList,
            this.btnOperandAllocationNumbers,
            this.btnSpecialInternalRelays,
            this.btnSpecialDataRegisters,
            this.btnDataLinkCommunicationOperands,
            this.btnAnalogModuleOperands,
            this.btnASInterfaceOperands,
            this.btnFunctionAreaSettings,
            this.btnBasicInstructionsOverview,
            this.btnAdvancedInstructionsOverview,
            this.btnMacroInstructionsOverview,
            this.btnFBDOverview,
            this.btnWebsites,
            this.btnReadme,
            this.btnRevHist,
            this.btnVerInfo,
            this.btnSoftReg,
            this.btnDownloadCenter,
            this.btnContactUS,
            this.btnUpdateSetting,
            this.btnCheckUpdates,
            this.btnAboutWindLDR});
            this.btnWindLDRHelpMain.Click += new System.EventHandler(this.btnWindLDRHelp_Click);
            // 
            // btnWindLDRHelp
            // 
            this.btnWindLDRHelp.Image = global::WINDLDR.Properties.Resources.Help16;
            this.btnWindLDRHelp.Name = "btnWindLDRHelp";
            this.btnWindLDRHelp.Tag = "TXT=WINDLDR_HELP_0;";
            this.btnWindLDRHelp.Text = "&WindLDR Help";
            this.btnWindLDRHelp.Click += new System.EventHandler(this.btnWindLDRHelp_Click);
            //
            // btnShortcuts
            //
            this.btnShortcuts.Name = "btnShortcuts";
            this.btnShortcuts.Tag = "TXT=SHORTCUTS_0;";
            this.btnShortcuts.Text = "S&hortcuts";
            this.btnShortcuts.Click += new System.EventHandler(this.btnHelpShortcuts_Click);
            // 
            // btnUSBDriverInstall
            // 
            this.btnUSBDriverInstall.Name = "btnUSBDriverInstall";
            this.btnUSBDriverInstall.Tag = "TXT=HELP_MENU_INSTALL_USB_DRIVER_0";
            this.btnUSBDriverInstall.Text = "How &to install USB driver";
            this.btnUSBDriverInstall.Click += new System.EventHandler(this.btnUSBDriverInstall_Click);
            //
            // btnPLCHelp
            // 
            this.btnPLCHelp.BeginGroup = true;
            this.btnPLCHelp.Name = "btnPLCHelp";
            this.btnPLCHelp.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnFC6AMicrosmart,
            this.btnFT2ASmartAXIS,
            this.btnLadderProgramingManual,
            this.btnNetworkUsersManual,
            this.btnFC6AMicrosmartComm,
            this.btnFC6AMicrosmartPIDModule,
            this.btnFT1A,
            this.btnFT1ATouch,
            this.btnFT1ALad,
            this.btnFT1AFbd,
            this.btnFC5AWeb,
            this.btnFC5A,
            this.btnFC4A,
            this.btnOpenNetController,
            this.btnFT1JSmartAXIS});
            this.btnPLCHelp.Tag = "TXT=PLC_HELP_0;";
            this.btnPLCHelp.Text = "&PLC Help";
            // 
            // btnFC6AMicrosmart
            // 
            this.btnFC6AMicrosmart.Image = ((System.Drawing.Image)(resources.GetObject("btnFC6AMicrosmart.Image")));
            this.btnFC6AMicrosmart.Name = "btnFC6AMicrosmart";
            this.btnFC6AMicrosmart.Tag = "TXT=HELP_PLC_FC6A_MICROSMART;";
            this.btnFC6AMicrosmart.Text = "Fc&amp;6A MicroSmart ";
            this.btnFC6AMicrosmart.Click += new System.EventHandler(this.btnFC6AMicrosmart_Click);
            // 
            // btnFT2ASmartAXIS
            // 
            this.btnFT2ASmartAXIS.Image = ((System.Drawing.Image)(resources.GetObject("btnFT2ASmartAXIS.Image")));
            this.btnFT2ASmartAXIS.Name = "btnFT2ASmartAXIS";
            this.btnFT2ASmartAXIS.Tag = "TXT=HELP_PLC_FT2A;";
            this.btnFT2ASmartAXIS.Text = "FT&amp;2A SmartAXIS ";
            this.btnFT2ASmartAXIS.Click += new System.EventHandler(this.btnFT2ASmartAXIS_Click);
            // 
            // btnFT1JSmartAXIS
            // 
            this.btnFT1JSmartAXIS.Image = ((System.Drawing.Image)(resources.GetObject("btnFT1JSmartAXIS.Image")));
            this.btnFT1JSmartAXIS.Name = "btnFT1JSmartAXIS";
            this.btnFT1JSmartAXIS.Tag = "TXT=HELP_PLC_FT1J;";
            this.btnFT1JSmartAXIS.Text = "FT&amp;1J SmartAXIS ";
            this.btnFT1JSmartAXIS.Click += new System.EventHandler(this.btnFT1JSmartAXIS_Click);
            // 
            // btnLadderProgramingManual
            // 
            this.btnLadderProgramingManual.Image = ((System.Drawing.Image)(resources.GetObject("btnLadderProgramingManual.Image")));
            this.btnLadderProgramingManual.Name = "btnLadderProgramingManual";
            this.btnLadderProgramingManual.Tag = "TXT=HELP_PLC_LAD;";
            this.btnLadderProgramingManual.Text = "L&amp;adder Programming Manual";
            this.btnLadderProgramingManual.Click += new System.EventHandler(this.btnLadderProgramingManual_Click);
            // 
            // btnNetworkUsersManual
            // 
            this.btnNetworkUsersManual.Image = ((System.Drawing.Image)(resources.GetObject("btnNetworkUsersManual.Image")));
            this.btnNetworkUsersManual.Name = "btnNetworkUsersManual";
            this.btnNetworkUsersManual.Tag = "TXT=HELP_PLC_NETWORK_USERS_PDF;";
            this.btnNetworkUsersManual.Text = "&amp;Network User\'s Manual";
            this.btnNetworkUsersManual.Click += new System.EventHandler(this.btnNetowrkUsersManual_Click);
            // 
            // btnFC6AMicrosmartComm
            // 
            this.btnFC6AMicrosmartComm.Image = ((System.Drawing.Image)(resources.GetObject("btnFC6AMicrosmartComm.Image")));
            this.btnFC6AMicrosmartComm.Name = "btnFC6AMicrosmartComm";
            this.btnFC6AMicrosmartComm.Tag = "TXT=HELP_PLC_FC6A_MICROSMART_COMM;";
            this.btnFC6AMicrosmartComm.Text = "FC6A MicroSmart &amp;Communication";
            this.btnFC6AMicrosmartComm.Click += new System.EventHandler(this.btnFC6AMicrosmartComm_Click);
            // 
            // btnFC6AMicrosmartPIDModule
            // 
            this.btnFC6AMicrosmartPIDModule.Image = ((System.Drawing.Image)(resources.GetObject("btnFC6AMicrosmartPIDModule.Image")));
            this.btnFC6AMicrosmartPIDModule.Name = "btnFC6AMicrosmartPIDModule";
            this.btnFC6AMicrosmartPIDModule.Tag = "TXT=HELP_PLC_FC6A_MICROSMART_PID_MODULE;";
            this.btnFC6AMicrosmartPIDModule.Text = "FC6A MicroSmart &amp;PID Module";
            this.btnFC6AMicrosmartPIDModule.Click += new System.EventHandler(this.btnFC6AMicrosmartPIDModule_Click);
            // 
            // btnFT1A
            // 
            this.btnFT1A.Image = ((System.Drawing.Image)(resources.GetObject("btnFT1A.Image")));
            this.btnFT1A.Name = "btnFT1A";
            this.btnFT1A.Tag = "TXT=HELP_PLC_FT1A;";
            this.btnFT1A.Text = "F&T1A";
            this.btnFT1A.Click += new System.EventHandler(this.btnHelpFT1A_Click);
            //
            // btnFT1ATouch
            //
            this.btnFT1ATouch.Image = ((System.Drawing.Image)(resources.GetObject("btnFT1ATouch.Image")));
            this.btnFT1ATouch.Name = "btnFT1ATouch";
            this.btnFT1ATouch.Tag = "TXT=HELP_PLC_FT1A_TOUCH;";
            this.btnFT1ATouch.Text = "F&T1A Touch";
            this.btnFT1ATouch.Click += new System.EventHandler(this.btnHelpFT1ATouch_Click);
            // 
            // btnFT1ALad
            //
            this.btnFT1ALad.Image = ((System.Drawing.Image)(resources.GetObject("btnFT1ALad.Image")));
            this.btnFT1ALad.Name = "btnFT1ALad";
            this.btnFT1ALad.Tag = "TXT=HELP_PLC_FT1A_LAD;";
            this.btnFT1ALad.Text = "FT1A &Ladder";
            this.btnFT1ALad.Click += new System.EventHandler(this.btnHelpFT1ALad_Click);
            // 
            // btnFT1AFbd
            //
            this.btnFT1AFbd.Image = ((System.Drawing.Image)(resources.GetObject("btnFT1AFbd.Image")));
            this.btnFT1AFbd.Name = "btnFT1AFbd";
            this.btnFT1AFbd.Tag = "TXT=HELP_PLC_FT1A_FBD;";
            this.btnFT1AFbd.Text = "FT1A &FBD";
            this.btnFT1AFbd.Click += new System.EventHandler(this.btnHelpFT1AFbd_Click);
            // 
            // btnFC5AWeb
            //
            this.btnFC5AWeb.Image = ((System.Drawing.Image)(resources.GetObject("btnFC5AWeb.Image")));
            this.btnFC5AWeb.Name = "btnFC5AWeb";
            this.btnFC5AWeb.Tag = "TXT=HELP_PLC_FC5A_WEB;";
            this.btnFC5AWeb.Text = "FC5A&Web";
            this.btnFC5AWeb.Click += new System.EventHandler(this.btnHelpFC5AWeb_Click);
            // 
            // btnFC5A
            //
            this.btnFC5A.Image = ((System.Drawing.Image)(resources.GetObject("btnFC5A.Image")));
            this.btnFC5A.Name = "btnFC5A";
            this.btnFC5A.Tag = "TXT=HELP_PLC_FC5A;";
            this.btnFC5A.Text = "FC&5A";
            this.btnFC5A.Click += new System.EventHandler(this.btnHelpFC5A_Click);
            // 
            // btnFC4A
            //
            this.btnFC4A.Image = ((System.Drawing.Image)(resources.GetObject("btnFC4A.Image")));
            this.btnFC4A.Name = "btnFC4A";
            this.btnFC4A.Tag = "TXT=HELP_PLC_FC4A;";
            this.btnFC4A.Text = "FC&4A";
            this.btnFC4A.Click += new System.EventHandler(this.btnHelpFC4A_Click);
            //
            // btnOpenNetController
            //
            this.btnOpenNetController.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenNetController.Image")));
            this.btnOpenNetController.Name = "btnOpenNetController";
            this.btnOpenNetController.Tag = "TXT=HELP_OPENNET_CONTROLLER;";
            this.btnOpenNetController.Text = "&OpenNet Controller";
            this.btnOpenNetController.Click += new System.EventHandler(this.btnHelpOpenNetController_Click);
            // 
            // btnUpgradedNewFunctionsList
            // 
            this.btnUpgradedNewFunctionsList.Name = "btnUpgradedNewFunctionsList";
            this.btnUpgradedNewFunctionsList.Tag = "TXT=UPGRADED_N_NEW_FUNCTIONS_LIST_0;";
            this.btnUpgradedNewFunctionsList.Text = "&Upgraded and New Functions List";
            this.btnUpgradedNewFunctionsList.Click += new System.EventHandler(this.btnHelpUpgradedNewFunctionsList_Click);
            // 
            // btnOperandAllocationNumbers
            // 
            this.btnOperandAllocationNumbers.Name = "btnOperandAllocationNumbers";
            this.btnOperandAllocationNumbers.Tag = "TXT=OPERAND_ALLOCATION_NUMBERS_0;";
            this.btnOperandAllocationNumbers.Text = "Operand Allocation &Numbers";
            this.btnOperandAllocationNumbers.Click += new System.EventHandler(this.btnHelpOperandAllocationNumbers_Click);
            // 
            // btnSpecialInternalRelays
            // 
            this.btnSpecialInternalRelays.Name = "btnSpecialInternalRelays";
            this.btnSpecialInternalRelays.Tag = "TXT=SPECIAL_INTERNAL_RELAYS_0;";
            this.btnSpecialInternalRelays.Text = "Special &Internal Relays";
            this.btnSpecialInternalRelays.Click += new System.EventHandler(this.btnHelpSpecialInternalRelays_Click);
            // 
            // btnSpecialDataRegisters
            // 
            this.btnSpecialDataRegisters.Name = "btnSpecialDataRegisters";
            this.btnSpecialDataRegisters.Tag = "TXT=SPECIAL_DATA_REGISTERS_0;";
            this.btnSpecialDataRegisters.Text = "Special &Data Registers";
            this.btnSpecialDataRegisters.Click += new System.EventHandler(this.btnHelpSpecialDataRegisters_Click);
            // 
            // btnDataLinkCommunicationOperands
            // 
            this.btnDataLinkCommunicationOperands.Name = "btnDataLinkCommunicationOperands";
            this.btnDataLinkCommunicationOperands.Tag = "TXT=DATA_LINK_COMM_OPERANDS_0;";
            this.btnDataLinkCommunicationOperands.Text = "Data &Link Communication Operands";
            this.btnDataLinkCommunicationOperands.Click += new System.EventHandler(this.btnHelpDataLinkCommunicationOperands_Click);
            // 
            // btnAnalogModuleOperands
            // 
            this.btnAnalogModuleOperands.Name = "btnAnalogModuleOperands";
            this.btnAnalogModuleOperands.Tag = "TXT=ANALOG_MODULE_OPERANDS_0;";
            this.btnAnalogModuleOperands.Text = "Analog Module &Operands";
            this.btnAnalogModuleOperands.Click += new System.EventHandler(this.btnAnalogModuleOperands_Click);
            // 
            // btnASInterfaceOperands
            // 
            this.btnASInterfaceOperands.Name = "btnASInterfaceOperands";
            this.btnASInterfaceOperands.Tag = "TXT=AS_INTERFACE_OPERANDS_0;";
            this.btnASInterfaceOperands.Text = "A&S-Interface Operands";
            this.btnASInterfaceOperands.Click += new System.EventHandler(this.btnHelpASInterfaceOperands_Click);
            // 
            // btnFunctionAreaSettings
            // 
            this.btnFunctionAreaSettings.Name = "btnFunctionAreaSettings";
            this.btnFunctionAreaSettings.Tag = "TXT=FUNCTION_AREA_SETTINGS_0;";
            this.btnFunctionAreaSettings.Text = "&Function Area Settings";
            this.btnFunctionAreaSettings.Click += new System.EventHandler(this.btnHelpFunctionAreaSettings_Click);
            // 
            // btnBasicInstructionsOverview
            // 
            this.btnBasicInstructionsOverview.Name = "btnBasicInstructionsOverview";
            this.btnBasicInstructionsOverview.Tag = "TXT=BASIC_INSTRUCTIONS_OVERVIEW_0;";
            this.btnBasicInstructionsOverview.Text = "&Basic Instructions Overview";
            this.btnBasicInstructionsOverview.Click += new System.EventHandler(this.btnHelpBasicInstructionsOverview_Click);
            // 
            // btnAdvancedInstructionsOverview
            // 
            this.btnAdvancedInstructionsOverview.Name = "btnAdvancedInstructionsOverview";
            this.btnAdvancedInstructionsOverview.Tag = "TXT=ADVANCED_INSTRUCTIONS_OVERVIEW_0;";
            this.btnAdvancedInstructionsOverview.Text = "Ad&vanced Instructions Overview";
            this.btnAdvancedInstructionsOverview.Click += new System.EventHandler(this.btnHelpAdvancedInstructionsOverview_Click);
            // 
            // btnMacroInstructionsOverview
            // 
            this.btnMacroInstructionsOverview.Name = "btnMacroInstructionsOverview";
            this.btnMacroInstructionsOverview.Tag = "TXT=MACRO_INSTRUCTIONS_OVERVIEW_0;";
            this.btnMacroInstructionsOverview.Text = "&Macro Instructions Overview";
            this.btnMacroInstructionsOverview.Click += new System.EventHandler(this.btnHelpMacroInstructionsOverview_Click);
            // 
            // btnFBDOverview
            // 
            this.btnFBDOverview.Name = "btnFBDOverview";
            this.btnFBDOverview.Tag = "TXT=FUNCTION_BLOCKS_OVERVIEW_0;";
            this.btnFBDOverview.Text = "Function &Blocks Overview";
            this.btnFBDOverview.Click += new System.EventHandler(this.btnFBDOverview_Click);
            //
            // btnWebsites
            //
            this.btnWebsites.BeginGroup = true;
            this.btnWebsites.Name = "btnWebsites";
            this.btnWebsites.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnWindLDRUpdateWebsite,
            this.btnTALVINIASmartWebsite,
            this.btnTALVINIACorporationWebsite});
            this.btnWebsites.Text = "Websites";
            this.btnWebsites.Visible = false;
            // 
            // btnWindLDRUpdateWebsite
            // 
            this.btnWindLDRUpdateWebsite.Name = "btnWindLDRUpdateWebsite";
            this.btnWindLDRUpdateWebsite.Text = "WindLDR Update Website";
            this.btnWindLDRUpdateWebsite.Click += new System.EventHandler(this.btnHelpWindLDRUpdateWebsite_Click);
            // 
            // btnTALVINIASmartWebsite
            // 
            this.btnTALVINIASmartWebsite.Name = "btnTALVINIASmartWebsite";
            this.btnTALVINIASmartWebsite.Text = "TALVINIA Smart Website";
            this.btnTALVINIASmartWebsite.Click += new System.EventHandler(this.btnHelpTALVINIASmartWebsite_Click);
            // 
            // btnTALVINIACorporationWebsite
            // 
            this.btnTALVINIACorporationWebsite.Name = "btnTALVINIACorporationWebsite";
            this.btnTALVINIACorporationWebsite.Text = "TALVINIA Corporation Website";
            this.btnTALVINIACorporationWebsite.Click += new System.EventHandler(this.btnHelpTALVINIACorporationWebsite_Click);
            // 
            // btnReadme
            // 
            this.btnReadme.BeginGroup = true;
            this.btnReadme.Name = "btnReadme";
            this.btnReadme.Tag = "TXT=HELP_MENU_README_0";
            this.btnReadme.Text = "Read&me";
            this.btnReadme.Click += new System.EventHandler(this.btnReadme_Click);
            // 
            // btnRevHist
            // 
            this.btnRevHist.Name = "btnRevHist";
            this.btnRevHist.Tag = "TXT=HELP_MENU_REVISION_HISTORY_0";
            this.btnRevHist.Text = "Rev&ision History";
            this.btnRevHist.Click += new System.EventHandler(this.btnRevHist_Click);
            // 
            // btnVerInfo
            // 
            this.btnVerInfo.Name = "btnVerInfo";
            this.btnVerInfo.Tag = "TXT=HELP_MENU_VERSION_INFORMATIONS_0";
            this.btnVerInfo.Text = "&Version Informations";
            this.btnVerInfo.Click += new System.EventHandler(this.btnVerInfo_Click);
            // 
            // btnSoftReg
            // 
            this.btnSoftReg.BeginGroup = true;
            this.btnSoftReg.Name = "btnSoftReg";
            this.btnSoftReg.Tag = "TXT=HELP_MENU_SOFTWARE_REGISTRATION_0";
            this.btnSoftReg.Text = "&Software Registration";
            this.btnSoftReg.Click += new System.EventHandler(this.btnSoftReg_Click);
            // 
            // btnDownloadCenter
            // 
            this.btnDownloadCenter.Name = "btnDownloadCenter";
            this.btnDownloadCenter.Tag = "TXT=HELP_MENU_DOWNLOAD_CENTER_0";
            this.btnDownloadCenter.Text = "Down&load Center";
            this.btnDownloadCenter.Click += new System.EventHandler(this.btnDownloadCenter_Click);
            //
            // btnContactUS
            //
            this.btnContactUS.Name = "btnContactUS";
            this.btnContactUS.Tag = "TXT=HELP_MENU_CONTACT_US_0";
            this.btnContactUS.Text = "C&ontact Us";
            this.btnContactUS.Click += new System.EventHandler(this.btnContactUS_Click);
            // 
            // btnUpdateSetting
            // 
            this.btnUpdateSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdateSetting.Image")));
            this.btnUpdateSetting.Name = "btnUpdateSetting";
            this.btnUpdateSetting.Tag = "TXT=HELP_MENU_UPDATE_SETTINGS_0";
            this.btnUpdateSetting.Text = "U&pdate Settings";
            this.btnUpdateSetting.Click += new System.EventHandler(this.btnUpdateSetting_Click);
            // 
            // btnCheckUpdates
            // 
            this.btnCheckUpdates.BeginGroup = true;
            this.btnCheckUpdates.Name = "btnCheckUpdates";
            this.btnCheckUpdates.Tag = "TXT=CHECK_FOR_UPDATES_1;";
            this.btnCheckUpdates.Text = "&Check for updates";
            this.btnCheckUpdates.Click += new System.EventHandler(this.btnCheckUpdates_Click);
            // 
            // btnAboutWindLDR
            // 
            this.btnAboutWindLDR.Name = "btnAboutWindLDR";
            this.btnAboutWindLDR.Tag = "TXT=ABOUT_WINDLDR_1;";
            this.btnAboutWindLDR.Text = "&About WindLDR";
            this.btnAboutWindLDR.Click += new System.EventHandler(this.btnAboutWNV_Click);
            // 
            // btnWNVHelpMain
            // 
            this.btnWNVHelpMain.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnWNVHelpMain.Image = global::WINDLDR.Properties.Resources.Help16;
            this.btnWNVHelpMain.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnWNVHelpMain.Name = "btnWNVHelpMain";
            this.btnWNVHelpMain.SplitButton = true;
            this.btnWNVHelpMain.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnWNVHelp,
            this.btnWNVHMISpecialRelay,
            this.btnWNVHMISpecialDataRegister,
            this.btnWNVSystemArea,
            this.btnUSBDriver,
            this.btnRevisionHistory,
            this.btnVersionInfo,
            this.btnSoftwareRegistration,
            this.btnContactQA,
            this.btnUpdateSettings,
            this.btnAboutWNV});
            this.btnWNVHelpMain.Click += new System.EventHandler(WindOINV4.WNVHelp.WNVHelpFile.HelpButtonClicked);
            // 
            // btnWNVHelp
            // 
            this.btnWNVHelp.Image = global::WINDLDR.Properties.Resources.Help16;
            this.btnWNVHelp.Name = "btnWNVHelp";
            this.btnWNVHelp.Tag = "TXT=WNV_HELPBTN_50";
            this.btnWNVHelp.Text = "WindO/I-NV4 &Help";
            this.btnWNVHelp.Click += new System.EventHandler(WindOINV4.WNVHelp.WNVHelpFile.HelpButtonClicked);
            // 
            // btnWNVHMISpecialRelay
            // 
            this.btnWNVHMISpecialRelay.Name = "btnWNVHMISpecialRelay";
            this.btnWNVHMISpecialRelay.Tag = "TXT=WNV_HMI_SPECIAL_RELAY_50";
            this.btnWNVHMISpecialRelay.Text = "HMI Special &Relay ";
            this.btnWNVHMISpecialRelay.Click += new System.EventHandler(WindOINV4.WNVHelp.WNVHelpFile.HelpButtonClicked);
            // 
            // btnWNVHMISpecialDataRegister
            // 
            this.btnWNVHMISpecialDataRegister.Name = "btnWNVHMISpecialDataRegister";
            this.btnWNVHMISpecialDataRegister.Tag = "TXT=WNV_HMI_SPECIAL_DATA_REGISTER_50";
            this.btnWNVHMISpecialDataRegister.Text = "HMI Special &Data Register";
            this.btnWNVHMISpecialDataRegister.Click += new System.EventHandler(WindOINV4.WNVHelp.WNVHelpFile.HelpButtonClicked);
            // 
            // btnWNVSystemArea
            // 
            this.btnWNVSystemArea.Name = "btnWNVSystemArea";
            this.btnWNVSystemArea.Tag = "TXT=WNV_SYSTEM_AREA_50";
            this.btnWNVSystemArea.Text = "System Ar&ea";
            this.btnWNVSystemArea.Click += new System.EventHandler(WindOINV4.WNVHelp.WNVHelpFile.HelpButtonClicked);
            // 
            // btnUSBDriver
            // 
            this.btnUSBDriver.Name = "btnUSBDriver";
            this.btnUSBDriver.Tag = "TXT=WNV_USB_DRIVE_INSTALL_50";
            this.btnUSBDriver.Text = "How &to install USB driver";
            this.btnUSBDriver.Click += new System.EventHandler(this.BtnUSBDriver_Click);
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
            this.buttonFile.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Icon;
            this.buttonFile.Image = ((System.Drawing.Image)(resources.GetObject("buttonFile.Image")));
            this.buttonFile.ImagePaddingHorizontal = 2;
            this.buttonFile.ImagePaddingVertical = 2;
            this.buttonFile.KeyTips = "W";
            this.buttonFile.Name = "buttonFile";
            this.buttonFile.ShowSubItems = false;
            this.buttonFile.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.menuFileContainer});
            this.buttonFile.Tooltip = "Click this button to open the menu containig commands for the entire project, su" +
                "ch as New, Open, Save, or Print.";
            // 
            // menuFileContainer
            // 
            // 
            // 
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
            // 
            // 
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
            // 
            // 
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
            this.btnListings,
            this.btnProperty,
            this.btnClose});
            // 
            // btnNew
            // 
            this.btnNew.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnNew.Image = global::WINDLDR.Properties.Resources.New32;
            this.btnNew.Name = "btnNew";
            this.btnNew.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlN);
            this.btnNew.SubItemsExpandWidth = 24;
            this.btnNew.Tag = "TXT=NEW_0;";
            this.btnNew.Text = "&New";
            this.btnNew.Tooltip = "Create a new ladder file";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOpen.Image = global::WINDLDR.Properties.Resources.Open32;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlO);
            this.btnOpen.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainerOpen});
            this.btnOpen.SubItemsExpandWidth = 24;
            this.btnOpen.Tag = "TXT=OPEN_0;";
            this.btnOpen.Text = "&Open...";
            this.btnOpen.Tooltip = "Open existing ladder file";
            this.btnOpen.Click += new System.EventHandler(this.btnOpenWLR_Click);
            this.btnOpen.ExpandChange += new System.EventHandler(this.btnOpen_ExpandChange);
            // 
            // itemContainerOpen
            // 
            // 
            // 
            // 
            this.itemContainerOpen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerOpen.ItemSpacing = 4;
            this.itemContainerOpen.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainerOpen.MinimumSize = new System.Drawing.Size(255, 256);
            this.itemContainerOpen.Name = "itemContainerOpen";
            this.itemContainerOpen.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblOpenSubmenu,
            this.btnOpenWLR,
            this.btnOpenDownloader});
            // 
            // lblOpenSubmenu
            // 
            this.lblOpenSubmenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblOpenSubmenu.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblOpenSubmenu.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            this.lblOpenSubmenu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblOpenSubmenu.Name = "lblOpenSubmenu";
            this.lblOpenSubmenu.PaddingBottom = 2;
            this.lblOpenSubmenu.PaddingTop = 2;
            this.lblOpenSubmenu.Stretch = true;
            this.lblOpenSubmenu.Tag = "TXT=OPEN_SUBMENU_LABEL;";
            this.lblOpenSubmenu.Text = "Open an existing project";
            // 
            // btnOpenWLR
            // 
            this.btnOpenWLR.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOpenWLR.Image = global::WINDLDR.Properties.Resources.WindLDRProject32;
            this.btnOpenWLR.Name = "btnOpenWLR";
            this.btnOpenWLR.Stretch = true;
            this.btnOpenWLR.Tag = "TXT=WINDLDR_PROJECT;";
            this.btnOpenWLR.Text = "&WindLDR Project";
            this.btnOpenWLR.Click += new System.EventHandler(this.btnOpenWLR_Click);
            //
            // btnOpenDownloader
            // 
            this.btnOpenDownloader.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOpenDownloader.Image = global::WINDLDR.Properties.Resources.DownloaderProject32;
            this.btnOpenDownloader.Name = "btnOpenDownloader";
            this.btnOpenDownloader.Stretch = true;
            this.btnOpenDownloader.Tag = "TXT=DOWNLOADER_PROJECT;";
            this.btnOpenDownloader.Text = "&Downloader Project";
            this.btnOpenDownloader.Click += new System.EventHandler(this.btnOpenDownloader_Click);
            // 
            // btnSave
            // 
            this.btnSave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSave.Image = global::WINDLDR.Properties.Resources.Save32;
            this.btnSave.Name = "btnSave";
            this.btnSave.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlS);
            this.btnSave.SubItemsExpandWidth = 24;
            this.btnSave.Tag = "TXT=SAVE_0;";
            this.btnSave.Text = "&Save";
            this.btnSave.Tooltip = "Save activer ladder file";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSaveAs.Image = global::WINDLDR.Properties.Resources.SaveAs32;
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.SubItemsExpandWidth = 24;
            this.btnSaveAs.Tag = "TXT=SAVE_AS_0;";
            this.btnSaveAs.Text = "Save &As...";
            this.btnSaveAs.Tooltip = "Save activer ladder file with a new name";
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAsWLR_Click);
            this.btnSaveAs.ExpandChange += new System.EventHandler(this.btnSaveAs_ExpandChange);
            // 
            // btnPrint
            // 
            this.btnPrint.AutoExpandOnClick = true;
            this.btnPrint.BeginGroup = true;
            this.btnPrint.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPrint.Image = global::WINDLDR.Properties.Resources.Print32;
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
            // 
            // 
            // 
            this.itemContainerPrint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerPrint.ItemSpacing = 4;
            this.itemContainerPrint.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainerPrint.MinimumSize = new System.Drawing.Size(255, 256);
            this.itemContainerPrint.Name = "itemContainerPrint";
            this.itemContainerPrint.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1,
            this.btnPrintPreview,
            this.btnPrintDocument,
            this.btnPrintSettings});
            // 
            // labelItem1
            // 
            this.labelItem1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelItem1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem1.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            this.labelItem1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.PaddingBottom = 2;
            this.labelItem1.PaddingTop = 2;
            this.labelItem1.Stretch = true;
            this.labelItem1.Tag = "TXT=PRINT_OPTIONS_0;";
            this.labelItem1.Text = "Preview and  print the project";
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPrintPreview.Image = global::WINDLDR.Properties.Resources.PrintPreview32;
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Stretch = true;
            this.btnPrintPreview.Tag = "TXT=PRINT_PREVIEW_0;";
            this.btnPrintPreview.Text = "Print Pre&view";
            this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
            // 
            // btnPrintDocument
            // 
            this.btnPrintDocument.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPrintDocument.Image = global::WINDLDR.Properties.Resources.Print32;
            this.btnPrintDocument.Name = "btnPrintDocument";
            this.btnPrintDocument.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlP);
            this.btnPrintDocument.Stretch = true;
            this.btnPrintDocument.Tag = "TXT=PRINT_0;";
            this.btnPrintDocument.Text = "&Print";
            this.btnPrintDocument.Click += new System.EventHandler(this.btnPrintDocument_Click);
            // 
            // btnPrintSettings
            // 
            this.btnPrintSettings.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPrintSettings.Image = global::WINDLDR.Properties.Resources.PrintSetting32;
            this.btnPrintSettings.Name = "btnPrintSettings";
            this.btnPrintSettings.Stretch = true;
            this.btnPrintSettings.SubItemsExpandWidth = 24;
            this.btnPrintSettings.Tag = "TXT=PRINT_SETTINGS_0;";
            this.btnPrintSettings.Text = "Print &Settings";
            this.btnPrintSettings.Tooltip = "Print the specified item";
            this.btnPrintSettings.Click += new System.EventHandler(this.btnPrintSettings_Click);
            // 
            // btnListings
            // 
            this.btnListings.AutoExpandOnClick = true;
            this.btnListings.BeginGroup = true;
            this.btnListings.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnListings.Image = global::WINDLDR.Properties.Resources.Listings32;
            this.btnListings.Name = "btnListings";
            this.btnListings.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainerListing});
            this.btnListings.SubItemsExpandWidth = 24;
            this.btnListings.Tag = "TXT=LISTINGS_0;";
            this.btnListings.Text = "&Listing";
            this.btnListings.ExpandChange += new System.EventHandler(this.btnListings_ExpandChange);
            // 
            // itemContainerListing
            // 
            // 
            // 
            // 
            this.itemContainerListing.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerListing.ItemSpacing = 4;
            this.itemContainerListing.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainerListing.MinimumSize = new System.Drawing.Size(255, 256);
            this.itemContainerListing.Name = "itemContainerListing";
            this.itemContainerListing.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem3,
            this.btnFunctionAreaSettingsMain,
            this.btnCrossReferenceMain,
            this.btnTagName,
            this.btnExDataRegisterMain});
            // 
            // labelItem3
            // 
            this.labelItem3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelItem3.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem3.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            this.labelItem3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelItem3.Name = "labelItem3";
            this.labelItem3.PaddingBottom = 2;
            this.labelItem3.PaddingTop = 2;
            this.labelItem3.Stretch = true;
            this.labelItem3.Tag = "TXT=LISTINGS_DESCRIPTION_0;";
            this.labelItem3.Text = "Output the settings into a text file";
            // 
            // btnFunctionAreaSettingsMain
            // 
            this.btnFunctionAreaSettingsMain.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnFunctionAreaSettingsMain.Image = global::WINDLDR.Properties.Resources.Listings32;
            this.btnFunctionAreaSettingsMain.Name = "btnFunctionAreaSettingsMain";
            this.btnFunctionAreaSettingsMain.Stretch = true;
            this.btnFunctionAreaSettingsMain.Tag = "TXT=FUNCTION_AREA_SETTINGS_0;";
            this.btnFunctionAreaSettingsMain.Text = "&Function Area Settings";
            this.btnFunctionAreaSettingsMain.Click += new System.EventHandler(this.btnFunctionAreaSettingsMain_Click);
            // 
            // btnCrossReferenceMain
            // 
            this.btnCrossReferenceMain.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCrossReferenceMain.Image = global::WINDLDR.Properties.Resources.Listings32;
            this.btnCrossReferenceMain.Name = "btnCrossReferenceMain";
            this.btnCrossReferenceMain.Stretch = true;
            this.btnCrossReferenceMain.Tag = "TXT=CROSS_REFERENCE_1;";
            this.btnCrossReferenceMain.Text = "C&ross Reference";
            this.btnCrossReferenceMain.Click += new System.EventHandler(this.btnCrossReferenceMain_Click);
            // 
            // btnTagName
            // 
            this.btnTagName.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnTagName.Image = global::WINDLDR.Properties.Resources.Listings32;
            this.btnTagName.Name = "btnTagName";
            this.btnTagName.Stretch = true;
            this.btnTagName.SubItemsExpandWidth = 24;
            this.btnTagName.Tag = "TXT=TAG_NAME_2;";
            this.btnTagName.Text = "&Tag Name...";
            this.btnTagName.Click += new System.EventHandler(this.btnTagName_Click);
            // 
            // btnExDataRegisterMain
            // 
            this.btnExDataRegisterMain.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnExDataRegisterMain.Image = global::WINDLDR.Properties.Resources.Listings32;
            this.btnExDataRegisterMain.Name = "btnExDataRegisterMain";
            this.btnExDataRegisterMain.Stretch = true;
            this.btnExDataRegisterMain.SubItemsExpandWidth = 24;
            this.btnExDataRegisterMain.Tag = "TXT=EX_DATA_REGISTER_0;";
            this.btnExDataRegisterMain.Text = "E&xpansion Data Register";
            this.btnExDataRegisterMain.Click += new System.EventHandler(this.btnExDataRegisterMain_Click);
            // 
            // btnProperty
            // 
            this.btnProperty.BeginGroup = true;
            this.btnProperty.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnProperty.Image = global::WINDLDR.Properties.Resources.Property32;
            this.btnProperty.Name = "btnProperty";
            this.btnProperty.Tag = "TXT=APLICATION_MENU_PROPERTY_0;";
            this.btnProperty.Text = "P&roperty";
            this.btnProperty.Click += new System.EventHandler(this.btnProperty_Click);
            // 
            // btnClose
            // 
            this.btnClose.BeginGroup = true;
            this.btnClose.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnClose.Image = global::WINDLDR.Properties.Resources.Close32;
            this.btnClose.Name = "btnClose";
            this.btnClose.SubItemsExpandWidth = 24;
            this.btnClose.Tag = "TXT=CLOSE_0;";
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // menuFileMRU
            // 
            // 
            // 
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
            this.labelItem8.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            this.labelItem8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelItem8.Name = "labelItem8";
            this.labelItem8.PaddingBottom = 2;
            this.labelItem8.PaddingTop = 2;
            this.labelItem8.Stretch = true;
            this.labelItem8.Tag = "TXT=RECENT_DOCUMENTS_0;";
            this.labelItem8.Text = "Recent Documents";
            // 
            // menuFileBottomContainer
            // 
            // 
            // 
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
            this.buttonOptions.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonOptions.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.buttonOptions.Image = global::WINDLDR.Properties.Resources.ApplicationOptions16;
            this.buttonOptions.Name = "buttonOptions";
            this.buttonOptions.SubItemsExpandWidth = 24;
            this.buttonOptions.Tag = "TXT=WINDLDR_OPTIONS_0;";
            this.buttonOptions.Text = "WindLDR Opt&ions";
            this.buttonOptions.Click += new System.EventHandler(this.buttonOptions_Click);
            // 
            // btnExit
            // 
            this.btnExit.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnExit.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnExit.Image = global::WINDLDR.Properties.Resources.ExitApplication16;
            this.btnExit.Name = "btnExit";
            this.btnExit.SubItemsExpandWidth = 24;
            this.btnExit.Tag = "TXT=EXIT_WINDLDR_0;";
            this.btnExit.Text = "E&xit WindLDR";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this.btnUndo.Tag = "TXT=UNDO_0;";
            this.btnUndo.Text = "Undo";
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            this.btnUndo.MouseEnter += new System.EventHandler(this.btnUndo_MouseEnter);
            // 
            // btnRedo
            // 
            this.btnRedo.Image = ((System.Drawing.Image)(resources.GetObject("btnRedo.Image")));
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
            this.qatRibbonMain.PersonalizedMenus = DevComponents.DotNetBar.ePersonalizedMenus.QuickCustomizeOnly;
            this.qatRibbonMain.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.None;
            this.qatRibbonMain.ToolTipVisibleChanged += new System.EventHandler(this.qatRibbonMain_ToolTipVisibleChanged);
            // 
            // ribbonTabItemGroup3
            // 
            this.ribbonTabItemGroup3.Color = DevComponents.DotNetBar.eRibbonTabGroupColor.Pink;
            this.ribbonTabItemGroup3.GroupTitle = "Tab Group";
            this.ribbonTabItemGroup3.Name = "ribbonTabItemGroup3";
            this.ribbonTabItemGroup3.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(158)))), ((int)(((byte)(159)))));
            this.ribbonTabItemGroup3.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(225)))), ((int)(((byte)(226)))));
            this.ribbonTabItemGroup3.Style.BackColorGradientAngle = 90;
            this.ribbonTabItemGroup3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup3.Style.BorderBottomWidth = 1;
            this.ribbonTabItemGroup3.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(58)))), ((int)(((byte)(59)))));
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
            // itemContainerSaveAs
            // 
            // 
            // 
            // 
            this.itemContainerSaveAs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerSaveAs.ItemSpacing = 4;
            this.itemContainerSaveAs.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainerSaveAs.MinimumSize = new System.Drawing.Size(255, 256);
            this.itemContainerSaveAs.Name = "itemContainerSaveAs";
            this.itemContainerSaveAs.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblSaveAsSubmenu,
            this.btnSaveWLR,
            this.btnSaveDownloader});
            // 
            // lblSaveAsSubmenu
            // 
            this.lblSaveAsSubmenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblSaveAsSubmenu.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblSaveAsSubmenu.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            this.lblSaveAsSubmenu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblSaveAsSubmenu.Name = "lblSaveAsSubmenu";
            this.lblSaveAsSubmenu.PaddingBottom = 2;
            this.lblSaveAsSubmenu.PaddingTop = 2;
            this.lblSaveAsSubmenu.Stretch = true;
            this.lblSaveAsSubmenu.Tag = "TXT=SAVEAS_SUBMENU_LABEL;";
            this.lblSaveAsSubmenu.Text = "Save a copy of the project";
            // 
            // btnSaveWLR
            // 
            this.btnSaveWLR.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSaveWLR.Image = global::WINDLDR.Properties.Resources.WindLDRProject32;
            this.btnSaveWLR.Name = "btnSaveWLR";
            this.btnSaveWLR.Stretch = true;
            this.btnSaveWLR.Tag = "TXT=WINDLDR_PROJECT;";
            this.btnSaveWLR.Text = "&WindLDR Project";
            this.btnSaveWLR.Click += new System.EventHandler(this.btnSaveAsWLR_Click);
            //
            // btnSaveDownloader
            // 
            this.btnSaveDownloader.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSaveDownloader.Image = global::WINDLDR.Properties.Resources.DownloaderProject32;
            this.btnSaveDownloader.Name = "btnSaveDownloader";
            this.btnSaveDownloader.Stretch = true;
            this.btnSaveDownloader.Tag = "TXT=DOWNLOADER_PROJECT;";
            this.btnSaveDownloader.Text = "&Downloader Project";
            this.btnSaveDownloader.Click += new System.EventHandler(this.btnSaveAsDownloader_Click);
            // 
            // supertooltipDownload
            // 
            this.supertooltipDownload.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // comboItem17
            // 
            this.comboItem17.Text = "comboItem17";
            // 
            // comboItem18
            // 
            this.comboItem18.Text = "comboItem18";
            // 
            // comboItem19
            // 
            this.comboItem19.Text = "comboItem19";
            // 
            // comboItem20
            // 
            this.comboItem20.Text = "comboItem20";
            // 
            // mainStatusbar
            // 
            this.mainStatusbar.AccessibleDescription = "barStatus (mainStatusbar)";
            this.mainStatusbar.AccessibleName = "barStatus";
            this.mainStatusbar.AccessibleRole = System.Windows.Forms.AccessibleRole.StatusBar;
            this.mainStatusbar.AntiAlias = true;
            this.mainStatusbar.AutoCreateCaptionMenu = false;
            this.mainStatusbar.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
            this.mainStatusbar.CanAutoHide = false;
            this.mainStatusbar.CanCustomize = false;
            this.mainStatusbar.CanDockBottom = false;
            this.mainStatusbar.CanDockLeft = false;
            this.mainStatusbar.CanDockRight = false;
            this.mainStatusbar.CanDockTab = false;
            this.mainStatusbar.CanDockTop = false;
            this.mainStatusbar.CanHide = true;
            this.mainStatusbar.CanReorderTabs = false;
            this.mainStatusbar.CanUndock = false;
            this.statusbarContextMenu.SetContextMenuEx(this.mainStatusbar, this.btnStatusBarPopup);
            this.mainStatusbar.Controls.Add(this.pictureBox1);
            this.mainStatusbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mainStatusbar.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.mainStatusbar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnStbrPLCSelection,
            this.btnStbrCommunicationSettings,
            this.btnStbrNetworkSettings,
            this.lblStbrMode,
            this.controlContainerPictureBox,
            this.btnStbrMonitorNotation,
            this.btnStbrRunStopStatus,
            this.btnStbrTimerCounterChangeStatus,
            this.btnStbrPLCGeneralAndError,
            this.lblStbrPowerLED,
            this.lblStbrRunLED,
            this.lblStbrErrLED,
            this.lblStbrSDLED,
            this.lblStbrBATLED,
            this.lblStbrStatLED,
            this.lblStbrRungPosition,
            this.lblStbrLinePosition,
            this.lblStbrColumnPosition,
            this.lblStbrProgramSize,
            this.progressBarSize,
            this.btnStbForceIO,
            this.lblPreparingForImport,
            this.progressBarItem1,
            this.labelItem6,
            this.zoomContainer});
            this.mainStatusbar.ItemSpacing = 2;
            this.mainStatusbar.Location = new System.Drawing.Point(5, 433);
            this.mainStatusbar.MaximumSize = new System.Drawing.Size(0, 23);
            this.mainStatusbar.MinimumSize = new System.Drawing.Size(0, 23);
            this.mainStatusbar.Name = "mainStatusbar";
            this.mainStatusbar.Size = new System.Drawing.Size(1298, 23);
            this.mainStatusbar.Stretch = true;
            this.mainStatusbar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.mainStatusbar.TabIndex = 43;
            this.mainStatusbar.TabStop = false;
            this.mainStatusbar.Text = "barStatus";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WINDLDR.Properties.Resources.connect;
            this.pictureBox1.Location = new System.Drawing.Point(373, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(25, 5);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // btnStbrPLCSelection
            // 
            this.btnStbrPLCSelection.AutoExpandOnClick = true;
            this.btnStbrPLCSelection.ImagePaddingHorizontal = 2;
            this.btnStbrPLCSelection.ImagePaddingVertical = 2;
            this.btnStbrPLCSelection.Name = "btnStbrPLCSelection";
            this.btnStbrPLCSelection.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnStbrPLCSelectionDialog});
            this.btnStbrPLCSelection.Text = "Type: FC5A-D32";
            // 
            // btnStbrPLCSelectionDialog
            // 
            this.btnStbrPLCSelectionDialog.BeginGroup = true;
            this.btnStbrPLCSelectionDialog.Name = "btnStbrPLCSelectionDialog";
            this.btnStbrPLCSelectionDialog.Tag = "TXT=PLC_SELECTION_0;";
            this.btnStbrPLCSelectionDialog.Text = "PLC Selection";
            // 
            // btnStbrCommunicationSettings
            // 
            this.btnStbrCommunicationSettings.BeginGroup = true;
            this.btnStbrCommunicationSettings.ImagePaddingHorizontal = 2;
            this.btnStbrCommunicationSettings.ImagePaddingVertical = 2;
            this.btnStbrCommunicationSettings.Name = "btnStbrCommunicationSettings";
            this.btnStbrCommunicationSettings.Text = "COM1: 9600, 7, E, 1";
            this.btnStbrCommunicationSettings.Click += new System.EventHandler(this.btnStbrCommunicationSettings_Click);
            // 
            // btnStbrNetworkSettings
            // 
            this.btnStbrNetworkSettings.ImagePaddingVertical = 2;
            this.btnStbrNetworkSettings.Name = "btnStbrNetworkSettings";
            this.btnStbrNetworkSettings.Text = "Network: 1:1";
            this.btnStbrNetworkSettings.Click += new System.EventHandler(this.btnStbrNetworkSettings_Click);
            // 
            // lblStbrMode
            // 
            this.lblStbrMode.BeginGroup = true;
            this.lblStbrMode.Name = "lblStbrMode";
            this.lblStbrMode.Text = " Mode: Edit";
            // 
            // controlContainerPictureBox
            // 
            this.controlContainerPictureBox.AllowItemResize = false;
            this.controlContainerPictureBox.Control = this.pictureBox1;
            this.controlContainerPictureBox.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerPictureBox.Name = "controlContainerPictureBox";
            this.controlContainerPictureBox.Visible = false;
            // 
            // btnStbrMonitorNotation
            // 
            this.btnStbrMonitorNotation.BeginGroup = true;
            this.btnStbrMonitorNotation.ImagePaddingVertical = 2;
            this.btnStbrMonitorNotation.Name = "btnStbrMonitorNotation";
            this.btnStbrMonitorNotation.Text = "Decimal";
            this.btnStbrMonitorNotation.Click += new System.EventHandler(this.lblStbMonitorNotation_Click);
            // 
            // btnStbrRunStopStatus
            // 
            this.btnStbrRunStopStatus.ImagePaddingVertical = 2;
            this.btnStbrRunStopStatus.Name = "btnStbrRunStopStatus";
            this.btnStbrRunStopStatus.Text = "RUN";
            this.btnStbrRunStopStatus.Click += new System.EventHandler(this.btnStbrRunStopStatus_Click);
            // 
            // btnStbrTimerCounterChangeStatus
            // 
            this.btnStbrTimerCounterChangeStatus.ImagePaddingVertical = 2;
            this.btnStbrTimerCounterChangeStatus.Name = "btnStbrTimerCounterChangeStatus";
            this.btnStbrTimerCounterChangeStatus.Text = "T/C";
            this.btnStbrTimerCounterChangeStatus.Click += new System.EventHandler(this.btnStbrTimerCounterChangeStatus_Click);
            // 
            // btnStbrPLCGeneralAndError
            // 
            this.btnStbrPLCGeneralAndError.ImagePaddingVertical = 2;
            this.btnStbrPLCGeneralAndError.Name = "btnStbrPLCGeneralAndError";
            this.btnStbrPLCGeneralAndError.Text = "0001";
            this.btnStbrPLCGeneralAndError.Click += new System.EventHandler(this.btnStbrPLCGeneralAndError_Click);

            // 
            // lblStbrPowerLED
            // 
            this.lblStbrPowerLED.BackColor = System.Drawing.Color.Lime;
            this.lblStbrPowerLED.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblStbrPowerLED.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblStbrPowerLED.Name = "lblStbrPowerLED";
            this.lblStbrPowerLED.PaddingLeft = 2;
            this.lblStbrPowerLED.Text = "PWR";
            this.lblStbrPowerLED.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblStbrPowerLED.Visible = false;
            this.lblStbrPowerLED.Width = 37;
            // 
            // lblStbrRunLED
            // 
            this.lblStbrRunLED.BackColor = System.Drawing.Color.Gray;
            this.lblStbrRunLED.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblStbrRunLED.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblStbrRunLED.Name = "lblStbrRunLED";
            this.lblStbrRunLED.PaddingLeft = 2;
            this.lblStbrRunLED.Text = "RUN";
            this.lblStbrRunLED.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblStbrRunLED.Visible = false;
            this.lblStbrRunLED.Width = 37;
            this.lblStbrRunLED.Click += new System.EventHandler(this.lblRunLED_Click);
            // 
            // lblStbrErrLED
            // 
            this.lblStbrErrLED.BackColor = System.Drawing.Color.Gray;
            this.lblStbrErrLED.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblStbrErrLED.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblStbrErrLED.Name = "lblStbrErrLED";
            this.lblStbrErrLED.PaddingLeft = 2;
            this.lblStbrErrLED.Text = "ERR";
            this.lblStbrErrLED.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblStbrErrLED.Visible = false;
            this.lblStbrErrLED.Width = 37;
            this.lblStbrErrLED.Click += new System.EventHandler(this.lblStbrErrLED_Click);
            // 
            // lblStbrSDLED
            // 
            this.lblStbrSDLED.BackColor = System.Drawing.Color.Gray;
            this.lblStbrSDLED.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblStbrSDLED.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblStbrSDLED.Name = "lblStbrSDLED";
            this.lblStbrSDLED.PaddingLeft = 2;
            this.lblStbrSDLED.Text = "SD";
            this.lblStbrSDLED.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblStbrSDLED.Visible = false;
            this.lblStbrSDLED.Width = 37;
            // 
            // lblStbrBATLED
            // 
            this.lblStbrBATLED.BackColor = System.Drawing.Color.Gray;
            this.lblStbrBATLED.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblStbrBATLED.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblStbrBATLED.Name = "lblStbrBATLED";
            this.lblStbrBATLED.PaddingLeft = 2;
            this.lblStbrBATLED.Text = "BAT";
            this.lblStbrBATLED.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblStbrBATLED.Visible = false;
            this.lblStbrBATLED.Width = 37;
            // 
            // lblStbrStatLED
            // 
            this.lblStbrStatLED.BackColor = System.Drawing.Color.Gray;
            this.lblStbrStatLED.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblStbrStatLED.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblStbrStatLED.Name = "lblStbrStatLED";
            this.lblStbrStatLED.PaddingLeft = 2;
            this.lblStbrStatLED.Text = "STAT";
            this.lblStbrStatLED.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblStbrStatLED.Visible = false;
            this.lblStbrStatLED.Width = 37;
            this.lblStbrStatLED.Click += new System.EventHandler(this.lblStbrStatLED_Click);
            // 
            // lblStbrRungPosition
            // 
            this.lblStbrRungPosition.BeginGroup = true;
            this.lblStbrRungPosition.ImagePaddingVertical = 2;
            this.lblStbrRungPosition.Name = "lblStbrRungPosition";
            this.lblStbrRungPosition.RibbonWordWrap = false;
            this.lblStbrRungPosition.Text = "Rung: 12";
            this.lblStbrRungPosition.Click += new System.EventHandler(this.lblRungPosition_Click);
            // 
            // lblStbrLinePosition
            // 
            this.lblStbrLinePosition.ImagePaddingVertical = 2;
            this.lblStbrLinePosition.Name = "lblStbrLinePosition";
            this.lblStbrLinePosition.Text = "Line: 50";
            this.lblStbrLinePosition.Click += new System.EventHandler(this.lblLinePosition_Click);
            // 
            // lblStbrColumnPosition
            // 
            this.lblStbrColumnPosition.ImagePaddingVertical = 2;
            this.lblStbrColumnPosition.Name = "lblStbrColumnPosition";
            this.lblStbrColumnPosition.Text = "Column: 2";
            this.lblStbrColumnPosition.Click += new System.EventHandler(this.lblLinePosition_Click);
            //
            // lblStbrProgramSize
            // 
            this.lblStbrProgramSize.BeginGroup = true;
            this.lblStbrProgramSize.Name = "lblStbrProgramSize";
            this.lblStbrProgramSize.Tag = "TXT=STATUS_BAR_PROGRAM_SIZE_LABEL_0;";
            this.lblStbrProgramSize.Text = "ProgramSize:";
            // 
            // progressBarSize
            // 
            this.progressBarSize.BackStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBarSize.ChunkGradientAngle = 0F;
            this.progressBarSize.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.progressBarSize.Name = "progressBarSize";
            this.progressBarSize.RecentlyUsed = false;
            this.progressBarSize.TextVisible = true;
            this.progressBarSize.Width = 100;
            // 
            // btnStbForceIO
            // 
            this.btnStbForceIO.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnStbForceIO.Name = "btnStbForceIO";
            this.btnStbForceIO.Text = "Force IO";
            this.btnStbForceIO.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnStbForceIO.Width = 150;
            this.btnStbForceIO.DoubleClick += new System.EventHandler(this.btnStbForceIO_Click);
            // 
            // lblPreparingForImport
            // 
            this.lblPreparingForImport.BeginGroup = true;
            this.lblPreparingForImport.Name = "lblPreparingForImport";
            this.lblPreparingForImport.Tag = "TXT=STATUS_BAR_PREPARING_FOR_IMPORT_LABEL_0;";
            this.lblPreparingForImport.Text = "Preparing for Import.";
            this.lblPreparingForImport.Visible = false;
            // 
            // progressBarItem1
            // 
            this.progressBarItem1.BackStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBarItem1.ChunkGradientAngle = 0F;
            this.progressBarItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.progressBarItem1.Name = "progressBarItem1";
            this.progressBarItem1.RecentlyUsed = false;
            this.progressBarItem1.Visible = false;
            this.progressBarItem1.Width = 5;
            // 
            // labelItem6
            // 
            this.labelItem6.Name = "labelItem6";
            this.labelItem6.Stretch = true;
            this.labelItem6.Width = 30;
            // 
            // zoomContainer
            // 
            // 
            // 
            // 
            this.zoomContainer.BackgroundStyle.Class = "Office2007StatusBarBackground2";
            this.zoomContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.zoomContainer.Name = "zoomContainer";
            this.zoomContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnMenuSetPageBoundryDisplay,
            this.btnMenuSnapToGrid,
            this.btnMenuGridSettings,
            this.btnStbrStatusbarZoom,
            this.btnStbrZoomSlider});
            // 
            // btnMenuSetPageBoundryDisplay
            // 
            this.btnMenuSetPageBoundryDisplay.Image = global::WINDLDR.Properties.Resources.Form_16;
            this.btnMenuSetPageBoundryDisplay.Name = "btnMenuSetPageBoundryDisplay";
            this.btnMenuSetPageBoundryDisplay.Tag = "TTP=TT_126";
            this.btnMenuSetPageBoundryDisplay.Text = "buttonItem1";
            this.btnMenuSetPageBoundryDisplay.Click += new System.EventHandler(this.btnMenuSetPageBoundryDisplay_Click);
            // 
            // btnMenuSnapToGrid
            // 
            this.btnMenuSnapToGrid.Icon = ((System.Drawing.Icon)(resources.GetObject("btnMenuSnapToGrid.Icon")));
            this.btnMenuSnapToGrid.Name = "btnMenuSnapToGrid";
            this.btnMenuSnapToGrid.Tag = "TXT=SnapToGrid;";
            this.btnMenuSnapToGrid.Text = "Snap to Grid";
            this.btnMenuSnapToGrid.Click += new System.EventHandler(this.btnMenuSnapToGrid_Click);
            // 
            // btnMenuGridSettings
            // 
            this.btnMenuGridSettings.Icon = ((System.Drawing.Icon)(resources.GetObject("btnMenuGridSettings.Icon")));
            this.btnMenuGridSettings.Name = "btnMenuGridSettings";
            this.btnMenuGridSettings.Tag = "TXT=GRID_SETTINGS_1;";
            this.btnMenuGridSettings.Text = "Grid Settings";
            this.btnMenuGridSettings.Click += new System.EventHandler(this.btnMenuGridSettings_Click);
            // 
            // btnStbrStatusbarZoom
            // 
            this.btnStbrStatusbarZoom.Name = "btnStbrStatusbarZoom";
            this.btnStbrStatusbarZoom.Text = "100%";
            this.btnStbrStatusbarZoom.Click += new System.EventHandler(this.btnZoom_Click);
            // 
            // btnStbrZoomSlider
            // 
            this.btnStbrZoomSlider.LabelVisible = false;
            this.btnStbrZoomSlider.Maximum = 200;
            this.btnStbrZoomSlider.Minimum = 25;
            this.btnStbrZoomSlider.Name = "btnStbrZoomSlider";
            this.btnStbrZoomSlider.Step = 5;
            this.btnStbrZoomSlider.Value = 100;
            this.btnStbrZoomSlider.ValueChanged += new System.EventHandler(this.btnStbrZoomSlider_ValueChanged);
            // 
            // btnStbMenuSnapToGrid
            // 
            this.btnStbMenuSnapToGrid.Checked = true;
            this.btnStbMenuSnapToGrid.Name = "btnStbMenuSnapToGrid";
            this.btnStbMenuSnapToGrid.Tag = "TXT=SnapToGrid;";
            this.btnStbMenuSnapToGrid.Text = "&Snap to Grid";
            this.btnStbMenuSnapToGrid.Click += new System.EventHandler(this.StatusbarButton_Click);
            // 
            // btnStbMenuGridSettings
            // 
            this.btnStbMenuGridSettings.Checked = true;
            this.btnStbMenuGridSettings.Name = "btnStbMenuGridSettings";
            this.btnStbMenuGridSettings.Tag = "TXT=GRID_SETTINGS_1;";
            this.btnStbMenuGridSettings.Text = "&Grid Settings";
            this.btnStbMenuGridSettings.Click += new System.EventHandler(this.StatusbarButton_Click);
            // 
            // bStatusBarPopup
            // 
            this.bStatusBarPopup.AutoExpandOnClick = true;
            this.bStatusBarPopup.Name = "bStatusBarPopup";
            this.bStatusBarPopup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem7,
            this.buttonItem69,
            this.buttonItem68,
            this.buttonItem70,
            this.buttonItem71,
            this.buttonItem72,
            this.buttonItem81,
            this.buttonItem79,
            this.buttonItem80,
            this.buttonItem73,
            this.buttonItem74,
            this.buttonItem75,
            this.buttonItem76,
            this.buttonItem77,
            this.buttonItem78});
            this.bStatusBarPopup.Text = "bStatusBarPopup";
            // 
            // labelItem7
            // 
            this.labelItem7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.labelItem7.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem7.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            this.labelItem7.Name = "labelItem7";
            this.labelItem7.PaddingBottom = 5;
            this.labelItem7.PaddingLeft = 5;
            this.labelItem7.PaddingRight = 5;
            this.labelItem7.PaddingTop = 3;
            this.labelItem7.Text = "<b>Customize Statusbar</b>";
            // 
            // buttonItem69
            // 
            this.buttonItem69.Checked = true;
            this.buttonItem69.Name = "buttonItem69";
            this.buttonItem69.Text = "&PLC Type";
            // 
            // buttonItem68
            // 
            this.buttonItem68.BeginGroup = true;
            this.buttonItem68.Checked = true;
            this.buttonItem68.Name = "buttonItem68";
            this.buttonItem68.Text = "&Communication Settings";
            // 
            // buttonItem70
            // 
            this.buttonItem70.Checked = true;
            this.buttonItem70.Name = "buttonItem70";
            this.buttonItem70.Text = "&Network Setting";
            // 
            // buttonItem71
            // 
            this.buttonItem71.BeginGroup = true;
            this.buttonItem71.Checked = true;
            this.buttonItem71.Name = "buttonItem71";
            this.buttonItem71.Text = "&WindLDR Mode";
            // 
            // buttonItem72
            // 
            this.buttonItem72.Checked = true;
            this.buttonItem72.Name = "buttonItem72";
            this.buttonItem72.Text = "&Monitor Notation";
            // 
            // buttonItem81
            // 
            this.buttonItem81.Checked = true;
            this.buttonItem81.Name = "buttonItem81";
            this.buttonItem81.Text = "&Run/Stop Status";
            // 
            // buttonItem79
            // 
            this.buttonItem79.Checked = true;
            this.buttonItem79.Name = "buttonItem79";
            this.buttonItem79.Text = "&Timer/Counter Change Status";
            // 
            // buttonItem80
            // 
            this.buttonItem80.Checked = true;
            this.buttonItem80.Name = "buttonItem80";
            this.buttonItem80.Text = "PLC &General Error";
            // 
            // buttonItem73
            // 
            this.buttonItem73.Checked = true;
            this.buttonItem73.Name = "buttonItem73";
            this.buttonItem73.Text = "PLC &LEDs";
            // 
            // buttonItem74
            // 
            this.buttonItem74.BeginGroup = true;
            this.buttonItem74.Checked = true;
            this.buttonItem74.Name = "buttonItem74";
            this.buttonItem74.Text = "Run&g";
            // 
            // buttonItem75
            // 
            this.buttonItem75.Checked = true;
            this.buttonItem75.Name = "buttonItem75";
            this.buttonItem75.Text = "Ladder L&ine";
            // 
            // buttonItem76
            // 
            this.buttonItem76.Checked = true;
            this.buttonItem76.Name = "buttonItem76";
            this.buttonItem76.Text = "Col&umn";
            // 
            // buttonItem77
            // 
            this.buttonItem77.BeginGroup = true;
            this.buttonItem77.Checked = true;
            this.buttonItem77.Name = "buttonItem77";
            this.buttonItem77.Text = "&Zoom";
            // 
            // buttonItem78
            // 
            this.buttonItem78.Checked = true;
            this.buttonItem78.Name = "buttonItem78";
            this.buttonItem78.Text = "Zoom &Slider";
            // 
            // statusbarContextMenu
            // 
            this.statusbarContextMenu.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.statusbarContextMenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnStatusBarPopup});
            this.statusbarContextMenu.Location = new System.Drawing.Point(382, 180);
            this.statusbarContextMenu.Name = "statusbarContextMenu";
            this.statusbarContextMenu.Size = new System.Drawing.Size(165, 25);
            this.statusbarContextMenu.Stretch = true;
            this.statusbarContextMenu.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.statusbarContextMenu.TabIndex = 10;
            this.statusbarContextMenu.TabStop = false;
            this.statusbarContextMenu.Text = "contextMenuBar1";
            // 
            // btnStatusBarPopup
            // 
            this.btnStatusBarPopup.AutoExpandOnClick = true;
            this.btnStatusBarPopup.Name = "btnStatusBarPopup";
            this.btnStatusBarPopup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem2,
            this.btnStbrMenuPLCType,
            this.btnStbrMenuCommunicationSettings,
            this.btnStbrMenuNetworkSettings,
            this.btnStbrMenuWindLDRMode,
            this.btnStbrMenuMonitorNotation,
            this.btnStbrMenuRunStopStatus,
            this.btnStbrMenuTimerCounterChange,
            this.btnStbrMenuPLCGeneralError,
            this.btnStbrMenuPLCLEDs,
            this.btnStbMenuForceIO,
            this.btnStbrMenuRungPosition,
            this.btnStbrMenuLinePosition,
            this.btnStbrMenuColumnPosition,
            this.btnStbrMenuProgramSize,
            this.btnStbMenuSetPageBoundryDisplay,
            this.btnStbMenuSnapToGrid,
            this.btnStbMenuGridSettings,
            this.btnStbrMenuZoom,
            this.btnStbrMenuZoomSlider});
            this.btnStatusBarPopup.Text = "btnStatusBarPopup";
            // 
            // labelItem2
            // 
            this.labelItem2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.labelItem2.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem2.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            this.labelItem2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.PaddingBottom = 5;
            this.labelItem2.PaddingLeft = 5;
            this.labelItem2.PaddingRight = 5;
            this.labelItem2.PaddingTop = 3;
            this.labelItem2.Tag = "TXT=CUSTOMIZE_STATUSBAR_0;";
            this.labelItem2.Text = "Customize Statusbar";
            // 
            // btnStbrMenuPLCType
            // 
            this.btnStbrMenuPLCType.Name = "btnStbrMenuPLCType";
            this.btnStbrMenuPLCType.Tag = "TXT=PLC_TYPE_2;";
            this.btnStbrMenuPLCType.Text = "&PLC Type";
            this.btnStbrMenuPLCType.Click += new System.EventHandler(this.StatusbarButton_Click);
            // 
            // btnStbrMenuCommunicationSettings
            // 
            this.btnStbrMenuCommunicationSettings.BeginGroup = true;
            this.btnStbrMenuCommunicationSettings.Name = "btnStbrMenuCommunicationSettings";
            this.btnStbrMenuCommunicationSettings.Tag = "TXT=COMMUNICATION_SETTINGS_1;";
            this.btnStbrMenuCommunicationSettings.Text = "&Communication Settings";
            this.btnStbrMenuCommunicationSettings.Click += new System.EventHandler(this.StatusbarButton_Click);
            // 
            // btnStbrMenuNetworkSettings
            // 
            this.btnStbrMenuNetworkSettings.Name = "btnStbrMenuNetworkSettings";
            this.btnStbrMenuNetworkSettings.Tag = "TXT=NETWORK_SETTINGS_0;";
            this.btnStbrMenuNetworkSettings.Text = "&Network Settings";
            this.btnStbrMenuNetworkSettings.Click += new System.EventHandler(this.StatusbarButton_Click);
            // 
            // btnStbrMenuWindLDRMode
            // 
            this.btnStbrMenuWindLDRMode.BeginGroup = true;
            this.btnStbrMenuWindLDRMode.Name = "btnStbrMenuWindLDRMode";
            this.btnStbrMenuWindLDRMode.Tag = "TXT=WINDLDR_MODE_0;";
            this.btnStbrMenuWindLDRMode.Text = "&WindLDR Mode";
            this.btnStbrMenuWindLDRMode.Click += new System.EventHandler(this.StatusbarButton_Click);
            // 
            // btnStbrMenuMonitorNotation
            // 
            this.btnStbrMenuMonitorNotation.Name = "btnStbrMenuMonitorNotation";
            this.btnStbrMenuMonitorNotation.Tag = "TXT=MONITOR_NOTATION_0;";
            this.btnStbrMenuMonitorNotation.Text = "&Monitor Notation";
            this.btnStbrMenuMonitorNotation.Click += new System.EventHandler(this.StatusbarButton_Click);
            // 
            // btnStbrMenuRunStopStatus
            // 
            this.btnStbrMenuRunStopStatus.Name = "btnStbrMenuRunStopStatus";
            this.btnStbrMenuRunStopStatus.Tag = "TXT=RUN_STOP_STATUS_0;";
            this.btnStbrMenuRunStopStatus.Text = "&Run/Stop Status";
            this.btnStbrMenuRunStopStatus.Click += new System.EventHandler(this.StatusbarButton_Click);
            // 
            // btnStbrMenuTimerCounterChange
            // 
            this.btnStbrMenuTimerCounterChange.Name = "btnStbrMenuTimerCounterChange";
            this.btnStbrMenuTimerCounterChange.Tag = "TXT=TIMER_COUNTER_CHANGE_STATUS_0;";
            this.btnStbrMenuTimerCounterChange.Text = "&Timer/Counter Change Status";
            this.btnStbrMenuTimerCounterChange.Click += new System.EventHandler(this.StatusbarButton_Click);
            // 
            // btnStbrMenuPLCGeneralError
            // 
            this.btnStbrMenuPLCGeneralError.Name = "btnStbrMenuPLCGeneralError";
            this.btnStbrMenuPLCGeneralError.Tag = "TXT=PLC_GENERAL_ERROR_0;";
            this.btnStbrMenuPLCGeneralError.Text = "PLC &General Error";
            this.btnStbrMenuPLCGeneralError.Click += new System.EventHandler(this.StatusbarButton_Click);
            // 
            // btnStbrMenuPLCLEDs
            // 
            this.btnStbrMenuPLCLEDs.Name = "btnStbrMenuPLCLEDs";
            this.btnStbrMenuPLCLEDs.Tag = "TXT=PLC_LEDS_0;";
            this.btnStbrMenuPLCLEDs.Text = "PLC &LEDs";
            this.btnStbrMenuPLCLEDs.Click += new System.EventHandler(this.btnStbrMenuPLCLEDs_Click);
            // 
            // btnStbMenuForceIO
            // 
            this.btnStbMenuForceIO.Name = "btnStbMenuForceIO";
            this.btnStbMenuForceIO.Tag = "TXT=FORCE_IO_0;";
            this.btnStbMenuForceIO.Text = "&Force IO";
            this.btnStbMenuForceIO.Click += new System.EventHandler(this.StatusbarButton_Click);
            // 
            // btnStbrMenuRungPosition
            // 
            this.btnStbrMenuRungPosition.BeginGroup = true;
            this.btnStbrMenuRungPosition.Name = "btnStbrMenuRungPosition";
            this.btnStbrMenuRungPosition.Tag = "TXT=RUNG_1;";
            this.btnStbrMenuRungPosition.Text = "Run&g";
            this.btnStbrMenuRungPosition.Click += new System.EventHandler(this.StatusbarButton_Click);
            // 
            // btnStbrMenuLinePosition
            // 
            this.btnStbrMenuLinePosition.Name = "btnStbrMenuLinePosition";
            this.btnStbrMenuLinePosition.Tag = "TXT=LADDER_LINE_1;";
            this.btnStbrMenuLinePosition.Text = "Ladder L&ine";
            this.btnStbrMenuLinePosition.Click += new System.EventHandler(this.StatusbarButton_Click);
            // 
            // btnStbrMenuColumnPosition
            // 
            this.btnStbrMenuColumnPosition.Name = "btnStbrMenuColumnPosition";
            this.btnStbrMenuColumnPosition.Tag = "TXT=COLUMN_2;";
            this.btnStbrMenuColumnPosition.Text = "Col&umn";
            this.btnStbrMenuColumnPosition.Click += new System.EventHandler(this.StatusbarButton_Click);
            //
            // btnStbrMenuProgramSize
            // 
            this.btnStbrMenuProgramSize.BeginGroup = true;
            this.btnStbrMenuProgramSize.Name = "btnStbrMenuProgramSize";
            this.btnStbrMenuProgramSize.Tag = "TXT=PROGRAMSIZE_1;";
            this.btnStbrMenuProgramSize.Text = "Program Size";
            this.btnStbrMenuProgramSize.Click += new System.EventHandler(this.StatusbarButton_Click);
            // 
            // btnStbMenuSetPageBoundryDisplay
            // 
            this.btnStbMenuSetPageBoundryDisplay.BeginGroup = true;
            this.btnStbMenuSetPageBoundryDisplay.Checked = true;
            this.btnStbMenuSetPageBoundryDisplay.Name = "btnStbMenuSetPageBoundryDisplay";
            this.btnStbMenuSetPageBoundryDisplay.Tag = "TXT=PRINT_PAGE_BORDERS;";
            this.btnStbMenuSetPageBoundryDisplay.Text = "Print Page &Boaders";
            this.btnStbMenuSetPageBoundryDisplay.Click += new System.EventHandler(this.StatusbarButton_Click);
            // 
            // btnStbrMenuZoom
            // 
            this.btnStbrMenuZoom.BeginGroup = true;
            this.btnStbrMenuZoom.Name = "btnStbrMenuZoom";
            this.btnStbrMenuZoom.Tag = "TXT=ZOOM_1;";
            this.btnStbrMenuZoom.Text = "&Zoom";
            this.btnStbrMenuZoom.Click += new System.EventHandler(this.StatusbarButton_Click);
            // 
            // btnStbrMenuZoomSlider
            // 
            this.btnStbrMenuZoomSlider.Name = "btnStbrMenuZoomSlider";
            this.btnStbrMenuZoomSlider.Tag = "TXT=ZOOM_SLIDER_0;";
            this.btnStbrMenuZoomSlider.Text = "Zoom Sli&der";
            this.btnStbrMenuZoomSlider.Click += new System.EventHandler(this.StatusbarButton_Click);
            // 
            // itemContainer61
            // 
            // 
            // 
            // 
            this.itemContainer61.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer61.ItemSpacing = 4;
            this.itemContainer61.Name = "itemContainer61";
            this.itemContainer61.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem19});
            // 
            // labelItem19
            // 
            this.labelItem19.BeginGroup = true;
            this.labelItem19.Name = "labelItem19";
            this.labelItem19.PaddingLeft = 5;
            this.labelItem19.Tag = "TTP=WNV_STATUSBAR_DATA_SIZE_TOOLTIP_50; TXT=WNV_STATUSBAR_DATA_SIZE_50;";
            this.labelItem19.Text = "Data Size:";
            // 
            // labelItem24
            // 
            this.labelItem24.Name = "labelItem24";
            this.labelItem24.Stretch = true;
            // 
            // itemContainer60
            // 
            // 
            // 
            // 
            this.itemContainer60.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer60.Name = "itemContainer60";
            this.itemContainer60.BackgroundStyle.Class = "Office2007StatusBarBackground2";
            this.itemContainer60.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.itemContainer60.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                this.btnWNVStbrSnapToGrid,
                this.btnGridSettings,
                this.btnWNVStbrPreview,
                this.btnWNVStbrZoom,
                this.btnWNVStbrZoomSlider});
            // 
            // labelItem25
            // 
            this.labelItem25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.labelItem25.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem25.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            this.labelItem25.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelItem25.ForeColor = System.Drawing.Color.Black;
            this.labelItem25.Name = "labelItem25";
            this.labelItem25.PaddingBottom = 5;
            this.labelItem25.PaddingLeft = 5;
            this.labelItem25.PaddingTop = 5;
            this.labelItem25.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem25.Tag = "TXT=WNV_STATUSBAR_CONTEXT_STATUS_BAR_CONFIGURATION_50";
            this.labelItem25.Text = "Status Bar Configuration ";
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
                this.itemContainer61,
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
            // wnvStatusBarContextMenu
            // 
            this.wnvStatusBarContextMenu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wnvStatusBarContextMenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                this.btnStatusBarWNVMainPopup});
            this.wnvStatusBarContextMenu.Location = new System.Drawing.Point(17, 95);
            this.wnvStatusBarContextMenu.Name = "wnvStatusBarContextMenu";
            this.wnvStatusBarContextMenu.Size = new System.Drawing.Size(165, 25);
            this.wnvStatusBarContextMenu.Stretch = true;
            this.wnvStatusBarContextMenu.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.wnvStatusBarContextMenu.TabIndex = 11;
            this.wnvStatusBarContextMenu.TabStop = false;
            this.wnvStatusBarContextMenu.Text = "contextMenuBar1";
            // 
            // mainContextMenu
            // 
            this.mainContextMenu.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.mainContextMenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnMainContextMenu});
            this.mainContextMenu.Location = new System.Drawing.Point(382, 237);
            this.mainContextMenu.Name = "mainContextMenu";
            this.mainContextMenu.Size = new System.Drawing.Size(156, 25);
            this.mainContextMenu.Stretch = true;
            this.mainContextMenu.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.mainContextMenu.TabIndex = 51;
            this.mainContextMenu.TabStop = false;
            this.mainContextMenu.Text = "contextMenuBar1";
            // 
            // btnMainContextMenu
            // 
            this.btnMainContextMenu.AutoExpandOnClick = true;
            this.btnMainContextMenu.Name = "btnMainContextMenu";
            this.btnMainContextMenu.Text = "btnMainContextMenu";
            // 
            // monitoringContextMenu
            // 
            this.monitoringContextMenu.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.monitoringContextMenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnMonitoringContextMenu});
            this.monitoringContextMenu.Location = new System.Drawing.Point(382, 209);
            this.monitoringContextMenu.Name = "monitoringContextMenu";
            this.monitoringContextMenu.Size = new System.Drawing.Size(156, 25);
            this.monitoringContextMenu.Stretch = true;
            this.monitoringContextMenu.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.monitoringContextMenu.TabIndex = 54;
            this.monitoringContextMenu.TabStop = false;
            this.monitoringContextMenu.Text = "contextMenuBar1";
            // 
            // btnMonitoringContextMenu
            // 
            this.btnMonitoringContextMenu.AutoExpandOnClick = true;
            this.btnMonitoringContextMenu.Name = "btnMonitoringContextMenu";
            this.btnMonitoringContextMenu.Text = "btnMonitoringContextMenu";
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
            this.mainBarManager.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.mainBarManager.ParentForm = this;
            this.mainBarManager.RightDockSite = this.dockSite2;
            this.mainBarManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.mainBarManager.ToolbarBottomDockSite = this.dockSite8;
            this.mainBarManager.ToolbarLeftDockSite = this.dockSite5;
            this.mainBarManager.ToolbarRightDockSite = this.dockSite6;
            this.mainBarManager.ToolbarTopDockSite = this.dockSite7;
            this.mainBarManager.TopDockSite = this.dockSite3;
            this.mainBarManager.ActiveDockContainerChanged += new DevComponents.DotNetBar.ActiveDockContainerChangedEventHandler(this.mainBarManager_ActiveDockContainerChanged);
            this.mainBarManager.BarDock += new System.EventHandler(this.mainBarManager_BarDock);
            this.mainBarManager.ItemAdded += new System.EventHandler(this.mainBarManager_ItemAdded);
            this.mainBarManager.DockTabChange += new DevComponents.DotNetBar.DotNetBarManager.DockTabChangeEventHandler(this.mainBarManager_DockTabChange);
            this.mainBarManager.BarClosing += new DevComponents.DotNetBar.DotNetBarManager.BarClosingEventHandler(this.mainBarManager_BarClosing);
            // 
            // dockSite4
            // 
            this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite4.Controls.Add(this.bar3);
            this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite4.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.bar3, 1298, 59)}, DevComponents.DotNetBar.eOrientation.Vertical);
            this.dockSite4.Location = new System.Drawing.Point(5, 371);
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
            this.bar3.Controls.Add(this.infoWindow);
            this.bar3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockInfoWindow});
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
            // infoWindow
            // 
            this.infoWindow.BackColor = System.Drawing.SystemColors.Window;
            this.infoWindow.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.infoWindow.Location = new System.Drawing.Point(3, 23);
            this.infoWindow.Name = "infoWindow";
            this.infoWindow.Size = new System.Drawing.Size(1292, 33);
            this.infoWindow.TabIndex = 0;
            this.infoWindow.Tag = "TXT=INFO_WINDOW_0;";
            // 
            // dockInfoWindow
            // 
            this.dockInfoWindow.Control = this.infoWindow;
            this.dockInfoWindow.DefaultFloatingSize = new System.Drawing.Size(250, 400);
            this.dockInfoWindow.Name = "dockInfoWindow";
            this.dockInfoWindow.Tag = "TXT=INFO_WINDOW_0;";
            this.dockInfoWindow.Text = "InfoWindow";
            this.dockInfoWindow.VisibleChanged += new System.EventHandler(this.DockContainerItem_VisibleChanged);
            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite1.Controls.Add(this.bar1);
            this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite1.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.bar1, 160, 250)}, DevComponents.DotNetBar.eOrientation.Horizontal);
            this.dockSite1.Location = new System.Drawing.Point(5, 121);
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.Size = new System.Drawing.Size(163, 250);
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
            this.bar1.Controls.Add(this.panelDockContainer8);
            this.bar1.Controls.Add(this.projectWindow);
            this.bar1.Controls.Add(this.toolboxWindow);
            this.bar1.Controls.Add(this.userDefinedMacroSheet);
            this.bar1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bar1.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockProjectWindow,
            this.dockToolBoxWindow,
            this.dockPropertyEditor,
            this.dockUserDefinedMacroSheet});
            this.bar1.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.SelectedDockTab = 2;
            this.bar1.Size = new System.Drawing.Size(160, 250);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar1.TabIndex = 0;
            this.bar1.TabStop = false;
            this.bar1.Text = "Property";
            // 
            // panelDockContainer8
            // 
            this.panelDockContainer8.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer8.Controls.Add(this.propertyWindow);
            this.panelDockContainer8.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer8.Name = "panelDockContainer8";
            this.panelDockContainer8.Size = new System.Drawing.Size(154, 199);
            // 
            // 
            // 
            this.panelDockContainer8.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer8.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer8.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDockContainer8.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainer8.Style.GradientAngle = 90;
            this.panelDockContainer8.TabIndex = 0;
            // 
            // propertyWindow
            // 
            this.propertyWindow.BackColor = System.Drawing.SystemColors.Control;
            this.propertyWindow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyWindow.Location = new System.Drawing.Point(0, 0);
            this.propertyWindow.Name = "propertyWindow";
            this.propertyWindow.PropertySheetMessage = "This Instruction is not Supported  by the selected PLC";
            this.propertyWindow.ShowPropertySheetMessage = false;
            this.propertyWindow.Size = new System.Drawing.Size(154, 199);
            this.propertyWindow.TabIndex = 0;
            this.propertyWindow.OnPropertyEditorHelpButtonPress += new System.EventHandler(this.propertyWindow_OnPropertyEditorHelpButtonPress);
            this.propertyWindow.OnGotFocusPropertyGrid += new System.EventHandler(this.propertyWindow_OnGotFocusPropertyGrid);
            this.propertyWindow.OnLossFocusPropertyGrid += new System.EventHandler(this.propertyWindow_OnLossFocusPropertyGrid);
            // 
            // projectWindow
            // 
            this.projectWindow.BackColor = System.Drawing.SystemColors.Window;
            this.projectWindow.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.projectWindow.Location = new System.Drawing.Point(3, 23);
            this.projectWindow.Name = "projectWindow";
            this.projectWindow.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.projectWindow.Size = new System.Drawing.Size(154, 199);
            this.projectWindow.TabIndex = 0;
            this.projectWindow.Tag = "TXT=PROJECT_WINDOW_0;";
            // 
            // toolboxWindow
            // 
            this.toolboxWindow.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.toolboxWindow.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolboxWindow.Location = new System.Drawing.Point(3, 23);
            this.toolboxWindow.Name = "toolboxWindow";
            this.toolboxWindow.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.toolboxWindow.Size = new System.Drawing.Size(154, 199);
            this.toolboxWindow.TabIndex = 0;
            this.toolboxWindow.Tag = "TXT=TOOLBOX_0;";
            // 
            // userDefinedMacroSheet
            // 
            this.userDefinedMacroSheet.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.userDefinedMacroSheet.Location = new System.Drawing.Point(3, 23);
            this.userDefinedMacroSheet.Margin = new System.Windows.Forms.Padding(0);
            this.userDefinedMacroSheet.Name = "userDefinedMacroSheet";
            this.userDefinedMacroSheet.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.userDefinedMacroSheet.Size = new System.Drawing.Size(154, 199);
            this.userDefinedMacroSheet.TabIndex = 0;
            this.userDefinedMacroSheet.Tag = "";
            // 
            // dockProjectWindow
            // 
            this.dockProjectWindow.Control = this.projectWindow;
            this.dockProjectWindow.DefaultFloatingSize = new System.Drawing.Size(250, 400);
            this.dockProjectWindow.Icon = ((System.Drawing.Icon)(resources.GetObject("dockProjectWindow.Icon")));
            this.dockProjectWindow.Name = "dockProjectWindow";
            this.dockProjectWindow.Tag = "TXT=PROJECT_WINDOW_0;";
            this.dockProjectWindow.Text = "Project Window";
            this.dockProjectWindow.VisibleChanged += new System.EventHandler(this.DockContainerItem_VisibleChanged);
            // 
            // dockToolBoxWindow
            // 
            this.dockToolBoxWindow.Control = this.toolboxWindow;
            this.dockToolBoxWindow.DefaultFloatingSize = new System.Drawing.Size(250, 400);
            this.dockToolBoxWindow.Icon = ((System.Drawing.Icon)(resources.GetObject("dockToolBoxWindow.Icon")));
            this.dockToolBoxWindow.Name = "dockToolBoxWindow";
            this.dockToolBoxWindow.Tag = "TXT=TOOLBOX_0;";
            this.dockToolBoxWindow.Text = "ToolBox";
            this.dockToolBoxWindow.VisibleChanged += new System.EventHandler(this.DockContainerItem_VisibleChanged);
            // 
            // dockPropertyEditor
            // 
            this.dockPropertyEditor.Control = this.panelDockContainer8;
            this.dockPropertyEditor.Icon = ((System.Drawing.Icon)(resources.GetObject("dockPropertyEditor.Icon")));
            this.dockPropertyEditor.Name = "dockPropertyEditor";
            this.dockPropertyEditor.Tag = "TXT=PROPERTY_1;";
            this.dockPropertyEditor.Text = "Property";
            this.dockPropertyEditor.VisibleChanged += new System.EventHandler(this.DockContainerItem_VisibleChanged);
            // 
            // dockUserDefinedMacroSheet
            // 
            this.dockUserDefinedMacroSheet.Control = this.userDefinedMacroSheet;
            this.dockUserDefinedMacroSheet.DefaultFloatingSize = new System.Drawing.Size(250, 400);
            this.dockUserDefinedMacroSheet.Icon = ((System.Drawing.Icon)(resources.GetObject("dockUserDefinedMacroSheet.Icon")));
            this.dockUserDefinedMacroSheet.Name = "dockUserDefinedMacroSheet";
            this.dockUserDefinedMacroSheet.Tag = "TXT=USER_DEFINED_MACRO_ALLOCATION_OF_ARGUMENTS_LIST_0;";
            this.dockUserDefinedMacroSheet.Text = "User-defined Macro Allocation of Arguments List";
            this.dockUserDefinedMacroSheet.VisibleChanged += new System.EventHandler(this.DockContainerItem_VisibleChanged);
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite2.Controls.Add(this.wnvBar);
            this.dockSite2.Controls.Add(this.bar2);
            this.dockSite2.Controls.Add(this.wnvPartListBar);
            this.dockSite2.Controls.Add(this.bar4);
            this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite2.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.wnvBar, 224, 227),
            new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.bar4, 207, 148),
            new DevComponents.DotNetBar.DocumentBarContainer(this.bar2, 207, 148)}, DevComponents.DotNetBar.eOrientation.Vertical),
            new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.wnvPartListBar, 224, 227)}, DevComponents.DotNetBar.eOrientation.Horizontal)}, DevComponents.DotNetBar.eOrientation.Vertical)}, DevComponents.DotNetBar.eOrientation.Horizontal);
            this.dockSite2.Location = new System.Drawing.Point(622, 121);
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new System.Drawing.Size(681, 250);
            this.dockSite2.TabIndex = 58;
            this.dockSite2.TabStop = false;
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
            this.bar2.Controls.Add(this.tagCommentEditorWindow);
            this.bar2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bar2.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.bar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockTagCommentEditor});
            this.bar2.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.bar2.Location = new System.Drawing.Point(3, 126);
            this.bar2.Name = "bar2";
            this.bar2.Size = new System.Drawing.Size(678, 124);
            this.bar2.Stretch = true;
            this.bar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar2.TabIndex = 0;
            this.bar2.TabStop = false;
            this.bar2.Text = "TCE Window";
            // 
            // tagCommentEditorWindow
            // 
            this.tagCommentEditorWindow.Location = new System.Drawing.Point(3, 23);
            this.tagCommentEditorWindow.Name = "tagCommentEditorWindow";
            this.tagCommentEditorWindow.Size = new System.Drawing.Size(672, 98);
            this.tagCommentEditorWindow.TabIndex = 0;
            // 
            // dockTagCommentEditor
            // 
            this.dockTagCommentEditor.Control = this.tagCommentEditorWindow;
            this.dockTagCommentEditor.DefaultFloatingSize = new System.Drawing.Size(250, 400);
            this.dockTagCommentEditor.Icon = ((System.Drawing.Icon)(resources.GetObject("dockTagCommentEditor.Icon")));
            this.dockTagCommentEditor.Name = "dockTagCommentEditor";
            this.dockTagCommentEditor.Tag = "TXT=TAG_COMMENT_EDITOR;";
            this.dockTagCommentEditor.Text = "TCE Window";
            this.dockTagCommentEditor.VisibleChanged += new System.EventHandler(this.DockContainerItem_VisibleChanged);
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
            this.bar4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bar4.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.bar4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockCrossReferenceWindow});
            this.bar4.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.bar4.Location = new System.Drawing.Point(3, 0);
            this.bar4.Name = "bar4";
            this.bar4.Size = new System.Drawing.Size(678, 123);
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
            this.crossReferenceWindow.Size = new System.Drawing.Size(672, 97);
            this.crossReferenceWindow.TabIndex = 0;
            this.crossReferenceWindow.Tag = "TXT=CROSS_REFERENCE_WINDOW;";
            // 
            // dockCrossReferenceWindow
            // 
            this.dockCrossReferenceWindow.Control = this.crossReferenceWindow;
            this.dockCrossReferenceWindow.DefaultFloatingSize = new System.Drawing.Size(250, 400);
            this.dockCrossReferenceWindow.Icon = ((System.Drawing.Icon)(resources.GetObject("dockCrossReferenceWindow.Icon")));
            this.dockCrossReferenceWindow.Name = "dockCrossReferenceWindow";
            this.dockCrossReferenceWindow.Tag = "TXT=CROSS_REFERENCE_WINDOW;";
            this.dockCrossReferenceWindow.Text = "Cross Reference Window";
            this.dockCrossReferenceWindow.VisibleChanged += new System.EventHandler(this.DockContainerItem_VisibleChanged);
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
            // TagEditorPanelDockContainer
            // 
            this.TagEditorPanelDockContainer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.TagEditorPanelDockContainer.Location = new System.Drawing.Point(3, 23);
            this.TagEditorPanelDockContainer.Name = "TagEditorPanel";
            this.TagEditorPanelDockContainer.Size = new System.Drawing.Size(218, 176);
            this.TagEditorPanelDockContainer.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.TagEditorPanelDockContainer.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.TagEditorPanelDockContainer.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.TagEditorPanelDockContainer.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.TagEditorPanelDockContainer.TabIndex = 0;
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
            // wnvProjectWindow1
            // 
            this.wnvProjectWindow1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wnvProjectWindow1.Location = new System.Drawing.Point(0, 0);
            this.wnvProjectWindow1.Name = "wnvProjectWindow1";
            this.wnvProjectWindow1.Size = new System.Drawing.Size(218, 176);
            this.wnvProjectWindow1.TabIndex = 0;
            // 
            // wnvScreenList1
            // 
            this.wnvScreenList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wnvScreenList1.Location = new System.Drawing.Point(0, 0);
            this.wnvScreenList1.Name = "wnvScreenList1";
            this.wnvScreenList1.Size = new System.Drawing.Size(218, 176);
            this.wnvScreenList1.TabIndex = 0;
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
            // 
            // wnvCompareProject
            // 
            this.wnvCompareProjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wnvCompareProjects.Location = new System.Drawing.Point(0, 0);
            this.wnvCompareProjects.Name = "wnvCompareProjects";
            this.wnvCompareProjects.Size = new System.Drawing.Size(218, 176);
            this.wnvCompareProjects.TabIndex = 0;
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
            // dockContainerCompareProject
            // 
            this.dockContainerCompareProject.Control = this.panelDockContainerCompareProject;
            this.dockContainerCompareProject.Name = "dockContainerCompareProject";
            this.dockContainerCompareProject.Tag = "TXT=WNV_COMPARISON_PROJECT_TITLE_50";
            this.dockContainerCompareProject.Text = "WNV_COMPARISON_PROJECT_TITLE_50";
            this.dockContainerCompareProject.VisibleChanged += new System.EventHandler(this.DockContainerItem_VisibleChanged);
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
            // dockSite8
            // 
            this.dockSite8.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite8.Location = new System.Drawing.Point(5, 433);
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
            this.dockSite5.Size = new System.Drawing.Size(0, 312);
            this.dockSite5.TabIndex = 61;
            this.dockSite5.TabStop = false;
            // 
            // dockSite6
            // 
            this.dockSite6.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite6.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite6.Location = new System.Drawing.Point(1303, 121);
            this.dockSite6.Name = "dockSite6";
            this.dockSite6.Size = new System.Drawing.Size(0, 312);
            this.dockSite6.TabIndex = 62;
            this.dockSite6.TabStop = false;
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
            this.dockSite3.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite3.Location = new System.Drawing.Point(5, 121);
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new System.Drawing.Size(1298, 0);
            this.dockSite3.TabIndex = 59;
            this.dockSite3.TabStop = false;
            // 
            // panelDockContainer1
            // 
            this.panelDockContainer1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer1.Location = new System.Drawing.Point(3, 28);
            this.panelDockContainer1.Name = "panelDockContainer1";
            this.panelDockContainer1.Size = new System.Drawing.Size(218, 196);
            // 
            // 
            // 
            this.panelDockContainer1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDockContainer1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainer1.Style.GradientAngle = 90;
            this.panelDockContainer1.TabIndex = 0;
            // 
            // dockContainerGrid
            // 
            this.dockContainerGrid.Control = this.panelDockContainer1;
            this.dockContainerGrid.Name = "dockContainerGrid";
            this.dockContainerGrid.Tag = "TXT=WNV_SCREEN_NAME_50";
            this.dockContainerGrid.Text = "Screen 0";
            this.dockContainerGrid.VisibleChanged += new System.EventHandler(this.DockContainerItem_VisibleChanged);
            // 
            // panelDockContainer9
            // 
            this.panelDockContainer9.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer9.Controls.Add(this.nv3InfoWindow);
            this.panelDockContainer9.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer9.Name = "panelDockContainer9";
            this.panelDockContainer9.Size = new System.Drawing.Size(218, 176);
            // 
            // 
            // 
            this.panelDockContainer9.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer9.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer9.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDockContainer9.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainer9.Style.GradientAngle = 90;
            this.panelDockContainer9.TabIndex = 2;
            // 
            // panelDockContainer5
            // 
            this.panelDockContainer5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer5.Controls.Add(this.wnvPartLibrary1);
            this.wnvPartLibrary1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDockContainer5.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer5.Name = "panelDockContainer5";
            this.panelDockContainer5.Size = new System.Drawing.Size(218, 176);
            // 
            // 
            // 
            this.panelDockContainer5.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer5.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer5.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDockContainer5.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainer5.Style.GradientAngle = 90;
            this.panelDockContainer5.TabIndex = 0;
            // 
            // panelDockContainer2
            // 
            this.panelDockContainer2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer2.Controls.Add(this.wnvProjectWindow1);
            this.panelDockContainer2.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer2.Name = "panelDockContainer2";
            this.panelDockContainer2.Size = new System.Drawing.Size(218, 176);
            // 
            // 
            // 
            this.panelDockContainer2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDockContainer2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainer2.Style.GradientAngle = 90;
            this.panelDockContainer2.TabIndex = 0;
            // 
            // panelDockContainer3
            // 
            this.panelDockContainer3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer3.Controls.Add(this.wnvScreenList1);
            this.panelDockContainer3.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer3.Name = "panelDockContainer3";
            this.panelDockContainer3.Size = new System.Drawing.Size(218, 176);
            // 
            // 
            // 
            this.panelDockContainer3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDockContainer3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainer3.Style.GradientAngle = 90;
            this.panelDockContainer3.TabIndex = 0;
            // 
            // panelDockContainer6
            // 
            this.panelDockContainer6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer6.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer6.Name = "panelDockContainer6";
            this.panelDockContainer6.Size = new System.Drawing.Size(218, 176);
            // 
            // 
            // 
            this.panelDockContainer6.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer6.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer6.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDockContainer6.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainer6.Style.GradientAngle = 90;
            this.panelDockContainer6.TabIndex = 0;
            // 
            // panelDockContainer7
            // 
            this.panelDockContainer7.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer7.Controls.Add(this.wnvToolBox1);
            this.panelDockContainer7.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer7.Name = "panelDockContainer7";
            this.panelDockContainer7.Size = new System.Drawing.Size(218, 176);
            // 
            // 
            // 
            this.panelDockContainer7.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer7.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer7.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDockContainer7.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainer7.Style.GradientAngle = 90;
            this.panelDockContainer7.TabIndex = 0;
            // 
            // wnvToolBox1
            // 
            this.wnvToolBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wnvToolBox1.Location = new System.Drawing.Point(0, 0);
            this.wnvToolBox1.Name = "wnvToolBox1";
            this.wnvToolBox1.Size = new System.Drawing.Size(218, 176);
            this.wnvToolBox1.TabIndex = 0;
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
            // panelDockContainer4
            // 
            this.panelDockContainer4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer4.Controls.Add(this.wnvObjectList1);
            this.panelDockContainer4.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer4.Name = "panelDockContainer4";
            this.panelDockContainer4.Size = new System.Drawing.Size(218, 176);
            // 
            // 
            // 
            this.panelDockContainer4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDockContainer4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainer4.Style.GradientAngle = 90;
            this.panelDockContainer4.TabIndex = 0;
            // 
            // wnvObjectList1
            // 
            this.wnvObjectList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wnvObjectList1.Location = new System.Drawing.Point(0, 0);
            this.wnvObjectList1.Name = "wnvObjectList1";
            this.wnvObjectList1.Size = new System.Drawing.Size(218, 176);
            this.wnvObjectList1.TabIndex = 0;
            // 
            // dockContainerPartList
            // 
            this.dockContainerPartList.Control = this.panelDockContainer5;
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
            // dockContainerObjectList
            // 
            this.dockContainerObjectList.Control = this.panelDockContainer4;
            this.dockContainerObjectList.Name = "dockContainerObjectList";
            this.dockContainerObjectList.Tag = "TXT=WNV_OBJECT_LIST_50";
            this.dockContainerObjectList.Text = "Object List";
            this.dockContainerObjectList.VisibleChanged += new System.EventHandler(this.DockContainerItem_VisibleChanged);
            // 
            // dockContainerInfoWindow
            // 
            this.dockContainerInfoWindow.Control = this.panelDockContainer9;
            this.dockContainerInfoWindow.Name = "dockContainerInfoWindow";
            this.dockContainerInfoWindow.Tag = "TXT=WNV_INFO_WINDOW_0";
            this.dockContainerInfoWindow.Text = "dockContainerInfoWindow";
            this.dockContainerInfoWindow.VisibleChanged += new System.EventHandler(this.DockContainerItem_VisibleChanged);
            // 
            // tabStrip1
            // 
            this.tabStrip1.AutoSelectAttachedControl = true;
            this.tabStrip1.CanReorderTabs = true;
            this.tabStrip1.CloseButtonVisible = true;
            this.tabStrip1.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabStrip1.Location = new System.Drawing.Point(168, 121);
            this.tabStrip1.MdiForm = this;
            this.tabStrip1.MdiTabbedDocuments = true;
            this.tabStrip1.Name = "tabStrip1";
            this.tabStrip1.SelectedTab = null;
            this.tabStrip1.SelectedTabFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabStrip1.Size = new System.Drawing.Size(454, 21);
            this.tabStrip1.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007;
            this.tabStrip1.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Top;
            this.tabStrip1.TabIndex = 66;
            this.tabStrip1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabStrip1.TabStop = false;
            this.tabStrip1.Text = "tabStrip1";
            this.tabStrip1.ThemeAware = true;
            this.tabStrip1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tabStrip1_MouseUp);
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2007Black;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(163)))), ((int)(((byte)(26))))));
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
            this.projectWindowImageList.Images.SetKeyName(6, "TagEditor16.ico");
            // 
            // tabStripExtender1
            // 
            this.tabStripExtender1.MdiParent = this;
            this.tabStripExtender1.TabGeneratorImage = global::WINDLDR.Properties.Resources.Subroutine_New;
            this.tabStripExtender1.TabStrip = this.tabStrip1;
            this.tabStripExtender1.tabChangedHander += new System.EventHandler(this.tabStripExtender1_TabChanged);
            this.tabStripExtender1.GenerateTab += new System.EventHandler(this.tabStripExtender1_GenerateTab);
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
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
            this.Controls.Add(this.mainContextMenu);
            this.Controls.Add(this.monitoringContextMenu);
            this.Controls.Add(this.statusbarContextMenu);
            this.Controls.Add(this.mainWNVStatusBar);
            this.Controls.Add(this.mainStatusbar);
            this.Controls.Add(this.mdiClient1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(16, 458);
            this.Name = "MainForm";
            this.Text = "WindLDR";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.Deactivate += new System.EventHandler(this.MainForm_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.MdiChildActivate += new System.EventHandler(this.MainForm_MdiChildActivate);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseWheel);
            this.ribbonMain.ResumeLayout(false);
            this.ribbonMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainStatusbar)).EndInit();
            this.mainStatusbar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusbarContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monitoringContextMenu)).EndInit();
            this.dockSite4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.bar3.ResumeLayout(false);
            this.dockSite1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.bar1.ResumeLayout(false);
            this.panelDockContainer8.ResumeLayout(false);
            this.dockSite2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).EndInit();
            this.bar2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar4)).EndInit();
            this.bar4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainWNVStatusBar)).EndInit();
            this.dockSite9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wnvBar)).EndInit();
            this.wnvBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wnvPartListBar)).EndInit();
            this.wnvPartListBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar5)).EndInit();
            this.bar5.ResumeLayout(false);
            this.panelDockContainerCompareProject.ResumeLayout(false);
            this.searchPanelDockContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wnvStatusBarContextMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

namespace WINDLDR
{
    // Members that only 032_WindOINV3/src/WINDLDR/MainForm.cs held, or held in fuller form (that file is a second copy, listed in build/Repeats.props).
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.ServiceModel;
    using System.Threading;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Rendering;
    using DevComponents.DotNetBar.SuperGrid;
    using FBCommonInterfaces;
    using TCE;
    using TCE.ICore;
    using TCE.ICore.Data;
    using WindLDR.CommonInterfaces;
    using WindLDR.CommonInterfaces.ScreenEntityManager;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.INIFileHandler;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.MessageHandler;
    using WindLDR.ScriptManager;
    using WindLDR.ScreenEntityManager;
    using WindOINV3;
    using WindOINV3.Common;
    using WindOINV3.Controls;
    using WindOINV3.DeviceCommunication;
    using WindOINV3.Drawing;
    using WindOINV3.Global;
    using WINDLDR.Properties;
    using WindOINV3.Data.DataObjects.Screen;
    using WINDLDR.NV3UserControls.Online;
    using System.Windows.Forms.VisualStyles;
    using WindOINV3.Windows;
    using WindOINV4.WCFNetNamedPipeService;

    partial class MainForm
    {
        /// <summary>
        /// Tells callers whether an error message box has already been shown, so it is not shown a
        /// second time.
        /// </summary>
        private bool isErrorMessageShown;

        private bool isHasWarningAndStop;

        public bool IsErrorMessageShown
        {
            get { return isErrorMessageShown; }
            set { isErrorMessageShown = value; }
        }

        public bool IsHasWarningAndStop
        {
            get { return isHasWarningAndStop; }
            set { isHasWarningAndStop = value; }
        }

        private PasswordInputScreenCheckInfo passwordInputScreenCheckInfo;

        private IScreenManager screenEntityManager;

        private IFBDScreenManager fbdScreenManager;

        private WindLDR.DialogManager.dialogManager dialogManager;

        private ScriptService scriptService;

        private EnumEditorMode enumEditorMode = EnumEditorMode.Edit;

        /// <summary>
        /// Fixed occupation count used when working out how much space a device takes.
        /// </summary>
        private const int FIXED_NUMBER_OF_OCCUPATION = 8;

        /// <summary>
        /// Upper limit on the length of a stored CSV file name.
        /// </summary>
        private const int STORE_CSV_FILE_NAME_MAX_LENGTH = 116;

        /// <summary>
        /// The three extra characters are the '_' and the two digits of a '_00' suffix that is
        /// added to the file name.
        /// </summary>
        private const int FIXED_NUMBER_OF_ADD_DEVICE_ADDRESS_DATA_TO_FILE_NAME = 3;// 3 means '_','00' in '_00'.

        private List<ButtonItem> fileHistoryButtonItems = null;

        private List<string> fileHistoryList;

        /// <summary>
        /// Stores the path for opened files.
        /// </summary>
        private List<string> openFilePaths = null;

        /// <summary>
        /// The recent-files list on the File menu holds at most this many entries.
        /// </summary>
        private const int maxFileHistoryItems = 9;

        private WindLDR.Globals.Enums.EnumPLCTypes enumPLCTypes;

        private string selectedPLCType = string.Empty;

        private string[] searchData;

        private Search searchParameter;

        private string searchInstructionName;

        private string searchInstructionTagName;

        //To check whether the search is exactly match.
        private bool matchWholeInstrcutionName;

        String selectedProgram = String.Empty;

        String selectedProgramOnFindStringDlg = String.Empty;

        public bool isAllProgramsSelectedDataUpdated;

        public bool searchInProgress;

        private FontStyle defaultStyleForSelectedFont;

        private const string undoResourceKey = "IDS_UNDO";

        private const string redoResourceKey = "IDS_REDO";

        private DialogResult fileHistoryDlgResult;

        private bool skipOnlineEditCautionForFC4A;

        private bool skipGeneralOnlineEditCaution;

        private bool isOnlineEditSupported;

        private bool forceSupported;

        private bool isPlcChanged;

        private bool TCEVisibleStateBeforeSimulationMonitoring;

        private WindLDR.Globals.Enums.TALVINIAApplications invoker;

        private TCE.ICore.Data.ProgramFile currentProgramFile;

        private int currentMessageID;

        private List<BaseItem> defaultQATItems;

        /// <summary>
        /// Single static reference to the main window, shared across the application.
        /// </summary>
        private static MainForm mainForm;

        private DockSite dockWorkSpaceRight;

        INICollection iniCollection;

        private bool isLayoutLoading;

        /// <summary>
        /// Arguments the program was started with; kept so that startup can tell whether a file was
        /// opened from the command line.
        /// </summary>
        private static string[] commandLineArguments;

        /// <summary>
        ///     App-defined WM_APP message ID. 
        /// </summary>
        public const int WM_APP = 0x8000;

        /// <summary>
        /// App-defined WM_SEND_BACKUPFILENAME message ID for sending.
        /// </summary>
        public const int WM_SEND_BACKUPFILENAME = WM_APP + 0x100;

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// App-defined WM_RECEIVE_BACKUPFILENAME message ID for receiving.
        /// </summary>
        public const int WM_RECEIVE_BACKUPFILENAME = 74;

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, ref CopyDataStruct lParam);

        /// <summary>
        /// Allocates native memory for the data handed to another process with SendMessage. That
        /// memory is not managed by the garbage collector.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr LocalAlloc(int flag, int size);

        /*******************************Grobal Defines And Vars*********************************/
        const int WM_HELP = 0x0053;

        /// <summary>
        /// Holds the reason the form is closing, so the closing logic can tell a user close from
        /// other kinds of shutdown.
        /// </summary>
        CloseReason formClosingReason = CloseReason.None;

        public bool IsFileNew;

        public int bookmarkTempIndex;

        public string bookmarkTempComment = string.Empty;

        private List<string> buttonNameListForQAT = new List<string>();

        private bool isLaunchedFromCommandLineArguments = false;

        public bool IsWindLDRCommunicationError = false;

        /// <summary>
        /// Windows ShowWindow command that restores a minimized window, used together with IsIconic
        /// and ShowWindowAsync when bringing the window to the front.
        /// </summary>
        const int SW_RESTORE = 9;

        const uint SWP_NOSIZE = 0x0001;

        const uint SWP_NOMOVE = 0x0002;

        /// <summary>
        /// With these flags SetWindowPos changes only the z-order and leaves the window's size and
        /// position as they are.
        /// </summary>
        const uint TOPMOST_FLAGS = SWP_NOMOVE | SWP_NOSIZE;

        private bool isMainFormHideForFT1ATouch;

        private System.ComponentModel.IContainer components;

        private DevComponents.DotNetBar.Office2007StartButton buttonFile;

        private DevComponents.DotNetBar.ItemContainer menuFileContainer;

        private DevComponents.DotNetBar.ItemContainer menuFileTwoColumnContainer;

        private DevComponents.DotNetBar.ItemContainer menuFileItems;

        private DevComponents.DotNetBar.ButtonItem btnNew;

        private DevComponents.DotNetBar.ButtonItem btnPrint;

        public DevComponents.DotNetBar.ButtonItem btnClose;

        private DevComponents.DotNetBar.ItemContainer menuFileMRU;

        private DevComponents.DotNetBar.ItemContainer menuFileBottomContainer;

        private DevComponents.DotNetBar.ButtonItem buttonOptions;

        public DevComponents.DotNetBar.ButtonItem btnExit;

        private DevComponents.DotNetBar.RibbonTabItemGroup ribbonTabItemGroup3;

        private DevComponents.DotNetBar.ButtonItem btnPrintSettings;

        private DevComponents.DotNetBar.ButtonItem btnPrintPreview;

        private DevComponents.DotNetBar.ButtonItem btnPrintDocument;

        private DevComponents.DotNetBar.QatCustomizeItem qatRibbonMain;

        public DevComponents.DotNetBar.RibbonControl ribbonMain;

        public DevComponents.DotNetBar.ButtonItem btnUndo;

        public DevComponents.DotNetBar.ButtonItem btnRedo;

        public DevComponents.DotNetBar.SuperTooltip supertooltipDownload;

        private DevComponents.DotNetBar.DockSite dockSite1;

        public DevComponents.DotNetBar.DockSite dockSite2;

        private DevComponents.DotNetBar.DockContainerItem dockCrossReferenceWindow;

        private DevComponents.DotNetBar.DockSite dockSite9;

        public DevComponents.DotNetBar.DockContainerItem dockTagCommentEditor;

        private DevComponents.DotNetBar.TabStrip tabStrip1;

        private DevComponents.DotNetBar.Bar bar3;

        public DevComponents.DotNetBar.Bar bar1;

        private DevComponents.DotNetBar.Bar bar2;

        private DevComponents.DotNetBar.Bar bar5;

        public DevComponents.DotNetBar.RibbonPanel ribbonPanelWNVHome;

        private DevComponents.DotNetBar.RibbonPanel ribbonPanelWNVFormat;

        public DevComponents.DotNetBar.RibbonPanel ribbonPanelWNVView;

        private DevComponents.DotNetBar.RibbonPanel ribbonPanelWNVOnline;

        private DevComponents.DotNetBar.RibbonPanel ribbonPanelWNVConfiguration;

        private DevComponents.DotNetBar.RibbonPanel ribbonPanelOtherthanRibbon;

        public DevComponents.DotNetBar.RibbonTabItem ribTabWNVHome;

        public DevComponents.DotNetBar.RibbonTabItem ribTabWNVConfiguration;

        private DevComponents.DotNetBar.RibbonTabItem ribTabWNVOnline;

        private DevComponents.DotNetBar.RibbonTabItem ribTabWNVView;

        private DevComponents.DotNetBar.RibbonTabItem ribTabFormat;

        private DevComponents.DotNetBar.RibbonTabItem ribTabOtherthanRibbon;

        public DevComponents.DotNetBar.Bar mainWNVStatusBar;

        public DevComponents.DotNetBar.ButtonItem btnWNVStbrSnapToGrid;

        private DevComponents.DotNetBar.ButtonItem btnGridSettings;

        public DevComponents.DotNetBar.ButtonItem btnWNVStbrPreview;

        public DevComponents.DotNetBar.ButtonItem btnWNVStbrMode;

        public DevComponents.DotNetBar.ButtonItem btnWNVStbrOIType;

        public DevComponents.DotNetBar.ButtonItem btnWNVStbrHostIFDriver;

        public DevComponents.DotNetBar.ButtonItem btnWNVStbrHostIFDriver1;

        public DevComponents.DotNetBar.ButtonItem btnWNVStbrHostIFDriver2;

        public DevComponents.DotNetBar.ButtonItem btnWNVStbrHostIFDriver3;

        public DevComponents.DotNetBar.ButtonItem btnWNVStbrPositionX;

        public DevComponents.DotNetBar.ButtonItem btnWNVStbrPositionY;

        public DevComponents.DotNetBar.ProgressBarItem prgBrItmWNVStbrDataSize;

        private DevComponents.DotNetBar.ComboBoxItem cmbBxItmWNVStbrTextGroup;

        public DevComponents.DotNetBar.ComboBoxItem cmbBxItmWNVStbrActiveUser;

        public DevComponents.DotNetBar.PanelDockContainer searchPanelDockContainer;

        private DevComponents.DotNetBar.DockContainerItem dockContainerSearch;

        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerScreenDiagram;

        public DevComponents.DotNetBar.Bar wnvPartListBar;

        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerCompareProject;

        private DevComponents.DotNetBar.DockContainerItem dockContainerCompareProject;

        public WNVPartLibrary wnvPartLibrary1;

        public WNVToolBox wnvToolBox1;

        public WNVCompareProjects wnvCompareProjects;

        public WNVScreenDiagram wnvScreenDiagram1;

        public WNVProjectWindow wnvProjectWindow1;

        private WNVScreenList wnvScreenList1;

        public WNVObjectList wnvObjectList1;

        public WNVSearchWindow wnvSearchWindow;

        private DevComponents.DotNetBar.Bar bar4;

        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer8;

        private WindLDR.Globals.WindLDROptions.WindLDROptionsData windLDROptionsData;

        public DevComponents.DotNetBar.Bar wnvBar;

        private DevComponents.DotNetBar.ContextMenuBar wnvStatusBarContextMenu;

        private DevComponents.DotNetBar.ButtonItem btnStatusBarWNVMainPopup;

        private DevComponents.DotNetBar.ButtonItem btnWNVStbrMenuMode;

        private DevComponents.DotNetBar.ButtonItem btnWNVStbrMenuOIType;

        private DevComponents.DotNetBar.ButtonItem btnWNVStbrMenuHostIFDriver;

        private DevComponents.DotNetBar.ButtonItem btnWNVStbrMenuDataSize;

        private DevComponents.DotNetBar.ButtonItem btnWNVStbrMenuPosition;

        private DevComponents.DotNetBar.ButtonItem btnWNVStbrMenuTextGroup;

        private DevComponents.DotNetBar.ButtonItem btnWNVStbrMenuActiveUser;

        private DevComponents.DotNetBar.ButtonItem btnWNVStbrMenuSnapToGrid;

        private DevComponents.DotNetBar.ButtonItem btnWNVStbrMenuGridSettings;

        private DevComponents.DotNetBar.ButtonItem btnWNVStbrMenuZoom;

        private DevComponents.DotNetBar.ButtonItem btnWNVStbrMenuZoomSlider;

        private DevComponents.DotNetBar.ButtonItem btnWNVStbrMenuPreview;

        private DevComponents.DotNetBar.ItemContainer itmCntrWNVStbrDataSize;

        public DevComponents.DotNetBar.ButtonItem btnWNVStbrZoom;

        public DevComponents.DotNetBar.SliderItem btnWNVStbrZoomSlider;

        private DevComponents.DotNetBar.LabelItem lblWNVStbrPositionCommaSeparator;

        public DevComponents.DotNetBar.PanelDockContainer TagEditorPanelDockContainer;

        private DevComponents.DotNetBar.ButtonItem btnWNVHelpMain;

        private DevComponents.DotNetBar.ButtonItem btnWNVHelp;

        private DevComponents.DotNetBar.ButtonItem btnWNVHMISpecialRelay;

        private DevComponents.DotNetBar.ButtonItem btnWNVHMISpecialDataRegister;

        private DevComponents.DotNetBar.ButtonItem btnWNVSystemArea;

        private DevComponents.DotNetBar.ButtonItem btnUSBDriver;

        private DevComponents.DotNetBar.ButtonItem btnReadme;

        private DevComponents.DotNetBar.ButtonItem btnRevisionHistory;

        private DevComponents.DotNetBar.ButtonItem btnVersionInfo;

        private DevComponents.DotNetBar.ButtonItem btnSoftwareRegistration;

        private DevComponents.DotNetBar.ButtonItem btnDownloadCenter;

        private DevComponents.DotNetBar.ButtonItem btnContactQA;

        private DevComponents.DotNetBar.ButtonItem btnUpdateSettings;

        private DevComponents.DotNetBar.ButtonItem btnCheckUpdates;

        private DevComponents.DotNetBar.ButtonItem btnAboutWNV;

        [DllImport("user32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        private static extern bool IsIconic(IntPtr hWnd);

        [DllImport("User32")]
        internal static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("User32.dll")]
        private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter,
        int X, int Y, int cx, int cy, uint uFlags);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool BringWindowToTop(IntPtr hWnd);

        public string ErrorMsg
        {
            get { return errorMsg; }
        }

        /// <summary>
        /// Runs the full pre-download check only when ValidateWindLDRDownloadSuccess passes;
        /// otherwise nothing is cleared or validated and the previous message list stays as it was.
        /// </summary>
        public void ValidateProjectBeforeDownloading(bool isShowDialog = true, bool isFromProjectSettings = false)
        {
            if (ValidateWindLDRDownloadSuccess())
            {
                // isShowErrorDialog is switched to the caller's choice only for the length of this
                // validation and is set back to true at the end, so later validations show dialogs
                // again unless they pass false themselves.
                isShowErrorDialog = isShowDialog;
                // The shared message list is emptied first so the count checks below see only
                // messages raised by this run, not ones left over from an earlier validation.
                WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
                // Devices are checked before screens and before the data size, so their messages
                // are added to the list ahead of the screen and size messages.
                ValidateProjectWindowDevices(isFromProjectSettings);
                ValidationOfAllScreensInTheProject();
                // The total data size is checked after the devices and screens, so any message it
                // adds follows theirs in the list.
                ValidateMaxProjectDataSizeValue();
                WindOINV3.WNVManager.Default.ProjectWindowTreeManager.UpdateScreenImage();
                // The object list is rebuilt only after validation, so it reflects the state the
                // checks just produced.
                ObjectListManager.Default.Initialize(true);
                //To enalbe Refresh to Display Object List
                if (DeviceCommunicationManager.Default.IsMonitorStart && NvMonitorsRibbon.Default.ButtonOnlineObjectList.Checked)
                {
                    // While online monitoring is running with the online object list button
                    // checked, the rebuilt list is also flagged for a refresh and a resize.
                    ObjectListManager.Default.NeedRefresh = true;
                    ObjectListManager.Default.IsNeedResized = true;
                }

                // With an empty list nothing is shown here and only the info window update below
                // runs.
                if (WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Count() > 0)
                {
                    // The error dialog appears only when at least one message has a severity other
                    // than Information. If every message is Information the counts match and no
                    // dialog opens; for example, 3 messages of which 2 are Information gives 2 !=
                    // 3, so the dialog is shown.
                    if (WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().GetErrorList().Count(err => err.SeverityType == WindLDR.CommonExceptions.Severity.Information) != WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Count())
                        ShowErrorMessage(XMLResourceManager.Default.GetMLString("WNV_INFO_WINDOW_ERROR_DETECTED_50"), MessageBoxIcon.Hand);
                }

                // The info window is updated on every validation that passes the first check,
                // whether or not the dialog above was shown.
                WindOINV3.WNVScreenEntityManager.Default.MainForm.NV3InfoWindow.ShowProjectErrorMessages();
                // Puts the dialog flag back to its default of true whatever isShowDialog was.
                isShowErrorDialog = true;
            }
        }

        /// <summary>
        /// Controls whether the save prompt is shown when the project is saved or closed.
        /// </summary>
        bool flagForSaveMessage;

        // 通信関連
        private System.Threading.Timer timerGetTagInfo;

        /// <summary>
        /// Worker thread created separately from the UI thread; anything it does to controls has to
        /// be marshalled back to the UI thread.
        /// </summary>
        private Thread thread;

        private WindOINV3.DialogEventHandlers.DownloadProgressDlgHandler dloadProgressDlgHandler;

        private bool isDisplayGroupChanged;

        private bool isWNVRibbonFormatPatternDisplayed;

        private bool isWNVRibbonFormatBkForeClrDisplayed;

        /// <summary>
        /// Holds the result of the last Save As dialog so the steps that follow it can check
        /// whether the user cancelled.
        /// </summary>
        private DialogResult saveAsResult;

        /// <summary>
        /// Project File Recovery Process for WindLDR -Start
        /// </summary>
        public bool canRecoveryFileForWNV;

        private string activeUserName;

        private string previousFilePath = string.Empty;

        private ScreenPropertyComponent selectedScreen;

        private bool isProjectCLosed;
    }
}
