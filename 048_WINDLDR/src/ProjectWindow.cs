/*
 * Declares the state behind a tree-based project panel, hosted as a WinForms UserControl. That
 * state is the tree control, direct references to individual tree nodes, a DotNetBar context menu
 * bar with its button items, default label texts and string keys for context menu items.
 * Construction runs in a fixed order. The parameterless constructor builds the designer controls
 * and then calls LoadImageList. The overload that takes the main form chains to it and only then
 * calls Prepare with that form. Dispose releases the designer component container and then hands
 * off to the base control.
 */
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using System.ComponentModel;
using DevComponents.DotNetBar.Rendering;
using WindLDR.Globals.ResourceManagement;
using System.Collections.Generic;
using DialogManager;
using CrossReference;

using System.Linq;



namespace WINDLDR
{
	public partial class ProjectWindow : UserControl
	{
		#region Variables

		System.Windows.Forms.ImageList m_imageList;
		/// <summary>
		/// Designer component container. Disposing a Container also disposes every component
		/// registered in it, so this one call covers all of them.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Owning main form. The field starts at its default of null, and only the MainForm
		/// constructor overload passes a form on, through Prepare.
		/// </summary>
		private MainForm m_MainForm;
		/// <summary>
		/// Ladder diagram identifier. As an int field it starts at 0 until something assigns it.
		/// </summary>
		private int m_iLadderDiagramID;

		//bool to check if reset the state of project window
		bool m_bstateChaned;

		private ContextMenuStrip exportProjectMenuStrip;
		private XMLResourceManager xmlResourceManager;
		private DevComponents.AdvTree.AdvTree trvProjectWindow;

		// This will be used to guard against multiple DoubleClick events from firing
		// on the same node.
		private bool nodeDoubleClicked = false;

		/// <summary>
		/// Context menu item names, each the field name with a "cmnuItem" prefix. Any lookup of a
		/// menu item by name has to use these exact strings.
		/// </summary>
		private const string NewOperandData = "cmnuItemNewOperandData";
		private const string OpenOperandDataList = "cmnuItemOpenOperandDataList";
		private const string DeleteAll = "cmnuItemDeleteAll";
		private const string EditOperandBackupData = "cmnuItemEditOperandBackupData";
		private const string DeleteOperandBackupData = "cmnuItemDeleteOperandBackupData";
		private const string WriteDataToPLC = "cmnuItemWriteDataToPLC";
		private const string ReadDataFromPLC = "cmnuItemReadDataFromPLC";
		private const string ExportOperandData = "cmnuItemExportOperandData";

		/// <summary>
		/// Holds the value 2. It is a separate constant from CUSTOM_MONITOR_IMAGE_INDEX (3), so the
		/// two cannot be swapped even though both concern custom monitors.
		/// </summary>
		private const int CustomMonitorNodeIndex = 2;

		private Node functionAreaSettingsNode;

		private Node HMIModuleNode;

		/// <summary>
		/// Each node field below starts null and holds a direct reference to an AdvTree node once
		/// assigned. Code that reads one before assignment has to allow for null.
		/// </summary>
		private Node operandDataNode;
		private Node customMonitorsNode;
		private Node tagEditorNode;
		private Node remoteHostListNode;
		private Node emailAddressBookNode;
		private Node emailEditorNode;
		private Node expansionModuleNode;
		private Node cartridgeConfigurationNode;
		private Node scriptManagerNode;
		private Node TextManagerNode;
		private Node recipeNode;
		private Node FtpServerManagerNode;
		private Node programsNode;
		private Node mainProgramNode;
		private Node subroutinesNode;
		private Node userDefineMacroNode;
		private Node customHTMLNode;
		private Node webPageEditorNode;

		private const string FC6APN4 = "FC6A-PN4";
		private const string FC6APMS4 = "FC6A-PMS4";
		private const string FC6APMK4 = "FC6A-PMK4";
		private const string FC6APTS4 = "FC6A-PTS4";
		private const string FC6APTK4 = "FC6A-PTK4";


		/// <summary>
		/// Holds the value 3, one more than CustomMonitorNodeIndex, and independent of it.
		/// </summary>
		private const int CUSTOM_MONITOR_IMAGE_INDEX = 3;

		/// <summary>
		/// Single context menu bar. The ButtonItem fields that follow are DotNetBar items, each
		/// starting null until the designer code creates it.
		/// </summary>
		private DevComponents.DotNetBar.ContextMenuBar contextMenuBar1;
		private DevComponents.DotNetBar.ButtonItem contextMenuPrograms;
		private DevComponents.DotNetBar.ButtonItem helpOnPrograms;
		private DevComponents.DotNetBar.ButtonItem contextMenuMainProgram;
		private DevComponents.DotNetBar.ButtonItem editMainProgram;
		private DevComponents.DotNetBar.ButtonItem setMainProgramBookmark;
		private DevComponents.DotNetBar.ButtonItem contextMenuSubroutines;
		private DevComponents.DotNetBar.ButtonItem newProgram;
		private DevComponents.DotNetBar.ButtonItem deleteAllPrograms;
		private DevComponents.DotNetBar.ButtonItem importProgram;
		private DevComponents.DotNetBar.ButtonItem helpOnSubroutines;
		private DevComponents.DotNetBar.ButtonItem contextMenuSubroutine;
		private DevComponents.DotNetBar.ButtonItem contextMenuBookmark;
		private DevComponents.DotNetBar.ButtonItem editProgram;
		private DevComponents.DotNetBar.ButtonItem deleteProgram;
		private DevComponents.DotNetBar.ButtonItem exportProgram;
		private DevComponents.DotNetBar.ButtonItem programProperty;
		private DevComponents.DotNetBar.ButtonItem helpOnSubroutine;
		private DevComponents.DotNetBar.ButtonItem setProgramBookmark;
		private DevComponents.DotNetBar.ButtonItem resetBookmark;
		private DevComponents.DotNetBar.ButtonItem jumpToBookmark;
		private DevComponents.DotNetBar.ButtonItem renameBookmark;
		private DevComponents.DotNetBar.ButtonItem helpOnBookmarks;
		private DevComponents.DotNetBar.ButtonItem contextMenuRemoteHostList;
		private DevComponents.DotNetBar.ButtonItem contextMenuTextManager;
		private DevComponents.DotNetBar.ButtonItem editRemoteHostList;
		private DevComponents.DotNetBar.ButtonItem importFileInSubFolder;
		private DevComponents.DotNetBar.ButtonItem importFile;
		private DevComponents.DotNetBar.ButtonItem importFolder;
		private DevComponents.DotNetBar.ButtonItem exportUserHtmlFolder;
		private DevComponents.DotNetBar.ButtonItem importFolderInSubFolder;
		private DevComponents.DotNetBar.ButtonItem newFolderInNode;
		private DevComponents.DotNetBar.ButtonItem newFolderInSubNode;
		private DevComponents.DotNetBar.ButtonItem viewFile;
		private DevComponents.DotNetBar.ButtonItem renameFolderInSubNode;
		private DevComponents.DotNetBar.ButtonItem deleteAllFiles;
		private DevComponents.DotNetBar.ButtonItem deleteFile;
		private DevComponents.DotNetBar.ButtonItem deleteFolder;
		private DevComponents.DotNetBar.ButtonItem helpOnCustomHTML;
		private DevComponents.DotNetBar.ButtonItem helpOnFiles;
		private DevComponents.DotNetBar.ButtonItem cmnuCustomHTML;
		private DevComponents.DotNetBar.ButtonItem cmnuCustomHTMLFiles;
		private DevComponents.DotNetBar.ButtonItem cmnuCustomHTMLFolders;
		private DevComponents.DotNetBar.ButtonItem contextMenuEmailAddressBook;
		private DevComponents.DotNetBar.ButtonItem editEmailAddressBook;
		private DevComponents.DotNetBar.ButtonItem helpEmailAddressBook;
		private DevComponents.DotNetBar.ButtonItem contextMenuEmailEditor;
		private DevComponents.DotNetBar.ButtonItem editEmailEditor;
		private DevComponents.DotNetBar.ButtonItem deleteAllEmailEditor;
		private DevComponents.DotNetBar.ButtonItem helpEmailEditor;
		private DevComponents.DotNetBar.ButtonItem editEmail;
		private DevComponents.DotNetBar.ButtonItem deleteEmail;
		private DevComponents.DotNetBar.ButtonItem contextMenuEmail;
		private DevComponents.DotNetBar.ButtonItem contextMenuExpansionModule;
		private DevComponents.DotNetBar.ButtonItem contextCartridgeConfiguration;
		private DevComponents.DotNetBar.ButtonItem editExpansionModule;
		private DevComponents.DotNetBar.ButtonItem editCartridgeConfiguration;
		private DevComponents.DotNetBar.ButtonItem contextMenuCustomHTMLFiles;
		private DevComponents.DotNetBar.ButtonItem ContextMenuEditFAS;
		private DevComponents.DotNetBar.ButtonItem EditFASModule;
		private DevComponents.DotNetBar.ButtonItem ContextMenuCustomMonitror;
		private DevComponents.DotNetBar.ButtonItem NewCustommonitorDialog;
		private DevComponents.DotNetBar.ButtonItem CustomMonitorDeleteAll;
		private DevComponents.DotNetBar.ButtonItem CustomMonitorImport;
		private DevComponents.DotNetBar.ButtonItem CustomMonitorExport;
		private DevComponents.DotNetBar.ButtonItem CustomMonitorHelp;
		private DevComponents.DotNetBar.ButtonItem ContextMenuDeviceData;
		private DevComponents.DotNetBar.ButtonItem DeviceDataOpenDeviceDataList;
		private DevComponents.DotNetBar.ButtonItem DeviceDataNewDeviceData;
		private DevComponents.DotNetBar.ButtonItem DeviceDataDeleteAll;
		private DevComponents.DotNetBar.ButtonItem DeviceDataHelp;
		private DevComponents.DotNetBar.ButtonItem TagEditor;
		private DevComponents.DotNetBar.ButtonItem TagEditorEdit;
		private DevComponents.DotNetBar.ButtonItem ProgramSubroutine;
		private DevComponents.DotNetBar.ButtonItem ProgSubNew;
		private DevComponents.DotNetBar.ButtonItem ProgSubDeleteAll;
		private DevComponents.DotNetBar.ButtonItem ProgSubImport;
		private DevComponents.DotNetBar.ButtonItem ProgSubHelp;
		private DevComponents.DotNetBar.ButtonItem contextMenuMainUserDefinedMacros;
		private DevComponents.DotNetBar.ButtonItem contextMenuUserDefinedMacro;
		private DevComponents.DotNetBar.ButtonItem udefMacroNew;
		private DevComponents.DotNetBar.ButtonItem udefMacroImport;
		private DevComponents.DotNetBar.ButtonItem udefMacroAllDelete;
		private DevComponents.DotNetBar.ButtonItem udefMacroHelp;
		private DevComponents.DotNetBar.ButtonItem udefMacroEdit;
		private DevComponents.DotNetBar.ButtonItem udefMacroDelete;
		private DevComponents.DotNetBar.ButtonItem udefMacroProperty;
		private DevComponents.DotNetBar.ButtonItem udefMacroArgListWindow;
		private DevComponents.DotNetBar.ButtonItem ContextMenuProgram;
		private DevComponents.DotNetBar.ButtonItem ProgramHelp;
		private DevComponents.DotNetBar.ButtonItem buttonItem1;
		private DevComponents.DotNetBar.ButtonItem CustomMonitorSubItem;
		private DevComponents.DotNetBar.ButtonItem CMSIOpen;
		private DevComponents.DotNetBar.ButtonItem CMSIDelete;
		private DevComponents.DotNetBar.ButtonItem CMSIRename;
		private DevComponents.DotNetBar.ButtonItem CMSIExport;
		private DevComponents.DotNetBar.ButtonItem SubDeviceData;
		private DevComponents.DotNetBar.ButtonItem SDDEdit;
		private DevComponents.DotNetBar.ButtonItem SSDDelete;
		private DevComponents.DotNetBar.ButtonItem SSDWritePLCData;
		private DevComponents.DotNetBar.ButtonItem SDDReadPLCData;
		private DevComponents.DotNetBar.ButtonItem SDDExport;
		private DevComponents.DotNetBar.ButtonItem contextMenuScriptManager;
		private DevComponents.DotNetBar.ButtonItem editScriptManager;
		private DevComponents.DotNetBar.ButtonItem helpScriptManager;
		private DevComponents.DotNetBar.ButtonItem contextMenuCustomHTMLFolders;
		private DevComponents.DotNetBar.ButtonItem CMBookmark;
		private DevComponents.DotNetBar.ButtonItem BookmarkReset;
		private DevComponents.DotNetBar.ButtonItem BookmarkJumpTo;
		private DevComponents.DotNetBar.ButtonItem BookmarkRename;
		private DevComponents.DotNetBar.ButtonItem BookmarkHelp;
		private DevComponents.DotNetBar.ButtonItem editTextManager;
		private DevComponents.DotNetBar.ButtonItem helpTextManager;

		/// <summary>
		/// Default English label texts. They are mutable instance fields rather than const, so
		/// their values can change per instance after construction, and each new instance starts
		/// from these literals again.
		/// </summary>
		private string CustomMonitorsNodeText = "Custom Monitor";
		private string operandDataText = "Operand Data";
		private string FunctionAreaSettingText = "Function Area Settings";
		private string programsNodeText = "Programs";
		private string mainProgramNodeText = "Main Program";
		private string subroutineNodeText = "Subroutines";
		private string userDefinedMacroNodeText = "User-defined Macro";
		private string BookmarksNodeText = "Bookmarks";
		private string customHTMLText = "Custom HTML";
		private string hmiModuleNodeText = "HMI Module";
		private string recipeNodeText = "Recipe";
		private string ftpServerManagerText = "FTPServerManager";

		/// <summary>
		/// More DotNetBar menu items. Like the earlier ones, they start null until the designer
		/// code creates them.
		/// </summary>
		private DevComponents.DotNetBar.ButtonItem contextMenuRecipe;
		private DevComponents.DotNetBar.ButtonItem addRecipe;
		private DevComponents.DotNetBar.ButtonItem editRecipe;
		private DevComponents.DotNetBar.ButtonItem deleteRecipe;
		private DevComponents.DotNetBar.ButtonItem deleteAllRecipe;
		private DevComponents.DotNetBar.ButtonItem helpRecipe;
		private DevComponents.DotNetBar.ButtonItem contextMenuRecipeBlock;
		private DevComponents.DotNetBar.ButtonItem contextMenuWebPageEditor;
		private DevComponents.DotNetBar.ButtonItem newOnWebPageEditor;
		private DevComponents.DotNetBar.ButtonItem deleteAllOnWebPageEditor;
		private DevComponents.DotNetBar.ButtonItem contextMenuOnImage;
		private DevComponents.DotNetBar.ButtonItem contextMenuOnVideo;
		private DevComponents.DotNetBar.ButtonItem contextMenuOnLamp;
		private DevComponents.DotNetBar.ButtonItem contextMenuOnSwitch;
		private DevComponents.DotNetBar.ButtonItem contextMenuPageFile;
		private DevComponents.DotNetBar.ButtonItem contextMenuResouceFiles;
		private DevComponents.DotNetBar.ButtonItem contextMenuWebPagerEditorSystemFiles;
		private DevComponents.DotNetBar.ButtonItem viewWebPagerEditorSystemFiles;
		private DevComponents.DotNetBar.ButtonItem helpWebPageEditor;
		private DevComponents.DotNetBar.ButtonItem editFtpServerManager;
		private DevComponents.DotNetBar.ButtonItem ProgramImport;
		private DevComponents.DotNetBar.ButtonItem ImportFilesOnVideo;
		private DevComponents.DotNetBar.ButtonItem DeleteAllOnVideo;
		private DevComponents.DotNetBar.ButtonItem ImportFilesOnImage;
		private DevComponents.DotNetBar.ButtonItem DeleteAllOnImage;
		private DevComponents.DotNetBar.ButtonItem SymbolFactoryOnImage;
		private DevComponents.DotNetBar.ButtonItem ImportFilesOnLamp;
		private DevComponents.DotNetBar.ButtonItem DeleteAllFilesOnLamp;
		private DevComponents.DotNetBar.ButtonItem SymbolFactoryOnLamp;
		private DevComponents.DotNetBar.ButtonItem ImportFilesOnSwitch;
		private DevComponents.DotNetBar.ButtonItem DeleteAllOnSwitch;
		private DevComponents.DotNetBar.ButtonItem SymbolFactoryOnSwitch;
		private DevComponents.DotNetBar.ButtonItem EditPageFile;
		private DevComponents.DotNetBar.ButtonItem DeletePageFile;
		private DevComponents.DotNetBar.ButtonItem viewImageVideo;
		private DevComponents.DotNetBar.ButtonItem deleteImageVideo;
		private DevComponents.DotNetBar.ButtonItem contextMenuftpServerManager;
		private DevComponents.DotNetBar.ButtonItem ProgMainImport;
		private DevComponents.DotNetBar.ButtonItem contextMenuHMIFunction;
		private DevComponents.DotNetBar.ButtonItem hmiFunctionOpen;
		/// <summary>
		/// Node reference and label text for a further tree branch. They follow the same pattern as
		/// the node fields and label strings above: the node starts null and the text is a plain
		/// reassignable string.
		/// </summary>
		private Node circuitDiagramNode;
		private string circuitDiagramNodeText = "Circuit Diagrams";
		private Node mainDiagramNode;
		private string mainDiagramNodeText = "Main Diagram";
		#endregion

		#region constructors

		/// <summary>
		/// Maps string keys to tree nodes. It is created empty for each instance, so lookups never
		/// hit a null dictionary. Add throws on a duplicate key, while the indexer silently
		/// replaces the existing node.
		/// </summary>
		Dictionary<string, Node> fasNodeCollection = new Dictionary<string, Node>();
		/// <summary>
		/// Starts as an empty string rather than null. Equality tests and Length checks on it need
		/// no null guard unless something later assigns null.
		/// </summary>
		private string nodeSelected = string.Empty;
		/// <summary>
		/// Parameterless constructor, which the WinForms designer uses to create the control. It
		/// also forms the first half of the MainForm overload.
		/// </summary>
		public ProjectWindow()
		{
			InitializeComponent();
			// Runs only after InitializeComponent has finished. Any field that InitializeComponent
			// creates is therefore already set when LoadImageList starts, and calling it earlier
			// would find those fields still null.
			this.LoadImageList();
		}

		/// <summary>
		/// Chains to the parameterless constructor first. By the time Prepare receives the main
		/// form, the designer controls exist and the LoadImageList step has completed.
		/// </summary>
		public ProjectWindow(MainForm mainform)
			: this()
		{
			// Prepare is the only place the constructor hands the form on. A null argument is
			// forwarded unchanged, and what then happens depends entirely on Prepare.
			this.Prepare(mainform);
		}

		#endregion


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components stays null when the designer registered nothing in a container, hence the
			// null check. When disposing is false, as on a finalizer call, managed objects are
			// left untouched.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// Called on both the disposing and the finalizer path. This lets the base UserControl
			// release its own resources, including its child controls, after the container has
			// been handled.
			base.Dispose(disposing);
		}
	} // ProjectWindow class ends
}
