/*
 * Supplies the serialization objects for another version-up step through a shared Default
 * instance, choosing file, part and screen handlers by type. GetSingleSO and
 * CreateSOForContactType pick this step's classes for known file types and part IDs and defer
 * anything else to the base manager. Write-command parts and write buttons are resolved by peeking
 * at bytes of the part's own data, so those methods depend on the BinaryReaderEx passed in, and
 * for commands they move its position. GetSingleScreenSO handles only base and popup screens, and
 * CopyNoChangeDataFiles moves files that are carried over without conversion.
 */
using System;
using System.Collections.Generic;
using System.IO;

using WindOINV3.ProjectDB;
using WindOINV3.Global;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common;
using WindOINV3.CDC;

using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.CommInterfaceData;
using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.Structures;

using CDC = WindOINV3.CDC;
using WindOINV4.NV4Converter.V180.Core;
using WindOINV4.NV4Converter.V180.PartObjects.Buttons;
using WindOINV4.NV4Converter.V180.PartObjects.DataDisplays;
using WindOINV4.NV4Converter.V180.PartObjects.Commands;
using WindOINV4.NV4Converter.V180.PartObjects.Graphs;


namespace WindOINV4.NV4Converter.V180.Core  
{
    /// <summary>
    /// Serialization Management Class specific to v1.8.0.
    /// </summary>
    public class SerializationManager180 : SerializationManagerBase
    {
        #region Global variable declarations

        /// <summary>
        /// Created eagerly on first use of the type; the Default setter can swap it out, and
        /// callers that kept the old instance go on using it.
        /// </summary>
        private static SerializationManager180 serializationManagerDefault = new SerializationManager180();

        public static SerializationManager180 Default
        {
            get { return serializationManagerDefault; }
            set { serializationManagerDefault = value; }
        }

        #endregion

        #region Constructor

        protected SerializationManager180()
        {
            // Version string held by the base manager for this step.
            base.versionNo = "1.7.0";
        }   


        #endregion

        /// <summary>
        /// This method gets single Serialization Object needed for version up.
        /// </summary>
        /// <returns>Serialization Object</returns>
        public override FileSerializationObjectBase GetSingleSO(SOType type, string projectName)
        {
            FileSerializationObjectBase reqSerializationObject = null;
            // P2F and T2F get this step's objects, and every other file type goes to the base
            // implementation.
            switch (type)
            {
                case SOType.P2F:
                    reqSerializationObject = new CommInterfaceDataFileSO180(projectName);
                    break;
                case SOType.T2F:
                    // ProjectSO180 sets bits 4 and 5 of OldVersionCompatible after the base reads
                    // the extended range.
                    reqSerializationObject = new ProjectSO180();
                    break;
                default:
                    reqSerializationObject = base.GetSingleSO(type, projectName);
                    break;
            }

            return reqSerializationObject;
        }

        /// <summary>
        /// Creates the serialization object for the part type given in the parts link data.
        /// </summary>
        /// <param name="partsLinkData">The parts link data of the respective object.</param>
        /// <param name="br">The binary reader object.</param>
        /// <returns>Returns the required object of type <see cref="PartSerializationObjectBase"/></returns>
        public override PartSerializationObjectBase CreateSOForContactType(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br)
        {
            PartSerializationObjectBase reqPartSerializationObject = null;
            // Each listed PartID maps to one fixed class of this step except 51, whose class
            // depends on the part's data; an unlisted ID is passed with the same reader to the
            // base method.
            switch (partsLinkData.PartsLinkData2Struct.PartID)
            {
                case 14:
                    {// bar 
                        reqPartSerializationObject = new BarChartSO180();
                        break;
                    }
                case 26:
                    {// line
                        reqPartSerializationObject = new LineChartSO180();
                        break;
                    }
                case 20:
                    {
                        reqPartSerializationObject = new PieChartSO180();
                        break;
                    }
                case 12:
                    {
                        reqPartSerializationObject = new PilotLampSO180();
                        break;
                    }
                case 32:
                    {
                        reqPartSerializationObject = new MultiStateLampSO180();
                        break;
                    }
                case 30:
                    {
                        reqPartSerializationObject = new MessageDisplaySO180();
                        break;
                    }
                case 18:
                    {
                        reqPartSerializationObject = new NumericalDisplaySO180();
                        break;
                    }
                case 17:
                    {
                        reqPartSerializationObject = new CalendarSO180();
                        break;
                    }
                case 28:
                    {
                        reqPartSerializationObject = new MessageSwitchingDisplaySO180();
                        break;
                    }
                case 27:
                    {
                        reqPartSerializationObject = new CharacterInputSO180();
                        break;
                    }
                case 19:
                    {
                        reqPartSerializationObject = new NumericalInputSO180();
                        break;
                    }
                case 51:
                    {
                        // PartID 51 needs the reader because the command kind is stored inside the
                        // part data, not in the link data.
                        reqPartSerializationObject = this.CreateSOForWriteCommand(partsLinkData, br);
                        break;
                    }
                case 21:
                    {
                        reqPartSerializationObject = new MeterSO180();
                        break;
                    }
                case 31:
                    {
                        reqPartSerializationObject = new AlarmLogDisplaySO180();
                        break;
                    }
                case 29:
                    {
                        reqPartSerializationObject = new AlarmListDisplaySO180();
                        break;
                    }              
                case 23:
                    {
                        reqPartSerializationObject = new PotentiometerSO180();
                        break;
                    }
                case 16:
                    {
                        reqPartSerializationObject = new PictureDisplaySO180();
                        break;
                    }
                case 25:
                    {
                        reqPartSerializationObject = new SelectorSwitchSO180();
                        break;
                    }
                case 33:
                    {
                        reqPartSerializationObject = new VideoDisplaySO180();
                        break;
                    }
                default:
                    {
                        reqPartSerializationObject = base.CreateSOForContactType(partsLinkData, br);
                        break;
                    }
            }
            return reqPartSerializationObject;
        }

        /// <summary>
        /// Creates the specific write command object based on the Command Type.
        /// </summary>
        /// <param name="partsLinkData">The parts link data of the respective object.</param>
        /// <param name="br">The binary reader object.</param>
        /// <returns>Returns the required object of type <see cref="PartSerializationObjectBase"/></returns>
        protected override PartSerializationObjectBase CreateSOForWriteCommand(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br)
        {         
            // Jumps the reader to the start of this part's data, so this call changes the reader
            // position and callers must not assume it stays where it was.
            br.Seek((int)partsLinkData.PartsLinkData2Struct.PartDataPointer);

            PartSerializationObjectBase reqPartSerializationObject = null;
            // The first byte of the part data is its size.
            byte PartSizeInBytes = br.ReadByte();
            // Subtracting one accounts for the size byte already consumed; in byte arithmetic a
            // size of 0 wraps to 255. For example, a size byte of 10 gives offset 9 for the header
            // and offset 11 for the mode byte below.
            PartSizeInBytes--;
            // The header byte at the adjusted size offset carries bit 4, which separates bit
            // writes from word writes.
            byte headerValues = br.PeekByte(Convert.ToUInt32(PartSizeInBytes));           
            // A value of 1 two bytes past the header marks a key command; it is tested first, so
            // it wins even when header bit 4 is set.
            if (br.PeekByte(Convert.ToUInt32(PartSizeInBytes + 2)) == 1)
            {
                reqPartSerializationObject = new KeyCommandSO180();
            }
            else if (BitOperations.GetBitAtPosition(headerValues, 4))
            {
                reqPartSerializationObject = new BitWriteCommandSOBase();
            }
            else
            {
                // Anything that is neither a key command nor has bit 4 set is treated as a word
                // write.
                reqPartSerializationObject = new WordWriteCommandSOBase();
            }
            return reqPartSerializationObject;

        }

        /// <summary>
        /// Create Serializatin Object for Click Type WriteCalData Button.
        /// </summary>
        /// <param name="partsLinkData">The parts link data of the respective object.</param>       
        /// <param name="actionMode">The action mode.</param>
        /// <returns>Returns the required object of type <see cref="PartSerializationObjectBase"/></returns>
        protected override PartSerializationObjectBase CreateSOForWriteCalButton(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br, byte headerOffset, byte actionMode)
        {
            PartSerializationObjectBase reqPartSerializationObject ;

            // Starts at 0, so parts other than PartID 51 can never become key buttons and go
            // straight to the action-mode test.
            byte oldCommandMode=0;
            if (partsLinkData.PartsLinkData2Struct.PartID == 51)
            {
                // Same layout as in CreateSOForWriteCommand: the mode byte sits two bytes past the
                // header offset, and because the sum is computed as an int it cannot wrap.
                oldCommandMode =br.PeekByte(Convert.ToUInt32(headerOffset + 2));    
            }

            // A key mode takes precedence; otherwise bit 4 of actionMode chooses a bit button over
            // a word button.
            if (oldCommandMode == 1)
            {
                reqPartSerializationObject = new KeyButtonSO180();
            }
            else if (BitOperations.GetBitAtPosition(actionMode, 4))
            {
                reqPartSerializationObject = new BitButtonSOBase();
            }
            else
            {
                reqPartSerializationObject = new WordButtonSOBase();
            } 

            return reqPartSerializationObject;
        }


        /// <summary>
        /// Gets a single screen serialization object based on Type.
        /// </summary>
        /// <returns>Screen Serialization object.</returns>
        public override ScreenSerializerBase GetSingleScreenSO(SOType type, string filePath)
        {
            ScreenSerializerBase reqSerializationObject = null;
            // Only base and popup screens are handled; any other type returns null, with no
            // fallback to the base method.
            switch (type)
            {
                case SOType.BASE_SCREEN:
                    {
                        reqSerializationObject = new BaseScreenSerializer180(filePath);
                        break;
                    }
                case SOType.POPUP_SCREEN:
                    {
                        reqSerializationObject = new PopupScreenSerializer180(filePath);
                        break;
                    }    
            }

            return reqSerializationObject;
        }

        #region Copy No Change Data Files

        /// <summary>
        /// Copies the data of the files that remain unchanged (.STX, .BMP, etc.) in the serialization of the file in V1.8.0
        /// </summary>
        /// <param name="projectName">The current project name of the converted project.</param>
        public override void CopyNoChangeDataFiles(string projectName)
        {
            // First pass: one file per extension, named after the old project, is moved and
            // renamed to the new project name; compared with SerializationManager170, this list
            // adds the log settings and FTP server network settings extensions.
            List<string> extensions = new List<string>();
            extensions.Add(ConfigurationDataBase.Default.ProjectData.QueryPartsLibdataFileExtn());
            extensions.Add(ConfigurationDataBase.Default.ProjectData.QueryBitmapdataFileExtn());
            extensions.Add(ConfigurationDataBase.Default.ProjectData.QueryDeviceDataFileExtn());
            extensions.Add(ConfigurationDataBase.Default.ProjectData.QueryReceipeSettingsDataFileExtn());
            extensions.Add(ConfigurationDataBase.Default.ProjectData.QueryScriptDataFileExtn());            
            extensions.Add(ConfigurationDataBase.Default.ProjectData.QueryLogSettingsDataFileExtn());
            extensions.Add(ConfigurationDataBase.Default.ProjectData.QueryABTagFileExtn());            
            extensions.Add(ConfigurationDataBase.Default.ProjectData.QuerySoundDataFileExtn());
            extensions.Add(ConfigurationDataBase.Default.ProjectData.QueryMovieAndVideoFileExtn());                     
            extensions.Add(ConfigurationDataBase.Default.ProjectData.QueryFtpServerNetworkSettingsDataFileExtn());
            extensions.Add(ConfigurationDataBase.Default.ProjectData.QueryCompressBitmapdataFileExtn());
                        

            string olddir, newdir;
            string[] filePaths;
            string fileName = string.Empty;

            for (int i = 0; i < extensions.Count; i++)
            {
                olddir = oldProjectTemporaryPath + Path.DirectorySeparatorChar + OldProjectName + "." + extensions[i];
                // A missing file for an extension is skipped, so a project without that optional
                // data still goes through.
                if (File.Exists(olddir))
                {
                    newdir = TemporaryFolderPath + Path.DirectorySeparatorChar + projectName + "." + extensions[i];
                    // Copying with overwrite and then deleting moves the file and replaces any
                    // same-named file already in the target folder.
                    File.Copy(olddir, newdir, true);
                    File.Delete(olddir);
                }
            }

            /*Copy Receipe csv and Message library files*/
            olddir = oldProjectTemporaryPath + Path.DirectorySeparatorChar;
            // Both folder paths end in a separator, so a bare file name can be appended directly.
            newdir = TemporaryFolderPath + Path.DirectorySeparatorChar;

            fileName = string.Empty;

            // Second pass: every file with these extensions is moved whatever its name; unlike in
            // SerializationManager170, screen data files are not in this list.
            extensions = new List<string>();
            extensions.Add(ConfigurationDataBase.Default.ProjectData.QueryReceipeDataFileExtn());
            extensions.Add(ConfigurationDataBase.Default.ProjectData.QueryMessageDataLibraryFileExtn());

            for (int j = 0; j < extensions.Count; j++)
            {
                // Directory.GetFiles throws if the old temporary folder does not exist; an empty
                // result just skips the extension.
                filePaths = System.IO.Directory.GetFiles(olddir, "*." + extensions[j]);
                if (filePaths != null && filePaths.Length > 0)
                {
                    for (int scrnCount = 0; scrnCount < filePaths.Length; scrnCount++)
                    {
                        fileName = filePaths[scrnCount];

                        if (File.Exists(fileName))
                        {
                            FileInfo receipeInfo = new FileInfo(fileName);
                            // The file keeps its own name in the new folder, so these files are
                            // not renamed to the new project name.
                            File.Copy(fileName, newdir + receipeInfo.Name, true);
                            File.Delete(fileName);
                        }
                    }
                }
            }
                
        }

        #endregion
    }
}
