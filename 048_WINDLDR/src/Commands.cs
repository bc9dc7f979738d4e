/*
 * These enums give names to the numbers of menu, ribbon and key commands. Most members take their
 * number from MenuButtonOptions, and a few take a literal number. Members of different enums can
 * share a number, so once cast to int they reach the same command. Within Commands, several names
 * share one number, and Enum.ToString or Enum.GetName on that value may return any of those names.
 * A switch over Commands can list only one of those names as a case label.
 */
namespace WINDLDR
{
    using WindLDR.Globals.Constants;

    /// <summary>
    /// Names of the menu and ribbon commands the main form hands to
    /// MainController.ExcuteFileMenuCommand. Each takes the number of its command in
    /// MenuButtonOptions or, where that has none, the number MainController's switch handles.
    /// The Function Area Settings pages that have no number of their own open the dialog
    /// at its first page (ConfigureFAS).
    /// </summary>
    public enum Commands
    {
        SELECT_RUNG = MenuButtonOptions.EditSelectRung,
        SELECT_ALL = MenuButtonOptions.EditSelectAll,
        TOOLS_EDIT_COIL = MenuButtonOptions.EditCoil,
        TOOLS_INVERT_NONC = MenuButtonOptions.EditSwitchCoil,
        EDIT_LINE_INSERT = MenuButtonOptions.EditInsertLadderLine,
        EDIT_COLUMN_INSERT = MenuButtonOptions.EditInsertLadderColumn,
        EDIT_RUNG_INSERT = MenuButtonOptions.EditInsertRung,
        EDIT_LINE_APPEND = MenuButtonOptions.EditAppendLadderLine,
        EDIT_COLUMN_APPEND = MenuButtonOptions.EditAppendLadderColumn,
        EDIT_RUNG_APPEND = MenuButtonOptions.EditAppendRung,
        EDIT_SELECTED_LINE_DELETE = MenuButtonOptions.EditDeleteSelection,
        EDIT_LINE_DELETE = MenuButtonOptions.EditDeleteLadderLine,
        EDIT_COLUMN_DELETE = MenuButtonOptions.EditDeleteLadderColumn,
        EDIT_RUNG_DELETE = MenuButtonOptions.EditDeleteRung,
        GENERAL_FIND = MenuButtonOptions.EditFindString,
        GENERAL_FIND_INSTRUCTION = MenuButtonOptions.EditFindInstruction,
        GENERAL_REPLACE = MenuButtonOptions.EditReplace,
        GOTO_LINE = MenuButtonOptions.EditRungLineJump,
        ALIGN_INSTRUCTIONS_LEFT = MenuButtonOptions.AllignLeft,
        ALIGN_INSTRUCTIONS_RIGHT = MenuButtonOptions.AllignRight,
        ALIGN_INSTRUCTIONS_TOP = MenuButtonOptions.AllignTop,
        ALIGN_INSTRUCTIONS_BOTTOM = MenuButtonOptions.AllignBottom,
        ALIGN_INSTRUCTIONS_CENTER = MenuButtonOptions.AllignCenter,
        ALIGN_INSTRUCTIONS_MIDDLE = MenuButtonOptions.AllignMiddle,
        ALIGN_INSTRUCTIONS_VERTICALLY = MenuButtonOptions.VerticalSpacing,
        ALIGN_INSTRUCTIONS_HORIZONTALLY = MenuButtonOptions.HorizontalSpacing,
        VIEW_SHOW_OPTIONS = MenuButtonOptions.ConfigureLadderPreferrences,
        DO_TOOLS_DISPLAY = MenuButtonOptions.FBDPreferences,
        FORMAT_FONT = MenuButtonOptions.ConfigureFont,
        EDIT_PLC = MenuButtonOptions.ConfigurePLCSelection,
        /// <summary>
        /// This is a literal number, not one from MenuButtonOptions. If it ever equals a
        /// MenuButtonOptions value, the two names become the same command.
        /// </summary>
        EDIT_SDCARD = 4007,
        /// <summary>
        /// WMDLR_EDIT_CPU has the same value as the four ConfigureFAS members further down, so
        /// comparing a command with any one of those five names matches all of them.
        /// </summary>
        WMDLR_EDIT_CPU = MenuButtonOptions.ConfigureFAS,
        WMDLR_EDIT_INPUT = MenuButtonOptions.FASInputs,
        WMDLR_EDIT_SRAM = MenuButtonOptions.FASMemoryBackup,
        WMDLR_EDIT_COMM_PORT = MenuButtonOptions.FASCommunicationPorts,
        WMDLR_EDIT_KEYMAP = MenuButtonOptions.FASKeyMatrix,
        WMDLR_EDIT_PRG_PROTECTION = MenuButtonOptions.FASProtection,
        WMDLR_EDIT_START_STOP = MenuButtonOptions.FASRunStopControl,
        WMDLR_EDIT_SYSTEM_CONFIG = MenuButtonOptions.FASCartridgesAndModules,
        SET_DEVICE_SETTINGS = MenuButtonOptions.FASDeviceSettings,
        WMDLR_EDIT_ETHERNET = MenuButtonOptions.FASNetworkSettings,
        WMDLR_EDIT_SMTP = MenuButtonOptions.FASEmailSettings,
        WMDLR_EDIT_WEBCLIENT = MenuButtonOptions.FASManagement,
        WMDLR_EDIT_SCADA = MenuButtonOptions.FASWebServer,
        WMDLR_EDIT_WEBSERVER = MenuButtonOptions.FASConnections,
        WMDLR_EDIT_CALENDAR_CLOCK = MenuButtonOptions.FASCalendarClock,
        WMDLR_EDIT_LCD_SETTING = MenuButtonOptions.FASLCDSettings,
        /// <summary>
        /// These four members are aliases of WMDLR_EDIT_CPU, so each of them opens the dialog on
        /// its first page, not on a page of its own.
        /// </summary>
        WMDLR_EDIT_NETFACE = MenuButtonOptions.ConfigureFAS,
        WMDLR_EDIT_ETHERNET_PORT1 = MenuButtonOptions.ConfigureFAS,
        WMDLR_EDIT_ETHERNET_PORT2 = MenuButtonOptions.ConfigureFAS,
        WMDLR_EDIT_ACCESS_CONTROL = MenuButtonOptions.ConfigureFAS,
        WMDLR_EDIT_EXTENDED_DATA_REGISTER = MenuButtonOptions.ConfigureExDataRegisterSettings,
        /// <summary>
        /// This has the same number as FileNewMenuID.MenuID_PLC_DWONLOAD, so the key command and
        /// the menu command run the same download.
        /// </summary>
        ONLINE_DOWNLOAD_PRG = MenuButtonOptions.OnlineDownloadProgram,
        ONLINE_CONVERT_DOWNLOAD_MONITOR = MenuButtonOptions.OnlineConvertDownloadMonitor,
        WMDLR_ONLINE_UPLOAD = MenuButtonOptions.OnlineUploadProgram,
        WMDLR_MENU_MEMORY_CARTRIDGE_UPLOAD = MenuButtonOptions.MemoryCartridgeUpload,
        WMDLR_ONLINE_START = MenuButtonOptions.OnlineStartPLC,
        WMDLR_ONLINE_STOP = MenuButtonOptions.OnlineStopPLC,
        WMDLR_ONLINE_CLEAR_ERR = MenuButtonOptions.OnlineClearError,
        WMDLR_ONLINE_CLEAR_DATA = MenuButtonOptions.OnlineClearAllData,
        WMDLR_GET_STATUS = MenuButtonOptions.OnlinePLCStatus,
        /// <summary>
        /// These two literal numbers continue the 5036 and 5037 of MonitorMenuCommands. A new
        /// command in this range needs a number that neither enum uses yet.
        /// </summary>
        WMDLR_EDIT_UPRG_EXE_ERR_HIST = 5038,
        WMDLR_ONLINE_INITIALIZE_SYSTEM = 5039,
    }

    /// <summary>File ribbon commands of the main form (numbers as in MenuButtonOptions).</summary>
    public enum FileMenuCommands
    {
        REMOTE_IO_SLAVE = MenuButtonOptions.RemoteIOSlaveConfiguration,
        DATA_FILE_MANAGER = MenuButtonOptions.DataFileManager,
    }

    /// <summary>Monitor ribbon commands; the communication and pulse monitors take the numbers MainController's switch handles.</summary>
    public enum MonitorMenuCommands
    {
        /// <summary>
        /// This has the same number as FileNewMenuID.MenuID_PLC_START_STOP_MONITORING, so the key
        /// and the ribbon button start the same command.
        /// </summary>
        START_MONITOR = MenuButtonOptions.OnlineMonitor,
        START_BATCH_MONITOR = MenuButtonOptions.OnlineBatchMonitor,
        PID_MONITOR = MenuButtonOptions.OnlinePIDMonitor,
        /// <summary>
        /// These are literal numbers, like those at the end of Commands, and are not taken from
        /// MenuButtonOptions.
        /// </summary>
        COMMUNICATION_MONITOR = 5036,
        PULSE_MONITOR = 5037,
    }

    /// <summary>
    /// START_SIMULATION has the same number as WindLDRMenu_Commands.CMD_SIMULATED, so both names
    /// start the same simulation command.
    /// </summary>
    public enum SimulateMenuCommands
    {
        START_SIMULATION = MenuButtonOptions.OnlineSimulation,
    }

    public enum MasterConfigurationMenuCommands
    {
        ASI_MASTER_CONFIGURATION = MenuButtonOptions.ConfigureASInterfaceMaster,
        ASI_SLAVE_MONITOR = MenuButtonOptions.OnlineMonitorASInterfaceSlaves,
    }

    /// <summary>
    /// ONLINE_EDIT has the same number as FileNewMenuID.MenuID_PLC_ONLINE_EDIT. TEST, CONFIRM and
    /// CANCEL are three separate commands, each with its own MenuButtonOptions number.
    /// </summary>
    public enum CommunicationMenuCommands
    {
        SETUP = MenuButtonOptions.ConfigureCommunicationSettings,
        ONLINE_EDIT = MenuButtonOptions.OnlineEdit,
        GOTO_RUNTIME_PROGRAM = MenuButtonOptions.OnlineRunTimeProgramDownload,
        TEST = MenuButtonOptions.OnlineDownloadTestProgram,
        CONFIRM = MenuButtonOptions.OnlineConfirmTestProgram,
        CANCEL = MenuButtonOptions.OnlineCancelTestProgram,
    }

    public enum HelpMenuCommands
    {
        WINDLDR_HELP = MenuButtonOptions.HelpWindLDR,
    }

    public enum ViewMenuCommands
    {
        ZOOM = MenuButtonOptions.ViewZoom,
    }

    /// <summary>Command the association simulation starts the simulation with.</summary>
    public enum WindLDRMenu_Commands
    {
        CMD_SIMULATED = MenuButtonOptions.OnlineSimulation,
    }

    /// <summary>
    /// Commands of the main form's keys. MainController handles no overwrite command, so
    /// MenuID_EDIT_OVERWRITE takes the free number 2031 of the edit block and does nothing.
    /// </summary>
    public enum FileNewMenuID
    {
        MenuID_PLC_DWONLOAD = MenuButtonOptions.OnlineDownloadProgram,
        MenuID_PLC_ONLINE_EDIT = MenuButtonOptions.OnlineEdit,
        MenuID_PLC_START_STOP_MONITORING = MenuButtonOptions.OnlineMonitor,
        MenuID_EDIT_OVERWRITE = 2031,
    }

    public enum FileMenuID
    {
        MenuID_EDIT_UNDO = MenuButtonOptions.EditUndo,
        MenuID_EDIT_REDO = MenuButtonOptions.EditRedo,
    }

    /// <summary>Commands of the application menu's strip buttons.</summary>
    public enum RibbonControlConstants
    {
        FILE_MENU_REVISION_HISTORY_STRIP_BUTTON = MenuButtonOptions.HelpWindLDRNewFeatures,
        /// <summary>
        /// This is a literal number, unlike the strip button above it, so it must stay clear of
        /// every MenuButtonOptions value used as another command.
        /// </summary>
        FILE_MENU_PROPERTY_STRIP_BUTTON = 9037,
    }
}
