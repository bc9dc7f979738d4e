using System;
using DevComponents.DotNetBar;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

namespace WINDLDR
{
    /// <summary>
    /// The state of the tool bar service: the one instance, the form it serves, the names of the
    /// status bar entries and context menu items it looks up, and the handlers of context menu
    /// items that hand the command on to the main controller.
    /// </summary>
    public partial class ToolBarService
    {
        #region Names
        /// <summary>
        /// Names of the Ladder and FBD entries under each PLC in the PLC selection menu.
        /// </summary>
        public const string Ladder = "Ladder";
        public const string FBD = "FBD";

        private const string disableRung = "disableRung";
        private const string partProtectMenu = "Part Protect";
        // Name of the old-model group in the PLC selection menu.
        private const string PLCObsoluteType = "PLCObsoluteType";

        // Status bar entries, by the names under which the main form's status bar holds them.
        private const string PLCSelectionMain = INIContants.PLCSelectionMain;
        private const string communicationSettings = INIContants.CommunicationSettings;
        private const string networkSettings = INIContants.NetworkSettings;
        private const string applicationMode = INIContants.ApplicationMode;
        private const string monitorNotation = INIContants.MonitorNotation;
        private const string runStopStatus = INIContants.RunStopStatus;
        private const string timerCounterChangeStatus = INIContants.TimerCounterChangeStatus;
        private const string PLCGeneralError = INIContants.PLCGeneralError;
        private const string powerLED = INIContants.PowerLED;
        private const string PLCRunLED = INIContants.PLCRunLED;
        private const string PLCErrLED = INIContants.PLCErrLED;
        private const string PLCStatLED = INIContants.PLCStatLED;
        private const string cursorRungPosition = INIContants.CursorRungPosition;
        private const string cursorLinePosition = INIContants.CursorLinePosition;
        private const string cursorColumnPosition = INIContants.CursorColumnPosition;
        private const string zoom = INIContants.Zoom;
        private const string zoomSlider = INIContants.ZoomSlider;
        private const string forceIO = INIContants.ForceIO;
        private const string SnapToGrid = INIContants.SnapToGrid;
        private const string GridSettings = INIContants.GridSettings;
        private const string DisplayPageBoundries = "btnMenuSetPageBoundryDisplay";
        private const string PLCSDLED = "lblStbrSDLED";
        private const string PLCBATLED = "lblStbrBATLED";
        private const string PLCSelection = "btnStbrPLCSelectionDialog";
        #endregion

        #region Fields
        private static ToolBarService instance;

        private MainForm mainForm;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        private PLCList plcList = ConfigurationManager.Instance.GetPLCList();

        private ButtonItem buttonItemTerminal;
        private ButtonItem buttonItemBasic;
        private ButtonItem buttonItemAdvanced;

        private int BookmarkTempIndex;
        private string TempbookmarkComment = string.Empty;
        private bool isSeperator;
        #endregion

        /// <summary>
        /// Raised when the selection in the ladder editor changes, after the status bar and the
        /// context menu follow it.
        /// </summary>
        public static event EventHandler OnElementSelectionChange;

        private ToolBarService()
        {
            mainForm = MainForm.Instance;
        }

        /// <summary>
        /// The one tool bar service of the program, made on first use for the main form.
        /// </summary>
        public static ToolBarService Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ToolBarService();
                }
                return instance;
            }
        }

        /// <summary>
        /// Registers the instruction menus of the PLC: the context menu of the editors is built
        /// again for the PLC and the program type (the ladder instruction groups, or the terminals
        /// and function blocks). Callers that have not refreshed the status bar for the selected
        /// PLC themselves ask for it with isRefreshStatusBar.
        /// </summary>
        public void RegisterInstructionToolBar(string plcName, bool isRefreshStatusBar)
        {
            SetContextMenu(plcName);
            if (isRefreshStatusBar)
            {
                RefreshStatusBarForSelectedPLC();
            }
        }

        /// <summary>
        /// Fills the Set and Jump to bookmark buttons of the toolbar with the new-bookmark entry
        /// and bookmarks 0 to 9; the lists of the context menu are built again with them. A
        /// context menu without bookmark lists (function block diagram) leaves the buttons alone.
        /// </summary>
        public void InitializeToolbarButtons()
        {
            if (mainForm.MainContextMenu.SubItems.Contains("Set the Bookmarks") && mainForm.MainContextMenu.SubItems.Contains("Jump to the Bookmarks"))
            {
                ClearSetBookmarksbuttons();
                ClearJumpToBookmarkbuttons();
                AddDefaultbookmarkListforSet();
                AddDefaultbookmarkListforJumpTo();
            }
        }

        /// <summary>
        /// The context menu of the editors: while a ladder program is monitored or simulated, the
        /// monitoring menu (its value, set/reset and force items at the top, as
        /// MainController.UpdateMonitorSimulationContextMenu looks them up), else the main menu.
        /// </summary>
        public ButtonItem ContextMenu
        {
            get
            {
                bool isMonitoring = mainForm.EditorMode == EnumEditorMode.Monitor || mainForm.EditorMode == EnumEditorMode.Simulation;
                return isMonitoring && !WindLDR.Globals.Functions.GlobalFunctions.IsFBDProgram() ? mainForm.MonitoringContextMenu : mainForm.MainContextMenu;
            }
        }

        #region Context menu handlers
        private void SetReset_OnClick(object sender, EventArgs e)
        {
            MainController.Instance.SetResetSelectedRungElement(((ButtonItem)sender).Name == "setValue");
        }

        private void btnForceOn_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExecuteForceCommand(ForceStatus.ForceON);
        }

        private void btnForceOFF_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExecuteForceCommand(ForceStatus.ForceOFF);
        }

        private void btnForceRelease_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExecuteForceCommand(ForceStatus.ReleaseAllForceSelectedRungElement);
        }
        #endregion
    }
}
