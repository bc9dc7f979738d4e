/*
 * Serves as the V0114 factory that picks the serialization object class for each part, data file
 * and screen during conversion, and moves data files that need no conversion into the new
 * project's temporary folder. The Create methods switch on the part ID from the parts link data.
 * Bits of an action-mode byte in the part data choose between button classes. Contact parts with
 * other IDs go to the base class. A single shared instance is reached through Default.
 */
namespace WindOINV4.NV4Converter.V0114.Core
{
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using WindLDR.Globals.Functions;
    using WindOINV3.Common;
    using WindOINV3.Common.HelperClasses;
    using WindOINV3.ProjectDB;
    using WindOINV4.NV4Converter.Base.Core;
    using WindOINV4.NV4Converter.V0112.Core;
    using WindOINV4.VersionUpBase.Core;
    using WindOINV4.VersionUpBase.Enums;
    using WindOINV4.VersionUpBase.PartObjects;
    using ScreenSerializerBase = WindOINV4.VersionUpBase.Core.ScreenSerializerBase;

    public class SerializationManagerV0114 : SerializationManagerBaseV0114
    {
        /// <summary>
        /// Because the constructor is protected, only this class or a subclass can create the
        /// instance held here.
        /// </summary>
        private static SerializationManagerV0114 serializationManagerDefault = new SerializationManagerV0114();

        /// <summary>
        /// Initializes a new instance of the <see cref="SerializationManagerV0114"/> class.
        /// </summary>
        protected SerializationManagerV0114()
        {
            versionNo = "1.13.0";
        }

        public static SerializationManagerV0114 Default
        {
            get { return serializationManagerDefault; }
            // Setting Default replaces the factory for every caller that reads it afterwards,
            // including PopupScreenSerializerV0114.
            set { serializationManagerDefault = value; }
        }

        /// <summary>
        /// Creates the SO.
        /// </summary>
        /// <returns></returns>
        public override PartSerializationObjectBase CreateSOForContactType(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br)
        {
            PartSerializationObjectBase retObject = null;

            // Contact parts with these five IDs get V0114 classes; any other ID is resolved by the
            // base class.
            switch ((ushort)partsLinkData.PartsLinkData2Struct.PartID)
            {
                case (ushort)eDefaultObject_Indexes.CALENDAR_BIT_BUTTON:
                    {
                        retObject = new PartObjects.DataDisplays.CalendarSOV0114();
                        break;
                    }
                case (ushort)eDefaultObject_Indexes.PILOT_LAMP:
                    {
                        retObject = new PartObjects.Buttons.PilotLampSOV0114();
                        break;
                    }
                case (ushort)eDefaultObject_Indexes.MULTISTATE_LAMP:
                    {
                        retObject = new PartObjects.Buttons.MultiStateLampSOV0114();
                        break;
                    }
                case (ushort)eDefaultObject_Indexes.NUMERICAL_INPUT:
                    {
                        retObject = new PartObjects.DataDisplays.NumericalInputSOV0114();
                        break;
                    }
                case (ushort)eDefaultObject_Indexes.NUMERICAL_DISPLAY:
                    {
                        retObject = new PartObjects.DataDisplays.NumericalDisplaySOV0114();
                        break;
                    }
                default:
                    {
                        retObject = base.CreateSOForContactType(partsLinkData, br);
                        break;
                    }
            }

            return retObject;
        }

        /// <summary>
        /// Creates the SO.
        /// </summary>
        /// <returns></returns>
        public override PartSerializationObjectBase CreateSOForButtonType(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br)
        {
            PartSerializationObjectBase retObject = null;
            // The stream is placed at the part's data before the header offset and action mode are
            // read.
            br.Seek((int)partsLinkData.PartsLinkData2Struct.PartDataPointer);
            byte headerOffset = this.GetHeaderOffSet(partsLinkData, br);
            // The offset is lowered by one, and the byte PeekByte returns for it is used as the
            // action mode; the same adjusted offset is passed on to CreateSOForWriteCalButton.
            headerOffset--;
            byte actionMode = br.PeekByte(headerOffset);

            // There is no default case, so a button part ID not listed here returns null.
            switch ((ushort)partsLinkData.PartsLinkData2Struct.PartID)
            {
                case (ushort)eDefaultObject_Indexes.CALCULATION_BUTTON:
                case (ushort)eDefaultObject_Indexes.CALCULATION_BUTTON2:
                case (ushort)eDefaultObject_Indexes.CALCULATION_BUTTON3:
                    {
                        retObject = CreateSOForWriteCalButton(partsLinkData, br, headerOffset, actionMode);
                        break;
                    }


                case (ushort)eDefaultObject_Indexes.MULTI_USE_BUTTON:
                    {
                        // For multi-use buttons, bit position 2 of the action mode selects a bit
                        // button; when it is clear the part is a word button.
                        if (BitOperations.GetBitAtPosition(actionMode, 2))
                        {
                            retObject = new PartObjects.Buttons.BitButtonSOV0114();
                        }
                        else
                        {
                            retObject = new PartObjects.Buttons.WordButtonSOV0114();
                        }
                        break;
                    }

                // These three IDs share the go-to-screen button class.
                case (ushort)eDefaultObject_Indexes.PAGE_MOVE_BUTTON:
                case (ushort)eDefaultObject_Indexes.PREVIOUS_BUTTON:
                case (ushort)eDefaultObject_Indexes.STOCK_POPUP_BUTTON:
                    {
                        retObject = new PartObjects.Buttons.GoToScreenButtonSOV0114();
                        break;
                    }

                case (ushort)eDefaultObject_Indexes.SCRIPT_BUTTON:
                    {
                        retObject = new PartObjects.Buttons.ScriptButtonSOV0114();
                        break;
                    }

                case (ushort)eDefaultObject_Indexes.PRINT_SCREEN_BUTTON:
                    {
                        retObject = new PartObjects.Buttons.PrintButtonSOV0114();
                        break;
                    }

                case (ushort)eDefaultObject_Indexes.MULTI_FUNCTION_BUTTON:
                    {
                        retObject = new PartObjects.Buttons.MultiFunctionButtonSOV0114();
                        break;
                    }
            }

            return retObject;
        }

        /// <summary>
        /// Creates the SO for write cal button.
        /// </summary>
        /// <param name="partsLinkData">The parts link data.</param>
        /// <param name="br">The Binary Reader.</param>
        /// <param name="headerOffset">The header offset.</param>
        /// <param name="actionMode">The action mode.</param>
        /// <returns></returns>
        protected override PartSerializationObjectBase CreateSOForWriteCalButton(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br, byte headerOffset, byte actionMode)
        {
            PartSerializationObjectBase retObject;
            byte useType = 0;
            // Only the first calculation button ID reads a use type, from headerOffset + 2; for
            // the other two it stays 0, so they never become key buttons.
            if (partsLinkData.PartsLinkData2Struct.PartID == (ushort)eDefaultObject_Indexes.CALCULATION_BUTTON)
            {
                useType = br.PeekByte(headerOffset + 2u);
            }

            // Use type 1 takes priority over the action mode; otherwise bit position 4 selects a
            // bit button, and a word button is the fallback.
            if (1 == useType)
            {
                retObject = new PartObjects.Buttons.KeyButtonSOV0114();
            }
            else if (BitOperations.GetBitAtPosition(actionMode, 4))
            {
                retObject = new PartObjects.Buttons.BitButtonSOV0114();
            }
            else
            {
                retObject = new PartObjects.Buttons.WordButtonSOV0114();
            }

            return retObject;
        }

        /// <summary>
        /// Gets the single SO.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="projectName">Name of the project.</param>
        /// <returns></returns>
        public override FileSerializationObjectBase GetSingleSO(SOType type, string projectName)
        {
            FileSerializationObjectBase soObject = null;

            switch (type)
            {
                // T2F, P2F and M2F map to the V0114 classes below; every other type is left to the
                // base class.
                case SOType.T2F:
                    {
                        soObject = new ProjectSOV0114();
                        break;
                    }
                case SOType.P2F:
                    {
                        soObject = new CommInterfaceDataFileSOV0114(projectName);
                        break;
                    }
                case SOType.M2F:
                    {
                        soObject = new MessageLibraryDataFileSOV0114();
                        break;
                    }
                default:
                    {
                        soObject = base.GetSingleSO(type, projectName);
                        break;
                    }
            }

            return soObject;
        }

        /// <summary>
        /// Gets the single screen SO.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="filePath">The file path.</param>
        /// <returns></returns>
        public override ScreenSerializerBase GetSingleScreenSO(SOType type, string filePath)
        {
            ScreenSerializerBase screenSO = null;

            // Only base and popup screens are handled; any other type returns null, with no
            // base-class fallback.
            switch (type)
            {
                case SOType.BASE_SCREEN:
                    {
                        screenSO = new BaseScreenSerializerV0114(filePath);
                        break;
                    }
                case SOType.POPUP_SCREEN:
                    {
                        screenSO = new PopupScreenSerializerV0114(filePath);
                        break;
                    }
            }

            return screenSO;
        }

        /// <summary>
        /// Gets the single multi button SO V0114.
        /// </summary>
        /// <returns></returns>
        public virtual PartObjects.Buttons.MultiFunctionButtonSOV0114 GetSingleMultiButtonSOV0114()
        {
            // Each call returns a new button; PopupScreenSerializerV0114 uses it to create a
            // button that it inserts into its part list, and a subclass can override it.
            return new PartObjects.Buttons.MultiFunctionButtonSOV0114();
        }


        /// <summary>
        /// Moves data files that need no conversion from the old project's temporary folder to the
        /// new one: single files named after the old project are renamed to the new project name,
        /// while recipe data files keep their own names.
        /// </summary>
        public override void CopyNoChangeDataFiles(string projectName)
        {
            List<string> fileExtensions = new List<string>();
            fileExtensions.Add(ConfigurationDataBase.Default.ProjectData.QueryPartsLibdataFileExtn());
            fileExtensions.Add(ConfigurationDataBase.Default.ProjectData.QueryBitmapdataFileExtn());
            fileExtensions.Add(ConfigurationDataBase.Default.ProjectData.QueryCompressBitmapdataFileExtn());
            fileExtensions.Add(ConfigurationDataBase.Default.ProjectData.QueryDeviceDataFileExtn());
            fileExtensions.Add(ConfigurationDataBase.Default.ProjectData.QueryReceipeSettingsDataFileExtn());
            fileExtensions.Add(ConfigurationDataBase.Default.ProjectData.QueryScriptDataFileExtn());
            fileExtensions.Add(ConfigurationDataBase.Default.ProjectData.QueryLogSettingsDataFileExtn());
            fileExtensions.Add(ConfigurationDataBase.Default.ProjectData.QueryABTagFileExtn());
            fileExtensions.Add(ConfigurationDataBase.Default.ProjectData.QuerySoundDataFileExtn());
            fileExtensions.Add(ConfigurationDataBase.Default.ProjectData.QueryMovieAndVideoFileExtn());
            fileExtensions.Add(ConfigurationDataBase.Default.ProjectData.QueryFtpServerNetworkSettingsDataFileExtn());

            string source;
            string destination;

            for (int fileExtIndex = 0; fileExtIndex < fileExtensions.Count; fileExtIndex++)
            {
                // Each file is looked for as the old project name plus the extension; missing
                // files are skipped.
                source = oldProjectTemporaryPath + Path.DirectorySeparatorChar + OldProjectName + "." + fileExtensions[fileExtIndex];
                if (File.Exists(source))
                {
                    destination = TemporaryFolderPath + Path.DirectorySeparatorChar + projectName + "." + fileExtensions[fileExtIndex];
                    // Copy overwrites any file of that name at the destination, and the source is
                    // deleted only after the copy returns, so a failed copy throws and leaves the
                    // source in place.
                    File.Copy(source, destination, true);
                    File.Delete(source);
                }
            }
            source = oldProjectTemporaryPath + Path.DirectorySeparatorChar;
            destination = TemporaryFolderPath + Path.DirectorySeparatorChar;
            string sourceFileName = string.Empty;
            fileExtensions = new List<string>();
            fileExtensions.Add(ConfigurationDataBase.Default.ProjectData.QueryReceipeDataFileExtn());

            for (int fileIndex = 0; fileIndex < fileExtensions.Count; fileIndex++)
            {
                // Every file with the recipe extension is moved, whatever its base name;
                // Directory.GetFiles throws if the old temporary folder does not exist.
                string[] fileNames = Directory.GetFiles(source, "*." + fileExtensions[fileIndex]);
                if ((null != fileNames) && fileNames.Length > 0)
                {
                    for (int count = 0; count < fileNames.Length; count++)
                    {
                        sourceFileName = fileNames[count];
                        if (File.Exists(sourceFileName))
                        {
                            FileInfo sourceFile = new FileInfo(sourceFileName);
                            // The destination keeps the file's own name, unlike the first loop,
                            // which renames files to projectName.
                            File.Copy(sourceFileName, destination + sourceFile.Name, true);
                            File.Delete(sourceFileName);
                        }
                    }
                }
            }
        }
    }
}
