/*
 * Integer command ids for menu and toolbar buttons, grouped by menu in the comments. The numbers
 * roughly follow a block per area: 2000s file and edit, 3000s cross reference, 4000s configure,
 * 5000s online, 6000s FAS, 7000s custom monitors, 9000s help and 10000s later additions. Several
 * entries sit outside their menu's block. Every value in the class is distinct, so a handler can
 * dispatch on the number alone. Check the whole class before choosing a number for a new button.
 */
namespace WindLDR.Globals.Constants
{
    public class MenuButtonOptions
    {
        //File Menu Buttons
        public const int FileNew = 2000;
        /// <summary>
        /// The file entries run from 2000 to 2004, and export jumps to 2050, past the edit block.
        /// </summary>
        public const int FileOpen = 2001;
        public const int FileSave = 2002;
        public const int FilePrint = 2003;
        public const int FilePrintPreview = 2004;
        public const int FileExportCrossReference = 2050;
        //WNV command alias: DE
        public const int DataFileManager = 10015;

        //Edit Menu Buttons
        public const int EditInsertLadderLine = 2005;
        /// <summary>
        /// Edit commands fill 2005 to 2018 and resume at 2024; 2019 to 2023 and 2031 are unused.
        /// </summary>
        public const int EditInsertLadderColumn = 2006;
        public const int EditInsertRung = 2007;
        public const int EditAppendLadderLine = 2008;
        public const int EditAppendLadderColumn = 2009;
        public const int EditAppendRung = 2010;
        public const int EditDeleteSelection = 2011;
        public const int EditDeleteLadderLine = 2012;
        public const int EditDeleteLadderColumn = 2013;
        public const int EditDeleteRung = 2014;
        public const int EditShowTagEditor = 2015;
        public const int EditSelectRung = 2016;
        public const int EditSelectAll = 2017;
        public const int EditSwitchCoil = 2018;
        public const int EditCoil = 2024;
        public const int EditFindString = 2025;
        public const int EditFindInstruction = 2026;
        public const int EditReplace = 2027;
        public const int EditInvert = 2028;
        public const int EditUndo = 2029;
        public const int EditRedo = 2030;
        public const int EditRungLineJump = 2032;
        /// <summary>
        /// The memory cartridge upload and the operand increment and decrement ids (2033 to 2035)
        /// sit in the edit block.
        /// </summary>
        public const int MemoryCartridgeUpload = 2033;
        public const int IncrementOperand = 2034;
        public const int DecrementOperand = 2035;
        /// <summary>
        /// Cross reference has two ids, one for the menu and one for the context menu, so code that
        /// handles one does not receive the other.
        /// </summary>
        public const int CrossReference = 3009;
        public const int CrossReferenceOnContextMenu = 3010;
        /// <summary>
        /// Cut, copy and paste take 9006 to 9008, inside the help range, and incremental paste uses
        /// 9025 and 9026. They belong to the edit group in spite of their numbers.
        /// </summary>
        public const int EditCut = 9006;
        public const int EditCopy = 9007;
        public const int EditPaste = 9008;
        /// <summary>
        /// Alignment and spacing commands take 10017 to 10024, the top of the 10000s block.
        /// </summary>
        public const int AllignLeft = 10017;
        public const int AllignRight = 10018;
        public const int AllignTop = 10019;
        public const int AllignBottom = 10020;
        public const int AllignCenter = 10021;
        public const int AllignMiddle = 10022;
        public const int VerticalSpacing = 10023;
        public const int HorizontalSpacing = 10024;

        //WNV command alias : DE
        public const int WindowCapture = 7007;


        //WindLDR Settings menu
        public const int WindLDROptions = 9024;

        //Configure Menu Buttons
        public const int ConfigurePLCSelection = 4001;
        /// <summary>
        /// Configure ids are 4001, 4003 and 4006; the numbers between them are free.
        /// </summary>
        public const int ConfigureCommunicationSettings = 4003;
        public const int ConfigureLadderPreferrences = 4006;

        //WNV command alias : DE
        public const int ConfigureMonitorNotationSettings = 10001;
        /// <summary>
        /// Font continues the 10000s after 10001. The FAS entries below use 6002 to 6021 and leave
        /// 6001 free.
        /// </summary>
        public const int ConfigureFont = 10002;
        public const int ConfigureFAS = 6002;
        public const int ConfigureCommentDownload = 6003;
        public const int ConfigureASInterfaceMaster = 6004;
        public const int ConfigureExDataRegisterSettings = 6005;
        public const int FASInputs = 6006;
        public const int FASMemoryBackup = 6007;
        public const int FASCommunicationPorts = 6008;
        public const int FASKeyMatrix = 6009;
        public const int FASProtection = 6010;
        public const int FASSelfDiagnostic = 6011;
        public const int FASRunStopControl = 6012;
        public const int FASCartridgesAndModules = 6013;
        public const int FASDeviceSettings = 6014;
        public const int FASNetworkSettings = 6015;
        public const int FASEmailSettings = 6016;
        public const int FASManagement = 6017;
        public const int FASWebServer = 6018;
        public const int FASConnections = 6019;
        public const int FASCalendarClock = 6020;
        public const int FASLCDSettings = 6021;

        
        // View Menu Buttons
        //WNV command alias: DE
        public const int ViewZoom = 10003;

        //Plc Menu Buttons
        public const int OnlineMonitor = 5000;
        /// <summary>
        /// Online commands run without a gap from 5000 to 5035.
        /// </summary>
        public const int OnlineLinkMap = 5001;
        public const int OnlineStartPLC = 5002;
        public const int OnlineStopPLC = 5003;
        public const int OnlineClearError = 5004;
        public const int OnlineClearAllData = 5005;
        public const int OnlineCommunicationErrors = 5006;
        public const int OnlineUploadProgram = 5007;
        public const int OnlineVerifyProgram = 5008;
        public const int OnlineDownloadProgram = 5009;
        public const int OnlineConvertDownloadMonitor = 5010;
        public const int OnlineSimulation = 5011;
        public const int OnlineEdit = 5012;
        public const int SystemProgramDownload = 5013;
        public const int OnlinePLCStatus = 5014;
        public const int OnlineNewCustomMonitorDialog = 5015;
        public const int OnlineDirectMonitor = 5016;
        public const int OnlinePointWrite = 5017;
        public const int OnlineDirectSetReset = 5018;
        public const int OnlineBatchMonitor = 5019;
        public const int PowerFailure = 5020;
        public const int PowerOn = 5021;
        public const int OnlineMonitorASInterfaceSlaves = 5022;
        public const int OnlineModemDialUp = 5023;
        public const int OnlineModemShutdown = 5024;
        public const int OnlineRunTimeProgramDownload = 5025;
        public const int OnlineDownloadTestProgram = 5026;
        public const int OnlineConfirmTestProgram = 5027;
        public const int OnlineCancelTestProgram = 5028;
        //WNV command alias : DE
        public const int ForceIO = 5029;
        public const int InitializeDataLink = 5030;
        public const int SimulationSettings = 5031;
        //Diaglog Name
        public const int SerialPortMonitor = 5032;
        public const int DeviceData = 5033;
        public const int DeviceDataEdit = 5034;
        public const int OnlinePIDMonitor = 5035;

        //Tools Menu Buttons
        public const int CustomMonitorDelete = 7001;
        /// <summary>
        /// Custom monitor commands use 7001 to 7006, and WindowCapture in the edit group takes
        /// 7007.
        /// </summary>
        public const int CustomMonitorDeleteAll = 7002;
        public const int CustomMonitorRename = 7003;
        public const int CustomMonitorExport = 7004;
        public const int CustomMonitorExportAll = 7005;
        public const int CustomMonitorImport = 7006;

        /// <summary>
        /// This group uses 10004 to 10014, listed out of numeric order.
        /// </summary>
        public const int EmailAddressBook = 10009;
        public const int EmailEditor = 10010;
        public const int RemoteHostList = 10008;
        public const int RemoteIOSlaveConfiguration = 10013;
        public const int ExpansionModuleConfiguration = 10011;
        public const int ScriptManager = 10012;
        public const int TextManager = 10014;
        public const int ImportSubroutine = 10007;
        public const int DeleteAllSubroutines = 10006;
        public const int NewSubroutine = 10005;
        /// <summary>
        /// TagEditor (10004) and EditShowTagEditor (2015) are separate ids, so a handler that
        /// compares against one will not match the other.
        /// </summary>
        public const int TagEditor = 10004;

        // FBD Preferences
        public const int FBDPreferences = 10016;

        //Help Menu Buttons
        public const int HelpWindLDR = 9001;
        /// <summary>
        /// Help ids are not in listing order. The per-PLC topics take 9003 to 9005 and 9027 to
        /// 9031, and the function-block overview is 9032.
        /// </summary>
        public const int HelpShortcuts = 9002;
        public const int HelpPLCTypeOpenNet = 9003;
        public const int HelpPLCTypeFT1A = 9028;
        public const int HelpPLCTypeFT1ALad = 9029;
        public const int HelpPLCTypeFT1ATouch = 9030;
        public const int HelpPLCTypeFC5AWeb = 9027;
        public const int HelpPLCTypeFC5A = 9004;
        public const int HelpPLCTypeFC4A = 9005;
        public const int HelpPLCTypeFT1AFbd = 9031;
        public const int HelpFunctionBlocksOverview = 9032;
        public const int HelpWindLDRNewFeatures = 9009;
        public const int HelpUpgradedNewFunctionsList = 9010;
        public const int HelpOperandAllocationNumbers = 9011;
        public const int HelpSpecialInternalRelays = 9012;
        public const int HelpSpecialDataRegisters = 9013;
        public const int HelpDataLinkCommunicationOperands = 9014;
        public const int HelpAnalogModuleOperands = 9015;
        public const int HelpASInterfaceOperands = 9016;
        public const int HelpFunctionAreaSettings = 9017;
        public const int HelpBasicInstructionsOverview = 9018;
        public const int HelpAdvancedInstructionsOverview = 9019;
        public const int HelpMacroInstructionsOverview = 9020;
        public const int HelpWindLDRUpdateWebsite = 9021;
        public const int HelpTALVINIASmartWebsite = 9022;
        public const int HelpTALVINIACorporationWebsite = 9023;
        /// <summary>
        /// 9024 is WindLDROptions and these two follow it, so 9024 to 9026 inside the help range
        /// are not help topics.
        /// </summary>
        public const int EditIncrementalPaste = 9025;
        public const int EditIncrementalCopyPaste = 9026;
    }
}
