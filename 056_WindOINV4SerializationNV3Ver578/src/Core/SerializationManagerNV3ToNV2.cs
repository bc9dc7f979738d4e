/*
 * Supplies the NV3-to-NV2 versions of the base serialization manager's hooks. Its overrides return
 * NV3-to-NV2 serializers for project, screen, part, vector and shape data, and hand any case they
 * do not handle to the base implementation. The part factories for write commands and buttons
 * first seek the supplied BinaryReaderEx to the part's data pointer, then inspect bytes of the
 * part record to choose a class. The file helpers copy the unchanged NV3 data files into the
 * temporary folder under the new project name, and rename a file when the project name has
 * changed.
 */
using System;
using System.IO;
using System.Collections.Generic;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common;
using WindOINV3.ProjectDB;
using WindOINV3.CDC;
using WindOINV4.NV4Converter;
namespace WindOINV4.SerializationNV3Ver578.Core
{
    public class SerializationManagerNV3ToNV2 : WindOINV4.VersionUpBase.Core.SerializationManagerBase
    {
        /// <summary>
        /// Created eagerly when the type is first used. The Default setter can swap it out, and
        /// because the constructor is protected, a derived manager can be installed that way.
        /// </summary>
        private static SerializationManagerNV3ToNV2 serializationManagerDefault = new SerializationManagerNV3ToNV2();

        #region Properties
        /// <summary>
        /// Returns instance of SerializationManagerNV3ToNV2
        /// </summary>
        /// <remarks>It's singleton instance</remarks>
        public static SerializationManagerNV3ToNV2 Default
        {
            get
            {
                return serializationManagerDefault;
            }

            set
            {
                serializationManagerDefault = value;
            }
        }

        #region default constructor
        /// <summary>
        /// default constructor
        /// </summary>
        protected SerializationManagerNV3ToNV2()
        {
        }
        #endregion

        private string versionNo = string.Empty;
        /// <summary>
        /// Returns Project software version
        /// </summary>
        public string VersionNo
        {
            get { return versionNo; }
            set { versionNo = value; }
        }
        #endregion

        #region Overrides


        /// <summary>
        /// This function copies no changed NV3 binary files to temporary folder.
        /// </summary>
        /// <param name="projectName">Project name.</param>
        public override void CopyNoChangeDataFiles(string projectName)
        {           
            // The first pass handles five per-project files, each named as the project name plus
            // an extension taken from the project data configuration. Each one is renamed from the
            // old project name to the new one during the copy.
            List<string> fileExtn = new List<string>();
            fileExtn.Add(ConfigurationDataBase.Default.ProjectData.QueryPartsLibdataFileExtn());
            fileExtn.Add(ConfigurationDataBase.Default.ProjectData.QueryBitmapdataFileExtn());
            fileExtn.Add(ConfigurationDataBase.Default.ProjectData.QueryDeviceDataFileExtn());
            fileExtn.Add(ConfigurationDataBase.Default.ProjectData.QueryReceipeSettingsDataFileExtn());
            fileExtn.Add(ConfigurationDataBase.Default.ProjectData.QueryScriptDataFileExtn());

            string sourcePath;
            string destinationPath;

            // Missing files are skipped, so a project that lacks one of these files still copies
            // the rest. Existing destination files are replaced because Copy is called with
            // overwrite set to true.
            for (int i = 0; i < fileExtn.Count; i++)
            {
                // For example, with OldProjectName "OLD", projectName "NEW" and an extension "X",
                // the file OLD.X in the old temporary path is copied to NEW.X in
                // TemporaryFolderPath.
                sourcePath = oldProjectTemporaryPath +
                                        Path.DirectorySeparatorChar.ToString() +
                                        OldProjectName +
                                        "." +
                                        fileExtn[i];

                if (File.Exists(sourcePath))
                {
                    destinationPath = TemporaryFolderPath +
                                        Path.DirectorySeparatorChar.ToString() +
                                        projectName +
                                        "." +
                                        fileExtn[i];

                    File.Copy(sourcePath, destinationPath, true);
                }
            }

            //NV3 : Copy receipe is .DAT file & nonpagerelation msg mapping .IX is *.UD file
            {
                string extn = string.Empty;
                string receipeExte = "." + ConfigurationDataBase.Default.ProjectData.QueryReceipeDataFileExtn();
                string msgLibExte = "." + ConfigurationDataBase.Default.ProjectData.QueryMessageDataLibraryFileExtn();

                // The second pass scans every file directly in the old temporary folder and
                // selects files by extension. Both sides are upper-cased, so the match ignores
                // case. The configured recipe and message library extensions get a leading dot so
                // they compare equal to Path.GetExtension output.
                foreach (string filePath in Directory.GetFiles(oldProjectTemporaryPath))
                {
                    extn = Path.GetExtension(filePath).ToUpperInvariant();

                    if (extn.Equals(".DAT") ||
                        extn.Equals(receipeExte.ToUpperInvariant()) ||
                        extn.Equals(msgLibExte.ToUpperInvariant()))
                    {
                        // .DAT, recipe and message library files keep their exact file names in
                        // the temporary folder.
                        destinationPath = TemporaryFolderPath + Path.DirectorySeparatorChar + Path.GetFileName(filePath);
                        File.Copy(filePath, destinationPath, true);
                    }

                    if (extn.Equals(".TAG"))
                    {
                        // TAG files take the new project name, with every occurrence of
                        // OldProjectName in the file name replaced. With old name "AB" and new
                        // name "X", AB.TAG becomes X.TAG and ABAB.TAG becomes XX.TAG. This
                        // replacement is case-sensitive, although the extension test is not.
                        destinationPath = TemporaryFolderPath + Path.DirectorySeparatorChar + Path.GetFileName(filePath).Replace(this.OldProjectName, projectName);
                        File.Copy(filePath, destinationPath, true);
                    }
                }
            }

            // Everything in the LIB subfolder is copied with its name unchanged.
            // Directory.GetFiles throws if that subfolder is absent, and File.Copy needs a LIB
            // folder to already exist under TemporaryFolderPath.
            foreach (string fileName in Directory.GetFiles(oldProjectTemporaryPath + Path.DirectorySeparatorChar.ToString() + "LIB\\"))
            {
                destinationPath = TemporaryFolderPath + Path.DirectorySeparatorChar + "LIB\\" + Path.GetFileName(fileName);
                File.Copy(fileName, destinationPath, true);
            }
        }

        /// <summary>
        /// Factory Method, to get instance of respective serializer class.
        /// </summary>
        /// <param name="type">Enum value.</param>
        /// <param name="projectName">Project name</param>
        /// <returns>FileSerializationObjectBase.</returns>
        public override VersionUpBase.Core.FileSerializationObjectBase GetSingleSO(VersionUpBase.Enums.SOType type, string projectName)
        {
            // Only P2F, T2F and L2F get NV3-to-NV2 serializers here, and only the communication
            // interface serializer takes the project name. Every other type is resolved by the
            // base factory.
            VersionUpBase.Core.FileSerializationObjectBase singleSO = null;

            switch (type)
            {
                case VersionUpBase.Enums.SOType.P2F:
                    singleSO = new CommInterfaceDataFileSONV3ToNV2(projectName);
                    break;
                case VersionUpBase.Enums.SOType.T2F:                    
                    singleSO = new ProjectSONV3ToNV2();                    
                    break;  
                case VersionUpBase.Enums.SOType.L2F:
                    singleSO = new LoggingSettingsDataFileSONV3ToNV2();
                    break;
                default:
                    singleSO = base.GetSingleSO(type, projectName);
                    break;
            }

            return singleSO;
        }

        /// <summary>
        /// Factory Method, to get instance of respective screen serializer class.
        /// </summary>
        /// <param name="type">Screen type.</param>
        /// <param name="filePath">File path</param>
        /// <returns></returns>
        public override VersionUpBase.Core.ScreenSerializerBase GetSingleScreenSO(VersionUpBase.Enums.SOType type, string filePath)
        {
            // Only base and popup screens are handled, and there is no fallback to the base class.
            // Any other type returns null, so callers have to check for it.
            VersionUpBase.Core.ScreenSerializerBase singleSO = null;

            switch (type)
            {                
                case VersionUpBase.Enums.SOType.BASE_SCREEN:
                    singleSO = new BaseScreenSerializerNV3ToNV2(filePath);
                    break;
                case VersionUpBase.Enums.SOType.POPUP_SCREEN:
                    singleSO = new PopupScreenSerializerNV3ToNV2(filePath);               
                    break;               
            }

            return singleSO;
        }

        /// <summary>
        /// Factory Method, to get instance of contact part serializer class.
        /// </summary>
        /// <param name="partsLinkData">PartLink Data Serialization Object.</param>
        /// <param name="br">Binary reader.</param>
        /// <returns>PartSerializationObjectBase.</returns>
        public override VersionUpBase.PartObjects.PartSerializationObjectBase CreateSOForContactType(VersionUpBase.PartObjects.PartsLinkDataSOBase partsLinkData, BinaryReaderEx br)
        {
            VersionUpBase.PartObjects.PartSerializationObjectBase singleSO = null;

            // Selects the serializer by the part's PartID. Most IDs map straight to a new
            // serializer, and 70 and 71 share the go-to-screen command serializer. 51 and 52 are
            // delegated to methods that receive the binary reader, and IDs not listed go to the
            // base factory along with the reader.
            switch (partsLinkData.PartsLinkData2Struct.PartID)
            {
                case 18:
                    singleSO = new PartObjects.DataDisplays.NumericalDisplaySONV3ToNV2();                    
                    break;
                case 19:
                    singleSO = new PartObjects.DataDisplays.NumericalInputSONV3ToNV2();                    
                    break;
                case 21:
                    singleSO = new PartObjects.Graphs.MeterSONV3ToNV2();
                    break;                
                case 26:
                    singleSO = new PartObjects.Graphs.LineChartSONV3ToNV2();
                    break;                
                case 32:
                    singleSO = new PartObjects.Buttons.MultiStateLampSONV3ToNV2();
                    break;                
                case 51:
                    singleSO = CreateSOForWriteCommand(partsLinkData, br);
                    break;
                case 52:
                    singleSO = CreateSOForMoveCommand(partsLinkData, br);
                    break;             
                case 70:
                case 71:
                    singleSO = new PartObjects.Commands.GoToScreenCommandSONV3ToNV2();
                    break;               
                case 111:
                    singleSO = new PartObjects.Commands.MultiFunctionCommandSONV3ToNV2();                    
                    break;
                case 16:
                    singleSO = new PartObjects.DataDisplays.PictureDisplaySONV3ToNV2();                    
                    break;
                case 14:
                    singleSO = new PartObjects.Graphs.BarChartSONV3ToNV2();                    
                    break;
                case 27:
                    singleSO = new PartObjects.DataDisplays.CharacterInputSONV3ToNV2();                    
                    break;
                case 17:
                    singleSO = new PartObjects.DataDisplays.CalendarSONV3ToNV2();                    
                    break;
                case 20:
                    singleSO = new PartObjects.Graphs.PieChartSONV3ToNV2();
                    break;
                case 31:
                    singleSO = new PartObjects.DataDisplays.AlarmLogDisplaySONV3ToNV2();
                    break;
                case 30:
                    singleSO = new PartObjects.DataDisplays.MessageDisplaySONV3ToNV2();
                    break;
                case 28:                    
                    singleSO = new PartObjects.DataDisplays.MessageSwitchingDisplaySONV3ToNV2();
                    break; 
                default:
                    singleSO = base.CreateSOForContactType(partsLinkData, br);
                    break;
            }

            return singleSO;
        }

        /// <summary>
        /// Factory Method, to get instance of Write command part serializer class.
        /// </summary>
        /// <param name="partsLinkData">PartLink Data Serialization Object.</param>
        /// <param name="br">Binary reader.</param>
        /// <returns>PartSerializationObjectBase.</returns>
        protected override VersionUpBase.PartObjects.PartSerializationObjectBase CreateSOForWriteCommand(VersionUpBase.PartObjects.PartsLinkDataSOBase partsLinkData, BinaryReaderEx br)
        {
            // Positions the reader at the part's data record. The first byte read there is the
            // header length; it is reduced by one and used as the offset for the peeks below.
            br.Seek((int)partsLinkData.PartsLinkData2Struct.PartDataPointer);
            VersionUpBase.PartObjects.PartSerializationObjectBase singleSO;
            byte partHeaderLength = br.ReadByte();
            partHeaderLength--;
            // Worked example: a first byte of 10 gives offset 9. The action mode is then peeked at
            // offset 9 and the command byte at offset 11.
            byte actionMode = br.PeekByte(partHeaderLength);

            // The command byte is tested first, so a value of 1 yields the key command serializer
            // even when bit 4 of the action mode is set. Otherwise, the bit at position 4 (as
            // BitOperations numbers it) chooses between the bit write and word write serializers.
            if (br.PeekByte(partHeaderLength + 2u) == 1)
            {
                singleSO = new PartObjects.Commands.KeyCommandSONV3ToNV2();
            }
            else if (BitOperations.GetBitAtPosition(actionMode, 4))
            {
                singleSO = new VersionUpBase.PartObjects.BitWriteCommandSOBase();
            }
            else
            {
                singleSO = new VersionUpBase.PartObjects.WordWriteCommandSOBase();
            }

            return singleSO;
        }

        /// <summary>
        /// Factory Method, to get instance of serializer class.
        /// </summary>
        /// <param name="partsLinkData">PartLink Data Serialization Object.</param>
        /// <param name="br">Binary reader.</param>
        /// <returns>PartSerializationObjectBase.</returns>
        public override VersionUpBase.PartObjects.PartSerializationObjectBase CreateSOForButtonType(VersionUpBase.PartObjects.PartsLinkDataSOBase partsLinkData, BinaryReaderEx br)
        {
            VersionUpBase.PartObjects.PartSerializationObjectBase singleSO = null;

            // Seek the stream to the commencement of the contact part data.
            br.Seek((int)partsLinkData.PartsLinkData2Struct.PartDataPointer);
            // The header offset and action mode are computed for every PartID before the switch.
            // The reader is therefore always seeked and one byte is read, even when the base
            // factory ends up handling the part.
            byte headerOffset = br.ReadByte();
            headerOffset--;
            byte actionMode = br.PeekByte(headerOffset);

            switch (partsLinkData.PartsLinkData2Struct.PartID)
            {
                // IDs 51, 56 and 57 reuse the offset and action mode read above instead of
                // rereading the header.
                case 51:
                case 56:
                case 57:
                    singleSO = CreateSOForWriteCalButton(partsLinkData, br, headerOffset, actionMode);
                    break;
                case 50:
                case 70:
                case 71:
                    singleSO = new PartObjects.Buttons.GoToScreenButtonSONV3ToNV2();
                    break;
                default:
                    singleSO = base.CreateSOForButtonType(partsLinkData, br);
                    break;
            }

            return singleSO;
        }

        /// <summary>
        /// Factory Method, to get instance of write calendar button part serializer class.
        /// </summary>
        /// <param name="partsLinkData">PartLink Data Serialization Object.</param>
        /// <param name="br">Binary reader.</param>
        /// <param name="headerOffset">OffSet value.</param>
        /// <param name="actionMode">Display device data type</param>
        /// <returns>PartSerializationObjectBase.</returns>
        protected override VersionUpBase.PartObjects.PartSerializationObjectBase CreateSOForWriteCalButton(VersionUpBase.PartObjects.PartsLinkDataSOBase partsLinkData, BinaryReaderEx br, byte headerOffset, byte actionMode)
        {
            VersionUpBase.PartObjects.PartSerializationObjectBase singleSO;

            byte actionCommand = 0;
            // Only PartID 51 reads a command byte. For 56 and 57 it stays 0, so those IDs never
            // produce the key button serializer and are decided by bit 4 of actionMode alone.
            if (partsLinkData.PartsLinkData2Struct.PartID == 51)
            {
                // headerOffset arrives already reduced by one, so a header byte of 10 gives 9 here
                // and the peek lands on offset 11. That is the same position
                // CreateSOForWriteCommand checks for its key command test.
                actionCommand = br.PeekByte(headerOffset + (uint)2);
            }

            if (actionCommand == 1)
            {
                singleSO = new PartObjects.Buttons.KeyButtonSONV3ToNV2();
            }
            else if (BitOperations.GetBitAtPosition(actionMode, 4))
            {
                singleSO = new VersionUpBase.PartObjects.BitButtonSOBase();
            }
            else
            {
                singleSO = new VersionUpBase.PartObjects.WordButtonSOBase();
            }

            return singleSO;
        }

        /// <summary>
        /// Factory Method to get the Multi function command serializer
        /// </summary>
        /// <returns>Multi function command serializer</returns>
        public override VersionUpBase.PartObjects.MultiFunctionCommandSOBase GetSingleMultiCommandSO()
        {
            // Returns a new instance on each call, of the same class that CreateSOForContactType
            // builds for PartID 111.
            return new PartObjects.Commands.MultiFunctionCommandSONV3ToNV2();
        }

        /// <summary>
        /// Get the size of vector data structure
        /// </summary>
        /// <returns>Size of the vector data structure</returns>
        /// <remarks>
        /// NV3 vector structrue :
        /// (not included object type which is different from NV2)
        /// struct Vector
        /// {
        ///	    1 Byte, Device Type
        ///	    1 Byte, Device Type
        ///	    1 Byte, Device Type
        ///	    4 Byte, Device Number/address
        ///	    2 Byte, X Coordinate
        ///	    2 Byte, Y Coordinate
        ///	    2 Byte, Width
        ///	    2 Byte, Height
        ///	    1 Byte, Blink 
        ///	    1 Byte, Visibility
        ///	    4 Byte, On Color
        ///	    4 Byte, Off Color
        ///	    2 Byte, Data ConversionID              
        ///	    2 Byte, UDSC Interval
        ///	    4 Byte, Type Specific Pointer.
        /// };
        /// </remarks>
        public override uint GetSingleVectorDataSize()
        {
            // The field sizes listed above add up to 33 bytes. The result is the shared VectorData
            // size less a fixed 4, so it follows any change to VectorData.GetSize while keeping
            // that difference.
            return VersionUpBase.Structures.VectorData.GetSize() - 4;
        }

        /// <summary>
        /// Factory Method to get the Bitmap serializer
        /// </summary>
        /// <returns>Bitmap serializer</returns>
        public override VersionUpBase.Shapes.DrawPictureSerializerBase GetSinglePictureSO()
        {
            // A new picture serializer is built on each call.
            return new Shapes.DrawPictureSerializerNV3ToNV2();
        }

        /// <summary>
        /// To get Draw shape object serializer
        /// </summary>
        /// <param name="shapeType">Shap type</param>
        /// <param name="type">Type Of shape</param>
        /// <returns>Serializer object</returns>
        public override VersionUpBase.Shapes.IScreenEntitySerializerBase GetSerializerForDrawObject(byte shapeType, byte type)
        {
            VersionUpBase.Shapes.IScreenEntitySerializerBase screenEntitySerializer = null;
            // Dispatches on the shape code. For code 0x06 it also checks the type byte, where each
            // of ellipse, arc and pie accepts two type values.
            switch (shapeType)
            {
                case 0x02: // Line
                    screenEntitySerializer = new WindOINV4.SerializationNV3Ver578.Shapes.DrawLineSerializerNV3ToNV2();
                    break;

                case 0x04: // Rectangle
                    screenEntitySerializer = new WindOINV4.SerializationNV3Ver578.Shapes.DrawRectangleSerializerNV3ToNV2();
                    break;

                case 0x06: // Ellipse or Arc or Pie
                    // This inner switch has no default, so a 0x06 shape with a type outside 1 to 6
                    // returns null rather than reaching the base factory.
                    switch (type)
                    {
                        case 0x01: // Ellipse
                        case 0x04:
                            screenEntitySerializer = new WindOINV4.SerializationNV3Ver578.Shapes.DrawEllipseSerializerNV3ToNV2();
                            break;

                        case 0x02: // Arc
                        case 0x05:
                            screenEntitySerializer = new WindOINV4.SerializationNV3Ver578.Shapes.DrawArcSerializerNV3ToNV2();
                            break;

                        case 0x03: // Pie
                        case 0x06:
                            screenEntitySerializer = new WindOINV4.SerializationNV3Ver578.Shapes.DrawPieSerializerNV3ToNV2();
                            break;
                    }
                    break;

                case 0x03: // Polyline
                case 0x05:
                    screenEntitySerializer = new WindOINV4.SerializationNV3Ver578.Shapes.DrawPolylineSerializerNV3ToNV2();
                    break;

                case 0x07: // Fill
                    screenEntitySerializer = new WindOINV4.SerializationNV3Ver578.Shapes.DrawFillSerializerNV3ToNV2();
                    break;
                // Shape codes not listed above, such as 0x01, are left to the base implementation.
                default:
                    screenEntitySerializer = base.GetSerializerForDrawObject(shapeType, type);
                    break;
            }

            return screenEntitySerializer;
        }
        #endregion Overrides

        #region Public Methods

        /// <summary>
        /// This function is to serialize Project settings data.
        /// </summary>
        /// <param name="projectSettingCDC">Refernce to Project Setting CDC</param>
        /// <param name="projectSurrogateCDC">Refernce to Project Surrogate CDC</param>
        public void ReadProjectSettingFile(ProjectSettingCDC projectSettingCDC, ProjectSurrogateCDC projectSurrogateCDC)
        {
            // Builds a fresh ProjectSONV3ToNV2, the same class GetSingleSO returns for T2F, and
            // passes both CDC objects to its ReadProjectSO.
            ProjectSONV3ToNV2 serializationObject = new ProjectSONV3ToNV2();
            serializationObject.ReadProjectSO(projectSettingCDC, projectSurrogateCDC);
        }
        #endregion

        /// <summary>
        /// Renames a file whose name begins with the old project name so that it begins with
        /// newProjectName instead. It does nothing when the old name is empty or equal to the new
        /// one. String.Equals here is ordinal and case-sensitive, so a change of case alone still
        /// triggers the rename.
        /// </summary>
        public void CheckIfNecessaryToRenameFile(string newProjectName, string fileDirectory, string fileNameExcludeProjectName)
        {
            if (!String.IsNullOrEmpty(oldProjectName) && !String.Equals(oldProjectName, newProjectName))
            {
                // Replace collapses every ".." to a single ".", so "..SC" becomes ".SC", while a
                // suffix like ".SC" passes through unchanged.
                if (fileNameExcludeProjectName.Contains("..")) // Edit: contain two extentions, eg. .10MS.SC 
                {
                    fileNameExcludeProjectName = fileNameExcludeProjectName.Replace("..", ".");
                }
                
                // Paths are joined by plain concatenation, so fileDirectory must end with a
                // separator. With fileDirectory "dir\", old name "A", new name "B" and suffix
                // ".SC", the file dir\A.SC moves to dir\B.SC. File.Move does not overwrite here,
                // so the target name must not already exist.
                File.Move(fileDirectory + oldProjectName + fileNameExcludeProjectName, fileDirectory + newProjectName + fileNameExcludeProjectName);
            }
        }
    }
}
