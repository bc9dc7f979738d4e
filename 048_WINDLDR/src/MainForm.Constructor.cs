/*
 * Builds and starts the main ribbon window and answers requests from simulator clients to start,
 * stop and report association simulation. Main reads the command line to choose a
 * GlobalFunctions.ApplicationInvoker, runs startup checks, and only then creates the form, because
 * the constructor reads that invoker to decide whether the window stays hidden. The association
 * methods share GlobalFunctions.IsSimulationRunning, IsAssociationSimulation and the form's
 * EditorMode, and they issue CMD_SIMULATED through MainController to enter or leave simulation.
 * The two importTabItem methods are called as a pair around an import, using each tab's Tag to
 * record and then restore which diagrams were open and in what order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using CommonClasses.DataClasses.ErrorLogHandler;
using CommunicationManager.TCE;
using DevComponents.DotNetBar;
using FBCommonInterfaces;
using FBDScreenManager;
using Common.Defines;
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.Globals;
using WindLDR.Globals.CrossReference;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.MRUListHandler;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Serialization;
using WindLDR.UserControls;
using WINDLDR.UserControls.Configuration;
using WINDLDR.UserControls.Home;
using WINDLDR.UserControls.Online;
using WindOINV4.WCFNetNamedPipeService;
using WINDLDR.Properties;

namespace WINDLDR
{
    public partial class MainForm : Office2007RibbonForm, IWindLDRServerToNV, WindLDR.CommonInterfaces.IWindLDRServerToWindLDR, IWindLDRServerToSimulator
    {
        #region Members

        /// <summary>
        /// One tag provider instance is shared by the ladder data class and both screen managers
        /// created in the constructor, so all of them resolve tags against the same data.
        /// </summary>
        private ITagProvider tagManager = new WindLDR.TagManager.TagProvider();
        private FT1AProgramType activeEditor = FT1AProgramType.LadderDiagram;
        private IntPtr mouseWheelHookID = IntPtr.Zero;
        private WINDLDR.UserControls.Home.Clipboard userCB = new WINDLDR.UserControls.Home.Clipboard();
        private Subroutine userSubR = new Subroutine();
        private Instruction userInstr = new Instruction();
        private Text userText = new Text();
        private Line userLine = new Line();
        private Editing userEditing = new Editing();
        private Bookmark userBookmark = new Bookmark();
        private Find userFind = new Find();
        private Program userPrgm = new Program();
        private Arrange arrangePrgm = new Arrange();
        private Transfer userTransfer = new Transfer();
        private PLC userPLC = new PLC();
        private Monitors userMonitor = new Monitors();
        private Simulation userSimulation = new Simulation();
        private AS_Interface userASInterface = new AS_Interface();
        private Communication userCommunication = new Communication();
        private WINDLDR.UserControls.Configuration.PLCs UCPLCs = new WINDLDR.UserControls.Configuration.PLCs();
        private FunctionAreaSettings UCFunctionalArea = new FunctionAreaSettings();
        private RemoteIOSlave UCRemoteIOSlave = new RemoteIOSlave();
        private SDCard USDCard = new SDCard();
        private WINDLDR.UserControls.View.Workspace UCWorkspace = new WINDLDR.UserControls.View.Workspace();
        private WINDLDR.UserControls.View.ShowHide UCShowHide = new WINDLDR.UserControls.View.ShowHide();
        private WINDLDR.UserControls.View.Ladder UCLadder = new WINDLDR.UserControls.View.Ladder();
        private WINDLDR.UserControls.View.Font UCFont = new WINDLDR.UserControls.View.Font();
        private WINDLDR.UserControls.View.Zoom UCZoom = new WINDLDR.UserControls.View.Zoom();
        private WINDLDR.UserControls.View.Window UCWindow = new WINDLDR.UserControls.View.Window();
        private string monitoringLadderFile = string.Empty;
        /// <summary>
        /// Starts at -1 before any rung has been found.
        /// </summary>
        private int foundRungIndex = -1;
        private List<string> recentlyUsedInstructions = new List<string>();
        private string recentlyUsedPLC = string.Empty;
        private bool ToolboxVisibleState = true;
        private bool propertySheetVisibleState = true;
        /// <summary>
        /// Maximum width, in pixels, used for ribbon button items.
        /// </summary>
        private int maxButtonItemWidth = 260;
        /// <summary>
        /// Holds the auto-hide flag of each toolbar; it starts empty.
        /// </summary>
        private Dictionary<Toolbars, bool> toolbarAutoHideStatusTable = new Dictionary<Toolbars, bool>();
        private PrintDocument printDocument = new PrintDocument();
        private ArrayList allBackedupProjects = new ArrayList();
        public Command CommandZoom = new Command();
        private bool isConnectionImageShown = true;
        /// <summary>
        /// Filled by importTabItemBackUp and read by importTabItemRestore; each entry's Tag holds
        /// an ImportInfo, or null for tabs that are not a diagram page.
        /// </summary>
        private List<TabItem> backupTabItemList = new List<TabItem>();
        /// <summary>
        /// Text of the tab that was selected when the backup was taken, or empty if none was
        /// selected; used to reselect that tab after the restore.
        /// </summary>
        private string backupSelectedTabName = string.Empty;
        public List<DockContainerItem> WNVGridList = new List<DockContainerItem>();
        private readonly IntPtr HWND_TOP = new IntPtr(0);

        #endregion

        #region Properties

        /// <summary>
        /// Exposes the closing reason kept in formClosingReason so other code can set and read it.
        /// </summary>
        public CloseReason FormClosingReason
        {
            get
            {
                return formClosingReason;
            }
            set
            {
                formClosingReason = value;
            }
        }

        #endregion

        #region Constructor

        public MainForm()
        {
            // Must run first, because the lines after it use controls such as lblStbrSDLED,
            // ButtonDeleteRung and bar1 that it creates.
            InitializeComponent();
            lblStbrSDLED.Click += new EventHandler(lblStbrSDLED_Click);
            lblStbrBATLED.Click += new EventHandler(lblStbrBATLED_Click);
            InitialzeRibbonBarControls();

            // The static Ladder.TagManager is pointed at this form's provider before the screen
            // managers are built, so ladder data and screens use the same tag source.
            WindLDR.DataClasses.Ladder.TagManager = tagManager;
            screenEntityManager = new WindLDR.ScreenEntityManager.ScreenManager(tagManager);
            fbdScreenManager = new FBDScreenEntityManager(tagManager);
            // The dialog manager is given the folder of the running executable.
            dialogManager = new WindLDR.DialogManager.dialogManager(Path.GetDirectoryName(Application.ExecutablePath));

            // The Keys converter parses the shortcut text into a Keys value, which is then cast to
            // the ribbon's eShortcut type; for example "Shift+Control+Delete" becomes Keys.Shift |
            // Keys.Control | Keys.Delete.
            TypeConverter keysConverter = TypeDescriptor.GetConverter(typeof(Keys));
            ButtonDeleteRung.Shortcuts.Add((eShortcut)keysConverter.ConvertFromInvariantString("Shift+Control+Delete"));
            ButtonInsertRung.Shortcuts.Add((eShortcut)keysConverter.ConvertFromInvariantString("Shift+Control+Insert"));

            // The four bars are hidden only at run time, so they stay visible in the designer.
            if (!DesignMode)
            {
                bar1.Hide();
                bar2.Hide();
                bar3.Hide();
                bar4.Hide();
            }

            // ApplicationInvoker has already been set by Main before this constructor runs. For
            // the NV2, NV4 and subroutine invokers the form is minimized, left out of the taskbar
            // and made fully transparent.
            if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.NV2SIMULATOR ||
                GlobalFunctions.ApplicationInvoker == TALVINIAApplications.NV4SIMULATOR ||
                GlobalFunctions.ApplicationInvoker == TALVINIAApplications.SUBROUTINESUB)
            {
                // Run hidden when started by a simulator.
                WindowState = FormWindowState.Minimized;
                ShowInTaskbar = false;
                MinimizeBox = false;
                Opacity = 0;
                MaximizeBox = true;
                FormBorderStyle = FormBorderStyle.Sizable;
            }
            else if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.FT2ATOUCHSIMULATOR ||
                     GlobalFunctions.ApplicationInvoker == TALVINIAApplications.FT1JIMAGESIMULATOR)
            {
                // The FT2A touch and FT1J image simulators only make the form invisible and leave
                // it out of the taskbar; window state and border are left as they are.
                ShowInTaskbar = false;
                Opacity = 0;
            }

            // Registers DelegateCurrentProgram so that HelperFunctions can get the current program
            // from this form.
            HelperFunctions.currentProgramDelegate = new HelperFunctions.CurrentProgramDelegate(DelegateCurrentProgram);
        }

        #endregion

        #region IWindLDRServerToNV Members

        /// <summary>
        /// Returns UnknownError unless every step succeeds. It refuses if association simulation is
        /// already running or if the current PLC does not support it. It then turns on simulation
        /// through CMD_SIMULATED, waits for startup, opens the simulator communicator with the
        /// caller's handle, and fills in the named pipe names.
        /// </summary>
        public async Task<WindLDRAssociationInit> StartAssociationSimulation(int handle)
        {
            var result = new WindLDRAssociationInit { errcode = Constants.NV4IFReturnValue.UnknownError };
            // A second request while association simulation is already running gets UnknownError
            // back and leaves the running session unchanged.
            if (GlobalFunctions.IsSimulationRunning && mainForm.EditorMode == EnumEditorMode.ASSOCIATIONSIMUALTION)
            {
                return result;
            }

            if (!PLCTypeDependentFunctionality.Instance.SupportsAssociationSimulationMode())
            {
                // BeginInvoke queues the message box on the UI thread and returns at once, so the
                // caller gets its error result without waiting for the user to close the box.
                BeginInvoke(new Action(() => MessageBox.Show(this,
                           XMLResourceManager.Default.GetMLString("ERROR_MSG_PLC_NOT_SUPPORTED_ASSOCATION_SIMULATION"),
                           XMLResourceManager.Default.GetMLString("IDS_WINDLDR", "WindLDR"), MessageBoxButtons.OK,
                           MessageBoxIcon.Hand)));
                return result;
            }

            try
            {
                // The association flag is set and the wait handle is reset before simulation is
                // turned on, so WaitForAssocationSimulationStartup waits for the startup of this
                // session and not for an earlier signal.
                GlobalFunctions.IsAssociationSimulation = true;
                GlobalFunctions.AssociationWaitHandle.Reset();
                // The menu command must return 0 and simulation must actually be running;
                // otherwise errcode stays UnknownError and the cleanup below runs.
                if (MainController.Instance.ExcuteFileMenuCommand((int)WindLDRMenu_Commands.CMD_SIMULATED) == 0 &&
                        GlobalFunctions.IsSimulationRunning)
                {
                    var isSimulationStarted = await WaitForAssocationSimulationStartup();
                    if (isSimulationStarted && SimulatorCommunicator.Instance.InitCommunicator(handle.ToString(), this))
                    {
                        // On success the Online ribbon tab is selected, the pipe names are
                        // returned to the caller, and the association timer is started last.
                        ribbonMain.SelectedRibbonTabItem = ribtabOnline;
                        result.errcode = Constants.NV4IFReturnValue.Success;
                        result.NamedPipePLCSendServerName = Constants.AssociationSimulation.NAMEDPIPE_PLC_SENDSERVER_NAME;
                        result.NamedPipePLCReceiveServerName = Constants.AssociationSimulation.NAMEDPIPE_PLC_RECEIVE_SENDSERVER_NAME;
                        StartAssociationTimer();
                    }
                }
            }
            catch (Exception exp)
            {
                result.errcode = Constants.NV4IFReturnValue.UnknownError;
                CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception));
            }

            // Any failure, whether a rejected step or an exception, clears the association flag
            // and closes the simulator proxy. If simulation was turned on, issuing CMD_SIMULATED
            // again turns it back off.
            if (result.errcode != Constants.NV4IFReturnValue.Success)
            {
                GlobalFunctions.IsAssociationSimulation = false;
                SimulatorCommunicator.Instance.CloseClientProxy();
                if (GlobalFunctions.IsSimulationRunning)
                {
                    MainController.Instance.ExcuteFileMenuCommand((int)WindLDRMenu_Commands.CMD_SIMULATED);
                }
            }
            return result;
        }

        /// <summary>
        /// Does nothing when no simulation is running. The association timer is always stopped, but
        /// simulation itself is turned off only when the editor is in association simulation mode,
        /// so an ordinary simulation keeps running.
        /// </summary>
        public void StopAssociationSimulation()
        {
            if (!GlobalFunctions.IsSimulationRunning)
            {
                return;
            }
            // The mode is read before the menu command runs, because that command can change
            // EditorMode, and the finally block needs the value from before the call.
            bool isAssociationMode = mainForm.EditorMode == EnumEditorMode.ASSOCIATIONSIMUALTION;
            try
            {
                StopAssociationTimer();
                if (isAssociationMode)
                {
                    MainController.Instance.ExcuteFileMenuCommand((int)WindLDRMenu_Commands.CMD_SIMULATED);
                }
            }
            catch (Exception exp)
            {
                CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception));
            }
            finally
            {
                // The finally block runs even if stopping throws, so the flags and the proxy are
                // always reset. IsSimulationRunning is forced to false only for association mode.
                if (isAssociationMode)
                {
                    GlobalFunctions.IsSimulationRunning = false;
                }
                GlobalFunctions.IsAssociationSimulation = false;
                SimulatorCommunicator.Instance.CloseClientProxy();
            }
        }

        /// <summary>
        /// Reports one WindLDRState, checked in order. Association simulating needs simulation
        /// running, association editor mode and the association flag. Because &amp;&amp; binds
        /// tighter than ||, the second test is true for running association mode without the flag,
        /// or for Simulation or DIRECTSIMULATION mode whatever the running flag says. Example: the
        /// flag is set but nothing is running and the editor is in another mode, which gives
        /// ASSOCIATIONSIMULATION. With none of these true the result is OTHER.
        /// </summary>
        public int AssociationSimulationState()
        {
            int result = (int)WindLDRState.OTHER;
            if (GlobalFunctions.IsSimulationRunning && mainForm.EditorMode == EnumEditorMode.ASSOCIATIONSIMUALTION && GlobalFunctions.IsAssociationSimulation)
            {
                result = (int)WindLDRState.ASSOCIATIONSIMULATING;
            }
            else if (GlobalFunctions.IsSimulationRunning && mainForm.EditorMode == EnumEditorMode.ASSOCIATIONSIMUALTION ||
                mainForm.EditorMode == EnumEditorMode.Simulation || mainForm.EditorMode == EnumEditorMode.DIRECTSIMULATION)
            {
                result = (int)WindLDRState.NORMALSIMULATING;
            }
            else if (GlobalFunctions.IsAssociationSimulation)
            {
                result = (int)WindLDRState.ASSOCIATIONSIMULATION;
            }
            return result;
        }

        /// <summary>
        /// Called when device synchronization completes, to start the association timer again.
        /// </summary>
        public void SynchronizeDeviceComplete()
        {
            StartAssociationTimer();
        }

        #endregion

        #region IWindLDRServerToSimulator Members

        /// <summary>
        /// Static read-only access to openFilePath for the simulator interface.
        /// </summary>
        public static string OpenFilePath
        {
            get
            {
                return openFilePath;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each change of the selected element refreshes the property sheet for the selected
        /// instruction.
        /// </summary>
        private void toolBarService_OnElementSelectionChange(object sender, EventArgs e)
        {
            MainController.Instance.ShowPropertySheetForSelectedInstruction();
        }

        /// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
        static void Main()
        {
            // The arguments are stored in a static field so that the constructor and later code
            // can use them.
            commandLineArguments = Environment.GetCommandLineArgs();
            // For /SHOW:<value>, the window is shown normally only when the value equals "True",
            // ignoring case. Example: "/SHOW:false" keeps showWindowNormal false, so the form
            // starts invisible further down. Without /SHOW: the index is -1 and the window shows
            // normally.
            int index = GetArgumentIndex(commandLineArguments, "/SHOW:");
            bool showWindowNormal = false;
            if (index != -1)
            {
                showWindowNormal = string.Compare(GetArgumentValue(commandLineArguments[index]), bool.TrueString, true) == 0;
            }
            // The first matching argument decides the invoker, in this order: /WCFHWND:, AOU,
            // /NV2HWND:, /NV4HWND:, /SUB, /NV4SIMUHWND:. With none of them the invoker stays
            // APPLICATION.
            var invoker = TALVINIAApplications.APPLICATION;
            if (CheckArgument(commandLineArguments, "/WCFHWND:"))
            {
                invoker = TALVINIAApplications.NV1SIMULATOR;
            }
            else if (CheckArgument(commandLineArguments, "AOU"))
            {
                invoker = TALVINIAApplications.AOUICON;
            }
            else if (CheckArgument(commandLineArguments, "/NV2HWND:"))
            {
                invoker = TALVINIAApplications.NV2SIMULATOR;
            }
            else if (commandLineArguments.Any(arg => arg.Trim().StartsWith("/NV4HWND:")))
            {
                // /NV4HWND: needs at least five arguments, because the fifth one (index 4) is
                // passed to NV4Communicator to get the PLC name. With fewer, Main returns and the
                // program ends without a window.
                if (commandLineArguments.Length < 5)
                    return;

                // The PLC type is set here, before the form exists, because it decides which of
                // the three NV4 related invokers is used: FT2A touch, FT1J image, or plain NV4.
                GlobalFunctions.PLCType = GlobalFunctions.GetEnumPLCTypeFromPLCName(NV4Communicator.Instance.GetPLCName(commandLineArguments[4]));
                if (GlobalFunctions.IsFT2ATouch(GlobalFunctions.PLCType))
                {
                    invoker = TALVINIAApplications.FT2ATOUCHSIMULATOR;
                }
                else if (GlobalFunctions.IsFT1J(GlobalFunctions.PLCType))
                {
                    invoker = TALVINIAApplications.FT1JIMAGESIMULATOR;
                }
                else
                {
                    invoker = TALVINIAApplications.NV4SIMULATOR;
                }
            }
            else if (CheckArgument(commandLineArguments, "/SUB"))
            {
                invoker = TALVINIAApplications.SUBROUTINESUB;
            }
			else if (commandLineArguments.Any(arg => arg.Trim().StartsWith("/NV4SIMUHWND:")))
			{
				invoker = TALVINIAApplications.NV4SIMULATOR;
            }

            try
            {
                // APPLICATION, AOUICON and NV1SIMULATOR take this branch and need KeyCheck.exe. If
                // the file is missing, Main returns.
                if (!(invoker == TALVINIAApplications.NV2SIMULATOR ||
                    invoker == TALVINIAApplications.NV4SIMULATOR ||
                    invoker == TALVINIAApplications.SUBROUTINESUB ||
                    invoker == TALVINIAApplications.FT2ATOUCHSIMULATOR ||
                    invoker == TALVINIAApplications.FT1JIMAGESIMULATOR))
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    int keyCheckExitCode = 2;
                    if (File.Exists(Application.StartupPath + @"\KeyCheck\KeyCheck.exe"))
                    {
                        // Main blocks until KeyCheck.exe exits. Exit code 0 turns trial mode off,
                        // 1 turns it on, and any other code ends Main without starting the form.
                        Process checkKeyProcess = Process.Start(Application.StartupPath + @"\KeyCheck\KeyCheck.exe", "1");
                        checkKeyProcess.WaitForExit();
                        keyCheckExitCode = checkKeyProcess.ExitCode;

                        switch (keyCheckExitCode)
                        {
                            default:
                                return;
                            case 0:
                                {
                                    GlobalFunctions.IsApplicationModeTrial = false;
                                }
                                break;
                            case 1:
                                {
                                    GlobalFunctions.IsApplicationModeTrial = true;
                                }
                                break;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else if (invoker == TALVINIAApplications.NV4SIMULATOR ||
                       invoker == TALVINIAApplications.SUBROUTINESUB ||
                        invoker == TALVINIAApplications.FT2ATOUCHSIMULATOR ||
                        invoker == TALVINIAApplications.FT1JIMAGESIMULATOR)
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    if (invoker == TALVINIAApplications.SUBROUTINESUB ||
                        invoker == TALVINIAApplications.FT2ATOUCHSIMULATOR ||
                        invoker == TALVINIAApplications.FT1JIMAGESIMULATOR)
                    {
                        // DisableKeyborad.Run is started only for these three invokers; the
                        // finally block after Application.Run calls Stop on every path that
                        // reaches it.
                        DisableKeyborad.Run();
                    }
                }
            }
            catch (Exception)
            {
                return;
            }

            // The splash screen appears only for APPLICATION and AOUICON, which are the invokers
            // not listed here.
            if (!(invoker == TALVINIAApplications.NV1SIMULATOR ||
                invoker == TALVINIAApplications.NV2SIMULATOR ||
                invoker == TALVINIAApplications.NV4SIMULATOR ||
                invoker == TALVINIAApplications.SUBROUTINESUB ||
                invoker == TALVINIAApplications.FT2ATOUCHSIMULATOR ||
                invoker == TALVINIAApplications.FT1JIMAGESIMULATOR))
            {
                Splash.ShowSplash();
            }

            GetFilePathFromArguments();
            ErrorLogHandler.Instance.RegisterErrorLogDelegate();

            // This uses a command line argument, therefore needs to be set before creating form.
            GlobalFunctions.ApplicationInvoker = invoker;

            // Set tce reference config path for PLC configuration
            StaticVariables.TCE_REFERENCE_CONFIG_PATH = LadderSerialiser.GetTemporaryFolderPath();
            // The temporary folder is assigned to TCE_REFERENCE_CONFIG_PATH before the config is
            // copied, and both happen before the form is built.
            LadderSerialiser.CopyConfigToSymbolFactoryFolder();

            mainForm = new MainForm();
            mainForm.Invoker = invoker;

            // Applies only when /SHOW: was given with a value other than "True". The form is made
            // fully transparent and removed from the taskbar.
            if (index != -1 && !showWindowNormal)
            {
                // Prevent the window from be shown at startup.
                mainForm.Opacity = 0;
                mainForm.ShowInTaskbar = false;
            }

            try
            {
                // An exception that escapes the message loop is logged and written to the console.
                // DisableKeyborad.Stop still runs in the finally block.
                Application.Run(mainForm);
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception));
                Console.WriteLine("Error in MainForm load: " + exp.Message);
            }
            finally
            {
                DisableKeyborad.Stop();
            }
        }

        /// <summary>
        /// Sets up the MQTT, EtherNet/IP and BACnet managers through their shared Instance objects.
        /// </summary>
        private void InitializeCommonDialogDelegate()
        {
            CommonDelegateMQTT.Instance.InitializeMQTTManager();
            CommonDelegateEtherNetIP.Instance.InitializeEIPManager();
            CommonDelegateBACnet.Instance.InitializeBACNetManager();
        }

        /// <summary>
        /// This function will call the Send Message method  to change the message
        /// of WM_SETDRAW to FALSE. This is written to stop updataing mainform
        /// when we are opening an existing file
        /// </summary>
        public void MainFormStopDraw()
        {
            // Drawing stays off until MainFormStartDraw is called, so every call here must be
            // followed by that call.
            SendMessage(mainForm.Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// Sends WM_SETREDRAW with TRUE so that the MainForm is drawn again.
        /// </summary>

        public void MainFormStartDraw()
        {
            // WM_SETREDRAW with 1 only turns drawing back on; the form repaints the next time it
            // is invalidated.
            SendMessage(mainForm.Handle, WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
        }

        #endregion

        /// <summary>
        /// Records a snapshot of the open tabs: the selected tab's text, plus an ImportInfo in each
        /// tab's Tag with its diagram ID and page type. The TabItem objects are kept in
        /// backupTabItemList so importTabItemRestore can compare them with the tabs that exist
        /// after the change.
        /// </summary>
        public void importTabItemBackUp()
        {
            TabItem selectedTab = tabStrip1.SelectedTab;
            backupSelectedTabName = string.Empty;
            if (selectedTab != null)
                backupSelectedTabName = selectedTab.Text;

            backupTabItemList.Clear();
            for (int i = 0; i < tabStrip1.Tabs.Count; i++)
            {
                ImportInfo importInfo = new ImportInfo();
                LadderEditorPage editorPage = tabStrip1.Tabs[i].AttachedControl as LadderEditorPage;
                UserDefineMacroPage userDefineMacroPage = tabStrip1.Tabs[i].AttachedControl as UserDefineMacroPage;
                SubroutinePage subroutinePage = tabStrip1.Tabs[i].AttachedControl as SubroutinePage;
                ExpansionModuleEditor expansionModuleEditor = tabStrip1.Tabs[i].AttachedControl as ExpansionModuleEditor; 
                // The first matching page type wins, checked in this order: subroutine, user
                // macro, expansion module, ladder. A tab whose control matches none of them gets a
                // null Tag.
                if (subroutinePage != null)
                {
                    importInfo.diagramID = subroutinePage.DiagramID;
                    importInfo.pageType = "SubroutinePage";
                }
                else if (userDefineMacroPage != null)
                {
                    importInfo.diagramID = userDefineMacroPage.DiagramID;
                    importInfo.pageType = "UserDefineMacroPage";
                }
                else if (expansionModuleEditor != null)
                {
                    importInfo.diagramID = expansionModuleEditor.DiagramID;
                    importInfo.pageType = "ExpansionModuleEditor";
                }
                else if (editorPage != null)
                {
                    importInfo.diagramID = editorPage.DiagramID;
                    importInfo.pageType = "LadderEditorPage";
                }
                else
                {
                    importInfo = null;
                }

                // The Tag is written on the live TabItem, so a later restore reads the value saved
                // here even if the tab was closed in between.
                tabStrip1.Tabs[i].Tag = importInfo;
                backupTabItemList.Add(tabStrip1.Tabs[i]);
            }
        }

        /// <summary>
        /// Restores the tab set saved by importTabItemBackUp in three passes. The first reopens
        /// saved subroutine and user macro pages whose tab text is no longer present. The second
        /// recomputes an ImportInfo Tag for every current tab. The third moves tabs matching saved
        /// entries to the front, in saved order, and reselects the tab that was selected before.
        /// </summary>
        public void importTabItemRestore()
        {
            for (int i = 0; i < backupTabItemList.Count; i++)
            {
                Console.WriteLine(backupTabItemList[i].Text);

                bool needClosed = false;
                for (int j = 0; j < tabStrip1.Tabs.Count; j++)
                {
                    // Tabs are matched by their displayed text, so a saved tab counts as still
                    // open if any current tab has the same text.
                    if (backupTabItemList[i].Text == tabStrip1.Tabs[j].Text)
                    {
                        needClosed = true;
                        break;
                    }

                }

                if (!needClosed)
                {
                    // Only subroutine and user macro pages are reopened, by diagram ID. Missing
                    // ladder or expansion module pages are not recreated.
                    if (backupTabItemList[i].Tag != null)
                    {
                        ImportInfo importInfo = (ImportInfo)backupTabItemList[i].Tag;
                        if (importInfo.pageType == "SubroutinePage" || importInfo.pageType == "UserDefineMacroPage")
                        {
                            int index = importInfo.diagramID;
                            Console.WriteLine(index.ToString());
                            if (importInfo.pageType == "SubroutinePage")
                            {
                                MainController.Instance.ShowSubroutinePage(index,false);
                            }
                            else
                            {
                                MainController.Instance.ShowUserDefineMacroPage(index, false,true);
                            }
                        }
                    }
                    continue;
                }
            }

            // The Tags are rebuilt, because tabs opened by the first pass and tabs added during
            // the import have no ImportInfo yet. The reordering below compares these Tags with the
            // saved ones.
            for (int i = 0; i < tabStrip1.Tabs.Count; i++)
            {
                ImportInfo importInfo = new ImportInfo();
                LadderEditorPage editorPage = tabStrip1.Tabs[i].AttachedControl as LadderEditorPage;
                UserDefineMacroPage userDefineMacroPage = tabStrip1.Tabs[i].AttachedControl as UserDefineMacroPage;
                SubroutinePage subroutinePage = tabStrip1.Tabs[i].AttachedControl as SubroutinePage;
                ExpansionModuleEditor expansionModuleEditor = tabStrip1.Tabs[i].AttachedControl as ExpansionModuleEditor; 
                if (subroutinePage != null)
                {
                    importInfo.diagramID = subroutinePage.DiagramID;
                    importInfo.pageType = "SubroutinePage";
                }
                else if (userDefineMacroPage != null)
                {
                    importInfo.diagramID = userDefineMacroPage.DiagramID;
                    importInfo.pageType = "UserDefineMacroPage";
                }
                else if (expansionModuleEditor != null)
                {
                    importInfo.diagramID = expansionModuleEditor.DiagramID;
                    importInfo.pageType = "ExpansionModuleEditor";
                }
                else if (editorPage != null)
                {
                    importInfo.diagramID = editorPage.DiagramID;
                    importInfo.pageType = "LadderEditorPage";
                }
                else
                {
                    importInfo = null;
                }

                tabStrip1.Tabs[i].Tag = importInfo;
            }

            //Resume the order of remaining pages.
            int restoreIndex = 0;
            // Each saved entry is matched on both diagram ID and page type and moved to
            // restoreIndex, which then goes up by one. Example: saved [Main ladder 0, Sub
            // subroutine 1], current [Sub, New, Main]. Main moves to 0, then Sub to 1, giving
            // [Main, Sub, New]. Tabs with no saved match end up after the restored ones.
            for (int i = 0; i < backupTabItemList.Count; i++)
            {
                ImportInfo backupInfo = (ImportInfo)backupTabItemList[i].Tag;
                if (backupInfo != null)
                {
                    for (int j = 0; j < tabStrip1.Tabs.Count; j++)
                    {
                        ImportInfo originalInfo = (ImportInfo)tabStrip1.Tabs[j].Tag;
                        if (originalInfo != null && backupInfo.diagramID == originalInfo.diagramID && backupInfo.pageType == originalInfo.pageType)
                        {
                            TabItem itemChange = tabStrip1.Tabs[j];
                            tabStrip1.Tabs.Remove(tabStrip1.Tabs[j]);
                            tabStrip1.Tabs.Insert(restoreIndex, itemChange);
                            if (backupSelectedTabName == itemChange.Text)
                                tabStrip1.SelectedTab = itemChange;
                            restoreIndex = restoreIndex + 1;
                            break;
                        }
                    }
                }
            }

            // Runs once the order and selection are final.
            SyncronizeTab();
        }


        #region Initialization Methods

        /// <summary>
        /// Sets up the Save As button for the current PLC type. In Export mode it shows the export
        /// image and text and has no submenu. Otherwise it shows Save As and gets
        /// itemContainerSaveAs as a submenu.
        /// </summary>
        private void InitializeSaveAsButton()
        {
            var resourceManager = XMLResourceManager.Default;
            var nameAndCtrlSaveAsButton = PLCTypeDependentFunctionality.Instance.GetNameAndCtrlSaveAsButton();
            if (nameAndCtrlSaveAsButton == EnumNameAndCtrlSaveAsButton.EXPORT)
            {
                btnSaveAs.Image = Resources.Project_Export32;
                btnSaveAs.Tooltip = resourceManager.GetMLString("Apltip_SaveFileAs_Export", "Export current project");
                // The Tag repeats the resource key used for Text just below.
                btnSaveAs.Tag = "TXT=EXPORT_0;";
                btnSaveAs.Text = resourceManager.GetMLString("EXPORT_0", "&amp;Export");
                // Clearing the sub items removes the Save As submenu, so Export mode shows a
                // single button.
                btnSaveAs.SubItems.Clear();
            }
            else
            {
                btnSaveAs.Image = Resources.SaveAs32;
                btnSaveAs.Tooltip = resourceManager.GetMLString("Apltip_SaveFileAs", "Save the current project with a new name");
                btnSaveAs.Tag = "TXT=SAVE_AS_0;";
                btnSaveAs.Text = resourceManager.GetMLString("SAVE_AS_0", "Save &amp;As");
                btnSaveAs.SubItems.AddRange(new BaseItem[] { itemContainerSaveAs });
            }
        }

        /// <summary>
        /// Picks the PLC from an INI section by taking the first entry whose value is not "false"
        /// (ignoring case), then checks that the current invoker supports it. Returns false after
        /// showing the error message when no PLC is chosen or the PLC is not supported.
        /// </summary>
        private bool SetPLCTypeFromApplicationInfo(string section)
        {
            int count = 0;
            Section plcSection = GlobalFunctions.WindLDRApplicationIni.Sections[section];
            bool currentPLCSelected = false;
            foreach (KeyValuePair<string, string> plcCollection in plcSection.KeyValuePair)
            {
                // The loop stops before the last key-value pair, so that pair is never tested.
                // Example: [A=FALSE, B=TRUE, C=TRUE] selects B at count 1. A section holding only
                // one pair selects nothing and ends with the error message.
                if ((plcSection.KeyValuePair.Count - 1) == count)
                {
                    break;
                }
                // Only the text "false", in any case, skips an entry; any other value, including
                // an empty one, selects that PLC.
                if (plcSection.KeyValuePair.ToList()[count].Value.ToUpperInvariant() != "FALSE")
                {
                    GlobalFunctions.PLCType = GlobalFunctions.GetEnumPLCTypeFromPLCName(plcSection.KeyValuePair.ToList()[count].Key.ToString());
                    selectedPLCType = GlobalFunctions.CurrentPLC;
                    currentPLCSelected = true;
                    break;
                }
                count++;
            }

            if (!currentPLCSelected)
            {
                ShowErrorMessageForApplicationInfo();
                return false;
            }

            // To verify if the current plc is supported by the invoker.
            if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.NV2SIMULATOR)
            {
                if (GlobalFunctions.PLCType != EnumPLCTypes.FT1N)
                {
                    ShowErrorMessageForApplicationInfo();
                    return false;
                }
            }
            else if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.NV4SIMULATOR ||
                    GlobalFunctions.ApplicationInvoker == TALVINIAApplications.FT2ATOUCHSIMULATOR ||
                    GlobalFunctions.ApplicationInvoker == TALVINIAApplications.FT1JIMAGESIMULATOR)
            {
                if (PLCTypeDependentFunctionality.Instance.SupportsNV4Interface() == false)
                {
                    ShowErrorMessageForApplicationInfo();
                    return false;
                }
            }

            // For a PLC that is not FT1A, the current and old program types are reset to ladder
            // diagram. Both paths return true.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) == false)
            {
                GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
                GlobalFunctions.OldProgramType = FT1AProgramType.LadderDiagram;
                return true;
            }

            return true;
        }

        #endregion
    }
}
