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
		/// <summary>
		/// Initializes the main form, its docking layout and the managers.
		/// </summary>
		public MainForm()
		{
			// This runs before InitializeComponent, so Arial is active again before any control
			// creates its fonts.
			ActiveArialFont();
			InitializeComponent();
			// The fill dock site is assigned straight after InitializeComponent, before any bars
			// are hidden or the ribbon is built, so the bars that follow lay out around dockSite2.
			mainBarManager.FillDockSite = dockSite2;
			dockSite2.Dock = DockStyle.Fill;
			// The document container holds bar1 at a size of 160 by 227. Because bar1 is hidden
			// below outside the designer, this sets up its slot without showing it.
			dockSite6.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(
				new DevComponents.DotNetBar.DocumentBaseContainer[] { new DevComponents.DotNetBar.DocumentBarContainer(bar1, 160, 227) },
				DevComponents.DotNetBar.eOrientation.Horizontal);
			InitialzeWNVRibbonBarControls();
			// The screen manager and the FBD manager are given the same tagManager, so both
			// editors share a single tag provider.
			screenEntityManager = new WindLDR.ScreenEntityManager.ScreenManager(tagManager);
			fbdScreenManager = new global::FBDScreenManager.FBDScreenEntityManager(tagManager);
			dialogManager = new WindLDR.DialogManager.dialogManager(Path.GetDirectoryName(Application.ExecutablePath));

			// The designer still shows bar1 to bar4. At run time they start hidden.
			if (!DesignMode)
			{
				bar1.Hide();
				bar2.Hide();
				bar3.Hide();
				bar4.Hide();
			}

			// For WindOINV2 the form stays fully transparent, minimised and out of the taskbar. It
			// is still sizable, so a hosting window can resize it.
			if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.WindOINV2)
			{
				WindowState = FormWindowState.Minimized;
				ShowInTaskbar = false;
				MinimizeBox = false;
				Opacity = 0d;
				MaximizeBox = true;
				FormBorderStyle = FormBorderStyle.Sizable;
			}
		}
		#endregion

		#region private Methods
		/// <summary>
		/// change Font in Arial
		/// </summary>
		private void ActiveArialFont()
		{
			try
			{
				// The key is opened for writing, because "Inactive Fonts" may be changed below.
				// Any failure, such as access being denied, is caught and logged, and the form
				// still starts.
				if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows NT\CurrentVersion\Font Management", true) != null)
				{
					using (Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows NT\CurrentVersion\Font Management", true))
					{
						if (registryKey.GetValue("Inactive Fonts") != null)
						{
							// "Inactive Fonts" is read as a string array. A value of any other
							// type throws here and ends up in the catch block.
							var currentValue = ((string[])registryKey.GetValue("Inactive Fonts")).ToList();

							// The registry is written only when "Arial" was really in the list.
							// Remove takes out only its first exact, case-sensitive match.
							if (currentValue.Remove("Arial"))
							{
								var newValue = currentValue.ToArray();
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
		/// The main entry point of the application.
		/// </summary>
		[STAThread]
		private static void Main()
		{
			OperatingSystem osVersion = Environment.OSVersion;
			// Visual styles are enabled on every platform except Windows NT 5.1; on that version
			// alone the form keeps the classic theme.
			if (osVersion.Platform != PlatformID.Win32NT || osVersion.Version.Major != 5 || osVersion.Version.Minor != 1)
			{
				Application.EnableVisualStyles();
			}

			bool isKeyCheckAvailable = true;
			Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(Thread.CurrentThread);

			// A missing KeyCheck.exe is not reported; it just clears isKeyCheckAvailable, which
			// skips the whole startup below.
			if (!File.Exists(Application.StartupPath + "\\KeyCheck\\KeyCheck.exe"))
			{
				isKeyCheckAvailable = false;
			}
			else
			{
				// KeyCheck.exe runs with the argument "4" and is awaited to the end, so the form
				// is never built until the key check has finished. Its exit code becomes
				// CurrentType.
				Process keyCheckProcess = Process.Start(Application.StartupPath + "\\KeyCheck\\KeyCheck.exe", "4");
				keyCheckProcess.WaitForExit();
				CurrentType = keyCheckProcess.ExitCode;
			}

			if (isKeyCheckAvailable)
			{
				// Only exit codes 0 and 1 let the application start. Any other code, or a missing
				// KeyCheck.exe, leaves Main without showing a window or writing to the error log.
				if (CurrentType == 0 || CurrentType == 1)
				{
					string assemblyName = Assembly.GetEntryAssembly().GetName().Name;
					commandLineArguments = Environment.GetCommandLineArgs();

					bool isShow = false;
					int showArgumentIndex = GetArgumentIndex(commandLineArguments, "/SHOW:");
					if (showArgumentIndex != -1)
					{
						// The text after "/SHOW:" is compared with "True" ignoring case.
						// "/SHOW:true" sets isShow, while "/SHOW:0" or "/SHOW:yes" leave it false.
						isShow = string.Compare(GetArgumentValue(commandLineArguments[showArgumentIndex]), bool.TrueString, true) == 0;
					}

					TALVINIAApplications invoker = TALVINIAApplications.WindLDR;
					// The order of these checks decides the invoker when more than one matches.
					// "/WCFHWND:" wins over "AOU", the entry assembly name and "/NV2HWND:", so a
					// WCF caller never switches the NV4 flags on in this method.
					if (CheckArgument(commandLineArguments, "/WCFHWND:"))
					{
						invoker = TALVINIAApplications.WindOINV;
					}
					else if (CheckArgument(commandLineArguments, "AOU"))
					{
						invoker = TALVINIAApplications.AOU;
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
						invoker = TALVINIAApplications.WindOINV2;
					}

					// When the window is hosted by the WindOINV or WindOINV2 callers, no splash is
					// shown. Every other invoker gets the NV4 splash or the WindLDR splash,
					// depending on the IsWNV4 flag set above.
					switch (invoker)
					{
						case TALVINIAApplications.WindOINV:
							break;
						case TALVINIAApplications.WindOINV2:
							break;
						default:
							if (WindOINV3.WNVManager.Default.IsWNV4)
							{
								WindLDR.UserControls.SplashNV4.ShowSplash();
							}
							else
							{
								WindLDR.UserControls.SplashWINDLDR.ShowSplash();
							}
							break;
					}

					openFilePath = GetFilePathFromArguments();
					ErrorLogHandler.Instance.RegisterErrorLogDelegate();
					// The invoker must be stored here, before the MainForm constructor runs. The
					// constructor reads ApplicationInvoker to hide the window for WindOINV2.
					GlobalFunctions.ApplicationInvoker = invoker;
					WindOINV3.CDC.Helper.HelpBtnClicked = new CancelEventHandler(WindOINV4.WNVHelp.WNVHelpFile.HelpButtonClicked);
					// This depends on IsWNV4 having been set above, because that flag picks the
					// temporary folder path.
					StaticVariables.TCE_REFERENCE_CONFIG_PATH = WindLDR.Serialization.LadderSerialiser.GetTemporaryFolderPath(WindOINV3.WNVManager.Default.IsWNV4);
					WindLDR.Serialization.LadderSerialiser.CopyConfigToSymbolFactoryFolder();

					mainForm = new MainForm();
					mainForm.Invoker = invoker;
					// The window is made invisible only when "/SHOW:" is present and not true.
					// With no "/SHOW:" argument at all, it is shown as usual.
					if (showArgumentIndex != -1 && !isShow)
					{
						mainForm.Opacity = 0d;
						mainForm.ShowInTaskbar = false;
					}

					try
					{
						// This catch only logs the exception and writes a console line. Main then
						// returns, and the application ends.
						Application.Run(mainForm);
					}
					catch (Exception ex)
					{
						ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(
								   ex.Message,
								   ex.StackTrace,
								   ErrorType.Exception), null);
						Console.WriteLine("Error in MainForm load: " + ex.Message);
					}
				}
			}
		}

		/// <summary>
		/// Checks whether the system code page is UTF-8.
		/// </summary>
		private bool IsUTF8Checked()
		{
			bool isUTF8 = false;
			// This is true only when the ANSI code page of the system is 65001, the UTF-8 code
			// page.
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
		/// The handlers below each send one fixed size, alignment, order, line style or line width
		/// command to the shared WNVScreenEntityManager.Default. They act on the current selection
		/// there, not on the sender.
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

		EventHandler makeSameHeigthEvent = new EventHandler(delegate (object sender, EventArgs e)
		{
			WindOINV3.WNVScreenEntityManager.Default.MakeSameSize(WindOINV3.CDC.ObjectSizeType.Height);
		});
		EventHandler makeSamewidthEnvent = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.MakeSameSize(WindOINV3.CDC.ObjectSizeType.Width);
				});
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
		EventHandler setToBackEvent = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.ChangeObjectSort(WindOINV3.CDC.ObjectScreenSort.SetToBackObj);
				});
		EventHandler setToFrontEvent = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.ChangeObjectSort(WindOINV3.CDC.ObjectScreenSort.SetToFrontObj);
				});
		/// <summary>
		/// The line style and line width commands pass false as their second argument in every
		/// case.
		/// </summary>
		EventHandler lineTypeDotEvent = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.ChangeLineType(WindOINV3.CDC.eLineStyle.Dot, false);
				});
		EventHandler lineTypeDsahEvent = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.ChangeLineType(WindOINV3.CDC.eLineStyle.Dash, false);
				});
		EventHandler lineTypeSolidEvent = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.ChangeLineType(WindOINV3.CDC.eLineStyle.E_SOLID, false);
				});
		EventHandler lineTypeLongDashEvent = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.ChangeLineType(WindOINV3.CDC.eLineStyle.LongDash, false);
				});
		EventHandler lineTypeLongDashDotEvent = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.ChangeLineType(WindOINV3.CDC.eLineStyle.E_LONGDASHDOT, false);
				});
		EventHandler lineTypeLongDashDotDotEvent = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.ChangeLineType(WindOINV3.CDC.eLineStyle.E_LONGDASHDOTDOT, false);
				});
		EventHandler lineWidth1Dot = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.ChangeLineWidth(WindOINV3.CDC.eLineSize.Width_1Dot, false);
				});
		EventHandler lineWidth2Dot = new EventHandler(delegate (object sender, EventArgs e)
			   {
				   WindOINV3.WNVScreenEntityManager.Default.ChangeLineWidth(WindOINV3.CDC.eLineSize.Width_2Dot, false);
			   });
		EventHandler lineWidth3Dot = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.ChangeLineWidth(WindOINV3.CDC.eLineSize.Width_3Dot, false);
				});
		EventHandler lineWidth5Dot = new EventHandler(delegate (object sender, EventArgs e)
				{
					WindOINV3.WNVScreenEntityManager.Default.ChangeLineWidth(WindOINV3.CDC.eLineSize.Width_5Dot, false);
				});
		#endregion
		#endregion
		#region control defines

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
