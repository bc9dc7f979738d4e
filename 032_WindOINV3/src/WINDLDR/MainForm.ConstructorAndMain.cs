/*
 * Builds and runs the main editor window. Field initializers create the ribbon panels, the shared
 * tag provider and the handlers that forward format and line commands to the screen entity
 * manager. The constructor lays out the docking areas for panel-screen (IsWNV4) mode, adds rung
 * shortcuts, gives one tag provider to the ladder, screen and function-block managers, and hides
 * the window for simulator invokers. Main picks the invoker and mode from the command line, runs
 * the external check program, and sets GlobalFunctions.ApplicationInvoker before creating the form
 * because the constructor reads it. Other methods start, stop and report association simulation,
 * and back up, reopen and reorder the editor tabs.
 */
namespace WINDLDR
{
	using Common.Defines;
	using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Text;
	using System.Threading;
	using System.Windows.Forms;
	using WindLDR.CommonInterfaces.TagManager;
	using WindLDR.Globals.Enums;
	using WindLDR.Globals.Functions;
	using WindLDR.ScriptManager.Interfaces;
	using WindLDR.TagManager;
	using WINDLDR.NV3UserControls.Configuration;
	using WINDLDR.NV3UserControls.Format;
	using WINDLDR.NV3UserControls.Home;
	using WINDLDR.NV3UserControls.Online;
	using WINDLDR.NV3UserControls.View;

	public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm,
									WindOINV3.Common.IObserver,
									WindOINV4.WCFNetNamedPipeService.INVServerToWindLDR
	{
		#region privateVariables
		/// <summary>
		/// Make Error to Retry
		/// </summary>
		string errorMsg = string.Empty;

		/// <summary>
		/// Make Error to Retry
		/// </summary>
		bool isShowErrorDialog = true;

		/// <summary>
		/// Holds the instance of super ladder script manager.
		/// </summary>
		public SortedList<int, IScript> scriptList = new SortedList<int, IScript>();

		/// <summary>
		/// Holds the active editor screen type.
		/// </summary>
		FT1AProgramType activeEditor = FT1AProgramType.LogicEditor;

		/// <summary>
		/// Holds the instance of super tag manager.
		/// </summary>
		ITagProvider tagManager = new TagProvider();

		/// <summary>
		/// Holds the instance of ladder editor monitoring ladder file name.
		/// </summary>
		string monitoringLadderFile = string.Empty;

		/// <summary>
		/// Holds the index of the found rung.
		/// </summary>
		int foundRungIndex = -1;

		/// <summary>
		/// Holds the list of recently used instructions.
		/// </summary>
		List<String> recentlyUsedInstructions = new List<String>();

		/// <summary>
		/// Holds the recently used PLC.
		/// </summary>
		string recentlyUsedPLC = string.Empty;

		/// <summary>
		/// Holds the toolbox visible state.
		/// </summary>
		bool ToolboxVisibleState = true;

		/// <summary>
		/// Holds the property sheet visible state.
		/// </summary>
		bool propertySheetVisibleState = true;

		/// <summary>
		/// The maximum width of button item title.
		/// </summary>
		int maxButtonItemWidth = 260;

		/// <summary>
		/// stores the state of the toolbars given by the registry.
		/// </summary>
		Dictionary<Toolbars, bool> toolbarAutoHideStatusTable = new Dictionary<Toolbars, bool>();

		// standard print dialog
		//----------------------------------------------------------------------------------------
		System.Drawing.Printing.PrintDocument printDocument = new System.Drawing.Printing.PrintDocument();

		System.Collections.ArrayList allBackedupProjects = new System.Collections.ArrayList();
		#endregion

		#region Constructor
		#endregion

		#region private Methods
		/// <summary>
		/// change Font in Arial
		/// </summary>
		private void ActiveArialFont()
		{
			// Any failure, such as a registry access error or a value that is not a string array,
			// is logged and otherwise ignored so that startup continues.
			try
			{
				// Opened writable (second argument true) because the value may be rewritten; under
				// HKCU, so only the current user's font settings change.
				using (Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows NT\CurrentVersion\Font Management", true))
				{
					// OpenSubKey returns null when the key does not exist; nothing is changed
					// then.
					if (registryKey != null)
					{
						if (registryKey.GetValue("Inactive Fonts") != null)
						{
							// The value is read as a multi-string (string[]); a value of another
							// type makes this cast throw, which the catch below logs.
							var currentValue = ((string[])registryKey.GetValue("Inactive Fonts")).ToList();

							// List.Remove is exact and case-sensitive and removes only the first
							// "Arial" entry. The value is written back only when an entry was
							// removed, so an unchanged list is never rewritten.
							if (currentValue.Remove("Arial"))
							{
								var newValue = currentValue.ToArray();
								// Passing a string[] writes the value back as a multi-string,
								// keeping its original type.
								registryKey.SetValue("Inactive Fonts", newValue);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(
						   ex.Message,
						   ex.StackTrace,
						   ErrorType.Exception), null);
			}
		}


		/// <summary>
		/// Checks whether the system code page is UTF-8.
		/// </summary>
		private bool IsUTF8Checked()
		{
			bool isUTF8 = false;
			// True only when the default encoding's Windows code page equals UTF-8's. On .NET
			// Framework, Encoding.Default is the system ANSI code page, so this reports whether
			// the system uses UTF-8 as its ANSI code page.
			if (Encoding.Default.WindowsCodePage == Encoding.UTF8.WindowsCodePage)
			{
				isUTF8 = true;
			}
			return isUTF8;
		}
		#endregion
		#region founded version


		private void dockWorkSpaceRight_Resize(object sender, EventArgs e)
		{

		}
		public DevComponents.DotNetBar.Command CommandZoom = new DevComponents.DotNetBar.Command();
		/// <summary>
		/// Is Show conncetion Image on Panel Bar.
		/// </summary>
		private bool isConnectionImageShown = true;
		/// <summary>
		/// To differentiate the calls for opening files from commandLineArguments
		/// if it is the first, we have to load all dependent classes etc.
		/// </summary>
		private bool isBeforeOpenFileFromCommandLineArguments = true;

		/// <summary>
		/// Is need to change DockTabControl
		/// </summary>
		private bool isChangeDockTabControl = true;

		public bool IsShowSavingConfirmDialog = true;

		public List<DevComponents.DotNetBar.DockContainerItem> WNVGridList = new List<DevComponents.DotNetBar.DockContainerItem>();

		/// <summary>
		/// Handle that places a window at the top of the Z order.
		/// </summary>
		readonly IntPtr HWND_TOP = new IntPtr(0);

		/// <summary>
		/// toolTip for ribbons
		/// </summary>
		private System.Windows.Forms.ToolTip toolTipForRibbons = new ToolTip();

		WindOINV3.CDC.CommunicationCDC commCDC = new WindOINV3.CDC.CommunicationCDC();

		DevComponents.DotNetBar.CheckBoxItem checkboxItems = new DevComponents.DotNetBar.CheckBoxItem();
		DevComponents.DotNetBar.CheckBoxItem checkboxItemsQat = new DevComponents.DotNetBar.CheckBoxItem();

		DateTime simulatorClickTimeStamp = DateTime.MinValue;

		/// <summary>
		/// Each handler below ignores sender and arguments and forwards one fixed value to the
		/// shared WNVScreenEntityManager.Default. Attaching one handler to a control fixes which
		/// size, alignment, order, line style or width that control applies.
		/// </summary>
		EventHandler heigthChangeEvent = new EventHandler(delegate (object sender, EventArgs e)
		{
			WindOINV3.WNVScreenEntityManager.Default.intInptSize_ValueChanged(WindOINV3.CDC.ObjectSizeType.Height);
		});

		#region EventHandler for Event Methods

		EventHandler widthChangeEnvent = new EventHandler(delegate (object sender, EventArgs e)
		{
			WindOINV3.WNVScreenEntityManager.Default.intInptSize_ValueChanged(WindOINV3.CDC.ObjectSizeType.Width);
		});

		/// <summary>
		/// MakeSameSize differs from intInptSize_ValueChanged above: it takes the same size type
		/// but calls a separate manager method.
		/// </summary>
		EventHandler makeSameHeigthEvent = new EventHandler(delegate (object sender, EventArgs e)
		{
			WindOINV3.WNVScreenEntityManager.Default.MakeSameSize(WindOINV3.CDC.ObjectSizeType.Height);
		});
		EventHandler makeSamewidthEnvent = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.MakeSameSize(WindOINV3.CDC.ObjectSizeType.Width);
				});
		/// <summary>
		/// Alignment, flip, rotation and spacing handlers all go through MenuItemFormatMotion; only
		/// the ObjectFormatType value differs.
		/// </summary>
		EventHandler alignBottomEvent = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.MenuItemFormatMotion(WindOINV3.CDC.ObjectFormatType.AlignBottom);
				});
		EventHandler alignCenterEvent = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.MenuItemFormatMotion(WindOINV3.CDC.ObjectFormatType.AlignCenter);
				});
		EventHandler alignLeftEvent = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.MenuItemFormatMotion(WindOINV3.CDC.ObjectFormatType.AlignLeft);
				});
		EventHandler alignMiddleEvent = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.MenuItemFormatMotion(WindOINV3.CDC.ObjectFormatType.AlignMiddle);
				});
		EventHandler alignRightEvent = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.MenuItemFormatMotion(WindOINV3.CDC.ObjectFormatType.AlignRight);
				});
		EventHandler alignTopEvent = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.MenuItemFormatMotion(WindOINV3.CDC.ObjectFormatType.AlignTop);
				});
		EventHandler flipHorizontalEvent = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.MenuItemFormatMotion(WindOINV3.CDC.ObjectFormatType.FlipHorizontal);
				});
		EventHandler flipVerticalEvent = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.MenuItemFormatMotion(WindOINV3.CDC.ObjectFormatType.FlipVertical);
				});
		EventHandler roteLeftEvent = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.MenuItemFormatMotion(WindOINV3.CDC.ObjectFormatType.RotateLeft);
				});
		EventHandler roteRightEvent = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.MenuItemFormatMotion(WindOINV3.CDC.ObjectFormatType.RotateRight);
				});
		EventHandler spacingHorizontalEvent = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.MenuItemFormatMotion(WindOINV3.CDC.ObjectFormatType.SpacingHorizontal);
				});
		EventHandler spacingVerticalEvent = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.MenuItemFormatMotion(WindOINV3.CDC.ObjectFormatType.SpacingVertical);
				});
		/// <summary>
		/// Z-order changes go through ChangeObjectSort rather than MenuItemFormatMotion.
		/// </summary>
		EventHandler setToBackEvent = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.ChangeObjectSort(WindOINV3.CDC.ObjectScreenSort.SetToBackObj);
				});
		EventHandler setToFrontEvent = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.ChangeObjectSort(WindOINV3.CDC.ObjectScreenSort.SetToFrontObj);
				});
		/// <summary>
		/// The line-style handlers all pass false as the second argument of ChangeLineType.
		/// </summary>
		EventHandler lineTypeDotEvent = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.ChangeLineType(WindOINV3.CDC.eLineStyle.E_DOTTED, false);
				});
		EventHandler lineTypeDsahEvent = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.ChangeLineType(WindOINV3.CDC.eLineStyle.E_DASHED, false);
				});
		EventHandler lineTypeSolidEvent = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.ChangeLineType(WindOINV3.CDC.eLineStyle.E_SOLID, false);
				});
		EventHandler lineTypeLongDashEvent = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.ChangeLineType(WindOINV3.CDC.eLineStyle.E_LONGDASHED, false);
				});
		EventHandler lineTypeLongDashDotEvent = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.ChangeLineType(WindOINV3.CDC.eLineStyle.E_LONGDASHDOT, false);
				});
		EventHandler lineTypeLongDashDotDotEvent = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.ChangeLineType(WindOINV3.CDC.eLineStyle.E_LONGDASHDOTDOT, false);
				});
		/// <summary>
		/// The line-width handlers all pass false as the second argument of ChangeLineWidth.
		/// </summary>
		EventHandler lineWidth1Dot = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.ChangeLineWidth(WindOINV3.CDC.eLineSize.E_1DOT, false);
				});
		EventHandler lineWidth2Dot = new EventHandler(delegate (object sender, EventArgs e)
			   {
				   WindOINV3.WNVScreenEntityManager.Default.ChangeLineWidth(WindOINV3.CDC.eLineSize.E_2DOT, false);
			   });
		EventHandler lineWidth3Dot = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.ChangeLineWidth(WindOINV3.CDC.eLineSize.E_3DOT, false);
				});
		EventHandler lineWidth5Dot = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.ChangeLineWidth(WindOINV3.CDC.eLineSize.E_5DOT, false);
				});
		#endregion
		#endregion
		#region control defines

		/// <summary>
		/// Created as field initializers, so every ribbon panel exists before the constructor body
		/// runs.
		/// </summary>
		public NV3ClipBoard nvClipBoard = new NV3ClipBoard();
		public NVHomeScreens nvHomeScreens = new NVHomeScreens();
		public NVDrawing nvDrawing = new NVDrawing();
		public NVPartObjects nvPartObject = new NVPartObjects();
		public NVEditing nvEditing = new NVEditing();
		public NVProjects nvProjects = new NVProjects();
		public NVOptionForm nvOption = new NVOptionForm();

		public WNVSystemSetup nvSystemSetup = new WNVSystemSetup();
		public Project nvProject = new Project();
		public Manager nvManager = new Manager();

		public Transfer nvTransfer = new Transfer();
		public TouchScreen nvTouchScreen = new TouchScreen();
		/// <summary>
		/// Uses the shared NvMonitorsRibbon.Default instance instead of creating a new one, so any
		/// other user of Default sees this same panel.
		/// </summary>
		NvMonitorsRibbon nvRibbonMonitor = NvMonitorsRibbon.Default;
		NV3CommunicationRibbon nvCommunication = new NV3CommunicationRibbon();
		public NVSimulator nvSimulation = new NVSimulator();

		public WNVWorkSpace nvWorkSpace = new WNVWorkSpace();
		public NV3ShowHide nvShowHide = new NV3ShowHide();
		public ViewScreens nvScreens = new ViewScreens();
		public NV3Zoom nvZoom = new NV3Zoom();
		public NV3Window nvWindow = new NV3Window();

		ShapeStyle nvShapeStyle = new ShapeStyle();
		TextStyle nvTextStyle = new TextStyle();
		Arrange nvFormatArrange = new Arrange();
		FormatSize nvFormatsize = new FormatSize();



		#endregion
	}
}

namespace WINDLDR
{
    // Members that only 048_WINDLDR/src/MainForm.Constructor.cs held, or held in fuller form (that file is a second copy, listed in build/Repeats.props).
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
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.INIFileHandler;
    using WindLDR.Globals.PLCTypeDependentFunctionalities;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.Serialization;
    using WindLDR.UserControls;
    using WINDLDR.UserControls.Configuration;
    using WINDLDR.UserControls.Home;
    using WINDLDR.UserControls.Online;
    using WindOINV4.WCFNetNamedPipeService;
    using WINDLDR.Properties;
    using Constants = WindLDR.Globals.Constants;

    partial class MainForm
    {
        /// <summary>
        /// IntPtr.Zero means no hook handle is held.
        /// </summary>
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

        private WINDLDR.UserControls.Online.Communication userCommunication = new WINDLDR.UserControls.Online.Communication();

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

        /// <summary>
        /// Filled by importTabItemBackUp and read by importTabItemRestore. The TabItem objects are
        /// kept by reference, so their Tag data stays available after they leave tabStrip1.
        /// </summary>
        private List<TabItem> backupTabItemList = new List<TabItem>();

        /// <summary>
        /// Holds the selected tab's Text; restore matches it by text to reselect a tab.
        /// </summary>
        private string backupSelectedTabName = string.Empty;

        /// <summary>
        /// Reads and writes the formClosingReason field.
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

        /// <summary>
        /// Builds the form. In panel-screen mode it clears Arial from the inactive font list, then
        /// re-docks bars, then initializes both ribbon sets. It hands the shared tag provider to
        /// the managers and hides the window for simulator invokers. Main must set
        /// GlobalFunctions.ApplicationInvoker before this runs, since the checks below read it.
        /// </summary>
        public MainForm()
        {
            if (WindOINV3.WNVManager.Default.IsWNV4)
            {
                // Runs before InitializeComponent creates the controls.
                ActiveArialFont();
            }
            InitializeComponent();
            if (WindOINV3.WNVManager.Default.IsWNV4)
            {
                // Panel-screen mode uses dockSite2 as the fill area and puts bar1 into dockSite6's
                // document container with fixed sizes.
                mainBarManager.FillDockSite = dockSite2;
                dockSite2.Dock = DockStyle.Fill;
                dockSite6.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(
                    new DevComponents.DotNetBar.DocumentBaseContainer[] { new DevComponents.DotNetBar.DocumentBarContainer(bar1, 160, 227) },
                    DevComponents.DotNetBar.eOrientation.Horizontal);
                // Runs only in panel-screen mode; InitialzeRibbonBarControls below runs in every
                // mode, after this call.
                InitialzeWNVRibbonBarControls();
            }
            lblStbrSDLED.Click += new EventHandler(lblStbrSDLED_Click);
            lblStbrBATLED.Click += new EventHandler(lblStbrBATLED_Click);
            InitialzeRibbonBarControls();

            // The same tagManager instance goes to the static ladder TagManager and both screen
            // managers, so they must be created after the field initializer and share its tag
            // data.
            WindLDR.DataClasses.Ladder.TagManager = tagManager;
            screenEntityManager = new WindLDR.ScreenEntityManager.ScreenManager(tagManager);
            fbdScreenManager = new FBDScreenEntityManager(tagManager);
            // The dialog manager is rooted at the executable's folder.
            dialogManager = new WindLDR.DialogManager.dialogManager(Path.GetDirectoryName(Application.ExecutablePath));

            // The shortcut strings are parsed with the Keys type converter using invariant
            // culture, so the result does not depend on the user's locale.
            TypeConverter keysConverter = TypeDescriptor.GetConverter(typeof(Keys));
            ButtonDeleteRung.Shortcuts.Add((eShortcut)keysConverter.ConvertFromInvariantString("Shift+Control+Delete"));
            ButtonInsertRung.Shortcuts.Add((eShortcut)keysConverter.ConvertFromInvariantString("Shift+Control+Insert"));

            // Skipped in the designer so the bars stay visible while designing the form.
            if (!DesignMode)
            {
                bar1.Hide();
                bar2.Hide();
                bar3.Hide();
                bar4.Hide();
                // The panel editor's object list bar shows in its mode only, as its other bars do (the designer hides
                // wnvBar and wnvPartListBar until their items show them); the ladder editor's form has none.
                if (!WindOINV3.WNVManager.Default.IsWNV4)
                {
                    bar5.Hide();
                }
            }

            // NV2 and NV4 simulators and the subroutine invoker get a minimized, transparent
            // window that is kept out of the taskbar. The two image/touch simulators below are
            // only made transparent and kept out of the taskbar.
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
                ShowInTaskbar = false;
                Opacity = 0;
            }

            // Set last, after all managers and controls above exist.
            HelperFunctions.currentProgramDelegate = new HelperFunctions.CurrentProgramDelegate(DelegateCurrentProgram);
        }

        /// <summary>
        /// Result starts as UnknownError and becomes Success only when the simulate command
        /// succeeds, simulation reports running, startup completes, and the communicator connects
        /// with the caller's handle. On any other outcome, including an exception, the association
        /// flag is cleared, the client proxy closed and a running simulation ended.
        /// </summary>
        public async Task<WindLDRAssociationInit> StartAssociationSimulation(int handle)
        {
            var result = new WindLDRAssociationInit { errcode = Constants.NV4IFReturnValue.UnknownError };
            // An association simulation already running returns UnknownError at once, without
            // touching any state.
            if (GlobalFunctions.IsSimulationRunning && mainForm.EditorMode == EnumEditorMode.ASSOCIATIONSIMUALTION)
            {
                return result;
            }

            if (!PLCTypeDependentFunctionality.Instance.SupportsAssociationSimulationMode())
            {
                // BeginInvoke queues the message box on the form's thread and returns without
                // waiting, so the caller gets its UnknownError result while the box is still open.
                BeginInvoke(new Action(() => MessageBox.Show(this,
                           XMLResourceManager.Default.GetMLString("ERROR_MSG_PLC_NOT_SUPPORTED_ASSOCATION_SIMULATION"),
                           XMLResourceManager.Default.GetMLString("IDS_WINDLDR", "WindLDR"), MessageBoxButtons.OK,
                           MessageBoxIcon.Hand)));
                return result;
            }

            try
            {
                // The flag is set and the wait handle reset before the simulate command is issued,
                // so the startup wait below does not see a signal left over from an earlier run.
                GlobalFunctions.IsAssociationSimulation = true;
                GlobalFunctions.AssociationWaitHandle.Reset();
                // A command return of 0 alone is not enough; IsSimulationRunning must also be true
                // afterwards.
                if (MainController.Instance.ExcuteFileMenuCommand((int)WindLDRMenu_Commands.CMD_SIMULATED) == 0 &&
                        GlobalFunctions.IsSimulationRunning)
                {
                    var isSimulationStarted = await WaitForAssocationSimulationStartup();
                    if (isSimulationStarted && SimulatorCommunicator.Instance.InitCommunicator(handle.ToString(), this))
                    {
                        ribbonMain.SelectedRibbonTabItem = ribtabOnline;
                        result.errcode = Constants.NV4IFReturnValue.Success;
                        // On success the caller receives the fixed named-pipe server names for
                        // sending and receiving.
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

            // Rollback for every non-success path. When simulation is still running, the simulate
            // command is issued again, as StopAssociationSimulation does to end an association
            // run.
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
        /// Does nothing when no simulation runs. The editor mode is captured before stopping, so
        /// the finally block acts on the mode that was active. The association flag is cleared and
        /// the proxy closed even if stopping throws.
        /// </summary>
        public void StopAssociationSimulation()
        {
            if (!GlobalFunctions.IsSimulationRunning)
            {
                return;
            }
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
                if (isAssociationMode)
                {
                    // IsSimulationRunning is forced false only for association mode; other
                    // simulation modes keep their flag.
                    GlobalFunctions.IsSimulationRunning = false;
                }
                GlobalFunctions.IsAssociationSimulation = false;
                SimulatorCommunicator.Instance.CloseClientProxy();
            }
        }

        /// <summary>
        /// The checks are ordered, and the first match wins. In the second test &amp;&amp; binds
        /// tighter than ||, so it means: (running and association mode), or Simulation mode, or
        /// DIRECTSIMULATION mode. Example: association mode running with the association flag
        /// cleared gives NORMALSIMULATING; not running with the flag set gives
        /// ASSOCIATIONSIMULATION; otherwise OTHER.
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

        public void SynchronizeDeviceComplete()
        {
            StartAssociationTimer();
        }

        /// <summary>
        /// Static read access to openFilePath, which has no setter here.
        /// </summary>
        public static string OpenFilePath
        {
            get
            {
                return openFilePath;
            }
        }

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
            // Environment.GetCommandLineArgs puts the program path at index 0, so
            // commandLineArguments[4] below is the fourth user argument.
            commandLineArguments = Environment.GetCommandLineArgs();
            int index = GetArgumentIndex(commandLineArguments, "/SHOW:");
            bool showWindowNormal = false;
            // /SHOW: matters only when present. A value equal to "True", case-insensitive, shows
            // the window normally; any other value hides it after creation. Without /SHOW: the
            // window shows normally.
            if (index != -1)
            {
                showWindowNormal = string.Compare(GetArgumentValue(commandLineArguments[index]), bool.TrueString, true) == 0;
            }
            string assemblyName = System.Reflection.Assembly.GetEntryAssembly().GetName().Name;
            var invoker = TALVINIAApplications.APPLICATION;
            // The first matching test in this chain decides the invoker. Example: a line holding
            // both /WCFHWND: and /SUB gives NV1SIMULATOR. Panel-screen mode is set by "AOU" or by
            // the entry assembly name.
            if (CheckArgument(commandLineArguments, "/WCFHWND:"))
            {
                invoker = TALVINIAApplications.NV1SIMULATOR;
            }
            else if (CheckArgument(commandLineArguments, "AOU"))
            {
                invoker = TALVINIAApplications.AOUICON;
                WindOINV3.WNVManager.Default.IsWNV4 = true;
                GlobalFunctions.IsWNV4 = true;
            }
            else if (assemblyName == "WINDOI-NV4")
            {
                WindOINV3.WNVManager.Default.IsWNV4 = true;
                GlobalFunctions.IsWNV4 = true;
            }
            else if (CheckArgument(commandLineArguments, "/NV2HWND:"))
            {
                invoker = TALVINIAApplications.NV2SIMULATOR;
            }
            else if (commandLineArguments.Any(arg => arg.Trim().StartsWith("/NV4HWND:")))
            {
                // With fewer than five entries, the PLC name argument at index 4 is missing and
                // the program exits before any setup.
                if (commandLineArguments.Length < 5)
                    return;

                // The invoker depends on the PLC reported for that argument: FT2A touch, FT1J, or
                // the generic NV4 simulator.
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
            else if (CheckArgument(commandLineArguments, "/WLRPID:"))
            {
                invoker = TALVINIAApplications.FC5AT;
            }
			else if (commandLineArguments.Any(arg => arg.Trim().StartsWith("/NV4SIMUHWND:")))
			{
				invoker = TALVINIAApplications.NV4SIMULATOR;
            }

            if (WindOINV3.WNVManager.Default.IsWNV4)
            {
                // The thread culture is converted only in panel-screen mode, before any form or
                // resource is created.
                System.Threading.Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(System.Threading.Thread.CurrentThread);
            }

            try
            {
                // Invokers outside this list, including NV1SIMULATOR and the normal application,
                // must pass the external check program. NV2SIMULATOR matches neither branch, so it
                // skips the check and the visual-style setup.
                if (!(invoker == TALVINIAApplications.NV2SIMULATOR ||
                    invoker == TALVINIAApplications.NV4SIMULATOR ||
                    invoker == TALVINIAApplications.SUBROUTINESUB ||
                    invoker == TALVINIAApplications.FT2ATOUCHSIMULATOR ||
                    invoker == TALVINIAApplications.FT1JIMAGESIMULATOR))
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    // The preset 2 is used only when the program file exists; a missing file exits
                    // at once.
                    int keyCheckExitCode = 2;
                    if (File.Exists(Application.StartupPath + @"\KeyCheck\KeyCheck.exe"))
                    {
                        // 4 in the panel screen editor's mode, as its copy ran the check.
                        Process checkKeyProcess = Process.Start(Application.StartupPath + @"\KeyCheck\KeyCheck.exe", WindOINV3.WNVManager.Default.IsWNV4 ? "4" : "1");
                        checkKeyProcess.WaitForExit();
                        keyCheckExitCode = checkKeyProcess.ExitCode;
                        CurrentType = keyCheckExitCode;

                        // Exit code 0 clears trial mode, 1 sets it, and any other code ends Main
                        // before the window is created. The code is also stored in CurrentType.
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
                        // Keyboard disabling runs for the subroutine and image/touch simulator
                        // invokers; the finally after Application.Run stops it.
                        DisableKeyborad.Run();
                    }
                }
            }
            catch (Exception)
            {
                // Any exception during this setup, including failing to start the check program,
                // ends the program silently.
                return;
            }

            if (!(invoker == TALVINIAApplications.NV1SIMULATOR ||
                invoker == TALVINIAApplications.NV2SIMULATOR ||
                invoker == TALVINIAApplications.NV4SIMULATOR ||
                invoker == TALVINIAApplications.SUBROUTINESUB ||
                invoker == TALVINIAApplications.FT2ATOUCHSIMULATOR ||
                invoker == TALVINIAApplications.FT1JIMAGESIMULATOR))
            {
                // The splash is shown only for invokers that are not simulators or the subroutine
                // invoker.
                WindLDR.UserControls.SplashNV4.ShowSplash();
            }

            // Must run before the form is created, so that the open-file path taken from the
            // arguments is ready for it.
            GetFilePathFromArguments();
            // The settings database registers the preference profiles (NV4PREFERENCES.INI and the
            // others) that the error log reads, so it is created first.
            WindOINV3.ProjectDB.ConfigurationDataBase configurationDataBase = WindOINV3.ProjectDB.ConfigurationDataBase.Default;
            // Runs after ConfigurationDataBase.Default is touched; the comment above gives the
            // reason for that order.
            ErrorLogHandler.Instance.RegisterErrorLogDelegate();

            // This uses a command line argument, therefore needs to be set before creating form.
            GlobalFunctions.ApplicationInvoker = invoker;

            // Set tce reference config path for PLC configuration
            StaticVariables.TCE_REFERENCE_CONFIG_PATH = LadderSerialiser.GetTemporaryFolderPath(WindOINV3.WNVManager.Default.IsWNV4);
            // The TCE configuration path is set before the config is copied, and both happen
            // before the form is built.
            LadderSerialiser.CopyConfigToSymbolFactoryFolder();

            mainForm = new MainForm();
            // Invoker is also stored on the form instance, in addition to the global set above.
            mainForm.Invoker = invoker;

            // /SHOW: with a non-true value hides the window through opacity and taskbar settings;
            // the window still exists and runs normally.
            if (index != -1 && !showWindowNormal)
            {
                // Prevent the window from be shown at startup.
                mainForm.Opacity = 0;
                mainForm.ShowInTaskbar = false;
            }

            try
            {
                // Exceptions escaping the message loop are logged and written to the console
                // rather than rethrown. The finally still stops the keyboard block.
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
        /// This function will call the Send Message method  to change the message
        /// of WM_SETDRAW to FALSE. This is written to stop updataing mainform
        /// when we are opening an existing file
        /// </summary>
        public void MainFormStopDraw()
        {
            SendMessage(mainForm.Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// Sends WM_SETREDRAW with TRUE so that the MainForm is drawn again.
        /// </summary>

        public void MainFormStartDraw()
        {
            SendMessage(mainForm.Handle, WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
        }

        /// <summary>
        /// Records the selected tab's text, then writes an ImportInfo (diagram ID and page type
        /// name) into each tab's Tag and keeps the tab in backupTabItemList. Tabs of any other
        /// control type get a null Tag. Must run before importTabItemRestore, which reads these
        /// tags.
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
                // The type checks are ordered, and the first match sets the page type. The literal
                // type names written here are the exact strings importTabItemRestore compares
                // against.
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
                backupTabItemList.Add(tabStrip1.Tabs[i]);
            }
        }

        /// <summary>
        /// Works in three passes. First, each backed-up tab whose text no longer matches an open
        /// tab is reopened, but only for subroutine and user-macro pages; other page types are not
        /// reopened. Second, the Tags of the current tabs are rebuilt. Third, the tabs are
        /// reordered to follow the backup order.
        /// </summary>
        public void importTabItemRestore()
        {
            for (int i = 0; i < backupTabItemList.Count; i++)
            {
                Console.WriteLine(backupTabItemList[i].Text);

                bool needClosed = false;
                for (int j = 0; j < tabStrip1.Tabs.Count; j++)
                {
                    // Matching in this pass is by tab Text only. A tab still open with the same
                    // text is left alone, despite the flag's name.
                    if (backupTabItemList[i].Text == tabStrip1.Tabs[j].Text)
                    {
                        needClosed = true;
                        break;
                    }

                }

                if (!needClosed)
                {
                    if (backupTabItemList[i].Tag != null)
                    {
                        ImportInfo importInfo = (ImportInfo)backupTabItemList[i].Tag;
                        if (importInfo.pageType == "SubroutinePage" || importInfo.pageType == "UserDefineMacroPage")
                        {
                            int index = importInfo.diagramID;
                            Console.WriteLine(index.ToString());
                            if (importInfo.pageType == "SubroutinePage")
                            {
                                // Reopened with false as the second argument; the macro page call
                                // below passes false and true.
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

            // Tags are rebuilt because reopened pages are new TabItem objects with no ImportInfo
            // yet.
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
            // Each backed-up page is matched by diagram ID and page type, then moved to the next
            // front position. Example: backup order Ladder#0, Sub#3 and current order Sub#3, X,
            // Ladder#0. Ladder#0 moves to index 0, giving Ladder#0, Sub#3, X; Sub#3 is already at
            // index 1. Unmatched tabs such as X end up after the restored ones.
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
                            // The saved selection is restored by text on whichever moved tab
                            // matches it; if none matches, the selection is left as it is.
                            if (backupSelectedTabName == itemChange.Text)
                                tabStrip1.SelectedTab = itemChange;
                            restoreIndex = restoreIndex + 1;
                            break;
                        }
                    }
                }
            }

            // Called after the order and selection are final.
            SyncronizeTab();
        }

        /// <summary>
        /// The PLC type chooses between an Export button with no submenu and a Save As button
        /// carrying the itemContainerSaveAs submenu. Tag holds the same resource key that is used
        /// for Text.
        /// </summary>
        private void InitializeSaveAsButton()
        {
            var resourceManager = XMLResourceManager.Default;
            var nameAndCtrlSaveAsButton = PLCTypeDependentFunctionality.Instance.GetNameAndCtrlSaveAsButton();
            if (nameAndCtrlSaveAsButton == EnumNameAndCtrlSaveAsButton.EXPORT)
            {
                btnSaveAs.Image = Resources.Project_Export32;
                btnSaveAs.Tooltip = resourceManager.GetMLString("Apltip_SaveFileAs_Export", "Export current project");
                btnSaveAs.Tag = "TXT=EXPORT_0;";
                btnSaveAs.Text = resourceManager.GetMLString("EXPORT_0", "&amp;Export");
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
        /// Picks the first PLC key whose value is not "FALSE" (case-insensitive) in the given INI
        /// section. It then checks that the PLC suits the current invoker and shows an error and
        /// returns false on failure. The last key is never examined: the loop stops when count
        /// reaches Count-1. Example: A=FALSE, B=TRUE, C=TRUE selects B; A=FALSE, B=TRUE selects
        /// nothing and fails.
        /// </summary>
        private bool SetPLCTypeFromApplicationInfo(string section)
        {
            int count = 0;
            Section plcSection = GlobalFunctions.WindLDRApplicationIni.Sections[section];
            bool currentPLCSelected = false;
            foreach (KeyValuePair<string, string> plcCollection in plcSection.KeyValuePair)
            {
                if ((plcSection.KeyValuePair.Count - 1) == count)
                {
                    break;
                }
                // ToList() rebuilds the list and indexes by count, so entry order follows the
                // section's enumeration order.
                if (plcSection.KeyValuePair.ToList()[count].Value.ToUpperInvariant() != "FALSE")
                {
                    GlobalFunctions.PLCType = GlobalFunctions.GetEnumPLCTypeFromPLCName(plcSection.KeyValuePair.ToList()[count].Key.ToString());
                    // selectedPLCType takes GlobalFunctions.CurrentPLC, read right after PLCType
                    // is assigned.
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
                // The NV2 simulator accepts only an FT1N PLC.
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
                // NV4 and image/touch simulator invokers need a PLC type that supports the NV4
                // interface.
                if (PLCTypeDependentFunctionality.Instance.SupportsNV4Interface() == false)
                {
                    ShowErrorMessageForApplicationInfo();
                    return false;
                }
            }

            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) == false)
            {
                // Non-FT1A PLCs have their current and previous program types set to ladder
                // diagram; FT1A PLCs keep their program types.
                GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
                GlobalFunctions.OldProgramType = FT1AProgramType.LadderDiagram;
                return true;
            }

            return true;
        }
    }
}
