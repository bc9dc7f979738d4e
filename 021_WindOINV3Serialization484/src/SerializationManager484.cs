/*
 * Supplies the version-specific serializers used when an older project is converted, and rewrites
 * that project's tag files. Part serializers are chosen from the part ID and, for write, move and
 * button parts, from an action-mode bit and a type byte peeked from the part data. Device records
 * read here get their ports remapped and are emptied when their IDs are missing from the device
 * property lists. SeparateTagFilesFromNV2 turns the old per-host tag XML into one file per
 * program, either as flat Device lists or as AB native scope and data-type trees. It also sets the
 * layout flags, the replaced AB tag name map and the used-device symbol dictionary that
 * ConvertScriptText passes on, so it must run first; ReadDeviceData needs DeviceTagNamePortNoDict
 * assigned beforehand.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.TagManager;
using WindOINV3.CDC;
using WindOINV3.ConfigurationManager;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization484.CommInterfaceData;
using WindOINV3.Serialization484.MultiOIType;
using WindOINV3.Serialization484.PartObjects;
using WindOINV3.Serialization484.Shapes;
using WindOINV3.Serialization484.Tools;
using WindOINV4.NV4Converter.Common;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.VersionUpBase.Shapes;
using WindOINV4.VersionUpBase.Structures;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;

namespace WindOINV3.Serialization484
{
    /// <summary>
    /// Overrides the SerializationManagerBase hooks; callers reach the shared instance through
    /// Default, and the protected constructor leaves derived classes as the only other way to build
    /// one.
    /// </summary>
    public class SerializationManager484 : SerializationManagerBase
    {
        #region "Variables"

        /// <summary>
        /// Created when the type initializes; once Default replaces it, every later caller of
        /// Default gets the new instance together with that instance's own state fields.
        /// </summary>
        private static SerializationManager484 _default = new SerializationManager484();

        /// <summary>
        /// Part ID handled as a multi function command.
        /// </summary>
        private const byte MultiFunctionCommandPartID = 111;

        /// <summary>
        /// Part ID handled as a multi function button.
        /// </summary>
        private const byte MultiFunctionButtonPartID = 110;

        /// <summary>
        /// Reference : V90.
        /// </summary>
        private List<int> transparentPictureNoList;

        /// <summary>
        /// Device tag name and its corresponding port number
        /// </summary>
        private Dictionary<string, byte> deviceTagNamePortNoDict;

        /// <summary>
        /// AB tag name Dictionary
        /// </summary>
        private Dictionary<string, string> replacedABTagNameDict;

        /// <summary>
        /// To check whether it is an AB native tag project
        /// </summary>
        private bool isABNativeTag;

        /// <summary>
        /// To check whether it is an Velledex tag project
        /// </summary>
        private bool isVelledex;

        /// <summary>
        /// Key is symbol and Value is device ID.
        /// </summary>
        private Dictionary<string, byte> usedDeviceSymbolDictionary;

        /// <summary>
        /// List containing .nmf files
        /// </summary>
        private List<int> nmfFilePictureNoList;

        /// <summary>
        /// Current NV2 version No
        /// </summary>
        private string versionNo = String.Empty;

        #endregion

        #region "Properties"

        /// <summary>
        /// Shared instance; the setter swaps it for all later callers of Default.
        /// </summary>
        public static SerializationManager484 Default
        {
            get { return _default; }
            set { _default = value; }
        }

        /// <summary>
        /// Reference : V90.
        /// </summary>
        public List<int> TransparentPictureNoList
        {
            get { return transparentPictureNoList; }
            set { transparentPictureNoList = value; }
        }

        /// <summary>
        /// List containing .nmf files
        /// </summary>
        public List<int> NMFFilePictureNoList
        {
            get { return nmfFilePictureNoList; }
            set { nmfFilePictureNoList = value; }
        }

        /// <summary>
        /// Current NV2 version No
        /// </summary>
        public string VersionNo
        {
            get { return versionNo; }
            set { versionNo = value; }
        }

        /// <summary>
        /// Device tag name and its corresponding port number
        /// </summary>
        public Dictionary<string, byte> DeviceTagNamePortNoDict
        {
            get { return deviceTagNamePortNoDict; }
            set { deviceTagNamePortNoDict = value; }
        }

        /// <summary>
        /// Read-only outside the class; it stays false until SeparateTagFilesFromNV2 runs and is
        /// recomputed on every run of it.
        /// </summary>
        public bool IsABNativeTag
        {
            get { return isABNativeTag; }
        }
        #endregion

        #region "Constructors"

        /// <summary>
        /// Protected, so instances come only from the static field or from derived classes.
        /// </summary>
        protected SerializationManager484()
        {
        }

        #endregion

        #region "Methods"

        /// <summary>
        /// Call back method for deseralizing the device struct objects.
        /// The port number is remapped and devices missing from the device property lists are cleared.
        /// </summary>
        /// <param name="br">BinaryReaderEx instance</param>
        /// <param name="isDevice">Is device or not</param>
        public override DEVICE_STRUCT ReadDeviceData(BinaryReaderEx br, bool isDevice = true)
        {
            // Each device record is eight bytes read in this order: device ID, port, bit and dummy
            // bytes, then a 32-bit address; the reader must sit at the start of the record.
            DEVICE_STRUCT device = new DEVICE_STRUCT(true);
            device.DeviceID = br.ReadByte();
            device.PortNo = br.ReadByte();
            device.Bit = br.ReadByte();
            device.Dummy = br.ReadByte();
            device.Address = br.ReadUInt32();
            // Records with device ID 0, and any record read with isDevice false, are returned
            // exactly as read.
            if (isDevice && device.DeviceID != 0)
            {
                // deviceTagNamePortNoDict is keyed by the old port number as a decimal string and
                // must be assigned before any record with a nonzero device and port is read.
                // Example: with an entry "2" to 1, a record on port 2 leaves with port 1, and the
                // checks below use the remapped port.
                if (device.PortNo != 0 && this.deviceTagNamePortNoDict.ContainsKey(device.PortNo.ToString()))
                {
                    device.PortNo = this.deviceTagNamePortNoDict[device.PortNo.ToString()];
                }

                // A port 0 device survives only if its ID appears in the internal or the external
                // device property list; an ID in neither list is replaced by an empty record.
                if (device.PortNo == 0 &&
                    !this.internalDevicePropertyList.Any(item => item.DeviceID == device.DeviceID) &&
                    !this.externalDevicePropertyList.Any(item => item.DeviceID == device.DeviceID))
                {
                    // Exception to the clearing: while converting an old NV3 project, an internal
                    // control device ID is kept even when neither list has it.
                    if (!GlobalFunctions.IsConvertingOldProjectFromNV3 || !base.IsInternalControlDevice(device.DeviceID))
                    {
                        device = new DEVICE_STRUCT(true);
                    }
                }
                else if (device.PortNo != 0 && !this.externalDevicePropertyList.Any(item => item.DeviceID == device.DeviceID))
                {
                    // A device on a nonzero port must be listed among the external devices;
                    // otherwise it is emptied, even if the internal list has its ID.
                    device = new DEVICE_STRUCT(true);
                }
            }

            // The caller always gets a record; a cleared device comes back as a fresh
            // DEVICE_STRUCT(true), not null.
            return device;
        }

        /// <summary>
        /// Copies the no change files like recipe files, parts library files, etc to the new temporary location.
        /// </summary>
        /// <param name="projectName">Project name</param>
        public override void CopyNoChangeDataFiles(String projectName)
        {
            // Extensions of the files copied unchanged: recipe settings, parts library data and
            // movie/video; each is looked up as OldProjectName.extension in the old temporary
            // folder.
            List<string> noChangeFileExtensions = new List<string>();
            noChangeFileExtensions.Add(ConfigurationDataBase.Default.ProjectData.QueryReceipeSettingsDataFileExtn());
            noChangeFileExtensions.Add(ConfigurationDataBase.Default.ProjectData.QueryPartsLibdataFileExtn());
            noChangeFileExtensions.Add(ConfigurationDataBase.Default.ProjectData.QueryMovieAndVideoFileExtn());
            string sourceFilePath;
            string destFilePath;
            string fileExtn;
            for (int i = 0; i < noChangeFileExtensions.Count; i++)
            {
                sourceFilePath = this.oldProjectTemporaryPath + System.IO.Path.DirectorySeparatorChar + this.OldProjectName + "." + noChangeFileExtensions[i];
                // Missing files are skipped; present ones are copied under the new project name
                // and overwrite any file already at the destination.
                if (File.Exists(sourceFilePath))
                {
                    destFilePath = this.TemporaryFolderPath + System.IO.Path.DirectorySeparatorChar + projectName + "." + noChangeFileExtensions[i];
                    File.Copy(sourceFilePath, destFilePath, true);
                }
            }

            // NF.DAT files are no change.
            fileExtn = string.Empty;
            // This pass keeps the original file names: every .DAT file and every file with the
            // recipe data extension is copied. Extensions are compared upper-cased, so their case
            // in file names does not matter.
            string regionBoundaryFileExtn = "." + ConfigurationDataBase.Default.ProjectData.QueryReceipeDataFileExtn();
            // Only the top level of the old temporary folder is scanned; subfolders are left to
            // the folder step below.
            foreach (string file in Directory.GetFiles(this.oldProjectTemporaryPath))
            {
                fileExtn = Path.GetExtension(file).ToUpperInvariant();
                if (fileExtn.Equals(".DAT") || fileExtn.Equals(regionBoundaryFileExtn.ToUpperInvariant()))
                {
                    destFilePath = this.TemporaryFolderPath + System.IO.Path.DirectorySeparatorChar + System.IO.Path.GetFileName(file);
                    File.Copy(file, destFilePath, true);
                }
            }

            // SLIB and MLIB are moved, not copied, so afterwards they no longer exist under the
            // old temporary path; Directory.Move throws if the destination folder already exists.
            List<string> noChangeFolders = new List<string>();
            noChangeFolders.Add("SLIB");
            noChangeFolders.Add("MLIB");
            for (int i = 0; i < noChangeFolders.Count; i++)
            {
                sourceFilePath = this.oldProjectTemporaryPath + System.IO.Path.DirectorySeparatorChar + noChangeFolders[i];
                if (Directory.Exists(sourceFilePath))
                {
                    destFilePath = this.TemporaryFolderPath + System.IO.Path.DirectorySeparatorChar + noChangeFolders[i];
                    Directory.Move(sourceFilePath, destFilePath);
                }
            }
        }

        /// <summary>
        /// Converts the old script texts into new script texts.
        /// </summary>
        /// <param name="isConvertFirstTime">Will be true if called during conversion</param>
        public override String ConvertScriptText(String scriptData, bool isConvertFirstTime = true)
        {
            // Velledex and AB native projects share one flag in the script conversion.
            return DeviceAddressHelper484.ConvertScriptText(scriptData, this.replacedABTagNameDict, this.usedDeviceSymbolDictionary, this.internalDevicePropertyList, this.externalDevicePropertyList,
                this.isABNativeTag || this.isVelledex);
        }

        /// <summary>
        /// Gets the size of the Vector data in necessary conditions.
        /// </summary>
        /// <returns></returns>
        public override uint GetSingleVectorDataSize()
        {
            // The single vector size is VectorData.GetSize() less four bytes, so a GetSize() of 24
            // gives 20; the arithmetic is on uint.
            return VectorData.GetSize() - 4;
        }

        /// <summary>
        /// Gets the SO class for dealing with .nmf file operations.
        /// </summary>
        /// <returns></returns>
        public override NMFDataFileSOBase GetSingleNMFSO()
        {
            // This getter and the three after it return a new serializer on every call; nothing is
            // cached.
            return new NMFDataFileSO484();
        }

        /// <summary>
        /// Gets the SO class for dealing with Text objects in screens
        /// </summary>
        /// <returns></returns>
        public override TextSOBase GetSingleTextSO()
        {
            return new TextSO484();
        }

        /// <summary>
        /// Gets the SO class for dealing with picture operations in screens
        /// </summary>
        /// <returns></returns>
        public override DrawPictureSerializerBase GetSinglePictureSO()
        {
            return new DrawPictureSerializer484();
        }

        /// <summary>
        /// Gets the SO class for dealing with Multi function command objects.
        /// </summary>
        /// <returns></returns>
        public override MultiFunctionCommandSOBase GetSingleMultiCommandSO()
        {
            // This is the same serializer type that CreateSOForContactType builds for
            // MultiFunctionCommandPartID.
            return new MultiFunctionCommandSO484();
        }

        /// <summary>
        /// Gets the SO class for serializing the FileSerializationObjectBase type objects.
        /// </summary>
        /// <param name="type">Serialization object type</param>
        /// <param name="projectName">Project name</param>
        public override FileSerializationObjectBase GetSingleSO(SOType type, string projectName)
        {
            // Types with a version-specific serializer get one here, and the B2F and P2F
            // serializers also take the project name; every other type falls back to the base
            // implementation.
            FileSerializationObjectBase so = null;
            switch (type)
            {
                case SOType.B2F:
                    so = new BitmapDataFileSO484(projectName);
                    break;
                case SOType.L2F:
                    so = new LoggingSettingsDataFileSO484();
                    break;
                case SOType.M2F:
                    so = new MessageLibraryDataFileSO484();
                    break;
                case SOType.P2F:
                    so = new CommInterfaceDataFileSO484(projectName);
                    break;
                case SOType.T2F:
                    so = new ProjectSO484();
                    break;
                case SOType.U2F:
                    so = new SoundSettingsSO484();
                    break;
                case SOType.V2F:
                    so = new ABTagDataFileSO484();
                    break;
                default:
                    so = base.GetSingleSO(type, projectName);
                    break;
            }
            return so;
        }

        /// <summary>
        /// Gets the SO class for serializing the ScreenSerializerBase type objects.
        /// </summary>
        /// <param name="type">Serialization object type</param>
        /// <param name="filePath">File path</param>
        public override ScreenSerializerBase GetSingleScreenSO(SOType type, string filePath)
        {
            // Only base and popup screens are handled; any other type returns null with no base
            // fallback, so callers must check the result.
            ScreenSerializerBase so = null;
            switch (type)
            {
                case SOType.BASE_SCREEN:
                    so = new BaseScreenSerializer484(filePath);
                    break;
                case SOType.POPUP_SCREEN:
                    so = new PopupScreenSerializer484(filePath);
                    break;
            }

            return so;
        }

        /// <summary>
        /// Gets the serializer object for the current screen entity object.
        /// </summary>
        public override IScreenEntitySerializerBase GetSerializerForDrawObject(byte shapeType, byte type)
        {
            // Top-level shape types not listed here go to the base implementation.
            IScreenEntitySerializerBase serializer = null;
            switch (shapeType)
            {
                case DrawObjectStruct.IS_LINE:
                    serializer = new DrawLineSerializer484();
                    break;
                case DrawObjectStruct.IS_RECTANGLE:
                    serializer = new DrawRectangleSerializer484();
                    break;
                case DrawObjectStruct.IS_ELLIPSE:
                    // For ellipses the second byte picks the serializer: plain or filled-stroked
                    // ellipse, arc, or pie, with the stepped variants sharing the arc and pie
                    // serializers. An ellipse sub-type outside these six returns null instead of
                    // reaching the base.
                    switch (type)
                    {
                        case DrawObjectStruct.IS_STROKED_ELLIPSE:
                        case DrawObjectStruct.IS_FILLED_STROKED:
                            serializer = new DrawEllipseSerializer484();
                            break;
                        case DrawObjectStruct.IS_ELLIPSE_ARC:
                        case DrawObjectStruct.IS_ELLIPSE_ARC_STEPPED:
                            serializer = new DrawArcSerializer484();
                            break;
                        case DrawObjectStruct.IS_ELLIPSE_PIE:
                        case DrawObjectStruct.IS_ELLIPSE_PIE_STEPPED:
                            serializer = new DrawPieSerializer484();
                            break;
                    }
                    break;
                // Single arrow lines and polyline arrows share the polyline serializer.
                case DrawObjectStruct.IS_LINE_ARROW:
                case DrawObjectStruct.IS_POLYLINE_ARROW:
                    serializer = new DrawPolylineSerializer484();
                    break;
                case DrawObjectStruct.IS_FILLED_REC_ELL_POLY:
                    serializer = new DrawFillSerializer484();
                    break;
                default:
                    serializer = base.GetSerializerForDrawObject(shapeType, type);
                    break;
            }
            return serializer;
        }

        /// <summary>
        /// Gets the serializationObjectBase instance for specific parts link object.
        /// </summary>
        public override PartSerializationObjectBase CreateSOForContactType(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br)
        {
            // Picks the part serializer from the part ID. Only the write and move branches read
            // from br; every other branch builds its object without touching the reader.
            PartSerializationObjectBase part = null;
            switch (partsLinkData.PartsLinkData2Struct.PartID)
            {
                // Write and move parts need a look into their part data to pick a bit, word or key
                // serializer.
                case IPartsID.ID_WRITE:
                    part = this.CreateSOForWriteCommand(partsLinkData, br);
                    break;
                case IPartsID.ID_MOVE:
                    part = this.CreateSOForMoveCommand(partsLinkData, br);
                    break;
                // Both word-write IDs share one serializer, which is also the word fallback for
                // write and move commands.
                case IPartsID.ID_WORD_WRITE_CONSTANT:
                case IPartsID.ID_WORD_WRITE_EXTERNAL_DEVICE:
                    part = new WordWriteCommandSO484();
                    break;
                case IPartsID.ID_MULTI_STATE_LAMP:
                    part = new MultiStateLampSO484();
                    break;
                case IPartsID.ID_CHARACTER_INPUT:
                    part = new CharacterInputSO484();
                    break;
                case IPartsID.ID_MESSAGE_DISPLAY:
                    part = new MessageDisplaySO484();
                    break;
                case IPartsID.ID_NUMERICAL_DISPLAY:
                    part = new NumericalDisplaySO484();
                    break;
                case IPartsID.ID_CALENDAR:
                    part = new CalendarSO484();
                    break;
                case IPartsID.ID_MESSAGE_SWITCHING_DISPLAY:
                    part = new MessageSwitchingDisplaySO484();
                    break;
                case IPartsID.ID_NUMERICAL_INPUT:
                    part = new NumericalInputSO484();
                    break;
                case IPartsID.ID_METER:
                    part = new MeterSO484();
                    break;
                case IPartsID.ID_ALARM_LOG_DISPLAY:
                    part = new AlarmLogDisplaySO484();
                    break;
                case IPartsID.ID_LINECHART:
                    part = new LineChartSO484();
                    break;
                case IPartsID.ID_PIECHART:
                    part = new PieChartSO484();
                    break;
                case IPartsID.ID_BARCHART:
                    part = new BarChartSO484();
                    break;
                // MultiFunctionCommandPartID is this class's own constant, not an IPartsID member.
                case MultiFunctionCommandPartID:
                    part = new MultiFunctionCommandSO484();
                    break;
                //Commands which are same as NV3.
                case IPartsID.ID_RESET:
                case IPartsID.ID_SET:
                case IPartsID.ID_MULTIPLEXED_DISPLAY:
                case IPartsID.ID_ANIMATION:
                case IPartsID.ID_2STATE_LAMP:
                case IPartsID.ID_ALARM_POPUP:
                case IPartsID.ID_MOMENTARY:
                case IPartsID.ID_ALTERNATE:
                case IPartsID.ID_I_NO_CONTACT_TIP:
                case IPartsID.ID_I_NC_CONTACT:
                case IPartsID.ID_R_TRIG:
                case IPartsID.ID_F_TRIG:
                case IPartsID.ID_RANGE_JUDGE:
                case IPartsID.ID_TOTALIZE:
                case IPartsID.ID_SQUARE_ROOT:
                case IPartsID.ID_SCALING:
                case IPartsID.ID_RANGE_SCALING:
                case IPartsID.ID_MANIPULATE_SIGN:
                case IPartsID.ID_SERIAL_DATA_CONVERT:
                case IPartsID.ID_DISPLAY_PARA_CHANGE:
                case IPartsID.ID_REC_COPY:
                // Every case listed above falls through to here, so those IDs get exactly what an
                // unknown ID gets: the base implementation's choice.
                default:
                    part = base.CreateSOForContactType(partsLinkData, br);
                    break;

            }
            return part;
        }

        protected override PartSerializationObjectBase CreateSOForWriteCommand(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br)
        {
            // Positions the reader at the part data. The first byte there is a header offset; it
            // is decremented after being read, then the action mode is peeked at that offset and
            // the file type two bytes later. Because the value is a byte, a stored offset of 0
            // wraps to 255.
            br.Seek((int)partsLinkData.PartsLinkData2Struct.PartDataPointer);
            PartSerializationObjectBase so;
            byte offset = br.ReadByte();
            offset--;
            byte actionMode = br.PeekByte(offset);
            byte fileType = br.PeekByte(offset + 2u);
            // The file type is checked first: an STS_CTRL file type gives a key command whatever
            // the action-mode bits say.
            if (fileType == OIPartFileType.STS_CTRL)
            {
                so = new KeyCommandSO484();
            }
            else if (BitOperations.GetBitAtPosition((UInt16)actionMode, OIPartsActionMode.OP_CODE_INDEX))
            {
                // Otherwise the OP_CODE_INDEX bit of the action mode decides: set gives a bit
                // write command, clear gives a word write command.
                so = new BitWriteCommandSOBase();
            }
            else
            {
                so = new WordWriteCommandSO484();
            }
            return so;
        }

        protected override PartSerializationObjectBase CreateSOForMoveCommand(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br)
        {
            // Same header read as CreateSOForWriteCommand, but only the action mode is peeked,
            // because move commands have no key variant.
            br.Seek((int)partsLinkData.PartsLinkData2Struct.PartDataPointer);
            PartSerializationObjectBase so;
            byte offset = br.ReadByte();
            offset--;
            byte actionMode = br.PeekByte(offset);
            // Move commands test SOURCE_CODE_INDEX instead of OP_CODE_INDEX: set means bit write,
            // clear means word write.
            if (BitOperations.GetBitAtPosition((UInt16)actionMode, OIPartsActionMode.SOURCE_CODE_INDEX))
            {
                so = new BitWriteCommandSOBase();
            }
            else
            {
                so = new WordWriteCommandSO484();
            }
            return so;
        }

        public override PartSerializationObjectBase CreateSOForButtonType(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br)
        {
            PartSerializationObjectBase button = null;
            // The header is read once here for every part ID and handed to
            // CreateSOForWriteCalButton, so that method does not seek again.
            br.Seek((int)partsLinkData.PartsLinkData2Struct.PartDataPointer);
            byte offset = br.ReadByte();
            offset--;
            byte actionMode = br.PeekByte(offset);
            switch (partsLinkData.PartsLinkData2Struct.PartID)
            {
                // Write and both word-write IDs are resolved by the write/calculation button
                // logic.
                case IPartsID.ID_WRITE:
                case IPartsID.ID_WORD_WRITE_CONSTANT:
                case IPartsID.ID_WORD_WRITE_EXTERNAL_DEVICE:
                    button = this.CreateSOForWriteCalButton(partsLinkData, br, offset, actionMode);
                    break;
                case IPartsID.ID_MOVE:
                    // Move buttons follow the same SOURCE_CODE_INDEX rule as move commands.
                    if (BitOperations.GetBitAtPosition((UInt16)actionMode, OIPartsActionMode.SOURCE_CODE_INDEX))
                    {
                        button = new BitButtonSOBase();
                    }
                    else
                    {
                        button = new WordButtonSO484();
                    }
                    break;
                // Screen change, popup and close-all-popup buttons share one go-to-screen
                // serializer.
                case IPartsID.ID_SCREEN_CHANGE:
                case IPartsID.ID_POPUP_SCREEN:
                case IPartsID.ID_CLOSE_ALL_POPUP:
                    button = new GoToScreenButtonSOBase();
                    break;
                case IPartsID.ID_SCRIPT1:
                    button = new ScriptButtonSOBase();
                    break;
                case IPartsID.ID_PRINT_SCREEN:
                    button = new PrintButtonSOBase();
                    break;
                case MultiFunctionButtonPartID:
                    button = new MultiFunctionButtonSOBase();
                    break;
                // Unknown button IDs return null; there is no base fallback here.
                default:
                    break;
            }
            return button;
        }

        protected override PartSerializationObjectBase CreateSOForWriteCalButton(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br, byte headerOffset, byte actionMode)
        {
            PartSerializationObjectBase so;
            byte keyDataType = 0;
            // Only ID_WRITE parts have their key data type peeked, two bytes past the header
            // offset; for the word-write IDs keyDataType stays 0 and is still compared with
            // STS_CTRL.
            if (partsLinkData.PartsLinkData2Struct.PartID == IPartsID.ID_WRITE)
            {
                keyDataType = br.PeekByte(headerOffset + 2u);
            }
            // The key data type wins over the action mode; after that, OP_CODE_INDEX picks a bit
            // or word button, as for write commands.
            if (keyDataType == OIPartFileType.STS_CTRL)
            {
                so = new KeyButtonSO484();
            }
            else if (BitOperations.GetBitAtPosition((UInt16)actionMode, OIPartsActionMode.OP_CODE_INDEX))
            {
                so = new BitButtonSOBase();
            }
            else
            {
                so = new WordButtonSO484();
            }
            return so;
        }

        public override void SetHGHelperOIType(eOIType oiType)
        {
            // Passes the OI type straight to HGHelper484.SetCurrentOIType; this class keeps no
            // copy of it.
            HGHelper484.SetCurrentOIType(oiType);
        }
        #region "TagFile"

        /// <summary>
        /// Separates the tag files for the new tag file format
        /// </summary>
        public void SeparateTagFilesFromNV2()
        {
            // Collects every OldProjectName.host*.tag file in the old temporary folder using the
            // Directory.GetFiles wildcard and loads each as XML, keyed by file name. A malformed
            // file throws here, outside the per-program try block.
            string fileName = OldProjectName + ".host*.tag";
            string[] tagFiles = System.IO.Directory.GetFiles(this.oldProjectTemporaryPath, fileName);
            TagFileSerializer tagFileSerializer = new TagFileSerializer();
            Dictionary<string, XmlDocument> tagDocDict = new Dictionary<string, XmlDocument>();
            XmlDocument tagDoc;
            foreach (string tagFilePath in tagFiles)
            {
                tagDoc = new XmlDocument();
                tagDoc.Load(tagFilePath);
                tagDocDict.Add(Path.GetFileName(tagFilePath), tagDoc);
            }
            // External programs whose maker and machine codes are both zero are left out of
            // externalDevices, so they count neither for the layout flags nor for the 1:N test,
            // though their tag files are still written below.
            List<TCEProgramStruct> opMasterLogs = NV4ConverterHelper.CreateTCEProgramFileInformation(this.protocolList);
            List<TCEProgramStruct> externalDevices = opMasterLogs.Where(program => program.IsExternal && (program.MachineCode != 0 || program.PCMakerCode != 0)).ToList();

            // Both flags are reset on every call; without this, a run on another project would
            // inherit the previous project's layout.
            this.isVelledex = false;
            this.isABNativeTag = false;

            Dictionary<string, string> tagFileSettingsDict = new Dictionary<string, string>();
            if (externalDevices.Count > 0)
            {
                var device = externalDevices.FirstOrDefault();
                // Only the first external device with a nonzero maker or machine code decides the
                // tag layout for the whole project. A project can be Velledex or AB native, never
                // both.
                this.isVelledex = device.PCMakerCode == 27 && device.MachineCode == 0; // refer UserDefPrf. .
                this.isABNativeTag = (device.PCMakerCode == 17 && device.MachineCode == 6); // refer UserDefPrf. .
                // Only AB native projects get a fresh replaced-tag-name map and the station-name
                // table read from the ABTag.DAT file.
                if (this.isABNativeTag)
                {
                    this.replacedABTagNameDict = new Dictionary<string, string>();
                    tagFileSettingsDict = this.GetTagFileSettings();
                }
            }
            // Recreated on every call; it is filled as Device elements lose their CrossReference
            // nodes, and later passed to ConvertScriptText.
            this.usedDeviceSymbolDictionary = new Dictionary<string, byte>();
            foreach (TCEProgramStruct opMasterLog in opMasterLogs)
            {
                try
                {
                    // Each external program gets its own tag file cut from the shared host
                    // documents; any other program gets the HG.tag file rewritten whole.
                    if (opMasterLog.IsExternal)
                    {
                        string filePath = this.TemporaryFolderPath + System.IO.Path.DirectorySeparatorChar + opMasterLog.TagFileName;
                        if (this.isABNativeTag)
                        {
                            // Station numbers go in as decimal strings. The AB path matches them
                            // against StationNo elements, the other path against symbol prefixes
                            // and host file names.
                            this.SeparateAndSaveDocumentForABTag(filePath, opMasterLog.StationNumber.ToString(), tagDocDict, tagFileSettingsDict);
                        }
                        else
                        {
                            // The is1NCommunication argument is true whenever the number of
                            // external devices is not exactly one. tagDocDict is shared by all
                            // external programs and SeparateAndSaveDocument edits its elements in
                            // place, so later programs see the edits made for earlier ones.
                            this.SeparateAndSaveDocument(filePath, opMasterLog.StationNumber.ToString(),
                            tagDocDict, externalDevices.Count != 1, this.isVelledex);
                        }
                    }
                    else
                    {
                        string filePath = this.oldProjectTemporaryPath + System.IO.Path.DirectorySeparatorChar + this.OldProjectName + ".HG.tag";
                        tagDoc = new XmlDocument();
                        tagDoc.Load(filePath);
                        filePath = this.TemporaryFolderPath + System.IO.Path.DirectorySeparatorChar + opMasterLog.TagFileName;
                        // An empty station number makes SeparateAndSaveDocument keep every Device
                        // element, so the internal tag file is copied whole, apart from the
                        // removed CrossReference nodes and dashed names.
                        this.SeparateAndSaveDocument(filePath, string.Empty, new Dictionary<string, XmlDocument>() { { Path.GetFileName(filePath), tagDoc } }, false, false);
                    }
                }
                catch (Exception exp)
                {
                    // A failure is logged and the loop moves on, so one broken program does not
                    // stop the others; that program's tag file may be missing.
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception), null);
                }
            }
        }

        private bool SeparateAndSaveDocument(string filePath, string stationNumber, Dictionary<string, XmlDocument> tagFileDocList, bool is1NCommunication, bool isVelledex)
        {
            // The output is assembled as text: a fixed declaration and a TagInfo root, then the
            // OuterXml of each kept Device element in dictionary and document order.
            string text = "<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\"?>\n"
                              + "<TagInfo>\n";
            // Velledex tag files hold the symbol in the "Tag" attribute, and the other layouts hold
            // it in "Name". Every read and write of the symbol goes through this label.
            string idLabel = isVelledex ? "Tag" : "Name";

            int stationNo = 0;
            // Every document in the dictionary is scanned, so with several host files one station
            // can draw elements from all of them.
            foreach (KeyValuePair<string, XmlDocument> docDict in tagFileDocList)
            {
                XmlNodeList list = docDict.Value.GetElementsByTagName("Device");

                //For each device node, if tag name contains "-" instead of ".", then updating tag name.
                foreach (XmlNode node in list)
                {
                    XmlElement element = (XmlElement)node;
                    string symbol = element.Attributes[idLabel].InnerText;
                    // Velledex files keep their symbols as written. For the other layouts, "-" is
                    // turned into "." and written back to the element, so the later split and the
                    // saved file both see the dotted form.
                    if (!isVelledex && symbol.Contains("-"))
                    {
                        symbol = symbol.Replace("-", ".");
                        element.SetAttribute(idLabel, symbol);
                    }
                    // With no station number every element is kept, and its symbols go into the
                    // used-device dictionary because false is passed instead of isVelledex.
                    if (string.IsNullOrEmpty(stationNumber))
                    {
                        this.DeleteCrossReferenceNodes(element, false);
                        text += element.OuterXml;
                        continue;
                    }

                    // Symbols are split on colons; in the station:address form the first part is
                    // read as the station.
                    var words = symbol.Split(":".ToCharArray());
                    // An element is kept in three cases. First, when is1NCommunication is false
                    // and the station number parses as 0, every element is kept. Second, a symbol
                    // such as 2:D100 is kept for station "2". Third, a symbol without a colon such
                    // as D100 is kept when the document's file name ends in .host2.tag.
                    if ((!is1NCommunication && Int32.TryParse(stationNumber, out stationNo)
                         && stationNo == 0)
                        || (words.Length >= 2 && words[0].Trim().Equals(stationNumber.Trim())) || // NN Case
                        //For 1N case, host number not require, so we only checked the file name (ABC.host0.tag, 0 is the host number).
                        (words.Length == 1 && docDict.Key.EndsWith(".host*.tag".Replace("*", stationNumber.ToString()))))// 1N Case
                    {
                        // A kept symbol without a colon gains the station prefix, so D100 for
                        // station 2 becomes 2:D100. This changes the shared element too, so a
                        // later call sees the prefixed form.
                        if (!symbol.Contains(":"))
                        {
                            element.SetAttribute(idLabel, stationNumber + ":" + symbol);
                        }
                        // Cross references are stripped only from kept elements; a skipped element
                        // keeps them and can still feed the symbol dictionary in a later call.
                        this.DeleteCrossReferenceNodes(element, isVelledex);
                        text += element.OuterXml;
                    }
                }
            }

            text += "</TagInfo>";
            // Any existing file at filePath is deleted and replaced by the UTF-8 bytes of the
            // text; failures reach the caller as exceptions.
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
            FileStream fileStream = new FileStream(filePath, FileMode.Create);
            fileStream.Write(bytes, 0, bytes.Length);
            fileStream.Close();

            // Always true when reached.
            return true;
        }

        /// <summary>
        /// The CrossReference information is removed and, unless Velledex, used device ids,symbols are gathered for CPU device settings.
        /// </summary>
        /// <param name="element"></param>
        private void DeleteCrossReferenceNodes(XmlElement element, bool isVelledex)
        {
            // GetElementsByTagName searches all descendants and returns a live list.
            XmlNodeList crossReferenceNodeList = element.GetElementsByTagName("CrossReference");
            if (crossReferenceNodeList != null && crossReferenceNodeList.Count > 0)
            {
                // Used-device symbols are gathered before the CrossReference children are removed.
                // Velledex symbols are never added to the symbol dictionary.
                if (!isVelledex)
                {
                    // AddUsedDeviceInformation reads the DeviceID child and the Name attribute,
                    // which is why Velledex elements, keyed on Tag, are kept out of it.
                    this.AddUsedDeviceInformation(element);
                }

                // Removal runs from the last index down because the live list shrinks as nodes go;
                // counting up would skip nodes. RemoveChild needs each CrossReference node to be a
                // direct child of the element.
                for (int crossReferenceIndex = crossReferenceNodeList.Count - 1; crossReferenceIndex >= 0; crossReferenceIndex--)
                {
                    element.RemoveChild(crossReferenceNodeList[crossReferenceIndex]);
                }
            }
        }

        /// <summary>
        /// Adds the device symbols and device id for CPU device settings.
        /// </summary>
        /// <param name="deviceElement"></param>
        private void AddUsedDeviceInformation(XmlElement deviceElement)
        {
            // The DeviceID child text is parsed as hex, so "1F" gives 31, and text that does not
            // parse gives 0. A missing DeviceID child or Name attribute throws.
            byte deviceID = this.GetByteValue(deviceElement.SelectSingleNode("DeviceID").InnerText, true);
            //The device symbol is taken from the device address in the Name attribute.
            string symbol = DeviceAddressHelper484.GetSymbolFromDeviceAddress(deviceElement.Attributes["Name"].InnerText);
            // The first device ID seen for a symbol is kept; later duplicates with another ID are
            // ignored.
            if (!this.usedDeviceSymbolDictionary.ContainsKey(symbol))
            {
                this.usedDeviceSymbolDictionary.Add(symbol, deviceID);
            }
        }

        private byte GetByteValue(string str, bool isHex = false)
        {
            byte value = 0;
            if (isHex)
            {
                // The TryParse result is ignored: on failure value stays 0, so an unreadable or
                // out-of-range string such as hex "100" (256) yields 0 rather than an error.
                Byte.TryParse(str, System.Globalization.NumberStyles.HexNumber, null, out value);
            }
            else
            {
                // Decimal parsing takes 0 to 255: "255" gives 255, and "256" gives 0.
                Byte.TryParse(str, out value);
            }

            return value;
        }

        /// <summary>
        /// Reads the DAT file which holds the station names and corresponding station numbers.
        /// </summary>
        /// <returns>Dictionary containing station names and corresponding station numbers</returns>
        private Dictionary<string, string> GetTagFileSettings()
        {
            // The station table comes from OldProjectName.ABTag.DAT in the old temporary folder,
            // read as an INI file.
            string abTagDataFilePath = this.oldProjectTemporaryPath + System.IO.Path.DirectorySeparatorChar + this.OldProjectName + ".ABTag.DAT";
            Dictionary<string, string> stationNumberNameDict = new Dictionary<string, string>();
            IniFile iniFile = new IniFile();
            iniFile.Name = abTagDataFilePath;
            iniFile.Read();

            // Without a STATION_NAME section the result is empty, and SaveToTagFile then writes an
            // empty Tag attribute on Scopes.
            if (iniFile.Sections.ContainsKey("STATION_NAME"))
            {
                // The section's key/value items are returned as they are; SaveToTagFile looks them
                // up by station number string.
                stationNumberNameDict = iniFile.Sections["STATION_NAME"].KeyValueItem;
            }

            iniFile.Dispose();

            return stationNumberNameDict;
        }

        /// <summary>
        /// Separates the tags file from the given station number and inserts into a new document.
        /// </summary>
        private void SeparateAndSaveDocumentForABTag(string filePath, string stationNumber, Dictionary<string, XmlDocument> tagFileDocList,
            Dictionary<string, string> stationNumberTagFileDict)
        {
            XmlNodeList list;
            int tagStationNumber = 0;
            List<NativeTagScope> scopeList = new List<NativeTagScope>();
            //Key is scope name.
            Dictionary<string, NativeUserDataType> userDataTypeDict = new Dictionary<string, NativeUserDataType>();
            NativeTagScope scope;
            NativeTagName tagName;
            NativeUserDataType userDataType = new NativeUserDataType();
            bool hasDimension = false;
            // Splitting on dots yields ten built-in type names, from BOOL through SINT(STRING);
            // CreateUserDataType never registers these as user types.
            List<string> aotmicPDTTypes = "BOOL.INT.DINT.REAL.SINT.TIMER.COUNTER.CONTROL.STRING.SINT(STRING)".Split(".".ToCharArray()).ToList();
            foreach (KeyValuePair<string, XmlDocument> docDict in tagFileDocList)
            {
                // Only the first document whose first StationNo element parses to the requested
                // station is used, and the break below ends the scan there.
                list = docDict.Value.GetElementsByTagName("StationNo");
                if (list.Count > 0 && Int32.TryParse(list[0].InnerText, out tagStationNumber) && string.Equals(tagStationNumber.ToString(), stationNumber))
                {
                    list = docDict.Value.GetElementsByTagName("Scope");
                    foreach (XmlNode node in list)
                    {
                        scope = new NativeTagScope();
                        // Each Scope element's id becomes the scope name, with CONTROLLER
                        // rewritten to Controller by GetAttributeValue.
                        scope.ScopeName = this.GetAttributeValue(node, "id");
                        scope.TagNameList = new List<NativeTagName>();
                        foreach (XmlNode tag in node.ChildNodes)
                        {
                            tagName = new NativeTagName();
                            // Tag names are stored in corrected form, so "Arr[1] [2]" becomes
                            // "Arr[1,2]"; renamed nested members are recorded separately by
                            // ProcessForSubDeviceNodes.
                            tagName.TagName = this.CorrectTagName(this.GetAttributeValue(tag, "Tag"));
                            tagName.DataType = this.GetAttributeValue(tag, "DataType");
                            // A user-defined tag registers its type, or sets userDataType to null
                            // and hasDimension to false when the type is atomic or already known.
                            // For tags not marked Y, both values carry over from the last
                            // user-defined tag.
                            if (string.Equals(this.GetAttributeValue(tag, "IsUserDefined"), "Y"))
                            {
                                userDataType = this.CreateUserDataType(tagName.DataType, ref hasDimension, aotmicPDTTypes, userDataTypeDict);
                            }
                            // Walks the tag's nested members to collect user type fields and to
                            // record renamed member tags in replacedABTagNameDict.
                            this.ProcessForSubDeviceNodes(stationNumber, tag, this.replacedABTagNameDict, hasDimension, userDataType, aotmicPDTTypes, userDataTypeDict);
                            scope.TagNameList.Add(tagName);
                        }
                        scopeList.Add(scope);
                    }
                    break;
                }
            }

            // Runs even when no station matched, so every AB external program gets a file,
            // possibly with an empty Scopes tree.
            this.SaveToTagFile(filePath, stationNumber, stationNumberTagFileDict, userDataTypeDict, scopeList);
        }

        /// <summary>
        /// Save tag information to into a new tag file.
        /// </summary>
        private void SaveToTagFile(string filePath, string stationNumber, Dictionary<string, string> stationNumberTagFileDict,
            Dictionary<string, NativeUserDataType> userDataTypeDict, List<NativeTagScope> scopeList)
        {
            // Builds a TagInfo root holding one Scopes element, tagged with the station name,
            // which holds a DataTypes element followed by one Scope element per scope.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\"?>\n"
                              + "<TagInfo>\n"
                              + "</TagInfo>");
            XmlNode node = doc.CreateElement("Scopes");
            XmlAttribute attr = doc.CreateAttribute("Tag");
            // A station missing from the name table still gets the Tag attribute, left with an
            // empty value.
            if (stationNumberTagFileDict.ContainsKey(stationNumber))
            {
                attr.Value = stationNumberTagFileDict[stationNumber];
            }
            node.Attributes.Append(attr);
            // LoadXml drops the whitespace-only text inside TagInfo, so LastChild is null and
            // InsertAfter places Scopes as its first and only child.
            doc.DocumentElement.InsertAfter(node, doc.DocumentElement.LastChild);
            XmlNode typesNode = doc.CreateElement("DataTypes");
            node.AppendChild(typesNode);
            // Data types are written before scopes, so DataTypes is always the first child of
            // Scopes.
            this.SaveUserDataTypesToTagFile(doc, typesNode, userDataTypeDict);
            this.SaveUserProgramsToTagFile(doc, node, scopeList);
            // XmlDocument.Save overwrites any existing file at filePath.
            doc.Save(filePath);
        }

        private void SaveUserDataTypesToTagFile(XmlDocument doc, XmlNode dataTypesNode, Dictionary<string, NativeUserDataType> userDataTypeDict)
        {
            // Writes one DataType element per registered type, named by the base type name without
            // array bounds; each field becomes a SubDataType holding its member name and data
            // type.
            foreach (var userDefinedType in userDataTypeDict)
            {
                XmlNode temp = doc.CreateElement("DataType");
                XmlAttribute attr = doc.CreateAttribute("Tag");
                attr.Value = userDefinedType.Key;
                temp.Attributes.Append(attr);
                // Fields are written in dictionary enumeration order; a type with no collected
                // fields yields an empty DataType element.
                foreach (var fieldDef in userDefinedType.Value.SubDataTypeDict.Values)
                {
                    XmlNode fieldNode = doc.CreateElement("SubDataType");
                    attr = doc.CreateAttribute("Tag");
                    attr.Value = fieldDef.TypeName;
                    fieldNode.Attributes.Append(attr);
                    attr = doc.CreateAttribute("DataType");
                    attr.Value = fieldDef.DataType;
                    fieldNode.Attributes.Append(attr);
                    temp.AppendChild(fieldNode);
                }
                dataTypesNode.AppendChild(temp);
            }
        }

        private void SaveUserProgramsToTagFile(XmlDocument doc, XmlNode rootNode, List<NativeTagScope> scopeList)
        {
            XmlNode scopeNode = null;
            foreach (NativeTagScope scope in scopeList)
            {
                // Each scope becomes a Scope element appended to Scopes after DataTypes, holding
                // one Device element per tag with its corrected name and data type.
                scopeNode = doc.CreateElement("Scope");
                XmlAttribute attr = doc.CreateAttribute("Tag");
                attr.Value = scope.ScopeName;
                scopeNode.Attributes.Append(attr);
                rootNode.AppendChild(scopeNode);
                foreach (NativeTagName tag in scope.TagNameList)
                {
                    var node = doc.CreateElement("Device");
                    attr = doc.CreateAttribute("Tag");
                    attr.Value = tag.TagName;
                    node.Attributes.Append(attr);
                    attr = doc.CreateAttribute("DataType");
                    attr.Value = tag.DataType;
                    node.Attributes.Append(attr);
                    scopeNode.AppendChild(node);
                }
            }
        }

        /// <summary>
        /// Returns the newly registered type for fields to be added to, or null when there is
        /// nothing to collect. Example: "Motor[4]" registers "Motor" and sets isDimension true,
        /// while "TIMER" or a second "Motor" returns null and sets it false.
        /// </summary>
        private NativeUserDataType CreateUserDataType(string dataType, ref bool isDimension, List<string> atomicPDTTypes, Dictionary<string, NativeUserDataType> userDataTypeDict)
        {
            NativeUserDataType userDataType = new NativeUserDataType();
            userDataType.TypeName = dataType;
            // isDimension is reset first, so the caller's flag reflects only this data type.
            isDimension = false;
            if (dataType.Contains("["))
            {
                isDimension = true;
                userDataType.TypeName = dataType.Substring(0, dataType.IndexOf("["));
            }
            // The atomic check uses the name without brackets, so "INT[10]" counts as atomic too.
            if (atomicPDTTypes.Contains(userDataType.TypeName) || userDataTypeDict.ContainsKey(userDataType.TypeName))
            {
                userDataType = null;
                isDimension = false;
            }
            else
            {
                // Each new type starts with an empty field map and is registered by name before
                // its fields are read, so a later reference to the same name finds it already
                // registered.
                userDataType.SubDataTypeDict = new Dictionary<string, NativeSubUserDataType>();
                userDataTypeDict.Add(userDataType.TypeName, userDataType);
            }

            return userDataType;
        }

        /// <summary>
        /// Walks a tag's child nodes recursively. Nodes with an IsUserDefined attribute are
        /// members; nodes without one are leaves whose names may need correcting.
        /// </summary>
        private void ProcessForSubDeviceNodes(string stationNumber, XmlNode tag, Dictionary<string, string> replacedTagNameDict, bool hasDimension, NativeUserDataType userDataType,
            List<string> atomicPDTTypes, Dictionary<string, NativeUserDataType> userDataTypeDict)
        {
            foreach (XmlNode subTag in tag.ChildNodes)
            {
                XmlAttribute attr = subTag.Attributes["IsUserDefined"];
                if (attr != null)
                {
                    // A member becomes a field only when it is marked Y, a type is being collected
                    // and the parent is not an array; other members are walked but not recorded.
                    if (string.Equals(attr.Value, "Y") && userDataType != null && !hasDimension)
                    {
                        NativeSubUserDataType subType;
                        subType = new NativeSubUserDataType();
                        subType.TypeName = this.GetAttributeValue(subTag, "Tag");
                        // The field name is the text after the last dot of the member's tag, so
                        // "Pump.Speed" gives "Speed", and a tag without a dot is used whole. The
                        // first field with a given name wins.
                        subType.TypeName = subType.TypeName.Substring(subType.TypeName.LastIndexOf(".") + 1);
                        subType.DataType = this.GetAttributeValue(subTag, "DataType");
                        if (!userDataType.SubDataTypeDict.ContainsKey(subType.TypeName))
                        {
                            userDataType.SubDataTypeDict.Add(subType.TypeName, subType);
                        }
                        // The member's own data type is registered next and becomes the type whose
                        // fields are collected from the member's children; these assignments reuse
                        // the parameters, so they also apply to the siblings that follow in this
                        // loop.
                        userDataType = this.CreateUserDataType(subType.DataType, ref hasDimension, atomicPDTTypes, userDataTypeDict);
                        this.ProcessForSubDeviceNodes(stationNumber, subTag, replacedTagNameDict, hasDimension, userDataType, atomicPDTTypes, userDataTypeDict);
                    }
                    else
                    {
                        // Members that are not recorded are still walked, with hasDimension
                        // cleared and the current type kept.
                        this.ProcessForSubDeviceNodes(stationNumber, subTag, replacedTagNameDict, false, userDataType, atomicPDTTypes, userDataTypeDict);
                    }
                }
                else
                {
                    // A leaf whose corrected name differs is mapped as station:old to station:new,
                    // for example "2:Arr[1] [2]" to "2:Arr[1,2]"; the first mapping for a name is
                    // kept.
                    string oldTagName = this.GetAttributeValue(subTag, "Tag");
                    string newTagName = this.CorrectTagName(oldTagName);
                    if (!string.Equals(oldTagName, newTagName))
                    {
                        string tagName = stationNumber + ":" + oldTagName;
                        if (!replacedABTagNameDict.ContainsKey(tagName))
                        {
                            replacedTagNameDict.Add(stationNumber + ":" + oldTagName, stationNumber + ":" + newTagName);
                        }
                    }
                }
            }
        }

        private string GetAttributeValue(XmlNode node, string attribute)
        {
            // A missing attribute yields an empty string. The exact value CONTROLLER becomes
            // Controller for any attribute, so scope ids, tag names and data types all get this
            // rewrite.
            string value = string.Empty;
            XmlAttribute attr = node.Attributes[attribute];
            if (attr != null)
            {
                value = attr.Value;
                if (string.Equals(value, "CONTROLLER"))
                {
                    value = "Controller";
                }
            }

            return value;
        }

        /// <summary>
        /// Removes the spaces and replaces "][" to ","
        /// </summary>
        public string CorrectTagName(string originalTagName)
        {
            // Spaces are removed first, then each "][" pair is joined with a comma: "Tank [1] [2]"
            // becomes "Tank[1][2]" and then "Tank[1,2]". Only space characters are removed; tabs
            // stay.
            return System.Text.RegularExpressions.Regex.Replace(System.Text.RegularExpressions.Regex.Replace(originalTagName, "[ ]+", string.Empty), @"\][ ]*\[", ",");
        }

        /// <summary>
        /// Extracts the TAG file from "WPL Compressed Tag File"
        /// </summary>
        /// <param name="projectName">Project name</param>
        public void ReadCompressedTagDataFile(String projectName)
        {
            // Works in temporaryFolderPath. The file projectName plus the configured compressed
            // tag extension is extracted into SubFolder, then each extracted file is copied up
            // into the temporary folder, overwriting files of the same name.
            string tempTagPath = this.temporaryFolderPath + System.IO.Path.DirectorySeparatorChar;
            string compressedTagFileExtn = ConfigurationDataBase.Default.ProjectData.QueryCompressedTagDataFileExtn();
            string extractFolderPath = System.IO.Path.Combine(tempTagPath, "SubFolder");
            string filePath = tempTagPath + projectName + "." + compressedTagFileExtn;

            try
            {
                NV2ProjectExtractor extractor = new NV2ProjectExtractor();

                extractor.ExtractNonSelfExecutable(filePath, extractFolderPath + System.IO.Path.DirectorySeparatorChar, false);

                string[] extractedFiles = System.IO.Directory.GetFiles(extractFolderPath);
                string destFilePath = string.Empty;
                foreach (string extractedFile in extractedFiles)
                {
                    string sourceFilePath = extractFolderPath + System.IO.Path.DirectorySeparatorChar + System.IO.Path.GetFileName(extractedFile);
                    destFilePath = tempTagPath + System.IO.Path.GetFileName(extractedFile);
                    // Extracted .tag files are renamed to the current project name, taking
                    // everything before the last two dots as the old name, so "Old.host0.tag" for
                    // project "New" becomes "New.host0.tag". The suffix check is case-sensitive.
                    if (extractedFile.EndsWith(".tag"))
                    {
                        string tagFileName = System.IO.Path.GetFileName(extractedFile);
                        // A .tag name needs at least two dots; with fewer, Substring throws, the
                        // catch logs it, and the remaining files are not copied.
                        string tagProjectName = tagFileName.Substring(0, tagFileName.LastIndexOf("."));
                        tagProjectName = tagProjectName.Substring(0, tagProjectName.LastIndexOf("."));
                        if (!string.Equals(tagProjectName, projectName))
                        {
                            tagFileName = projectName + tagFileName.Substring(tagProjectName.Length);
                        }
                        destFilePath = tempTagPath + tagFileName;
                    }

                    System.IO.File.Copy(sourceFilePath, destFilePath, true);
                }
            }
            catch (Exception exp)
            {
                // Extraction or copy failures are logged, not rethrown, so callers cannot tell
                // from the return whether the tag files arrived.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                try
                {
                    // SubFolder is deleted whether or not the copy succeeded, and a failure here
                    // is logged separately so it does not hide the first error.
                    if (System.IO.Directory.Exists(extractFolderPath))
                    {
                        System.IO.Directory.Delete(extractFolderPath, true);
                    }
                }
                catch (Exception exp)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception), null);
                }
            }
        }

        #endregion
        #endregion
    }
}
