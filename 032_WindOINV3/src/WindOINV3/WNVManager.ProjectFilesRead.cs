/*
 * Reads a project's unpacked files from the temporary folder into the shared WNVManager state and
 * prepares the editors that depend on it. It syncs the web page editor folder with the project's
 * page list, applies storage-area defaults, imports recipe CSV data, reads the OI type, protocol
 * map, communication interface and project settings, and loads screen files either fully or only
 * as headers for reuse. Most reads go through SerializationManager.Default, so its SymbolTable,
 * project name and LK limits are set on it before each read. ReadProjectOITypeFromT2F and the P2F
 * map feed InitializeTCE, which loads program files under the current or old project name.
 * AfterLoadProject then clears oldProjectName, rebuilds default properties and the object list,
 * and reattaches event handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;

using WindLDR.Globals.Functions;

using TCE;
using TCE.ICore.Data;

using WindOINV3;
using WindOINV3.CDC;
using WindOINV3.Windows;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Common;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.RepManager;
using WindOINV3.ConfigurationManager;
using WindOINV3.Serialization;
using WindOINV3.ProjectDB;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common.MinorVersionUpgrades;

using WindLDR;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

using WindOINV4.TagManager;
using WindOINV4.MonitorManager;
using WindOINV4.MonitorEventHandlers;
using WindOINV4.NV4Converter;
using WindOINV4.WCFNetNamedPipeService;
using WindOINV4.WebPageEditor;

using SymbolTable = WindLDR.CommonInterfaces.TagManager.ISymbolTable;


namespace WindOINV3
{
    public partial class WNVManager
    {

        #region "WNV Managers"

        /// <summary>
        /// Wraps the protocolList field; InitializeTCE replaces it with a new empty list on each
        /// call.
        /// </summary>
        public List<ProtocolCDC> ProtocolList { get { return protocolList; } set { protocolList = value; } }

        #endregion


        #region Read Files (T2F,E2F)

        /// <summary>
        /// Brings the web page setting folder in line with projectCDC.WebPageCDCList and then
        /// rebuilds the web page editor tree from the folders on disk, so it reads the project's
        /// page list, not the tree's old state.
        /// </summary>
        public void InitWebPageEditor()
        {
            string filePath = string.Empty;

            CreateDefaultFolders();
            // With no web pages in the project, the whole setting folder path goes to
            // DeleteFilesFromNode; otherwise only .page files with no entry in the list are
            // deleted, one by one.
            if (projectCDC.WebPageCDCList.Count == 0)
            {
                DeleteFilesFromNode(GetWebPageSettingFolderPath(), null);
            }
            else
            {
                string[] files = Directory.GetFiles(GetWebPageSettingFolderPath());
                foreach (string file in files)
                {
                    // Matching uses string ==, so it is case-sensitive: a list entry "Main.page"
                    // does not match a disk file "main.page", and that file counts as unmatched.
                    var matchingPageNames = projectCDC.WebPageCDCList.Where(webPage => webPage.FileName == Path.GetFileName(file)).Select(webPage => webPage.FileName).ToList();
                    // The extension is upper-cased first, so ".page", ".Page" and ".PAGE" all
                    // qualify; files with any other extension are kept whether or not they match.
                    if (string.Equals(Path.GetExtension(file).ToUpperInvariant(), ".PAGE"))
                    {
                        if (matchingPageNames == null || matchingPageNames.Count == 0)
                        {
                            File.Delete(file);
                        }
                    }
                }
            }

            // The nodes are reset to default before files are re-added, so nodes for deleted files
            // don't survive the rebuild.
            ProjectWindowTreeManager.UpdateWebPageEditorNodesToDefault();

            // Extract init files.
            NV4WebPageEditor.ExtractInitialFiles(GetWebPageFolderPath());

            // Add image, video, lamp and switch files to the node.
            ProjectWindowTreeManager.AddNodesToWebPageEditor(GetWebPageImageFolderPath());
            // The image, video, lamp and switch folders are each added the same way, one call per
            // folder.
            ProjectWindowTreeManager.AddNodesToWebPageEditor(GetWebPageVideoFolderPath());
            ProjectWindowTreeManager.AddNodesToWebPageEditor(GetWebPageLampFolderPath());
            ProjectWindowTreeManager.AddNodesToWebPageEditor(GetWebPageSwitchFolderPath());

            // Add HMI web page files to the node.
            for (int i = 0; i < projectCDC.WebPageCDCList.Count; i++)
            {
                // The path is built by plain concatenation, so it is only a valid file path if the
                // setting folder path already ends with a separator.
                filePath = GetWebPageSettingFolderPath() + projectCDC.WebPageCDCList[i].FileName;
                ProjectWindowTreeManager.UpdatePageFileNode(filePath);
            }
        }

        /// <summary>
        /// Loads the data storage area definitions and the management values for the current OI
        /// type string, then copies their defaults into the project's alarm log, operation log,
        /// data log and LK/LKR limits.
        /// </summary>
        public void InitReadDataStorageArea()
        {
            WNVConfigurationDataReader.Instance.ReadDataStorageAreaInfomrationFromXML();
            WNVConfigurationDataReader.Instance.ReadDataStorageAreaManagementValues(ConfigurationDataBase.Default.GetCurrentOITypeString());
            // The (short) casts assume each default fits in -32768..32767; the Max LK values set
            // here are later passed to the serializer and tag comment editor.
            WNVManager.Default.projectCDC.AlarmLogSettingsCDC.StoredLogDataCapacity = (short)DataStorageAreaManagementValues.Instance.DefaultValueAlarmLog;
            WNVManager.Default.projectCDC.ProjectSettingCDC.OperationLog = (short)DataStorageAreaManagementValues.Instance.DefaultValueOperationLog;
            WNVManager.Default.projectCDC.ProjectSettingCDC.LoggingSettingPerDevice = (short)DataStorageAreaManagementValues.Instance.DefaultValueDataLog;
            WNVManager.Default.projectCDC.ProjectSettingCDC.MaxLKAddress = (short)DataStorageAreaManagementValues.Instance.DefaultValueLK;
            WNVManager.Default.projectCDC.ProjectSettingCDC.MaxLKRAddress = (short)DataStorageAreaManagementValues.Instance.DefaultValueLKR;
        }
        /// <summary>
        /// Imports recipe channel data from CSV files in the temporary folder, deletes those CSVs
        /// and saves the recipe settings under projectName.
        /// </summary>
        public void CreateRecipeSettingsFiles(string tempFolderPath, string projectName)
        {
            Dictionary<string, string> csvFiles = new Dictionary<string, string>();
            // The pattern "*.CSV" matches lower-case .csv too on Windows; each file is keyed by
            // its name without extension.
            string[] files = Directory.GetFiles(tempFolderPath, "*.CSV");
            foreach (var item in files)
            {
                // Dictionary lookups are case-sensitive, so a channel whose CSVFileName is
                // "recipe1" finds no data in "Recipe1.CSV".
                csvFiles.Add(Path.GetFileNameWithoutExtension(item), item);
            }

            // recipeSettings is the same object as Default.recipeSettingsCDC, so the E2F read
            // fills the shared instance directly.
            RecipeDataSettingCDC recipeSettings = Default.recipeSettingsCDC;
            SerializationManager.Default.ReadBlockTransferE2FFile(recipeSettings, projectCDC, projectName);
            for (int i = 0; i < recipeSettings.NoofBlock; i++)
            {
                // Only blocks that access the PLC take CSV data; for them each enabled channel is
                // filled, and disabled channels are left as read.
                if (recipeSettings.RecipeBlockArray[i].AccessTo == eAccessTo.PLC)
                {
                    // For CSV
                    for (int j = 0; j < recipeSettings.RecipeBlockArray[i].RecipeChannelArray.Count; j++)
                    {
                        RecipeChannelCDC recipeChannel = recipeSettings.RecipeBlockArray[i].RecipeChannelArray[j];
                        if (recipeChannel.EnableStatus == eEnableStatus.E_ENABLE)
                        {
                            // Example: a channel with CSVFileName "R1" and a file R1.CSV in the
                            // folder gets its data parsed with its DisplayType; a channel with no
                            // name or no matching file has its array initialized instead.
                            if (!string.IsNullOrEmpty(recipeChannel.CSVFileName) && csvFiles.Count > 0 && csvFiles.Keys.Contains(recipeChannel.CSVFileName))
                                recipeChannel.RecipeDataArr = NV3HelperFunctions.ReadCSVFile(
                                                                  csvFiles[recipeChannel.CSVFileName],
                                                                  recipeChannel.DisplayType);
                            else
                                Helper.InitializeRecipeDataArr(recipeChannel.RecipeDataArr);
                        }
                    }
                }
                else
                {
                    // Runs once for each block that does not access the PLC, so several such
                    // blocks re-read the F2F file several times.
                    SerializationManager.Default.ReadRecipeSettingF2FFile(recipeSettingsCDC,ProjectName);
                }
            }

            // The CSVs are removed only after every block has been processed; if a delete throws,
            // the save below does not run.
            foreach (string csvFile in files)
            {
                File.Delete(csvFile);
            }
            SerializationManager.Default.SaveRecipeSetting(recipeSettings, projectName, "");
        }
        #endregion

        #region TCE Settings


        /// <summary>
        /// Puts the OI type, installation type, selected model and protocol manager into the
        /// project settings and the surrogate settings object.
        /// </summary>
        public void ReadProjectOITypeFromT2F()
        {
            var serializationManager = SerializationManager.Default;
            serializationManager.SymbolTable = Default.NV3SymbolTable;
            serializationManager.OldProjectName = oldProjectName;
            // A non-empty VersionUpProjectName takes precedence over ProjectName as the name the
            // read uses; the same rule is applied in GetMapOfExternalDeviceNameAndProtocolFromP2F.
            if (string.IsNullOrEmpty(Default.VersionUpProjectName))
            {
                Default.projectSettingCDC.ProjectName = Default.ProjectName;
            }
            else
            {
                Default.projectSettingCDC.ProjectName = Default.VersionUpProjectName;
            }
            serializationManager.ReadProjectOITypeFromT2F(Default.projectSettingCDC);

            // Whatever the read left in eOIType and InstallationType is replaced by the
            // configuration database's current values.
            projectSettingCDC.eOIType = ConfigurationDataBase.Default.GetCurrentOIType();
            projectSettingCDC.InstallationType = ConfigurationDataBase.Default.InstallationType;

            ((ProjectSettingCDC)Default.objProjectSurrogateCDC).InstallationType = projectSettingCDC.InstallationType;

            Default.objProjectSurrogateCDC.SelectedIOType = ConfigurationDataBase.Default.GetCurrentOITypeString();
            Default.objProjectSurrogateCDC.SelectedModel = ConfigurationDataBase.Default.OItypeData.QueryCurrentModelString();
            // The protocol manager is created after the settings above are in place, so it is
            // built from the updated object.
            Default.ProtocolManager = new ProtocolManager(projectSettingCDC);

            // Removing before adding keeps exactly one subscription of this handler however many
            // times this method runs.
            Helper.getCurrentOIType -= WNVScreenEntityManager_getCurrentOIType;
            Helper.getCurrentOIType += WNVScreenEntityManager_getCurrentOIType;
        }

     
        /// <summary>
        /// Fills the caller's dictionary through the serializer with the external device name to
        /// communication driver map; tempFolder is passed through unchanged and defaults to null.
        /// </summary>
        public void GetMapOfExternalDeviceNameAndProtocolFromP2F(ref Dictionary<string, WindOINV3.Common.CDC.CommunicationDriverCDC> mapOfExternalDeviceAndProtocol, string tempFolder = null)
        {
            var serializationManager = SerializationManager.Default;
            serializationManager.SymbolTable = Default.NV3SymbolTable;
            if (string.IsNullOrEmpty(Default.VersionUpProjectName))
            {
                serializationManager.LoadMapOfExternalDeviceNameAndProtocolFromP2F(
                   projectCDC, ref mapOfExternalDeviceAndProtocol, Default.ProjectName, tempFolder);
            }
            else
            {
                serializationManager.LoadMapOfExternalDeviceNameAndProtocolFromP2F(
                   projectCDC, ref mapOfExternalDeviceAndProtocol, Default.VersionUpProjectName, tempFolder);
            }
        }

        /// <summary>
        /// Reads the communication interface data into projectCDC and then hooks the TCE device
        /// address format event.
        /// </summary>
        void ReadCommunicationInterfaceDataFile()
        {
            SerializationManager serialManager = SerializationManager.Default;
            serialManager.SymbolTable = Default.NV3SymbolTable;
            serialManager.LoadCommunicationInterfaceData(projectCDC, Default.ProjectName);

            SetTCEDeviceFormat();
        }

        /// <summary>
        /// Handles a device address format change from TCE: copies the program's format to its
        /// communication driver and to other TCE documents on the same driver, then redraws and
        /// reloads program files. A sender that is not a ProgramFile is ignored.
        /// </summary>
        public void DeviceAddressFormatChanged(object sender, EventArgs e)
        {
            ProgramFile prgFile = sender as ProgramFile;
            if (prgFile != null)
            {
                SerializationManager serialManager = SerializationManager.Default;
                string externalDeviceName = NV3HelperFunctions.GetExternalDeviceNameFromProgramName(prgFile.Name);
                int commDriverNo = 0;
                // Only the first network entry whose external device name matches is used, because
                // every path inside the match ends with break.
                for (int i = 0; i < projectSettingCDC.objHostIFNetworkCDC.NetworkList.Count; ++i)
                {
                    if (string.Equals(projectSettingCDC.objHostIFNetworkCDC.NetworkList[i].ExternalDeviceName, externalDeviceName))
                    {
                        // The project is marked modified as soon as a name matches, even if the
                        // driver index below turns out negative.
                        projectModified = true;
                        // The driver index is the enum value minus one: a value of 1 gives index
                        // 0, and a value of 0 gives -1, which stops here before the driver list is
                        // touched.
                        commDriverNo = (int)projectSettingCDC.objHostIFNetworkCDC.NetworkList[i].ExternalDeviceCommunication - 1;
                        if (commDriverNo < 0)
                            break;
                        // The cast converts between the two enum types by numeric value.
                        projectSettingCDC.LstCommunicationDriver[commDriverNo].DeviceAddressFormat = (WindOINV3.CDC.eDeviceAddressFormat)prgFile.DeviceFormat;
                        FindTCEDocumentAndUpdate(projectSettingCDC.objHostIFNetworkCDC.NetworkList[i].ExternalDeviceCommunication, prgFile, false);
                        // If either editor collection is null there is no editor to update, so
                        // only the main documents are changed.
                        if (TCE.TCEManager.Instance.DocMgr.EditorDocuments == null || TCE.TCEManager.Instance.TCEMainEditor == null)
                            break;
                        FindTCEDocumentAndUpdate(projectSettingCDC.objHostIFNetworkCDC.NetworkList[i].ExternalDeviceCommunication, prgFile, true);
                        break;
                    }
                }

                // Runs whether or not a network entry matched; every component held by the active
                // screen gets its object list row refreshed before the screen is redrawn.
                if (activeScreen != null)
                {
                    if (WNVScreenEntityManager.Default.DeviceHolderComponentDict.ContainsKey(activeScreen))
                    {
                        foreach (var component in WNVScreenEntityManager.Default.DeviceHolderComponentDict[activeScreen].Keys)
                        {
                            ObjectListManager.Default.UpdateRow(component);
                        }
                    }
                    activeScreen.DrawSite.ReDrawActiveScreen(true, false);
                }
                // Program files are reloaded with the current project name, OI type, protocol and
                // device map so they reflect the new format.
                NV3ProgramFiles.Default.LoadProgramFilesAaPerHGDeviceSettings(Default.ProjectName, ConfigurationDataBase.Default.GetCurrentOIType(),
                    projectSettingCDC.Protocol, projectSettingCDC.GetMapOfExternalDeviceNameAndProtocol());
            }
        }

        /// <summary>
        /// Copies prgFile's device format to every open TCE document whose program belongs to any
        /// external device on the same communication driver, except prgFile itself.
        /// </summary>
        private void FindTCEDocumentAndUpdate(eExternalDeviceCommunication externalDeviceCommunication, ProgramFile prgFile, bool editMode)
        {
            bool found = false;
            var documentDict = TCE.TCEManager.Instance.DocMgr.Documents;
            List<string> externalDeviceNameList = new List<string>();
            // editMode chooses the editor document set in place of the main document set, and
            // decides which display is refreshed below.
            if (editMode)
                documentDict = TCE.TCEManager.Instance.DocMgr.EditorDocuments;

            // Example: devices A and B both use the same driver; a change on A's program collects
            // [A, B], so B's documents are updated too.
            for (int i = 0; i < projectSettingCDC.objHostIFNetworkCDC.NetworkList.Count; ++i)
            {
                if (projectSettingCDC.objHostIFNetworkCDC.NetworkList[i].ExternalDeviceCommunication == externalDeviceCommunication)
                    externalDeviceNameList.Add(projectSettingCDC.objHostIFNetworkCDC.NetworkList[i].ExternalDeviceName);
            }

            foreach (var document in documentDict.Values)
            {
                // The exclusion compares references, so a different ProgramFile object with the
                // same name is still updated.
                if (externalDeviceNameList.Contains(NV3HelperFunctions.GetExternalDeviceNameFromProgramName(document.PrgFile.Name)) && document.PrgFile != prgFile)
                {
                    document.PrgFile.DeviceFormat = prgFile.DeviceFormat;
                    found = true;
                }
            }
            // The display is refreshed only when at least one document was changed.
            if (found)
            {
                if (editMode)
                    TCE.TCEManager.Instance.TCEMainEditor.SetDeviceDisplayType();
                else
                    TCE.TCEManager.Instance.TCEMain.SetDeviceDisplayType();
            }
        }
        /// <summary>
        /// Publishes this manager's projectCDC as ProjectCDC.Instance and subscribes
        /// DeviceAddressFormatChanged once, using the same remove-then-add pattern.
        /// </summary>
        public void SetTCEDeviceFormat()
        {
            ProjectCDC.Instance = Default.projectCDC;
            TCE.TCEManager.Instance.DeviceAddressFormatChanged -= DeviceAddressFormatChanged;
            TCE.TCEManager.Instance.DeviceAddressFormatChanged += DeviceAddressFormatChanged;
        }

        #endregion


        #region Show Active Project

        /// <summary>
        /// Builds the device-to-driver map from P2F, loads program files for it, initializes the
        /// tag comment editor and the other helper settings, and returns the map to the caller.
        /// </summary>
        public Dictionary<string, WindOINV3.Common.CDC.CommunicationDriverCDC> InitializeTCE(bool useOldProjectName)
        {
            ProtocolList = new List<ProtocolCDC>();
            Dictionary<string, WindOINV3.Common.CDC.CommunicationDriverCDC> commDriverDictionary =
                new Dictionary<string, WindOINV3.Common.CDC.CommunicationDriverCDC>();
            GetMapOfExternalDeviceNameAndProtocolFromP2F(ref commDriverDictionary);

            // The old project name is used only when requested, non-empty and different from the
            // current name; its extension is stripped by Path.GetFileNameWithoutExtension. Any
            // other case loads under the current name.
            if (useOldProjectName && !string.IsNullOrEmpty(oldProjectName)
                && !string.Equals(oldProjectName, projectSettingCDC.ProjectName))
                NV3ProgramFiles.Default.LoadProgramFilesAaPerHGDeviceSettings(Path.GetFileNameWithoutExtension(oldProjectName),
                    projectSettingCDC.eOIType, projectSettingCDC.Protocol, commDriverDictionary);
            else
                NV3ProgramFiles.Default.LoadProgramFilesAaPerHGDeviceSettings(projectSettingCDC.ProjectName,
                    projectSettingCDC.eOIType, projectSettingCDC.Protocol, commDriverDictionary);

            // The tag comment editor gets the temporary folder, all loaded program files and the
            // LKR and LK limits, in that argument order.
            NV3HelperFunctions.InitializeTagCommentEditor(TemporaryFolderPath,
                NV3ProgramFiles.Default.programFilesForAll, projectCDC.ProjectSettingCDC.MaxLKRAddress, projectCDC.ProjectSettingCDC.MaxLKAddress);

            NV3HelperFunctions.InitVelledexSettings();
            NV3HelperFunctions.InitDRAVEVIOSettings();

            return commDriverDictionary;
        }
        /// <summary>
        /// Resets UI and manager state before screens are read: grid settings, the wnv bar,
        /// representation data, RACC paths and default properties.
        /// </summary>
        void BeforeLoadScreen()
        {
            IsNV4Closed = false;

            //Enable HomeTab Option
            WINDLDR.MainForm.Instance.EnableDisableHomeTabControlOnProjectClose();

            // This is the literal string "ON", not a boolean.
            OnOffButtonStatus = "ON";            

            // 画面の初期化を行う
            WNVScreenEntityManager.Default.LoadGridSettingsFromIni();
            WNVScreenEntityManager.Default.MainForm.wnvBar.Items.Clear();
            RepresentationManager.Default.Initialize();
            RepresentationManager.Default.ReadRepresentationData();

            // Load RACC path information to export RACC data with CSV
            LoadRACCDC();

            // Default プロパティの初期化
            WNVScreenEntityManager.Default.InitializeDefaultProperties();

            // 7.6.0: Enable Disable Change Product Series and Change Communication Driver during Change to NV3 Scenario
            EnableDisableForQATWhenOpening();

            WNVScreenEntityManager.Default.MainForm.SetToolTipsForQAT(
                WNVScreenEntityManager.Default.MainForm.MainRibbon.QuickToolbarItems,
                WNVScreenEntityManager.Default.MainForm.ButtonNameListForQAT);
        }

        /// <summary>
        /// Turns on the change product series, change communication driver and grid setting buttons
        /// with no condition.
        /// </summary>
        private void EnableDisableForQATWhenOpening()
        {
            mainForm.nvOption.btnChangeProductSeries.Enabled = true;
            mainForm.nvOption.btnChangeCoomunicationDriver.Enabled = true;
            mainForm.nvOption.btnGridSetting.Enabled = true;
        }

        /// <summary>
        /// Reads the project setting file into Default.projectSettingCDC and spreads its font,
        /// script and protocol values to the objects that use them.
        /// </summary>
        void ReadProjectSettingDataFile()
        {
            SerializationManager serialManager = SerializationManager.Default;
            serialManager.SymbolTable = Default.NV3SymbolTable;

            Default.IPAddressCDC.IPAddressBrowserInfo.Clear();
            Default.projectSettingCDC.ProjectName = Default.ProjectName;
            Default.IsTargetIPAddressInvokedForFirstTime = false;

            // Sixteen empty script entries are appended before the read; Add appends, so entries
            // already in the list stay and the list grows by 16.
            for (int i = 0; i < 16; ++i)
            {
                Default.projectSettingCDC.MultipleProjectScriptCDC.Add(new ProjectScriptCDC());
            }
            // The temporary folder path is stored with a trailing separator and shared with
            // NV3HelperFunctions.
            Default.projectSettingCDC.TempFolderPath = SerializationManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar;
            NV3HelperFunctions.TempFolderPath = Default.projectSettingCDC.TempFolderPath;

            serialManager.ReadProjectSettingFile(Default.projectSettingCDC, Default.MessageBrowserCDC);
            // multipleProjectScriptCDC refers to the same list the settings object holds, not a
            // copy.
            Default.multipleProjectScriptCDC = Default.projectSettingCDC.MultipleProjectScriptCDC;

            Default.CommunicationCDC.m_dwFontInformation = Default.projectSettingCDC.FontInformation;
            // The part font info takes the project's font information only when UseLargeFont is
            // checked; otherwise it is 0.
            PartDataCDC.FontInfo = (Default.projectSettingCDC.UseLargeFont == eCheckState.E_CHECKED) ? Default.CommunicationCDC.m_dwFontInformation : 0 ;
            Default.CommunicationCDC.FontSettingInfo = 0;

            ((ProjectSettingCDC)Default.objProjectSurrogateCDC).Protocol = Default.projectSettingCDC.Protocol;

            // Runs after the protocol has been copied to the surrogate, so the loaded information
            // includes it.
            Default.LoadProjectSettingInformation(false);

            //42181 - On Opening a project from installed folder, temp folder pasting validity is failing.
            Default.ProjectWindowTreeManager.ResetProjectName();

            Default.IsFileNewForNV = false;

            Default.ProjectWindowTreeManager.ResetSecurityGroup();

            // The text auto-resizing option follows the current checked state of the auto-resize
            // button.
            WindOINV4OptionsCDC.Instance.EnableTextAutoResizing = Default.mainForm.nvEditing.BtnAutoResize.Checked;
        }


        void ReadPrintSettingDataFile()
        {
            // Replaces the print settings with the object the serializer returns.
            Default.printSettingCDC = SerializationManager.Default.ReadPrintSettingFile();
        }

        void LoadScreenData(string tempFolderPath)
        {
           // Loads every screen file found in the temporary folder into full screens.
           List<string> FilesList = GetScreenFiles(tempFolderPath);

           LoadFiles(FilesList);
        }

        /// <summary>
        /// Load the screen data for Reuse
        /// </summary>
        /// <param name="tempFolderPath"></param>
        public void LoadReuseScreenData(string tempFolderPath, object invokedObj)
        {
            // Builds header-only screen entries for reuse, then opens the screen dialog unless a
            // download is closing.
            LoadOpenScreenForReuse(tempFolderPath);
            if (!isClosingDownload)
            {
                // A call from a ButtonItem inside an ItemContainer selects "All"; any other caller
                // uses the type stored in ReusedInScreenTreeOrScreenListInfo.
                string selectedType = invokedObj is ButtonItem && ((ButtonItem)invokedObj).Parent is ItemContainer ?
                    "All" : ReusedInScreenTreeOrScreenListInfo.Item2;

                // Popups count as the only reused screens when the selection is not "All" and the
                // stored flag is true.
                bool isOnlyPopupsReused = selectedType != "All"
                    && ReusedInScreenTreeOrScreenListInfo.Item1;
                new WindOINV3.DialogEventHandlers.OpenCloseDeleteScreenDlgHandler(selectedType,
                    eScreenDialogType.AllScreensFromProject, GlobalFunctions.IsReuseScreen, null, false,
                    isOnlyPopupsReused, ReusedInScreenTreeOrScreenListInfo.Item3);
            }
        }

        /// <summary>
        /// This function loads the given list of files to the UI
        /// </summary>
        /// <param name="FilesList"></param>
        /// <returns></returns>
        public void LoadFiles(List<string> FilesList)
        {
            // The reuse list is cleared on a normal load too; each file's bool result is ignored,
            // so one failed screen does not stop the rest.
            WNVScreenEntityManager.Default.ReuseScreenList.Clear();
             foreach (string item in FilesList)
            {
                LoadScreen(item);
            }

             // To update tag text while editing in xref report screen from NV4.
             WNVScreenEntityManager.Default.UpdateComponentTextForTextId();
        }

        void LoadOpenScreenForReuse(string tempFolderPath)
        {
            // Unlike LoadScreen, only each file's type, path, number and title are filled, each on
            // a fresh DrawScreen with its own drawing panel.
            List<string> FilesList = GetScreenFiles(tempFolderPath);
            WNVScreenEntityManager.Default.ReuseScreenList.Clear();
            // This local hides the class's activeScreen field, which this method does not change.
            IDrawScreen activeScreen=null;
            
            foreach (string filePath in FilesList)
            {
                activeScreen = new DrawScreen(new WindOINV3.Drawing.DrawingPanel());
                ScreenPropertyComponent newScreen = new ScreenPropertyComponent();
                newScreen.Type = GetScreenTypeFromFileName(Path.GetFileName(filePath));
                newScreen.FilePath = filePath;
                SetScreenInfoForReuseOpenScreen(filePath, ref newScreen);
                activeScreen.SetComponent(newScreen);
                WNVScreenEntityManager.Default.ReuseScreenList.Add(activeScreen);
            }
        }

        /// <summary>
        /// Reads only the screen number and title from a screen file header: 2 bytes skipped, a
        /// ushort number, 56 more bytes skipped, then the title string.
        /// </summary>
        void SetScreenInfoForReuseOpenScreen(string filePath, ref ScreenPropertyComponent screen)
        {
            try
            {
                // Read the screen from file
                int PRE_POSITION = 56; // Skip data before the title
                FileStream stream = null;
                // If the file is missing, Number and Title keep their previous values and no error
                // is logged.
                if (File.Exists(filePath))
                {
                    stream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                    try
                    {
                        BinaryReaderEx r = new BinaryReaderEx((Stream)stream);
                        /* Read the header */
                        r.ReadBytes(2); // Header[2]

                        /* Read the screen number */
                        screen.Number = (int)r.ReadUShort();

                        r.ReadBytes(PRE_POSITION);
                        
                        screen.Title = r.ReadString();
                    }
                    finally
                    {
                        // The stream is closed in finally, so a failed read still releases the
                        // file before the outer catch logs it.
                        stream.Close();
                    }
                }

                // Unless a project is being converted, the minor version upgrade helper is set up
                // with an empty string, once for each file read.
                if (!GlobalFunctions.IsConvertingOldProject && !IsConverted)
                {
                    CurrentMinorVersionUpgradeHelper.Instance.InitMinorVersionUpgradeHelper(string.Empty);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the screen keeps whatever values were
                // read before the failure.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Identifies screen type based on the selected tree node
        /// </summary>
        /// <param name="node"> Selected tree node </param>
        /// <returns>ScreenType</returns>
        public string GetScreenTypeAsSelectedNode(Node node)
        {
            // Returns "Popup Screen" when the node's own text or its parent's text equals the
            // localized popup or password input screens label, and "Base Screen" otherwise; a null
            // node or a node with no parent gives "Base Screen".
            string storedStringForPopupScreen = XMLResourceManager.Default.GetMLString("WNV_PROJECT_WINDOW_TEXT_POPUP_SCREENS_50");
            string storedStringForPasswordInputScreen = XMLResourceManager.Default.GetMLString("WNV_PROJECT_WINDOW_TEXT_PASSWORD_INPUT_SCREENS_50");
            string screeniNfo = "Base Screen";

            if (node is DevComponents.AdvTree.Node &&
               node.Parent != null &&
               ((string.Equals(node.Parent.Text, storedStringForPopupScreen)
               || string.Equals(node.Text, storedStringForPopupScreen))
               || (string.Equals(node.Parent.Text, storedStringForPasswordInputScreen)
               || string.Equals(node.Text, storedStringForPasswordInputScreen))))
            {
                screeniNfo = "Popup Screen";
            }

            return screeniNfo;
        }

        /// <summary>
        /// Opens the given file name as a screen and builds the  data structures (Non UI)
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool LoadScreen(string filePath)
        {
            // The screen type comes from the file name; "Invalid Screen" skips deserialization and
            // returns false.
            bool result = true;
            ScreenPropertyComponent newScreen = new ScreenPropertyComponent();
            newScreen.FilePath = filePath;
            newScreen.Type = GetScreenTypeFromFileName(Path.GetFileName(filePath));

            if (newScreen.Type != "Invalid Screen" && LoadScreen(newScreen))
            {
                // After a successful load the PictureManager's active number and type are set
                // before CreateScreen runs.
                newScreen.IsScreenInternallySaved = true;

                // Set the PictureManager Active Screen Number
                WindOINV3.PictureManager.PictureManager.Default.ActiveScreenNumber = newScreen.Number;
                // Set the PictureManager Active Screen Type
                WindOINV3.PictureManager.PictureManager.Default.ActiveScreenType = newScreen.Type;

                WNVScreenEntityManager.Default.CreateScreen(newScreen, false, GlobalFunctions.IsReuseScreen);
            }
            else
                result = false;

            // Unless screens are being reused, FilePath is replaced with the path the entity
            // manager gives for the screen, even when the load failed.
            if (!GlobalFunctions.IsReuseScreen)
                newScreen.FilePath = WNVScreenEntityManager.Default.GetFilePathForScreen(newScreen);
            return result;
        }

        /// <summary>
        /// Deserializes one screen with the current project's LK and LKR limits copied into the
        /// serializer first. Any exception is logged and turned into false. If the serializer
        /// replaces the object through ref, only this method's copy of the reference changes; the
        /// caller keeps the object it passed in.
        /// </summary>
        public bool LoadScreen(ScreenPropertyComponent screen)
        {
            bool result = true;
            try
            {
                SerializationManager.Default.MaxLKAddress = projectCDC.ProjectSettingCDC.MaxLKAddress;
                SerializationManager.Default.MaxLKRAddress = projectCDC.ProjectSettingCDC.MaxLKRAddress;

                result = SerializationManager.Default.LoadScreen(ref screen);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
                result = false;
            }
            return result;
        }


        #endregion



        /// <summary>
        /// Finishes opening a project: refreshes cross-reference data, clears the old project name,
        /// rebuilds default properties and the object list, updates file size and time stamps, and
        /// reattaches event handlers.
        /// </summary>
        void AfterLoadProject(bool isToRefeshQat)
        {
            TCE.TCEManager.Instance.RefreshNVCRWData(WNVManager.Default.GetNVFilteredCrossReferenceData());
            RefreshABTagCrossReference();    

            if (WindOINV4OptionsCDC.Instance.AutomaticFileSave)
            {
                WINDLDR.MainController.Instance.SetBackupTimer();
            }
            
            IsNewProject = false;

            isLoadProjectNotSaved = true;

            // Both the manager and the serializer lose the old name here, so a later
            // InitializeTCE(true) loads under the current name.
            oldProjectName = string.Empty;
            SerializationManager.Default.OldProjectName = string.Empty;

            NV3HelperFunctions.UpdateTagCommentEditor(ProjectName, NV3ProgramFiles.Default.programFilesForAll);

            WNVScreenEntityManager.Default.MainForm.InitializeWNVStatusBar(isToRefeshQat);
            WNVScreenEntityManager.Default.SetPopupFrameVisible();
            Helper.getCurrentOIType -= WNVScreenEntityManager_getCurrentOIType;
            Helper.getCurrentOIType += WNVScreenEntityManager_getCurrentOIType;

            Helper.getCurrentOIModel -= WNVScreenEntityManager_getCurrentOIModel;
            Helper.getCurrentOIModel += WNVScreenEntityManager_getCurrentOIModel;

            var modelString = ConfigurationDataBase.Default.OItypeData.QueryCurrentModelString();
            // A new default properties container is built for the current model before the default
            // properties are initialized from it.
            WNVScreenEntityManager.Default.DefaultPropertiesContainerCDC = new DefaultPropertiesContainerCDC(modelString);

            WNVScreenEntityManager.Default.InitializeDefaultProperties();           

            // Ensures the configured part contents in the object list window are bound.
            PartLibraryManager.Default.SetSupporttedPartDic();
            PartLibraryManager.Default.InitializeData(true);
            ObjectListManager.Default.Initialize(true);
            
            // All three object list filters are checked, so every layer type is shown.
            ObjectListManager.Default.MainForm.wnvObjectList1.chkFrontLayer.Checked = true;
            ObjectListManager.Default.MainForm.wnvObjectList1.chkPart.Checked = true;
            ObjectListManager.Default.MainForm.wnvObjectList1.chkDrawing.Checked = true;            

            string fileExtn=string.Empty;
            GetFileExtension(ConfigurationDataBase.Default.ProjectData.QueryBitmapdataFileExtn(), out fileExtn);
            // The bitmap data size is computed from temporary folder files with the extension the
            // configuration gives.
            projectSettingCDC.BitMapDataSize = CalculateBitmapDataSize(TemporaryFolderPath, fileExtn);

            projectSettingCDC.OriginalProjectPath = saveProjectPath;

            // The order matters: Modified takes the previous Accessed value before Accessed is set
            // to the current time.
            projectSettingCDC.Modified = projectSettingCDC.Accessed;           
            projectSettingCDC.Accessed = GetCurrentTime();

            ProjectWindowTreeManager.RefreshScreenList();
            ProjectWindowTreeManager.AddEventHandlers();

            WNVScreenEntityManager.Default.WorkSpaceScreenList.InitialScreenList();
            SerializationManager.Default.IsCalledFromUpload = false;
            ScriptMonitorDialogHandler.InitializeScriptMonitorDialogHandler();
            WNVScreenEntityManager.Default.InitializeEventHandlers();
            mainForm.wnvScreenDiagram1.AddEventHandlers();
            mainForm.ResetMaximumSizeForFormat();
            mainForm.wnvToolBox1.InitWNVToolBox();
            WNVScreenEntityManager.Default.RefreshAllDeviceHolderSettingsCDCList();
            WNVMonitorManager.Instance.IsUpdateScreenList = true;

            EnableTCEAndLibraryShortCutWhenInit();            
        }
    }
}
