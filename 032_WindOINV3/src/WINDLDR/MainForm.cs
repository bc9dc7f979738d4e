/*
 * Holds the main window's state for a partial form class that implements IObserver and
 * INVServerToWindLDR, along with Win32 interop declarations and one project-validation routine.
 * The ServiceBehavior attribute makes one instance serve every WCF call, turns off the
 * synchronization context and allows concurrent calls. Service callbacks can therefore arrive on
 * worker threads, several at once, and must marshal to the UI thread before touching any control
 * declared here. Most fields are flags, caches and designer-created ribbon, dock and status-bar
 * items that other parts of the class read and write. ValidateProjectBeforeDownloading clears the
 * shared message list, runs the device, screen and data-size checks, refreshes dependent views and
 * then reports what the checks collected.
 */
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
using NVCommandProcessor;
using NVCommandProcessor.CommandLogger;
using NVCommandProcessor.Commands;
using RXCommandProcessor;
using TCE;
using TCE.ICore;
using TCE.ICore.Data;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.PropertySheetManager;
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.DialogManager.DownLoadDlg;
using WindLDR.DialogManager.GlobalVariable;
using WindLDR.DialogManager.NewProject;
using WindLDR.DialogManager.PasswordRegistration;
using WindLDR.DialogManager.ProjectCompatibilityConfirmation;
using WindLDR.DialogManager.Settings;
using WindLDR.DialogManager.SimulationUploadAndDownload;
using WindLDR.DialogManager.UpgradeCaution;
using WindLDR.FBApplication;
using WindLDR.Globals;
using WindLDR.Globals.Converters;
using WindLDR.Globals.DefaultValues;
using WindLDR.Globals.Enums;
using WindLDR.Globals.GlobalConstant;
using WindLDR.Globals.GlobalResource;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Serialization;
using WindLDR.MessageHandler;
using WindLDR.NVCommandProcessor.Commands;
using WindLDR.Project;
using WindLDR.PropertySheetManager;
using WindLDR.ScriptManager;
using WindLDR.ScreenEntityManager;
using WindLDR.TagEntityManager;
using WindOINV3;
using WindOINV3.Common;
using WindOINV3.CompareProjects;
using WindOINV3.Controls;
using WindOINV3.DataConversion.Serialization;
using WindOINV3.Design.OI;
using WindOINV3.Design.Project;
using WindOINV3.DeviceCommunication;
using WindOINV3.DeviceCommunication.IFDriverConnection;
using WindOINV3.DeviceCommunication.PLCConnection;
using WindOINV3.Diagnostic;
using WindOINV3.Drawing;
using WindOINV3.ElementsTool;
using WindOINV3.Global;
using WindOINV3.Helpers.WindowsHelpers;
using WindOINV3.Manager.MessageManager;
using WindOINV3.ModalessDialogGuards;
using WindOINV3.Monitoring;
using WindOINV3.NVCommandProcessor.Commands.ObjectPlacement;
using WindOINV3.NVCommandProcessor.Commands.ObjectPlacement.Dialogs;
using WindOINV3.NVCommandProcessor.Commands.Select;
using WindOINV3.Operation;
using WindOINV3.Operation.BackupAndRestore;
using WINDLDR.Properties;
using WindOINV3.Tools.ImageResourceManager;
using WiringWorksheet1Class = WiringWorksheet2.WiringWorksheet1Class;
using WindOINV3.NVCommandProcessor;
using WindOINV3.Data.DataObjects.Common;
using WindOINV3.Data.DataObjects.Screen;
using WINDLDR.NV3UserControls.Online;
using WindLDR.Globals.PrintingManager;
using WindLDR.ConfigurationManager;
using WindOINV3.SerializationNV3Ver578;
using System.Windows.Forms.VisualStyles;
using WindLDR.ProjectEntityManager;
using WindOINV3.Settings;
using FBApplication;
using WindOINV3.TagEntityManager;
using WindOINV3.Data.DataObjects.Tag;
using WindOINV3.Windows;
using WindowManager;
using WindOINV4.WCFNetNamedPipeService;

namespace WINDLDR
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, UseSynchronizationContext = false, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public partial class MainForm : Office2007RibbonForm, IObserver, INVServerToWindLDR
    {
        #region Fields

        #region bool fields
        /// <summary>
        /// Both flags start false and are plain stored state: the public properties below get and
        /// set them directly with no side effect, so their meaning comes only from the code that
        /// reads them.
        /// </summary>
        private bool isErrorMessageShown;
        private bool isHasWarningAndStop;
        #endregion

        /// <summary>
        /// Other classes can set this flag as well as read it, so its value is not controlled by
        /// this form alone.
        /// </summary>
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

        #region password registration

        private PasswordInputScreenCheckInfo passwordInputScreenCheckInfo;

        #endregion

        #region Object Placement

        /// <summary>
        /// None of these managers and services is initialized here, so any code that uses them
        /// depends on their being assigned first by the rest of the class.
        /// </summary>
        private IScreenManager screenEntityManager;
        private IFBDScreenManager fbdScreenManager;
        private WindLDR.DialogManager.dialogManager dialogManager;
        private ToolBarService toolBarService;
        private ScriptService scriptService;
        #endregion

        /// <summary>
        /// The form starts in the drawing editor mode until another editor mode is assigned.
        /// </summary>
        private EnumEditorMode enumEditorMode = EnumEditorMode.DrawingEditor;
        private const int FIXED_NUMBER_OF_OCCUPATION = 8;
        private const int STORE_CSV_FILE_NAME_MAX_LENGTH = 116;
        private const int FIXED_NUMBER_OF_ADD_DEVICE_ADDRESS_DATA_TO_FILE_NAME = 3;// 3 means '_','00' in '_00'.

        /// <summary>
        /// Starts null, so code that fills the recent-file menu has to create this list before
        /// adding items to it.
        /// </summary>
        private List<ButtonItem> fileHistoryButtonItems = null;
        private List<string> fileHistoryList;
        /// <summary>
        /// Stores the path for opened files.
        /// </summary>
        private List<string> openFilePaths = null;
        private const int maxFileHistoryItems = 9;
        private WindLDR.Globals.Enums.EnumPLCTypes enumPLCTypes;
        /// <summary>
        /// Starts empty rather than null, so comparisons and Length checks on the selected PLC type
        /// work before any type has been chosen.
        /// </summary>
        private string selectedPLCType = string.Empty;

        /// <summary>
        /// Search state shared between search calls; none of these fields has an initializer, so
        /// each starts at its type's default.
        /// </summary>
        private string[] searchData;
        private Search searchParameter;
        private string searchInstructionName;
        private string searchInstructionTagName;
        //To check whether the search is exactly match.
        private bool matchWholeInstrcutionName;
        /// <summary>
        /// Both selected-program names start empty rather than null, so they can be compared before
        /// any program is selected; the second one tracks the choice made in the Find dialog.
        /// </summary>
        String selectedProgram = String.Empty;
        String selectedProgramOnFindStringDlg = String.Empty;

        /// <summary>
        /// Public flags, so other classes can read and change the search state directly.
        /// </summary>
        public bool isAllProgramsSelectedDataUpdated;
        public bool searchInProgress;
        #endregion
        private FontStyle defaultStyleForSelectedFont;
        /// <summary>
        /// Constant resource keys for the Undo and Redo texts, so every lookup in the class uses
        /// the same key string.
        /// </summary>
        private const string undoResourceKey = "IDS_UNDO";
        private const string redoResourceKey = "IDS_REDO";

        #region To Remove The Popup "Cannot Find PLC"

        private DialogResult fileHistoryDlgResult;
        #endregion

        private bool skipOnlineEditCautionForFC4A;
        private bool skipGeneralOnlineEditCaution;
        private bool isOnlineEditSupported;
        private bool forceSupported;
        private bool isPlcChanged;

        private bool TCEVisibleStateBeforeSimulationMonitoring;

        private WindLDR.Globals.Enums.TALVINIAApplications invoker;

        #region ProperySheetManager

        /// <summary>
        /// Property-sheet state: the current program file and message ID have no initializers, and
        /// the default QAT item list stays null until it is assigned.
        /// </summary>
        private TCE.ICore.Data.ProgramFile currentProgramFile;
        private int currentMessageID;
        private List<BaseItem> defaultQATItems;

        #endregion

        #region WindLDR Members
        /// <summary>
        /// Static, so one MainForm reference is shared by every instance and by every static member
        /// of the class.
        /// </summary>
        private static MainForm mainForm;
        private DockSite dockWorkSpaceRight;
        private INIFile windLDRIniFile;
        INICollection iniCollection;
        private bool isLayoutLoading;

        /// <summary>
        /// Static store for the command-line arguments, shared class-wide and independent of any
        /// single form instance.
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
        /// <summary>
        /// Unicode SendMessage overload that passes raw IntPtr arguments; it suits app-defined
        /// messages such as WM_SEND_BACKUPFILENAME, which is 0x8000 + 0x100 = 0x8100 and so lies in
        /// the WM_APP range that Win32 reserves for private messages.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);


        /// <summary>
        /// App-defined WM_RECEIVE_BACKUPFILENAME message ID for receiving.
        /// </summary>
        public const int WM_RECEIVE_BACKUPFILENAME = 74;
        /// <summary>
        /// SendMessage overload that passes a CopyDataStruct by reference; the value 74 above is
        /// 0x4A, the Win32 WM_COPYDATA message, whose lParam points to such a structure so the
        /// system can copy the data into the receiving process.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, ref CopyDataStruct lParam);

        /// <summary>
        /// SetLastError = true lets the error code of a failed allocation be read afterwards with
        /// Marshal.GetLastWin32Error; LocalAlloc returns IntPtr.Zero when it fails.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr LocalAlloc(int flag, int size);

        /*******************************Grobal Defines And Vars*********************************/
        const int WM_HELP = 0x0053;

        /// <summary>
        /// CloseReason.None marks that no closing reason has been recorded yet.
        /// </summary>
        CloseReason formClosingReason = CloseReason.None;
        public bool IsFileNew;
        /// <summary>
        /// Public bookmark values, so other classes can stage an index and comment here; the
        /// comment starts empty rather than null.
        /// </summary>
        public int bookmarkTempIndex;
        public string bookmarkTempComment = string.Empty;
        /// <summary>
        /// Created empty, unlike the default QAT item list, so names can be added to it at once.
        /// </summary>
        private List<string> buttonNameListForQAT = new List<string>();
        private bool isLaunchedFromCommandLineArguments = false;
        /// <summary>
        /// Public and initially false, so any class can raise or clear the communication-error
        /// state.
        /// </summary>
        public bool IsWindLDRCommunicationError = false;

        #endregion
        #region Constants

        /// <summary>
        /// SW_RESTORE (9) is the ShowWindow command that restores a minimized or maximized window
        /// to its normal size and position.
        /// </summary>
        const int SW_RESTORE = 9;
        const uint SWP_NOSIZE = 0x0001;
        const uint SWP_NOMOVE = 0x0002;
        /// <summary>
        /// Combining SWP_NOMOVE and SWP_NOSIZE gives 0x0003, so SetWindowPos called with these
        /// flags ignores X, Y, cx and cy and changes only the window's z-order relative to
        /// hWndInsertAfter.
        /// </summary>
        const uint TOPMOST_FLAGS = SWP_NOMOVE | SWP_NOSIZE;

        #endregion Constants

        private bool isMainFormHideForFT1ATouch;

        #region Designer

        /// <summary>
        /// Controls below are created by the designer; those marked public, such as btnSave,
        /// ribbonMain and the status-bar buttons, are reachable from other classes, so renaming
        /// them or narrowing their access can break callers outside this form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Office2007StartButton buttonFile;
        private DevComponents.DotNetBar.ItemContainer menuFileContainer;
        private DevComponents.DotNetBar.ItemContainer menuFileTwoColumnContainer;
        private DevComponents.DotNetBar.ItemContainer menuFileItems;
        private DevComponents.DotNetBar.ButtonItem btnNew;
        private DevComponents.DotNetBar.ButtonItem btnOpen;
        public DevComponents.DotNetBar.ButtonItem btnSaveAs;
        private DevComponents.DotNetBar.ButtonItem btnPrint;
        public DevComponents.DotNetBar.ButtonItem btnClose;
        private DevComponents.DotNetBar.ItemContainer menuFileMRU;
        private DevComponents.DotNetBar.LabelItem labelItem8;
        private DevComponents.DotNetBar.ItemContainer menuFileBottomContainer;
        private DevComponents.DotNetBar.ButtonItem buttonOptions;
        public DevComponents.DotNetBar.ButtonItem btnExit;
        private DevComponents.DotNetBar.RibbonTabItemGroup ribbonTabItemGroup3;
        public DevComponents.DotNetBar.ButtonItem btnSave;
        private DevComponents.DotNetBar.ButtonItem btnPrintSettings;
        private DevComponents.DotNetBar.ButtonItem btnPrintPreview;
        private DevComponents.DotNetBar.ButtonItem btnPrintDocument;
        private DevComponents.DotNetBar.QatCustomizeItem qatRibbonMain;
        private DevComponents.DotNetBar.ItemContainer itemContainerPrint;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        public DevComponents.DotNetBar.RibbonControl ribbonMain;
        private DevComponents.DotNetBar.ContextMenuBar statusbarContextMenu;
        public DevComponents.DotNetBar.ButtonItem btnUndo;
        public DevComponents.DotNetBar.ButtonItem btnRedo;
        public DevComponents.DotNetBar.SuperTooltip supertooltipDownload;
        private DevComponents.DotNetBar.DotNetBarManager mainBarManager;
        private DevComponents.DotNetBar.DockSite dockSite4;
        private DevComponents.DotNetBar.DockSite dockSite1;
        public DevComponents.DotNetBar.DockSite dockSite2;
        private DevComponents.DotNetBar.DockSite dockSite3;
        private DevComponents.DotNetBar.DockContainerItem dockCrossReferenceWindow;
        private DevComponents.DotNetBar.DockSite dockSite5;
        private DevComponents.DotNetBar.DockSite dockSite6;
        private DevComponents.DotNetBar.DockSite dockSite7;
        private DevComponents.DotNetBar.DockSite dockSite8;
        private DevComponents.DotNetBar.DockSite dockSite9;
        public DevComponents.DotNetBar.DockContainerItem dockTagCommentEditor;
        private CrossReferenceWindow crossReferenceWindow;
        public TagCommentEditorWindow tagCommentEditorWindow;
        private DevComponents.DotNetBar.TabStrip tabStrip1;
        private DevComponents.DotNetBar.Bar bar3;
        public DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.Bar bar2;
        private DevComponents.DotNetBar.Bar bar5;
        private WindLDR.UserControls.TabStripExtender tabStripExtender1;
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
        public DevComponents.DotNetBar.ItemContainer itemContainer60;
        public DevComponents.DotNetBar.ButtonItem btnWNVStbrSnapToGrid;
        private DevComponents.DotNetBar.ButtonItem btnGridSettings;
        public DevComponents.DotNetBar.ButtonItem btnWNVStbrPreview;
        public DevComponents.DotNetBar.ButtonItem btnWNVStbrMode;
        public DevComponents.DotNetBar.ButtonItem btnWNVStbrOIType;
        public DevComponents.DotNetBar.ButtonItem btnWNVStbrHostIFDriver;
        public DevComponents.DotNetBar.ButtonItem btnWNVStbrHostIFDriver1;
        public DevComponents.DotNetBar.ButtonItem btnWNVStbrHostIFDriver2;
        public DevComponents.DotNetBar.ButtonItem btnWNVStbrHostIFDriver3;
        private DevComponents.DotNetBar.LabelItem labelItem19;
        public DevComponents.DotNetBar.ButtonItem btnWNVStbrPositionX;
        public DevComponents.DotNetBar.ButtonItem btnWNVStbrPositionY;
        public DevComponents.DotNetBar.ProgressBarItem prgBrItmWNVStbrDataSize;
        private DevComponents.DotNetBar.ComboBoxItem cmbBxItmWNVStbrTextGroup;
        public DevComponents.DotNetBar.ComboBoxItem cmbBxItmWNVStbrActiveUser;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer1;
        private DevComponents.DotNetBar.DockContainerItem dockContainerGrid;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer2;
        private DevComponents.DotNetBar.DockContainerItem dockContainerProjectWindow;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer3;
        private DevComponents.DotNetBar.DockContainerItem dockContainerScreenList;
        public DevComponents.DotNetBar.PanelDockContainer panelDockContainer4;
        private DevComponents.DotNetBar.DockContainerItem dockContainerObjectList;
        public DevComponents.DotNetBar.PanelDockContainer searchPanelDockContainer;
        private DevComponents.DotNetBar.DockContainerItem dockContainerSearch;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerScreenDiagram;
        private DevComponents.DotNetBar.DockContainerItem dockContainerScreenDiagram;
        public DevComponents.DotNetBar.Bar wnvPartListBar;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer5;
        public DevComponents.DotNetBar.DockContainerItem dockContainerPartList;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer7;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerCompareProject;
        private DevComponents.DotNetBar.DockContainerItem dockContainerToolBox;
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
        private DevComponents.DotNetBar.StyleManager styleManager1;
        private WindLDR.Globals.WindLDROptions.WindLDROptionsData windLDROptionsData;
        public System.Windows.Forms.ImageList projectWindowImageList;
        public DevComponents.DotNetBar.Bar wnvBar;
        private DevComponents.DotNetBar.ContextMenuBar wnvStatusBarContextMenu;
        private DevComponents.DotNetBar.ButtonItem btnStatusBarWNVMainPopup;
        private DevComponents.DotNetBar.LabelItem labelItem25;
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
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer9;
        public DevComponents.DotNetBar.PanelDockContainer TagEditorPanelDockContainer;
        public DevComponents.DotNetBar.DockContainerItem dockContainerInfoWindow;
        private InfoWindow nv3InfoWindow;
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

        #endregion

        #region Imports

        /// <summary>
        /// ShowWindowAsync posts the show command to the window's own thread and returns without
        /// waiting, so it does not block when that thread is busy.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);
        /// <summary>
        /// Reports whether the window is minimized, so a caller can tell whether a SW_RESTORE is
        /// needed before bringing the window forward.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool IsIconic(IntPtr hWnd);
        /// <summary>
        /// Internal rather than private, so other classes in the assembly can call it; Windows may
        /// refuse the foreground change, and the call then returns false.
        /// </summary>
        [DllImport("User32")]
        internal static extern bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// With TOPMOST_FLAGS as uFlags, only hWndInsertAfter matters and the position and size
        /// arguments can be passed as zero.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter,
        int X, int Y, int cx, int cy, uint uFlags);
        /// <summary>
        /// SetLastError = true makes the failure code of BringWindowToTop readable after a false
        /// return.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool BringWindowToTop(IntPtr hWnd);

        #endregion

        #region Constructor & Destructor

        /// <summary>
        /// Read-only view of errorMsg; there is no setter, so only members of this class can change
        /// the message.
        /// </summary>
        public string ErrorMsg
        {
            get { return errorMsg; }
        }

        /// <summary>
        /// Runs only when ValidateWindLDRDownloadSuccess returns true; otherwise nothing is
        /// cleared, validated or shown. isShowDialog is held in isShowErrorDialog while the checks
        /// run and is set back to true at the end, so a later call that relies on that flag shows
        /// dialogs again by default.
        /// </summary>
        public void ValidateProjectBeforeDownloading(bool isShowDialog = true, bool isFromProjectSettings = false)
        {
            if (ValidateWindLDRDownloadSuccess())
            {
                isShowErrorDialog = isShowDialog;
                // Clearing the shared message list first means the counts tested below hold only
                // messages from this run's checks, not leftovers from an earlier validation.
                WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
                // The device, screen and data-size checks run in this order, and their results are
                // judged together through the shared message list below; isFromProjectSettings is
                // passed only to the device check.
                ValidateProjectWindowDevices(isFromProjectSettings);
                ValidationOfAllScreensInTheProject();
                ValidateMaxProjectDataSizeValue();
                // Refreshed after the screens are validated, so the project tree images and the
                // rebuilt object list reflect the state the checks just produced.
                WindOINV3.WNVManager.Default.ProjectWindowTreeManager.UpdateScreenImage();
                ObjectListManager.Default.Initialize(true);
                //To enalbe Refresh to Display Object List
                if (DeviceCommunicationManager.Default.IsMonitorStart && NvMonitorsRibbon.Default.ButtonOnlineObjectList.Checked)
                {
                    // Only while monitoring runs with the online object list button checked is the
                    // just-rebuilt list flagged to refresh and resize; otherwise these flags are
                    // left as they were.
                    ObjectListManager.Default.NeedRefresh = true;
                    ObjectListManager.Default.IsNeedResized = true;
                }

                // When the checks produced no messages at all, the error dialog is skipped.
                if (WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Count() > 0)
                {
                    // The dialog appears only when at least one message is not Information. With 3
                    // messages of which 2 are Information, 2 != 3 and it is shown; with all 3
                    // Information, 3 == 3 and it is skipped.
                    if (WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().GetErrorList().Count(err => err.SeverityType == WindLDR.CommonExceptions.Severity.Information) != WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Count())
                        ShowErrorMessage(XMLResourceManager.Default.GetMLString("WNV_INFO_WINDOW_ERROR_DETECTED_50"), MessageBoxIcon.Hand);
                }

                // Runs whether or not the dialog was shown, so information-only results still
                // reach the info window.
                WindOINV3.WNVScreenEntityManager.Default.MainForm.NV3InfoWindow.ShowProjectErrorMessages();
                isShowErrorDialog = true;
            }
        }
        #endregion

        #region IObserver メンバ

        /// <summary>
        /// No initializer, so this flag starts false.
        /// </summary>
        bool flagForSaveMessage;

        // 通信関連
        private System.Threading.Timer timerGetTagInfo;

        private Thread thread;

        private WindOINV3.DialogEventHandlers.DownloadProgressDlgHandler dloadProgressDlgHandler;

        /// <summary>
        /// Display and ribbon-format flags with no initializers, so each starts false.
        /// </summary>
        private bool isDisplayGroupChanged;
        private bool isWNVRibbonFormatPatternDisplayed;
        private bool isWNVRibbonFormatBkForeClrDisplayed;
        private DialogResult saveAsResult;
        /// <summary>
        /// Project File Recovery Process for WindLDR -Start
        /// </summary>
        public bool canRecoveryFileForWNV;
        private string activeUserName;
        /// <summary>
        /// Starts empty rather than null, so it can be compared with a new path before any file has
        /// been opened.
        /// </summary>
        private string previousFilePath = string.Empty;
        private ScreenPropertyComponent selectedScreen;
        private bool isProjectCLosed;
        #endregion
    }
}
