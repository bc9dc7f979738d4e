/*
 * Reads a project's binary configuration file section by section into protected fields, then
 * writes the same sections out again, so a project can be carried forward into a new file.
 * VersionUp drives the main path: ReadData fills every section from the old project's .t2f file,
 * the project name and an optional user data size are patched, the virtual UpdateData hook runs,
 * and SaveData writes everything to a new file. ReadProjectSOToSetOIType reads only the first
 * section and pushes the OI type, model and screen direction into the shared
 * ConfigurationDataBase. The format has no section markers, so each Read method and its Write
 * counterpart must handle the same fields in the same order and sizes. The output still differs
 * from the input in a few places: users are regrouped by group bit, all sixteen script slots are
 * emitted, and the expansion-table header is rebuilt.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Structures;
using WindOINV3.ProjectDB;
using WindOINV3.CDC;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;


namespace WindOINV4.VersionUpBase.Core
{

    /// <summary>
    /// Holds one field per file section; the reading methods fill them and the writing methods
    /// serialise them again, so what ReadData stores is what SaveData emits unless a derived class
    /// changes it in UpdateData or UpdateDefaultUserGroup, apart from the expansion-table header,
    /// whose length and padding are recomputed.
    /// </summary>
    public class ProjectSOBase : FileSerializationObjectBase
    {

        protected PROJECTCONFIGURERANGE_STRUCT projectConfigRangeStruct;
        protected FILEDETAILRANGE_STRUCT fileDetailRangeStruct;
        protected SYSTEMRANGE_STRUCT systemRangeStruct;
        protected SERIALPORT_CONFGRANGE_STRUCT serialPortConfgRangeStruct;
        protected SYSTEMAREAOFFSET_ADDRESSRANGE_STRUCT systemAreaOffSetAddressRangeStruct;
        protected EXTENDEDRANGE_STRUCT1 extendedRangeStruct1;
        protected CFRANGE_STRUCT cfRangeStruct;
        protected MULTI_LANGUAGE_STRUCT multiLangStruct;
        protected PROJECTSCRIPTRANGE_STRUCT projectScriptRangeStruct;
        /// <summary>
        /// Sixteen slots allocated in the constructor; ReadProjectScriptRange fills only the first
        /// ScriptNo of them, while WriteProjectScriptRange always emits all sixteen, so slots that
        /// were not read keep their constructed values.
        /// </summary>
        protected PROJECTSCRIPTRANGE_STRUCT2[] arrProjectScriptRangeStruct2;
        protected PASSWORD_STRUCT passWordStruct;
        /// <summary>
        /// Sixteen user records; ReadPasswordData fills the first NumberOfUsers entries and gives
        /// each its own name and password arrays, whose lengths WriteUserInfoStruct relies on when
        /// writing.
        /// </summary>
        protected USERINFO_STRUCT[] userInfoStruct;
        protected GROUP_NAME_STRUCT groupNameStruct;
        /// <summary>
        /// Slot byte of the expansion unit index table, kept apart from expansionUnitIndexRange
        /// because that table's header is read by hand and the rest of the header is discarded.
        /// </summary>
        protected Byte m_nExpansionModuleSlot;
        protected EXPANSION_UNIT_INDEX_TABLE_RANGE expansionUnitIndexRange;

        /// <summary>
        /// Indices into userInfoStruct sorted by group bit in ReadPasswordsRange;
        /// WritePasswordsRange writes users list by list in the order admin, operator, reader,
        /// random, which is how the output regroups them. This class only ever appends to these
        /// lists, so each full read on the same instance adds the indices again.
        /// </summary>
        protected List<int> adminUserIndexes = new List<int>();
        protected List<int> operatorUserIndexes = new List<int>();
        protected List<int> readerUserIndexes = new List<int>();
        protected List<int> randomUserIndexes = new List<int>();

        /// <summary>
        /// Builds every section with its false-argument constructor so the write methods have
        /// values even for parts never read, and allocates the two sixteen-entry arrays.
        /// </summary>
        public ProjectSOBase()
        {
            this.projectConfigRangeStruct = new PROJECTCONFIGURERANGE_STRUCT( false );
            this.systemRangeStruct = new SYSTEMRANGE_STRUCT( false );
            this.systemAreaOffSetAddressRangeStruct = new SYSTEMAREAOFFSET_ADDRESSRANGE_STRUCT( false );
            this.extendedRangeStruct1 = new EXTENDEDRANGE_STRUCT1( false );
            this.cfRangeStruct = new CFRANGE_STRUCT( false );
            this.fileDetailRangeStruct = new FILEDETAILRANGE_STRUCT( false );
            this.multiLangStruct = new MULTI_LANGUAGE_STRUCT( false );
            this.passWordStruct = new PASSWORD_STRUCT( false );
            this.userInfoStruct = new USERINFO_STRUCT[ 16 ];
            this.groupNameStruct = new GROUP_NAME_STRUCT( false );
            this.expansionUnitIndexRange = new EXPANSION_UNIT_INDEX_TABLE_RANGE( false );
            this.serialPortConfgRangeStruct = new SERIALPORT_CONFGRANGE_STRUCT( false );
            this.projectScriptRangeStruct = new PROJECTSCRIPTRANGE_STRUCT( false );
            this.arrProjectScriptRangeStruct2 = new PROJECTSCRIPTRANGE_STRUCT2[ 16 ];
            // Each script slot needs its TriggerData built before use, because
            // ReadProjectScriptRange and WriteProjectScriptRange reach into TriggerDeviceOrValue
            // and its members for every slot they touch.
            for ( int i = 0; i < 16; i++ )
            {
                this.arrProjectScriptRangeStruct2[ i ].TriggerData = new TRIGGERDATA( false );
            }

        }

        #region Methods - Public

        /// <summary>
        /// Reads only the configuration section of the current project's temporary .t2f file and
        /// applies its OI type, model and screen direction to the shared configuration, leaving
        /// every other section field untouched.
        /// </summary>
        public override void ReadProjectSOToSetOIType(string projectName)
        {
            FileStream fileStream = null;
            // The path comes from GetIfNecessaryToRenameFile with the temporary folder and the
            // .t2f extension; whatever name it returns is opened as is, and a missing file makes
            // File.Open throw FileNotFoundException to the caller.
            string filePath = SerializationManagerBase.Default.GetIfNecessaryToRenameFile( projectName,
                             SerializationManagerBase.Default.TemporaryFolderPath
                             + Path.DirectorySeparatorChar,
                             ".t2f" );

            // Attributes are reset to Normal, clearing flags such as ReadOnly or Hidden, only when
            // the file exists, since SetAttributes on a missing path would throw before File.Open
            // is even reached.
            if ( File.Exists( filePath ) )
            {
                File.SetAttributes( filePath, FileAttributes.Normal );
            }

            // There is no try/catch here, so a failure while reading, such as a file shorter than
            // 24 bytes, reaches the caller, unlike VersionUp, which logs such errors.
            using ( fileStream = File.Open( filePath, FileMode.Open, FileAccess.Read ) )
            {
                this.ReadProjectConfigureRange( fileStream );
                fileStream.Close();
            }
        }


        /// <summary>
        /// this function reads configuration range and initializes Global Settings Data SO
        /// </summary>
        /// <param name="fileStream">file stream instance</param>
        protected virtual void ReadProjectConfigureRange( FileStream fileStream )
        {
            // The 24-byte configuration section is read first and only then is the configuration
            // initialised, because InitializeConfigurationData interprets the OIType, Model and
            // ScreenDirection bytes just read.
            using ( BinaryReaderEx binaryReader = new BinaryReaderEx( fileStream ) )
            {
                this.ReadProjectConfigureRange( binaryReader );
                this.InitializeConfigurationData();
            }
        }


        /// <summary>
        /// this function sets current OIType to configuration data base
        /// </summary>
        protected virtual void InitializeConfigurationData()
        {
            string oiTypeString = String.Empty;
            // The raw byte goes through GetOIType, so an unrecognised value arrives here as
            // eOIType.FF rather than as an undefined enum value.
            eOIType OIType = GetOIType( this.projectConfigRangeStruct.OIType );
            ConfigurationDataBase.Default.QueryOITypeStringFromEnum( OIType, ref oiTypeString );
            // Existing configuration data is cleared before the new OI type is set, and the model
            // lookup below follows SetOIType and SetHGHelperOIType so it is made with the new OI
            // type in place.
            ConfigurationDataBase.Default.DeInitializeData();
            ConfigurationDataBase.Default.SetOIType( oiTypeString );
            SerializationManagerBase.Default.SetHGHelperOIType( OIType );

            // The model byte is turned into its name and stored twice: as the current model of
            // OItypeData and, together with the OI type string, through SetCurrentOITypeAndModel;
            // the screen direction byte is then cast straight to eInstallationType without any
            // range check.
            string modelString = ConfigurationDataBase.Default.OItypeData.QueryModelStringFromByte( this.projectConfigRangeStruct.Model );
            ConfigurationDataBase.Default.OItypeData.SetCurrentModel( modelString );

            //NV4 OI type and model naming registered
            ConfigurationDataBase.Default.SetCurrentOITypeAndModel( oiTypeString, modelString );

            //Screen direction
            ConfigurationDataBase.Default.InstallationType = (eInstallationType)this.projectConfigRangeStruct.ScreenDirection;
            
        }

        /// <summary>
        /// Maps the stored OI type byte to eOIType through an explicit list of accepted values. A
        /// byte equal to a listed member returns that member; every other byte, including the value
        /// of any eOIType member not listed here, returns FF. For example the byte
        /// (byte)eOIType.HE_V4 returns HE_V4, while a byte matching no case falls through to the
        /// default branch.
        /// </summary>
        protected virtual eOIType GetOIType( Byte oiType )
        {
            // FF is both the starting value and the default branch's result, so any unlisted byte
            // yields FF.
            eOIType result = eOIType.FF;
            switch ( oiType )
            {
                case (byte)eOIType.HG1P_iV4:
                    result = eOIType.HG1P_iV4;
                    break;

                case (byte)eOIType.HG2S_iV4:
                    result = eOIType.HG2S_iV4;
                    break;

                case (byte)eOIType.HG2G_V_V4:
                    result = eOIType.HG2G_V_V4;
                    break;

                case (byte)eOIType.HG3G_V4:
                    result = eOIType.HG3G_V4;
                    break;

                case (byte)eOIType.HG3G_V_V4:
                    result = eOIType.HG3G_V_V4;
                    break;

                case (byte)eOIType.HG4G_V4:
                    result = eOIType.HG4G_V4;
                    break;

                case (byte)eOIType.HG1P_gV4:
                    result = eOIType.HG1P_gV4;
                    break;

                case (byte)eOIType.HG2S_gV4:
                    result = eOIType.HG2S_gV4;
                    break;

                case (byte)eOIType.HG2G_VN_V4:
                    result = eOIType.HG2G_VN_V4;
                    break;

                case (byte)eOIType.HG3G_VN_V4:
                    result = eOIType.HG3G_VN_V4;
                    break;

                case (byte)eOIType.HG4G_VN_V4:
                    result = eOIType.HG4G_VN_V4;
                    break;

                case (byte)eOIType.HE_V4:
                    result = eOIType.HE_V4;
                    break;

                case (byte)eOIType.cHG3G_V4:
                    result = eOIType.cHG3G_V4;
                    break;

                case (byte)eOIType.cHG4G_V4:
                    result = eOIType.cHG4G_V4;
                    break;

                case (byte)eOIType.CP1E_NT:
                    result = eOIType.CP1E_NT;
                    break;

                case (byte)eOIType.CP1E_NTT:
                    result = eOIType.CP1E_NTT;
                    break;

                default:
                    result = eOIType.FF;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Performs OI version up operation
        /// </summary>
        /// <param name="projectName">project name to version up</param>
        /// <param name="userDataSize">V1.1 user data size</param>
        /// <returns>true on success, false otherwise</returns>
        public override bool VersionUp( string projectName,uint userDataSize )
        {
            // Returns true only when the old file was read, the new one written in full and the
            // end of the try was reached; any exception leads to false through the catch block.
            bool result = false;
            FileStream fileStream = null;

            try
            {
                // The source is the old project's .t2f file under OldProjectTemporaryPath, named
                // by OldProjectName; the projectName argument only names the output file and is
                // written into the file-detail section.
                string filePath = SerializationManagerBase.Default.OldProjectTemporaryPath
                               + Path.DirectorySeparatorChar
                               + SerializationManagerBase.Default.OldProjectName
                               + ".t2f";

                // The stream is kept in fileStream so the finally block can close it if ReadData
                // throws partway through.
                fileStream = File.Open( filePath, FileMode.Open, FileAccess.Read );

                // ReadData fills every section field and the user index lists; ProjectNameArr is
                // replaced by the 52 bytes read, which the name copy below then overwrites in
                // place.
                this.ReadData( fileStream );
                fileStream.Close();

                // Zero means keep the user data size read from the old file; any other value
                // replaces it. For example passing 0 keeps the stored size, while passing 4096
                // makes WriteProjectConfigRange write 4096.
                if ( userDataSize != 0 )
                {
                    this.projectConfigRangeStruct.UserDataSize = userDataSize;
                }
                // The new name is copied byte by byte into the fixed-length ProjectNameArr: bytes
                // beyond the array length are dropped and the remaining slots are zero-filled. For
                // example, if the conversion yields 3 bytes and the array holds 52, slots 0 to 2
                // get the name and slots 3 to 51 become 0; a 60-byte result keeps only its first
                // 52 bytes.
                byte[] projFileNameBytes = WindOINV3.CDC.Helper.ConvertStringToByteArray( projectName );
                for ( int count = 0; count < fileDetailRangeStruct.ProjectNameArr.Length; ++count )
                {
                    if ( ( projFileNameBytes.Length ) > count )
                    {
                        fileDetailRangeStruct.ProjectNameArr[ count ] = projFileNameBytes[ count ];
                    }
                    else
                    {
                        this.fileDetailRangeStruct.ProjectNameArr[ count ] = Convert.ToByte( '\0' );
                    }
                }

                // Output goes to the temporary folder under the new project name with the project
                // data extension reported by ConfigurationDataBase; the old .t2f file is only
                // read.
                filePath = SerializationManagerBase.Default.TemporaryFolderPath
                               + Path.DirectorySeparatorChar
                               + projectName
                               + "."
                               + ConfigurationDataBase.Default.ProjectData.QueryProjectdataFileExtn();

                // FileMode.Create truncates any existing file of that name, so earlier output is
                // replaced; reassigning fileStream means the finally block closes this second
                // stream.
                fileStream = File.Open( filePath, FileMode.Create, FileAccess.Write );

                // UpdateData runs after all reading and patching and before writing, so a derived
                // class can rewrite fields for the new format; the base version changes nothing.
                this.UpdateData();
                this.SaveData( fileStream );
                result = true;
            }
            catch ( Exception ex )
            {
                // Any exception from the path lookups, opening, reading or writing is logged here
                // with its message and stack trace, and the method returns false; if the failure
                // happened during SaveData, the output file already exists and is only partly
                // written.
                ErrorLogHandler.Instance.AddErrorLog( new ErrorLog( ex.Message, ex.StackTrace, ErrorType.Exception ), null );
            }
            finally
            {
                // fileStream stays null when the path lookup or the first File.Open throws, so
                // nothing is closed then; otherwise whichever stream was opened last is closed.
                if ( fileStream != null )
                {
                    fileStream.Close();
                }
            }
            return result;
        }

        #endregion

        #region Methods - Reading

        /// <summary>
        ///  This function reads the data.
        /// </summary>
        /// <param name="fileStream">FileStream which reads the data</param>
        public virtual void ReadData( FileStream fileStream )
        {
            // Sections are read in file order: configuration, system, extended, CF, file details,
            // multi-language, scripts, passwords, expansion table. Each step starts where the
            // previous one stopped, so SaveData must write them in the same order.
            using ( BinaryReaderEx binaryReader = new BinaryReaderEx( fileStream ) )
            {
                this.ReadProjectConfigureRange( binaryReader );

                this.ReadSystemRange( binaryReader );

                this.ReadExtendedRange( binaryReader );

                this.ReadCFRange( binaryReader );

                this.ReadFileDetailsRange( binaryReader );

                this.ReadMultiLanguageRange( binaryReader );

                // The script section's length depends on the ScriptNo read inside it, so the
                // position of every later section rests on that count.
                this.ReadProjectScriptRange( binaryReader );

                // Besides filling the password fields, this step appends to the four user index
                // lists.
                this.ReadPasswordsRange( binaryReader );

                this.ReadExpansionUnitIndexTableRange( binaryReader );
            }
        }

        /// <summary>
        /// Hook run by VersionUp between reading and writing; because the base class leaves it
        /// empty, a plain version up writes back the values read, apart from the project name and
        /// the user data size.
        /// </summary>
        protected virtual void UpdateData()
        {
        }

        /// <summary>
        ///  This method reads the Project configuration range.
        /// </summary>
        /// <param name="binaryReader">BinaryReaderEx which reads the data</param>
        protected virtual void ReadProjectConfigureRange( BinaryReaderEx binaryReader )
        {
            // The section is 24 bytes: two 16-bit values, four legacy version bytes, a 32-bit user
            // data size, four NV4 version bytes, five type and protocol bytes and three trailing
            // bytes. WriteProjectConfigRange writes the same fields in the same order.
            projectConfigRangeStruct.ProjectDataSize = binaryReader.ReadInt16();
            projectConfigRangeStruct.Dummy1 = binaryReader.ReadInt16();

            // Legacy version bytes are stored lowest part first: both minor numbers, then major,
            // then the fourth byte.
            projectConfigRangeStruct.VersionNo.MinorVersionNo1 = binaryReader.ReadByte();
            projectConfigRangeStruct.VersionNo.MinorVersionNo2 = binaryReader.ReadByte();
            projectConfigRangeStruct.VersionNo.MajorVersionNo = binaryReader.ReadByte();
            projectConfigRangeStruct.VersionNo.VersionNo3 = binaryReader.ReadByte();

            projectConfigRangeStruct.UserDataSize = binaryReader.ReadUInt32();

            // The NV4 version is also stored least significant part first: prototype, bugfix,
            // minor, major.
            projectConfigRangeStruct.VersionForNV4.Prototype = binaryReader.ReadByte();
            projectConfigRangeStruct.VersionForNV4.Bugfix = binaryReader.ReadByte();
            projectConfigRangeStruct.VersionForNV4.Minor = binaryReader.ReadByte();
            projectConfigRangeStruct.VersionForNV4.Major = binaryReader.ReadByte();

            // OIType, Model and ScreenDirection are the bytes InitializeConfigurationData later
            // interprets.
            projectConfigRangeStruct.OIType = binaryReader.ReadByte();
            projectConfigRangeStruct.Model = binaryReader.ReadByte();
            projectConfigRangeStruct.Protocol1 = binaryReader.ReadByte();
            projectConfigRangeStruct.Manufacturer = binaryReader.ReadByte();
            projectConfigRangeStruct.Protocol2 = binaryReader.ReadByte();

            projectConfigRangeStruct.HostIFDriverCommunicationType = binaryReader.ReadByte();
            projectConfigRangeStruct.ScreenDirection = binaryReader.ReadByte();
            projectConfigRangeStruct.Dummy3 = binaryReader.ReadByte();
        }

        /// <summary>
        ///  This method reads the system range.
        /// </summary>
        /// <param name="binaryReader">BinaryReaderEx which reads the data</param>
        protected virtual void ReadSystemRange( BinaryReaderEx binaryReader )
        {
            // Reads three consecutive blocks with no marker between them: system settings, the
            // serial-port block and the system-area block. The system settings contain two device
            // records and the system-area block ends with one; how many bytes each record takes is
            // decided by ReadDeviceData.
            systemRangeStruct.AutoBackLightOffTime = binaryReader.ReadInt16();
            systemRangeStruct.StartTime = binaryReader.ReadInt16();
            systemRangeStruct.Reserve = binaryReader.ReadInt16();
            systemRangeStruct.ScreenNoForm = binaryReader.ReadByte();
            systemRangeStruct.Use32DotsFont = binaryReader.ReadByte();
            systemRangeStruct.DefaultScreen = binaryReader.ReadInt16();
            systemRangeStruct.TouchSound = binaryReader.ReadByte();
            systemRangeStruct.LightONWithScreenChanging = binaryReader.ReadByte();
            // Every device record in this section is read with the flag true, and WriteSystemRange
            // writes each back with WriteDeviceData at the same place.
            systemRangeStruct.TouchSoundControlDevice = SerializationManagerBase.Default.ReadDeviceData( binaryReader, true );
            systemRangeStruct.BlinkingCycle = binaryReader.ReadByte();
            systemRangeStruct.OSCountryCode = binaryReader.ReadByte();
            systemRangeStruct.SysLangDateFormat = binaryReader.ReadByte();
            systemRangeStruct.AvoidWrongOperationWithTouch = binaryReader.ReadByte();
            systemRangeStruct.Enable2PtPush = binaryReader.ReadByte();
            systemRangeStruct.BatteryMessage = binaryReader.ReadByte();   
            systemRangeStruct.HalveBackLightTime = binaryReader.ReadInt16();
            systemRangeStruct.WatchTime = binaryReader.ReadInt32();
            systemRangeStruct.WatchDevice = SerializationManagerBase.Default.ReadDeviceData( binaryReader, true );

            // The serial-port block follows directly: two 16-bit values, two bytes, a 16-bit sound
            // ID, one byte and three filler bytes, 12 bytes in all.
            serialPortConfgRangeStruct.PictureData = binaryReader.ReadInt16();
            serialPortConfgRangeStruct.Reserve = binaryReader.ReadInt16();
            serialPortConfgRangeStruct.KindofTouchsound = binaryReader.ReadByte();
            serialPortConfgRangeStruct.Dummy1 = binaryReader.ReadByte();
            serialPortConfgRangeStruct.SoundID = binaryReader.ReadInt16();
            serialPortConfgRangeStruct.ShowScriptError = binaryReader.ReadByte();
            // DummyArr is filled in place rather than allocated, so it must already hold at least
            // three bytes.
            for ( int i = 0; i < 3; i++ )
            {
                serialPortConfgRangeStruct.DummyArr[ i ] = binaryReader.ReadByte();
            }

            // System-area block: two bytes, a 16-bit filler and one device record.
            systemAreaOffSetAddressRangeStruct.UseSystemArea = binaryReader.ReadByte();
            systemAreaOffSetAddressRangeStruct.SetArea3 = binaryReader.ReadByte();
            systemAreaOffSetAddressRangeStruct.Dummy1 = binaryReader.ReadInt16();
            systemAreaOffSetAddressRangeStruct.DeviceArea1Add = SerializationManagerBase.Default.ReadDeviceData( binaryReader, true );
        }

        /// <summary>
        /// This method reads the extended range.
        /// </summary>
        /// <param name="binaryReader">BinaryReaderEx which reads the data</param> 
        protected virtual void ReadExtendedRange( BinaryReaderEx binaryReader )
        {

            // Twelve fixed bytes (two 16-bit values and eight single bytes) come first, then the
            // disable-switch device record, then a 32-bit font value.
            extendedRangeStruct1.OldVersionCompatible = binaryReader.ReadInt16();
            extendedRangeStruct1.HG1BCompatible = binaryReader.ReadInt16();
            extendedRangeStruct1.Miscellany = binaryReader.ReadByte();
            extendedRangeStruct1.EnableSystemMenu = binaryReader.ReadByte();
            extendedRangeStruct1.Dummy1 = binaryReader.ReadByte();
            extendedRangeStruct1.Dummy2 = binaryReader.ReadByte();

            extendedRangeStruct1.CurrentMode = binaryReader.ReadByte();
            // This Endian byte is the value GetValueOfEndian returns.
            extendedRangeStruct1.Endian = binaryReader.ReadByte();
            extendedRangeStruct1.DisableSwitch = binaryReader.ReadByte();
            extendedRangeStruct1.CFOutput = binaryReader.ReadByte();
            extendedRangeStruct1.DisableSwitchDevice = SerializationManagerBase.Default.ReadDeviceData( binaryReader, true );
            extendedRangeStruct1.FontInformation = binaryReader.ReadUInt32();
        }

        /// <summary>
        /// This method reads the CF range.
        /// </summary>
        /// <param name="binaryReader">BinaryReaderEx which reads the data</param>    
        protected virtual void ReadCFRange( BinaryReaderEx binaryReader )
        {
            // Layout: option byte, three erase-file bytes, a device record, eight folder bytes,
            // two bytes and three 16-bit values. EraseFiles and CFAceessFolderArr are filled in
            // place, so they must already be at least 3 and 8 long.
            cfRangeStruct.CFOption = binaryReader.ReadByte();
            for ( int i = 0; i < 3; i++ )
            {
                cfRangeStruct.EraseFiles[ i ] = binaryReader.ReadByte();
            }
            cfRangeStruct.EraseTriggerDevice = SerializationManagerBase.Default.ReadDeviceData( binaryReader, true );
            for ( int i = 0; i < 8; i++ )
            {
                cfRangeStruct.CFAceessFolderArr[ i ] = binaryReader.ReadByte();
            }
            cfRangeStruct.USBSettings = binaryReader.ReadByte();
            cfRangeStruct.Dummy1 = binaryReader.ReadByte();
            cfRangeStruct.PopupScreenNo = binaryReader.ReadInt16();
            cfRangeStruct.CordinateX = binaryReader.ReadInt16();
            cfRangeStruct.CordinateY = binaryReader.ReadInt16();
        }

        /// <summary>
        /// This method reads the file Details range.
        /// </summary>
        /// <param name="binaryReader">BinaryReaderEx which reads the data</param>
        protected virtual void ReadFileDetailsRange( BinaryReaderEx binaryReader )
        {
            // Fixed widths of 52, 44 and 44 bytes followed by a 32-bit value, 144 bytes in all;
            // WriteFileDetailsRange writes exactly these counts by index.
            fileDetailRangeStruct.ProjectNameArr = binaryReader.ReadBytes( 52 );
            fileDetailRangeStruct.CommentsArr = binaryReader.ReadBytes( 44 );
            fileDetailRangeStruct.UserArr = binaryReader.ReadBytes( 44 );
            fileDetailRangeStruct.Modified = binaryReader.ReadInt32();
        }

        /// <summary>
        /// This function reads the Multi-language range
        /// </summary>
        /// <param name="binaryReader">BinaryReaderEx instance to perform file read operation</param>
        protected virtual void ReadMultiLanguageRange( BinaryReaderEx binaryReader )
        {
            multiLangStruct.SwitchLanguage = binaryReader.ReadByte();
            multiLangStruct.NoOfLang = binaryReader.ReadByte();
            multiLangStruct.InitialLang = binaryReader.ReadByte();
            // Dummy is read with ReadChar, so the number of bytes consumed follows the reader's
            // text encoding rather than being one fixed byte.
            multiLangStruct.Dummy = binaryReader.ReadChar();
            multiLangStruct.DeviceStruct = SerializationManagerBase.Default.ReadDeviceData( binaryReader, true );
        }

        /// <summary>
        /// this function reads the Project Script Range
        /// </summary>
        /// <param name="binaryReader">BinaryReaderEx instance to perform file read operation</param>
        protected virtual void ReadProjectScriptRange( BinaryReaderEx binaryReader )
        {
            // ScriptNo sets how many entries follow; zero or a negative value reads no entries,
            // and a value above 16 indexes past arrProjectScriptRangeStruct2 and throws
            // IndexOutOfRangeException.
            projectScriptRangeStruct.ScriptNo = binaryReader.ReadShort();
            projectScriptRangeStruct.Dummy = binaryReader.ReadShort();

            for ( int i = 0; i < projectScriptRangeStruct.ScriptNo; i++ )
            {
                arrProjectScriptRangeStruct2[ i ].ScriptID = binaryReader.ReadShort();
                arrProjectScriptRangeStruct2[ i ].ScriptFlag = binaryReader.ReadShort();

                // The position before the trigger field is saved so the same bytes can be read
                // again as two integers below.
                long position = binaryReader.BaseStream.Position;

                // The flag passed to ReadDeviceData is true when the slot's TriggerType is 0 or 1;
                // that TriggerType is the value already held in the slot, because this entry's own
                // type byte comes later in the stream.
                arrProjectScriptRangeStruct2[ i ].TriggerData.TriggerDeviceOrValue.DeviceStruct = SerializationManagerBase.Default.ReadDeviceData( binaryReader,
                                            ( arrProjectScriptRangeStruct2[ i ].TriggerData.TriggerType == 0
                                            || arrProjectScriptRangeStruct2[ i ].TriggerData.TriggerType == 1 ) ? true : false );

                // A device with Address 0 and Bit 0 is treated as a constant: the stream is
                // rewound and the field is read again as two 32-bit values into ValueArray, while
                // DeviceStruct keeps what ReadDeviceData returned.
                if ( ( arrProjectScriptRangeStruct2[i].TriggerData.TriggerDeviceOrValue.DeviceStruct.Address == 0 ) && ( arrProjectScriptRangeStruct2[ i ].TriggerData.TriggerDeviceOrValue.DeviceStruct.Bit == 0 ) )
                {
                    binaryReader.BaseStream.Position = position;
                    arrProjectScriptRangeStruct2[ i ].TriggerData.TriggerDeviceOrValue.ValueArray[ 0 ] = binaryReader.ReadInt32();
                    arrProjectScriptRangeStruct2[ i ].TriggerData.TriggerDeviceOrValue.ValueArray[ 1 ] = binaryReader.ReadInt32();
                }

                // Trigger type, option byte and 16-bit data type close each entry, after the
                // device-or-value field.
                arrProjectScriptRangeStruct2[ i ].TriggerData.TriggerType = binaryReader.ReadByte();
                arrProjectScriptRangeStruct2[ i ].TriggerData.ByOption = binaryReader.ReadByte();
                arrProjectScriptRangeStruct2[ i ].TriggerData.DataType = binaryReader.ReadInt16();                
            }
        }

        /// <summary>
        /// This method reads only the Project configuration Block - Block 0 
        /// </summary>
        /// <returns>Returns the Project Configuration  Structure.</returns>
        public virtual PROJECTCONFIGURERANGE_STRUCT ReadProjectConfigureRange()
        {
            // Reads only the first section of the old project's .t2f file, from the same path
            // VersionUp uses, and returns the configuration struct; unlike
            // ReadProjectSOToSetOIType it does not change the shared configuration.
            string filePath = SerializationManagerBase.Default.OldProjectTemporaryPath
                               + Path.DirectorySeparatorChar
                               + SerializationManagerBase.Default.OldProjectName
                               + ".t2f";

            // As in ReadProjectSOToSetOIType, attributes are reset only for an existing file; a
            // missing one still makes File.Open throw below.
            if ( File.Exists( filePath ) )
            {
                File.SetAttributes( filePath, FileAttributes.Normal );
            }

            using ( FileStream fileStream = File.Open( filePath, FileMode.Open, FileAccess.Read ) )
            {
                using ( BinaryReaderEx binaryReader = new BinaryReaderEx( fileStream ) )
                {
                    this.ReadProjectConfigureRange( binaryReader );                    
                    fileStream.Close();
                }
            }

            return projectConfigRangeStruct;
        }

        /// <summary>
        /// Reads both password halves, then sorts each of the NumberOfUsers users into one list by
        /// the first group bit found set, checked at positions 1, 2 and 3 in that order. For
        /// example a Group with bits 1 and 3 set goes only to the admin list, and a Group with none
        /// of the three set goes to the random list.
        /// </summary>
        protected virtual void ReadPasswordsRange( BinaryReaderEx binaryReader )
        {
            this.ReadPasswordRange1( binaryReader );
            this.ReadPasswordRange2( binaryReader );

            for ( int userIndex = 0; userIndex < passWordStruct.NumberOfUsers; userIndex++ )
            {
                // The continue statements make the checks exclusive, so each user index lands in
                // exactly one list.
                if ( BitOperations.GetBitAtPosition( this.userInfoStruct[ userIndex ].Group, 1 ) )
                {
                    this.adminUserIndexes.Add( userIndex );
                    continue;
                }

                if ( BitOperations.GetBitAtPosition( this.userInfoStruct[ userIndex ].Group, 2 ) )
                {
                    this.operatorUserIndexes.Add( userIndex );
                    continue;
                }

                if ( BitOperations.GetBitAtPosition( this.userInfoStruct[ userIndex ].Group, 3 ) )
                {
                    this.readerUserIndexes.Add( userIndex );
                    continue;
                }

                {
                    this.randomUserIndexes.Add( userIndex );
                }
            }
        }

        #region Password Range Methods

        /// <summary>
        /// First half: a 32-bit size, two option bytes, three filler bytes and a 16-byte
        /// project-open password array filled in place, 25 bytes in all.
        /// </summary>
        protected virtual void ReadPasswordRange1( BinaryReaderEx binaryReader )
        {
            passWordStruct.PasswordRangeSize = binaryReader.ReadUInt32();
            passWordStruct.Option = binaryReader.ReadByte();
            passWordStruct.Option2 = binaryReader.ReadByte();
            passWordStruct.Dummy = binaryReader.ReadBytes( 3 );
            for ( int i = 0; i < 16; i++ )
            {
                passWordStruct.ArrayProjectOpenPassword[ i ] = binaryReader.ReadByte();
            }
        }

        /// <summary>
        /// Second half: user count, default user, timeout, three device records, the user records
        /// and sixteen 16-byte group names.
        /// </summary>
        protected virtual void ReadPasswordRange2( BinaryReaderEx binaryReader )
        {
            passWordStruct.NumberOfUsers = binaryReader.ReadByte();
            passWordStruct.DefaultUser = binaryReader.ReadByte();
            passWordStruct.TimeOut = binaryReader.ReadByte();
            passWordStruct.ChangeDevice = SerializationManagerBase.Default.ReadDeviceData( binaryReader, true );
            passWordStruct.StatusDevice = SerializationManagerBase.Default.ReadDeviceData( binaryReader, true );
            passWordStruct.ReportDevice = SerializationManagerBase.Default.ReadDeviceData( binaryReader, true );

            // User records sit between the device records and the group names in the stream, so
            // they have to be read at exactly this point.
            this.ReadPasswordData( binaryReader );

            // The sixteen group names take 256 bytes and are read whatever the number of users.
            this.groupNameStruct.Grp1NameArr = binaryReader.ReadBytes( 16 );
            this.groupNameStruct.Grp2NameArr = binaryReader.ReadBytes( 16 );
            this.groupNameStruct.Grp3NameArr = binaryReader.ReadBytes( 16 );
            this.groupNameStruct.Grp4NameArr = binaryReader.ReadBytes( 16 );
            this.groupNameStruct.Grp5NameArr = binaryReader.ReadBytes( 16 );
            this.groupNameStruct.Grp6NameArr = binaryReader.ReadBytes( 16 );
            this.groupNameStruct.Grp7NameArr = binaryReader.ReadBytes( 16 );
            this.groupNameStruct.Grp8NameArr = binaryReader.ReadBytes( 16 );
            this.groupNameStruct.Grp9NameArr = binaryReader.ReadBytes( 16 );
            this.groupNameStruct.Grp10NameArr = binaryReader.ReadBytes( 16 );
            this.groupNameStruct.Grp11NameArr = binaryReader.ReadBytes( 16 );
            this.groupNameStruct.Grp12NameArr = binaryReader.ReadBytes( 16 );
            this.groupNameStruct.Grp13NameArr = binaryReader.ReadBytes( 16 );
            this.groupNameStruct.Grp14NameArr = binaryReader.ReadBytes( 16 );
            this.groupNameStruct.Grp15NameArr = binaryReader.ReadBytes( 16 );
            this.groupNameStruct.Grp16NameArr = binaryReader.ReadBytes( 16 );
        }

        /// <summary>
        /// Each user record is 28 bytes: 8 name bytes, a terminator, a user number, a 16-bit group
        /// and 16 password bytes. NumberOfUsers records are read; zero reads none, and above 16 the
        /// index into userInfoStruct throws IndexOutOfRangeException.
        /// </summary>
        protected virtual void ReadPasswordData( BinaryReader binaryReader )
        {
            for ( int count = 0; count < this.passWordStruct.NumberOfUsers; count++ )
            {
                // Fresh 8- and 16-byte arrays are allocated for each user, which fixes the lengths
                // WriteUserInfoStruct later writes.
                userInfoStruct[ count ].ArrUserName = new byte[ 8 ];
                for ( int i = 0; i < 8; i++ )
                {
                    userInfoStruct[ count ].ArrUserName[ i ] = binaryReader.ReadByte();
                }
                userInfoStruct[ count ].Terminator = binaryReader.ReadByte();
                userInfoStruct[ count ].UserNo = binaryReader.ReadByte();
                userInfoStruct[ count ].Group = binaryReader.ReadInt16();
                userInfoStruct[ count ].ArrPswd = new byte[ 16 ];
                for ( int i = 0; i < 16; i++ )
                {
                    userInfoStruct[ count ].ArrPswd[ i ] = binaryReader.ReadByte();
                }
            }
        }

        #endregion

        /// <summary>
        /// This function reads the Expansion index Table Range.
        /// </summary>
        /// <param name="binaryReader">BinaryReaderEx instance to perform file read operation</param>
        protected virtual void ReadExpansionUnitIndexTableRange( BinaryReaderEx binaryReader )
        {
            // The leading 32-bit length is read and discarded; WriteExpansionUnitIndexTableRange
            // recomputes it rather than copying it.
            binaryReader.ReadUInt32();
            m_nExpansionModuleSlot = binaryReader.ReadByte();
            // One byte and one 16-bit value are skipped here; the writer puts zeros in their
            // place.
            binaryReader.ReadByte();
            binaryReader.ReadInt16();
            expansionUnitIndexRange.OptionSettings = binaryReader.ReadByte();
            expansionUnitIndexRange.Dummy2 = binaryReader.ReadBytes( 3 );
            expansionUnitIndexRange.ScriptID = binaryReader.ReadInt16();
            expansionUnitIndexRange.CyclicTime = binaryReader.ReadInt16();
            // Dummy3 is read as 32 characters, so its byte count follows the reader's encoding;
            // the writer emits the same 32 characters one by one.
            expansionUnitIndexRange.Dummy3 = binaryReader.ReadChars( 32 );
        }

        /// <summary>
        /// Reads the whole old project file only to return the Endian byte of the extended section.
        /// As a side effect it fills every section field and appends to the user index lists, and
        /// it has no exception handling, so an open or read failure reaches the caller.
        /// </summary>
        public byte GetValueOfEndian()
        {
            FileStream fileStream = null;
            fileStream = File.Open( SerializationManagerBase.Default.OldProjectTemporaryPath
                               + Path.DirectorySeparatorChar
                               + SerializationManagerBase.Default.OldProjectName
                               + ".t2f", FileMode.Open, FileAccess.Read );

            this.ReadData( fileStream );
            fileStream.Close();
            return this.extendedRangeStruct1.Endian;
        }

        #endregion

        #region Methods - Writing

        /// <summary>
        ///  This function writes the data.
        /// </summary>
        /// <param name="fileStream">FileStream which writes the data</param>
        protected virtual void SaveData( FileStream fileStream )
        {
            // Sections are written in exactly the order ReadData reads them; reordering calls here
            // without the same change in ReadData makes the two disagree.
            using ( BinaryWriterEx binaryWriter = new BinaryWriterEx( fileStream ) )
            {
                binaryWriter.Flush();

                this.WriteProjectConfigRange( binaryWriter );

                this.WriteSystemRange( binaryWriter );

                this.WriteExtendedRange( binaryWriter );

                this.WriteCFRange( binaryWriter );

                this.WriteFileDetailsRange( binaryWriter );

                this.WriteMultiLanguageRange( binaryWriter );

                this.WriteProjectScriptRange( binaryWriter );

                // Runs after the script section and just before the password section, so a derived
                // class can adjust user groups or index lists before they are serialised; the base
                // version is empty.
                this.UpdateDefaultUserGroup();

                this.WritePasswordsRange( binaryWriter );

                this.WriteExpansionUnitIndexTableRange( binaryWriter );

                binaryWriter.Close();
            }
        }

        protected virtual void UpdateDefaultUserGroup()
        {

        }

        /// <summary>
        ///  This method writes the Project configuration range.
        /// </summary>
        /// <param name="binaryWriter">BinaryWriterEx which writes the data</param>
        protected virtual void WriteProjectConfigRange( BinaryWriterEx binaryWriter )
        {
            // Mirrors ReadProjectConfigureRange field for field, 24 bytes, including any user data
            // size VersionUp put in.
            binaryWriter.WriteShort( this.projectConfigRangeStruct.ProjectDataSize );
            binaryWriter.WriteShort( this.projectConfigRangeStruct.Dummy1 );

            binaryWriter.Write( this.projectConfigRangeStruct.VersionNo.MinorVersionNo1 );
            binaryWriter.Write( this.projectConfigRangeStruct.VersionNo.MinorVersionNo2 );
            binaryWriter.Write( this.projectConfigRangeStruct.VersionNo.MajorVersionNo );
            binaryWriter.Write( this.projectConfigRangeStruct.VersionNo.VersionNo3 );

            binaryWriter.WriteUInt( this.projectConfigRangeStruct.UserDataSize );

            binaryWriter.Write( this.projectConfigRangeStruct.VersionForNV4.Prototype );
            binaryWriter.Write( this.projectConfigRangeStruct.VersionForNV4.Bugfix );
            binaryWriter.Write( this.projectConfigRangeStruct.VersionForNV4.Minor );
            binaryWriter.Write( this.projectConfigRangeStruct.VersionForNV4.Major );

            binaryWriter.Write( this.projectConfigRangeStruct.OIType );
            binaryWriter.Write( this.projectConfigRangeStruct.Model );
            binaryWriter.Write( this.projectConfigRangeStruct.Protocol1 );
            binaryWriter.Write( this.projectConfigRangeStruct.Manufacturer );
            binaryWriter.Write( this.projectConfigRangeStruct.Protocol2 );

            binaryWriter.Write( this.projectConfigRangeStruct.HostIFDriverCommunicationType );
            binaryWriter.Write( this.projectConfigRangeStruct.ScreenDirection );
            binaryWriter.Write( this.projectConfigRangeStruct.Dummy3 );
        }

        /// <summary>
        ///  This method writes the system range.
        /// </summary>
        /// <param name="binaryWriter">BinaryWriterEx which writes the data</param> 
        protected virtual void WriteSystemRange( BinaryWriterEx binaryWriter )
        {
            // Writes the system, serial-port and system-area blocks in the order ReadSystemRange
            // read them, with each device record passed through WriteDeviceData.
            binaryWriter.WriteShort( systemRangeStruct.AutoBackLightOffTime );
            binaryWriter.WriteShort( systemRangeStruct.StartTime );
            binaryWriter.WriteShort( systemRangeStruct.Reserve );
            binaryWriter.Write( systemRangeStruct.ScreenNoForm );
            binaryWriter.Write( systemRangeStruct.Use32DotsFont );
            binaryWriter.WriteShort( systemRangeStruct.DefaultScreen );
            binaryWriter.Write( systemRangeStruct.TouchSound );
            binaryWriter.Write( systemRangeStruct.LightONWithScreenChanging );
            SerializationManagerBase.Default.WriteDeviceData( binaryWriter, systemRangeStruct.TouchSoundControlDevice );
            binaryWriter.Write( systemRangeStruct.BlinkingCycle );
            binaryWriter.Write( systemRangeStruct.OSCountryCode );
            binaryWriter.Write( systemRangeStruct.SysLangDateFormat );
            binaryWriter.Write( systemRangeStruct.AvoidWrongOperationWithTouch );
            binaryWriter.Write( systemRangeStruct.Enable2PtPush );
            binaryWriter.Write( systemRangeStruct.BatteryMessage );
            binaryWriter.WriteShort( systemRangeStruct.HalveBackLightTime );
            binaryWriter.WriteInt( systemRangeStruct.WatchTime );
            SerializationManagerBase.Default.WriteDeviceData( binaryWriter, systemRangeStruct.WatchDevice );

            binaryWriter.WriteShort( serialPortConfgRangeStruct.PictureData );
            binaryWriter.WriteShort( serialPortConfgRangeStruct.Reserve );
            binaryWriter.Write( serialPortConfgRangeStruct.KindofTouchsound );
            binaryWriter.Write( serialPortConfgRangeStruct.Dummy1 );
            binaryWriter.WriteShort( serialPortConfgRangeStruct.SoundID );
            binaryWriter.Write( serialPortConfgRangeStruct.ShowScriptError );

            for ( int i = 0; i < 3; i++ )
            {
                binaryWriter.Write( serialPortConfgRangeStruct.DummyArr[ i ] );
            }
            binaryWriter.Write( systemAreaOffSetAddressRangeStruct.UseSystemArea );
            binaryWriter.Write( systemAreaOffSetAddressRangeStruct.SetArea3 );
            binaryWriter.WriteShort( systemAreaOffSetAddressRangeStruct.Dummy1 );
            SerializationManagerBase.Default.WriteDeviceData( binaryWriter, systemAreaOffSetAddressRangeStruct.DeviceArea1Add );
        }

        /// <summary>
        /// Mirrors ReadExtendedRange: twelve fixed bytes, the disable-switch device record, then
        /// the 32-bit font value.
        /// </summary>
        protected virtual void WriteExtendedRange( BinaryWriterEx binaryWriter )
        {
            binaryWriter.WriteShort( this.extendedRangeStruct1.OldVersionCompatible );
            binaryWriter.WriteShort( this.extendedRangeStruct1.HG1BCompatible );
            binaryWriter.Write( this.extendedRangeStruct1.Miscellany );
            binaryWriter.Write( this.extendedRangeStruct1.EnableSystemMenu );
            binaryWriter.Write( this.extendedRangeStruct1.Dummy1 );
            binaryWriter.Write( this.extendedRangeStruct1.Dummy2 );

            binaryWriter.Write( this.extendedRangeStruct1.CurrentMode );
            binaryWriter.Write( this.extendedRangeStruct1.Endian );
            binaryWriter.Write( this.extendedRangeStruct1.DisableSwitch );
            binaryWriter.Write( this.extendedRangeStruct1.CFOutput );
            SerializationManagerBase.Default.WriteDeviceData( binaryWriter, this.extendedRangeStruct1.DisableSwitchDevice );
            binaryWriter.WriteUInt( this.extendedRangeStruct1.FontInformation );

        }

        /// <summary>
        /// This method writes the CF range.
        /// </summary>
        /// <param name="binaryWriter">BinaryWriterEx which writes the data</param>  
        protected virtual void WriteCFRange( BinaryWriterEx binaryWriter )
        {
            // Mirrors ReadCFRange; EraseFiles and CFAceessFolderArr must hold at least 3 and 8
            // bytes or the indexed writes throw.
            binaryWriter.Write( cfRangeStruct.CFOption );
            for ( int i = 0; i < 3; i++ )
            {
                binaryWriter.Write( cfRangeStruct.EraseFiles[ i ] );
            }
            SerializationManagerBase.Default.WriteDeviceData( binaryWriter, cfRangeStruct.EraseTriggerDevice );
            for ( int i = 0; i < 8; i++ )
            {
                binaryWriter.Write( cfRangeStruct.CFAceessFolderArr[ i ] );
            }
            binaryWriter.Write( cfRangeStruct.USBSettings );
            binaryWriter.Write( cfRangeStruct.Dummy1 );
            binaryWriter.WriteShort( cfRangeStruct.PopupScreenNo );
            binaryWriter.WriteShort( cfRangeStruct.CordinateX );
            binaryWriter.WriteShort( cfRangeStruct.CordinateY );
        }

        /// <summary>
        /// This method writes the file Details range.
        /// </summary>
        /// <param name="binaryWriter">BinaryWriterEx which writes the data</param>
        protected virtual void WriteFileDetailsRange( BinaryWriterEx binaryWriter )
        {
            // Each array is written by index for its fixed width, so ProjectNameArr needs at least
            // 52 bytes and the other two at least 44; any extra bytes are not written.
            for ( int i = 0; i < 52; i++ )
            {

                binaryWriter.Write( fileDetailRangeStruct.ProjectNameArr[ i ] );

            }

            for ( int i = 0; i < 44; i++ )
            {

                binaryWriter.Write( fileDetailRangeStruct.CommentsArr[ i ] );

            }

            for ( int i = 0; i < 44; i++ )
            {

                binaryWriter.Write( fileDetailRangeStruct.UserArr[ i ] );

            }

            binaryWriter.WriteInt( fileDetailRangeStruct.Modified );
        }

        /// <summary>
        /// This function writes the Multi-language range
        /// </summary>
        /// <param name="binaryWriter">BinaryWriterEx instance to perform file write operation</param>
        protected virtual void WriteMultiLanguageRange( BinaryWriterEx binaryWriter )
        {
            binaryWriter.Write( multiLangStruct.SwitchLanguage );
            binaryWriter.Write( multiLangStruct.NoOfLang );
            binaryWriter.Write( multiLangStruct.InitialLang );
            // Dummy is a char, so the bytes written follow the writer's encoding, matching
            // ReadChar on the reading side.
            binaryWriter.Write( multiLangStruct.Dummy );
            SerializationManagerBase.Default.WriteDeviceData( binaryWriter, multiLangStruct.DeviceStruct );
        }

        /// <summary>
        /// this function writes the Project Script Range
        /// </summary>
        /// <param name="binaryWriter">BinaryWriterEx instance to perform file write operation</param>
        protected virtual void WriteProjectScriptRange( BinaryWriterEx binaryWriter )
        {
            // ScriptNo is written as read, but the loop below emits all sixteen slots whatever
            // ScriptNo holds; slots beyond those read keep their constructed values.
            binaryWriter.WriteShort( projectScriptRangeStruct.ScriptNo );
            binaryWriter.WriteShort( projectScriptRangeStruct.Dummy );

            for ( int i = 0; i < 16; i++ )
            {
                binaryWriter.WriteShort( arrProjectScriptRangeStruct2[ i ].ScriptID );
                binaryWriter.WriteShort( arrProjectScriptRangeStruct2[ i ].ScriptFlag );

                // A TriggerType of -1 drops the trigger field, type, option and data type for that
                // slot, leaving only its ID and flag, 4 bytes.
                if ( arrProjectScriptRangeStruct2[ i ].TriggerData.TriggerType != -1 )
                {                 
                    // A device that is zero in Address, PortNo, Bit and DeviceID is written as the
                    // two ValueArray integers, 8 bytes; any other device goes through
                    // WriteDeviceData. ReadProjectScriptRange checks only Address and Bit when
                    // choosing how to read this field.
                    if ( ( arrProjectScriptRangeStruct2[i].TriggerData.TriggerDeviceOrValue.DeviceStruct.Address == 0 )
                        && ( arrProjectScriptRangeStruct2[ i ].TriggerData.TriggerDeviceOrValue.DeviceStruct.PortNo == 0 )
                        && ( arrProjectScriptRangeStruct2[ i ].TriggerData.TriggerDeviceOrValue.DeviceStruct.Bit == 0 )
                        && (arrProjectScriptRangeStruct2[ i ].TriggerData.TriggerDeviceOrValue.DeviceStruct.DeviceID == 0))
                    {
                        binaryWriter.WriteInt( arrProjectScriptRangeStruct2[ i ].TriggerData.TriggerDeviceOrValue.ValueArray[ 0 ] );
                        binaryWriter.WriteInt( arrProjectScriptRangeStruct2[ i ].TriggerData.TriggerDeviceOrValue.ValueArray[ 1 ] );
                    }
                    else
                    {
                        SerializationManagerBase.Default.WriteDeviceData( binaryWriter, arrProjectScriptRangeStruct2[ i ].TriggerData.TriggerDeviceOrValue.DeviceStruct );
                    }

                    binaryWriter.Write( arrProjectScriptRangeStruct2[ i ].TriggerData.TriggerType );
                    binaryWriter.Write( arrProjectScriptRangeStruct2[ i ].TriggerData.ByOption );
                    binaryWriter.WriteShort( arrProjectScriptRangeStruct2[ i ].TriggerData.DataType );
                }
            }
        }

        #region Password Writing Methods

        /// <summary>
        /// PasswordRangeSize is written as read, not recomputed from what follows. Dummy and
        /// ArrayProjectOpenPassword are written whole with Write(byte[]), so their current lengths
        /// decide how many bytes appear.
        /// </summary>
        protected virtual void WritePasswordsRange( BinaryWriterEx binaryWriter )
        {
            binaryWriter.WriteUInt( this.passWordStruct.PasswordRangeSize );
            binaryWriter.Write( this.passWordStruct.Option );
            binaryWriter.Write( this.passWordStruct.Option2 );
            binaryWriter.Write( this.passWordStruct.Dummy );
            binaryWriter.Write( this.passWordStruct.ArrayProjectOpenPassword );
            binaryWriter.Write( this.passWordStruct.NumberOfUsers );
            binaryWriter.Write( this.passWordStruct.DefaultUser );
            binaryWriter.Write( this.passWordStruct.TimeOut );
            SerializationManagerBase.Default.WriteDeviceData( binaryWriter, this.passWordStruct.ChangeDevice );
            SerializationManagerBase.Default.WriteDeviceData( binaryWriter, this.passWordStruct.StatusDevice );
            SerializationManagerBase.Default.WriteDeviceData( binaryWriter, this.passWordStruct.ReportDevice );

            // Users are written list by list, so the output holds all admin users, then operators,
            // readers and the rest. For example, if user 0 has bit 3 and user 1 has bit 1, user
            // 1's record is written first and user 0's second; the UserNo inside each record is
            // written unchanged.
            this.WriteUserInfoStruct( binaryWriter, this.adminUserIndexes );
            this.WriteUserInfoStruct( binaryWriter, this.operatorUserIndexes );
            this.WriteUserInfoStruct( binaryWriter, this.readerUserIndexes );
            this.WriteUserInfoStruct( binaryWriter, this.randomUserIndexes );

            // Group names follow the user records, as in ReadPasswordRange2, each written whole.
            binaryWriter.Write( groupNameStruct.Grp1NameArr );
            binaryWriter.Write( groupNameStruct.Grp2NameArr );
            binaryWriter.Write( groupNameStruct.Grp3NameArr );
            binaryWriter.Write( groupNameStruct.Grp4NameArr );
            binaryWriter.Write( groupNameStruct.Grp5NameArr );
            binaryWriter.Write( groupNameStruct.Grp6NameArr );
            binaryWriter.Write( groupNameStruct.Grp7NameArr );
            binaryWriter.Write( groupNameStruct.Grp8NameArr );
            binaryWriter.Write( groupNameStruct.Grp9NameArr );
            binaryWriter.Write( groupNameStruct.Grp10NameArr );
            binaryWriter.Write( groupNameStruct.Grp11NameArr );
            binaryWriter.Write( groupNameStruct.Grp12NameArr );
            binaryWriter.Write( groupNameStruct.Grp13NameArr );
            binaryWriter.Write( groupNameStruct.Grp14NameArr );
            binaryWriter.Write( groupNameStruct.Grp15NameArr );
            binaryWriter.Write( groupNameStruct.Grp16NameArr );
        }

        /// <summary>
        /// Writes one 28-byte record per index, using the array lengths set in ReadPasswordData; an
        /// empty list writes nothing, and an index that appears twice is written twice.
        /// </summary>
        protected virtual void WriteUserInfoStruct( BinaryWriterEx binaryWriter, List<int> indexList )
        {
            foreach ( int i in indexList )
            {
                for ( int j = 0; j < this.userInfoStruct[ i ].ArrUserName.Length; j++ )
                {
                    binaryWriter.Write( this.userInfoStruct[ i ].ArrUserName[ j ] );
                }
                binaryWriter.Write( this.userInfoStruct[ i ].Terminator );
                binaryWriter.Write( this.userInfoStruct[ i ].UserNo );
                binaryWriter.WriteShort( this.userInfoStruct[ i ].Group );
                for ( int j = 0; j < this.userInfoStruct[ i ].ArrPswd.Length; j++ )
                {
                    binaryWriter.Write( this.userInfoStruct[ i ].ArrPswd[ j ] );
                }
            }
        }

        #endregion

        /// <summary>
        /// This function writes Expansion Index Table Range
        /// </summary>
        /// <param name="binaryWriter">BinaryWriterEx instance to perform file write operation</param>
        protected virtual void WriteExpansionUnitIndexTableRange( BinaryWriterEx binaryWriter )
        {
            // The length is 8, the size of the hand-written header (a 32-bit value, a slot byte, a
            // zero byte and a zero 16-bit value), plus the unmanaged size Marshal.SizeOf reports
            // for expansionUnitIndexRange.
            uint iRangeLength = (uint)( 8 + System.Runtime.InteropServices.Marshal.SizeOf( expansionUnitIndexRange ) );
            binaryWriter.WriteUInt( iRangeLength );
            binaryWriter.Write( m_nExpansionModuleSlot );
            // Zeros are written where ReadExpansionUnitIndexTableRange discarded a byte and a
            // 16-bit value.
            binaryWriter.Write( (Byte)0 );
            binaryWriter.WriteShort( 0 );
            binaryWriter.Write( expansionUnitIndexRange.OptionSettings );
            // Dummy2 and Dummy3 are written by index for 3 and 32 elements, so they need at least
            // those lengths; Dummy3's characters go through the writer's encoding.
            for ( int i = 0; i < 3; i++ )
            {
                binaryWriter.Write( expansionUnitIndexRange.Dummy2[ i ] );
            }
            binaryWriter.WriteShort( expansionUnitIndexRange.ScriptID );
            binaryWriter.WriteShort( expansionUnitIndexRange.CyclicTime );
            for ( int i = 0; i < 32; i++ )
            {
                binaryWriter.Write( expansionUnitIndexRange.Dummy3[ i ] );
            }
        }

        #endregion
    }
}
