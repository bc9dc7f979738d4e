/*
 * Chooses and creates the serializer objects that convert an older project's files, screens, draw
 * shapes and parts, and holds the paths, names and device lists that these serializers share.
 * Callers reach it through the static Default instance. Each per-file VersionUp wrapper builds a
 * new serializer through GetSingleSO or GetSingleScreenSO and returns that serializer's result.
 * Part and button creation seeks a BinaryReaderEx to each part's data pointer and reads header
 * bytes to choose between bit, word and key variants. All factories are virtual, so a derived
 * manager installed as Default can return version-specific serializers. The temporary folder,
 * old-project path and old name must be set before MoveNoChangeDataFiles or
 * SaveCompressedTagDataFile run, because both build file paths from them.
 */
namespace WindOINV4.VersionUpBase.Core
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using WindLDR.Globals;
    using WindLDR.Globals.Constants;
    using WindLDR.Globals.Functions;
    using WindOINV3.CDC;
    using WindOINV3.Common;
    using WindOINV3.Common.HelperClasses;
    using WindOINV3.Data.DataObjects.Screen;
    using WindOINV4.VersionUpBase.CommInterfaceData;
    using WindOINV4.VersionUpBase.Enums;
    using WindOINV4.VersionUpBase.PartObjects;
    using WindOINV4.VersionUpBase.Shapes;
    using WindOINV4.VersionUpBase.Structures;

    /// <summary>
    /// One shared instance, held in Default, carries the conversion state for a run. The protected
    /// constructor lets only this class and its subclasses create instances.
    /// </summary>
    public class SerializationManagerBase
    {
        #region Variables Declaration

        /// <summary>
        /// Starts as a base-class instance. A subclass instance assigned through Default replaces
        /// it for every caller that goes through Default.
        /// </summary>
        private static SerializationManagerBase _default = new SerializationManagerBase();
        /// <summary>
        /// Only stored here and exposed through VersionUpFailed; nothing in this class sets or
        /// reads it.
        /// </summary>
        protected bool versionUpFailed;
        /// <summary>
        /// Stays null until LoadMapOfExternalDeviceNameAndProtocolFromP2F fills it.
        /// CreateTCEProgramFileInformation passes it on as is.
        /// </summary>
        protected List<PROTOCOL_DATA_STRUCT_HOST> protocolList;

        /// <summary>
        /// Target folder for converted and moved files. MoveNoChangeDataFiles and
        /// SaveCompressedTagDataFile build paths from it.
        /// </summary>
        protected string temporaryFolderPath = string.Empty;
        /// <summary>
        /// Source folder holding the old project's files; MoveNoChangeDataFiles copies from here
        /// and then deletes the originals.
        /// </summary>
        protected string oldProjectTemporaryPath = string.Empty;
        /// <summary>
        /// Null until ReadProjectOITypeFromT2F or the ExternalDevicePropertyList setter assigns a
        /// list.
        /// </summary>
        protected List<DevicePropertyStruct> externalDevicePropertyList;
        protected List<DevicePropertyStruct> internalDevicePropertyList;
        protected string oldProjectName = string.Empty;
        protected bool isFromNV2;
        /// <summary>
        /// Starts as an empty list, unlike the device lists, and is replaced whole by
        /// CreateTCEProgramFileInformation.
        /// </summary>
        protected List<TCEProgramStruct> programList = new List<TCEProgramStruct>();
        protected string versionNo = string.Empty;
        #endregion

        #region Properties

        /// <summary>
        /// The setter has no null check, so assigning null leaves Default null for every later
        /// caller.
        /// </summary>
        public static SerializationManagerBase Default
        {
            get
            {
                return _default;
            }

            set
            {
                _default = value;
            }
        }

        public string OldProjectTemporaryPath
        {
            get
            {
                return this.oldProjectTemporaryPath;
            }

            set
            {
                this.oldProjectTemporaryPath = value;
            }
        }

        public bool VersionUpFailed
        {
            get { return this.versionUpFailed; }
            set { this.versionUpFailed = value; }
        }
        public string TemporaryFolderPath
        {
            get { return this.temporaryFolderPath; }
            set { this.temporaryFolderPath = value; }
        }

        public string OldProjectName
        {
            get { return this.oldProjectName; }
            set { this.oldProjectName = value; }
        }

        public List<DevicePropertyStruct> ExternalDevicePropertyList
        {
            get { return this.externalDevicePropertyList; }
            set { this.externalDevicePropertyList = value; }
        }

        public List<DevicePropertyStruct> InternalDevicePropertyList
        {
            get { return this.internalDevicePropertyList; }
            set { this.internalDevicePropertyList = value; }
        }

        public bool IsFromNV2
        {
            get { return this.isFromNV2; }
            set { this.isFromNV2 = value; }
        }
        public string VersionNo
        {
            get { return this.versionNo; }
            set { this.versionNo = value; }
        }

        public List<TCEProgramStruct> ProgramList
        {
            get { return this.programList; }
            set { this.programList = value; }
        }

        #endregion
        #region Constructor declaration

        /// <summary>
        /// Protected so that outside code cannot create a second manager; subclasses call it when
        /// they build their own instance for Default.
        /// </summary>
        protected SerializationManagerBase()
        {
        }

        #endregion
        #region Methods Declaration

        /// <summary>
        /// To verup the screen data
        /// </summary>
        /// <param name="screenComponent"></param>
        /// <returns>true- success, false- failure</returns>
        public virtual bool ScreenVersionUp(ScreenPropertyComponent screenComponent)
        {
            // Stays false when the type string matches neither screen kind, or when no serializer
            // is created.
            bool returnValue = false;
            ScreenSerializerBase screenSO = null;
            // The type string must equal "Base Screen" or "Popup Screen" exactly; string ==
            // compares ordinally and is case-sensitive, so "base screen" returns false.
            if (screenComponent.Type == "Base Screen")
            {
                screenSO = this.GetSingleScreenSO(SOType.BASE_SCREEN, screenComponent.FilePath);
            }
            else if (screenComponent.Type == "Popup Screen")
            {
                screenSO = this.GetSingleScreenSO(SOType.POPUP_SCREEN, screenComponent.FilePath);
            }
            if (screenSO != null)
            {
                returnValue = screenSO.VersionUp();
            }

            return returnValue;
        }

        /// <summary>
        /// To do version up for Project Setting File
        /// </summary>
        /// <param name="projectName"></param>
        /// <returns>true- success, false- failure</returns>
        public virtual bool ProjectSettingFileVersionUp(string projectName, uint userDataSize)
        {
            // GetSingleSO creates a new ProjectSOBase on every call, so nothing read by one call
            // carries over to the next through this object.
            return this.GetSingleSO(SOType.T2F, projectName).VersionUp(projectName, userDataSize);
        }

        /// <summary>
        /// To get Windows-1252
        /// </summary>
        /// <param name="projectName"></param>
        /// <returns>true- success, false- failure</returns>
        public virtual bool GetWindows1252(string projectName)
        {
            return this.GetSingleSO(SOType.T2F, projectName).GetWindows1252(projectName);
        }

        /// <summary>
        /// To do version up for Log Setting File
        /// </summary>
        /// <param name="projectName"></param>
        /// <returns>true- success, false- failure</returns>
        public bool LogSettingFileVersionUp(string projectName)
        {
            return this.GetSingleSO(SOType.L2F, projectName).VersionUp(projectName);
        }

        /// <summary>
        /// To do version up for Message Data File
        /// </summary>
        /// <returns>true- success, false- failure</returns>
        public bool MessageDataFileVersionUp()
        {
            // Unlike the other wrappers, passes an empty project name to GetSingleSO and no
            // argument to VersionUp; the M2F case does not use the name when it builds its
            // serializer.
            return this.GetSingleSO(SOType.M2F, string.Empty).VersionUp();
        }

        /// <summary>
        /// To do version up for Bitmap Data File
        /// </summary>
        /// <returns>true- success, false- failure</returns>
        public bool BitmapDataFileVersionUp(string projectName)
        {
            return this.GetSingleSO(SOType.B2F, projectName).VersionUp();
        }

        /// <summary>
        /// To do version up for compress Bitmap Data File
        /// </summary>
        /// <returns>true- success, false- failure</returns>
        public bool SaveCompressedBitmapDataFile(string projectName)
        {
            return this.GetSingleSO(SOType.C2F, projectName).VersionUp();
        }

        /// <summary>
        /// To do version up for Script Data File
        /// </summary>
        /// <param name="projectName"></param>
        /// <returns>true- success, false- failure</returns>
        public virtual bool ScriptDataFileVersionUp(string projectName)
        {
            return this.GetSingleSO(SOType.S2F, projectName).VersionUp(projectName);
        }

        /// <summary>
        /// To do version up for Sound Data File
        /// </summary>
        /// <param name="projectName"></param>
        /// <returns>true- success, false- failure</returns>
        public virtual bool SoundDataFileVersionUp(string projectName)
        {
            return this.GetSingleSO(SOType.U2F, projectName).VersionUp(projectName);
        }

        /// <summary>
        /// To do version up for Address Book File
        /// </summary>
        /// <param name="projectName"></param>
        /// <returns>true- success, false- failure</returns>
        public virtual bool ABTagDataFileVersionUp(string projectName)
        {
            return this.GetSingleSO(SOType.V2F, projectName).VersionUp(projectName);
        }

        /// <summary>
        /// To do version up for FTP Server setting File
        /// </summary>
        /// <param name="projectName"></param>
        /// <returns>true- success, false- failure</returns>
        public virtual bool FTPServerFileVersionUp(string projectName)
        {
            return this.GetSingleSO(SOType.Q2F, projectName).VersionUp(projectName);
        }

        /// <summary>
        /// To do version up for Network setting File
        /// </summary>
        /// <param name="projectName"></param>
        /// <returns>true- success, false- failure</returns>
        public virtual bool NetworkSettingsDataFileVersionUp(string projectName)
        {
            return this.GetSingleSO(SOType.Q2F, projectName).VersionUp(projectName);
        }

        /// <summary>
        /// To do version up for BlockTransfer setting File
        /// </summary>
        /// <param name="projectName"></param>
        /// <returns>true- success, false- failure</returns>
        public virtual bool BlockTransferSettingFileVersionUp(string projectName)
        {
            return this.GetSingleSO(SOType.E2F, projectName).VersionUp(projectName);
        }

        /// <summary>
        /// Replaces both device lists with new empty lists before the T2F reader runs, so they are
        /// not null afterward and hold no entries from an earlier project.
        /// </summary>
        public virtual void ReadProjectOITypeFromT2F(string projectName)
        {
            this.internalDevicePropertyList = new List<DevicePropertyStruct>();
            this.externalDevicePropertyList = new List<DevicePropertyStruct>();
            this.GetSingleSO(SOType.T2F, projectName).ReadProjectSOToSetOIType(projectName);
        }

        /// <summary>
        /// Reads an eight-byte record: four single bytes in the order DeviceID, PortNo, Bit, Dummy,
        /// then a 32-bit Address. WriteDeviceData writes the same fields in the same order, so the
        /// two must change together.
        /// </summary>
        public virtual DEVICE_STRUCT ReadDeviceData(BinaryReaderEx br, bool isDevice = true)
        {
            return new DEVICE_STRUCT(true)
            {
                DeviceID = br.ReadByte(),
                PortNo = br.ReadByte(),
                Bit = br.ReadByte(),
                Dummy = br.ReadByte(),
                Address = br.ReadUInt32(),
            };
        }

        /// <summary>
        /// Writes the fields in the order ReadDeviceData expects: four bytes, then the unsigned
        /// 32-bit address.
        /// </summary>
        public virtual void WriteDeviceData(BinaryWriterEx bw, DEVICE_STRUCT deviceStruct)
        {
            bw.WriteByte(deviceStruct.DeviceID);
            bw.WriteByte(deviceStruct.PortNo);
            bw.WriteByte(deviceStruct.Bit);
            bw.WriteByte(deviceStruct.Dummy);
            bw.WriteUInt(deviceStruct.Address);
        }

        /// <summary>
        /// To check whether the devive id is host
        /// </summary>
        /// <param name="deviceID">Device id</param>
        /// <returns>True if host or else false</returns>
        public bool IsHostDevice(byte deviceID)
        {
            // True for IDs 1 to 95 or 128 to 223. For example, 50 and 200 are host devices, while
            // 0, 100 and 230 are not.
            return (this.IsHostBitDevice(deviceID) || this.IsHostWordDevice(deviceID));
        }

        /// <summary>
        /// To check whether the devive id is host bit/KB/PIO
        /// </summary>
        /// <param name="deviceID">Device id</param>
        /// <returns>True if host bit or else false</returns>
        protected bool IsHostBitDevice(byte deviceID)
        {
            // The range is exclusive at both ends, so ID 0 and IDs 96 and up are never host bit
            // devices.
            return (deviceID > 0 && deviceID < 96);
        }

        /// <summary>
        /// Accepts 128 through 223; 127 and 224 fall outside.
        /// </summary>
        public bool IsHostWordDevice(byte deviceID)
        {
            return (deviceID > 127 && deviceID < 224);
        }

        /// <summary>
        /// Must run before CreateTCEProgramFileInformation, which reads the protocolList stored
        /// here.
        /// </summary>
        public virtual void LoadMapOfExternalDeviceNameAndProtocolFromP2F(string projectName)
        {
            FileSerializationObjectBase serializer = this.GetSingleSO(SOType.P2F, projectName);
            this.protocolList = serializer.GetMapOfExternalDeviceNameAndProtocolP2F();
        }

        /// <summary>
        /// To do version up for CommunicationInterface Data File
        /// </summary>
        /// <param name="projectName"></param>
        /// <returns>true- success, false- failure</returns>
        public virtual bool CommunicationInterfaceDataVersionUp(string projectName)
        {
            return this.GetSingleSO(SOType.P2F, projectName).VersionUp();
        }

        /// <summary>
        /// To get the rename file path if necessary
        /// </summary>
        /// <param name="newProjectName">New Project Name</param>
        /// <param name="fileDirectory">File Directory</param>
        /// <param name="fileNameExcludeProjectName">File Name Exclude Project Name</param>
        /// <returns>File Path</returns>
        public string GetIfNecessaryToRenameFile(string newProjectName, string fileDirectory, string fileNameExcludeProjectName)
        {
            // Plain concatenation with no separator added, so fileDirectory must already end with
            // a directory separator.
            string filePath = fileDirectory + newProjectName + fileNameExcludeProjectName;
            // The old name is used only when it is set and differs, by an ordinal case-sensitive
            // Equals, from the new name. For example, new name "B", old name "A", directory
            // "work/" and suffix ".t2f" give "work/A.t2f". With no old name, or with old name "B",
            // the result is "work/B.t2f".
            if (!string.IsNullOrEmpty(this.OldProjectName) && !this.OldProjectName.Equals(newProjectName))
            {
                filePath = fileDirectory + this.oldProjectName + fileNameExcludeProjectName;
            }

            return filePath;
        }

        /// <summary>
        /// To copy data files without any modification
        /// </summary>
        /// <param name="projectName"></param>
        public virtual void CopyNoChangeDataFiles(string projectName)
        {
            // No implementation
        }

        /// <summary>
        /// Moves the data files that a version-up step does not convert from the old project's
        /// folder into the working folder: the files named after the project are renamed to the
        /// new project name, the recipe, message and screen files keep their own names.
        /// </summary>
        /// <param name="projectName">New project name</param>
        /// <param name="convertedExtensions">Extensions of the files the step converts itself</param>
        protected void MoveNoChangeDataFiles(string projectName, params string[] convertedExtensions)
        {
            var projectData = WindOINV3.ProjectDB.ConfigurationDataBase.Default.ProjectData;
            var extensionList = new List<string>
            {
                projectData.QueryPartsLibdataFileExtn(), projectData.QueryBitmapdataFileExtn(), projectData.QueryCompressBitmapdataFileExtn(),
                projectData.QueryDeviceDataFileExtn(), projectData.QueryReceipeSettingsDataFileExtn(), projectData.QueryScriptDataFileExtn(),
                projectData.QueryLogSettingsDataFileExtn(), projectData.QueryABTagFileExtn(), projectData.QuerySoundDataFileExtn(),
                projectData.QueryMovieAndVideoFileExtn(), projectData.QueryFtpServerNetworkSettingsDataFileExtn(),
            };
            // Drops the extensions that the caller converts. Array.IndexOf matches exactly and is
            // case-sensitive. With no extra arguments, params gives an empty array and every
            // listed extension is moved.
            foreach (string extension in extensionList.FindAll(extension => Array.IndexOf(convertedExtensions, extension) < 0))
            {
                // The source name comes from OldProjectName, so when it is empty the path becomes
                // the folder plus "." plus the extension. A missing file is skipped rather than
                // treated as an error.
                string sourceFile = this.oldProjectTemporaryPath + Path.DirectorySeparatorChar + this.OldProjectName + "." + extension;
                if (File.Exists(sourceFile))
                {
                    // The copy overwrites any file already in the working folder, and the source
                    // is deleted only after the copy returns. If the copy throws, the original
                    // stays in place.
                    File.Copy(sourceFile, this.TemporaryFolderPath + Path.DirectorySeparatorChar + projectName + "." + extension, true);
                    File.Delete(sourceFile);
                }
            }

            extensionList = new List<string> { projectData.QueryReceipeDataFileExtn(), projectData.QueryMessageDataLibraryFileExtn(), projectData.QueryScreendataFileExtn() };
            // Files in this group are matched by extension rather than by project name, so every
            // recipe, message library and screen file in the old folder moves, whatever its base
            // name.
            foreach (string extension in extensionList.FindAll(extension => Array.IndexOf(convertedExtensions, extension) < 0))
            {
                // Uses the Directory.GetFiles wildcard pattern; on Windows, a three-letter
                // extension pattern also matches longer extensions that begin with those letters.
                foreach (string sourceFile in Directory.GetFiles(this.oldProjectTemporaryPath + Path.DirectorySeparatorChar, "*." + extension))
                {
                    File.Copy(sourceFile, this.TemporaryFolderPath + Path.DirectorySeparatorChar + Path.GetFileName(sourceFile), true);
                    File.Delete(sourceFile);
                }
            }
        }

        /// <summary>
        /// To set Product v4.0 for NV2 and NV4 Conversion
        /// </summary>
        /// <param name="VersionNo"></param>
        public static void SetProductVersionForNV2NV4(ref VERSION_NO_STRUCT VersionNo)
        {
            // Writes the fixed values 6, 0, 0, 4 whatever the struct held before; the caller's
            // struct changes through ref.
            VersionNo.MajorVersionNo = 6;
            VersionNo.MinorVersionNo1 = 0;
            VersionNo.MinorVersionNo2 = 0;
            VersionNo.VersionNo3 = 4;
        }

        /// <summary>
        /// To set Product v4.0 for NV4 Version
        /// </summary>
        /// <param name="versionNo"></param>
        public static void SetProductVersionForNV4Version(string productVersion, ref PROJECTCONFIGURERANGE_STRUCT versionNo)
        {
            // All four parts default to zero, so a string with fewer than three dot-separated
            // parts leaves major, minor and bugfix at 0.
            byte prototype = 0;
            byte bugfix = 0;
            byte minor = 0;
            byte major = 0;
            string[] productVersionArr = productVersion.Split('.');
            if (productVersionArr.Length > 2)
            {
                // Each part must parse as an int between 0 and 255. int.Parse throws
                // FormatException on non-digits, and Convert.ToByte throws OverflowException
                // outside that range.
                major = Convert.ToByte(int.Parse(productVersionArr[0]));
                minor = Convert.ToByte(int.Parse(productVersionArr[1]));
                bugfix = Convert.ToByte(int.Parse(productVersionArr[2]));
            }

            // Only an exact four-part string sets a prototype; three parts, or five or more, store
            // 0.
            if (productVersionArr.Length == 4)
            {
                // Pads the fourth part to at least four digits, so "123" becomes "0123" and "7"
                // becomes "0007".
                productVersionArr[3] = string.Format("{0:D4}", Convert.ToInt32(productVersionArr[3]));
                // Takes the third and fourth characters of the padded text. For example, "0123"
                // gives 23 and "0007" gives 7. A value longer than four digits, such as "12345",
                // gives "34".
                prototype = Convert.ToByte(int.Parse(productVersionArr[3].Substring(2, 2)));
                versionNo.VersionForNV4.Prototype = prototype;
            }
            else
            {
                versionNo.VersionForNV4.Prototype = 0;
            }

            versionNo.VersionForNV4.Major = major;
            versionNo.VersionForNV4.Minor = minor;
            versionNo.VersionForNV4.Bugfix = bugfix;
        }

        /// <summary>
        /// To convert the script data accordingly 
        /// </summary>
        /// <param name="scriptData">Script Data</param>
        /// <param name="isConvertFirstTime">Append the [\x1A
        /// ] at beginning of the string or not</param>
        /// <returns>Converted Data</returns>
        public virtual string ConvertScriptText(string scriptData, bool isConvertFirstTime = true)
        {
            // The base class returns the text unchanged; derived managers override this to rewrite
            // script data.
            return scriptData;
        }

        /// <summary>
        /// To get the single vector data object size
        /// </summary>
        /// <returns>Vector Data Size</returns>
        public virtual uint GetSingleVectorDataSize()
        {
            return VectorData.GetSize();
        }

        /// <summary>
        /// To get the single NMF SO
        /// </summary>
        /// <returns> NMFDataFileSOBase </returns>
        public virtual NMFDataFileSOBase GetSingleNMFSO()
        {
            // Each of these factory methods returns a new instance per call, so callers do not
            // share serializer state.
            return new NMFDataFileSOBase();
        }

        public virtual NMFDataFileSOBaseV0112 GetSingleNMFSOV0112()
        {
            return new NMFDataFileSOBaseV0112();
        }

        public virtual TextSOBase GetSingleTextSO()
        {
            return new TextSOBase();
        }

        public virtual TextSOBaseV0112 GetSingleTextSOV0112()
        {
            return new TextSOBaseV0112();
        }

        /// <summary>
        /// To create a SO depends of draw picture type
        /// </summary>
        /// <returns>T</returns>
        public virtual DrawPictureSerializerBase GetSinglePictureSO()
        {
            return new DrawPictureSerializerBase();
        }

        public virtual DrawObjectGroupSOBase GetSingleDrawObjectGroupSO()
        {
            return new DrawObjectGroupSOBase();
        }

        public virtual GroupSOBase GetSinglePartObjectGroupSO()
        {
            return new GroupSOBase();
        }

        public virtual MultiFunctionButtonSOBase GetSingleMultiButtonSO()
        {
            return new MultiFunctionButtonSOBase();
        }

        public virtual MultiFunctionButtonSOBaseV0112 GetSingleMultiButtonSOV0112()
        {
            return new MultiFunctionButtonSOBaseV0112();
        }

        public virtual MultiFunctionCommandSOBase GetSingleMultiCommandSO()
        {
            return new MultiFunctionCommandSOBase();
        }

        public virtual ScriptSOBase GetSingleScriptSO()
        {
            return new ScriptSOBase();
        }

        /// <summary>
        /// To get The single SO for file except Screen
        /// </summary>
        /// <param name="type"></param>
        /// <param name="projectName"></param>
        /// <returns>FileSerializationObjectBase</returns>
        public virtual FileSerializationObjectBase GetSingleSO(SOType type, string projectName)
        {
            // Types without a case below, such as the screen types, leave this null. The VersionUp
            // wrappers call straight through on the result.
            FileSerializationObjectBase fileSerializationObject = null;
            switch (type)
            {
                case SOType.B2F:
                    fileSerializationObject = new BitmapDataFileSOBase(projectName);
                    break;
                case SOType.C2F:
                    fileSerializationObject = new CompressBitmapDataFileSOBase(projectName);
                    break;
                case SOType.L2F:
                    fileSerializationObject = new LoggingSettingsDataFileSOBase();
                    break;
                case SOType.M2F:
                    fileSerializationObject = new MessageLibraryDataFileSOBase();
                    break;
                case SOType.P2F:
                    fileSerializationObject = new CommInterfaceDataFileSOBase(projectName);
                    break;
                case SOType.S2F:
                    fileSerializationObject = new ScriptLibraryFileSOBase();
                    break;
                case SOType.T2F:
                    fileSerializationObject = new ProjectSOBase();
                    break;
                case SOType.U2F:
                    fileSerializationObject = new SoundSettingsSOBase();
                    break;
                case SOType.V2F:
                    fileSerializationObject = new ABTagDataFileSOBase();
                    break;
                case SOType.Q2F:
                    fileSerializationObject = new NetworkSettingsDataFileSOBase();
                    break;
                case SOType.E2F:
                    fileSerializationObject = new BlockTransferSettingFileSOBase();
                    break;
                case SOType.TAG:
                    fileSerializationObject = new NV4TagFileSerializerBase();
                    break;
                // Returns null for BASE_SCREEN, POPUP_SCREEN and any other type without a case;
                // GetSingleScreenSO handles the screen types.
                default:
                    // No implementation
                    break;
            }

            return fileSerializationObject;
        }

        /// <summary>
        /// Any type other than the two screen kinds returns null, and ScreenVersionUp then reports
        /// false.
        /// </summary>
        public virtual ScreenSerializerBase GetSingleScreenSO(SOType type, string filePath)
        {
            ScreenSerializerBase screenSerializationObject = null;
            switch (type)
            {
                case SOType.BASE_SCREEN:
                    screenSerializationObject = new BaseScreenSerializerBase(filePath);
                    break;
                case SOType.POPUP_SCREEN:
                    screenSerializationObject = new PopupScreenSerializerBase(filePath);
                    break;
                default:
                    break;
            }

            return screenSerializationObject;
        }

        /// <summary>
        /// Chooses the serializer from shapeType and, for shape 6 only, from type as well. Any pair
        /// with no case returns null.
        /// </summary>
        public virtual IScreenEntitySerializerBase GetSerializerForDrawObject(byte shapeType, byte type)
        {
            IScreenEntitySerializerBase so = null;
            switch (shapeType)
            {
                // Shape 2 maps to the line serializer and 4 to the rectangle serializer; type is
                // ignored for both.
                case 2:
                    so = new DrawLineSerializerBase();
                    break;
                case 4:
                    so = new DrawRectangleSerializerBase();
                    break;
                case 6:
                    // Type values pair up: 1 or 4 give an ellipse, 2 or 5 an arc, 3 or 6 a pie.
                    // Any other type leaves the result null.
                    switch (type)
                    {
                        case 1:
                        case 4:
                        {
                            so = new DrawEllipseSerializerBase();
                            break;
                        }
                        case 2:
                        case 5:
                        {
                            so = new DrawArcSerializerBase();
                            break;
                        }

                        case 3:
                        case 6:
                        {
                            so = new DrawPieSerializerBase();
                            break;
                        }
                        default:
                            break;
                    }

                    break;
                // Shape types 3 and 5 share the polyline serializer.
                case 3:
                case 5:
                    so = new DrawPolylineSerializerBase();
                    break;
                case 7:
                    so = new DrawFillSerializerBase();
                    break;
                default:
                    // No Implementation
                    break;
            }

            return so;
        }

        /// <summary>
        /// Maps the part ID to a command or display serializer. Only IDs 51 and 52 read from br,
        /// seeking it to the part's data pointer; every other case leaves the reader where it was.
        /// </summary>
        public virtual PartSerializationObjectBase CreateSOForContactType(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br)
        {
            PartSerializationObjectBase partsLinkDataConvert = null;
            // Unlisted part IDs, including 110, return null here; 110 is handled in
            // CreateSOForButtonType.
            switch (partsLinkData.PartsLinkData2Struct.PartID)
            {
                // ID 51 can become a key, bit or word command depending on its header bytes; ID 52
                // chooses between bit and word.
                case 51:
                    partsLinkDataConvert = this.CreateSOForWriteCommand(partsLinkData, br);
                    break;
                case 52:
                    partsLinkDataConvert = this.CreateSOForMoveCommand(partsLinkData, br);
                    break;
                case 56:
                case 57:
                    partsLinkDataConvert = new WordWriteCommandSOBase();
                    break;
                case 58:
                    partsLinkDataConvert = new TimerSOBase();
                    break;
                case 50:
                case 70:
                case 71:
                    partsLinkDataConvert = new GoToScreenCommandSOBase();
                    break;
                case 54:
                    partsLinkDataConvert = new ScriptCommandSOBase();
                    break;
                case 19:
                    partsLinkDataConvert = new NumericalInputSOBase();
                    break;
                case 12:
                    partsLinkDataConvert = new PilotLampSOBase();
                    break;
                case 32:
                    partsLinkDataConvert = new MultiStateLampSOBase();
                    break;
                case 27:
                    partsLinkDataConvert = new CharacterInputSOBase();
                    break;
                case 30:
                    partsLinkDataConvert = new MessageDisplaySOBase();
                    break;
                case 18:
                    partsLinkDataConvert = new NumericalDisplaySOBase();
                    break;
                case 17:
                    partsLinkDataConvert = new CalendarSOBase();
                    break;
                case 28:
                    partsLinkDataConvert = new MessageSwitchingDisplaySOBase();
                    break;
                case 21:
                    partsLinkDataConvert = new MeterSOBase();
                    break;
                case 31:
                    partsLinkDataConvert = new AlarmLogDisplaySOBase();
                    break;
                case 26:
                    partsLinkDataConvert = new LineChartSOBase();
                    break;
                case 29:
                    partsLinkDataConvert = new AlarmListDisplaySOBase();
                    break;
                case 72:
                    partsLinkDataConvert = new PrintCommandSOBase();
                    break;
                case 23:
                    partsLinkDataConvert = new PotentiometerSOBase();
                    break;
                case 16:
                    partsLinkDataConvert = new PictureDisplaySOBase();
                    break;
                case 20:
                    partsLinkDataConvert = new PieChartSOBase();
                    break;
                case 14:
                    partsLinkDataConvert = new BarChartSOBase();
                    break;
                case 25:
                    partsLinkDataConvert = new SelectorSwitchSOBase();
                    break;
                case 33:
                    partsLinkDataConvert = new VideoDisplaySOBase();
                    break;
                case 111:
                    partsLinkDataConvert = new MultiFunctionCommandSOBase();
                    break;
                case 35:
                    partsLinkDataConvert = new QRCodeDisplaySOBase();
                    break;
                default:
                    // No Implementation
                    break;
            }

            return partsLinkDataConvert;
        }

        /// <summary>
        /// Seeks to the part's data, reads a header byte, and uses it to find the action-mode byte
        /// and the byte two places after it. A value of 1 in that later byte selects a key command.
        /// Otherwise, a set bit 4 in the action mode selects a bit command, and a clear bit selects
        /// a word command.
        /// </summary>
        protected virtual PartSerializationObjectBase CreateSOForWriteCommand(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br)
        {
            // Moves the shared reader, so a caller that needs its earlier position must restore it
            // afterward.
            br.Seek((int)partsLinkData.PartsLinkData2Struct.PartDataPointer);
            PartSerializationObjectBase partsLinkDataConvert;
            // The header byte is consumed with ReadByte; the later bytes are taken with PeekByte.
            byte headerOffset = br.ReadByte();
            // Byte arithmetic, so a stored 0 wraps to 255 in an unchecked context instead of going
            // negative.
            headerOffset--;
            // The action-mode byte that the bit test below uses.
            byte value = br.PeekByte(headerOffset);
            // The 2u widens the offset to uint, so headerOffset 254 gives 256 rather than wrapping
            // back to a byte.
            if (br.PeekByte(headerOffset + 2u) == 1)
            {
                partsLinkDataConvert = new KeyCommandSOBase();
            }
            else
            {
                // The bit position follows BitOperations.GetBitAtPosition; the byte is widened to
                // ushort only to match its parameter.
                if (BitOperations.GetBitAtPosition((ushort)value, 4))
                {
                    partsLinkDataConvert = new BitWriteCommandSOBase();
                }
                else
                {
                    partsLinkDataConvert = new WordWriteCommandSOBase();
                }
            }

            return partsLinkDataConvert;
        }

        /// <summary>
        /// Uses the same header layout as CreateSOForWriteCommand, but tests bit 2 of the
        /// action-mode byte and never creates a key command.
        /// </summary>
        protected virtual PartSerializationObjectBase CreateSOForMoveCommand(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br)
        {
            br.Seek((int)partsLinkData.PartsLinkData2Struct.PartDataPointer);
            PartSerializationObjectBase partsLinkDataConvert;
            byte headerOffset = br.ReadByte();
            headerOffset--;
            // A set bit 2 gives a bit write command; a clear bit gives a word write command.
            if (BitOperations.GetBitAtPosition((ushort)br.PeekByte(headerOffset), 2))
            {
                partsLinkDataConvert = new BitWriteCommandSOBase();
            }
            else
            {
                partsLinkDataConvert = new WordWriteCommandSOBase();
            }

            return partsLinkDataConvert;
        }

        /// <summary>
        /// Unlike CreateSOForContactType, this always seeks and reads the header before looking at
        /// the part ID. The reader therefore moves even for IDs such as 54 that do not use the
        /// action mode.
        /// </summary>
        public virtual PartSerializationObjectBase CreateSOForButtonType(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br)
        {
            PartSerializationObjectBase partsLinkDataConvert = null;
            // The seek and the header read happen for every part ID, including IDs that fall into
            // the default case and return null.
            br.Seek((int)partsLinkData.PartsLinkData2Struct.PartDataPointer);
            // Goes through the virtual GetHeaderOffSet, so a derived manager can change how the
            // header offset is read without changing this selection logic.
            byte headerOffset = this.GetHeaderOffSet(partsLinkData, br);
            headerOffset--;
            // Peeked once here and passed to CreateSOForWriteCalButton, so the write-button choice
            // does not read the action-mode byte again.
            byte actionMode = br.PeekByte(headerOffset);
            switch (partsLinkData.PartsLinkData2Struct.PartID)
            {
                case 51:
                case 56:
                case 57:
                    // IDs 51, 56 and 57 share one path, but only 51 can become a key button; the
                    // command-type byte is read only for ID 51.
                    partsLinkDataConvert = this.CreateSOForWriteCalButton(partsLinkData, br, headerOffset, actionMode);
                    break;
                case 52:
                    // Tests bit 2, the same bit that CreateSOForMoveCommand tests for ID 52
                    // commands.
                    if (BitOperations.GetBitAtPosition((ushort)actionMode, 2))
                    {
                        partsLinkDataConvert = new BitButtonSOBase();
                    }
                    else
                    {
                        partsLinkDataConvert = new WordButtonSOBase();
                    }

                    break;
                case 50:
                case 70:
                case 71:
                    partsLinkDataConvert = new GoToScreenButtonSOBase();
                    break;
                case 54:
                    partsLinkDataConvert = new ScriptButtonSOBase();
                    break;
                case 72:
                    partsLinkDataConvert = new PrintButtonSOBase();
                    break;
                case 110:
                    partsLinkDataConvert = new MultiFunctionButtonSOBase();
                    break;
                default:
                    // No Implementation
                    break;
            }

            return partsLinkDataConvert;
        }

        /// <summary>
        /// By default the offset is the next byte at the reader's current position, which is the
        /// part data pointer when called from CreateSOForButtonType.
        /// </summary>
        public virtual byte GetHeaderOffSet(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br)
        {
            return br.ReadByte();
        }

        /// <summary>
        /// headerOffset arrives already decremented, so the command-type byte at headerOffset + 2
        /// sits in the same place that CreateSOForWriteCommand reads.
        /// </summary>
        protected virtual PartSerializationObjectBase CreateSOForWriteCalButton(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br, byte headerOffset, byte actionMode)
        {
            PartSerializationObjectBase partsLinkDataConvert;
            byte readCmdType = 0x00;
            // For IDs 56 and 57 the command type stays 0, so they go straight to the bit-4 test.
            if (partsLinkData.PartsLinkData2Struct.PartID == 51)
            {
                readCmdType = br.PeekByte(headerOffset + 2u);
            }

            // A command type of 1 selects a key button; any other value falls through to the
            // action-mode bit test.
            if (readCmdType == 1)
            {
                partsLinkDataConvert = new KeyButtonSOBase();
            }
            else
            {
                if (BitOperations.GetBitAtPosition((ushort)actionMode, 4))
                {
                    partsLinkDataConvert = new BitButtonSOBase();
                }
                else
                {
                    partsLinkDataConvert = new WordButtonSOBase();
                }
            }

            return partsLinkDataConvert;
        }

        /// <summary>
        /// Empty in the base class; overriding managers can use it to apply the project's OI type.
        /// </summary>
        public virtual void SetHGHelperOIType(eOIType oiType)
        {
        }

        /// <summary>
        /// Collects every .tag file in the working folder plus three named extras where present,
        /// and compresses them into projectName.d2f in that same folder. It then passes the archive
        /// path and 4 to Helper.AlignFileWithBytes.
        /// </summary>
        public virtual void SaveCompressedTagDataFile(string projectName)
        {
            List<FileInfo> fileInfoList = new List<FileInfo>();
            string projectTemporyPath = GlobalFunctions.AppendDirectorySeparator(this.TemporaryFolderPath);
            DirectoryInfo directoryInfo = new DirectoryInfo(projectTemporyPath);
            // The archive gets the .tag files first and the optional extras after them; only the
            // working folder itself is searched, not its subfolders.
            fileInfoList.AddRange(directoryInfo.GetFiles("*.tag"));
            string pictureManagerFilePath = projectTemporyPath + "PICTUREMANAGER.INI";
            if (File.Exists(pictureManagerFilePath))
            {
                fileInfoList.Add(new FileInfo(pictureManagerFilePath));
            }

            // The variable keeps its name but is reused for each of the three optional files; a
            // missing file is simply left out of the archive.
            pictureManagerFilePath = projectTemporyPath + "Project.dat";
            if (File.Exists(pictureManagerFilePath))
            {
                fileInfoList.Add(new FileInfo(pictureManagerFilePath));
            }

            pictureManagerFilePath = projectTemporyPath + "PrintSettings.xml";
            if (File.Exists(pictureManagerFilePath))
            {
                fileInfoList.Add(new FileInfo(pictureManagerFilePath));
            }

            ArchiveManager compressFile = new ArchiveManager();
            // The working folder is passed as both the source and the destination folder, so the
            // .d2f file is written next to the files it contains.
            compressFile.CompressFolder(fileInfoList.ToArray(), this.TemporaryFolderPath, this.TemporaryFolderPath, projectName + ".d2f");
            // Builds the path with AppendDirectorySeparator, as CompressFolder received the folder
            // and file name separately.
            Helper.AlignFileWithBytes(GlobalFunctions.AppendDirectorySeparator(this.TemporaryFolderPath) + projectName + ".d2f", 4);
        }

        public virtual void CopyNoChangeINIFiles()
        {
            // No Implementation Required
        }

        public virtual bool NV4TagFileVersionUp(string projectName)
        {
            return this.GetSingleSO(SOType.TAG, projectName).VersionUp(projectName);
        }

        /// <summary>
        /// Must run after LoadMapOfExternalDeviceNameAndProtocolFromP2F; until then protocolList is
        /// null. The helper's result replaces programList entirely.
        /// </summary>
        public virtual void CreateTCEProgramFileInformation()
        {
            // Hands the loaded protocol list to NV4ConverterHelper and stores whatever list it
            // returns.
            this.programList = NV4Converter.Common.NV4ConverterHelper.CreateTCEProgramFileInformation(this.protocolList);
        }

        /// <summary>
        /// True only when the ID is a defined value of ControlDeviceId.
        /// </summary>
        public bool IsInternalControlDevice(byte deviceID)
        {
            // The ID is boxed as an int, so Enum.IsDefined requires the enum's underlying type to
            // be int; for any other type it throws ArgumentException.
            return Enum.IsDefined(typeof(NV3ProjectConstants.ControlDeviceId), (int)deviceID);
        }

        /// <summary>
        /// Maps each listed ControlDeviceId to a fixed replacement ID and returns any other ID
        /// unchanged. IDs outside the enum pass through as well, because casting a byte to an enum
        /// does not validate it.
        /// </summary>
        public byte InternalControlDeviceToExternalDevice(byte deviceID)
        {
            byte deviceIDT = deviceID;
            // There is no default case, so deviceIDT keeps its starting value of deviceID whenever
            // no case matches.
            switch ((NV3ProjectConstants.ControlDeviceId)deviceID)
            {
                case NV3ProjectConstants.ControlDeviceId.KC:
                    deviceIDT = 3;
                    break;
                case NV3ProjectConstants.ControlDeviceId.KA:
                    deviceIDT = 1;
                    break;
                case NV3ProjectConstants.ControlDeviceId.KB:
                    deviceIDT = 2;
                    break;
                case NV3ProjectConstants.ControlDeviceId.KD:
                    deviceIDT = 10;
                    break;
                case NV3ProjectConstants.ControlDeviceId.KE:
                    deviceIDT = 12;
                    break;
                case NV3ProjectConstants.ControlDeviceId.KH:
                    deviceIDT = 15;
                    break;
                case NV3ProjectConstants.ControlDeviceId.VA:
                    deviceIDT = 144;
                    break;
                case NV3ProjectConstants.ControlDeviceId.VD:
                    deviceIDT = 131;
                    break;
                case NV3ProjectConstants.ControlDeviceId.VB:
                    deviceIDT = 129;
                    break;
                case NV3ProjectConstants.ControlDeviceId.VC:
                    deviceIDT = 130;
                    break;
                case NV3ProjectConstants.ControlDeviceId.VK:
                    deviceIDT = 138;
                    break;
                case NV3ProjectConstants.ControlDeviceId.VL:
                    deviceIDT = 139;
                    break;
                case NV3ProjectConstants.ControlDeviceId.VM:
                    deviceIDT = 140;
                    break;
                case NV3ProjectConstants.ControlDeviceId.VN:
                    deviceIDT = 141;
                    break;
                case NV3ProjectConstants.ControlDeviceId.VE:
                    deviceIDT = 146;
                    break;
            }

            return deviceIDT;
        }

        /// <summary>
        /// With isDevice true, writes the normal eight-byte device record. With isDevice false,
        /// packs the first four bytes into one int before writing the address, so both branches
        /// write four bytes followed by the 32-bit address.
        /// </summary>
        public void WriteDeviceStructOrValue(BinaryWriterEx bw, DEVICE_STRUCT deviceStruct, bool isDevice)
        {
            if (isDevice)
            {
                this.WriteDeviceData(bw, deviceStruct);
            }
            else
            {
                // The four bytes keep the same order as in the device record: DeviceID, PortNo,
                // Bit, Dummy.
                int value = 0;
                byte[] deviceValue = new byte[4];
                deviceValue[0] = deviceStruct.DeviceID;
                deviceValue[1] = deviceStruct.PortNo;
                deviceValue[2] = deviceStruct.Bit;
                deviceValue[3] = deviceStruct.Dummy;
                for (int intCount = 0; intCount < 4; intCount++)
                {
                    byte b = deviceValue[intCount];
                    // Each byte is shifted by 8 times its index, so DeviceID takes the low byte
                    // and Dummy the high byte. For example, DeviceID 1 and PortNo 2, with the rest
                    // 0, give 1 + 512 = 513. The bytes never overlap, so the += adds no carries. A
                    // Dummy of 128 or more makes the int negative in an unchecked context.
                    value += ((int)b) << (8 * intCount);
                }

                // Written with WriteInt rather than as four WriteByte calls, so the byte order in
                // the output follows how BinaryWriterEx writes an int.
                bw.WriteInt(value);
                bw.WriteUInt(deviceStruct.Address);
            }
        }
        #endregion
    }
}
