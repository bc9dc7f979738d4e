using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using DevComponents.DotNetBar;

using FASFunctions = WindLDR.DataClasses.PLCs.FunctionAreaSettings.FASFunctions;

using CommonClasses;

using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.MonitorSimulationManager;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using FBDPropertySheetManager;
using ScreenEntityManager;
using WindLDR;
using CoreTweet;

namespace WINDLDR
{
    /// <summary>
    /// Class Name        :   MainController
    /// Descrition        :   Class that handles functions that are common for both WindLDR and WindLDR Lite.
    /// </summary>
    public abstract partial class MainController
    {
        #region Variables
        internal static PrintManagement printManagement;
        private bool isPLCChangedFromSamePLCType;

        private static Search previousSearchParameterForFindString;
        private static Search previousSearchParameterForFindInstruction;

        /*Commands that are issued when WindLDR Wind Switch are given commands are handled in this class.
         *And at the same time commands that are issued in WindLDR Wind switch are 
         *routed to MainForm's method to find out which form to redirect*/
        public static MainForm mainForm;

        private const string WindowCatpureCursor = "WindowCapture.cur";

        //Contain WindLDR's commands handling class
        internal CommandHandler commandHandler;

        //It is needed to support Upload/Download/Online Monitor functionalities
        public static IMonitorSimulationManager monitorSimulationManager;

        private string customName;

        private bool closeOnlineEdit;

        //Flag to indicate program is uploaded into WindLDR Wind Switch
        protected bool isProgramUploaded;

        //Flag to check code file is uploaded or not.
        protected bool isUploadedCodeFile;

        //Flag to check PLC Data "Customize" tab is used or not
        private bool windLDROptionsCustomizeTab;

        protected ProjectState currentFileState;

        /// <summary>
        /// CSV tag and comment entries, keyed by their info record.
        /// </summary>
        private Dictionary<Globals.CSVTagCommentInfo, string> csvList = new Dictionary<Globals.CSVTagCommentInfo, string>();

        //Common Resource Manager
        protected XMLResourceManager xmlResourceManager;

        // variables to store the backup file name
        private string backupFileName = String.Empty;

        private System.Windows.Forms.Timer backupTimer = new System.Windows.Forms.Timer();

        protected string backupPathForWCF = String.Empty;

        private bool isFileOpeningLockedForLaunchingFormNV;
        private bool isProjectOpenInProgressForNV;

        //To identify the settings are retrieved from WindOIN or not
        private bool isOriginatorWCF;
        private bool isOriginatorNV2;

        /// <summary>
        /// Relative temp folder name, ending in the platform separator so that file names can be
        /// appended directly.
        /// </summary>
        protected string strTemp = "temp" + System.IO.Path.DirectorySeparatorChar;

        private bool suppressSymbolUpdateEvents;

        /// <summary>
        /// Delay Time needed for Device Communication Callback to handle response read from PLC.
        /// </summary>
        private int WaitAfterStopSimulation = 1000;
        private int[] tabArrayList;
        private int startProgramIDOfAllProgram;

        private bool forwardSwitch;
        string lastSearchedString = string.Empty;

        /// <summary>
        /// Default project file name.
        /// </summary>
        internal string constProjectFileName = "WindLDRProject.pjw";

        //Flag to identify Read default plc values from winldr.ini
        bool readDefaultPLCFromIni = true;

        private IFunctionAreaSettings newFAS = null;
        private IFunctionAreaSettings prevFAS = null;
        private IPlc newPLC = null;

        FASFunctions fasFunctions = new FASFunctions();

        /// <summary>
        /// The force-status entry sits at index 1 and the value at index 0.
        /// </summary>
        private const int indexOfForceStatus = 1;
        private const int indexOfValue = 0;
        protected FBDPropertySheetManager.FBDPropertySheetHandler objPropertyHandler = null;

        private static MainController instance;
        protected static int nextDocumentNumber = 1;
        protected string applicationName = "WindLDR";
        protected string lastOpenedFileExtension = string.Empty;

        //Open connection and protocol with the PLC (download, monitor, online edit)
        protected static WindLDR.CommonInterfaces.IProtocol protocol;
        protected static WindLDR.CommonInterfaces.IConnection connection;

        internal static System.Windows.Forms.Timer updateScreenTimer;
        protected System.Timers.Timer watchdogTimer = new System.Timers.Timer();
        protected double watchdogTimerInterval = 1000;
        private bool isInitTimerFlag;

        //Find string / find instruction state
        private static List<System.Drawing.Point> listOfFoundStrings = new List<System.Drawing.Point>();
        private static List<System.Drawing.Point> listOfFoundInstrucions = new List<System.Drawing.Point>();
        private static bool isStringFoundAtleastOnce;
        private static bool isInstructionFoundAtleastOnce;
        private static int traverseCountString;
        private static int traverseCountInstructuion;
        private static int searchInstProgramCounts;
        private static string previousSearchDataString = string.Empty;

        private bool isCutCopyPerformed;
        private static bool isSetResetOptionEnabled;
        private bool rungCommentModified;
        private const int retryCountForWebPageEditor = 10;
        private int endianSettingForTouch;
        #endregion/*Variables*/
         
        #region Constructor

        /// <summary>
        /// Function Name   :   MainController
        /// Function Details:   Constructor.
        /// </summary>
        protected MainController()
        {
            //Create a Single Instance of WindLDR's MainForm
            mainForm = MainForm.Instance;

            StoreCsvFilePath();
            //Create Commands Handler for WindLDR MainForm
            commandHandler = new CommandHandler(mainForm.TagManager);
            // Print management is static, so it is created once and shared by every controller
            // instance.
            if (printManagement == null)
            {
                printManagement = PrintManagement.PrintManagementInstance(mainForm);
            }
            
            // The screen-update timer is static and created only once. Unsubscribing before
            // subscribing keeps the Tick handler from being attached twice.
            if (updateScreenTimer == null)
            {
                updateScreenTimer = new System.Windows.Forms.Timer();
                // The timer ticks every 100 ms.
                updateScreenTimer.Interval = 100;
                updateScreenTimer.Tick -= new EventHandler(updateScreenTimer_Tick);
                updateScreenTimer.Tick += new EventHandler(updateScreenTimer_Tick);
            }

            try
            {
                // Resources are loaded before any localized message is shown. The exception is
                // rethrown, so construction fails.
                xmlResourceManager = XMLResourceManager.Default;
            }
            catch (Exception ex)
            {
                // The resource manager is not set when its load throws, so the exception's own
                // message is shown.
                MessageBox.Show(ex.Message);

                throw;
            }
        }

        #endregion /*Constructor*/

        #region Properties

        public static MainController Instance
        {
            get 
            {
                // Lazily created on first access. There is no locking, so first access is expected
                // on the UI thread.
                if (instance == null)
                {
                    instance = GetMainControllerInstance();
                }
                return instance; 
            }
        }

        #endregion/*Properties*/

        #region Methods
        /// <summary>
        /// Shows the cross reference of the operand (the one under the cursor when empty); the
        /// ladder and the FBD controller each show it their own way.
        /// </summary>
        public abstract void ShowCrossReferenceDialog(string operand, bool isShowWindow);

        /// <summary>
        /// Verifies the program (ladder or FBD, each controller its own way).
        /// </summary>
        public abstract void ExecuteVerifyProgram();

        /// <summary>
        /// Brings the panel editor window to the front; only the controller that works with it
        /// (FT2A touch) does so.
        /// </summary>
        public virtual void SetForegroundNV4Window()
        {
        }

        /// <summary>
        /// Opens a document of the Help menu (revision history, read me, ...) from the Help folder
        /// beside the executable, as the URL items open theirs; nothing happens when it is missing.
        /// </summary>
        protected void ShowPDFInHelpMenu(string fileName)
        {
            string filePath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar
                                + "Help" + Path.DirectorySeparatorChar + fileName;
            if (File.Exists(filePath))
            {
                System.Diagnostics.Process.Start(filePath);
            }
        }

        [DllImport("user32.dll")]
        internal static extern int IsIconic(IntPtr hWnd);

        [DllImport("user32.dll")]
        internal static extern bool ShowWindow(IntPtr hWnd, uint nCmdShow);

        [DllImport("user32.dll")]
        internal static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        internal static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint processId);

        [DllImport("user32.dll")]
        internal static extern uint GetWindowThreadProcessId(IntPtr hWnd, out int processId);

        /// <summary>
        /// Detaching the backup timer handler and clearing the static instance and screen timer
        /// lets the next Instance call build a fresh controller, and makes the next constructor
        /// create a new timer.
        /// </summary>
        public void ReInitalizeInstanceValue()
        {
            // This goes through Instance, so if no instance exists yet, one is created here only
            // to detach its handler.
            Instance.backupTimer.Tick -= new EventHandler(backupTimer_Tick);
            instance = null;
            MainController.updateScreenTimer = null;
        }

        /// <summary>
        /// Get the MainController Instance based on the Type (LDR/FBD)
        /// </summary>
        private static MainController GetMainControllerInstance()
        {
            MainController returnObj = null;

            if (GlobalFunctions.ProgramType != FT1AProgramType.FunctionBlockDiagram)
            {
                returnObj = new LDRMainController();
            }
            else
            {
                returnObj = new FBDMainController();
            }

            return returnObj;
        }

        /// <summary>
        /// Function name   :   SetApplicationTitleText
        /// Function descrition:Sets the Application's Title Text where the filename where opened.
        /// Parameters      :   strFilename  - New Filename to be shown as suffix to App title
        /// Return value    :   
        /// </summary>
        public void SetApplicationTitleText(string strFileName)
        {
            string titleText = string.Empty;

            if (mainForm != null)
            {
                // When the file was opened from the exe, the app menu or the command line, the
                // supplied name is used. Otherwise the title comes from the command-line path, and
                // the parameter is ignored.
                if (IsOpenFileFromExeOrAppMenu() || MainForm.Instance.IsLaunchedFromCommandLineArguments)
                {
                    strFileName = Path.GetFileName(strFileName);
                }
                else
                {
                    strFileName = Path.GetFileName(MainForm.FilePathFromCommandLine);
                }
                titleText = strFileName;
                // In WNV4 mode the application name is replaced with a localized title plus the
                // trial suffix before it is used.
                if (WindOINV3.WNVManager.Default.IsWNV4)
                {
                    applicationName = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50") + MainForm.ApplicationTrial;
                }
                // With a file name the title is "name - app". With an empty name it is just the
                // app name.
                if (!strFileName.Equals(string.Empty))
                {
                    titleText += " - " + applicationName.Trim();
                }
                else
                {
                    titleText = applicationName.Trim();
                }
                // The read-only marker is appended only in WNV4 mode.
                if (WindOINV3.WNVManager.Default.IsWNV4 && WindOINV3.WNVManager.Default.IsFileReadOnly)
                {
                    titleText += "(Read Only)";
                }
                mainForm.Text = titleText;
            }
        }

        #region Common Event Method
        /// <summary>
        /// Show Force IO data
        /// </summary>
        private void ShowForceIODialog()
        {
            //If Monitor Simulation Manager is available, only invoke the Command handling function of MainForm 

            if (monitorSimulationManager != null)
            {
                // The cross-reference callback lets the force-I/O dialog jump to cross-reference
                // data.
                commandHandler.ShowForceIODialog(mainForm,monitorSimulationManager,new WindLDR.CommonInterfaces.DialogManager.DelShowCrossReferenceThruForceIO(SetCrossRefDataForForceIO));
            }
        }

        /// <summary>
        /// Show Communication setting(PLC COM Port)
        /// </summary>
        private void ShowSimulationSettingsDialog()
        {
            //If Monitor Simulation Manager is available, only invoke the Command handling function of MainForm 
            if (monitorSimulationManager != null)
            {
                // The PLC's COM port count is passed as the group ID for the simulation settings
                // dialog.
                int groupID = WindLDR.DataClasses.PLCs.PLC.GetPlcComPortCount(GlobalFunctions.PLCType);

                commandHandler.ShowSimulationSettingsDialog(groupID, monitorSimulationManager);
                ((WindLDR.MonitorSimulationManager.MonitorSimulationMgr)monitorSimulationManager).LoadSimulationSettings();


            }

        }

        /// <summary>
        /// Show Serial port message monitoring
        /// </summary>
        private void ShowSerialPortMonitorDialog()
        {
            //If Monitor Simulation Manager is available, only invoke the Command handling function of MainForm 
            if (monitorSimulationManager != null)
            {
                commandHandler.ShowSerialPortMonitorDialog(mainForm, monitorSimulationManager);
            }
        }

        #region Event Method
        /// <summary>
        /// Show OperandDataListDlg to manage operand data.
        /// </summary>
        public virtual void ShowOperandDataListDialog()
        {
        }

        /// <summary>
        /// Show OperandDataEditDlg to edit operand data.
        /// </summary>
        /// <param name="index">Set index of operand data to edit</param>
        /// <param name="fromDownload">Set flag to indicate launching OperandDataEditDlg from CommDlg</param>
        public void ShowOperandDataEditDialog(int index, bool fromDownload)
        {
            // An FBD program edits the main circuit diagram; otherwise the main ladder program is
            // used.
            CommonInterfaces.IProgramEditor currProgram = null;
            if (!GlobalFunctions.IsFBDProgram())
            {
                currProgram = mainForm.ScreenManager.GetMainProgram();
            }
            else
            {
                currProgram = mainForm.FBDScreenManager.GetMainCircuitDaigram();
            }
            // The backup list is read before the dialog opens and is not used afterwards in this
            // method.
            List<WindLDR.CommonInterfaces.IOperandDataBackup> lstOperandDataBackup = currProgram.LstOperandDataBackup;

            // -1 requests the symbol table that is not tied to one page.
            ISymbolTable currSymbolTable = mainForm.TagManager.GetSymbolTable(-1);

            commandHandler.ShowOperandDataEditDialog(index, currProgram, fromDownload, currSymbolTable);

            //enable save button
            mainForm.ScreenManager.SetModifiedFlag(-1, true);
        }
        #endregion/*Event Method*/


        #endregion /*Common Event Method*/

        /// <summary>
        /// To Get Program Editor Screen
        /// </summary>
        /// <returns></returns>
        public static CommonInterfaces.IProgramEditor GetProgramEditor()
        {
            CommonInterfaces.IProgramEditor currProgram = null;
            //Get current active document
            if (GlobalFunctions.IsFBDProgram())
            {
                currProgram = mainForm.FBDScreenManager.GetMainCircuitDaigram();
            }
            else
            {
                currProgram = mainForm.ScreenManager.GetMainProgram();
            }
            return currProgram;
        }

        /// <summary>
        /// Find the document based on the tab title.
        /// </summary>
        /// <param name="tabText"></param>
        /// <returns></returns>
        public LadderEditorPage FindDocument(string tabText)
        {
            return mainForm.FindDocument(tabText);
        }

        /// <summary>
        /// Create a new symboltable with the supplied ID
        /// </summary>
        /// <param name="symbolTableID"></param>
        /// <returns></returns>
        protected internal ISymbolTable CreateSymbolTable(int symbolTableID)
        {
            //Create a symbol table
            ISymbolTable symbolTableToReturn = new WindLDR.TagManager.SymbolTable(symbolTableID);
            // Each new table is wired to all four handlers so that additions, updates,
            // replacements and unallocated-tag deletions reach the tag database and the modified
            // flag.
            symbolTableToReturn.SymbolDataAdded += new EventHandler<WindLDR.CommonInterfaces.TagManager.SymbolEventArgs>(this.SymbolTable_SymbolDataAdded);
            symbolTableToReturn.SymbolDataUpdated += new EventHandler<WindLDR.CommonInterfaces.TagManager.PropertyChangedEventArgs>(this.SymbolTable_symbolDataUpdated);
            symbolTableToReturn.SymbolDataReplaced += new EventHandler<WindLDR.CommonInterfaces.TagManager.SymbolReplaceEventArgs>(this.SymbolTable_SymbolDataReplaced);
            symbolTableToReturn.UnallocatedTagDeleted += new EventHandler<WindLDR.CommonInterfaces.TagManager.SymbolEventArgs>(symbolTable_UnallocatedTagDeleted);
            return symbolTableToReturn;
        }

        /// <summary>
        /// Suppression of Symbol Update Event
        /// </summary>
        /// <param name="suppress">Suppress or not</param>
        protected void SuppressSymbolUpdateEvents(Boolean suppress)
        {
            // While this is true, the added and updated handlers return at once. A caller that
            // sets it must reset it, or later edits will never reach the tag database.
            this.suppressSymbolUpdateEvents = suppress;
        }

        /// <summary>
        /// Runs only for SYMBOL_VALUE deletions, and only when the program for page -1 exists.
        /// </summary>
        private void symbolTable_UnallocatedTagDeleted(object sender, WindLDR.CommonInterfaces.TagManager.SymbolEventArgs e)
        {
            if (e.ChangedSymbol.GetSymbolType() == EnumOperandFieldType.SYMBOL_VALUE)
            {
                IProgram prg = mainForm.ScreenManager.GetProgram(-1);
                if (prg != null)
                {
                    foreach (IRung rg in prg.AllRungs)
                    {
                        foreach (WindLDR.CommonInterfaces.RungManagement.IRungElement re in rg.RungElementList)
                        {
                            // Rung elements whose coil type is one of these six codes are skipped,
                            // so their operands keep an allocation number even when it matches the
                            // deleted tag.
                            if (re.GetCoilType() != 1036 && re.GetCoilType() != 1037 && re.GetCoilType() != 1035 && re.GetCoilType() != 1016 && re.GetCoilType() != 1018 && re.GetCoilType() != 1017)
                            {
                                foreach (OperandStruct os in re.GetOperandList())
                                {
                                    // Only operands whose allocation number starts with "U",
                                    // equals the deleted symbol's number and are not themselves
                                    // unallocated-tag operands are cleared. The Length check keeps
                                    // Substring from throwing on an empty allocation number.
                                    if (os.AllocationNumber.Length > 0 && os.AllocationNumber.Substring(0, 1).Equals("U") && os.AllocationNumber == e.ChangedSymbol.GetAllocationNumber() && os.EnumOperandFieldType != EnumOperandFieldType.UNALLOCATEDTAG_VALUE)
                                    {
                                        // Clearing the number in place detaches the operand from
                                        // the deleted tag without removing the operand from the
                                        // rung.
                                        os.AllocationNumber = string.Empty;
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }

        protected virtual void SymbolTable_SymbolDataReplaced(object sender, WindLDR.CommonInterfaces.TagManager.SymbolReplaceEventArgs e)
        {
            // The cast assumes the active document is a LadderEditorPage or null; any other
            // document type would throw here.
            LadderEditorPage pg = (LadderEditorPage)mainForm.GetActiveDocument();
            // -1 is passed when no document is active, so the reference update is not tied to a
            // particular page.
            int pgid = pg == null ? -1 : pg.DiagramID;
            mainForm.ScreenManager.UpdateSymbolReferences(pgid, e.OldSymbolID, e.NewSymbolID);
            // Under WLROin a replacement marks the project modified only in the originator-project
            // state. Under every other invoker it always does.
            if (mainForm.Invoker == TALVINIAApplications.WLROin && Instance.CurrentFileState == ProjectState.OriginatorProject)
            {
                SetModifiedFlag(pgid, true);
            }
            else if (mainForm.Invoker != TALVINIAApplications.WLROin)
            {
                SetModifiedFlag(pgid, true);
            }
           
            if (pg != null)
            {
                pg.Invalidate();
            }
        }

        private void SymbolTable_symbolDataUpdated(object sender, WindLDR.CommonInterfaces.TagManager.PropertyChangedEventArgs e)
        {
            //Suppress SymbolUpdateEvent when Program Address is loading.
            if (this.suppressSymbolUpdateEvents)
                return;

            if (e.ChangedSymbol == null)
                return;

            CommonInterfaces.IProgramEditor currprg = null;

            if (GlobalFunctions.IsFBDProgram())
            {
                currprg = mainForm.FBDScreenManager.GetMainCircuitDaigram();
            }
            else
            {
                currprg = mainForm.ScreenManager.GetMainProgram();
            }
            
            if (currprg != null)
            {
                if (mainForm.Invoker == TALVINIAApplications.WindEd)
                {

                    // A tag-database update is sent only for SYMBOL_VALUE symbols. Under this
                    // invoker the originator is set to "WLR" only when the settings did not come
                    // over WCF, so a WCF-sourced originator is kept.
                    TCE.ICore.Data.Device device = PopulateDevice(e);

                    if (device != null && e.ChangedSymbol.GetSymbolType() == EnumOperandFieldType.SYMBOL_VALUE)
                    {
                        device.ProgramFileName = Path.GetFileNameWithoutExtension(currprg.FileName);
                        device.TagFileName = Path.GetFileNameWithoutExtension(currprg.FileName) + ".tag";
                        // When isOriginatorWCF is true, Originator keeps whatever value the device
                        // already has.
                        if (!isOriginatorWCF)
                            device.Originator = "WLR";
                        TCE.TCEManager.Instance.UpdateDevice(device);
                    }
                }
                else
                {
                    // Under any other invoker the originator is always "WLR".
                    TCE.ICore.Data.Device device = PopulateDevice(e);

                    if (device != null && e.ChangedSymbol.GetSymbolType() == EnumOperandFieldType.SYMBOL_VALUE)
                    {
                        device.Originator = "WLR";
                        device.ProgramFileName = Path.GetFileNameWithoutExtension(currprg.FileName);
                        device.TagFileName = Path.GetFileNameWithoutExtension(currprg.FileName) + ".tag";
                        TCE.TCEManager.Instance.UpdateDevice(device);                      
                    }
                }

                //As we are not calling SymbolTable_SymbolDataAdded or Replaced from C# layer,Redraw so that the correct Symbol and coment are loaded In Drawing editor 
            
                LDRDocument ldrDocument = mainForm.GetActiveDocument();
                              
                if (ldrDocument != null)
                {
                    ldrDocument.Invalidate();
                }
                // Under the WLROin invoker the project is marked modified only when it is the
                // originator project. Other invokers mark the current LDR program, and the
                // remaining cases, including FBD, mark -1.
                if (mainForm.Invoker == TALVINIAApplications.WLROin && Instance.CurrentFileState == ProjectState.OriginatorProject)
                {
                    SetModifiedFlag(currprg.ID, true);
                }               
                else if (mainForm.Invoker != TALVINIAApplications.WLROin && !GlobalFunctions.IsFBDProgram())
                {
                    SetModifiedFlag(currprg.ID, true);
                }
                else
                {
                    //FBD
                    //-1 for FBD
                    SetModifiedFlag(-1, true);
                }
                
                // The property sheet is refreshed last, after the redraw and the modified flag, so
                // it shows the updated symbol data.
                ShowPropertySheetForSelectedInstruction();
            }
        }

        /// <summary>
        /// Builds the tag-database device from a changed symbol, or returns null on any failure.
        /// </summary>
        private static TCE.ICore.Data.Device PopulateDevice(WindLDR.CommonInterfaces.TagManager.SymbolEventArgs e)
        {
            try
            {

                TCE.ICore.Data.Device device = new TCE.ICore.Data.Device();
                device.AllocationNo = e.ChangedSymbol.GetAllocationNumber();
                device.DeviceType = e.ChangedSymbol.GetSymbolType().ToString();
                bool isUserAllocationTag = GlobalFunctions.IsWindLDRDigit(device.AllocationNo);
                
                // A user allocation tag is sent with device type "2" and no Key, while any other
                // symbol is keyed by its allocation number.
                if (isUserAllocationTag)
                {
                    device.DeviceType = "2";
                }
                else
                {
                    device.Key = device.AllocationNo;
                }

                // The tag name is sent only when it differs from the allocation number. For a
                // non-user tag whose name equals its number, an empty tag is sent instead, so the
                // tag database does not store the number twice.
                if (!e.ChangedSymbol.GetAllocationNumber().Equals(e.ChangedSymbol.GetTagName()))
                {
                    device.Tag = e.ChangedSymbol.GetTagName();
                }
                else if (!isUserAllocationTag)
                {
                    device.Tag = String.Empty;
                }

                //Replace the new line character comming from DrawEditor with the new line charactere that wndold can understand. 
                device.Comment = e.ChangedSymbol.GetComment().Replace("\r\n", "\n");
                
                //Here thedevice is from the TCE.ICore, the values assigned are according to the look of the device in TCE.
                //split the allocation number
                if (device.AllocationNo.StartsWith("U"))
                {
                    // For a "U" allocation the allocation field is sent empty and the leading "U"
                    // is dropped from the key, so "U12" is sent as key "12".
                    device.AllocationNo = string.Empty;
                    if (device.Key.StartsWith("U"))
                        device.Key = device.Key.Substring(1);
                }
                device.Used = e.ChangedSymbol.SymbolReferenceCount;
                return device;
            }
            catch
            {

            }
            return null;
        }

        /// <summary>
        /// Fired when a symbol is added to the symbol table, 
        /// Populate the device object and send the new symbol entry to TCE to update the tag & comment database.     
        /// Also set the modified flags for current program and for the switch.
        /// Inputs:     sender - si=ymboltable that fired the event
        ///             e - Symbol that is added.
        /// Outputs:    None
        /// Returns:    None
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void SymbolTable_SymbolDataAdded(object sender, WindLDR.CommonInterfaces.TagManager.SymbolEventArgs e)
        {
            //Suppress SymbolUpdateEvent when Program Address is loading.
            if (this.suppressSymbolUpdateEvents)
                return;

            if (e.ChangedSymbol == null)
                return;

            CommonInterfaces.IProgramEditor currprg = null;

            if (GlobalFunctions.IsFBDProgram())
            {
                currprg = mainForm.FBDScreenManager.GetMainCircuitDaigram();
            }
            else
            {
                currprg = mainForm.ScreenManager.GetMainProgram();
            }
            
            if (currprg != null)
            {
                if (mainForm.Invoker == TALVINIAApplications.WindEd)
                {

                    TCE.ICore.Data.Device device = PopulateDevice(e);

                    if (device != null && e.ChangedSymbol.GetSymbolType() == EnumOperandFieldType.SYMBOL_VALUE)
                    {
                        device.TagFileName = Path.GetFileNameWithoutExtension(currprg.FileName) + ".tag";
                        device.ProgramFileName = Path.GetFileNameWithoutExtension(currprg.FileName);
                        if (!isOriginatorWCF)
                            device.Originator = "WLR";
                        TCE.TCEManager.Instance.UpdateDevice(device);
                    }
                }
                else if (mainForm.Invoker == TALVINIAApplications.WLROin)
                {
                    TCE.ICore.Data.Device device = PopulateDevice(e);

                    if (device != null && e.ChangedSymbol.GetSymbolType() == EnumOperandFieldType.SYMBOL_VALUE)
                    {
                        device.TagFileName = Path.GetFileNameWithoutExtension(currprg.FileName) + ".tag";
                        device.ProgramFileName = Path.GetFileNameWithoutExtension(currprg.FileName);
                        
                        // When the settings did not come from NV2, device properties are filled in
                        // from the document manager before the originator is forced to "WLR". With
                        // NV2 as originator, the device is sent unchanged.
                        if (!isOriginatorNV2)
                        {
                            TCE.TCEManager.Instance.DocMgr.setDeviceProp(device);
                            device.Originator = "WLR";
                        }
                        TCE.TCEManager.Instance.UpdateDevice(device);
                    }
                }
                else
                {
                    TCE.ICore.Data.Device device = PopulateDevice(e);

                    if (device != null && e.ChangedSymbol.GetSymbolType() == EnumOperandFieldType.SYMBOL_VALUE)
                    {
                        device.Originator = "WLR";
                        device.ProgramFileName = Path.GetFileNameWithoutExtension(currprg.FileName);
                        device.TagFileName = Path.GetFileNameWithoutExtension(currprg.FileName) + ".tag";                       
                        TCE.TCEManager.Instance.UpdateDevice(device);                      
                    }
                }

                //As we are not calling SymbolTable_SymbolDataAdded or Replaced from C# layer,Redraw so that the correct Symbol and coment are loaded
                if (e.SourceApplication == TALVINIAApplications.WindEd)
                {
                    LDRDocument ldrDocument = mainForm.GetActiveDocument();
                    if (ldrDocument != null)
                    {
                        ldrDocument.Invalidate();
                    }
                }
                // The same modified-flag rule applies as for updates: under WLROin only the
                // originator project is marked, and FBD uses -1.
                if (mainForm.Invoker == TALVINIAApplications.WLROin && Instance.CurrentFileState == ProjectState.OriginatorProject)
                {
                    SetModifiedFlag(currprg.ID, true);
                }               
                else if (mainForm.Invoker != TALVINIAApplications.WLROin && !GlobalFunctions.IsFBDProgram())
                {
                    SetModifiedFlag(currprg.ID, true);
                }
                else
                {
                    //FBD
                    //-1 for FBD
                    SetModifiedFlag(-1, true);
                }
            }
        }

        /// <summary>
        /// Call all opened child forms to close itself
        /// </summary>
        /// <returns></returns>
        private bool CloseAllProjects()
        {
            foreach (Form childForm in mainForm.MdiChildren)
            {
                childForm.Close();
            }

            // A child form can refuse to close. If any document is still active, false reports
            // that not all projects were closed.
            if (mainForm.GetActiveDocument() != null)
                return false;
            return true;
        }
        /// <summary>
        /// Perform command specific actions like build composites,correlations,
        /// send data to rung, send comm data to CommandHandler.
        /// for a specific command.
        /// </summary>
        /// <param name="l_iCursorID">cursor to command</param>
        /// <param name="a_SymbolRefSource">Symbol dialog ref source</param>
        /// <param name="a_iDataType"> datatype</param>
        public void ExcuteCommand(ref int l_iCursorID, ref List<OperandStruct> a_SymbolRefSource, ref EnumDataTypes a_iDataType, WindLDR.CommonInterfaces.RungManagement.IProgram currentProgram, params int[] settingTab)
        {
            // -1 is passed as the fixed second argument in every ExcuteCommand overload.
            commandHandler.ExecuteCommand(ref l_iCursorID, -1, ref a_SymbolRefSource, ref a_iDataType, currentProgram, settingTab);
        }

        /// <summary>
        /// Perform command specific actions like build composites,correlations,
        /// send data to rung, send comm data to CommandHandler to Fill the values in the dialog based on parameters received from Rung
        /// load right tab dialog for a specific command.
        /// </summary>
        /// <param name="l_iCursorID">cursor to command</param>
        /// <param name="a_SymbolRefSource">Symbol dialog ref source</param>
        /// <param name="a_iDataType"> datatype</param>
        /// <param name="communicationData"></param>
        /// <param name="settingTab"></param>
        public void ExcuteCommand(ref int l_iCursorID, ref List<OperandStruct> a_SymbolRefSource, ref EnumDataTypes a_iDataType, ref string[] communicationData, CommonInterfaces.IProgramEditor currentProgram, params int[] settingTab)
        {
            // communicationData is passed by reference so the handler can fill dialog values from
            // rung parameters and return them.
            commandHandler.ExecuteCommand(ref l_iCursorID, -1, ref a_SymbolRefSource, ref a_iDataType, ref communicationData, currentProgram, settingTab);
        }

        /// <summary>
        /// Perform command specific actions like build composites,correlations,
        /// send data to rung to update properties, send comm data to CommandHandler 
        /// to fill the data into controls.
        /// for a specific command.
        /// </summary>
        /// <param name="cursorID">cursor to command</param>
        /// <param name="symbolRefSource">Symbol dialog ref source</param>
        /// <param name="rungElementConfigurationData">Configuration data for a RE</param>
        /// <param name="selectedTabIndex">Selected Tab Index</param>
        public void ExcuteCommand(ref int cursorID, ref List<OperandStruct> symbolRefSource, ref CommonInterfaces.IRungElementConfiguration rungElementConfigurationData, int selectedTabIndex)
        {
            // selectedTabIndex picks the tab that the configuration dialog opens on.
            commandHandler.ExecuteCommand(ref cursorID, -1, ref symbolRefSource, ref rungElementConfigurationData, selectedTabIndex);
        }
        #endregion/*Methods*/     
    }
}
