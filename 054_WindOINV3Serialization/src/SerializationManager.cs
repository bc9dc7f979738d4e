/*
 * Saves and restores the parts of a project: screens, settings files, script and message
 * libraries, pictures, NMF data, tag files and the compressed tag archive. Most methods create a
 * short-lived serializer object for one file and pass the caller's data straight to it. One shared
 * instance is reached through Default, which callers may replace with a subclass, since the
 * constructor is protected and many methods are virtual; ResetSerializationManager puts the
 * original back. Several methods fall back to Default.TemporaryFolderPath when given no folder, so
 * that path must be set before they run. Saving a screen records its read and write device lists
 * by screen number, and a screen load exposes the screen so serial-ID callbacks and device address
 * conversion can update it and its device-removed flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using TCE;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.ScriptManager.Interfaces;
using WindLDR.TagManager;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Global;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization.CommInterfaceData;
using WindOINV3.Serialization.PartObjects;
using WindOINV4.TagManager;
using WindOINV4.WNVHelp;
using NV3Symbol = TagManager.NV3Symbol;

namespace WindOINV3.Serialization
{
    /// <summary>
    /// SerializationManager: used to maintain the Serialization Interface
    /// This is a Singleton Class
    /// </summary>
    public class SerializationManager
    {
        /// <summary>
        /// Symbol Table
        /// </summary>
        private ISymbolTable symboltable;

        /// <summary>
        /// HG.tag file name.
        /// </summary>
        private const string internalDevicesTagFileName = "HG.tag";

        /// <summary>
        /// Starts empty. Methods here that get an empty folder argument read this value through
        /// Default, not through the instance they are called on, so it must be set on Default
        /// before they run.
        /// </summary>
        private string temporaryFolderPath = string.Empty;

        /// <summary>
        /// host device tag file name.
        /// </summary>
        private string hostDevicesTagFileName = string.Empty;

        /// <summary>
        /// the original name of the loaded project
        /// </summary>
        private string oldProjectName = string.Empty;

        /// <summary>
        /// Open project version
        /// </summary>
        private string openProjectVersion = string.Empty;

        /// <summary>
        /// is called from upload
        /// </summary>
        private bool isCalledFromUpload;

        /// <summary>
        /// the project's setting
        /// </summary>
        private ProjectSettingCDC projectSettingCDC;
        private bool isConvertForHeadsize;

        /// <summary>
        /// Safari, Sofia and Super Windows: Max addr of LK devices
        /// </summary>
        private short maxLKAddress = 1024;

        /// <summary>
        /// Safari, Sofia and Super Windows: Max addr of LKR devices
        /// </summary>
        private short maxLKRAddress = 1024;

        /// <summary>
        /// Total Read/Write device in base screen
        /// </summary>
        private Dictionary<int, List<READ_DEVICE_INFO>[]> totalReadWriteDeviceForBaseScreen;

        /// <summary>
        /// Total Read/Write device in popup screen
        /// </summary>
        private Dictionary<int, List<READ_DEVICE_INFO>[]> totalReadWriteDeviceForPopupScreen;

        /// <summary>
        /// Marked if there is a device has be removed while loading screen
        /// </summary>
        private bool deviceRemoved;

        /// <summary>
        /// The current screen component
        /// </summary>
        private WindOINV3.Data.DataObjects.Screen.ScreenPropertyComponent currentScreenComponent;

        /// <summary>
        /// Set to false at the start of ReadNMFDataFile and to true when an NMF load throws with
        /// the message WNV_VERSION_INVALID_NMF. Callers should check it after a read returns null
        /// to tell a version failure from other failures.
        /// </summary>
        private bool nmfFileVersionInvalid;

        /// <summary>
        /// Starts as an empty dictionary rather than null, so readers of TagInformationBlock get a
        /// usable map until a caller assigns another one.
        /// </summary>
        private Dictionary<string, bool> tagInformationBlock = new Dictionary<string, bool>();

        /// <summary>
        /// Starts as a 32-byte array. The setter replaces the array reference, so its length after
        /// assignment is whatever the caller supplies.
        /// </summary>
        private byte[] hashCodeForL2f = new byte[32];

        /// <summary>
        /// Filled by ReadABTagDataFile and passed to both address conversion paths in
        /// GetFormattedDeviceAddress. It stays null until it is read or assigned, and the
        /// conversion helpers then receive null.
        /// </summary>
        private Dictionary<int, Dictionary<int, string>> abTagIDDict;
        /// <summary>
        /// Passed to GetSerializationDeviceStruct by GetDeviceInfo only; GetDeviceStruct passes
        /// null in its place. It is set only through ABUserTagNameDict.
        /// </summary>
        private Dictionary<int, Dictionary<int, TCE.ICore.Data.UserTagName>> abUserTagNameDict;

        /// <summary>
        /// Signature of the callback that returns the saved part library folder path.
        /// </summary>
        public delegate string PartLibraryFloderPath();

        /// <summary>
        /// Must be assigned before GetCurrentSavedPartLibraryFolder is called, because that method
        /// invokes it with no null check; invoking it while unassigned throws
        /// NullReferenceException.
        /// </summary>
        public PartLibraryFloderPath GetSavedLibraryFolder;

        /// <summary>
        /// Hash code
        /// </summary>
        public byte[] HashCodeForL2f
        {
            get { return this.hashCodeForL2f; }
            set { this.hashCodeForL2f = value; }
        }

        /// <summary>
        /// Safari, Sofia and Super Windows: Max addr of LK devices
        /// </summary>
        public short MaxLKAddress
        {
            get { return this.maxLKAddress; }
            set { this.maxLKAddress = value; }
        }

        /// <summary>
        /// Safari, Sofia and Super Windows: Max addr of LKR devices
        /// </summary>
        public short MaxLKRAddress
        {
            get { return this.maxLKRAddress; }
            set { this.maxLKRAddress = value; }
        }

        /// <summary>
        /// Total Read/Write device in base screen
        /// </summary>
        public Dictionary<int, List<READ_DEVICE_INFO>[]> TotalReadWriteDeviceForBaseScreen
        {
            // Null until the first SaveScreen creates it, unless it is assigned. Each value is a
            // two-element array keyed by screen number, with the read devices at index 0 and the
            // write devices at index 1.
            get { return this.totalReadWriteDeviceForBaseScreen; }
            set { this.totalReadWriteDeviceForBaseScreen = value; }
        }

        /// <summary>
        /// Total Read/Write device in popup screen
        /// </summary>
        public Dictionary<int, List<READ_DEVICE_INFO>[]> TotalReadWriteDeviceForPopupScreen
        {
            get { return this.totalReadWriteDeviceForPopupScreen; }
            set { this.totalReadWriteDeviceForPopupScreen = value; }
        }

        /// <summary>
        /// return is called from upload
        /// </summary>
        public bool IsCalledFromUpload
        {
            get { return this.isCalledFromUpload; }
            set { this.isCalledFromUpload = value; }
        }

        /// <summary>
        /// the nv3 symbol table object
        /// </summary>
        public ISymbolTable SymbolTable
        {
            // GetFormattedDeviceAddress registers symbols in this instance's table, while
            // GetDeviceInfo and GetDeviceStruct use Default.SymbolTable. The two are the same
            // table unless Default has been replaced by another instance.
            get { return this.symboltable; }
            set { this.symboltable = value; }
        }

        /// <summary>
        /// Default SerializationManager
        /// </summary>
        private static SerializationManager innerDefault = new SerializationManager();
        /// <summary>
        /// _default starts as the very instance held in innerDefault. Assigning Default changes
        /// only _default, so ResetSerializationManager can always return to the instance created
        /// when the type was first used.
        /// </summary>
        private static SerializationManager _default = SerializationManager.innerDefault;
        public static SerializationManager Default
        {
            get { return SerializationManager._default; }
            set { SerializationManager._default = value; }
        }

        /// <summary>
        /// the temporary folder path, for save the temporary file.
        /// </summary>
        public string TemporaryFolderPath
        {
            get { return this.temporaryFolderPath; }
            set { this.temporaryFolderPath = value; }
        }

        /// <summary>
        /// the project's setting
        /// </summary>
        public ProjectSettingCDC ProjectSettingCDC
        {
            // GetConvertedCoordinates reads this setting; while it is null, points pass through
            // that method unchanged.
            get { return this.projectSettingCDC; }
            set { this.projectSettingCDC = value; }
        }

        /// <summary>
        /// the original name of the loaded project
        /// </summary>
        public string OldProjectName
        {
            // When this is non-empty and differs from the current project name,
            // CheckIfNecessaryToRenameFile and GetIfNecessaryToRenameFile work with files named
            // after this old name.
            get { return this.oldProjectName; }
            set { this.oldProjectName = value; }
        }

        /// <summary>
        /// Open project version
        /// </summary>
        public string OpenProjectVersion
        {
            get { return this.openProjectVersion; }
            set { this.openProjectVersion = value; }
        }

        /// <summary>
        /// if the source OI is XGA and the current OI is XGT /WV
        /// </summary>
        public bool IsConvertForHeadsize
        {
            get { return this.isConvertForHeadsize; }
            set { this.isConvertForHeadsize = value; }
        }

        /// <summary>
        /// If there is any device that is removed while loading project.
        /// </summary>
        public bool DeviceRemoved
        {
            // Cleared by LoadScreen and raised by GetFormattedDeviceAddress on the reuse path.
            // Once true, it stays true until the next LoadScreen clears it.
            get { return deviceRemoved; }
            set { deviceRemoved = value; }
        }

        /// <summary>
        /// If NMF version is invalid.
        /// </summary>
        public bool NMFFileVersionInvalid
        {
            get { return nmfFileVersionInvalid; }
            set { nmfFileVersionInvalid = value; }
        }

        public Dictionary<int, Dictionary<int, TCE.ICore.Data.UserTagName>> ABUserTagNameDict
        {
            get { return this.abUserTagNameDict; }
            set { this.abUserTagNameDict = value; }
        }

        public Dictionary<int, Dictionary<int, string>> ABTagIDDict
        {
            get { return this.abTagIDDict; }
            set { this.abTagIDDict = value; }
        }

        public Dictionary<string, bool> TagInformationBlock
        {
            get { return this.tagInformationBlock; }
            set { this.tagInformationBlock = value; }
        }

        /// <summary>
        /// Construct SerializationManager
        /// </summary>
        protected SerializationManager()
        {
        }

        /// <summary>
        /// Reset SerializationManager.
        /// </summary>
        public static void ResetSerializationManager()
        {
            // Drops any substitute assigned to Default and restores the first instance. State held
            // on that instance, such as paths, device tables and symbol table, is kept and not
            // cleared.
            SerializationManager._default = SerializationManager.innerDefault;
        }

        /// <summary>
        /// Save the screen comopnents 
        /// </summary>
        /// <param name="screen">the screen to be saved</param>
        public void SaveScreen(IScreen screen, bool isChanged = true, bool isCalledFromAutoRecovery = false, bool isPartLib = false)
        {
            // Recorded in a static flag before any serializer is built, and the flag keeps this
            // screen's value after the method returns.
            GlobalFunctions.IsImportSecurityScreens = Helper.IsSecurityScreen(screen);
            ScreenSerializer screenSerializationManager = null;

            // The cast throws InvalidCastException if the screen is not a ScreenPropertyComponent.
            // Its Type string then decides which serializer is used.
            ScreenPropertyComponent screenComponent = (ScreenPropertyComponent)screen;

            // Add total read and write device container for base screen here
          lock (this)
            {
                // Add total base screen read and write device container here
                if (totalReadWriteDeviceForBaseScreen == null)
                {
                    // Both tables are created lazily under the same lock that guards the updates
                    // below, so two concurrent saves do not each create a dictionary and lose each
                    // other's entries.
                    totalReadWriteDeviceForBaseScreen = new Dictionary<int, List<READ_DEVICE_INFO>[]>();
                }

                // Add total popup screen read and write device container here
                if (totalReadWriteDeviceForPopupScreen == null)
                {
                    totalReadWriteDeviceForPopupScreen = new Dictionary<int, List<READ_DEVICE_INFO>[]>();
                }
            }


            // The two slots are filled from the serializer's ReadTableSO: read devices at index 0
            // and write devices at index 1. The array holds references to those lists and does not
            // copy them.
            List<READ_DEVICE_INFO>[] listDeviceCollection = new List<READ_DEVICE_INFO>[2];
            // Only the exact strings Base Screen and Popup Screen are handled. Any other Type
            // leaves the serializer null, so no device lists are recorded and nothing is written.
            if (screenComponent.Type == "Base Screen")
            {
                // Only base screens receive isPartLib; popup screens are always built without it.
                screenSerializationManager = new BaseScreenSerializer(screen, isPartLib);
                listDeviceCollection[0] = screenSerializationManager.ReadTableSO.ReadDeviceContainer;
                listDeviceCollection[1] = screenSerializationManager.ReadTableSO.WriteDeviceContainer;

                lock (this)
                {
                    // Saving the same screen number again replaces its entry, so each number keeps
                    // only the lists from its latest save. For example, saving screen 5 twice
                    // leaves the second pair.
                    if (totalReadWriteDeviceForBaseScreen.ContainsKey(screen.Number))
                    {
                        totalReadWriteDeviceForBaseScreen[screen.Number] = listDeviceCollection;
                    }
                    else
                    {
                        totalReadWriteDeviceForBaseScreen.Add(screen.Number, listDeviceCollection);
                    }
                }
            }
            else if (screenComponent.Type == "Popup Screen")
            {
                screenSerializationManager = new PopupScreenSerializer(screen);

                listDeviceCollection[0] = screenSerializationManager.ReadTableSO.ReadDeviceContainer;
                listDeviceCollection[1] = screenSerializationManager.ReadTableSO.WriteDeviceContainer;

                lock (this)
                {
                    if (totalReadWriteDeviceForPopupScreen.ContainsKey(screen.Number))
                    {
                        totalReadWriteDeviceForPopupScreen[screen.Number] = listDeviceCollection;
                    }
                    else
                    {
                        totalReadWriteDeviceForPopupScreen.Add(screen.Number, listDeviceCollection);
                    }
                }
            }

            // Auto-recovery writes the screen with a null stream whether or not isChanged is set.
            // It does not check SaveSucceed and leaves the saved and modified flags as they were.
            if (screenSerializationManager != null && isCalledFromAutoRecovery)
            {
                screenSerializationManager.SaveScreen(null);
            }
            else if (screenSerializationManager != null && isChanged)
            {
                // For part libraries, the help file's fatal-error flag is set to true before the
                // SaveSucceed check below.
                if (isPartLib)
                {
                    WNVHelpFile.SetFatalErrorFlag(true);
                }
                // The write is skipped if SaveSucceed already reports false. It is checked again
                // after the write, and the screen is marked saved and unmodified only when that
                // second check also passes.
                if (WNVHelpFile.SaveSucceed())
                {
                    screenSerializationManager.SaveScreen(null);
                    // Need to check whether the save failed when the SerializationManager writing files on the external memory.
                    if (WNVHelpFile.SaveSucceed())
                    {
                        screen.IsScreenInternallySaved = true;
                        screen.IsScreenSaved = true;
                        screen.IsModified = false;
                    }
                }
            }
        }

        /// <summary>
        /// Save the screen comopnents to the stream
        /// </summary>
        /// <param name="screen">the screen to be saved</param>
        /// <param name="fileStream">file stream of screen file</param>
        public void SaveScreen(IScreen screen, Stream fileStream)
        {
            // Unlike the other overload, this records no device lists, makes no save-status checks
            // and leaves the screen flags alone. Base screens are always serialized with isPartLib
            // false, and an unknown Type writes nothing to the stream.
            ScreenSerializer screenSerializationManager = null;
            ScreenPropertyComponent screenComponent = (ScreenPropertyComponent)screen;

            if (screenComponent.Type == "Base Screen")
            {
                screenSerializationManager = new BaseScreenSerializer(screen, false);
            }
            else if (screenComponent.Type == "Popup Screen")
            {
                screenSerializationManager = new PopupScreenSerializer(screen);
            }

            if (screenSerializationManager != null)
            {
                screenSerializationManager.SaveScreen(fileStream);
            }
        }

        /// <summary>
        /// Load the component data
        /// </summary>
        /// <param name="screenComponent">the screen component instance, that shows which type screen to be loaded</param>
        /// <returns>return whether the projcet is opened successfully</returns>
        public virtual bool LoadScreen(ref ScreenPropertyComponent screenComponent)
        {
            // Passed by reference to the serializer, and returned exactly as the serializer leaves
            // it. It stays false when Type matches neither screen kind and no serializer is made.
            bool openError = false;

            ScreenSerializer screenSerializationManager = null;
            // Cleared before loading so that DeviceRemoved reports only devices dropped while this
            // screen's addresses were converted by GetFormattedDeviceAddress.
            this.deviceRemoved = false;
            // Exposed while the load runs so SetNumericalInputSerialID and
            // SetCharacterInputSerialID can raise this screen's counters. Those calls update the
            // component passed in here, even if the serializer returns another object.
            this.currentScreenComponent = screenComponent;
            if (screenComponent.Type == "Base Screen")
            {
                screenSerializationManager = new BaseScreenSerializer((IScreen)screenComponent, false);
            }
            else if (screenComponent.Type == "Popup Screen")
            {
                screenSerializationManager = new PopupScreenSerializer(screenComponent);
            }

            if (screenSerializationManager != null)
            {
                // The serializer's result replaces the caller's reference through ref, and the
                // removal flag collected during the load is copied onto that returned component.
                screenComponent = screenSerializationManager.LoadScreen(ref openError);
                screenComponent.IsDeviceRemoved = deviceRemoved;
            }
            // Cleared after the load so that serial-ID calls made outside a load do nothing.
            this.currentScreenComponent = null;

            return openError;
        }

        /// <summary>
        /// Serialize the log setting data.
        /// </summary>
        /// <param name="projectCDC">The project CDC include the log setting data.</param>
        /// <param name="projectName">The project name.</param>
        /// <param name="temporaryFolderPath">The temporary folder path.</param>
        public void SaveLogSettingFile(ProjectCDC projectCDC, string projectName, string temporaryFolderPath = "")
        {
            // Writes the log settings file through a fresh LoggingSettingsDataFileSO. The empty
            // default folder is passed on as is for that object to handle.
            LoggingSettingsDataFileSO loggingFileSO = new LoggingSettingsDataFileSO();
            loggingFileSO.SaveLogSettingDataFileSO(projectCDC, projectName, temporaryFolderPath);
        }

        /// <summary>
        /// Serialize the multimedia setting data.
        /// </summary>
        /// <param name="multimediaCDC">The multimedia CDC include the multimedia setting data.</param>
        /// <param name="projectName">The project name.</param>
        /// <param name="temporaryFolderPath">The temporary folder path.</param>
        public void SaveMultimediaSettingsFile(MultimediaSettingsCDC multimediaCDC, string projectName, string temporaryFolderPath = "")
        {
            // Writes the multimedia settings file through a fresh MultimediaSettingFileSO, passing
            // the folder argument on unchanged.
            MultimediaSettingFileSO multimediaSettingFileSO = new MultimediaSettingFileSO();
            multimediaSettingFileSO.SaveMultimediaSettingFileSO(multimediaCDC, projectName, temporaryFolderPath);
        }

        /// <summary>
        /// Serialize the network setting data.
        /// </summary>
        /// <param name="projectSettingCDC">The project setting CDC.</param>
        /// <param name="projectCDC">The project CDC.</param>
        /// <param name="projectName">The project name.</param>
        /// <param name="temporaryFolderPath">The temporary folder path.</param>
        public void SaveNetworkSettingsDataFile(ProjectSettingCDC projectSettingCDC, ProjectCDC projectCDC, string projectName, string temporaryFolderPath = "")
        {
            // Writes the network settings from both CDCs through a fresh
            // NetworkSettingsDataFileSO.
            NetworkSettingsDataFileSO networkSettingsDataFileSO = new NetworkSettingsDataFileSO();
            networkSettingsDataFileSO.SaveNetworkSettingsDataFileSO(projectSettingCDC, projectCDC, projectName, temporaryFolderPath);
        }

        public void SaveBACNetSettingsDataFile(ProjectSettingCDC projectSettingCDC, ReadTableSO so, string temporaryFolderPath = "")
        {
            // An empty folder argument falls back to Default.TemporaryFolderPath. Either path goes
            // through AppendDirectorySeparator before the file name is joined to it.
            string tagTempfile = string.Empty;
            if (string.IsNullOrEmpty(temporaryFolderPath))
            {
                tagTempfile = GlobalFunctions.AppendDirectorySeparator(Default.TemporaryFolderPath);
            }
            else
            {
                tagTempfile = GlobalFunctions.AppendDirectorySeparator(temporaryFolderPath);
            }
                           
            var extn = ConfigurationDataBase.Default.ProjectData.QueryBACNetFileExtn();
            // The base name is the literal PROJECT lowercased to project, followed by the
            // extension that the configuration database reports for BACnet data.
            string fileName = tagTempfile + "PROJECT".ToLowerInvariant() + "." + extn;
            if (File.Exists(fileName))
            {
                // An existing file has its attributes reset to Normal first, so a read-only flag
                // does not stop the BACnet writer from overwriting it.
                File.SetAttributes(fileName, FileAttributes.Normal);
            }

            BACNetSO bacNetSO = new BACNetSO();
            // Writes the BACnet data table from the project settings together with the given read
            // table.
            bacNetSO.SaveBACNetData(projectSettingCDC.BACNetDataTable, so, fileName);
        }

        /// <summary>
        /// Serialize the Project Setting data
        /// </summary>
        /// <param name="projectSettingCDC">the project setting's setting</param>
        /// <param name="projectName">the project name</param>
        /// <param name="temporaryFolderPath">the temporary folder path</param>
        public void SaveProjectFile(ProjectSettingCDC projectSettingCDC, string projectName = "", string temporaryFolderPath = "")
        {
            ProjectSO projectSO = new ProjectSO();
            // Writes the project DAT file; ReadProjectSettingFile reads it back with
            // ReadProjectDATFile.
            projectSO.SaveProjectDATFile(projectSettingCDC, projectName, temporaryFolderPath);
        }

        public void SavePrintSettingFile(PrintSettingsCDC printCDC, string temporaryFolderPath = "")
        {
            string filePath = string.Empty;

            // Any existing PrintSettings.xml is deleted and then written again as UTF-8 XML. An
            // empty folder argument falls back to Default.TemporaryFolderPath.
            if (string.IsNullOrEmpty(temporaryFolderPath))
            {
                filePath = GlobalFunctions.AppendDirectorySeparator(Default.TemporaryFolderPath) + "PrintSettings.xml";
            }
            else
            {
                filePath = GlobalFunctions.AppendDirectorySeparator(temporaryFolderPath) + "PrintSettings.xml";
            }

            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }

            // The serializer is built from the runtime type of printCDC, so a null argument throws
            // here. ReadPrintSettingFile reads the file back as PrintSettingsCDC.
            XmlSerializer ser = new XmlSerializer(printCDC.GetType());
            StreamWriter writer = new StreamWriter(filePath, false, Encoding.UTF8);
            ser.Serialize(writer, printCDC);
            writer.Close();
            writer.Dispose();
        }

        /// <summary>
        /// Serialize the T2F file
        /// </summary>
        /// <param name="projectSettingCDC">The project setting's CDC</param>
        /// <param name="messageBrowserCDC">The MessageBrowserCDC</param>
        /// <param name="projectName">The project name</param>
        /// <param name="temporaryFolderPath">The temporary directory path</param>
        public void SaveT2f(ProjectSettingCDC projectSettingCDC, MessageBrowserCDC messageBrowserCDC, string projectName = "", string temporaryFolderPath = "")
        {
            ProjectSO projectSO = new ProjectSO();
            // Writes the project and message browser data with SaveProjectSO, which
            // ReadProjectSettingFile pairs with ReadProjectSO.
            projectSO.SaveProjectSO(projectSettingCDC, messageBrowserCDC, projectName, temporaryFolderPath);
        }

        /// <summary>
        /// Serialize the U2F file
        /// </summary>
        /// <param name="soundSettingsCDC">SoundSettingsCDC</param>
        /// <param name="projectName">The project name</param>
        /// <param name="temporaryFolderPath">the temporary directory path</param>
        public void SaveU2f(SoundSettingsCDC soundSettingsCDC, string projectName, string temporaryFolderPath = "")
        {
            SoundSettingsSO soundSettingsSO = new SoundSettingsSO();
            // Writes the sound settings through a fresh SoundSettingsSO.
            soundSettingsSO.SaveSoundSettingsSO(soundSettingsCDC, projectName, temporaryFolderPath);
        }
        /// <summary>
        /// saving the Script library to .psl file
        /// </summary>
        /// <param name="scriptList"> the sorted script list</param>
        /// <param name="projectName">The project name</param>
        /// <param name="temporaryFolderPath">The temporary directory path</param>
        public void SaveScriptFile(SortedList<int, IScript> scriptList, string projectName, string temporaryFolderPath = "")
        {
            ScriptLibraryFileSO scriptFileSO = new ScriptLibraryFileSO();
            // Writes the script list in its sorted key order as handed over, through
            // ScriptLibraryFileSO.
            scriptFileSO.SaveProjectScriptSO(scriptList, projectName, temporaryFolderPath);
        }

        public void SaveABTagDataFile(string projectName, string temporaryFolderPath = "", Dictionary<string, Dictionary<string, List<TCE.ICore.Data.DeviceInfo>>> crwData = null)
        {
            ABTagDataFileSO saveFile = new ABTagDataFileSO();
            // crwData defaults to null and is passed on unchanged. FilterCrossReferenceData
            // produces a map of this shape.
            saveFile.SaveABTagDataFile(projectName, temporaryFolderPath, crwData);
        }

        /// <summary>
        /// De-Serialize the log setting data
        /// </summary>
        /// <param name="projectCDC">project's settings</param>
        /// <param name="ProjectName">current project name</param>
        public virtual void ReadLogSettingFile(ProjectCDC projectCDC, string ProjectName)
        {
            LoggingSettingsDataFileSO loggingFileSO = new LoggingSettingsDataFileSO();
            // Fills the given ProjectCDC in place from the log settings file.
            loggingFileSO.ReadLogSettingDataFileSO(projectCDC, ProjectName);
        }

        /// <summary>
        /// Deserialize the MultimediaSettingsCDC data from file into cdc.
        /// </summary>
        /// <param name="multimediaCDC">The MultimediaSettingsCDC</param>
        /// <param name="ProjectName">The current project's name</param>
        public virtual void ReadMultimediaSettingsFile(MultimediaSettingsCDC multimediaCDC, string ProjectName)
        {
            MultimediaSettingFileSO multimediaSettingFileSO = new MultimediaSettingFileSO();
            // Fills the given multimedia CDC in place.
            multimediaSettingFileSO.ReadMultimediaSettingDataFileSO(multimediaCDC, ProjectName);
        }

        /// <summary>
        /// Deserialize the ProjectSettingCDC data from file into cdc.
        /// </summary>
        /// <param name="projectSettingCDC">The ProjectSettingCDC</param>
        /// <param name="projectCDC">The ProjectCDC</param>
        /// <param name="ProjectName">The current project's name</param>
        public virtual void ReadNetworkSettingsDataFile(ProjectSettingCDC projectSettingCDC, ProjectCDC projectCDC, string ProjectName)
        {
            NetworkSettingsDataFileSO networkSettingsDataFileSO = new NetworkSettingsDataFileSO();
            // Fills both CDCs in place from the network settings file.
            networkSettingsDataFileSO.ReadNetworkSettingsDataFileSO(projectSettingCDC, projectCDC, ProjectName);
        }

        public virtual void ReadBACNetSettingsDataFile(ProjectSettingCDC projectSettingCDC)
        {
            // Always reads from Default.TemporaryFolderPath with one separator appended. Unlike
            // the save, there is no folder argument and no call to AppendDirectorySeparator.
            string tagTempfile = Default.TemporaryFolderPath;
            tagTempfile += Path.DirectorySeparatorChar;
            var bacNetExtn = ConfigurationDataBase.Default.ProjectData.QueryBACNetFileExtn();
            string bacNetFileName = tagTempfile + "PROJECT".ToLowerInvariant() + "." + bacNetExtn;
            BACNetSO bacNetSO = new BACNetSO();
            bacNetSO.ReadBACNetData(bacNetFileName, projectSettingCDC);
        }

        /// <summary>
        /// Read the ProjectSetting
        /// </summary>
        /// <param name="a_projectSettingCDC"> the project setting CDC instance</param>
        /// <param name="a_MessageBrowserCDC" >the message blower instance</param>
        public virtual void ReadProjectSettingFile(ProjectSettingCDC a_projectSettingCDC, MessageBrowserCDC a_MessageBrowserCDC)
        {
            // Uses one ProjectSO for both reads into the same CDC. ReadProjectSO runs first with
            // the message browser, and the DAT file is read second.
            ProjectSO projectSO = new ProjectSO();
            projectSO.ReadProjectSO(a_projectSettingCDC, a_MessageBrowserCDC);
            projectSO.ReadProjectDATFile(a_projectSettingCDC);
        }

        public virtual PrintSettingsCDC ReadPrintSettingFile()
        {
            // Returns a new default PrintSettingsCDC when PrintSettings.xml is absent, so a
            // missing file never yields null. A file that is present is deserialized and copied
            // through the mapping helper into a fresh instance.
            PrintSettingsCDC printCDC = new PrintSettingsCDC();

            string filePath = GlobalFunctions.AppendDirectorySeparator(Default.TemporaryFolderPath) + "PrintSettings.xml";
            if (File.Exists(filePath))
            {
                string serializedCDC = File.ReadAllText(filePath);
                XmlSerializer sr = new XmlSerializer(printCDC.GetType());
                StringReader reader = new StringReader(serializedCDC);
                printCDC = GartaVan.AutoMapperHelpCommon.AutoMapperManager.Mapping<PrintSettingsCDC, PrintSettingsCDC>((PrintSettingsCDC)sr.Deserialize(reader));
                reader.Close();
                reader.Dispose();
            }

            return printCDC;
        }

        /// <summary>
        /// Read the U2F file
        /// </summary>
        /// <param name="soundSettingsCDC">the sound settings CDC instance</param>
        /// <param name="projectName">the current project name</param>
        /// <param name="temporaryFolderPath">the temporary directory path</param>
        public virtual void ReadSoundSettingsFile(SoundSettingsCDC soundSettingsCDC, string projectName, string temporaryFolderPath = "")
        {
            // Fills the given CDC in place through GetSoundSettings, using only the CDC and the
            // project name.
            SoundSettingsSO soundSettingsSO = new SoundSettingsSO();
            soundSettingsSO.GetSoundSettings(soundSettingsCDC, projectName);
        }

        public bool SaveCompressedBitmapDataFile(string projectName, string temporaryFolderPath = "")
        {
            // An empty folder argument selects the constructor that takes only the project name.
            CompressBitmapDataFileSO saveFile = null;
            if (string.IsNullOrEmpty(temporaryFolderPath))
            {
                saveFile = new CompressBitmapDataFileSO(projectName);
            }
            else
            {
                saveFile = new CompressBitmapDataFileSO(projectName, temporaryFolderPath);
            }

            /* Calling to create .c2f file having the compressed bitmaps */
            bool success = true;
            // Only creating the C2F file is guarded. Its exceptions are logged and turned into a
            // false return, while an exception from the constructor above still reaches the
            // caller.
            try
            {
                saveFile.CreateC2fFile();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), ex);
                success = false;
            }

            return success;
        }

        public void ReadCompressedBitmapDataFile(string ProjectName)
        {
            // There is no exception handling here, unlike the save, so decompression errors reach
            // the caller.
            CompressBitmapDataFileSO saveFile = new CompressBitmapDataFileSO(ProjectName);
            /* Call to perform De-Compression */
            saveFile.DeCompressC2fFile();
        }

        public void ReadScriptFileData(SortedList<int, IScript> ScriptListWNV, string strProjectName, string tempProjectPath, ProjectSettingCDC a_projectSettingCDC, bool isPartLib = false)
        {
            ScriptLibraryFileSO scriptLibraryFileSO = new ScriptLibraryFileSO();
            // Fills ScriptListWNV in place; isPartLib defaults to false.
            scriptLibraryFileSO.ReadScriptLibraryFileSO(ScriptListWNV, strProjectName, tempProjectPath, a_projectSettingCDC, isPartLib);
        }

        public Dictionary<int, Dictionary<int, string>> ReadABTagDataFile(string strProjectName, string tempProjectPath)
        {
            ABTagDataFileSO saveFile = new ABTagDataFileSO();
            // The result is cached in abTagIDDict and also returned. GetFormattedDeviceAddress
            // uses the cached map, so reading it before screens are loaded makes it available to
            // address conversion.
            this.abTagIDDict = saveFile.ReadABTagDataFile(strProjectName, tempProjectPath);
            return abTagIDDict;
        }

        public void SaveBlockTransferSettingData(RecipeDataSettingCDC recipeSettingsCDC, ProjectCDC projectCDC, string projectName, string temporaryFolderPath = "")
        {
            // Writes the block transfer file first and then the recipe file, each through its own
            // BlockTransferSettingFileSO.
            this.SaveBlockTransferSettingFile(recipeSettingsCDC, projectCDC, projectName, temporaryFolderPath);
            this.SaveRecipeSetting(recipeSettingsCDC, projectName, temporaryFolderPath);
        }

        public void ReadBlockTransferSettingData(RecipeDataSettingCDC recipeSettingsCDC, ProjectCDC projectCDC, string ProjectName)
        {
            // Reads in the same order as saved: the E2F block transfer data, then the F2F recipe
            // data, both into the same recipe CDC.
            this.ReadBlockTransferE2FFile(recipeSettingsCDC, projectCDC, ProjectName);
            this.ReadRecipeSettingF2FFile(recipeSettingsCDC, ProjectName);
        }

        public bool SaveFile(string sFilePath, ISymbolTable symbolTable)
        {
            // Returns true only when every tag file written by the NV4 serializer reports success
            // and no exception occurred.
            return this.WriteWNVSymbolTableTagFile(sFilePath, symbolTable);
        }

        public void WriteWNVSymbolTableXrfFile(string sFilepath, ISymbolTable SymbolTable, List<TCE.ICore.Data.DeviceInfo> crwData)
        {
            // For each loaded document, collects the cross-reference entries whose symbolName
            // equals the allocation number of a symbol of that document's program type. It then
            // writes them to that document's XRef file.
            foreach(var doc in TCE.TCEManager.Instance.DocMgr.Documents.Values)
            {
                List<TCE.ICore.Data.DeviceInfo> crwObj = new List<TCE.ICore.Data.DeviceInfo>();
                foreach (var device in crwData)
                {
                    foreach (var symbol in SymbolTable.GetSymbolList())
                    {
                        // A device that matches two symbols is added twice. A document with no
                        // match still gets a file written from an empty list. The cast throws
                        // InvalidCastException if the table holds a symbol that is not an
                        // NV3Symbol.
                        if (device.symbolName == symbol.GetAllocationNumber() && doc.PrgFileName == ((NV3Symbol)symbol).SymbolType)
                        {
                            crwObj.Add(device);
                        }
                    }
                }

                var serializer = new TagFileSerializer();
                // The path joins sFilepath and the program file's XRefFileName with the platform
                // separator; a new serializer is created for each document.
                serializer.SerializeCRWLst(sFilepath + Path.DirectorySeparatorChar + doc.PrgFile.XRefFileName, crwObj);
            }
        }

        public bool WriteWNVSymbolTableTagFile(string sFilepath, ISymbolTable SymbolTable)
        {
            // Stays false if anything throws, because the exception is logged and not rethrown.
            bool result = false;
            try
            {
                // Symbols are first regrouped by program type with converted addresses, and any
                // symbol whose address ends up empty is left out of every tag file.
                var symbolCollection = GetNewSymbol(SymbolTable);
                bool hasCanceled = false;
                WindOINV4.TagManager.NV4TagFileSerializer nv4Serializer = new WindOINV4.TagManager.NV4TagFileSerializer();
                foreach (var document in TCE.TCEManager.Instance.DocMgr.Documents.Values)
                {
                    // AB native tag documents and Micro800 controller documents get no tag file
                    // from this method.
                    if (!document.PrgFile.IsABNativeTag() && !document.PrgFile.IsABMicro800ControllerTag())
                    {
                        if (document.PrgFile.IsDRAVEVIOProtocol() && document.DRAVEVIOInfo != null)
                        {
                            // DRAVEVIO documents that carry info write their own total-flow tag
                            // file. The result of that write does not affect the return value.
                            TCE.Core.DRAVEVIOTotalFlowHelper.WriteDRAVEVIOTotalFlowTagFile(sFilepath + Path.DirectorySeparatorChar + document.TagFileName, document.DRAVEVIOInfo.ConfigureApplication);
                        }
                        else
                        {
                            // A document with no symbols still gets a tag file written from an
                            // empty list. A false return marks the whole call as canceled, but the
                            // loop still writes the remaining documents.
                            if (!nv4Serializer.Write(sFilepath + Path.DirectorySeparatorChar + document.TagFileName, symbolCollection.ContainsKey(document.PrgFileName) ? symbolCollection[document.PrgFileName] : new List<ISymbol>()))
                            {
                                hasCanceled = true;
                            }
                        }
                    }
                }

                result = !hasCanceled;
            }
            catch(Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), ex);
            }

            return result;
        }
        /// <summary>
        /// Builds a map from symbol type, which callers match against a document's PrgFileName, to
        /// new NV3Symbol copies carrying converted addresses. The lock is taken on the table object
        /// itself for the whole enumeration. The typed foreach throws InvalidCastException on any
        /// symbol that is not an NV3Symbol.
        /// </summary>
        private Dictionary<string, List<ISymbol>> GetNewSymbol(ISymbolTable symbolTable)
        {
            Dictionary<string, List<ISymbol>> symbolCollection = new Dictionary<string, List<ISymbol>>();
            lock (symbolTable)
            {
                foreach (NV3Symbol symbol in symbolTable.GetSymbolList())
                {
                    ISymbol newSymbol;
                    // First turns the stored allocation number into the address form used for
                    // device communication.
                    string allocationNumber = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceCommunicationSpecificDeviceAddress(symbol.GetAllocationNumber());
                    // Then passes it by ref with the LKR and LK limits, in that order. The helper
                    // may rewrite or clear it, and an empty result drops the symbol.
                    WindOINV4.TagManager.NV3HelperFunctions.RemoveInvalidLKAndLKRDeviceAddress(ref allocationNumber, this.maxLKRAddress, this.maxLKAddress);
                    if (!string.IsNullOrEmpty(allocationNumber))
                    {
                        // The copy keeps the tag name, comment, device CDC and symbol type; only
                        // the allocation number changes.
                        newSymbol = new NV3Symbol(symbol.TagName, symbol.GetComment(), allocationNumber, true, symbol.DeviceCDC, symbol.SymbolType);
                        if (symbolCollection.ContainsKey(symbol.SymbolType))
                        {
                            symbolCollection[symbol.SymbolType].Add(newSymbol);
                        }
                        else
                        {
                            symbolCollection.Add(symbol.SymbolType, new List<ISymbol>() { newSymbol });
                        }
                    }
                }
            }

            return symbolCollection;
        }

        public Dictionary<string, Dictionary<string, List<TCE.ICore.Data.DeviceInfo>>> FilterCrossReferenceData(string filepath, ISymbolTable SymbolTable, List<TCE.ICore.Data.DeviceInfo> crwData, bool isForABTag = false)
        {
            // Maps each upper-cased tag file name to that document's filtered devices, and
            // documents with no match are left out. On any exception, the entries gathered so far
            // are returned after the error is logged.
            Dictionary<string, Dictionary<string, List<TCE.ICore.Data.DeviceInfo>>> objFilteredDevicesList = new Dictionary<string, Dictionary<string, List<TCE.ICore.Data.DeviceInfo>>>();
            try
            {
                var symbolCollection = GetNewSymbol(SymbolTable);
                Dictionary<string, List<TCE.ICore.Data.DeviceInfo>> crwDataByName = new Dictionary<string, List<TCE.ICore.Data.DeviceInfo>>();
                // Indexes the cross-reference entries by symbolName so the filter can look up a
                // symbol's devices directly. Entries that share a name end up in one list.
                for (int k = 0; k < crwData.Count; k++)
                {
                    if (crwDataByName.ContainsKey(crwData[k].symbolName))
                    {
                        crwDataByName[crwData[k].symbolName].Add(crwData[k]);
                    }
                    else
                    {
                        crwDataByName.Add(crwData[k].symbolName, new List<TCE.ICore.Data.DeviceInfo>() { crwData[k] });
                    }
                }

                var nv4Serializer = new WindOINV4.TagManager.NV4TagFileSerializer();
                var tagFilePath = string.Empty;
                // Walks the documents from last to first, following the enumeration order of the
                // document manager's value collection.
                for (int i = TCE.TCEManager.Instance.DocMgr.Documents.Values.Count - 1; i >= 0; i--)
                {
                    var document = TCE.TCEManager.Instance.DocMgr.Documents.Values.ElementAt(i);
                    // With isForABTag false, every document is filtered. With it true, only AB
                    // native tag documents and Micro800 controller documents are filtered.
                    if (!isForABTag || document.PrgFile.IsABNativeTag() || document.PrgFile.IsABMicro800ControllerTag())
                    {
                        // The external device ID is looked up from the device name derived from
                        // the program file name.
                        var externalDeviceID = WindOINV4.TagManager.NV3HelperFunctions.GetExternalDeviceIDForExternalDeviceName(WindOINV4.TagManager.NV3HelperFunctions.GetExternalDeviceNameFromProgramName(document.PrgFileName));
                        tagFilePath = filepath + Path.DirectorySeparatorChar + document.TagFileName;
                        var filteredDevices = nv4Serializer.FilterCRWData(tagFilePath, symbolCollection.ContainsKey(document.PrgFileName) ? symbolCollection[document.PrgFileName] : new List<ISymbol>(), crwDataByName, SymbolTable, externalDeviceID, document);
                        if (filteredDevices.Count > 0)
                        {
                            // Two documents whose tag file names differ only in case make Add
                            // throw, which ends the loop through the catch with a partial result.
                            objFilteredDevicesList.Add(document.TagFileName.ToUpperInvariant(), filteredDevices);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }

            return objFilteredDevicesList;
        }

        #region Recipe Management Serializer
        /// <summary>
        /// Save Recipe Settings and Recipe Group related files
        /// </summary>
        public void SaveRecipeSetting(RecipeDataSettingCDC recipeSettingCDC, string projectName, string temporaryFolderPath = "")
        {
            BlockTransferSettingFileSO blockTransferSettingFileSO = new BlockTransferSettingFileSO();
            // Writes the recipe data file; ReadRecipeSettingF2FFile reads it back with
            // ReadRecipeDataFileF2F.
            blockTransferSettingFileSO.SaveRecipeDataFile(recipeSettingCDC, projectName, temporaryFolderPath);
        }

        public void SaveBlockTransferSettingFile(RecipeDataSettingCDC recipeSettingCDC, ProjectCDC projectCDC, string projectName, string temporaryFolderPath = "")
        {
            BlockTransferSettingFileSO blockTransferSettingFileSO = new BlockTransferSettingFileSO();
            // Writes the block transfer file from the recipe and project CDCs.
            blockTransferSettingFileSO.SaveBlockTransferSettingFileSO(recipeSettingCDC, projectCDC, projectName, temporaryFolderPath);
        }

        public void ReadBlockTransferE2FFile(RecipeDataSettingCDC l_pRecipeSettingCDC, ProjectCDC projectCDC, string ProjectName)
        {
            BlockTransferSettingFileSO blockTransferSettingFileSO = new BlockTransferSettingFileSO();
            // Fills the recipe CDC from the block transfer file.
            blockTransferSettingFileSO.ReadBlockTransferFileSO(l_pRecipeSettingCDC, projectCDC, ProjectName);
        }

        public void ReadRecipeSettingF2FFile(RecipeDataSettingCDC l_pRecipeSettingCDC, string ProjectName)
        {
            BlockTransferSettingFileSO blockTransferSettingFileSO = new BlockTransferSettingFileSO();
            // Fills the recipe CDC from the F2F recipe file.
            blockTransferSettingFileSO.ReadRecipeDataFileF2F(l_pRecipeSettingCDC, ProjectName);
        }

        #endregion


        /// <summary>
        /// Save Message Libarary File
        /// </summary>
        public void SaveMessageLibraryDataFile(MessageBrowserCDC messageBrowserCDC, string projectName, string temporaryFolderPath = "", bool isPartLib = false)
        {
            // isPartLib is given to the SO's constructor, not to the save call.
            MessageLibraryDataFileSO messageLibraryDataFileSO = new MessageLibraryDataFileSO(isPartLib);
            messageLibraryDataFileSO.SaveMessageLibraryDataFile(messageBrowserCDC, projectName, temporaryFolderPath);
        }

        /// <summary>
        /// Read Message Libarary File
        /// </summary>
        public void ReadMessageLibraryDataFile(MessageBrowserCDC messageBrowserCDC, string ProjectName, string tempFolderPath, bool isPartLib = false)
        {
            MessageLibraryDataFileSO messageLibraryDataFileSO = new MessageLibraryDataFileSO(isPartLib);
            // isPartLib goes to the constructor, while the last argument of the read call is
            // always false.
            messageLibraryDataFileSO.ReadMessageLibraryDataFile(messageBrowserCDC, ProjectName, tempFolderPath, false);
        }

        /// <summary>
        /// Save MQTT file
        /// </summary>
        public void SaveMQTTSettingFile(ProjectSettingCDC ProjectSettingCDC, string temporaryFolderPath = "")
        {
            MQTTSettingFileSO mqttSettingFileSO = new MQTTSettingFileSO();
            // Writes the MQTT settings held in the given project settings.
            mqttSettingFileSO.SaveMQTTSettingFileSO(ProjectSettingCDC, temporaryFolderPath);
        }

        /// <summary>
        /// Read MQTT file
        /// </summary>
        public void ReadMQTTSettingFile(ProjectSettingCDC ProjectSettingCDC, bool isUpload)
        {
            MQTTSettingFileSO mqttSettingFileSO = new MQTTSettingFileSO();
            // Fills the project settings from the MQTT file; isUpload is passed on unchanged.
            mqttSettingFileSO.ReadMQTTSettingFileSO(ProjectSettingCDC, isUpload);
        }

        /// <summary>
        /// Save User Protocol data
        /// </summary>
        public void SaveUserProtocolData(ProtocolCDC l_pProtocolCDC, string a_sUserCommunicationDirectoryPath)
        {
            UserProtocolDataSO userProtocolDataSO = new UserProtocolDataSO();
            // Writes the protocol data under the given user communication directory.
            userProtocolDataSO.SaveUserProtocolFileSO(l_pProtocolCDC, a_sUserCommunicationDirectoryPath);
        }

        /// <summary>
        /// Save Alarm Log Settings.
        /// </summary>
        /// <param name="alarmLogSettingsCDC">The alarm log settings CDC.</param>
        /// <param name="alarmLogSettingsFilePath">The file path of alarm log settings.</param>
        public void SaveAlarmLogSettingsData(AlarmLogSettingsCDC alarmLogSettingsCDC, string alarmLogSettingsFilePath)
        {
            LoggingSettingsDataFileSO loggingFileSO = new LoggingSettingsDataFileSO();
            // Writes the alarm log settings to the exact path given, with no folder fallback.
            loggingFileSO.SaveAlarmLogSettingDataFileSO(alarmLogSettingsCDC, alarmLogSettingsFilePath);
        }

        /// <summary>
        /// Read Alarm Log Settings
        /// </summary>
        public void ReadAlarmLogSettingsData(AlarmLogSettingsCDC alarmLogSettingsCDC, FileStream filestream, BinaryReaderEx binaryReader, ref bool isBlankDeviceExisted)
        {
            LoggingSettingsDataFileSO loggingFileSO = new LoggingSettingsDataFileSO();
            // The caller owns the stream and reader and positions them; this only forwards them,
            // and isBlankDeviceExisted is passed on by ref.
            loggingFileSO.ReadAlarmLogSettingDataFileSO(alarmLogSettingsCDC, filestream, binaryReader, ref isBlankDeviceExisted);
        }

        /// <summary>
        /// Read User Protocol Data
        /// </summary>
        public void ReadUserProtocolData(ref List<ProtocolCDC> l_pProtocolCDC, string ProjectName, bool isExportData)
        {
            UserProtocolDataSO userProtocolDataSO = new UserProtocolDataSO();
            // Fills or replaces the caller's protocol list through ref.
            userProtocolDataSO.ReadUserProtocolFileSO(ref l_pProtocolCDC, ProjectName, isExportData);
        }

        /// <summary>
        /// Save Picture Libarary
        /// </summary>
        public void SaveBitmapDataFile(string projectName, PictureBrowserCDC pictureBrowserCDC, string temporaryFolderPath = "")
        {
            BitmapDataFileSO bitmapDataFileSO = null;
            if (string.IsNullOrEmpty(temporaryFolderPath))
            {
                // An empty folder argument selects the constructor that takes only the project
                // name.
                bitmapDataFileSO = new BitmapDataFileSO(projectName, false);
            }
            else
            {
                bitmapDataFileSO = new BitmapDataFileSO(projectName, temporaryFolderPath, false);
                // With a folder, the SO is also told to treat the project path as the bitmap file
                // path. SaveBitmapINIFile does not make this call.
                bitmapDataFileSO.SetBitmapFilePathAsProjectPath();
            }

            bitmapDataFileSO.SaveBitmapDataFile(pictureBrowserCDC, false);
        }

        public void SaveBitmapINIFile(string projectName, PictureBrowserCDC pictureBrowserCDC, string temporaryFolderPath = "")
        {
            BitmapDataFileSO bitmapDataFileSO = null;
            if (string.IsNullOrEmpty(temporaryFolderPath))
            {
                bitmapDataFileSO = new BitmapDataFileSO(projectName, false);
            }
            else
            {
                bitmapDataFileSO = new BitmapDataFileSO(projectName, temporaryFolderPath, false);
            }

            // Writes only the picture INI data, choosing the constructor the same way as
            // SaveBitmapDataFile.
            bitmapDataFileSO.SaveBitmapINIFile(pictureBrowserCDC);
        }
        /// <summary>
        /// Read Picture Libarary
        /// </summary>
        public void ReadBitmapDataFile(string ProjectName, PictureBrowserCDC pictureBrowserCDC, string tempProjectPath)
        {
            // Always uses the constructor that takes a folder, even when tempProjectPath is empty.
            BitmapDataFileSO bitmapDataFileSO = new BitmapDataFileSO(ProjectName, tempProjectPath, false);
            bitmapDataFileSO.ReadBitMapdDataDataFileSO(pictureBrowserCDC, ProjectName, false);
        }

        /// <summary>
        /// Get the current saved part library folder.
        /// </summary>
        public string GetCurrentSavedPartLibraryFolder()
        {
            // Returns whatever the assigned callback returns.
            return this.GetSavedLibraryFolder();
        }

        /// <summary>
        /// Save NMF datafile.
        /// </summary>
        public void SaveNMFDataFile(List<IComponent> selectedComponentList, string filePathNMF, int widthNMF, int heightNMF, System.Drawing.Point NMFStartPt, bool isNVMetaFile = false)
        {
            // Always uses an NMF SO with part-library mode off. The size, start point and
            // isNVMetaFile flag are passed straight through.
            NMFDataFileSO nmfSaveFile = new NMFDataFileSO(false);
            nmfSaveFile.SaveNMFfile(selectedComponentList, filePathNMF, widthNMF, heightNMF, NMFStartPt, isNVMetaFile);
        }

        /// <summary>
        /// Read NMF datafile.
        /// </summary>
        /// <param name="needToConvert">True: the nmf data indicate this is old screen data, False: the nmf data to contain database data to display the proper image which is wnv3 or oit </param>
        public List<IComponent> ReadNMFDataFile(string filePathNMF, bool needToConvert = true, bool isPartLib = false)
        {
            // Returns null on any load failure, and exceptions are logged rather than thrown.
            List<IComponent> loadedComponentsList = null;

            // Check the invalid pf nmf version
            this.NMFFileVersionInvalid = false;

            // The version flag is reset before loading, so it describes only this read.
            try
            {
                NMFDataFileSO nmfLoadFile = new NMFDataFileSO(isPartLib);
                loadedComponentsList = nmfLoadFile.LoadNMFData(filePathNMF, needToConvert);
            }
            catch (Exception ex)
            {
                // An invalid version is identified by the exception message
                // WNV_VERSION_INVALID_NMF. That message is used as a resource key, and its
                // localized text is formatted with a second localized string filled with the
                // exception's Source.
                if (ex.Message == "WNV_VERSION_INVALID_NMF")
                {
                    this.NMFFileVersionInvalid = true;
                    String strErrorMsg = String.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString(ex.Message), String.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_VERSION_INVALID_NMF_NAME"), ex.Source));
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(strErrorMsg, ex.StackTrace, ErrorType.Exception), null);
                }
                else
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
                }

                loadedComponentsList = null;
            }

            return loadedComponentsList;
        }
        #region Function for exporting nmf file to library (from window)

        /// <summary>
        /// Save nmf file into library from window
        /// </summary>
        public void SaveImportedNMFToLIB(string importedNMFPath, string LIBPathName, string folderNameEmpty)
        {
            // Loads the NMF with conversion on, then saves it again through the same SO. Before
            // the save, the SO is pointed at the library path and folder, and the width and height
            // kept by the load are reused with origin 0,0.
            try
            {
                NMFDataFileSO nmfLoadFile = new NMFDataFileSO(false);

                //Check the invalid pf nmf version
                List<IComponent> loadedComponentsList = nmfLoadFile.LoadNMFData(importedNMFPath, true);

                nmfLoadFile.FilePathNMF = LIBPathName;
                nmfLoadFile.FolderNameNMF = folderNameEmpty;

                nmfLoadFile.SaveNMFfile(loadedComponentsList, nmfLoadFile.FilePathNMF, nmfLoadFile.WidthOfNMF, nmfLoadFile.HeightOfNMF, new Point(0, 0), false);
            }
            catch (Exception ex)
            {
                // Handles errors like ReadNMFDataFile, except that NMFFileVersionInvalid is not
                // reset first, so a true value from an earlier call is kept.
                if (ex.Message == "WNV_VERSION_INVALID_NMF")
                {
                    this.NMFFileVersionInvalid = true;
                    String strErrorMsg = String.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString(ex.Message), String.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_VERSION_INVALID_NMF_NAME"), ex.Source));
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(strErrorMsg, ex.StackTrace, ErrorType.Exception), null);
                }
                else
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
                }
            }
        }
        #endregion

        /// <summary>
        /// Get Device Information
        /// </summary>
        public void GetDeviceInfo(string cdcStoreDeviceAddress, ref DEVICE_STRUCT deviceStruct)
        {
            // deviceStruct is always replaced, so an empty address yields a fresh
            // DEVICE_STRUCT(true) whatever the caller passed in.
            deviceStruct = new DEVICE_STRUCT(true);
            global::Data.Core.Document document = null;
            if (!string.IsNullOrEmpty(cdcStoreDeviceAddress))
            {
                // Makes sure the address has a symbol in Default.SymbolTable before it is resolved
                // against that same table.
                WindOINV4.TagManager.NV3HelperFunctions.CheckAndAddNewSymbol(string.Empty, cdcStoreDeviceAddress, string.Empty, Default.SymbolTable, false);
                // The resolved document is discarded here; GetDeviceStruct returns it instead.
                deviceStruct = WindOINV4.TagManager.NV3HelperFunctions.GetSerializationDeviceStruct(cdcStoreDeviceAddress, Default.SymbolTable, out document, abUserTagNameDict);
            }
        }

        /// <summary>
        /// Get Device Struct
        /// </summary>
        public global::Data.Core.Document GetDeviceStruct(string cdcStoreDeviceAddress, ref MonitorDeviceStruct deviceStruct)
        {
            // Resolves the address the same way as GetDeviceInfo, but passes null for the user tag
            // name map. It then copies the five fields into the monitor struct. For an empty
            // address the fields come from DEVICE_STRUCT(true) and null is returned.
            DEVICE_STRUCT temp = new DEVICE_STRUCT(true);
            global::Data.Core.Document document = null;
            if (!string.IsNullOrEmpty(cdcStoreDeviceAddress))
            {
                WindOINV4.TagManager.NV3HelperFunctions.CheckAndAddNewSymbol(string.Empty, cdcStoreDeviceAddress, string.Empty, Default.SymbolTable, false);
                temp = WindOINV4.TagManager.NV3HelperFunctions.GetSerializationDeviceStruct(cdcStoreDeviceAddress, Default.SymbolTable, out document, null);
            }
            deviceStruct.DeviceID = temp.DeviceID;
            deviceStruct.PortNo = temp.PortNo;
            deviceStruct.Bit = temp.Bit;
            deviceStruct.Dummy = temp.Dummy;
            deviceStruct.Address = temp.Address;
            return document;
        }

        /// <summary>
        /// get the CDC device address by the device struct
        /// </summary>
        /// <param name="device_struct">device struction</param>
        /// <param name="deviceTypeFilter">device type filter</param>
        public virtual string GetCDCStoreDeviceAddressForDeviceStruct(WindLDR.Globals.DEVICE_STRUCT device_struct, string deviceTypeFilter = "ALL")
        {
            // The default filter ALL is passed on. Only the reuse path inside
            // GetFormattedDeviceAddress wraps it in a one-element list.
            return this.GetFormattedDeviceAddress(device_struct, deviceTypeFilter);
        }


        /// <summary>
        /// Gets the formatted device address.
        /// </summary>
        /// <param name="device_struct">The device_struct.</param>
        protected virtual string GetFormattedDeviceAddress(DEVICE_STRUCT device_struct, string deviceTypeFilter)
        {
            // DeviceID 0 means no device and yields an empty string, the same test IsEmptyDevice
            // applies.
            string cdcDeviceAddress = string.Empty;
            if (device_struct.DeviceID != 0)
            {
                RegisteredDeviceCDC registeredDeviceCDC = new RegisteredDeviceCDC();

                registeredDeviceCDC.Address = device_struct.Address;
                // Bit is narrowed to Int16 to fit the CDC.
                registeredDeviceCDC.Bit = (System.Int16)device_struct.Bit;
                registeredDeviceCDC.DeviceID = device_struct.DeviceID;
                registeredDeviceCDC.PortNo = device_struct.PortNo;

                bool sendMessage = false;

                //Reuse project
                if (GlobalFunctions.IsReuseScreen)
                {
                    // The helper's static DeviceRemoved flag is cleared before each reuse
                    // conversion and ORed into this instance's flag afterwards. One removed device
                    // therefore keeps deviceRemoved true for the rest of the screen load.
                    WindOINV4.TagManager.NV3HelperFunctions.DeviceRemoved = false;
                    //Format device address and create new symbol
                    cdcDeviceAddress = WindOINV4.TagManager.NV3HelperFunctions.ConvertReuseProjectDeviceAddress(registeredDeviceCDC
                        , new List<string>() { deviceTypeFilter }, this.maxLKRAddress, this.maxLKAddress, this.abTagIDDict);
                    deviceRemoved = WindOINV4.TagManager.NV3HelperFunctions.DeviceRemoved || deviceRemoved;
                }
                else
                {
                    //Format device address and create new symbol
                    cdcDeviceAddress = WindOINV4.TagManager.NV3HelperFunctions.GetCDCDeviceAddressByDeviceCDC(registeredDeviceCDC, ref sendMessage
                        , this.maxLKRAddress, this.maxLKAddress, abTagIDDict);
                    // Outside reuse, a non-empty address is registered in this instance's
                    // SymbolTable, with the address passed as both of the first two arguments.
                    if (!string.IsNullOrEmpty(cdcDeviceAddress))
                    {
                        WindOINV4.TagManager.NV3HelperFunctions.CheckAndAddNewSymbol(cdcDeviceAddress, cdcDeviceAddress, string.Empty, SymbolTable, false);
                    }
                }
            }

            return cdcDeviceAddress;
        }

        /// <summary>
        /// is empty device
        /// </summary>
        /// <param name="device_struct">the device need to be test whether its empty</param>
        public bool IsEmptyDevice(DEVICE_STRUCT device_struct)
        {
            // True exactly when DeviceID is 0; the port, bit and address are not checked.
            bool isEmptyDevice = true;
            if (device_struct.DeviceID == 0)
            {
                isEmptyDevice = true;
            }
            else
            {
                isEmptyDevice = false;
            }
            return isEmptyDevice;
        }

        public void GetConvertedCoordinates(ref Point point)
        {
            // The point is left unchanged when no project setting is set, for both VGA and SVGA
            // conversions, and for any other conversion type. It is scaled only for the XGA to WV
            // or XGT conversion when the source is XGA and the target is XGT or WideVGA.
            if (this.projectSettingCDC != null)
            {
                switch (this.projectSettingCDC.CoordinateConversionType)
                {
                    case eCoordinateConverisonType.VGAToXGAOrXGTOrWV:
                    case eCoordinateConverisonType.SVGAToWideXGA:
                        break;

                    case eCoordinateConverisonType.XGAToWVOrXGT:
                        //  2.5,2.5 for Touch;  1.87,3.33 for key
                        if (this.projectSettingCDC.SourceOIType == eOIType.XGA)
                        {
                            switch (this.projectSettingCDC.eOIType)
                            {
                                case eOIType.XGT:
                                case eOIType.WideVGA:
                                    if (this.projectSettingCDC.InstallationType == eInstallationType.Touch)
                                    {
                                        // The cast truncates; a touch point of 10,10 becomes
                                        // 25,25.
                                        point.X = (int)(point.X * 2.5f);
                                        point.Y = (int)(point.Y * 2.5f);
                                    }
                                    else
                                        if (this.projectSettingCDC.InstallationType == eInstallationType.Key
                                            || this.projectSettingCDC.InstallationType == eInstallationType.KeyWideVGA)
                                        {
                                            // A key point of 10,10 becomes 18,33 after truncation.
                                            // Installation types other than touch and the two key
                                            // types are left unchanged.
                                            point.X = (int)(point.X * 1.87f);
                                            point.Y = (int)(point.Y * 3.33f);
                                        }
                                    break;
                            }
                        }
                        break;

                    default:
                        break;
                }
            }
        }

        public void SavePartsLibraryData(string projectName, string temporaryFolderPath = "")
        {
            PartLibraryDataFileSO partLibraryDataFileSO = null;
            if (string.IsNullOrEmpty(temporaryFolderPath))
            {
                // An empty folder argument selects the constructor that takes only the project
                // name.
                partLibraryDataFileSO = new PartLibraryDataFileSO(projectName);
            }
            else
            {
                partLibraryDataFileSO = new PartLibraryDataFileSO(projectName, temporaryFolderPath);
            }

            partLibraryDataFileSO.SavePartLibraryDataFile();
        }

        public void LoadPartsLibraryData(string projectName)
        {
            // Always uses the constructor that takes no folder.
            PartLibraryDataFileSO partLibraryDataFileSO = new PartLibraryDataFileSO(projectName);

            partLibraryDataFileSO.LoadPartLibraryDataFile();
        }
        #region Save and retrieve project compressed tag data file
        /// <summary>
        /// Save project compressed tag data file
        /// </summary>
        public void SaveCompressedTagDataFile(string projectName, string temporaryFolderPath = "")
        {
            // Overwrites the shared pattern field on every call. Used with GetFiles, External
            // Device*.tag matches every tag file whose name starts with External Device.
            hostDevicesTagFileName = string.Format("{0}*.tag", "External Device");
            string tagTempFolder = string.Empty;
            if (string.IsNullOrEmpty(temporaryFolderPath))
            {
                tagTempFolder = GlobalFunctions.AppendDirectorySeparator(Default.TemporaryFolderPath);
            }
            else
            {
                tagTempFolder = GlobalFunctions.AppendDirectorySeparator(temporaryFolderPath);
            }

            try
            {
                // Any failure here, including a missing folder, is logged and swallowed, so the
                // caller gets no sign that the archive was not written.
                var tagFileExtn = ConfigurationDataBase.Default.ProjectData.QueryCompressedTagDataFileExtn();

                //To compress files added incremental loading feature
                //Start
                List<FileInfo> filesToArchive = new List<FileInfo>();
                var tagTempDir = new DirectoryInfo(tagTempFolder);
                //Adding tag files to be archived
                filesToArchive.AddRange(tagTempDir.GetFiles(hostDevicesTagFileName));
                string filePath = tagTempFolder + internalDevicesTagFileName;
                if (File.Exists(filePath))
                {
                    filesToArchive.Add(new FileInfo(filePath));
                }
                //Adding pictureManager.ini file to be archived
                filePath = tagTempFolder + "PICTUREMANAGER.INI";
                if (File.Exists(filePath))
                {
                    filesToArchive.Add(new FileInfo(filePath));
                }
                //Adding project.dat file to be archived
                filePath = tagTempFolder + "Project.dat";
                if (File.Exists(filePath))
                {
                    filesToArchive.Add(new FileInfo(filePath));
                }
                //Adding PrintSettings.xml
                filePath = tagTempFolder + "PrintSettings.xml";
                if (File.Exists(filePath))
                {
                    filesToArchive.Add(new FileInfo(filePath));
                }
                filePath = tagTempFolder + "eip.dat";
                if (File.Exists(filePath))
                {
                    filesToArchive.Add(new FileInfo(filePath));
                }
                //End
                ArchiveManager fileCompression = new WindLDR.Globals.ArchiveManager();
                if (string.IsNullOrEmpty(temporaryFolderPath))
                {
                    // The archive is written into the same folder the files come from, named
                    // projectName plus the configured extension. The result is then passed to
                    // AlignFileWithBytes with 4.
                    fileCompression.CompressFolder(filesToArchive.ToArray(), Default.TemporaryFolderPath, Default.TemporaryFolderPath, projectName + "." + tagFileExtn);
                    Helper.AlignFileWithBytes(GlobalFunctions.AppendDirectorySeparator(Default.TemporaryFolderPath) + projectName + "." + tagFileExtn, 4);
                }
                else
                {
                    fileCompression.CompressFolder(filesToArchive.ToArray(), temporaryFolderPath, temporaryFolderPath, projectName + "." + tagFileExtn);
                    Helper.AlignFileWithBytes(GlobalFunctions.AppendDirectorySeparator(temporaryFolderPath) + projectName + "." + tagFileExtn, 4);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), ex);
            }
        }

        /// <summary>
        /// Read project compressed tag data file
        /// </summary>
        public void ReadCompressedTagDataFile(string projectName)
        {
            // Always works in Default.TemporaryFolderPath with one separator appended; there is no
            // folder argument.
            string tagTempFolder = Default.TemporaryFolderPath;
            tagTempFolder += Path.DirectorySeparatorChar;
            var tagFileExtn = ConfigurationDataBase.Default.ProjectData.QueryCompressedTagDataFileExtn();

            // Files are extracted into a SubFolder scratch directory, which the finally block
            // deletes whether or not the copies succeed.
            var tempDirectoryToDecompressFilesTo = Path.Combine(tagTempFolder, "SubFolder");
            try
            {
                ArchiveManager fileCompressionManager = new WindLDR.Globals.ArchiveManager();
                // First renames an archive still named after the old project, when the names
                // differ, so the decompression finds projectName plus the extension.
                Default.CheckIfNecessaryToRenameFile(projectName, tagTempFolder, "." + tagFileExtn);
                fileCompressionManager.DecompressFiles(Default.TemporaryFolderPath, tempDirectoryToDecompressFilesTo, projectName + "." + tagFileExtn);
                foreach (string decompressedFile in Directory.GetFiles(tempDirectoryToDecompressFilesTo))
                {
                    // Any file of the same full name already in the temporary folder is deleted
                    // before the copy.
                    string oldFile = tagTempFolder + Path.GetFileName(decompressedFile);
                    //if older filename(1. 2 1 is already exist in temp folder then default (1.2.1)should be deleted for copy of file to work
                    if (File.Exists(oldFile))
                    {
                        File.Delete(oldFile);
                    }


                    if (File.Exists(tempDirectoryToDecompressFilesTo + Path.DirectorySeparatorChar + Path.GetFileName(decompressedFile)))
                    {
                        // The two settings files keep their names. The comparison is
                        // case-sensitive, so any other casing takes the branch below.
                        if (Path.GetFileName(decompressedFile).Equals("PICTUREMANAGER.INI") || Path.GetFileName(decompressedFile).Equals("Project.dat"))
                        {
                            File.Copy(tempDirectoryToDecompressFilesTo + Path.DirectorySeparatorChar + Path.GetFileName(decompressedFile), oldFile, true);
                        }
                        else
                        {
                            /* Read Project File Data and Write into Temporary TAG file. */
                            string[] tempFileNameSplit = Path.GetFileName(oldFile).Split(".".ToCharArray());
                            // Other files keep only their last two dot-separated parts. For
                            // example, A.B.tag becomes B.tag, while HG.tag and eip.dat stay as
                            // they are. A name with no dot makes the index -1 throw, which ends
                            // the loop through the catch.
                            int tabSplitCount = tempFileNameSplit.Length;
                            oldFile = Path.GetDirectoryName(oldFile);
                            oldFile += Path.DirectorySeparatorChar;
                            string fileName = string.Join(".", new[] { tempFileNameSplit[tabSplitCount - 2], tempFileNameSplit[tabSplitCount - 1] });
                            oldFile += fileName;
                            File.Copy(tempDirectoryToDecompressFilesTo + Path.DirectorySeparatorChar + Path.GetFileName(decompressedFile), oldFile, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                if (Directory.Exists(tempDirectoryToDecompressFilesTo))
                    Directory.Delete(tempDirectoryToDecompressFilesTo, true);
            }
        }
        #endregion

        #region CommunicationInterfaceData
        /// <summary>
        /// Save communication data file
        /// </summary>
        public void SaveCommunicationInterfaceData(ProjectCDC projectCDC, string projectName, string temporaryFolderPath = "")
        {
            // The SO is built around the project CDC and writes its communication interface data.
            CommInterfaceDataFileSO commInterfaceDataFileSO = new CommInterfaceDataFileSO(projectCDC);
            commInterfaceDataFileSO.SaveCommunicationInterfaceDataFileSO(projectName, temporaryFolderPath);
        }

        /// <summary>
        /// Load communication data file
        /// </summary>
        public virtual void LoadCommunicationInterfaceData(ProjectCDC projectCDC, string projectName)
        {
            // Fills the project CDC that the SO was built around.
            CommInterfaceDataFileSO commInterfaceDataFileSO = new CommInterfaceDataFileSO(projectCDC);
            commInterfaceDataFileSO.ReadCommunicationInterfaceDataFileSO(projectName);
        }

        public static void SetProductVersionForNV2NV4(ref VERSION_NO_STRUCT VersionNo)
        {
            VersionNo.MajorVersionNo = 6;
            VersionNo.MinorVersionNo1 = 0;
            VersionNo.MinorVersionNo2 = 0;
            VersionNo.VersionNo3 = 4;
        }

        public static void SetProductVersionForNV4Version(string ProductVersion, ref PROJECTCONFIGURERANGE_STRUCT VersionNo)
        {
            //Set NV4Version
            byte sPrototype = 0;
            byte sBugfix = 0;
            byte sMinor = 0;
            byte sMajor = 0;

            // With three or more dot-separated parts, the first three become Major, Minor and
            // Bugfix. For example, 1.2.3 gives 1, 2 and 3, while 1.2 leaves all of them at 0. A
            // part that is not numeric or is above 255 throws from int.Parse or Convert.ToByte.
            string[] productVersionArray = ProductVersion.Split('.');
            if (productVersionArray.Count() > 2)
            {
                sMajor = Convert.ToByte(int.Parse(productVersionArray[0]));
                sMinor = Convert.ToByte(int.Parse(productVersionArray[1]));
                sBugfix = Convert.ToByte(int.Parse(productVersionArray[2]));
            }

            // With exactly four parts, the fourth is zero-padded to four digits and characters 2
            // and 3 become Prototype. So 45 becomes 0045 and gives 45, and 12345 gives 34; with
            // any other count Prototype is 0.
            if (productVersionArray.Length == 4)
            {
                productVersionArray[3] = string.Format("{0:D4}", Convert.ToInt32(productVersionArray[3]));
                sPrototype = Convert.ToByte(int.Parse(productVersionArray[3].Substring(2, 2)));
                VersionNo.VersionForNV4.Prototype = sPrototype;
            }
            else
            {
                VersionNo.VersionForNV4.Prototype = 0;
            }

            VersionNo.VersionForNV4.Major = sMajor;
            VersionNo.VersionForNV4.Minor = sMinor;
            VersionNo.VersionForNV4.Bugfix = sBugfix;
        }

        /// <summary>
        /// Load map of external device name and protocol from the P2F file
        /// </summary>
        public virtual void LoadMapOfExternalDeviceNameAndProtocolFromP2F(ProjectCDC projectCDC, ref Dictionary<string, CommunicationDriverCDC> mapOfExternalDeviceAndProtocol, string projectName, string tempFolder = null)
        {
            CommInterfaceDataFileSO commInterfaceDataFileSO = new CommInterfaceDataFileSO(projectCDC);
            commInterfaceDataFileSO.GetMapOfExternalDeviceNameAndProtocolP2F(ref mapOfExternalDeviceAndProtocol, projectName, tempFolder);
        }
        #endregion

        /// <summary>
        /// Read project data to set OI Type for project
        /// </summary>
        public virtual void ReadProjectOITypeFromT2F(ProjectSettingCDC projectSettingCDC)
        {
            ProjectSO projectSO = new ProjectSO();
            projectSO.ReadProjectSOToSetOIType(projectSettingCDC);
        }

        public virtual WindLDR.Globals.DEVICE_STRUCT ReadDeviceData(BinaryReaderEx br)
        {
            // Reads the device record in a fixed order: DeviceID, PortNo, Bit and Dummy as single
            // bytes, then Address as an unsigned 32-bit value. WriteDeviceData writes the same
            // fields in the same order, so the two must change together.
            return new WindLDR.Globals.DEVICE_STRUCT()
            {
                DeviceID = br.ReadByte(),
                PortNo = br.ReadByte(),
                Bit = br.ReadByte(),
                Dummy = br.ReadByte(),
                Address = br.ReadUInt32()
            };
        }
        public virtual void WriteDeviceData(BinaryWriterEx bw, WindLDR.Globals.DEVICE_STRUCT deviceStruct)
        {
            // Field order must match ReadDeviceData exactly.
            bw.WriteByte(deviceStruct.DeviceID);
            bw.WriteByte(deviceStruct.PortNo);
            bw.WriteByte(deviceStruct.Bit);
            bw.WriteByte(deviceStruct.Dummy);
            bw.WriteUInt(deviceStruct.Address);
        }

        public virtual void CheckIfNecessaryToRenameFile(string newProjectName, string fileDirectory, string fileNameExcludeProjectName)
        {
            // Renames only when an old project name is known and differs in an ordinal,
            // case-sensitive comparison. fileDirectory must already end in a separator. For
            // example, old A, new B and suffix .tag move dir/A.tag to dir/B.tag, and File.Move
            // throws if the source is missing or the target exists.
            if (!string.IsNullOrEmpty(this.oldProjectName)
                && !string.Equals(this.oldProjectName, newProjectName))
            {
                if (fileNameExcludeProjectName.Contains(".."))
                {
                    // Each .. in the suffix is collapsed to a single dot, so a suffix built by
                    // joining two dots still forms a valid name.
                    fileNameExcludeProjectName = fileNameExcludeProjectName.Replace("..", ".");
                }
                File.Move(fileDirectory + oldProjectName + fileNameExcludeProjectName
                    , fileDirectory + newProjectName + fileNameExcludeProjectName);
            }
        }

        public virtual string GetIfNecessaryToRenameFile(string newProjectName, string fileDirectory, string fileNameExcludeProjectName)
        {
            // Returns the path under the old project name when a rename would be needed, otherwise
            // under the new one. This does no .. collapsing and never touches the file system.
            string filename = fileDirectory + newProjectName + fileNameExcludeProjectName;
            if (!string.IsNullOrEmpty(this.OldProjectName)
                && !string.Equals(this.OldProjectName, newProjectName))
            {
                filename = fileDirectory + oldProjectName + fileNameExcludeProjectName;
            }

            return filename;
        }

        /// <summary>
        /// Write the EIP file using the EIP data
        /// </summary>
        /// <param name="projectCDC">The projectCDC</param>
        public virtual void WriteEtherNetIPData(ProjectCDC projectCDC, string tempPath)
        {
            EtherNetIPSO eipData = new EtherNetIPSO();
            // An empty tempPath falls back to Default.TemporaryFolderPath, and either path goes
            // through AppendDirectorySeparator.
            if (string.IsNullOrEmpty(tempPath))
            {
                tempPath = WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator(Default.TemporaryFolderPath);
            }
            else
            {
                tempPath = WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator(tempPath);
            }
            var extn = ConfigurationDataBase.Default.ProjectData.QueryEtherNetIPExtn();
            string filename = tempPath + "PROJECT".ToLowerInvariant() + "." + extn;
            // When IsUseEIP is false, DeleteEDSFile is called with the same path instead of saving
            // the data table.
            if (projectCDC.ProjectSettingCDC.IsUseEIP)
            {
                GartaVan.EIP.DataClasses.EtherNetIPDataTable eipDataTable = projectCDC.ProjectSettingCDC.EIPDataTable;
                eipData.SaveData(eipDataTable, filename);
            }
            else
            {
                eipData.DeleteEDSFile(filename);
            }
        }

        /// <summary>
        /// Read the EIP file to the project
        /// </summary>
        /// <param name="projectCDC">The projectCDC</param>
        public virtual void ReadEtherNetIPData(ProjectCDC projectCDC, string tempPath, bool isUpload)
        {
            EtherNetIPSO eipData = new EtherNetIPSO();
            var extn = ConfigurationDataBase.Default.ProjectData.QueryEtherNetIPExtn();
            // Unlike the write, this has no fallback to the default folder and always appends a
            // separator. The table that is read replaces EIPDataTable.
            string filename = tempPath + Path.DirectorySeparatorChar + "PROJECT".ToLowerInvariant() + "." + extn;
            projectCDC.ProjectSettingCDC.EIPDataTable = eipData.ReadData(filename, isUpload);
        }

        public void SetNumericalInputSerialID(int numericalInputSerialID)
        {
            // Keeps the loading screen's next ID above every ID reported to it. With a counter of
            // 5, reporting 7 sets it to 8, reporting 5 sets it to 6, and reporting 3 leaves it at
            // 5. Outside LoadScreen the field is null and nothing happens.
            if (currentScreenComponent != null && currentScreenComponent.NumericalInputSerialID <= numericalInputSerialID)
            {
                currentScreenComponent.NumericalInputSerialID = numericalInputSerialID + 1;
            }
        }

        public void SetCharacterInputSerialID(int characterInputSerialID)
        {
            // Follows the same rule for character inputs. With a counter of 2, reporting 2 sets it
            // to 3, and any reported ID below 2 leaves it unchanged.
            if (currentScreenComponent != null && currentScreenComponent.CharacterInputSerialID <= characterInputSerialID)
            {
                currentScreenComponent.CharacterInputSerialID = characterInputSerialID + 1;
            }
        }
    }
}
