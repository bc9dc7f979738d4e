/*
 * Holds project-wide state for the editor in one object that is created on first access through
 * Default and then reused. Most members are plain accessors over backing fields. Several
 * properties read and write sub-objects of projectCDC, so projectCDC must be assigned before they
 * are used. Some setters do more than store a value: TemporaryFolderPath passes the path on to
 * SerializationManager, IsLoadingProject copies its value to WNVGlobalHelper, and ActiveScreen and
 * alarmlogSettingsCDC raise events. IsGlobalScriptModified and ProjectModified also raise matching
 * timer-period flags that stay raised. The methods fetch expansion-module data from WindLDR
 * through a client proxy, build web-page folder paths under the temporary folder, prune user group
 * lists, aggregate every dirty flag into one answer, and fetch device address ranges.
 */
using System;
using System.IO;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Microsoft.Win32;

using WindLDR.CommonInterfaces.TagManager;

using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.RepManager;
using WindOINV3.Serialization;
using WindOINV3.Drawing;
using WindOINV3.Windows;
using WindOINV3.GlobalLibrary;
using WindOINV3.PictureManager;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using static WindLDRConstants;
using System.Linq;
using WindOINV4.WCFNetNamedPipeService;
using System.ServiceModel;
using WindOINV4.NV4Converter;
using System.ServiceModel.Description;
using WindOINV4.WindLDRManager;
using WindLDR.Globals.ResourceManagement;
using DevComponents.DotNetBar;
using WindOINV4.MonitorManager;
using WindOINV4.TagManager;
using WNVGlobalHelper = WindOINV3.GlobalLibrary.WNVGlobalHelper;

namespace WindOINV3
{
    /// <summary>
    /// WNV Manager
    /// </summary>
    public partial class WNVManager
    {
        #region Variables and Delegate Declarations

        /// <summary>
        /// The active screen changed event
        /// </summary>
        public event EventHandler OnActiveScreenChanged;

        /// <summary>
        /// The alarm log settings changed event
        /// </summary>
        public event Action OnAlarmLogSettingsChanged;

        /// <summary>
        /// The progress control event
        /// </summary>
        public event ProgressControl ProgressControlEvent;

        /// <summary>
        /// The file progress control event
        /// </summary>
        public event FileProgressControl FileProgressControlEvent;

        /// <summary>
        /// The list view control event
        /// </summary>
        public event ListViewControl ListViewControlEvent;

        /// <summary>
        /// The default COM BaudRate.
        /// </summary>
        private eBaudRate defaultCOMBaudRate = eBaudRate.E_9600;

        /// <summary>
        /// ProjectName reads this field instead of the active document whenever it is called off
        /// the UI thread. Background callers therefore see only what was last stored here, so it
        /// has to be updated whenever the open project changes.
        /// </summary>
        private string currentProjectFileName = "";
        
        /// <summary>
        /// Starts empty and is exposed unchanged through CurrentProjectSavePath. Nothing in this
        /// class derives it from the project file name.
        /// </summary>
        private string currentProjectSavePath = "";

        /// <summary>
        /// File New for NV
        /// </summary>
        private bool isFileNewForNV = true;

        /// <summary>
        /// Recovery project name(if crash, save project name & path to temporary folder path)
        /// </summary>
        private string currentRecoveryProject = "";

        /// <summary>
        /// File path to the preview screen files in Temp folder.
        /// </summary>
        private string previewFilePath = "";

        /// <summary>
        /// Communication Type
        /// </summary>
        private String communicationType = "";

        /// <summary>
        /// Is NV4 Closed.
        /// </summary>
        private bool isNV4Closed = true;

        /// <summary>
        /// Name of current project
        /// </summary>
        private String projectName = "";

        /// <summary>
        /// Name of the new project
        /// </summary>
        private string newProjectName = string.Empty;

        /// <summary>
        /// Is docked.
        /// </summary>
        private bool isDocked = true;

        /// <summary>
        /// Version Up ProjectName
        /// </summary>
        private string versionUpProjectName = "";

        /// <summary>
        /// TemporaryFolderPath 
        /// </summary>
        private string temporaryFolderPath = String.Empty;

        /// <summary>
        /// Check for Saving WindLDR Project Successfully 
        /// </summary>
        private bool saveWindLDRProjectSuccess = true;
        
        /// <summary>
        /// Starts empty and is read and written only through VersionFromCDC here. Nothing in this
        /// class checks or normalises its format.
        /// </summary>
        private string versionFromCDC = string.Empty;
        
        /// <summary>
        /// Variable to store project open availability.
        /// </summary>
        private bool isProjectOpenable = true;

        /// <summary>
        /// Infodata For Communication
        /// </summary>
        private DataTable infoData = new DataTable();

        /// <summary>
        /// Save InfoWindow Status.
        /// </summary>
        private bool saveInfoWindowStatus = true;

        /// <summary>
        /// Simulator ProcessID.
        /// </summary>
        public int SimulatorProcessID = -1;

        /// <summary>
        /// Simulator Hwnd.
        /// </summary>
        public int SimulatorHwnd = -1;

        /// <summary>
        /// Tag manager
        /// </summary>
        private ITagProvider tagManager = new WindLDR.TagManager.TagProvider();

        #region Simulator
        /// <summary>
        /// Starts as an empty list. The SimulatorFileList setter replaces the whole list object, so
        /// a caller that kept the old reference goes on seeing the old contents after a
        /// reassignment.
        /// </summary>
        private List<string> simulatorFileList = new List<string>();
        #endregion

        #region CommunicationCDC
        /// <summary>
        /// Communication CDC
        /// </summary>
        private CommunicationCDC communicationCDC = new CommunicationCDC();
        #endregion

        #region Script
        /// <summary>
        /// ScriptListWNV
        /// </summary>
        private SortedList<int, WindLDR.ScriptManager.Interfaces.IScript> scriptListWNV = new SortedList<int, WindLDR.ScriptManager.Interfaces.IScript>();

        /// <summary>
        /// ReuseScreenScriptListWNV
        /// </summary>
        private SortedList<int, WindLDR.ScriptManager.Interfaces.IScript> reuseScreenScriptListWNV = new SortedList<int, WindLDR.ScriptManager.Interfaces.IScript>();
        #endregion

        #region IPAddressCDC
        /// <summary>
        /// IPAddressCDC
        /// </summary>
        private IPAddressCDC objIPAddressCDC = new IPAddressCDC();

        /// <summary>
        /// Variable to identify whether "Target IP Address" is invoked for very first time.
        /// </summary>
        private bool isTargetIPAddressInvokedForFirstTime = true;
        #endregion

        /// <summary>
        /// Screens deleted from the overlay.
        /// </summary>
        private List<DrawScreen> overlayDeletedScreensList = new List<DrawScreen>();

        /// <summary>
        /// Info whether the screen is reused in the screen tree or screen list.
        /// </summary>
        public Tuple<bool, string, bool> ReusedInScreenTreeOrScreenListInfo = new Tuple<bool, string, bool>(false, string.Empty, false);

        #endregion

        /// <summary>
        /// Asks WindLDR for the expansion-module list through the proxy returned by
        /// CreateClientProxy, and passes the result back unchanged. Any exception is swallowed and
        /// the method returns null, so callers must handle null both for a failed call and for a
        /// proxy that itself returns null.
        /// </summary>
        public System.Collections.Generic.List<ExpansionModuleInfo> GetExpansionModuleInfoData()
        {

            try
            {
                // The proxy is obtained by calling CreateClientProxy on every call rather than
                // being cached in this class. A failure to reach WindLDR therefore surfaces here
                // as an exception on each attempt.
                return WindLDRLauncher.Instance.ClientProxy.CreateClientProxy().GetExpansionModuleInfoInExpansionModuleEditorDialog();
            }
            catch
            {
                // IsExpansionModuleError works as a latch shared with
                // GetExpansionModuleSoftwareInfoData. After the first failure in either method,
                // the error box is not shown again by either one, because nothing in this class
                // sets the flag back to false.
                if (!IsExpansionModuleError)
                {
                    MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NV_WINDLDR_INTERFACE_ERROR_MSG10_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    IsExpansionModuleError = true;
                }
            }
            // Reached only after an exception has been caught. A successful call returns inside
            // the try block.
            return null;

        }

        /// <summary>
        /// Fetches the system-software entries for one PLC type, passing the enum to the proxy as
        /// its int value. It returns new objects whose version strings always use "." as the
        /// decimal separator. It returns null when the call fails, when the proxy returns null, and
        /// when the list is empty, so callers cannot tell these three cases apart.
        /// </summary>
        public System.Collections.Generic.List<ExpansionModuleSystemSoftware> GetExpansionModuleSoftwareInfoData(PLCTypeCode code)
        {
            try
            {
                var systemsoftware = WindLDRLauncher.Instance.ClientProxy.CreateClientProxy().GetExpansionModuleSystemsoftware((int)code);
                // This stays null unless at least one entry comes back, which is why an empty
                // reply also returns null rather than an empty list.
                List<ExpansionModuleSystemSoftware> objExpansionModuleSystemSoftwareList = null;
                // The decimal separator to replace is taken from a culture built from the current
                // culture's name.
                var CurrentCulture = new CultureInfo(CultureInfo.CurrentCulture.Name);
                if (systemsoftware != null && systemsoftware.Count > 0)
                {
                    objExpansionModuleSystemSoftwareList = new List<ExpansionModuleSystemSoftware>();
                    // An item whose Version is null throws inside this lambda. The catch below
                    // then handles it like any other failure: the error box is shown once and null
                    // is returned, and entries already copied are discarded.
                    systemsoftware.ForEach(item =>
                    {
                        // Example: in a culture whose separator is ",", "1,20" becomes "1.20". In
                        // a culture that already uses ".", the string is unchanged. Replace
                        // rewrites every occurrence, so "1,2,3" would become "1.2.3".
                        var versionStr = item.Version.Replace(CurrentCulture.NumberFormat.NumberDecimalSeparator, ".");
                        // Only Version and RelativePathToBinFile are carried into the new objects.
                        // Any other data on the proxy's items is dropped.
                        objExpansionModuleSystemSoftwareList.Add(new ExpansionModuleSystemSoftware() { Version = versionStr, RelativePathToBinFile = item.RelativePathToBinFile });
                    });
                }
                return objExpansionModuleSystemSoftwareList;
            }
            catch
            {
                // Uses the same latch as GetExpansionModuleInfoData, so a failure here also
                // silences that method's message, and the reverse.
                if (!IsExpansionModuleError)
                {
                    MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NV_WINDLDR_INTERFACE_ERROR_MSG10_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    IsExpansionModuleError = true;
                }
            }
            return null;
        }

        /// <summary>
        /// Single instance of WNVManager
        /// </summary>
        public static WNVManager Default
        {
            // The instance is built by the private constructor on first access. Every later read
            // returns that same object, so all state in this class is effectively global.
            get
            {
                if (instance == null)
                {
                    instance = new WNVManager();
                }
                return instance;
            }
        }

        #region IPAddressCDC
        /// <summary>
        /// IPAddressCDC
        /// </summary>
        public IPAddressCDC IPAddressCDC
        {
            get { return objIPAddressCDC; }
            set { objIPAddressCDC = value; }
        }
        #endregion

        /// <summary>
        /// SaveInfoWindowStatus
        /// </summary>
        public bool SaveInfoWindowStatus
        {
            get { return saveInfoWindowStatus; }
            set { saveInfoWindowStatus = value; }
        }

        /// <summary>
        /// The property FileWatcher.
        /// </summary>
        public FileSystemWatcher FileWatcher
        {
            get { return fileWatcher; }
            set { fileWatcher = value; }
        }    

        /// <summary>
        /// Conprosys server port.
        /// </summary>
        public int ConprosysServerPort
        {
            // Plain accessor; nothing in this class checks that the value is a valid port number.
            get { return conprosysServerPort; }
            set { conprosysServerPort = value; }
        }

        public int Windoinv4ServerPort
        {
            get { return windoinv4ServerPort; }
            set { windoinv4ServerPort = value; }
        }

        /// <summary>
        /// Is File New For NV
        /// </summary>
        public bool IsFileNewForNV
        {
            get { return isFileNewForNV; }
            set { isFileNewForNV = value; }
        }

        /// <summary>
        /// Version Up ProjectName
        /// </summary>
        public string VersionUpProjectName
        {
            get { return versionUpProjectName; }
            set { versionUpProjectName = value; }
        }

        /// <summary>
        /// Version from CDC
        /// </summary>
        public string VersionFromCDC
        {
            get { return versionFromCDC; }
            set { versionFromCDC = value; }
        }

        /// <summary>
        /// Project open availability
        /// </summary>
        public bool IsProjectOpenable
        {
            get { return isProjectOpenable; }
            set { isProjectOpenable = value; }
        }

        /// <summary>
        /// Check for Saving WindLDR Project Successfully
        /// </summary>
        public bool SaveWindLDRProjectSuccess
        {
            get { return saveWindLDRProjectSuccess; }
            set { saveWindLDRProjectSuccess = value; }
        }

        /// <summary>
        /// Isproject Saved
        /// </summary>
        public bool IsProjectSaved
        {
            get { return isProjectSaved; }
            set { isProjectSaved = value; }
        }

        /// <summary>
        /// IsFileReadOnly
        /// </summary>
        public bool IsFileReadOnly
        {
            get { return isFileReadOnly; }
            set { isFileReadOnly = value; }
        }

        /// <summary>
        /// Communication Type
        /// </summary>
        public string CommunicationType
        {
            get { return communicationType; }
            set { communicationType = value; }
        }

        /// <summary>
        /// Is NV4 Closed
        /// </summary>
        public bool IsNV4Closed
        {
            get { return isNV4Closed; }
            set { isNV4Closed = value; }
        }

        /// <summary>
        /// Is docked
        /// </summary>
        public bool IsDocked
        {
            get { return isDocked; }
            set { isDocked = value; }
        }

        /// <summary>
        /// Current project save path
        /// </summary>
        public string CurrentProjectSavePath
        {
            get { return currentProjectSavePath; }
            set { currentProjectSavePath = value; }
        }

        /// <summary>
        /// Current project file name
        /// </summary>
        public string CurrentProjectFileName
        {
            get { return currentProjectFileName; }
            set { currentProjectFileName = value; }
        }

        /// <summary>
        /// File path to the preview screen files in Temp folder.
        /// </summary>
        public string PreviewFilePath
        {
            get { return previewFilePath; }
            set { previewFilePath = value; }
        }

        /// <summary>
        /// Recovery project name
        /// </summary>
        public string CurrentRecoveryProject
        {
            get { return currentRecoveryProject; }
            set { currentRecoveryProject = value; }
        }

        /// <summary>
        /// ProjectControlEnable
        /// </summary>
        public bool ProjectControlEnable
        {
            get { return projectControlEnable; }
            set { projectControlEnable = value; }
        }

        /// <summary>
        /// Flag to specify if Global script settings has been modified.
        /// </summary>
        public bool IsGlobalScriptModified
        {
            get { return isGlobalScriptModified; }
            // Setting true also sets the timer-period flag. Setting false leaves the timer-period
            // flag as it was. Example: true then false leaves IsGlobalScriptModified false but
            // IsTimerPeriodGlobalScriptModified still true.
            set { isGlobalScriptModified = value; isTimerPeriodGlobalScriptModified = isGlobalScriptModified || isTimerPeriodGlobalScriptModified; }
        }

        /// <summary>
        /// This setter is the only path in this class that can clear the timer-period flag after
        /// IsGlobalScriptModified has raised it.
        /// </summary>
        public bool IsTimerPeriodGlobalScriptModified
        {
            get { return isTimerPeriodGlobalScriptModified; }
            set { isTimerPeriodGlobalScriptModified = value; }
        }

        /// <summary>
        /// IsgpPLCHost enable
        /// </summary>
        public bool IsgpPLCHostEnable
        {
            get { return isgpPLCHostEnable; }
            set { isgpPLCHostEnable = value; }
        }

        /// <summary>
        /// The default COM BaudRate.
        /// </summary>
        public eBaudRate DefaultCOMBaudRate
        {
            get { return defaultCOMBaudRate; }
            set { defaultCOMBaudRate = value; }
        }

        /// <summary>
        /// Is new project
        /// </summary>
        public bool IsNewProject
        {
            get { return isNewProject; }
            set { isNewProject = value; }
        }

        /// <summary>
        /// User communication directory path
        /// </summary>
        public string UserCommunicationDirectoryPath
        {
            get { return m_sUserCommunicationDirectoryPath; }
            set { m_sUserCommunicationDirectoryPath = value; }
        }

        /// <summary>
        /// Name of the new project
        /// </summary>
        public string NewProjectName
        {
            get { return newProjectName; }
            set { newProjectName = value; }
        }

        /// <summary>
        /// Is loaded
        /// </summary>
        public bool IsLoaded
        {
            get { return isLoaded; }
            set { isLoaded = value; }
        }

        /// <summary>
        /// Name of current project
        /// </summary>
        public string ProjectName
        {
            // Every read recomputes the name and writes it back into projectName and
            // NewProjectName, so reading this property has side effects. On the UI thread with no
            // active document, neither branch runs, and the last stored projectName is returned.
            get
            {
                // Off the UI thread, the name comes from currentProjectFileName, so the main form
                // is not touched across threads. On the UI thread, it comes from the active
                // document's path instead.
                if (mainForm.InvokeRequired)
                {
                    // The project's file name is set for a new project too (a save path is
                    // not). For example, a file name ending in "Line1.znv" yields "Line1".
                    projectName = Path.GetFileNameWithoutExtension(currentProjectFileName);
                }
                else if (WINDLDR.MainForm.Instance.GetActiveDocument() != null)
                {
                    // Path.GetFileNameWithoutExtension returns null for a null path, so an active
                    // document without a FilePath makes both projectName and NewProjectName null.
                    projectName = Path.GetFileNameWithoutExtension(WINDLDR.MainForm.Instance.GetActiveDocument().FilePath);
                }
                // Any value assigned to NewProjectName earlier is overwritten on the next read of
                // ProjectName.
                NewProjectName = projectName;
                return projectName;
            }
            set
            {
                // Because the getter recomputes the name, a value stored here is what later reads
                // return only on the UI thread when no document is active. Otherwise the file name
                // or the active document's path replaces it on the next read.
                projectName = value;
                if (objProjectWindowTreeManager != null)
                {
                    // The project tree is renamed only when a tree manager already exists.
                    // Otherwise the new name is just stored.
                    objProjectWindowTreeManager.ResetProjectName(projectName);
                }
            }
        }

        /// <summary>
        /// TemporaryFolderPath
        /// </summary>
        public string TemporaryFolderPath
        {
            get { return temporaryFolderPath; }
            set 
            {
                // The serializer is given the same path, so the two stay in step only when the
                // path is assigned through this property rather than through the field.
                this.temporaryFolderPath = value;
                SerializationManager.Default.TemporaryFolderPath = temporaryFolderPath;
            }
        }

        /// <summary>
        /// Starts empty and is exposed unchanged through SaveProjectPath.
        /// </summary>
        private string saveProjectPath = string.Empty;       
        /// <summary>
        /// SaveProjectPath
        /// </summary>
        public string SaveProjectPath
        {
            get { return saveProjectPath; }
            set { saveProjectPath = value; }
        }
       
        /// <summary>
        /// LDRProjectSize
        /// </summary>
        public uint LDRProjectSize
        {
            get { return LDRSize; }
            set { LDRSize = value; }
        }

        /// <summary>
        /// getMaximumLKRDevAddr
        /// </summary>
        public static uint MaxLKRDeviceAddress
        {
            // This value and MaxLKDeviceAddress are static, so they are shared by every user of
            // the class, not held per project.
            get { return WNVManager.maxLKRDeviceAddress; }
            set { WNVManager.maxLKRDeviceAddress = value; }
        }

        /// <summary>
        /// getMaximumLKDevAddr
        /// </summary>
        public static uint MaxLKDeviceAddress
        {
            get { return WNVManager.maxLKDeviceAddress; }
            set { WNVManager.maxLKDeviceAddress = value; }
        }

        /// <summary>
        /// SimulatorFileList
        /// </summary>
        public List<string> SimulatorFileList
        {
            get { return simulatorFileList; }
            set { simulatorFileList = value; }
        }

        /// <summary>
        /// Screens deleted from the overlay
        /// </summary>
        public List<DrawScreen> OverlayDeletedScreensList
        {
            get { return overlayDeletedScreensList; }
            set { overlayDeletedScreensList = value; }
        }

        #region Alarmlog Settings
        /// <summary>
        /// AlarmlogSettingsCDC
        /// </summary>
        public AlarmLogSettingsCDC alarmlogSettingsCDC
        {
            // The value lives on projectCDC rather than in this class, so projectCDC must be set
            // before this property is read or written.
            get { return projectCDC.AlarmLogSettingsCDC; }
            set 
            { 
                projectCDC.AlarmLogSettingsCDC = value;
                // The event fires only when a whole new settings object is assigned. Changing
                // fields on the existing object raises nothing.
                if (OnAlarmLogSettingsChanged != null)
                {
                    OnAlarmLogSettingsChanged();
                }
            }
        }
        #endregion
        /// <summary>
        /// SettingsListForLKANDLKR
        /// </summary>
        static public List<string> SettingsListForLKANDLKR
        {
            // Static, so the list is shared across the process. The setter replaces the list
            // object rather than copying it.
            get { return settingsListForLKANDLKR; }
            set { WNVManager.settingsListForLKANDLKR = value; }
        }
        #region RecipeDataSettings
        /// <summary>
        /// RecipeDataSettingCDC
        /// </summary>
        public RecipeDataSettingCDC recipeSettingsCDC
        {
            get { return m_receipeSettingsCDC; }
            set { m_receipeSettingsCDC = value; }
        }

        private String recipeCSVDictionary = String.Empty;
        /// <summary>
        /// RecipeCSVDictionary
        /// </summary>
        public String RecipeCSVDictionary
        {
            get { return recipeCSVDictionary; }
            set { recipeCSVDictionary = value; }
        }

        #endregion
        #region ChannelDataSettings
        /// <summary>
        /// ChannelDataSettingsCDC
        /// </summary>
        public ChannelDataSettingCDC ChannelDataSettingsCDC
        {
            // Forwards to projectCDC, which must be set before this property is used.
            get { return projectCDC.ChannelDataSettingCDC; }
            set { projectCDC.ChannelDataSettingCDC = value; }
        }
        #endregion
        #region ProtocolManager/UnmanagedChannel
        public ProtocolManager ProtocolManager
        {
            get { return objProtocolManager; }
            set { objProtocolManager = value; }
        }
        #endregion

        /// <summary>
        /// ProtocolCDC
        /// </summary>
        public ProtocolCDC ProtocolCDC
        {
            get { return mProtocolCDC; }
            set { mProtocolCDC = value; }
        }
             
        /// <summary>
        /// DownloadDataOption
        /// </summary>
        private byte downloadDataOption = 3;

        /// <summary>
        /// DownloadDataOption
        /// </summary>
        public byte DownloadDataOption
        {
            get { return downloadDataOption; }
            set { downloadDataOption = value; }
        }

        /// <summary>
        /// CommunicationCDC
        /// </summary>
        public CommunicationCDC CommunicationCDC
        {
            get { return communicationCDC; }
            set { communicationCDC = value; }
        }
        /// <summary>
        /// IsClosingDownload
        /// </summary>
        public bool IsClosingDownload
        {
            get { return isClosingDownload; }
            set { isClosingDownload = value; }
        }

        /// <summary>
        /// IsLoadingProject
        /// </summary>
        protected bool IsLoadingProject
        {
            get { return isLoadingProject; }
            set
            {
                // The field is updated first and the helper flag second, so both report the same
                // loading state once the setter returns.
                isLoadingProject = value;
                WNVGlobalHelper.WNVHelperFunction.IsProjectLoading = value;
            }
        }

        /// <summary>
        /// The NV3SymbolTable
        /// </summary>
        public ISymbolTable NV3SymbolTable
        {
            get
            {
                // The symbol table is fetched from the tag provider on every read rather than
                // cached in this class.
                return WNV3TagManager.GetSymbolTable(-1);
            }
        }

        #region NavigateURL
        public string currentProjectFilePath = string.Empty;

        /// <summary>
        /// WNV3TagManager
        /// </summary>
        public ITagProvider WNV3TagManager
        {
            // Read-only. The provider is created together with the manager, so every caller shares
            // the one instance.
            get { return tagManager; }
        }


        /// <summary>
        /// WNVManager IsWNV4.
        /// </summary>
        public bool IsWNV4
        {
            get
            {
                return isWNV4;
            }
            set
            {
                isWNV4 = value;
            }
        }

        #endregion

        #region MainPropertyDefinition



        #region ProjectCDC
        /// <summary>
        /// ProjectCDC
        /// </summary>
        public ProjectCDC projectCDC
        {
            get { return m_projectCDC; }
            set { m_projectCDC = value; }
        }

        /// <summary>
        /// ProjectSettingCDC
        /// </summary>
        public ProjectSettingCDC projectSettingCDC
        {
            // Forwards to projectCDC. IsProjectModified reads this property, so projectCDC must be
            // set before that check runs.
            get { return projectCDC.ProjectSettingCDC; }
            set { projectCDC.ProjectSettingCDC = value; }
        }

        /// <summary>
        /// OperationLogDataCDC
        /// </summary>
        public OperationLogDataCDC operationLogDataCDC
        {
            // Forwards to projectCDC in the same way as projectSettingCDC, with the same
            // precondition.
            get { return projectCDC.OperationLogDataCDC; }
            set { projectCDC.OperationLogDataCDC = value; }
        }
        #endregion

        #region WindowsProjectTree
        /// <summary>
        /// ProjectWindowTreeManager
        /// </summary>
        public ProjectWindowTreeManager ProjectWindowTreeManager
        {
            get { return objProjectWindowTreeManager; }
            set { objProjectWindowTreeManager = value; }
        }

        #endregion        
       
        #region Script
        /// <summary>
        /// ScriptListWNV
        /// </summary>
        public SortedList<int, WindLDR.ScriptManager.Interfaces.IScript> ScriptListWNV
        {
            get { return scriptListWNV; }
            set { scriptListWNV = value; }
        }

        /// <summary>
        /// ReuseScreenScriptListWNV
        /// </summary>
        public SortedList<int, WindLDR.ScriptManager.Interfaces.IScript> ReuseScreenScriptListWNV
        {
            get { return reuseScreenScriptListWNV; }
            set { reuseScreenScriptListWNV = value; }
        }

        /// <summary>
        /// MultipleProjectScriptCDC
        /// </summary>
        public List<ProjectScriptCDC> MultipleProjectScriptCDC
        {
            get { return multipleProjectScriptCDC; }
            set { multipleProjectScriptCDC = value; }
        }
        #endregion

        #region TextSettingCDC
        /// <summary>
        /// TextSettingCDC
        /// </summary>
        public TextSettingCDC TextSettingCDC
        {
            get { return objTextSettingCDC; }
            set { objTextSettingCDC = value; }
        }
        #endregion

        #region MessageBrowserCDC
        /// <summary>
        /// MessageBrowserCDC
        /// </summary>
        public MessageBrowserCDC MessageBrowserCDC
        {
            // Reads and writes a static held on WindOINV3.CDC.Helper, so the value is shared with
            // any other code that uses that helper.
            get { return WindOINV3.CDC.Helper.GlobalMessageBrowserCDC; }
            set { WindOINV3.CDC.Helper.GlobalMessageBrowserCDC = value; }
        }

        /// <summary>
        /// ReuseScreenMessageBrowserCDC
        /// </summary>
        public MessageBrowserCDC ReuseScreenMessageBrowserCDC
        {
            get { return this.m_ReuseScreenMessageBrowserCDC; }
            set { this.m_ReuseScreenMessageBrowserCDC = value; }
        }
        #endregion

        #region IPAddressCDC
        /// <summary>
        /// TargetIP address invoked for first time.
        /// </summary>
        public bool IsTargetIPAddressInvokedForFirstTime
        {
            get { return isTargetIPAddressInvokedForFirstTime; }
            set { isTargetIPAddressInvokedForFirstTime = value; }
        }
        #endregion

        #region RACCDC
        /// <summary>
        /// MainRACCDC
        /// </summary>
        public RACCDC MainRACCDC
        {
            get { return mainRACCDC; }
            set { mainRACCDC = value; }
        }
        #endregion

        #region ProjectModified
        /// <summary>
        /// project modified falg.
        /// </summary>
        public bool ProjectModified
        {
            get { return projectModified; }
            // Works like IsGlobalScriptModified: setting true also raises
            // projectTimerPeriodModified, and setting false leaves it raised.
            set { projectModified = value; projectTimerPeriodModified = projectModified || projectTimerPeriodModified; }
        }
        /// <summary>
        /// The only setter in this class that clears the timer-period flag after ProjectModified
        /// has raised it.
        /// </summary>
        public bool ProjectTimerPeriodModified
        {
            get { return projectTimerPeriodModified; }
            set { projectTimerPeriodModified = value; }
        }
        #endregion

        public bool IsConverted
        {
            get
            {
                return isConverted;
            }
            set
            {
                isConverted = value;
            }
        }

        #region OnOffButtonChkStatus
        /// <summary>
        /// Property to OnOffButtonChkStatus Status.
        /// </summary>
        public string OnOffButtonStatus
        {
            get { return onOffButtonStatus; }
            set { onOffButtonStatus = value; }
        }
        #endregion

        #region PreventiveMaintenanceCDC
        /// <summary>
        /// PreventiveMaintenanceCDC
        /// </summary>
        public PreventiveMaintenanceCDC PreventiveMaintenanceCDC
        {
            get { return projectCDC.PreventiveMaintenanceCDC; }
            set { projectCDC.PreventiveMaintenanceCDC = value; }
        }
        #endregion
        #region MultimediaSettings
        /// <summary>
        /// MultimediaCDC
        /// </summary>
        public MultimediaSettingsCDC MultimediaCDC
        {
            get { return projectCDC.MultimediaCDC; }
            set { projectCDC.MultimediaCDC = value; }
        }
        #endregion

        /// <summary>
        /// Old Project name
        /// </summary>
        private string oldProjectName = String.Empty;
        /// <summary>
        /// Old project name accessor.
        /// </summary>
        public string OldProjectName
        {
            get { return oldProjectName; }
            set { oldProjectName = value; }
        }

        /// <summary>
        /// The Last Download Project Files Hash Code, prevent to download same content projects.
        /// </summary>
        private Dictionary<string, string> lastDownloadProjectFilesHashDict = new Dictionary<string, string>();
        /// <summary>
        /// The accessor.
        /// </summary>
        public Dictionary<string, string> LastDownloadProjectFilesHashDict
        {
            get { return lastDownloadProjectFilesHashDict; }
            set { lastDownloadProjectFilesHashDict = value; }
        }

        #region SaveAllScreens
        /// <summary>
        /// The accessor.
        /// </summary>
        public bool IsNeedToSaveAllScreenAgain
        {
            set
            {
                isNeedToSaveAllScreenAgain = value;
            }
            get
            {
                return isNeedToSaveAllScreenAgain;
            }
        }
        #endregion

        #region PrintSettingsCDC
        /// <summary>
        /// PrintSettingCDC
        /// </summary>        
        public PrintSettingsCDC PrintSettingCDC 
        {
            get { return printSettingCDC; }
            set { printSettingCDC = value;  }
        }
        #endregion

        #region Specify If Print is already proceeding
        /// <summary>
        /// Boolean to specify if Print is already proceeding
        /// </summary>
        public bool IfPrintInProgress
        {
            get { return ifPrintInProgress; }
            set { ifPrintInProgress = value; }
        }
        #endregion

        /// <summary>
        /// GlobalHelper WebPageFolderPath
        /// </summary>
        /// <returns></returns>
        public string GetWebPageFolderPath()
        {
            // Built directly from the temporaryFolderPath field, so it reflects the latest
            // TemporaryFolderPath assignment. Each helper below appends more segments to this same
            // WEBPAGE prefix, one AppendDirectorySeparator call per segment.
            return GlobalFunctions.AppendDirectorySeparator(temporaryFolderPath) + GlobalFunctions.AppendDirectorySeparator("WEBPAGE");
        }

        /// <summary>
        /// GlobalHelper WebPageViewerFolderPath
        /// </summary>
        /// <returns></returns>
        public string GetWebPageViewerFolderPath()
        {
            // Adds the "viewer" segment under WEBPAGE. Every remaining web-page path sits below
            // this folder.
            return GlobalFunctions.AppendDirectorySeparator(temporaryFolderPath) + GlobalFunctions.AppendDirectorySeparator("WEBPAGE") + GlobalFunctions.AppendDirectorySeparator("viewer");
        }

        /// <summary>
        /// GlobalHelper WebPageSettingFolderPath
        /// </summary>
        /// <returns></returns>
        public string GetWebPageSettingFolderPath()
        {
            // Adds "setting" under viewer. The image, video, lamp and switch folders below are
            // built as children of this folder.
            return GlobalFunctions.AppendDirectorySeparator(temporaryFolderPath) + GlobalFunctions.AppendDirectorySeparator("WEBPAGE") + GlobalFunctions.AppendDirectorySeparator("viewer") + GlobalFunctions.AppendDirectorySeparator("setting");
        }

        /// <summary>
        /// GlobalHelper WebPageImagesFolderPath
        /// </summary>
        /// <returns></returns>
        public string GetWebPageImagesFolderPath()
        {
            // "images" sits directly under viewer. It is a different folder from "image", which
            // GetWebPageImageFolderPath puts under viewer and then setting.
            return GlobalFunctions.AppendDirectorySeparator(temporaryFolderPath) + GlobalFunctions.AppendDirectorySeparator("WEBPAGE") + GlobalFunctions.AppendDirectorySeparator("viewer") + GlobalFunctions.AppendDirectorySeparator("images");
        }

        /// <summary>
        /// GlobalHelper WebPageImageFolderPath
        /// </summary>
        /// <returns></returns>
        public string GetWebPageImageFolderPath()
        {
            // "image" under viewer and setting. Do not confuse it with the "images" folder
            // directly under viewer.
            return GlobalFunctions.AppendDirectorySeparator(temporaryFolderPath) + GlobalFunctions.AppendDirectorySeparator("WEBPAGE") + GlobalFunctions.AppendDirectorySeparator("viewer") + GlobalFunctions.AppendDirectorySeparator("setting") + GlobalFunctions.AppendDirectorySeparator("image");
        }

        /// <summary>
        /// GlobalHelper WebPageVideoFolderPath
        /// </summary>
        /// <returns></returns>
        public string GetWebPageVideoFolderPath()
        {
            // "video" under viewer and setting, built the same way as the image folder.
            return GlobalFunctions.AppendDirectorySeparator(temporaryFolderPath) + GlobalFunctions.AppendDirectorySeparator("WEBPAGE") + GlobalFunctions.AppendDirectorySeparator("viewer") + GlobalFunctions.AppendDirectorySeparator("setting") + GlobalFunctions.AppendDirectorySeparator("video");
        }

        /// <summary>
        /// GlobalHelper WebPageLampFolderPath
        /// </summary>
        /// <returns></returns>
        public string GetWebPageLampFolderPath()
        {
            // "lamp" under viewer and setting.
            return GlobalFunctions.AppendDirectorySeparator(temporaryFolderPath) + GlobalFunctions.AppendDirectorySeparator("WEBPAGE") + GlobalFunctions.AppendDirectorySeparator("viewer") + GlobalFunctions.AppendDirectorySeparator("setting") + GlobalFunctions.AppendDirectorySeparator("lamp");
        }

        /// <summary>
        /// GlobalHelper WebPageSwitchFolderPath
        /// </summary>
        /// <returns></returns>
        public string GetWebPageSwitchFolderPath()
        {
            // "switch" under viewer and setting.
            return GlobalFunctions.AppendDirectorySeparator(temporaryFolderPath) + GlobalFunctions.AppendDirectorySeparator("WEBPAGE") + GlobalFunctions.AppendDirectorySeparator("viewer") + GlobalFunctions.AppendDirectorySeparator("setting") + GlobalFunctions.AppendDirectorySeparator("switch");
        }
        /// <summary>
        /// ActiveScreen
        /// </summary>
        public DrawScreen ActiveScreen
        {
            set 
            {
                // Nothing happens when the same screen is assigned again. A change to a different
                // screen or to null raises the event, with the new screen passed as the sender.
                if (activeScreen != value)
                {
                    activeScreen = value;
                    if (OnActiveScreenChanged != null)
                        OnActiveScreenChanged(value, new EventArgs());
                }
            }
            get
            {
                return activeScreen;
            }
        }
        #endregion        

        #region Sim
        /// <summary>
        /// IsMonitorConnecStatusShow
        /// </summary>
        public bool IsMonitorConnecStatusShow
        {
            get { return isMonitorConnecStatusShow; }
            set { isMonitorConnecStatusShow = value;}
        }
        #endregion Sim

        #region ExpansionModuleCDC
        /// <summary>
        /// ExpansionModuleDownloadData
        /// </summary>
        public ExpansionModuleCDC ExpansionModuleDownloadData
        {
            get { return this.expansionModuleDownloadData; }
            set { this.expansionModuleDownloadData = value; }
        }
        #endregion

        /// <summary>
        /// Sync object of the TCP server thread
        /// </summary>
        public static object SyncObjTCPServerThread
        {
            // Static and get-only, so every instance and thread that locks on it uses the same
            // object.
            get { return syncObjTCPServerThread; }
        }

        /// <summary>
        /// Update GroupID Info UsedBy User
        /// </summary>
        public void UpdateGroupInfoUsedByUser(List<WindOINV3.Common.CDC.GroupPasswordCDC> groupPwdList, List<UserPasswordCDC> userPasswordCDCList)
        {
            // For each user, removes every group entry whose GroupID does not appear in
            // groupPwdList, so users keep only the groups that still exist. Both lists are changed
            // in place, and nothing is returned.
            for (int count = 0; count < userPasswordCDCList.Count; count++ )
            {
                // The loop runs backwards so that RemoveAt does not shift entries that have not
                // been checked yet. Example: groups {1,3} and a user with [1,2,3]: i=2 keeps 3,
                // i=1 removes 2, i=0 keeps 1, leaving [1,3].
                for (int i = userPasswordCDCList[count].GroupPassword.Count - 1; i >= 0; i--)
                {
                    // Find yields null when no group in groupPwdList has the same GroupID, and
                    // only that case leads to removal.
                    if (null == groupPwdList.Find(group => group.GroupID == userPasswordCDCList[count].GroupPassword[i].GroupID))
                    {
                        userPasswordCDCList[count].GroupPassword.RemoveAt(i);
                    }
                }
            }
        }

        #region LinuxZNVRecreate
        public bool IsLinuxZNVRecreate
        {
            get { return isLinuxZNVRecreate; }
            set { isLinuxZNVRecreate = value; }
        }
        #endregion

        /// <summary>
        /// Get IsProjectModified flag
        /// </summary>
        /// <returns></returns>
        public bool IsProjectModified()
        {
            // When IsWNV4 is false, the method returns false without checking any flag. Otherwise
            // the checks run in order and return true at the first dirty flag, so later flags are
            // not read once one is found.
            if (IsWNV4)
            {
                if (IsNeedToSaveAllScreenAgain)
                {
                    return true;
                }
                
                if (WNVScreenEntityManager.Default.IsScreenListModified)
                {
                    return true;
                }

                if (WNVScreenEntityManager.Default.IsModified())
                {
                    return true;
                }

                // This and the other checks that go through projectCDC or its properties require
                // projectCDC to be set. MultimediaCDC is the only one tested for null first.
                if (WNVManager.Default.alarmlogSettingsCDC.IsModified)
                {
                    return true;
                }

                if (WNVManager.Default.recipeSettingsCDC.IsModified)
                {
                    return true;
                }

                if (projectCDC.SoundSettingsCDC.IsModified)
                {
                    return true;
                }

                if (projectCDC.EmailAddressBookCDC.IsModified)
                {
                    return true;
                }

                if (projectCDC.FTPServerManagerCDC.IsModified)
                {
                    return true;
                }

                if (projectSettingCDC.IsModified)
                {
                    return true;
                }

                if (operationLogDataCDC.IsModified)
                {
                    return true;
                }

                if (WNVManager.Default.PreventiveMaintenanceCDC.IsModified)
                {
                    return true;
                }

                if (WNVManager.Default.IsGlobalScriptModified)
                {
                    return true;
                }

                if (WNVManager.Default.ChannelDataSettingsCDC.IsModified)
                {
                    return true;
                }

                if (WindOINV3.PictureManager.PictureManager.Default.IsModified)
                {
                    return true;
                }

                if (MultimediaCDC != null && MultimediaCDC.IsModified)
                {
                    return true;
                }

                if (WNVManager.Default.projectCDC.EmailSettingsCDC.IsModified)
                {
                    return true;
                }

                if (WNVManager.Default.projectCDC.SnsAccountListCDC.IsModified)
                {
                    return true;
                }

                if (WNVManager.Default.projectCDC.DataCopyCDC.IsModified)
                {
                    return true;
                }

                if (WNVManager.Default.projectCDC.FtpFileTransferCDC.IsModified)
                {
                    return true;
                }

                if (WNVManager.Default.PrintSettingCDC.IsModified)
                {
                    return true;
                }

                if (UserManagerCDC.Instance.IsModified)
                {
                    return true;
                }
                // Reads exactly indices 0 to 15, so multipleProjectScriptCDC must hold at least 16
                // entries. A shorter list makes the List indexer throw
                // ArgumentOutOfRangeException.
                for (int i = 0; i < 16; i++)
                {
                    if (WNVManager.Default.multipleProjectScriptCDC[i].IsModified)
                    {
                        return true;
                    }
                }

                if (RepresentationManager.Default.PartLibraryDataModified)
                {
                    return true;
                }

                // Scans every script in key order and returns true at the first one that reports
                // IsModified.
                foreach (int index in WNVManager.Default.ScriptListWNV.Keys)
                {
                    if (WNVManager.Default.ScriptListWNV[index].IsModified)
                    {
                        return true;
                    }
                }

                if (WNVManager.Default.ProjectModified)
                {
                    return true;
                }

                if (WNVManager.Default.MessageBrowserCDC.IsModified)
                {
                    return true;
                }
            }
            // Reached only when IsWNV4 is false or every flag checked above is clear.
            return false;
        }

        /// <summary>
        /// Starts unsignalled. Once Set, it stays signalled for every waiter until Reset is called.
        /// </summary>
        public ManualResetEventSlim WCFWaitHandle = new ManualResetEventSlim(false);

        public bool IsShowWindLDRWCFLog = true;
        
        public int WindLDRProcessID = -1;
        public int WindLDRHwnd = -1;
        public int AssocationWindLDRProcessID = -1;
        public int AssocationWindLDRHwnd = -1;
        /// <summary>
        /// Starts at NO_ERROR and is a public field, so any code can overwrite it.
        /// </summary>
        public CommunicationErrorType CommunicationErrorType = CommunicationErrorType.NO_ERROR;

        private string storeSecuritySettingsTopDevice = string.Empty;

        /// <summary>
        /// Stays IntPtr.Zero until some code stores a dialog handle in it.
        /// </summary>
        public IntPtr ProjectSettingDialogHandle = IntPtr.Zero;

        /// <summary>
        /// Reset Handler for first receive device address data.
        /// </summary>
        private AutoResetEvent resetHandler = new AutoResetEvent(false);

        #region Constructor        

        /// <summary>
        /// WNVside constructor.
        /// </summary>
        private WNVManager()
        {
            // The field initializers above run before this body, so all of those defaults are in
            // place when ExpansionModuleCDC is created here.
            expansionModuleDownloadData = new ExpansionModuleCDC();
        }

        #endregion

        /// <summary>
        /// Returns up to maxCount addresses starting at the address derived from topDevice, or null
        /// when that address fails validation for deviceType.
        /// </summary>
        public List<string> GetDeviceAddressList(string topDevice, int maxCount, string deviceType)
        {
            global::Data.Core.Document dataSource;
            List<string> deviceAddressList = null;
            // The tag name is converted to a device address for validation. On success, the
            // validation call also supplies the data source that the range lookup needs.
            if (NV3HelperFunctions.ValidateDeviceAddress(NV3HelperFunctions.GetDeviceAddressForTagName(topDevice), deviceType, out dataSource, true, true))
            {
                // The same conversion is repeated to get the start address, and the data source
                // from validation is passed through.
                deviceAddressList = TCE.TCEManager.Instance.GetAddressRange(dataSource, NV3HelperFunctions.GetDeviceAddressForTagName(topDevice), maxCount, null, false, false);

            }
            // Null here means the address failed validation, or that GetAddressRange itself
            // returned null.
            return deviceAddressList;
        }
    }

}
