/*
 * Converts project settings between the in-memory settings objects (ProjectSettingCDC,
 * MessageBrowserCDC and the UserManagerCDC singleton) and a binary project data file made of
 * fixed-layout range structures. On save, SaveProjectSO calls SetData to fill every range
 * structure, then SaveData writes the ranges in a fixed byte order. On load, ReadProjectSO passes
 * the file through Helper.DecryptT2FFile into memory, ReadData parses the ranges in the same order
 * through virtual Read methods, and GetData copies them back into the settings objects and several
 * global flags. The struct fields are the state both directions share, so the writer, the readers,
 * CalculateProjectDataFileSize and the fixed offsets must stay in step. Smaller helpers patch the
 * stored project name in place, read only the header to get the OI type and version, and keep
 * Project.dat with the created and accessed times.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

using WindOINV4.TagManager;
using WindOINV4.WNVHelp;
using WindOINV3.CDC;
using WindOINV3.ConfigurationManager;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common.MinorVersionUpgrades;
using WindOINV3.Common.MultiOIType;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using WindOINV3.TriggerConditionManager;

using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.ScriptManager;

using Data.Core;
using CommonInterfaces;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV3.Serialization
{
    public class ProjectSO
    {
        #region Members

        /// <summary>
        /// Byte width of the project name slot in the file-details range. SaveData writes exactly
        /// this many name bytes and ReadFileDetailsRange reads this many back.
        /// UpdateProjectNameForT2F overwrites this many bytes, cutting longer names and
        /// zero-padding shorter ones.
        /// </summary>
        private const int PROJECT_NAME_LENGTH = 52;
        /// <summary>
        /// Offset from the start of the stream to the eight CF access folder bytes, used only by
        /// GetCFAceessFolder to seek straight there. It must equal the number of bytes SaveData
        /// writes before CFAceessFolderArr, or that method reads the wrong bytes.
        /// </summary>
        private const int BYTES_FROM_THE_BEGINNING_TO_THE_CF = 124;
        /// <summary>
        /// The range structures below are the working state for both directions: SetData fills them
        /// and SaveData writes them, while ReadData fills them from a stream and GetData copies
        /// them out. Several are protected so that subclasses overriding SaveData or the virtual
        /// read methods can reach them.
        /// </summary>
        protected PROJECTCONFIGURERANGE_STRUCT m_ProjectConfgRangeStruct;
        private SYSTEMRANGE_STRUCT m_SystemRangeStruct;
        private SERIALPORT_CONFGRANGE_STRUCT m_SerialPortConfgRangeStruct;
        private SYSTEMAREAOFFSET_ADDRESSRANGE_STRUCT m_SystemAreaOffSetAddressRangeStruct;
        protected EXTENDEDRANGE_STRUCT1 m_ExtendedRangeStruct1; 
        private CFRANGE_STRUCT m_CFRangeStruct;
        protected FILEDETAILRANGE_STRUCT m_FileDetailRangeStruct;
        private MULTI_LANGUAGE_STRUCT m_MultiLangStruct;
        private PROJECTSCRIPTRANGE_STRUCT m_ProjectScriptRangeStruct;
        /// <summary>
        /// One entry per global script. The constructor allocates 16, and SetData, SaveData,
        /// SetTriggerData, GetTriggerData and GetData all walk exactly 16 entries.
        /// ReadProjectScriptRange reads only as many entries as the stored script count allows.
        /// </summary>
        private PROJECTSCRIPTRANGE_STRUCT2[] arrProjectScriptRangeStruct2;
        protected PASSWORD_STRUCT passWordStruct;
        /// <summary>
        /// User slot table allocated with 15 entries. Slot i holds the user whose UserID is i + 1,
        /// and a slot whose UserNo is 0 is treated as empty when saving and loading.
        /// </summary>
        protected USERINFO_STRUCT[] userInfoStruct;
        private GROUP_INFO_STRUCT groupInfoStruct;
        protected List<int> AdminUserIndexes = new List<int>();
        protected List<int> OperatorUserIndexes = new List<int>();
        protected List<int> ReaderUserIndexes = new List<int>();
        protected List<int> RandomUserIndexes = new List<int>();
        /// <summary>
        /// Expansion module number kept outside EXPANSION_UNIT_INDEX_TABLE_RANGE. SaveData writes
        /// it right after that range's size field, ahead of the structure's own fields, and
        /// ReadExpansionUnitIndexTableRange reads it from the same position.
        /// </summary>
        private byte m_nExpansionModuleSlot;
        private EXPANSION_UNIT_INDEX_TABLE_RANGE m_ExpansionUnitIndexRange;

        #endregion

        #region Properties

        /// <summary>
        /// The properties expose the range structures to callers and subclasses. SaveData reads
        /// through them, while SetData and the read methods mostly write to the backing fields
        /// directly.
        /// </summary>
        public PROJECTCONFIGURERANGE_STRUCT ProjectConfigureRangeStruct
        {
            get { return m_ProjectConfgRangeStruct; }
            set { m_ProjectConfgRangeStruct = value; }
        }

        public SYSTEMRANGE_STRUCT SystemRangeStruct
        {
            get { return m_SystemRangeStruct; }
            set { m_SystemRangeStruct = value; }
        }

        public SYSTEMAREAOFFSET_ADDRESSRANGE_STRUCT SystemAreaOffSetAddressRangeStruct
        {
            get { return m_SystemAreaOffSetAddressRangeStruct; }
            set { m_SystemAreaOffSetAddressRangeStruct = value; }
        }

        public EXTENDEDRANGE_STRUCT1 ExtendedRangeStruct1
        {
            get { return m_ExtendedRangeStruct1; }
            set { m_ExtendedRangeStruct1 = value; }
        }

        public CFRANGE_STRUCT CFRangeStruct
        {
            get { return m_CFRangeStruct; }
            set { m_CFRangeStruct = value; }
        }

        public FILEDETAILRANGE_STRUCT FileDetailRangeStruct
        {
            get { return m_FileDetailRangeStruct; }
            set { m_FileDetailRangeStruct = value; }
        }
        public MULTI_LANGUAGE_STRUCT MultiLangStruct
        {
            get { return m_MultiLangStruct; }
            set { m_MultiLangStruct = value; }
        }

        public PASSWORD_STRUCT PasswordStruct
        {
            get { return passWordStruct; }
            set { passWordStruct = value; }
        }

        /// <summary>
        /// The array itself is handed out, so callers share the same user slots this class fills
        /// and serializes.
        /// </summary>
        public USERINFO_STRUCT[] UserInfoStruct
        {
            get { return userInfoStruct; }
            set { userInfoStruct = value; }
        }

        public GROUP_INFO_STRUCT GroupInfoStruct
        {
            get { return groupInfoStruct; }
            set { groupInfoStruct = value; }
        }

        public EXPANSION_UNIT_INDEX_TABLE_RANGE ExpansionUnitIndexRange
        {
            get { return m_ExpansionUnitIndexRange;}
            set { m_ExpansionUnitIndexRange = value;}
        }

        public SERIALPORT_CONFGRANGE_STRUCT SerialPortConfgRangeStruct
        {
            get { return m_SerialPortConfgRangeStruct; }
            set { m_SerialPortConfgRangeStruct = value; }
        }

        public PROJECTSCRIPTRANGE_STRUCT ProjectScriptRangeStruct
        {
            get { return m_ProjectScriptRangeStruct; }
            set { m_ProjectScriptRangeStruct = value; }
        }

        /// <summary>
        /// As with the user table, the script slot array itself is returned, so changes made
        /// through it affect what SaveData writes.
        /// </summary>
        public PROJECTSCRIPTRANGE_STRUCT2[] ArrProjectScriptRangeStruct2
        {
            get { return arrProjectScriptRangeStruct2; }
            set { arrProjectScriptRangeStruct2 = value; }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Each sub-structure is created through its bool constructor before SetData or the read
        /// methods write into it. The user slots start as default values, and their name and
        /// password arrays are only created later by SetDataForUser or ReadPasswordRange2. Every
        /// construction also registers the script delegates against the shared symbol table,
        /// including the temporary instance made by UpdateProjectNameForT2F.
        /// </summary>
        public ProjectSO()
        {
            m_ProjectConfgRangeStruct = new PROJECTCONFIGURERANGE_STRUCT(false);
            m_SystemRangeStruct = new SYSTEMRANGE_STRUCT(false);
            m_SystemAreaOffSetAddressRangeStruct = new SYSTEMAREAOFFSET_ADDRESSRANGE_STRUCT(false);
            m_ExtendedRangeStruct1 = new EXTENDEDRANGE_STRUCT1(false);
            m_CFRangeStruct = new CFRANGE_STRUCT(false);
            m_FileDetailRangeStruct = new FILEDETAILRANGE_STRUCT(false);
            m_MultiLangStruct = new MULTI_LANGUAGE_STRUCT(false);
            passWordStruct = new PASSWORD_STRUCT(false);
            userInfoStruct = new USERINFO_STRUCT[15];
            groupInfoStruct = new GROUP_INFO_STRUCT(false);
            m_ExpansionUnitIndexRange = new EXPANSION_UNIT_INDEX_TABLE_RANGE(false);
            m_SerialPortConfgRangeStruct = new SERIALPORT_CONFGRANGE_STRUCT(false);
            m_ProjectScriptRangeStruct = new PROJECTSCRIPTRANGE_STRUCT(false);

            // Each of the 16 script slots gets its own TRIGGERDATA here, so SetTriggerData and
            // ReadProjectScriptRange can write into triggerData without allocating it.
            arrProjectScriptRangeStruct2 = new PROJECTSCRIPTRANGE_STRUCT2[16];
            for (int index = 0; index < 16; index++)
            {
                arrProjectScriptRangeStruct2[index].triggerData = new TRIGGERDATA(false);
            }

            // we register delegates for WNV script functions here
            NV3HelperFunctions.RegisterDelegatesForWNVScript(SerializationManager.Default.SymbolTable);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Fills every range structure from the settings objects, the current OI type and the
        /// UserManagerCDC singleton, following the same range order that SaveData writes. It also
        /// changes its inputs: OpenProjectVer is overwritten with the running software version,
        /// BatteryWarning is forced unchecked on types without a battery check, and ExecutionPeriod
        /// is set to 10 when OptionSettings is 0. ProjectDataSize is computed last, because
        /// CalculateProjectDataFileSize depends on NumberOfUsers and on the password array that are
        /// set earlier in this method.
        /// </summary>
        public void SetData(ProjectSettingCDC projectSettingCDC,
            MessageBrowserCDC a_MessageBrowserCDC,
            string projectName = "")
        {

            //------------- Project Configuration Range Struct--------------

            //Memory assigned dynamically
            this.m_ProjectConfgRangeStruct.Dummy1 = 0x0000; 
            //This will done at last. Bcs we need to send total file size.
            this.m_ProjectConfgRangeStruct.UserDataSize = projectSettingCDC.UserDataSize;

            //The version of the software tool used to create the project.
            string versionNumber = ConfigurationDataBase.Default.ProjectData.QuerySoftwareVersion();
            // The version string is stored on the settings first because the next call derives the
            // NV4 version bytes of the configuration range from it.
            projectSettingCDC.OpenProjectVer = versionNumber;

            SerializationManager.SetProductVersionForNV4Version(projectSettingCDC.OpenProjectVer, ref this.m_ProjectConfgRangeStruct);
            // The older VersionNo bytes are filled separately by reference;
            // GetProductVersionForNV2 later formats them in hexadecimal.
            SerializationManager.SetProductVersionForNV2NV4(ref this.m_ProjectConfgRangeStruct.VersionNo);

            // GetOIType(eOIType) ignores its argument and returns the PD code of the OI type
            // currently loaded in ConfigurationDataBase, so the database must already be set to
            // the project's type.
            this.m_ProjectConfgRangeStruct.OIType = GetOIType(projectSettingCDC.eOIType);
            this.m_ProjectConfgRangeStruct.Model = GetModel(ConfigurationDataBase.Default.OItypeData.QueryCurrentModelString(), ConfigurationDataBase.Default.GetCurrentOIType());

            // Protocol, manufacturer and host interface bytes are always written as 0 here;
            // GetData copies Protocol1, Manufacturer and Protocol2 back into the settings as they
            // were read.
            this.m_ProjectConfgRangeStruct.Protocol1 = 0;
            this.m_ProjectConfgRangeStruct.Manufacturer = 0;
            this.m_ProjectConfgRangeStruct.Protocol2 = 0;
            this.m_ProjectConfgRangeStruct.HostIFDriverCommunicationType = 0;

          // ScreenDirection stores the enum's own numeric value for the four known installation
          // types, and any other value leaves ScreenDirection unchanged. GetData and
          // InitializeConfigurationData cast the stored byte straight back to eInstallationType.
          switch (projectSettingCDC.InstallationType)
            {
                case eInstallationType.E_HORIZONTAL_INSTALLATION:
                    this.m_ProjectConfgRangeStruct.ScreenDirection = (byte)eInstallationType.E_HORIZONTAL_INSTALLATION;
                    break;
                case eInstallationType.Entry:
                    this.m_ProjectConfgRangeStruct.ScreenDirection = (byte)eInstallationType.Entry;
                    break;
                case eInstallationType.E_VERTICAL_INSTALLATION:
                    this.m_ProjectConfgRangeStruct.ScreenDirection = (byte)eInstallationType.E_VERTICAL_INSTALLATION;
                    break;
                case eInstallationType.Reverse:
                    this.m_ProjectConfgRangeStruct.ScreenDirection = (byte)eInstallationType.Reverse;
                    break;
            }

            this.m_ProjectConfgRangeStruct.Dummy3 = 0;

            //------------- System Range Struct-----------------------------

            this.m_SystemRangeStruct.AutoBackLightOffTime = projectSettingCDC.AutoBackLightOffTime;
            this.m_SystemRangeStruct.StartTime = projectSettingCDC.StartTime;
            this.m_SystemRangeStruct.Reserve = 0x0000;
            this.m_SystemRangeStruct.ScreenNoForm = GetScreenNoForm(projectSettingCDC.ScreenNoForm);

            //32 dots font if the OI Type supports the Outline Font then the value must be 0.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                // When outline fonts are supported, the 32-dot flag is forced to 0 whatever
                // UseLargeFont says. GetData then reads this 0 back as unchecked.
                this.m_SystemRangeStruct.Use32DotsFont = 0;
            }
            else
            {
                this.m_SystemRangeStruct.Use32DotsFont = GetCheckState(projectSettingCDC.UseLargeFont);
            }

            this.m_SystemRangeStruct.DefaultScreen = projectSettingCDC.DefaultScreen;

            // TouchSound packs three states into one byte: 0x00 is off, 0x01 is on, and 0x40 is on
            // and controlled by a device. The device flag only counts when touch sound is checked.
            // A TouchSound state other than checked or unchecked leaves the byte as it was.
            if (projectSettingCDC.TouchSound == eCheckState.E_CHECKED)
            {
                m_SystemRangeStruct.TouchSound = 0x01;
                if (eCheckState.E_CHECKED == projectSettingCDC.TouchSoundControlByDevice)
                {
                    m_SystemRangeStruct.TouchSound = 0x40;
                }
            }
            if (projectSettingCDC.TouchSound == eCheckState.E_UNCHECKED)
            {
                this.m_SystemRangeStruct.TouchSound = 0x00;
            }

            this.m_SystemRangeStruct.LightONWithScreenChanging =
                GetCheckState(projectSettingCDC.LightOnWithScreenChanging);

            // The control device is converted even when control by device is off. GetData only
            // turns it back into a device name when the stored byte is 0x40.
            SerializationManager.Default.GetDeviceInfo(projectSettingCDC.touchSoundControlDeviceName,
                ref this.m_SystemRangeStruct.TouchSoundControlDevice);

            this.m_SystemRangeStruct.BlinkingCycle = GetBlinkingCycle(projectSettingCDC.BlinkingCycle);

            this.m_SystemRangeStruct.OSCountryCode = projectSettingCDC.OSCountryCode;
            this.m_SystemRangeStruct.SysLangDateFormat =
                GetSystemLangAndDateFormat(projectSettingCDC.SystemLanguageAndDateFormat);

            this.m_SystemRangeStruct.AvoidWrongOperationWithTouch =
                GetCheckState(projectSettingCDC.AvoidWrongOperationWithTouchPannel);

            this.m_SystemRangeStruct.Enable2PtPush = GetCheckState(projectSettingCDC.EnableTwoPtPush);

            //Marine models has no Battery, thus set it to false.
            if ( ! CurrentOITypeHelper.Instance.CurrentOIType.IsBatteryLowCheckOrInitClockDataExists() )
            {
                // This writes to the caller's settings object, so the unchecked battery warning
                // stays in the settings and is not limited to the file.
                projectSettingCDC.BatteryWarning = eCheckState.E_UNCHECKED;
            }
            this.m_SystemRangeStruct.BatteryMessage = GetCheckState(projectSettingCDC.BatteryWarning);

            this.m_SystemRangeStruct.HalveBackLightTime = projectSettingCDC.HalveBackLightTime;
            
            // set data for HG4G unit/WLDR supported models
            if (eCheckState.E_CHECKED == projectSettingCDC.WriteValueFixPeriod)
            {
                // WatchTime and WatchDevice are only filled when the fixed-period write is
                // checked; otherwise they keep their current values. On load, GetData derives the
                // checked state from whether the watch device name is empty, because no separate
                // flag is stored.
                this.m_SystemRangeStruct.WatchTime = projectSettingCDC.WriteValueFixPeriodTime;
                SerializationManager.Default.GetDeviceInfo(projectSettingCDC.WatchDevice, 
                    ref this.m_SystemRangeStruct.WatchDevice);  

            }
            
            //------------- Serial Port Configuration Range Struct-----------

            if (projectSettingCDC.IsCFOrInternalMemoryPicData)
            {
                // PictureData is 1 when picture data is on CF or internal memory and 0 otherwise.
                // GetData maps any non-zero value back to true.
                this.m_SerialPortConfgRangeStruct.PictureData = 0x0001;
            }
            else
            {
                this.m_SerialPortConfgRangeStruct.PictureData = 0x0000;
            }

            this.m_SerialPortConfgRangeStruct.Reserve = 0x0000;

            //Enable Glove Mode
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsEnableGloveModeSupport())
            {
                // Glove mode and the touch-sound kind and ID are only taken from the settings when
                // the current OI type supports them; otherwise 0 is stored. GetData applies the
                // same feature checks on load, so an unsupported type reads them back as unchecked
                // or None.
                this.m_SerialPortConfgRangeStruct.EnableGloveMode = (byte)projectSettingCDC.EnableGloveMode;
            }
            else
            {
                this.m_SerialPortConfgRangeStruct.EnableGloveMode = 0x00;
            }

            //Sound type of touch panel
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable())
            {
                this.m_SerialPortConfgRangeStruct.KindofTouchsound = (byte)projectSettingCDC.SoundType;
                this.m_SerialPortConfgRangeStruct.SoundID = projectSettingCDC.SoundID;
            }
            else
            {
                this.m_SerialPortConfgRangeStruct.KindofTouchsound = 0x00;
                this.m_SerialPortConfgRangeStruct.SoundID = 0x00;
            }

            // for dummyArr
            for(int index = 0; index < m_SerialPortConfgRangeStruct.DummyArr.Length; index++)
            {
                // All DummyArr bytes are zeroed here, but SaveData writes only the first element
                // and ReadSystemRange reads only one byte back.
                this.m_SerialPortConfgRangeStruct.DummyArr[index] = 0x00;
            }

            //Display of script error
            if (projectSettingCDC.EnableScriptErrorCheck == eCheckState.E_CHECKED)
            {
                this.m_SerialPortConfgRangeStruct.ShowScriptError = 0x01;
            }
            else
            {
                this.m_SerialPortConfgRangeStruct.ShowScriptError = 0x00;
            }

            this.m_SerialPortConfgRangeStruct.UseLogoPicture = GetCheckState(projectSettingCDC.UseStartLogoPicture);


            //------------- System Area/Offset Address Range Struct----------

            this.m_SystemAreaOffSetAddressRangeStruct.UseSystemArea = GetCheckState(projectSettingCDC.UseSystemArea);
            this.m_SystemAreaOffSetAddressRangeStruct.SetArea3 = GetCheckState(projectSettingCDC.UseSystemArea3_4);
            this.m_SystemAreaOffSetAddressRangeStruct.Dummy1 = 0x0000;
            // The system area device is converted even when the system area is disabled. GetData
            // only turns it back into a device name when UseSystemArea is 1.
            SerializationManager.Default.GetDeviceInfo(projectSettingCDC.systemAreaDevice,
                ref this.m_SystemAreaOffSetAddressRangeStruct.DeviceArea1Add);

            //------------- Extended Range Struct ----------------------------

            object ObjOldVersionCompatible = (object)this.m_ExtendedRangeStruct1.OldVersionCompatible;
            
             //Transfer Control Bits
            BitOperations.SetBitAtPosition(ref ObjOldVersionCompatible, 0, (projectSettingCDC.StartZeroEntryMode == eCheckState.E_CHECKED));
            //Data Part 1
            BitOperations.SetBitAtPosition(ref ObjOldVersionCompatible, 1, (projectSettingCDC.Calculate16bit == eCheckState.E_CHECKED));
            BitOperations.SetBitAtPosition(ref ObjOldVersionCompatible, 2, (projectSettingCDC.HandleLogicalOperations == eCheckState.E_CHECKED));
            BitOperations.SetBitAtPosition(ref ObjOldVersionCompatible, 3, (projectSettingCDC.UseTheSameOILinkCommunication == eCheckState.E_CHECKED));
            BitOperations.SetBitAtPosition(ref ObjOldVersionCompatible, 4, (projectSettingCDC.AlignTheTextArea == eCheckState.E_CHECKED));
            BitOperations.SetBitAtPosition(ref ObjOldVersionCompatible, 5, (projectSettingCDC.WriteNULLAsEndWhenDigitsMax == eCheckState.E_CHECKED));
            BitOperations.SetBitAtPosition(ref ObjOldVersionCompatible, 6, (projectSettingCDC.ExpandDisplayAreaForPartsOnTop == eCheckState.E_CHECKED));
            BitOperations.SetBitAtPosition(ref ObjOldVersionCompatible, 7, (projectSettingCDC.ShowProcessingError == eCheckState.E_CHECKED));
            //Data Part 2
            BitOperations.SetBitAtPosition(ref ObjOldVersionCompatible, 8, (projectSettingCDC.UseWindows1252ForANSI == eCheckState.E_CHECKED));
            BitOperations.SetBitAtPosition(ref ObjOldVersionCompatible, 9, (projectSettingCDC.KeepWinFontLeft == eCheckState.E_CHECKED));
            BitOperations.SetBitAtPosition(ref ObjOldVersionCompatible, 10, (projectSettingCDC.InsertBlankForCSV == eCheckState.E_CHECKED));
            BitOperations.SetBitAtPosition(ref ObjOldVersionCompatible, 11, (projectSettingCDC.UseWindows1258ForVietnamese == eCheckState.E_CHECKED));
            BitOperations.SetBitAtPosition(ref ObjOldVersionCompatible, 12, (projectSettingCDC.TranFilesToSubfoDirAftCreSubfoDir == eCheckState.E_CHECKED));
            // The flags are edited on a boxed copy because SetBitAtPosition takes a ref object, so
            // the result has to be cast back and stored here or the changes are lost. Bits 0 to 12
            // map one-to-one to the checkboxes, and GetData decodes the same positions. For
            // example, if only Calculate16bit and UseWindows1252ForANSI are checked and the bits
            // started clear, the result is 0x0102.
            this.m_ExtendedRangeStruct1.OldVersionCompatible = (short)ObjOldVersionCompatible;


            //Transfer Control Bits
            object ObjHG1BCompatible = (object)this.m_ExtendedRangeStruct1.HG1BCompatible;
            // HG1BCompatible uses bit positions 0, 1, 2, 4, 5 and 6; bit 3 is neither written here
            // nor read by GetData. For example, if only KeepTimerStatus and IgnoreLFCode are
            // checked and the bits started clear, the value is 0x41.
            BitOperations.SetBitAtPosition(ref ObjHG1BCompatible, 6, (projectSettingCDC.KeepTimerStatus == eCheckState.E_CHECKED)); 
            BitOperations.SetBitAtPosition(ref ObjHG1BCompatible, 5, (projectSettingCDC.CompatibleWithHG1B == eCheckState.E_CHECKED));
            BitOperations.SetBitAtPosition(ref ObjHG1BCompatible, 4, (projectSettingCDC.DivideFloatingData == eCheckState.E_CHECKED));
            BitOperations.SetBitAtPosition(ref ObjHG1BCompatible, 2, (projectSettingCDC.AlwaysUpdate == eCheckState.E_CHECKED));
            BitOperations.SetBitAtPosition(ref ObjHG1BCompatible, 1, (projectSettingCDC.ConvertNullCode == eCheckState.E_CHECKED));
            BitOperations.SetBitAtPosition(ref ObjHG1BCompatible, 0, (projectSettingCDC.IgnoreLFCode == eCheckState.E_CHECKED));
            this.m_ExtendedRangeStruct1.HG1BCompatible = (short)ObjHG1BCompatible;

            //0:Use device cache 1:Use device cache 2:Receive command DATAmation start one platform synchronization data quantity 3:Automatically clear switch(KPD)bits in system area,4,6:?,5:FEP Hexadecimal display format
            BitOperations.SetBitAtPosition(ref this.m_ExtendedRangeStruct1.Miscellany, 0, (projectSettingCDC.UseDeviceCache == eCheckState.E_CHECKED));
            // Bits 0 and 1 of Miscellany are both driven by UseDeviceCache, and GetData reads back
            // only bit 0. Bits 4, 6 and 7 are always cleared.
            BitOperations.SetBitAtPosition(ref this.m_ExtendedRangeStruct1.Miscellany, 1, (projectSettingCDC.UseDeviceCache == eCheckState.E_CHECKED));
            BitOperations.SetBitAtPosition(ref this.m_ExtendedRangeStruct1.Miscellany, 2, (projectSettingCDC.StartPartWithSynchromous == eCheckState.E_CHECKED));
            BitOperations.SetBitAtPosition(ref this.m_ExtendedRangeStruct1.Miscellany, 3, (projectSettingCDC.ClearKpdBitInSysAreaAutomatically == eCheckState.E_CHECKED));
            BitOperations.SetBitAtPosition(ref this.m_ExtendedRangeStruct1.Miscellany, 4, false);

            //switching processing of string type number acquisition 0:Conventional method 1:32 float is fixed point number ,
            if (projectSettingCDC.StorageMethodOfStringData == eStorageMethodOfStringData.E_STORAGE_METHOD_OF_STRING_DATA_FROM_UPPER_BYTE)
            {
                // Bit 5 is clear for upper-byte string storage and set for any other storage
                // method. GetData maps a set bit back to the lower-byte method.
                BitOperations.SetBitAtPosition(ref this.m_ExtendedRangeStruct1.Miscellany, 5, false);
            }
            else
            {
                BitOperations.SetBitAtPosition(ref this.m_ExtendedRangeStruct1.Miscellany, 5, true);                
            }
            BitOperations.SetBitAtPosition(ref this.m_ExtendedRangeStruct1.Miscellany, 6, false);
            BitOperations.SetBitAtPosition(ref this.m_ExtendedRangeStruct1.Miscellany, 7, false);

            // 1:Use system DI maintenance menu
            this.m_ExtendedRangeStruct1.EnableSystemMenu = GetCheckState(projectSettingCDC.EnableMaintenance);

            this.m_ExtendedRangeStruct1.Dummy1 = 0x00;
            this.m_ExtendedRangeStruct1.Dummy2 = 0x00;

            // CurrentMode is 1 only for Extended mode and 0 for every other mode; GetData maps any
            // byte other than 1 back to basic mode.
            this.m_ExtendedRangeStruct1.CurrentMode = (byte)(projectSettingCDC.CurrentMode == eCurrentMode.Extended ? 1 : 0);
            //0:Transmits with most significant byte first 1:Transmits with least significant byte first 2: Transmits with most significant byte first and perform byte-swap.
            if (projectSettingCDC.StorageMethodOfNumericData == eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FROM_LOWER_WORD)
            { 
                // Endian codes are 1 for lower word, 0 for upper word and 2 for upper word with
                // byte swap. A storage method outside these three leaves Endian unchanged, and
                // GetData leaves the setting untouched when it reads a stored value above 2.
                this.m_ExtendedRangeStruct1.Endian = 1;
            }   
            else if(projectSettingCDC.StorageMethodOfNumericData == eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FROM_UPPER_WORD)
            {
                this.m_ExtendedRangeStruct1.Endian = 0;
            }
            else if ( eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FORM_UPPER_WORD_EXCLUDES == projectSettingCDC.StorageMethodOfNumericData ) 
            //if projectsetting contain a flag for BeByteSwap
            {
                this.m_ExtendedRangeStruct1.Endian = 2;
            }

            // HG4G unit/NVS1 supported models
            this.m_ExtendedRangeStruct1.DisableSwitch = GetCheckState(projectSettingCDC.DisableDevice);

            // The disable-switch device is always converted, but GetData only reads it back when
            // DisableSwitch is 1.
            SerializationManager.Default.GetDeviceInfo(projectSettingCDC.disableDeviceName,
                ref this.m_ExtendedRangeStruct1.DisableSwitchDevice);

            this.m_ExtendedRangeStruct1.FontInformation = projectSettingCDC.FontInformation;

            //0x0000800a	Font
            //0x00010000	JIS(04) Font
            //0x00040000	Korean Font
            SetBit(15, ref this.m_ExtendedRangeStruct1.FontInformation);
            // Together with bit 15 above, SetBit ORs in bits 16 and 18, so these three bits are
            // always set after the value is copied from the settings. Starting from 0, the result
            // is 0x00058000. GetData hands this value, forced bits included, back in
            // FontInformation on the next load.
            SetBit(16, ref this.m_ExtendedRangeStruct1.FontInformation);
            SetBit(18, ref this.m_ExtendedRangeStruct1.FontInformation);

            //------------- CF Range Struct--------------

            object ObjCFOption = (object)CFRangeStruct.CFOption;
            BitOperations.SetBitAtPosition(ref ObjCFOption, 0, (projectSettingCDC.UseEraseFunction == eCheckState.E_CHECKED));
            this.m_CFRangeStruct.CFOption = (byte)ObjCFOption;


            object ObjEraseFiles2 = (object)CFRangeStruct.EraseFiles[0];
            BitOperations.SetBitAtPosition(ref ObjEraseFiles2, 0, (projectSettingCDC.EraseAllCaptureFile == eCheckState.E_CHECKED));
            this.m_CFRangeStruct.EraseFiles[0] = (byte)ObjEraseFiles2;
            BitOperations.SetBitAtPosition(ref ObjEraseFiles2, 1, (projectSettingCDC.EraseAllAlarmLogFiles == eCheckState.E_CHECKED));
            this.m_CFRangeStruct.EraseFiles[0] = (byte)ObjEraseFiles2; 


            int indx = 0;

            // ObjEraseFiles2 starts from byte 0 and carries the capture and alarm bits into the
            // logging loops. When EraseAllLoggingFiles is checked, byte 0 gains bits 2 to 7, byte
            // 1 becomes 0xFF and byte 2 ends at 0xFF before the operation-log step. When it is
            // unchecked, those bits are cleared and bytes 1 and 2 end at 0x00. GetData reports
            // logging erase as checked only if all 20 of these bits are set.
            if (eCheckState.E_CHECKED == projectSettingCDC.EraseAllLoggingFiles)
            {
                for ( indx = 2; indx < 8; indx++)
                {
                    BitOperations.SetBitAtPosition(ref ObjEraseFiles2, indx, true);
                    this.m_CFRangeStruct.EraseFiles[0] = (byte)ObjEraseFiles2;
                }

                this.m_CFRangeStruct.EraseFiles[1] = (byte) 0xFF; // NV4 has more than 8 loggings so make all values as TRUE.
                
                for ( indx = 0; indx < 6; indx++)
                {
                    BitOperations.SetBitAtPosition(ref ObjEraseFiles2, indx, true);
                    this.m_CFRangeStruct.EraseFiles[2] = (byte)ObjEraseFiles2;
                }
            }
            else
            {
                for ( indx = 2; indx < 8; indx++)
                {
                    BitOperations.SetBitAtPosition(ref ObjEraseFiles2, indx, false);
                    this.m_CFRangeStruct.EraseFiles[0] = (byte)ObjEraseFiles2;
                }

                this.m_CFRangeStruct.EraseFiles[1] = (byte) 0x00; // NV4 has more than 8 loggings so make all values as FALSE.
                
                for ( indx = 0; indx < 6; indx++)
                {
                    BitOperations.SetBitAtPosition(ref ObjEraseFiles2, indx, false);
                    this.m_CFRangeStruct.EraseFiles[2] = (byte)ObjEraseFiles2;
                }
            }

            // Byte 2 is reread after the logging loops, so bit 6 carries the operation-log flag
            // and bit 7 is always cleared. With logging erase checked, byte 2 ends as 0x3F or
            // 0x7F; with it unchecked, it ends as 0x00 or 0x40.
            object ObjOperationLog = (object)CFRangeStruct.EraseFiles[2];
            BitOperations.SetBitAtPosition(ref ObjOperationLog, 6, (projectSettingCDC.EraseAllOperationLogFiles == eCheckState.E_CHECKED));
            this.m_CFRangeStruct.EraseFiles[2] = (byte)ObjOperationLog;
            BitOperations.SetBitAtPosition(ref ObjOperationLog, 7, (false));
            this.m_CFRangeStruct.EraseFiles[2] = (byte)ObjOperationLog;

            // Erase Files Trigger Device
            SerializationManager.Default.GetDeviceInfo(projectSettingCDC.EraseTriggerDeviceCFCard,
                ref m_CFRangeStruct.EraseTriggerDevice);

            // CF card folders
            if (projectSettingCDC.CFAccessFolder.Length != 0)
            {
                // The folder bytes go into a fresh zero-filled 8-byte array, the length that
                // SaveData and GetCFAceessFolder use. A converted name longer than 8 bytes throws
                // IndexOutOfRangeException. An empty folder name skips this block and leaves the
                // previous array in place.
                byte[] values = Helper.ConvertStringToByteArray(projectSettingCDC.CFAccessFolder);
                this.m_CFRangeStruct.CFAceessFolderArr = new byte[8];
                for (int index = 0; index < values.Length; index++)
                {
                    m_CFRangeStruct.CFAceessFolderArr[index] = values[index];
                }
            }


            // USBSettings bit 0 is auto-run and bit 1 shows the pop-up; GetData reads the same two
            // positions back.
            object ObjUsbSettings = (object)CFRangeStruct.USBSettings;
            BitOperations.SetBitAtPosition(ref ObjUsbSettings, 0, (projectSettingCDC.AutoRun == eCheckState.E_CHECKED));
            this.m_CFRangeStruct.USBSettings = (byte)ObjUsbSettings;
            BitOperations.SetBitAtPosition(ref ObjUsbSettings, 1, (projectSettingCDC.ShowPopUp == eCheckState.E_CHECKED));
            this.m_CFRangeStruct.USBSettings = (byte)ObjUsbSettings;

            this.m_CFRangeStruct.Dummy1 = 0x00;

            this.m_CFRangeStruct.PopupScreenNo = projectSettingCDC.PopupScreenNo;
            this.m_CFRangeStruct.CordinateX = projectSettingCDC.CordinateX;
            this.m_CFRangeStruct.CordinateY = projectSettingCDC.CordinateY;

            //------------- File Detail Range Struct-----------------------

            byte[] tempArr = null; 

            // A non-empty projectName argument takes precedence over the name in the settings.
            // SaveProjectSO makes the same choice for the file path, so the stored name matches
            // the file name.
            if ( string.IsNullOrEmpty(projectName) )
            {
                tempArr = Helper.ConvertStringToByteArray(projectSettingCDC.ProjectName);
            }
            else
            {
                tempArr = Helper.ConvertStringToByteArray(projectName);
            }

            // Each string is copied byte by byte into the fixed arrays of the file-details
            // structure, so a converted string longer than its array throws
            // IndexOutOfRangeException. SaveData writes 52 name bytes and 44 bytes each for
            // comments and user.
            for (int index = 0; index < tempArr.Length; index++)
            {
                m_FileDetailRangeStruct.ProjectNameArr[index] = tempArr[index];
            }

            tempArr = Helper.ConvertStringToByteArray(projectSettingCDC.Comments);
            for (int index = 0; index < tempArr.Length; index++)
            {
                m_FileDetailRangeStruct.CommentsArr[index] = tempArr[index];
            }

            tempArr = Helper.ConvertStringToByteArray(projectSettingCDC.User);
            for (int index = 0; index < tempArr.Length; index++)
            {
                m_FileDetailRangeStruct.UserArr[index] = tempArr[index];
            }

            m_FileDetailRangeStruct.Modified = (int) (projectSettingCDC.Modified);


            //------------- Message Group Info Struct-----------------

            SetMsgGroupInfo(a_MessageBrowserCDC);

            // Script IDs and use flags are copied for all 16 global scripts, so
            // MultipleProjectScriptCDC must hold at least 16 entries. The flag is 1 for a checked
            // script and 0 otherwise, and GetData treats only 1 as checked.
            for (int index = 0; index < 16; index++)
            {
                arrProjectScriptRangeStruct2[index].scriptID = (short)projectSettingCDC.MultipleProjectScriptCDC[index].ScriptID;
                arrProjectScriptRangeStruct2[index].scriptFlag = (short)(projectSettingCDC.MultipleProjectScriptCDC[index].CheckUseProjectScript == eCheckState.E_CHECKED ? 1 : 0);
            }

            
            
            // Trigger data is filled after the script IDs, so each slot holds the trigger type,
            // device or timer value, and option bits for the script at the same index.
            SetTriggerData(projectSettingCDC);

            //------------- Password Structure-----------------

            object ObjUserPasswdOprtn = (object)PasswordStruct.Option;
            // Option is rebuilt bit by bit from the UserManagerCDC flags, using bits 1 to 5, with
            // bits 0 and 6 cleared. GetData reads bits 1 to 5 back into the same flags. For
            // example, if only ChangeUserByDevice and UseSecurityFunctions are set and bit 7
            // started clear, Option is 0x22.
            BitOperations.SetBitAtPosition(ref ObjUserPasswdOprtn, 0, false); // Not used.
            this.passWordStruct.Option = (byte)ObjUserPasswdOprtn;
            BitOperations.SetBitAtPosition(ref ObjUserPasswdOprtn, 1, UserManagerCDC.Instance.ChangeUserByDevice);
            this.passWordStruct.Option = (byte)ObjUserPasswdOprtn;
            BitOperations.SetBitAtPosition(ref ObjUserPasswdOprtn, 2, UserManagerCDC.Instance.BackToDefaultUser);
            this.passWordStruct.Option = (byte)ObjUserPasswdOprtn;
            BitOperations.SetBitAtPosition(ref ObjUserPasswdOprtn, 3, UserManagerCDC.Instance.StatusOfPasswordEntry);
            this.passWordStruct.Option = (byte)ObjUserPasswdOprtn;
            BitOperations.SetBitAtPosition(ref ObjUserPasswdOprtn, 4, UserManagerCDC.Instance.ChangeScreen);
            this.passWordStruct.Option = (byte)ObjUserPasswdOprtn;
            BitOperations.SetBitAtPosition(ref ObjUserPasswdOprtn, 5, UserManagerCDC.Instance.UseSecurityFunctions);
            this.passWordStruct.Option = (byte)ObjUserPasswdOprtn;
            BitOperations.SetBitAtPosition(ref ObjUserPasswdOprtn, 6, (false)); // Not used.
            this.passWordStruct.Option = (byte)ObjUserPasswdOprtn;

            // NumberOfUsers is the number of user records, cast to a byte.
            // CalculateProjectDataFileSize adds one user record size for each counted user, so
            // this must be set before that call at the end of SetData.
            this.passWordStruct.NumberOfUsers = (byte)UserManagerCDC.Instance.UserPasswordCDCArry.Count;
            this.passWordStruct.DefaultUser = (byte)UserManagerCDC.Instance.DefaultUserID;
            if (UserManagerCDC.Instance.BackToDefaultUser)
            {
                // TimeOut is only written when returning to the default user is enabled; otherwise
                // the previous value stays in the structure.
                this.passWordStruct.TimeOut = (byte)UserManagerCDC.Instance.TimeOut;
            }

            // Device Change user
            SerializationManager.Default.GetDeviceInfo(UserManagerCDC.Instance.ChangeUserDevice,
                    ref this.passWordStruct.ChangeDevice);
            // Device Status user
            SerializationManager.Default.GetDeviceInfo(UserManagerCDC.Instance.StatusDevice,
                    ref this.passWordStruct.StatusDevice);

            SerializationManager.Default.GetDeviceInfo(UserManagerCDC.Instance.TxtReportWhenNotAuthorized,
                    ref this.passWordStruct.ReportDevice);

            // Option2 bits 0 to 5 hold the project-open password, part operation, automatic screen
            // change, report, store-user-name and customised input screen flags. GetData reads all
            // six back from the same positions.
            object ObjUserPasswdOprtn2 = (object)PasswordStruct.Option2;
            BitOperations.SetBitAtPosition(ref ObjUserPasswdOprtn2, 0, (UserManagerCDC.Instance.UsePasswordToOpenProject == eCheckState.E_CHECKED));
            BitOperations.SetBitAtPosition(ref ObjUserPasswdOprtn2, 1, UserManagerCDC.Instance.OperatePartObject);
            BitOperations.SetBitAtPosition(ref ObjUserPasswdOprtn2, 2, UserManagerCDC.Instance.ChangeScreenAutoAfterPWD);
            BitOperations.SetBitAtPosition(ref ObjUserPasswdOprtn2, 3, UserManagerCDC.Instance.ChkReportWhenNotAuthorized);
            BitOperations.SetBitAtPosition(ref ObjUserPasswdOprtn2, 4, UserManagerCDC.Instance.IsStoreUserNameByDevice);
            BitOperations.SetBitAtPosition(ref ObjUserPasswdOprtn2, 5, Helper.IsUseCustomizePasswordInputScreen());
            this.passWordStruct.Option2 = (byte)ObjUserPasswdOprtn2;
            //pass word input screen number.
            this.passWordStruct.DefaultPasswordInputScreen = Helper.IsUseCustomizePasswordInputScreen() ?
                                                             UserManagerCDC.Instance.DefaultCustomizePasswordInputScreenNo :
                                                             (short)Enums.NumericConstants.None;

            // Device Store user
            SerializationManager.Default.GetDeviceInfo(UserManagerCDC.Instance.StoreUserNameTopDevice,
                    ref this.passWordStruct.StoreUserNameTopDevice);
            // Device Store user
            SerializationManager.Default.GetDeviceInfo(UserManagerCDC.Instance.StoreSecuritySettingsTopDevice,
                    ref this.passWordStruct.StoreSecuritySettingsTopDevice);

            // The project-open password array is reallocated to the fixed user-name/password
            // length before copying, so a shorter password is followed by zeros. A longer one
            // throws IndexOutOfRangeException. Each character is narrowed to a single byte.
            this.passWordStruct.ArrayProjectOpenPassword = new byte[(int)Enums.NumericConstants.UserNameOrPassword];
            for (int index = 0; index < UserManagerCDC.Instance.ProjectOpenUserPassword.Length; index++)
            {
                this.passWordStruct.ArrayProjectOpenPassword[index] = (byte)UserManagerCDC.Instance.ProjectOpenUserPassword[index];
            }

            //we are filling the structures for only 1 to 15 users. Hence we are reading from the userList of CDC from index 0 to 14(instead of 1 to 15)
            // 0 to 14 user list of CDC contains users with useriD 1 to 15
            for (int index = Convert.ToInt32(Enums.PasswordUsers.AdminUser); index <= (int)(Enums.PasswordUsers.RandomUser3) - 1; index++)
            {
                // Users are looked up by UserID, not by list position, so the list may have gaps.
                // A missing ID gets an empty UserPasswordCDC, which SetDataForUser records with
                // UserNo 0 when that object's UserID is -1, and SaveData then writes the slot as
                // zeros. If two users share an ID, Find returns the first one.
                UserPasswordCDC user = UserManagerCDC.Instance.UserPasswordCDCArry.Find(userPassword => userPassword.UserID == index + 1);
                if (null != user)
                {
                    SetDataForUser(index, user);
                    continue;
                }

                SetDataForUser(index, new UserPasswordCDC());
            }

            // The NoneSecurityGroupIndex slot always gets the name of DefaultSecurityGroup.None
            // and no privilege. The loop below writes each configured group into the slot numbered
            // by its GroupID, so GroupID must be a valid index into Group. A later group with the
            // same ID overwrites the bytes and authority written before it.
            byte[] tempValArry = Helper.ConvertStringToByteArray(Enums.DefaultSecurityGroup.None.ToString());
            for (int index = 0; index < tempValArry.Length; index++)
            {
                this.groupInfoStruct.Group[(int) Enums.PasswordSecurityGroupIndex.NoneSecurityGroupIndex].GroupName[index] = tempValArry[index];
            }


            groupInfoStruct.Group[(int)Enums.PasswordSecurityGroupIndex.NoneSecurityGroupIndex].GroupAuthority = (int) Enums.PasswordSecurityGroupDefinedAccessPrivilege.None;
            for (int groupIndex = 0; groupIndex < UserManagerCDC.Instance.AllSecurityGroupsArry.Count; groupIndex++)
            {                
                tempValArry = Helper.ConvertStringToByteArray(UserManagerCDC.Instance.AllSecurityGroupsArry[groupIndex].GroupName);
                for (int i = 0; i < tempValArry.Length; i++)
                {
                    this.groupInfoStruct.Group[UserManagerCDC.Instance.AllSecurityGroupsArry[groupIndex].GroupID].GroupName[i] = tempValArry[i];
                }
                this.groupInfoStruct.Group[UserManagerCDC.Instance.AllSecurityGroupsArry[groupIndex].GroupID].GroupAuthority = UserManagerCDC.Instance.AllSecurityGroupsArry[groupIndex].GroupAuthority;
            }
            //----------------Expansion unit index table----------------
            m_nExpansionModuleSlot = (byte)projectSettingCDC.ExpansionModuleNo;
            m_ExpansionUnitIndexRange.OptionSettings = projectSettingCDC.OptionSettings;
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsExpansionModuleVisible())
            {
                // For types that show expansion modules, a ScriptID of 0 is stored as 1. When
                // OptionSettings is 0, the execution period is reset to 10 in the caller's
                // settings before it is stored. Other types store 0 for both values.
                m_ExpansionUnitIndexRange.ScriptID = projectSettingCDC.ScriptID == 0 ? (short)1 : (short)projectSettingCDC.ScriptID;
                if (projectSettingCDC.OptionSettings == 0)
                {
                    projectSettingCDC.ExecutionPeriod = 10;
                }
                m_ExpansionUnitIndexRange.CyclicTime = (short)projectSettingCDC.ExecutionPeriod;
            }
            else
            {
                m_ExpansionUnitIndexRange.ScriptID = 0;
                m_ExpansionUnitIndexRange.CyclicTime = 0;
            }

            // One group record is its name array length plus the marshalled size of
            // GroupAuthority. PasswordRangeSize then adds up the password header, every group
            // record and CountOfUsers user records. GetPasswordStructSize needs
            // ArrayProjectOpenPassword, which was allocated above.
            int iGroupStructSize = GroupInfoStruct.Group[0].GroupName.Length +
                                   Marshal.SizeOf(GroupInfoStruct.Group[0].GroupAuthority);

            passWordStruct.PasswordRangeSize = (uint)(GetPasswordStructSize() + (iGroupStructSize * GroupInfoStruct.Group.Length));
            // Every user slot has the same struct type, so each adds the same marshalled size.
            // CountOfUsers must not exceed the number of allocated slots.
            for (int index = 0; index < (int)Enums.NumericConstants.CountOfUsers; index++)
            {
                passWordStruct.PasswordRangeSize += (uint)Marshal.SizeOf(UserInfoStruct[index]);
            }

            //---------------------- finally adding the total project data file size-------------
            this.m_ProjectConfgRangeStruct.ProjectDataSize = CalculateProjectDataFileSize();
        }

        /// <summary>
        /// Writes one user record at iIndex from a settings user. Name and password go into fresh
        /// zero-filled arrays of the fixed length, one byte per character, so longer strings throw
        /// IndexOutOfRangeException. Group membership becomes a 16-bit mask with bit n set for each
        /// group whose GroupID is n, and bit 0 is always cleared afterwards; groups 1 and 3 give
        /// 0x000A. A UserID of -1 is stored as UserNo 0, which SaveData and GetData treat as an
        /// empty slot.
        /// </summary>
        private void SetDataForUser(int iIndex, UserPasswordCDC userPasswordCDC)
        {
            userInfoStruct[iIndex].arrUserName = new byte[(int)Enums.NumericConstants.UserNameOrPassword];
            for (int index = 0; index < userPasswordCDC.UserName.Length; index++)
            {
                userInfoStruct[iIndex].arrUserName[index] = (byte)userPasswordCDC.UserName[index];
            }

            userInfoStruct[iIndex].Terminator = 0x00;
            //we are filling the structures for only 1 to 15 users. Hence we are reading from the userList of CDC from index 0 to 14
            //where we have users with useriD 1 to 15
            userInfoStruct[iIndex].UserNo = userPasswordCDC.UserID != -1 ? (byte)userPasswordCDC.UserID : (byte)0x00;
            userInfoStruct[iIndex].Group = 0x00;
            Int16 tempGrpMembershipInfo = 0x00;
            foreach (GroupPasswordCDC p in userPasswordCDC.GroupPassword)
            {
                BitOperations.SetBitAtPosition(ref tempGrpMembershipInfo, p.GroupID, true);
            }

            // SG-0 is not used
            BitOperations.SetBitAtPosition(ref tempGrpMembershipInfo, 0, false);
            userInfoStruct[iIndex].Group = tempGrpMembershipInfo;
            userInfoStruct[iIndex].arrPswd = new byte[(int)Enums.NumericConstants.UserNameOrPassword];
            for (int index = 0; index < userPasswordCDC.UserPassword.Length; index++)
            {
                userInfoStruct[iIndex].arrPswd[index] = (byte)userPasswordCDC.UserPassword[index];
            }
        }

        /// <summary>
        /// Language switching is enabled only when there are two or more text groups. For example,
        /// 3 groups store SwitchLanguage 1 and NoOfLang 3, while a single group stores 0 and 1. The
        /// count and the default group are cast to bytes, and the switch device is converted into
        /// the range's device structure.
        /// </summary>
        public void SetMsgGroupInfo(MessageBrowserCDC a_MessageBrowserCDC)
        {
            m_MultiLangStruct.SwitchLanguage = (byte)(a_MessageBrowserCDC.NumberOfTextGroups >= 2 ? 0x01 : 0x00);
            m_MultiLangStruct.NoOfLang = (byte)a_MessageBrowserCDC.NumberOfTextGroups;
            m_MultiLangStruct.InitialLang = (byte)a_MessageBrowserCDC.DefaultTextGroup;
            SerializationManager.Default.GetDeviceInfo(a_MessageBrowserCDC.SwitchTextGroup,
                ref m_MultiLangStruct.DeviceStruct);
        }

        /// <summary>
        /// Reverses SetMsgGroupInfo. An InitialLang of 0 read from the file becomes default text
        /// group 1, so the browser always gets a group number of at least 1. SwitchLanguage is not
        /// read back; it is recomputed from the group count on the next save.
        /// </summary>
        public void GetMsgGroupInfo(MessageBrowserCDC a_MessageBrowserCDC)
        {
            a_MessageBrowserCDC.NumberOfTextGroups = (int)m_MultiLangStruct.NoOfLang;
            a_MessageBrowserCDC.DefaultTextGroup = m_MultiLangStruct.InitialLang >= 1 ? m_MultiLangStruct.InitialLang : 1;
            a_MessageBrowserCDC.SwitchTextGroup = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(
                m_MultiLangStruct.DeviceStruct, Enums.AddressTypes.ALL.ToString());
        }

        /// <summary>
        /// Enum-to-byte counterpart of the overload below: T_05 is 0 and T_02 is 1. Any other
        /// value, the invalid marker included, is stored as 0 and so reads back as T_05.
        /// </summary>
        public byte GetBlinkingCycle(eBlinkingCycle a_eBlinkingCycle)
        {
            byte Temp = 0x00;

            switch (a_eBlinkingCycle)
            {
                case eBlinkingCycle.T_05:
                    Temp = 0x00;
                    break;

                case eBlinkingCycle.T_02:
                    Temp = 0x01;
                    break;
            }

            return Temp;
        }

        /// <summary>
        /// Decodes the stored byte: 0 gives T_05, 1 gives T_02, and any other byte gives
        /// E_INVALID_BLINKING_CYCLE.
        /// </summary>
        public eBlinkingCycle GetBlinkingCycle(byte a_BlinkingCycle)
        {
            eBlinkingCycle Temp = eBlinkingCycle.E_INVALID_BLINKING_CYCLE;

            switch (a_BlinkingCycle)
            {
                case 0x00:
                    Temp = eBlinkingCycle.T_05;
                    break;

                case 0x01:
                    Temp = eBlinkingCycle.T_02;
                    break;
            }

            return Temp;
        }

        /// <summary>
        /// Dec is stored as 0 and Hex as 1. An unknown value is stored as 0, which
        /// GetScreenNoForm(byte) reads back as Dec.
        /// </summary>
        public byte GetScreenNoForm(eScreenNoForm a_ScreenNoForm)
        {
            byte Temp = 0x00;

            switch (a_ScreenNoForm)
            {
                case eScreenNoForm.Dec:
                    Temp = 0x00;
                    break;

                case eScreenNoForm.Hex:
                    Temp = 0x01;
                    break;
            }

            return Temp;
        }

        /// <summary>
        /// Only E_CHECKED produces 1. Unchecked and any other state produce 0, so a third state
        /// does not survive a save.
        /// </summary>
        public byte GetCheckState(eCheckState a_eCheckState)
        {
            byte Temp = 0x00;

            switch (a_eCheckState)
            {
                case eCheckState.E_CHECKED:
                    Temp = 0x01;
                    break;

                case eCheckState.E_UNCHECKED:
                    Temp = 0x00;
                    break;
            }

            return Temp;
        }

        /// <summary>
        /// The reverse mapping used throughout GetData: 1 is checked and 0 is unchecked. Any other
        /// byte yields (eCheckState)(-1), which is neither value, so a caller comparing with
        /// E_CHECKED treats it as not checked.
        /// </summary>
        public eCheckState GetCheckState(byte byCheckState)
        {
            eCheckState Temp = (eCheckState)(-1);

            switch (byCheckState)
            {
                case 0x01:
                    Temp = eCheckState.E_CHECKED;
                    break;
                case 0x00:
                    Temp = eCheckState.E_UNCHECKED;
                    break;
            }

            return Temp;
        }

        /// <summary>
        /// The argument is not used; the byte is the PD code of the OI type currently loaded in
        /// ConfigurationDataBase. Convert.ToByte throws if that code cannot be converted to a value
        /// from 0 to 255.
        /// </summary>
        public byte GetOIType(eOIType a_eOIType)
        {
            return Convert.ToByte(ConfigurationDataBase.Default.OItypeData.QueryPDCode());
        }

        /// <summary>
        /// Gets the model byte from the configuration database for the given model string and OI
        /// type; Convert.ToByte throws if the result does not fit in a byte.
        /// </summary>
        byte GetModel(string strModel, eOIType oiType)
        {
            return Convert.ToByte(ConfigurationDataBase.Default.OItypeData.QueryModel(strModel, oiType));
        }

        /// <summary>
        /// Decodes the stored date format: 0 is MM_DD_YYYY, 1 is DD_MM_YYYY, and any other byte
        /// gives E_INVALID_FORMAT.
        /// </summary>
        public eSystemLanguageAndDateFormat GetSystemLangAndDateFormat(byte a_SystemLangDataFormat)
        {
            eSystemLanguageAndDateFormat Temp = eSystemLanguageAndDateFormat.E_INVALID_FORMAT;

            switch (a_SystemLangDataFormat)
            {
                case 0x00:
                    Temp = eSystemLanguageAndDateFormat.MM_DD_YYYY;
                    break;

                case 0x01:
                    Temp = eSystemLanguageAndDateFormat.DD_MM_YYYY;
                    break;
            }

            return Temp;
        }

        /// <summary>
        /// Enum-to-byte counterpart; any value other than the two known formats is stored as 0 and
        /// reads back as MM_DD_YYYY.
        /// </summary>
        public byte GetSystemLangAndDateFormat(eSystemLanguageAndDateFormat a_eSystemLangDataFormat)
        {
            byte Temp = 0;

            switch (a_eSystemLangDataFormat)
            {
                case eSystemLanguageAndDateFormat.MM_DD_YYYY:
                    Temp = 0x00;
                    break;

                case eSystemLanguageAndDateFormat.DD_MM_YYYY:
                    Temp = 0x01;
                    break;
            }

            return Temp;
        }

        /// <summary>
        /// Formats the NV4 version bytes of the configuration range through
        /// GetProductVersionForNV4. It is meaningful after SetData or after the header has been
        /// read.
        /// </summary>
        public string GetProductVersion()
        {
            string Temp = GetProductVersionForNV4(this.m_ProjectConfgRangeStruct.VersionForNV4.Major,
                this.m_ProjectConfgRangeStruct.VersionForNV4.Minor,
                this.m_ProjectConfgRangeStruct.VersionForNV4.Bugfix,
                this.m_ProjectConfgRangeStruct.VersionForNV4.Prototype);

            return Temp;
        }

        public static string GetProductVersionForNV4(byte majorNo, byte minorNo1, byte minorNo2, byte prototype)
        {
            string MajorVersionNo = Convert.ToString(majorNo);
            string MinorVersionNo = Convert.ToString(minorNo1);
            string Bugfix = Convert.ToString(minorNo2);
            string PrototypeValue = Convert.ToString(prototype);
            
            string retVal = string.Empty;
            if (0 == prototype)
            {
                retVal = MajorVersionNo + "." + MinorVersionNo + "." + Bugfix;
            }
            else
            {
                retVal = MajorVersionNo + "." + MinorVersionNo + "." + Bugfix + "." + PrototypeValue;
            }
            return retVal;
        }

        /// <summary>
        /// Formats the older VersionNo bytes in hexadecimal, with the major number unpadded and
        /// MinorVersionNo1 as two hex digits. For example, major 2 with minor 0x05 gives "2.05",
        /// and with minor 0x10 gives "2.10". MinorVersionNo2 is not part of the string.
        /// </summary>
        public string GetProductVersionForNV2()
        {
            string MajorVersionNo = string.Format("{0:x}", Convert.ToInt32(this.m_ProjectConfgRangeStruct.VersionNo.MajorVersionNo));

            string MinorVersionNo = string.Format("{0:x2}", Convert.ToInt32(this.m_ProjectConfgRangeStruct.VersionNo.MinorVersionNo1));

            string Temp = MajorVersionNo + "." + MinorVersionNo;

            return Temp;
        }
        
        /// <summary>
        /// Fills the trigger part of each of the 16 script slots from the trigger condition
        /// registered for that script. Every slot gets its type code, DataType 0 and a cleared
        /// option byte. Edge triggers also get a device parsed from the condition script, and timer
        /// triggers store their first operand truncated to an int, so 2.7 becomes 2. Other trigger
        /// types store neither, and the slot keeps the device or value it held before. The
        /// condition setting is used without a null check, so each script's trigger ID must resolve
        /// to a setting.
        /// </summary>
        public void SetTriggerData(ProjectSettingCDC objProjectSettingCDC)
        {
            for (int index = 0; index < 16; index++)
            {
                ProjectScriptCDC projectScriptCDC = objProjectSettingCDC.MultipleProjectScriptCDC[index];

                ulong UniqueTriggerID = projectScriptCDC.TriggerConditionCDC.DeviceORTriggerCondtnID;
                TriggerConditionSettingCDC settingCDC = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(UniqueTriggerID);

                arrProjectScriptRangeStruct2[index].triggerData.TriggerType = SetTriggerType(projectScriptCDC.TriggerConditionCDC.InputSelectedTriggerType);

                arrProjectScriptRangeStruct2[index].triggerData.DataType = 0; // Normal

                arrProjectScriptRangeStruct2[index].triggerData.ByOption = 0x00; // clear the bit0 which indicates this project is legacy or not

                switch (projectScriptCDC.TriggerConditionCDC.InputSelectedTriggerType)
                {
                    case eTriggerType.E_RISING_EDGE:
                    case eTriggerType.E_FALLING_EDGE:
                        // The condition script is fetched with its second argument set to true and
                        // turned into a device address only when it is non-empty; a null or empty
                        // script leaves the device structure as it was.
                        string InputOperand = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionScript(UniqueTriggerID, true);

                        if (!string.IsNullOrEmpty(InputOperand))
                        {
                            // remove inequality sign and spaces around it before calling functionality
                            TriggerConditionManager.TriggerConditionManager.Default.DeleteBracketsFromTriggerCondition(ref InputOperand);

                            SerializationManager.Default.GetDeviceInfo(NV3HelperFunctions.GetDeviceAddressForCDCValues(InputOperand),
                                                                       ref arrProjectScriptRangeStruct2[index].triggerData.TriggerDeviceOrValue.DeviceStruct);
                        }
                        
                        break;
                    case eTriggerType.E_TIMER_CONDITION:                        
                        // With no input operand, the value array is left as it was. For timers,
                        // ValueArray[1] is always 0. SaveData writes this value pair instead of a
                        // device when the device structure is all zero.
                        if (settingCDC.arrInputOperands.Count >= 1)
                        {
                            arrProjectScriptRangeStruct2[index].triggerData.TriggerDeviceOrValue.ValueArray[0] = (int)settingCDC.arrInputOperands[0].m_dValue;
                            arrProjectScriptRangeStruct2[index].triggerData.TriggerDeviceOrValue.ValueArray[1] = 0;
                        }
                        break;
                }

                if (settingCDC.OnlyWriteChanged)
                {
                    // bit0: (1=use WNV3 legacy logical trigger)
                    // bit1: (1=Only Write Changed Condition value) a new option added in NV-Designer, if set this-bit to 1, when we check on a script trigger device value, system will save this value to a tempory device
                    // ex: trigger script when %MW:X357.P1.0 = 1, when this bit is set, system will save the value of %MW:X357.P1.0 to a temp device and use this temp device for checking the value of %MW:X357.P1.0
                    BitOperations.SetBitAtPosition(ref arrProjectScriptRangeStruct2[index].triggerData.ByOption, 1, true); 
                }
            }
        }

        /// <summary>
        /// Reverses SetTriggerData and is run from GetData after the script IDs have been copied.
        /// For each of the 16 scripts, it decodes the trigger type into both the script and its
        /// global trigger condition setting, rebuilds the condition text, and re-registers the
        /// condition with TriggerConditionManager. Edge triggers are registered only when the
        /// decoded device name is non-empty and ValidateCondition succeeds. Timer triggers are
        /// always registered, and their validation result is ignored. OnlyWriteChanged is taken
        /// from option bit 1 in every case.
        /// </summary>
        public void GetTriggerData(ProjectSettingCDC objProjectSettingCDC)
        {
            for (int index = 0; index < 16; index++)
            {
                ProjectScriptCDC projectScriptCDC = objProjectSettingCDC.MultipleProjectScriptCDC[index];

                projectScriptCDC.TriggerConditionCDC.InputSelectedTriggerType = GetTriggerType(arrProjectScriptRangeStruct2[index].triggerData.TriggerType);

                // TCE for global trigger.
                TriggerConditionSettingCDC globalTriggerTceCdc = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(objProjectSettingCDC.MultipleProjectScriptCDC[index].TriggerConditionCDC.DeviceORTriggerCondtnID);

                globalTriggerTceCdc.InputTriggerType = GetTriggerType(arrProjectScriptRangeStruct2[index].triggerData.TriggerType);

                // The DataType of 0 that SetTriggerData writes is not one of the codes GetDataType
                // lists, so it decodes to (eDataType)(-1).
                globalTriggerTceCdc.InputDataType = GetDataType(arrProjectScriptRangeStruct2[index].triggerData.DataType);

                TriggerConditionCDC tempTriggerCdc = new TriggerConditionCDC();

                string strErrMsg = string.Empty;

                switch (globalTriggerTceCdc.InputTriggerType)
                {
                    case eTriggerType.E_RISING_EDGE:
                    case eTriggerType.E_FALLING_EDGE:
                        // The stored device structure is turned into a store address and then into
                        // a display address. An empty result ends this case without validating or
                        // registering the condition.
                        globalTriggerTceCdc.InputCondition = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(
                                                             SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(
                                                             arrProjectScriptRangeStruct2[index].triggerData.TriggerDeviceOrValue.DeviceStruct,
                                                             Enums.AddressTypes.ALL.ToString()), true);

                        if (string.IsNullOrEmpty(globalTriggerTceCdc.InputCondition))
                        {
                            break;
                        }
                        
                        tempTriggerCdc = objProjectSettingCDC.MultipleProjectScriptCDC[index].TriggerConditionCDC;
                        if (!TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref tempTriggerCdc, ref globalTriggerTceCdc, ref strErrMsg, false, true, false))
                        {
                            break;
                        }
                        
                        TriggerConditionManager.TriggerConditionManager.Default.RegisterTriggerCondtn(objProjectSettingCDC.MultipleProjectScriptCDC[index].TriggerConditionCDC, globalTriggerTceCdc, false);

                        break;

                    case eTriggerType.E_TIMER_CONDITION:

                        // The timer interval is taken from ValueArray[0] as a decimal string, so a
                        // stored 5 becomes "5".
                        globalTriggerTceCdc.InputCondition = Convert.ToString(arrProjectScriptRangeStruct2[index].triggerData.TriggerDeviceOrValue.ValueArray[0]);
                        tempTriggerCdc = objProjectSettingCDC.MultipleProjectScriptCDC[index].TriggerConditionCDC;
                        TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref tempTriggerCdc, ref globalTriggerTceCdc, ref strErrMsg, false, true, false);

                        TriggerConditionManager.TriggerConditionManager.Default.RegisterTriggerCondtn(objProjectSettingCDC.MultipleProjectScriptCDC[index].TriggerConditionCDC, globalTriggerTceCdc, false);

                        break;
                }

                globalTriggerTceCdc.OnlyWriteChanged = BitOperations.GetBitAtPosition(arrProjectScriptRangeStruct2[index].triggerData.ByOption, 1);
                // This assignment runs for every index, so after the loop ProjectScriptCDC refers
                // to the entry for the last script slot.
                objProjectSettingCDC.ProjectScriptCDC = projectScriptCDC;
            }
        }

        /// <summary>
        /// The exact inverse of SetTriggerType for its seven codes. Codes 3, 7, 8 and anything
        /// above 9 give (eTriggerType)(-1), which matches no case in GetTriggerData, so such a
        /// script is neither validated nor registered.
        /// </summary>
        public eTriggerType GetTriggerType(byte a_TriggerType)
        {
            eTriggerType Temp = (eTriggerType)(-1);

            switch (a_TriggerType)
            {
                case 0x04:
                    Temp = eTriggerType.E_WHILE_ON;
                    break;

                case 0x05:
                    Temp = eTriggerType.E_WHILE_OFF;
                    break;

                case 0x00:
                    Temp = eTriggerType.E_RISING_EDGE;
                    break;

                case 0x01:
                    Temp = eTriggerType.E_FALLING_EDGE;
                    break;

                case 0x02:
                    Temp = eTriggerType.E_SATISFY_THE_CONDITION;
                    break;

                case 0x06:
                    Temp = eTriggerType.E_WHILE_SATISFYING_THE_CONDITION;
                    break;

                case 0x09:
                    Temp = eTriggerType.E_TIMER_CONDITION;
                    break;
            }

            return Temp;
        }

        /// <summary>
        /// Codes 1, 2, 3, 9, 10, 11 and 13 map to data types; every other code, including 0, yields
        /// (eDataType)(-1).
        /// </summary>
        public eDataType GetDataType(Int16 a_DataType)
        {
            eDataType Temp = (eDataType)(-1);

            switch (a_DataType)
            {
                case 0x01:
                    Temp = eDataType.UnSigned32BitInt;
                    break;

                case 0x02:
                    Temp = eDataType.E_DT_BCD4;
                    break;

                case 0x03:
                    Temp = eDataType.SignedInt;
                    break;

                case 0x09:
                    Temp = eDataType.BCDFloat;
                    break;

                case 0x0A:
                    Temp = eDataType.E_DT_FLOAT32;
                    break;

                case 0x0B:
                    Temp = eDataType.SignedFloat;
                    break;

                case 0x0D:
                    Temp = eDataType.E_DT_INTEGER;
                    break;
            }

            return Temp;
        }

        /// <summary>
        /// Encodes a trigger type with the same code table that GetTriggerType decodes. An unlisted
        /// type leaves -1, which the final cast turns into 0xFF in the default unchecked context,
        /// and 0xFF decodes back to (eTriggerType)(-1).
        /// </summary>
        public byte SetTriggerType(eTriggerType a_TriggerType)
        {
            int Temp = -1;

            switch (a_TriggerType)
            {
                case eTriggerType.E_WHILE_ON:
                    Temp = 4;
                    break;

                case eTriggerType.E_WHILE_OFF:
                    Temp = 5;
                    break;

                case eTriggerType.E_RISING_EDGE:
                    Temp = 0;
                    break;

                case eTriggerType.E_FALLING_EDGE:
                    Temp = 1;
                    break;

                case eTriggerType.E_SATISFY_THE_CONDITION:
                    Temp = 2;
                    break;

                case eTriggerType.E_WHILE_SATISFYING_THE_CONDITION:
                    Temp = 6;
                    break;

                case eTriggerType.E_TIMER_CONDITION:
                    Temp = 9;
                    break;
            }

            return (byte)Temp;
        }

        /// <summary>
        /// Fills the structures with SetData and then writes them to a file named after the
        /// project, with the project data extension, in the temporary folder. It uses the same
        /// choice between the projectName argument and the settings name as SetData, so the file
        /// name and the stored name agree. An empty temporaryFolderPath falls back to the
        /// serialization manager's temporary folder.
        /// </summary>
        public void SaveProjectSO(ProjectSettingCDC projectSettingCDC,
            MessageBrowserCDC messageBrowserCDC, 
            string projectName = "", string temporaryFolderPath = "")
        {
            SetData(projectSettingCDC, messageBrowserCDC, projectName);

            FileStream fileStream = null;
            string tempT2FPath = string.Empty;

            if (string.IsNullOrEmpty(temporaryFolderPath))
            {
                tempT2FPath = GlobalFunctions.AppendDirectorySeparator(
                    SerializationManager.Default.TemporaryFolderPath);
            }
            else
            {
                tempT2FPath = GlobalFunctions.AppendDirectorySeparator(temporaryFolderPath);
            }

            string FileExtension = ConfigurationDataBase.Default.ProjectData.QueryProjectdataFileExtn();


            string filePath = string.Empty;

            if ( string.IsNullOrEmpty(projectName) )
            {
                filePath = tempT2FPath + projectSettingCDC.ProjectName + "." + FileExtension;
            }
            else
            {
                filePath = tempT2FPath + projectName + "." + FileExtension;
            }

            // Attributes are reset to Normal first, so a read-only file from an earlier save can
            // still be opened for writing.
            if (File.Exists(filePath))
            {
                File.SetAttributes(filePath, FileAttributes.Normal);
            }

            // The stream is closed in the finally block even if SaveData throws. SaveData itself
            // also closes its writer when it finishes normally.
            fileStream = File.Open(filePath, FileMode.OpenOrCreate, FileAccess.Write);

            try
            {
                SaveData(fileStream);
            }
            finally
            {
                fileStream.Close();
            }
        }

        /// <summary>
        /// Recreates Project.dat in the chosen temporary folder as an empty file. It then registers
        /// the file as a configuration profile and writes a PRJ section holding the created time
        /// (CT) and accessed time (AT). Profiles under the PRJ name or under the file name are
        /// removed first, and the new profile is then addressed by the file name.
        /// </summary>
        public void SaveProjectDATFile(ProjectSettingCDC objProjectSettingCDC, string projectName = "", string temporaryFolderPath = "")
        {
            string iniFilePath = string.Empty;

            if (string.IsNullOrEmpty(temporaryFolderPath))
            {
                iniFilePath = GlobalFunctions.AppendDirectorySeparator(SerializationManager.Default.TemporaryFolderPath) + "Project.dat";
            }
            else
            {
                iniFilePath = GlobalFunctions.AppendDirectorySeparator(temporaryFolderPath) + "Project.dat";
            }

            // Delete the iniFilePath file before recreating it
            if (File.Exists(iniFilePath))
            {
                File.Delete(iniFilePath);
            }

            // CreateNew requires the file to be absent, which the delete above ensures. The stream
            // is closed at once, so AddProfile starts from an empty file.
            File.Open(iniFilePath, FileMode.CreateNew, FileAccess.ReadWrite).Close();

            Configuration.Default.Profiles.Remove(ProfileType.PRJ.ToString());
            Configuration.Default.Profiles.Remove(
                Path.GetFileName(iniFilePath));

            Configuration.AddProfile(iniFilePath);

            // Write iniFilePath file
            Configuration.Default.Profiles[Path.GetFileName(iniFilePath)].AddSection(
                ProfileType.PRJ.ToString());
            Configuration.Default.Profiles[Path.GetFileName(iniFilePath)].Sections[
                ProfileType.PRJ.ToString()].KeyValueItem.Add(
                Enums.DefaultProjectProperties.CT.ToString(),
                objProjectSettingCDC.Created.ToString());
            Configuration.Default.Profiles[Path.GetFileName(iniFilePath)].Sections[
                ProfileType.PRJ.ToString()].KeyValueItem.Add(
                Enums.DefaultProjectProperties.AT.ToString(),
                objProjectSettingCDC.Accessed.ToString());

            Configuration.Default.Profiles[Path.GetFileName(iniFilePath)].Write();
        }

        /// <summary>
        /// To create a file and save the data.
        /// </summary>
        /// <param name="fileStream">The file to be created</param>
        protected virtual void SaveData(FileStream fileStream)
        {
            // Writes every range in a fixed sequence, and the read methods parse the same
            // sequence. Any field added, removed or moved here must change in the matching Read
            // method and in the size and offset calculations: CalculateProjectDataFileSize,
            // GetProjectNameFromT2F and BYTES_FROM_THE_BEGINNING_TO_THE_CF.
            BinaryWriterEx binaryWriter = new BinaryWriterEx(fileStream);

            binaryWriter.Flush();

            // Write project data to the file stream.
            binaryWriter.WriteShort(ProjectConfigureRangeStruct.ProjectDataSize);
            binaryWriter.WriteShort(ProjectConfigureRangeStruct.Dummy1);
            // VersionNo is written minor bytes first and major third, and the NV4 bytes prototype
            // first and major last. GetProjectOITypeAndVersion depends on this order when it reads
            // only the header.
            binaryWriter.Write(ProjectConfigureRangeStruct.VersionNo.MinorVersionNo1);
            binaryWriter.Write(ProjectConfigureRangeStruct.VersionNo.MinorVersionNo2);
            binaryWriter.Write(ProjectConfigureRangeStruct.VersionNo.MajorVersionNo);
            binaryWriter.Write(ProjectConfigureRangeStruct.VersionNo.VersionNo3);
            binaryWriter.WriteUInt(ProjectConfigureRangeStruct.UserDataSize);
            binaryWriter.Write(ProjectConfigureRangeStruct.VersionForNV4.Prototype);
            binaryWriter.Write(ProjectConfigureRangeStruct.VersionForNV4.Bugfix);
            binaryWriter.Write(ProjectConfigureRangeStruct.VersionForNV4.Minor);
            binaryWriter.Write(ProjectConfigureRangeStruct.VersionForNV4.Major);
            binaryWriter.Write(ProjectConfigureRangeStruct.OIType);
            binaryWriter.Write(ProjectConfigureRangeStruct.Model);
            binaryWriter.Write(ProjectConfigureRangeStruct.Protocol1);
            binaryWriter.Write(ProjectConfigureRangeStruct.Manufacturer);
            binaryWriter.Write(ProjectConfigureRangeStruct.Protocol2);
            binaryWriter.Write(ProjectConfigureRangeStruct.HostIFDriverCommunicationType);
            binaryWriter.Write(ProjectConfigureRangeStruct.ScreenDirection);
            binaryWriter.Write(ProjectConfigureRangeStruct.Dummy3);

            binaryWriter.WriteShort(SystemRangeStruct.AutoBackLightOffTime);
            binaryWriter.WriteShort(SystemRangeStruct.StartTime);
            binaryWriter.WriteShort(SystemRangeStruct.Reserve);
            binaryWriter.Write(SystemRangeStruct.ScreenNoForm);
            binaryWriter.Write(SystemRangeStruct.Use32DotsFont);
            binaryWriter.WriteShort(SystemRangeStruct.DefaultScreen);
            binaryWriter.Write(SystemRangeStruct.TouchSound);
            binaryWriter.Write(SystemRangeStruct.LightONWithScreenChanging);
            WriteDeviceData(binaryWriter, SystemRangeStruct.TouchSoundControlDevice);
            binaryWriter.Write(SystemRangeStruct.BlinkingCycle);
            binaryWriter.Write(SystemRangeStruct.OSCountryCode);
            binaryWriter.Write(SystemRangeStruct.SysLangDateFormat);
            binaryWriter.Write(SystemRangeStruct.AvoidWrongOperationWithTouch);
            binaryWriter.Write(SystemRangeStruct.Enable2PtPush);
            binaryWriter.Write(SystemRangeStruct.BatteryMessage);
            binaryWriter.WriteShort(SystemRangeStruct.HalveBackLightTime);
            binaryWriter.WriteInt(SystemRangeStruct.WatchTime);
            WriteDeviceData(binaryWriter, SystemRangeStruct.WatchDevice);

            // Serial Port Config Range Struc
            binaryWriter.WriteShort(SerialPortConfgRangeStruct.PictureData);
            binaryWriter.WriteShort(SerialPortConfgRangeStruct.Reserve);
            binaryWriter.Write(SerialPortConfgRangeStruct.KindofTouchsound);
            binaryWriter.Write(SerialPortConfgRangeStruct.Dummy1);
            binaryWriter.WriteShort(SerialPortConfgRangeStruct.SoundID);
            binaryWriter.Write(SerialPortConfgRangeStruct.ShowScriptError); 
            binaryWriter.Write(SerialPortConfgRangeStruct.UseLogoPicture);

            binaryWriter.Write(SerialPortConfgRangeStruct.EnableGloveMode);
            // Only one DummyArr byte is written, matching the single byte that ReadSystemRange
            // reads back.
            for (int index = 0; index < 1; index++)
            {
                binaryWriter.Write(SerialPortConfgRangeStruct.DummyArr[index]);
            }

            // System Area Offset Address Range Struct
            binaryWriter.Write(SystemAreaOffSetAddressRangeStruct.UseSystemArea);
            binaryWriter.Write(SystemAreaOffSetAddressRangeStruct.SetArea3);
            binaryWriter.WriteShort(SystemAreaOffSetAddressRangeStruct.Dummy1);
            WriteDeviceData(binaryWriter, SystemAreaOffSetAddressRangeStruct.DeviceArea1Add);

            // The extended range follows the serial-port and system-area ranges. ReadSystemRange
            // reads those two together with the system range, so ReadExtendedRange starts at this
            // point.
            binaryWriter.WriteShort(ExtendedRangeStruct1.OldVersionCompatible);
            binaryWriter.WriteShort(ExtendedRangeStruct1.HG1BCompatible);
            binaryWriter.Write(ExtendedRangeStruct1.Miscellany);

            binaryWriter.Write(ExtendedRangeStruct1.EnableSystemMenu);
            binaryWriter.Write(ExtendedRangeStruct1.Dummy1);
            binaryWriter.Write(ExtendedRangeStruct1.Dummy2);
            binaryWriter.Write(ExtendedRangeStruct1.CurrentMode);
            binaryWriter.Write(ExtendedRangeStruct1.Endian);
            binaryWriter.Write(ExtendedRangeStruct1.DisableSwitch);
            binaryWriter.Write(ExtendedRangeStruct1.CFOutput);
            WriteDeviceData(binaryWriter, ExtendedRangeStruct1.DisableSwitchDevice);

            binaryWriter.WriteUInt(ExtendedRangeStruct1.FontInformation);
            binaryWriter.Write(CFRangeStruct.CFOption);
            // Exactly 3 erase bytes and 8 folder bytes are written, so both arrays must be at
            // least that long; SetData reallocates the folder array to 8 bytes.
            for (int index = 0; index < 3; index++)
            {
                binaryWriter.Write(CFRangeStruct.EraseFiles[index]);
            }

            WriteDeviceData(binaryWriter, CFRangeStruct.EraseTriggerDevice);

            for (int index = 0; index < 8; index++)
            {
                binaryWriter.Write(CFRangeStruct.CFAceessFolderArr[index]);
            }

            binaryWriter.Write(CFRangeStruct.USBSettings);
            binaryWriter.Write(CFRangeStruct.Dummy1);

            binaryWriter.WriteShort(CFRangeStruct.PopupScreenNo);
            binaryWriter.WriteShort(CFRangeStruct.CordinateX);
            binaryWriter.WriteShort(CFRangeStruct.CordinateY);

            // Write File Details Range Struct
            for (int index = 0; index < PROJECT_NAME_LENGTH; index++)
            {
                binaryWriter.Write(FileDetailRangeStruct.ProjectNameArr[index]);
            }
            // Comments and user are written as 44 bytes each. ReadFileDetailsRange reads
            // CommentsLength and UserLength bytes, so those constants must equal 44 for the stream
            // to stay aligned.
            for (int index = 0; index < 44; index++)
            {
                binaryWriter.Write(FileDetailRangeStruct.CommentsArr[index]);
            }
            for (int index = 0; index < 44; index++)
            {
                binaryWriter.Write(FileDetailRangeStruct.UserArr[index]);
            }

            binaryWriter.WriteInt(FileDetailRangeStruct.Modified);

            // Write Message Group Info Struct
            binaryWriter.Write(MultiLangStruct.SwitchLanguage);
            binaryWriter.Write(MultiLangStruct.NoOfLang);
            binaryWriter.Write(MultiLangStruct.InitialLang);
            binaryWriter.Write(MultiLangStruct.Dummy);
            WriteDeviceData(binaryWriter, MultiLangStruct.DeviceStruct);

            // Project script range
            binaryWriter.WriteShort(m_ProjectScriptRangeStruct.ScriptNo);
            binaryWriter.WriteShort(m_ProjectScriptRangeStruct.dummy);

            // Global scripts and their trigger data
            for (int index = 0; index < 16; index++)
            {
                // Each script slot writes its ID and flag, then either the two ints of the timer
                // value pair or the device structure, then the trigger type, option byte and data
                // type.
                binaryWriter.WriteShort(arrProjectScriptRangeStruct2[index].scriptID);
                binaryWriter.WriteShort(arrProjectScriptRangeStruct2[index].scriptFlag);
                if (arrProjectScriptRangeStruct2[index].triggerData.TriggerType != -1)
                {
                    // An all-zero device (address, port, bit and device ID all 0) means the slot
                    // carries values, not a device. ReadProjectScriptRange reverses this by
                    // reading a device, checking only its Address, and rewinding to reread two
                    // ints when that address is 0.
                    if (arrProjectScriptRangeStruct2[index].triggerData.TriggerDeviceOrValue.DeviceStruct.Address == 0 &&
                        arrProjectScriptRangeStruct2[index].triggerData.TriggerDeviceOrValue.DeviceStruct.PortNo == 0 &&
                        arrProjectScriptRangeStruct2[index].triggerData.TriggerDeviceOrValue.DeviceStruct.Bit == 0 &&
                        arrProjectScriptRangeStruct2[index].triggerData.TriggerDeviceOrValue.DeviceStruct.DeviceID == 0)
                    {
                        binaryWriter.WriteInt(arrProjectScriptRangeStruct2[index].triggerData.TriggerDeviceOrValue.ValueArray[0]);
                        binaryWriter.WriteInt(arrProjectScriptRangeStruct2[index].triggerData.TriggerDeviceOrValue.ValueArray[1]);
                    }
                    else
                    {
                        WriteDeviceData(binaryWriter, arrProjectScriptRangeStruct2[index].triggerData.TriggerDeviceOrValue.DeviceStruct);
                    }

                    binaryWriter.Write(arrProjectScriptRangeStruct2[index].triggerData.TriggerType);
                    binaryWriter.Write(arrProjectScriptRangeStruct2[index].triggerData.ByOption);
                    binaryWriter.WriteShort(arrProjectScriptRangeStruct2[index].triggerData.DataType);
                }
            }
            
            // Passwords range

            binaryWriter.WriteUInt(PasswordStruct.PasswordRangeSize);
            binaryWriter.Write(PasswordStruct.Option);
            binaryWriter.Write(PasswordStruct.Option2);
            binaryWriter.WriteShort(passWordStruct.DefaultPasswordInputScreen);
            // Write(byte[]) writes the whole array, whose length SetData fixed at
            // UserNameOrPassword; ReadPasswordRange1 reads exactly that many bytes back.
            binaryWriter.Write(passWordStruct.ArrayProjectOpenPassword);
            binaryWriter.Write(PasswordStruct.NumberOfUsers);
            binaryWriter.Write(PasswordStruct.DefaultUser);
            binaryWriter.Write(PasswordStruct.TimeOut);
            binaryWriter.Write(PasswordStruct.Dummy2);
            // The five device structures are written in the order store-user-name,
            // store-security-settings, change, status and report, and ReadPasswordRange2 follows
            // the same order.
            WriteDeviceData(binaryWriter, PasswordStruct.StoreUserNameTopDevice);
            WriteDeviceData(binaryWriter, PasswordStruct.StoreSecuritySettingsTopDevice);
            WriteDeviceData(binaryWriter, PasswordStruct.ChangeDevice);
            WriteDeviceData(binaryWriter, PasswordStruct.StatusDevice);
            WriteDeviceData(binaryWriter, PasswordStruct.ReportDevice);

            foreach (USERINFO_STRUCT userInfo in UserInfoStruct)
            {
                // A slot with UserNo 0 is written as a block of zeros the size of the marshalled
                // record, so every slot takes the same number of bytes. ReadPasswordRange2 reads
                // all slots and gets UserNo 0 back for empty ones. A used slot needs its name and
                // password arrays allocated, as SetDataForUser does.
                if (0 != userInfo.UserNo)
                {
                    for (int index = 0; index < userInfo.arrUserName.Length; index++)
                    {
                        binaryWriter.Write(userInfo.arrUserName[index]);
                    }

                    binaryWriter.Write(userInfo.Terminator);
                    binaryWriter.Write(userInfo.UserNo);
                    binaryWriter.WriteShort(userInfo.Group);

                    for (int index = 0; index < userInfo.arrPswd.Length; index++)
                    {
                        binaryWriter.Write(userInfo.arrPswd[index]);
                    }
                }
                else
                {
                    // put all of structure as 0.
                    for (int index = 0; index < Marshal.SizeOf(UserInfoStruct[0]); index++)
                    {
                        binaryWriter.Write((byte)0);
                    }
                }

            }

            // Group records run from NoneSecurityGroupIndex to SecurityGroup15 inclusive; each is
            // the full GroupName array followed by the authority as an int.
            for (int groupIndex = (int)(Enums.PasswordSecurityGroupIndex.NoneSecurityGroupIndex); groupIndex <= (int)(Enums.PasswordSecurityGroupIndex.SecurityGroup15); groupIndex++)
            {
                binaryWriter.Write(GroupInfoStruct.Group[groupIndex].GroupName);
                binaryWriter.WriteInt(GroupInfoStruct.Group[groupIndex].GroupAuthority);
            }

            //----------------Expansion unit range index table----------------
            uint iExpansionUnitIndexRangeSize = (uint)(Marshal.SizeOf(ExpansionUnitIndexRange) + 8);
            // The size field counts the marshalled range plus 8 bytes. Those 8 bytes match the
            // size field, slot byte, dummy byte and dummy short written before OptionSettings.
            // CalculateProjectDataFileSize uses the same + 8, and the reader skips this field.
            binaryWriter.WriteUInt(iExpansionUnitIndexRangeSize);
            binaryWriter.Write(m_nExpansionModuleSlot);
            binaryWriter.Write((byte)Enums.NumericConstants.None);
            binaryWriter.WriteShort((short)Enums.NumericConstants.None);
            binaryWriter.Write(ExpansionUnitIndexRange.OptionSettings);
            // Three Dummy2 bytes and ExpansionUnitDummyArraySize Dummy3 entries are written;
            // ReadExpansionUnitIndexTableRange reads the same counts back.
            for (int index = 0; index < 3; index++) //3 dummy values: for different OS. no values till now so. 
            {
                binaryWriter.Write(ExpansionUnitIndexRange.Dummy2[index]);
            }
            binaryWriter.WriteShort(ExpansionUnitIndexRange.ScriptID);
            binaryWriter.WriteShort(ExpansionUnitIndexRange.CyclicTime);
            for (int index = 0; index < (int)(Enums.NumericConstants.ExpansionUnitDummyArraySize); index++)
            {
                binaryWriter.Write(ExpansionUnitIndexRange.Dummy3[index]);
            }
            // Closing the writer ends the save; SaveProjectSO still closes the stream afterwards
            // in its finally block.
            binaryWriter.Close();

        }

        /// <summary>
        /// Parses a whole project data stream from its current position, range by range, in
        /// SaveData's order. ReadSystemRange also consumes the serial-port and system-area ranges,
        /// which is why no separate call appears for them. Every step is virtual, so a subclass
        /// that changes one range's layout only needs to override that method. The stream is left
        /// open for the caller to close.
        /// </summary>
        public void ReadData(MemoryStream fileStream)
        {
            BinaryReaderEx binaryReader = new BinaryReaderEx(fileStream);

            ReadProjectConfigureRange(binaryReader);
            ReadSystemRange(binaryReader);
            ReadExtendedRange(binaryReader);
            ReadCFRange(binaryReader);
            ReadFileDetailsRange(binaryReader);
            ReadMultiLanguageRange(binaryReader);
            ReadProjectScriptRange(binaryReader);
            ReadPasswordsRange(binaryReader);
            ReadExpansionUnitIndexTableRange(binaryReader);
        }

        /// <summary>
        /// Read CF access folder from t2f file
        /// </summary>
        /// <param name="fileStream">t2f file stream</param>
        /// <returns>CF access folder</returns>
        public string GetCFAceessFolder(System.IO.FileStream fileStream)
        {
            // Reads only the eight folder bytes by seeking straight to the fixed offset, without
            // parsing the ranges before them, and strips trailing NUL characters. The reader is
            // not closed, so the caller keeps control of the stream.
            byte[] cFAceessFolderArr = new byte[8];
            long seekPos = BYTES_FROM_THE_BEGINNING_TO_THE_CF;
            BinaryReaderEx binaryReader = new BinaryReaderEx(fileStream);

            binaryReader.Seek((int)seekPos); 
            for (int index = 0; index < cFAceessFolderArr.Length; index++)
            {
                cFAceessFolderArr[index] = binaryReader.ReadByte();
            }

            return Helper.ConvertByteArrayToString(cFAceessFolderArr).TrimEnd('\0');
        }

        /// <summary>
        /// To read the project name from the T2F file.
        /// </summary>
        /// <param name="t2fFilePath">The file path of the .t2f file</param>
        /// <returns></returns>
        public string GetProjectNameFromT2F(string t2fFilePath)
        {
            // The name offset is the sum of the marshalled sizes of the six ranges that SaveData
            // writes before the file details. It is correct only while each struct's marshalled
            // size equals the bytes written for it. The file is loaded through
            // Helper.DecryptT2FFile and the file-details range is parsed in place. As a side
            // effect, m_FileDetailRangeStruct then holds this file's name, comments, user and
            // modified time.
            int projectNameStartPos = Marshal.SizeOf(m_ProjectConfgRangeStruct) +
                                             Marshal.SizeOf(m_SystemRangeStruct) +
                                              Marshal.SizeOf(m_SerialPortConfgRangeStruct) +
                                             Marshal.SizeOf(m_SystemAreaOffSetAddressRangeStruct) +
                                             Marshal.SizeOf(m_ExtendedRangeStruct1) +
                                             Marshal.SizeOf(m_CFRangeStruct);
            MemoryStream fileStream = Helper.DecryptT2FFile(t2fFilePath);
            BinaryReaderEx binaryReader = new BinaryReaderEx(fileStream);
            binaryReader.BaseStream.Position = projectNameStartPos;
            ReadFileDetailsRange(binaryReader);

            fileStream.Close();

            return Helper.ConvertByteArrayToString(m_FileDetailRangeStruct.ProjectNameArr).Trim((char)Enums.NumericConstants.None);
        }

        /// <summary>
        /// To update the project name in case it wasn't found in the t2f file.
        /// Happens when app file has been updated manually, new project created and was not saved.
        /// </summary>
        /// <param name="t2fFilePath">The file path of the .t2f file</param>
        /// <returns></returns>
        public bool UpdateProjectNameForT2F(string t2fFilePath)
        {
            // Rewrites the stored project name as the file name without its extension. The whole
            // file is read into memory, the 52-byte name slot is overwritten, and the buffer is
            // written back over the same length. For example, a file named Line1 gets the 5 bytes
            // of "Line1" followed by 47 zero bytes, and names longer than 52 bytes are cut. A
            // short read skips the rewrite but still returns true, and any exception is logged and
            // returns false.
            bool isSuccess = true;
            
            string projectName = System.IO.Path.GetFileNameWithoutExtension(t2fFilePath);
            int projectNameStartPos = Marshal.SizeOf(m_ProjectConfgRangeStruct)
                                             + Marshal.SizeOf(m_SystemRangeStruct)
                                             + Marshal.SizeOf(m_SerialPortConfgRangeStruct)
                                             + Marshal.SizeOf(m_SystemAreaOffSetAddressRangeStruct)
                                             + Marshal.SizeOf(m_ExtendedRangeStruct1)
                                             + Marshal.SizeOf(m_CFRangeStruct);
            FileStream fileStream = System.IO.File.Open(t2fFilePath, FileMode.Open, FileAccess.ReadWrite);
            BinaryReaderEx binaryReader = new BinaryReaderEx(fileStream);
            try
            {
                int fileLen = (int)fileStream.Length;
                byte[] fileArray = new byte[fileLen];
                if (fileLen == binaryReader.Read(fileArray, 0, fileLen))
                {
                    byte[] projectNameArray = System.Text.Encoding.Default.GetBytes(projectName);
                    for (int index = 0; index < PROJECT_NAME_LENGTH; index++)
                    {
                        if (index < projectNameArray.Length)
                        {
                            fileArray[projectNameStartPos + index] = projectNameArray[index];
                        }
                        else
                        {
                            fileArray[projectNameStartPos + index] = 0;
                        }
                    }
                    fileStream.Position = 0;
                    fileStream.Write(fileArray, 0, fileLen);
                }
            }
            catch (Exception exception)
            {
                isSuccess = false;
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(
                                                     exception.Message,
                                                     exception.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
            finally
            {
                binaryReader.Close();
                fileStream.Close();
            }
            return isSuccess;
        }

        /// <summary>
        /// Reads the configuration header in SaveData's order. ReadProjectSOToSetOIType calls only
        /// this method, and GetProjectOITypeAndVersion repeats its first fields by hand, so the
        /// header layout is relied on in three places.
        /// </summary>
        protected virtual void ReadProjectConfigureRange(BinaryReaderEx binaryReader)
        {
             m_ProjectConfgRangeStruct.ProjectDataSize = binaryReader.ReadInt16();
             m_ProjectConfgRangeStruct.Dummy1 = binaryReader.ReadInt16();
             m_ProjectConfgRangeStruct.VersionNo.MinorVersionNo1 = binaryReader.ReadByte();
             m_ProjectConfgRangeStruct.VersionNo.MinorVersionNo2 = binaryReader.ReadByte();
             m_ProjectConfgRangeStruct.VersionNo.MajorVersionNo = binaryReader.ReadByte();
             m_ProjectConfgRangeStruct.VersionNo.VersionNo3 = binaryReader.ReadByte();
             m_ProjectConfgRangeStruct.UserDataSize = binaryReader.ReadUInt32();
             m_ProjectConfgRangeStruct.VersionForNV4.Prototype = binaryReader.ReadByte();
             m_ProjectConfgRangeStruct.VersionForNV4.Bugfix = binaryReader.ReadByte();
             m_ProjectConfgRangeStruct.VersionForNV4.Minor = binaryReader.ReadByte();
             m_ProjectConfgRangeStruct.VersionForNV4.Major = binaryReader.ReadByte();
             m_ProjectConfgRangeStruct.OIType = binaryReader.ReadByte();
             m_ProjectConfgRangeStruct.Model = binaryReader.ReadByte();
             m_ProjectConfgRangeStruct.Protocol1 = binaryReader.ReadByte();
             m_ProjectConfgRangeStruct.Manufacturer = binaryReader.ReadByte();
             m_ProjectConfgRangeStruct.Protocol2 = binaryReader.ReadByte();
             m_ProjectConfgRangeStruct.HostIFDriverCommunicationType = binaryReader.ReadByte();
             m_ProjectConfgRangeStruct.ScreenDirection = binaryReader.ReadByte();
             m_ProjectConfgRangeStruct.Dummy3 = binaryReader.ReadByte();
        }

        /// <summary>
        /// Besides the system range, this reads the serial-port range and the system-area range
        /// that follow it in the file. An override must consume all three, or ReadExtendedRange
        /// starts at the wrong position.
        /// </summary>
        protected virtual void ReadSystemRange(BinaryReaderEx binaryReader)
        {
            m_SystemRangeStruct.AutoBackLightOffTime = binaryReader.ReadInt16();
            m_SystemRangeStruct.StartTime = binaryReader.ReadInt16();
            m_SystemRangeStruct.Reserve = binaryReader.ReadInt16();
            m_SystemRangeStruct.ScreenNoForm = binaryReader.ReadByte();
            m_SystemRangeStruct.Use32DotsFont = binaryReader.ReadByte();
            m_SystemRangeStruct.DefaultScreen = binaryReader.ReadInt16();
            m_SystemRangeStruct.TouchSound = binaryReader.ReadByte();
            m_SystemRangeStruct.LightONWithScreenChanging = binaryReader.ReadByte();
            ReadDeviceData(binaryReader, ref m_SystemRangeStruct.TouchSoundControlDevice);
            m_SystemRangeStruct.BlinkingCycle = binaryReader.ReadByte();
            m_SystemRangeStruct.OSCountryCode = binaryReader.ReadByte();
            m_SystemRangeStruct.SysLangDateFormat = binaryReader.ReadByte();
            m_SystemRangeStruct.AvoidWrongOperationWithTouch = binaryReader.ReadByte();
            m_SystemRangeStruct.Enable2PtPush = binaryReader.ReadByte();
            m_SystemRangeStruct.BatteryMessage = binaryReader.ReadByte();
            m_SystemRangeStruct.HalveBackLightTime = binaryReader.ReadInt16();
            m_SystemRangeStruct.WatchTime = binaryReader.ReadInt32();
            ReadDeviceData(binaryReader, ref m_SystemRangeStruct.WatchDevice);

            m_SerialPortConfgRangeStruct.PictureData = binaryReader.ReadInt16();
            m_SerialPortConfgRangeStruct.Reserve = binaryReader.ReadInt16();
            m_SerialPortConfgRangeStruct.KindofTouchsound = binaryReader.ReadByte();
            m_SerialPortConfgRangeStruct.Dummy1 = binaryReader.ReadByte();
            m_SerialPortConfgRangeStruct.SoundID = binaryReader.ReadInt16();
            m_SerialPortConfgRangeStruct.ShowScriptError = binaryReader.ReadByte();
            m_SerialPortConfgRangeStruct.UseLogoPicture = binaryReader.ReadByte();
            m_SerialPortConfgRangeStruct.EnableGloveMode = binaryReader.ReadByte();
            for (int index = 0; index < 1; index++)
            {
                m_SerialPortConfgRangeStruct.DummyArr[index] = binaryReader.ReadByte();
            }

            m_SystemAreaOffSetAddressRangeStruct.UseSystemArea = binaryReader.ReadByte();
            m_SystemAreaOffSetAddressRangeStruct.SetArea3 = binaryReader.ReadByte();
            m_SystemAreaOffSetAddressRangeStruct.Dummy1 = binaryReader.ReadInt16();
            ReadDeviceData(binaryReader, ref m_SystemAreaOffSetAddressRangeStruct.DeviceArea1Add);
        }

        /// <summary>
        /// Miscellany is read as one byte and OldVersionCompatible, HG1BCompatible and
        /// FontInformation as raw values; GetData decodes the individual bits from them afterwards.
        /// </summary>
        protected virtual void ReadExtendedRange(BinaryReaderEx binaryReader)
        {
            m_ExtendedRangeStruct1.OldVersionCompatible = binaryReader.ReadInt16();
            m_ExtendedRangeStruct1.HG1BCompatible = binaryReader.ReadInt16();
            m_ExtendedRangeStruct1.Miscellany = binaryReader.ReadByte();
            m_ExtendedRangeStruct1.EnableSystemMenu = binaryReader.ReadByte();
            m_ExtendedRangeStruct1.Dummy1 = binaryReader.ReadByte();
            m_ExtendedRangeStruct1.Dummy2 = binaryReader.ReadByte();

            m_ExtendedRangeStruct1.CurrentMode = binaryReader.ReadByte();
            m_ExtendedRangeStruct1.Endian = binaryReader.ReadByte();
            m_ExtendedRangeStruct1.DisableSwitch = binaryReader.ReadByte();
            m_ExtendedRangeStruct1.CFOutput = binaryReader.ReadByte();
            ReadDeviceData(binaryReader, ref m_ExtendedRangeStruct1.DisableSwitchDevice);
            m_ExtendedRangeStruct1.FontInformation = binaryReader.ReadUInt32();
        }

        /// <summary>
        /// EraseFiles and CFAceessFolderArr are filled in place, so both arrays must already exist
        /// with at least 3 and 8 entries.
        /// </summary>
        protected virtual void ReadCFRange(BinaryReaderEx binaryReader)
        {
            m_CFRangeStruct.CFOption = binaryReader.ReadByte();
            for (int index = 0; index < 3; index++)
            {
                m_CFRangeStruct.EraseFiles[index] = binaryReader.ReadByte();
            }

            ReadDeviceData(binaryReader, ref m_CFRangeStruct.EraseTriggerDevice);

            for (int index = 0; index < 8; index++)
            {
                m_CFRangeStruct.CFAceessFolderArr[index] = binaryReader.ReadByte();
            }

            m_CFRangeStruct.USBSettings = binaryReader.ReadByte();
            m_CFRangeStruct.Dummy1 = binaryReader.ReadByte();

            m_CFRangeStruct.PopupScreenNo = binaryReader.ReadInt16();
            m_CFRangeStruct.CordinateX = binaryReader.ReadInt16();
            m_CFRangeStruct.CordinateY = binaryReader.ReadInt16();
        }

        /// <summary>
        /// Replaces the three byte arrays with freshly read ones, so after a read their lengths
        /// come from PROJECT_NAME_LENGTH, CommentsLength and UserLength, not from the structure's
        /// constructor.
        /// </summary>
        protected virtual void ReadFileDetailsRange(BinaryReaderEx binaryReader)
        {
            m_FileDetailRangeStruct.ProjectNameArr = binaryReader.ReadBytes(PROJECT_NAME_LENGTH);
            m_FileDetailRangeStruct.CommentsArr = binaryReader.ReadBytes((int)Enums.NumericConstants.CommentsLength);
            m_FileDetailRangeStruct.UserArr = binaryReader.ReadBytes((int)Enums.NumericConstants.UserLength);
            m_FileDetailRangeStruct.Modified = binaryReader.ReadInt32();
        }

        protected virtual void ReadMultiLanguageRange(BinaryReaderEx binaryReader)
        {
            m_MultiLangStruct.SwitchLanguage = binaryReader.ReadByte();
            m_MultiLangStruct.NoOfLang = binaryReader.ReadByte();
            m_MultiLangStruct.InitialLang = binaryReader.ReadByte();
            m_MultiLangStruct.Dummy = binaryReader.ReadChar();
            ReadDeviceData(binaryReader, ref m_MultiLangStruct.DeviceStruct);
        }

        /// <summary>
        /// The number of slots read is the stored ScriptNo, capped at the 16 allocated slots. For
        /// example, ScriptNo 20 reads 16 slots, ScriptNo 3 reads 3 and leaves slots 3 to 15 as they
        /// were, and a zero or negative count reads none.
        /// </summary>
        protected virtual void ReadProjectScriptRange(BinaryReaderEx binaryReader)
        {
            m_ProjectScriptRangeStruct.ScriptNo = binaryReader.ReadShort();
            m_ProjectScriptRangeStruct.dummy = binaryReader.ReadShort();

            int scriptCount = Math.Min((int)m_ProjectScriptRangeStruct.ScriptNo, arrProjectScriptRangeStruct2.Length);
            for (int index = 0; index < scriptCount; index++)
            {
                arrProjectScriptRangeStruct2[index].scriptID = binaryReader.ReadShort();
                arrProjectScriptRangeStruct2[index].scriptFlag = binaryReader.ReadShort();

                // The position is saved because the slot may hold either a device or a timer value
                // pair. A device with Address 0 is taken to be values, so the reader rewinds and
                // rereads the same bytes as two ints.
                long currPos = binaryReader.BaseStream.Position;

                ReadDeviceData(binaryReader, ref arrProjectScriptRangeStruct2[index].triggerData.TriggerDeviceOrValue.DeviceStruct);

                if (arrProjectScriptRangeStruct2[index].triggerData.TriggerDeviceOrValue.DeviceStruct.Address == 0)
                {
                    binaryReader.BaseStream.Position = currPos;
                    arrProjectScriptRangeStruct2[index].triggerData.TriggerDeviceOrValue.ValueArray[0] = binaryReader.ReadInt32();
                    arrProjectScriptRangeStruct2[index].triggerData.TriggerDeviceOrValue.ValueArray[1] = binaryReader.ReadInt32();
                }

                arrProjectScriptRangeStruct2[index].triggerData.TriggerType = binaryReader.ReadByte();
                arrProjectScriptRangeStruct2[index].triggerData.ByOption = binaryReader.ReadByte();           
                arrProjectScriptRangeStruct2[index].triggerData.DataType = binaryReader.ReadInt16();
            }
        }

        /// <summary>
        /// Password data is read in two virtual steps, first the header with the project-open
        /// password and then the users and groups, so a subclass can replace either half.
        /// </summary>
        protected virtual void ReadPasswordsRange(BinaryReaderEx binaryReader)
        {
            ReadPasswordRange1(binaryReader);
            ReadPasswordRange2(binaryReader);
        }

        /// <summary>
        /// ArrayProjectOpenPassword is filled in place, so it must already hold at least
        /// UserNameOrPassword bytes.
        /// </summary>
        protected virtual void ReadPasswordRange1(BinaryReaderEx binaryReader)
        {
            passWordStruct.PasswordRangeSize = binaryReader.ReadUInt32();
            passWordStruct.Option = binaryReader.ReadByte();
            passWordStruct.Option2 = binaryReader.ReadByte();
            passWordStruct.DefaultPasswordInputScreen = binaryReader.ReadShort();
            for (int index = 0; index < (int)Enums.NumericConstants.UserNameOrPassword; index++)
            {
                passWordStruct.ArrayProjectOpenPassword[index] = binaryReader.ReadByte();
            }
        }

        /// <summary>
        /// Reads the user counters and the five devices, then every user slot in the table
        /// regardless of NumberOfUsers, since SaveData writes all slots including zero-filled empty
        /// ones. Last come the group records from the None slot through SecurityGroup15.
        /// </summary>
        protected virtual void ReadPasswordRange2(BinaryReaderEx binaryReader)
        {
            passWordStruct.NumberOfUsers = binaryReader.ReadByte();
            passWordStruct.DefaultUser = binaryReader.ReadByte();
            passWordStruct.TimeOut = binaryReader.ReadByte();
            passWordStruct.Dummy2 = binaryReader.ReadByte();
            ReadDeviceData(binaryReader, ref passWordStruct.StoreUserNameTopDevice);
            ReadDeviceData(binaryReader, ref passWordStruct.StoreSecuritySettingsTopDevice);
            ReadDeviceData(binaryReader, ref passWordStruct.ChangeDevice);
            ReadDeviceData(binaryReader, ref passWordStruct.StatusDevice);
            ReadDeviceData(binaryReader, ref passWordStruct.ReportDevice);

            for (int i = 0; i < UserInfoStruct.Length; i++)
            {
                userInfoStruct[i].arrUserName = new byte[(int)Enums.NumericConstants.UserNameOrPassword];
                for (int index = 0; index < (int)Enums.NumericConstants.UserNameOrPassword; index++)
                {
                    userInfoStruct[i].arrUserName[index] = binaryReader.ReadByte();
                }
                userInfoStruct[i].Terminator = binaryReader.ReadByte();
                userInfoStruct[i].UserNo = binaryReader.ReadByte();
                userInfoStruct[i].Group = binaryReader.ReadInt16();
                userInfoStruct[i].arrPswd = new byte[(int)Enums.NumericConstants.UserNameOrPassword];
                for (int index = 0; index < (int)Enums.NumericConstants.UserNameOrPassword; index++) // strcutre given in the .t2f file should be read
                {
                    userInfoStruct[i].arrPswd[index] = binaryReader.ReadByte();
                }
            }

            for (int index = (int)(Enums.PasswordSecurityGroupIndex.NoneSecurityGroupIndex); index <= (int)(Enums.PasswordSecurityGroupIndex.SecurityGroup15); index++)
            {
                groupInfoStruct.Group[index].GroupName = binaryReader.ReadBytes((int)Enums.NumericConstants.SecurityGroupNameSize);
                groupInfoStruct.Group[index].GroupAuthority = binaryReader.ReadInt32();
            }
        }

        /// <summary>
        /// The leading size field and the two dummy fields after the slot byte are read and
        /// discarded, so the stored size is never checked against the data.
        /// </summary>
        protected virtual void ReadExpansionUnitIndexTableRange(BinaryReaderEx binaryReader)
        {
            binaryReader.ReadUInt32();
            m_nExpansionModuleSlot = binaryReader.ReadByte();
            binaryReader.ReadByte(); //dummy1
            binaryReader.ReadInt16(); //dummy2
            m_ExpansionUnitIndexRange.OptionSettings = binaryReader.ReadByte();
            m_ExpansionUnitIndexRange.Dummy2 = binaryReader.ReadBytes(3);
            m_ExpansionUnitIndexRange.ScriptID = binaryReader.ReadInt16();
            m_ExpansionUnitIndexRange.CyclicTime = binaryReader.ReadInt16();
            m_ExpansionUnitIndexRange.Dummy3 = binaryReader.ReadChars((int)Enums.NumericConstants.ExpansionUnitDummyArraySize);
        }

        /// <summary>
        /// Points ConfigurationDataBase at the project's OI type and model. It first selects the
        /// entry at index ParamTypeIndex.None among the supported OI types and among that type's
        /// models. It then looks up the project's OI type name and the model name for the stored
        /// model byte, de-initializes the data, and selects that type and model.
        /// QueryProtocolString then updates the project settings by reference. The model lookup
        /// reads m_ProjectConfgRangeStruct, so the configuration range must be read first.
        /// </summary>
        public void InitializeProjectDBAndTCE(ProjectSettingCDC projectSettingCDC)
        {
            //Initialize DB data
            List<string> allOITypes = ConfigurationDataBase.Default.ProjectData.QueryAllSupportedOITypes();
            ConfigurationDataBase.Default.SetOIType(allOITypes[(int)Enums.ParamTypeIndex.None]);

            List<string> allModels =  ConfigurationDataBase.Default.OItypeData.QueryAllOITypeModels();
            ConfigurationDataBase.Default.SetCurrentOITypeAndModel(allOITypes[(int)Enums.ParamTypeIndex.None], 
                                                                        allModels[(int)Enums.ParamTypeIndex.None]);
            //set OIType string
            string currentOItype = "";
            ConfigurationDataBase.Default.QueryOITypeStringFromEnum(projectSettingCDC.eOIType, ref currentOItype);
            ConfigurationDataBase.Default.SetOIType(currentOItype);
            //set model
            string PrjModelTemp = ConfigurationDataBase.Default.OItypeData.QueryModelStringFromByte((short)m_ProjectConfgRangeStruct.Model);
            ConfigurationDataBase.Default.DeInitializeData();
            ConfigurationDataBase.Default.SetCurrentOITypeAndModel(currentOItype, PrjModelTemp);

            string projectModelName = projectSettingCDC.ProjectName;
            ConfigurationDataBase.Default.OItypeData.QueryProtocolString(ref projectSettingCDC);
        }

        #region Get Data

        /// <summary>
        /// Copies the parsed structures back into the project settings, the message browser, the
        /// UserManagerCDC singleton and several global flags, so it must run after ReadData. When
        /// GlobalFunctions.IsReuseScreen is set, database initialization, installation type, the
        /// group list rebuild and the Windows-1252 flag are skipped. In that mode, groups 4 to 15
        /// with a name go to AllSecurityGroupArryForReuse instead.
        /// </summary>
        public void GetData(ProjectSettingCDC projectSettingCDC, MessageBrowserCDC messageBrowserCDC)
        {
            // Project Configuration Range Struct

            projectSettingCDC.ProjectDataFileSize = m_ProjectConfgRangeStruct.ProjectDataSize;
            // The OI type is decoded from the stored code with the static GetOIType(byte), whereas
            // SetData encodes it by asking the configuration database.
            projectSettingCDC.eOIType = GetOIType(m_ProjectConfgRangeStruct.OIType);
            projectSettingCDC.OpenProjectVer = GetProductVersion();
            projectSettingCDC.UserDataSize = m_ProjectConfgRangeStruct.UserDataSize;
            projectSettingCDC.Model = (Int16)m_ProjectConfgRangeStruct.Model;
            projectSettingCDC.Protocol1 = m_ProjectConfgRangeStruct.Protocol1;
            projectSettingCDC.Manufacture = m_ProjectConfgRangeStruct.Manufacturer;
            projectSettingCDC.Protocol2 = m_ProjectConfgRangeStruct.Protocol2;
            
            //Initializing Db
            if (!GlobalFunctions.IsReuseScreen)
            {
                // Skipped in reuse mode, so the configuration database keeps the type and model it
                // already has.
                InitializeProjectDBAndTCE(projectSettingCDC);   
            }
            
            //GP4G Software does not have installation type Horizontal
            if (!GlobalFunctions.IsReuseScreen)
            {
                projectSettingCDC.InstallationType = (eInstallationType)m_ProjectConfgRangeStruct.ScreenDirection;
            }
            // System Range Struct

            projectSettingCDC.AutoBackLightOffTime = m_SystemRangeStruct.AutoBackLightOffTime;
            projectSettingCDC.HalveBackLightTime = m_SystemRangeStruct.HalveBackLightTime;
            projectSettingCDC.StartTime = m_SystemRangeStruct.StartTime;
            projectSettingCDC.ScreenNoForm = GetScreenNoForm(m_SystemRangeStruct.ScreenNoForm);
            projectSettingCDC.UseLargeFont = GetCheckState(m_SystemRangeStruct.Use32DotsFont);
            projectSettingCDC.DefaultScreen = m_SystemRangeStruct.DefaultScreen;

            // Decodes the three-state byte written by SetData. Any byte other than 0x01 or 0x40,
            // including 0x00, means touch sound is off.
            switch (m_SystemRangeStruct.TouchSound)
            {
                case 0x01:
                    projectSettingCDC.TouchSound = eCheckState.E_CHECKED;
                    projectSettingCDC.TouchSoundControlByDevice = eCheckState.E_UNCHECKED;
                    break;

                case 0x40:
                    projectSettingCDC.TouchSound = eCheckState.E_CHECKED;
                    projectSettingCDC.TouchSoundControlByDevice = eCheckState.E_CHECKED;
                    break;
                default:
                    projectSettingCDC.TouchSound = eCheckState.E_UNCHECKED;
                    projectSettingCDC.TouchSoundControlByDevice = eCheckState.E_UNCHECKED;
                    break;
            }

            if (projectSettingCDC.TouchSoundControlByDevice == eCheckState.E_CHECKED)
            {
                projectSettingCDC.touchSoundControlDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(
                    m_SystemRangeStruct.TouchSoundControlDevice, Enums.AddressTypes.ALL.ToString());
            }

            // The watch device name is always decoded. An empty name is what marks the
            // fixed-period write as unchecked.
            projectSettingCDC.WatchDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(
                                            m_SystemRangeStruct.WatchDevice, Enums.AddressTypes.ALL.ToString());

            projectSettingCDC.WriteValueFixPeriod = string.IsNullOrEmpty(projectSettingCDC.WatchDevice) ? eCheckState.E_UNCHECKED : eCheckState.E_CHECKED;

            // WatchTime is stored as a 32-bit int but narrowed to ushort here, so only the low 16
            // bits remain; 70000 becomes 4464.
            projectSettingCDC.WriteValueFixPeriodTime = (ushort)m_SystemRangeStruct.WatchTime;

            projectSettingCDC.LightOnWithScreenChanging = GetCheckState(m_SystemRangeStruct.LightONWithScreenChanging);
            projectSettingCDC.BlinkingCycle = GetBlinkingCycle(m_SystemRangeStruct.BlinkingCycle);
            projectSettingCDC.OSCountryCode = m_SystemRangeStruct.OSCountryCode;
            projectSettingCDC.SystemLanguageAndDateFormat = GetSystemLangAndDateFormat(m_SystemRangeStruct.SysLangDateFormat);
            projectSettingCDC.AvoidWrongOperationWithTouchPannel = GetCheckState(m_SystemRangeStruct.AvoidWrongOperationWithTouch);
            projectSettingCDC.EnableTwoPtPush = GetCheckState(m_SystemRangeStruct.Enable2PtPush);
            projectSettingCDC.BatteryWarning = GetCheckState(m_SystemRangeStruct.BatteryMessage);

            projectSettingCDC.DisableDevice = GetCheckState(m_ExtendedRangeStruct1.DisableSwitch);
            projectSettingCDC.EnableMaintenance = GetCheckState(m_ExtendedRangeStruct1.EnableSystemMenu);
            projectSettingCDC.FontInformation = m_ExtendedRangeStruct1.FontInformation;

            // set data if project contains a disableDevice name
            if (projectSettingCDC.DisableDevice == eCheckState.E_CHECKED)
            {
                projectSettingCDC.disableDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(
                    m_ExtendedRangeStruct1.DisableSwitchDevice, Enums.AddressTypes.ALL.ToString());
            }

            // Serial Port Config Range Struc
            if (m_SerialPortConfgRangeStruct.PictureData == 0)
            {
                projectSettingCDC.IsCFOrInternalMemoryPicData = false;
            }
            else
            {
                projectSettingCDC.IsCFOrInternalMemoryPicData = true;
            }

            //Enable Glove Mode
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsEnableGloveModeSupport())
            {
                // The stored byte is cast straight to eCheckState, so a value other than the
                // numbers of E_CHECKED and E_UNCHECKED passes through unchanged.
                projectSettingCDC.EnableGloveMode = (eCheckState)m_SerialPortConfgRangeStruct.EnableGloveMode;
            }
            else
            {
                projectSettingCDC.EnableGloveMode = eCheckState.E_UNCHECKED;
            }

            //Sound type of touch panel
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable())
            {
                projectSettingCDC.SoundType = (SoundType)m_SerialPortConfgRangeStruct.KindofTouchsound;
                projectSettingCDC.SoundID = m_SerialPortConfgRangeStruct.SoundID;
            }
            else
            {
                projectSettingCDC.SoundType = (SoundType)Enums.NumericConstants.None;
                projectSettingCDC.SoundID = (short)Enums.NumericConstants.None;
            }

            //Display of script error
            if (m_SerialPortConfgRangeStruct.ShowScriptError == 0x01)
            {
                projectSettingCDC.EnableScriptErrorCheck = eCheckState.E_CHECKED;
            }
            else
            {
                projectSettingCDC.EnableScriptErrorCheck = eCheckState.E_UNCHECKED;
            }

            projectSettingCDC.UseStartLogoPicture = GetCheckState(m_SerialPortConfgRangeStruct.UseLogoPicture);

            projectSettingCDC.UseSystemArea = GetCheckState(m_SystemAreaOffSetAddressRangeStruct.UseSystemArea);
            projectSettingCDC.UseSystemArea3_4 = GetCheckState(m_SystemAreaOffSetAddressRangeStruct.SetArea3);
            if (projectSettingCDC.UseSystemArea == eCheckState.E_CHECKED)
            {
                projectSettingCDC.systemAreaDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(
                    m_SystemAreaOffSetAddressRangeStruct.DeviceArea1Add, Enums.AddressTypes.ALL.ToString());
            }

            projectSettingCDC.EnableSystemMenu = GetCheckState(m_ExtendedRangeStruct1.EnableSystemMenu);

            // An Endian byte above 2 leaves StorageMethodOfNumericData as it already was in the
            // settings.
            if (m_ExtendedRangeStruct1.Endian == 0x00)
            {
                projectSettingCDC.StorageMethodOfNumericData = eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FROM_UPPER_WORD;
            }
            else if (m_ExtendedRangeStruct1.Endian == 0x01)
            {
                projectSettingCDC.StorageMethodOfNumericData = eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FROM_LOWER_WORD;
            }
            else if (m_ExtendedRangeStruct1.Endian == 0x02)
            {
                projectSettingCDC.StorageMethodOfNumericData = eStorageMethodOfNumericData.E_STORAGE_METHOD_OF_NUMERIC_DATA_FORM_UPPER_WORD_EXCLUDES;

            }
            //Project I deleted - read back
            //ShowTouchSwitchIndicator mode changes to LCD Icon,broken due to enum change
            if (1 == m_ExtendedRangeStruct1.CurrentMode)
            {
                projectSettingCDC.CurrentMode = eCurrentMode.Extended;
            }
            else
            {
                projectSettingCDC.CurrentMode = eCurrentMode.E_BASIC_MODE;
            }

            // CF Settings.

            bool isBitSet = BitOperations.GetBitAtPosition(m_CFRangeStruct.CFOption, 0);
            projectSettingCDC.UseEraseFunction = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            isBitSet = BitOperations.GetBitAtPosition(m_CFRangeStruct.EraseFiles[0], 0);
            projectSettingCDC.EraseAllCaptureFile = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            isBitSet = BitOperations.GetBitAtPosition(m_CFRangeStruct.EraseFiles[0], 1);
            projectSettingCDC.EraseAllAlarmLogFiles = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            isBitSet = BitOperations.GetBitAtPosition(m_CFRangeStruct.EraseFiles[2], 6);
            projectSettingCDC.EraseAllOperationLogFiles = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            int indx = 0;
            // isBitSet starts true and is ANDed with every logging bit: bits 2 to 7 of byte 0, all
            // of byte 1 and bits 0 to 5 of byte 2. A single cleared bit among these 20 reports
            // logging erase as unchecked.
            isBitSet = true;

            for ( indx = 2; indx < 8; indx++)
            {
                isBitSet &= BitOperations.GetBitAtPosition(m_CFRangeStruct.EraseFiles[0], indx);
            }

            for ( indx = 0; indx < 8; indx++)
            {
                isBitSet &= BitOperations.GetBitAtPosition(m_CFRangeStruct.EraseFiles[1], indx);
            }

            for ( indx = 0; indx < 6; indx++)
            {
                isBitSet &= BitOperations.GetBitAtPosition(m_CFRangeStruct.EraseFiles[2], indx);
            }


            projectSettingCDC.EraseAllLoggingFiles = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            projectSettingCDC.EraseTriggerDeviceCFCard =
                    SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(
                    m_CFRangeStruct.EraseTriggerDevice, Enums.AddressTypes.ALL.ToString());

            // Only trailing NUL characters are trimmed, so leading or embedded zeros stay in the
            // folder string.
            projectSettingCDC.CFAccessFolder = (Helper.ConvertByteArrayToString(m_CFRangeStruct.CFAceessFolderArr)).TrimEnd('\0');

            isBitSet = BitOperations.GetBitAtPosition(m_CFRangeStruct.USBSettings, 0);
            projectSettingCDC.AutoRun = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            isBitSet = BitOperations.GetBitAtPosition(m_CFRangeStruct.USBSettings, 1);
            projectSettingCDC.ShowPopUp = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            projectSettingCDC.PopupScreenNo = m_CFRangeStruct.PopupScreenNo;
            projectSettingCDC.CordinateX = m_CFRangeStruct.CordinateX;
            projectSettingCDC.CordinateY = m_CFRangeStruct.CordinateY;

            // File Details Structure

            projectSettingCDC.CountryCode = 0x00;

            projectSettingCDC.Modified = (uint)m_FileDetailRangeStruct.Modified;

            // File Details Structure
            if (!SerializationManager.Default.IsCalledFromUpload)
            {
                // During an upload the name from the file is not applied, and the settings keep
                // the name they already had.
                projectSettingCDC.ProjectName = Helper.ConvertByteArrayToString(
                    m_FileDetailRangeStruct.ProjectNameArr).Trim((char)Enums.NumericConstants.None);
            }

            projectSettingCDC.Comments = Helper.ConvertByteArrayToString(
                    m_FileDetailRangeStruct.CommentsArr).Trim((char)Enums.NumericConstants.None);

            projectSettingCDC.User = Helper.ConvertByteArrayToString(
                    m_FileDetailRangeStruct.UserArr).Trim((char)Enums.NumericConstants.None);

            // Only a flag of exactly 1 counts as checked. GlobalScriptNumber counts from 1, so
            // slot 0 is global script 1.
            for (int index = 0; index < 16; index++)
            {
                projectSettingCDC.MultipleProjectScriptCDC[index].CheckUseProjectScript = 
                             (arrProjectScriptRangeStruct2[index].scriptFlag == 1) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
               
                projectSettingCDC.MultipleProjectScriptCDC[index].ScriptID = (ulong)arrProjectScriptRangeStruct2[index].scriptID;
                projectSettingCDC.MultipleProjectScriptCDC[index].GlobalScriptNumber = index + 1;
            }

            // Trigger data is decoded after the script IDs, then the message-group info, and then
            // the password settings.
            GetTriggerData(projectSettingCDC);

            GetMsgGroupInfo(messageBrowserCDC);

            // Password struct

            UserManagerCDC.Instance.ChangeUserByDevice = BitOperations.GetBitAtPosition(passWordStruct.Option, 1);
            UserManagerCDC.Instance.BackToDefaultUser = BitOperations.GetBitAtPosition(passWordStruct.Option, 2);
            UserManagerCDC.Instance.StatusOfPasswordEntry = BitOperations.GetBitAtPosition(passWordStruct.Option, 3);
            UserManagerCDC.Instance.ChangeScreen = BitOperations.GetBitAtPosition(passWordStruct.Option, 4);
            UserManagerCDC.Instance.UseSecurityFunctions = BitOperations.GetBitAtPosition(passWordStruct.Option, 5);
            // TimeOut is read back unconditionally, even when BackToDefaultUser is off, whereas
            // SetData only writes it when that flag is set.
            UserManagerCDC.Instance.TimeOut = (Int16)passWordStruct.TimeOut;

            if (!GlobalFunctions.IsReuseScreen)
            {
                // Outside reuse mode, the global group list is emptied and rebuilt from the file;
                // in reuse mode it is left untouched.
                UserManagerCDC.Instance.AllSecurityGroupsArry.Clear();
            }
            
            GroupPasswordCDC grpObj = new GroupPasswordCDC();
            // SG-0 is removed.
            for (int groupIndex = (int)(Enums.PasswordSecurityGroupIndex.SecurityGroup1); groupIndex <= (int)(Enums.PasswordSecurityGroupIndex.SecurityGroup3); groupIndex++)       
            {
                // Groups 1 to 3 are added to the global list even when their stored name is empty,
                // while groups 4 to 15 below are added only when they have a name. In reuse mode,
                // groups 1 to 3 are not added to either list.
                grpObj = new GroupPasswordCDC();
                grpObj.GroupID = groupIndex;
                grpObj.GroupName = Helper.ConvertByteArrayToString(groupInfoStruct.Group[groupIndex].GroupName).Replace("\0", string.Empty);
                grpObj.GroupAuthority = groupInfoStruct.Group[groupIndex].GroupAuthority;

                if (!GlobalFunctions.IsReuseScreen)
                {
                    UserManagerCDC.Instance.AllSecurityGroupsArry.Add(grpObj);
                }
            }

            // From SG-4 to SG-15 are read-in as SG-4, SG-5, ..., SG-15.
            for (int groupIndex = (int)(Enums.PasswordSecurityGroupIndex.SecurityGroup4); groupIndex <= (int)(Enums.PasswordSecurityGroupIndex.SecurityGroup15); groupIndex++)
            {
                grpObj = new GroupPasswordCDC();
                grpObj.GroupID = groupIndex;
                grpObj.GroupName = Helper.ConvertByteArrayToString(groupInfoStruct.Group[groupIndex].GroupName).Replace("\0", string.Empty);
                grpObj.GroupAuthority = groupInfoStruct.Group[groupIndex].GroupAuthority;

                if (!GlobalFunctions.IsReuseScreen)
                {
                    // In reuse mode these groups go to AllSecurityGroupArryForReuse, leaving
                    // AllSecurityGroupsArry as it was.
                    AddtoSecurityGroup(grpObj);
                }
                else
                {
                    AddToSecurityGroupForReuse(grpObj);
                }
            }

            // The change and status devices are decoded only when their feature bit is set, while
            // the report and security-settings devices are always decoded.
            if (UserManagerCDC.Instance.ChangeUserByDevice)
            {
                UserManagerCDC.Instance.ChangeUserDevice =
                    SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(
                    passWordStruct.ChangeDevice, Enums.AddressTypes.ALL.ToString());
            }

            if (UserManagerCDC.Instance.StatusOfPasswordEntry)
            {
                UserManagerCDC.Instance.StatusDevice =
                    SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(
                    passWordStruct.StatusDevice, Enums.AddressTypes.ALL.ToString());
            }
            UserManagerCDC.Instance.TxtReportWhenNotAuthorized =
                SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(
                passWordStruct.ReportDevice, Enums.AddressTypes.ALL.ToString());
            UserManagerCDC.Instance.DefaultUserID = (Int16)passWordStruct.DefaultUser;
            UserManagerCDC.Instance.UsePasswordToOpenProject = BitOperations.GetBitAtPosition(passWordStruct.Option2, 0) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            UserManagerCDC.Instance.OperatePartObject = BitOperations.GetBitAtPosition(passWordStruct.Option2, 1);
            UserManagerCDC.Instance.ChangeScreenAutoAfterPWD = BitOperations.GetBitAtPosition(passWordStruct.Option2, 2);
            UserManagerCDC.Instance.ChkReportWhenNotAuthorized = BitOperations.GetBitAtPosition(passWordStruct.Option2, 3);
            UserManagerCDC.Instance.IsStoreUserNameByDevice = BitOperations.GetBitAtPosition(passWordStruct.Option2, 4);
            UserManagerCDC.Instance.IsCustomizePasswordInputScreens = BitOperations.GetBitAtPosition(passWordStruct.Option2, 5);
            UserManagerCDC.Instance.DefaultCustomizePasswordInputScreenNo = passWordStruct.DefaultPasswordInputScreen;
           
            if (UserManagerCDC.Instance.IsStoreUserNameByDevice)
            {
                // Store user name by device
                UserManagerCDC.Instance.StoreUserNameTopDevice =
                    SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(
                    passWordStruct.StoreUserNameTopDevice, Enums.AddressTypes.ALL.ToString());
            }
            // Store Project security settings by device
            UserManagerCDC.Instance.StoreSecuritySettingsTopDevice =
                    SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(
                    passWordStruct.StoreSecuritySettingsTopDevice, Enums.AddressTypes.ALL.ToString());

            // The project-open password is decoded with Encoding.Default, whereas the user names
            // and passwords below go through Helper.ConvertByteArrayToString.
            UserManagerCDC.Instance.ProjectOpenUserPassword =
                System.Text.Encoding.Default.GetString(passWordStruct.ArrayProjectOpenPassword).Trim((char)Enums.NumericConstants.None);
            UserPasswordCDC user = null;
            // The user list is always cleared, in reuse mode or not, and is rebuilt from the slots
            // whose UserNo is non-zero.
            UserManagerCDC.Instance.UserPasswordCDCArry.Clear();
            List<GroupPasswordCDC> groups = null;
            if (!GlobalFunctions.IsReuseScreen)
            {
                groups = UserManagerCDC.Instance.AllSecurityGroupsArry;
            }
            else
            {
                groups = UserManagerCDC.Instance.AllSecurityGroupArryForReuse;
            }

            // We read the user infor from project file and push it to UI.
            for (int UserIndex = (int)(Enums.PasswordUsers.AdminUser); UserIndex < (int)(Enums.PasswordUsers.RandomUser3); UserIndex++)
            {
                // The loop runs from AdminUser up to but not including RandomUser3, the same range
                // that SetData fills.
                if (UserInfoStruct[UserIndex].UserNo != 0)
                {
                    user = new UserPasswordCDC();
                    user.UserName = Helper.ConvertByteArrayToString(UserInfoStruct[UserIndex].arrUserName);
                    user.UserName = user.UserName.Replace("\0", string.Empty);
                    user.UserID = (short)UserInfoStruct[UserIndex].UserNo;
                    user.GroupMembershipInfo = UserInfoStruct[UserIndex].Group;
                    user.UserPassword = Helper.ConvertByteArrayToString(UserInfoStruct[UserIndex].arrPswd);
                    user.UserPassword = user.UserPassword.Replace("\0", string.Empty);
                
                    // Each set bit n in the 16-bit group mask adds every group whose GroupID is n
                    // from the active list, so a mask of 0x0006 adds groups 1 and 2. A bit whose
                    // group was not loaded, such as an unnamed group above 3, adds nothing.
                    for(int bitIndex = 0; bitIndex < 16; bitIndex++)
                    {
                        if (BitOperations.GetBitAtPosition(UserInfoStruct[UserIndex].Group, bitIndex))
                        {
                            var groupPasswordCDCs = groups.Where(p => p.GroupID == bitIndex);
                            foreach (GroupPasswordCDC gptmp in groupPasswordCDCs)
                            {
                                user.GroupPassword.Add(gptmp);
                            }
                        }
                    }
                
                    UserManagerCDC.Instance.UserPasswordCDCArry.Add(user); //push the user to main list
                }
            }
            //----------------Exp unit table -----------------------

            projectSettingCDC.ExpansionModuleNo = m_nExpansionModuleSlot;
            projectSettingCDC.ScriptID = m_ExpansionUnitIndexRange.ScriptID;
            projectSettingCDC.ExecutionPeriod = m_ExpansionUnitIndexRange.CyclicTime;
            projectSettingCDC.OptionSettings = m_ExpansionUnitIndexRange.OptionSettings;

            // Only bit 0 of Miscellany is read for UseDeviceCache; bit 1 is written with the same
            // value but not read here.
            isBitSet = BitOperations.GetBitAtPosition(m_ExtendedRangeStruct1.Miscellany, 0);
            projectSettingCDC.UseDeviceCache = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            isBitSet = BitOperations.GetBitAtPosition(m_ExtendedRangeStruct1.Miscellany, 2);
            projectSettingCDC.StartPartWithSynchromous = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            isBitSet = BitOperations.GetBitAtPosition(m_ExtendedRangeStruct1.Miscellany, 3);
            //Clear Kpd in SysarValue is 0 - read back
            //  - Instead of KPD control system area into ID number control system area default value, read the same value from project file.
            projectSettingCDC.ClearKpdBitInSysAreaAutomatically = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            isBitSet = BitOperations.GetBitAtPosition(m_ExtendedRangeStruct1.Miscellany, 5);
            if (!isBitSet)
            {
                projectSettingCDC.StorageMethodOfStringData = eStorageMethodOfStringData.E_STORAGE_METHOD_OF_STRING_DATA_FROM_UPPER_BYTE;
            }
            else
            {
                projectSettingCDC.StorageMethodOfStringData = eStorageMethodOfStringData.E_STORAGE_METHOD_OF_STRING_DATA_FROM_LOWER_BYTE;
            }

            isBitSet = BitOperations.GetBitAtPosition(m_ExtendedRangeStruct1.OldVersionCompatible, 0);
            projectSettingCDC.StartZeroEntryMode = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            isBitSet = BitOperations.GetBitAtPosition(m_ExtendedRangeStruct1.OldVersionCompatible, 1);
            projectSettingCDC.Calculate16bit = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            isBitSet = BitOperations.GetBitAtPosition(m_ExtendedRangeStruct1.OldVersionCompatible, 2);
            projectSettingCDC.HandleLogicalOperations = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            // The value is also recorded as the state at last save, and the script handler treats
            // logical operations as bit operations when it is checked.
            projectSettingCDC.HandleLogicalOperationsAtLastSave = projectSettingCDC.HandleLogicalOperations;
            ScriptHandler.Instance.IsLogicalAsBit = (projectSettingCDC.HandleLogicalOperations == eCheckState.E_CHECKED);
            
            isBitSet = BitOperations.GetBitAtPosition(m_ExtendedRangeStruct1.OldVersionCompatible, 3);
            projectSettingCDC.UseTheSameOILinkCommunication = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            isBitSet = BitOperations.GetBitAtPosition(m_ExtendedRangeStruct1.OldVersionCompatible, 4);
            projectSettingCDC.AlignTheTextArea = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            isBitSet = BitOperations.GetBitAtPosition(m_ExtendedRangeStruct1.OldVersionCompatible, 5);
            projectSettingCDC.WriteNULLAsEndWhenDigitsMax = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            isBitSet = BitOperations.GetBitAtPosition(m_ExtendedRangeStruct1.OldVersionCompatible, 6);
            projectSettingCDC.ExpandDisplayAreaForPartsOnTop = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            isBitSet = BitOperations.GetBitAtPosition(m_ExtendedRangeStruct1.OldVersionCompatible, 7);
            projectSettingCDC.ShowProcessingError = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            isBitSet = BitOperations.GetBitAtPosition(m_ExtendedRangeStruct1.OldVersionCompatible, 8);
            projectSettingCDC.UseWindows1252ForANSI = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            if (!GlobalFunctions.IsReuseScreen)
            {
                // The global Windows-1252 flag is only changed outside reuse mode.
                GlobalFunctions.IsUseWindows1252InsteadOfANSI = (projectSettingCDC.UseWindows1252ForANSI == eCheckState.E_CHECKED);
            }
            
            isBitSet = BitOperations.GetBitAtPosition(m_ExtendedRangeStruct1.OldVersionCompatible, 9);
            projectSettingCDC.KeepWinFontLeft = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            isBitSet = BitOperations.GetBitAtPosition(m_ExtendedRangeStruct1.OldVersionCompatible, 10);
            projectSettingCDC.InsertBlankForCSV = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            isBitSet = BitOperations.GetBitAtPosition(m_ExtendedRangeStruct1.OldVersionCompatible, 11);
            projectSettingCDC.UseWindows1258ForVietnamese = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            isBitSet = BitOperations.GetBitAtPosition(m_ExtendedRangeStruct1.OldVersionCompatible, 12);
            projectSettingCDC.TranFilesToSubfoDirAftCreSubfoDir = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            // The reuse-only Vietnamese flag is reset on every call. Outside reuse mode, a forced
            // minor-version upgrade can turn the setting on before the global flag is derived from
            // it. In reuse mode, only the reuse flag is set.
            GlobalFunctions.IsUseWindows1258InsteadOfVietnameseUTF8WhenReuseScreen = false;
            if (!GlobalFunctions.IsReuseScreen)
            {
                if (CurrentMinorVersionUpgradeHelper.Instance.MinorVersionUpgradeHelper.IsForcedToUseWindows1258ForVietnamese())
                {
                    projectSettingCDC.UseWindows1258ForVietnamese = eCheckState.E_CHECKED;
                }
                GlobalFunctions.IsUseWindows1258InsteadOfVietnameseUTF8 = projectSettingCDC.UseWindows1258ForVietnamese == eCheckState.E_CHECKED;
            }
            else
            {
                GlobalFunctions.IsUseWindows1258InsteadOfVietnameseUTF8WhenReuseScreen = projectSettingCDC.UseWindows1258ForVietnamese == eCheckState.E_CHECKED;
            }

            isBitSet = BitOperations.GetBitAtPosition(m_ExtendedRangeStruct1.HG1BCompatible, 6);
            projectSettingCDC.KeepTimerStatus = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            isBitSet = BitOperations.GetBitAtPosition(m_ExtendedRangeStruct1.HG1BCompatible, 5);
            projectSettingCDC.CompatibleWithHG1B = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            isBitSet = BitOperations.GetBitAtPosition(m_ExtendedRangeStruct1.HG1BCompatible, 4);
            projectSettingCDC.DivideFloatingData = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            isBitSet = BitOperations.GetBitAtPosition(m_ExtendedRangeStruct1.HG1BCompatible, 2);
            projectSettingCDC.AlwaysUpdate = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            isBitSet = BitOperations.GetBitAtPosition(m_ExtendedRangeStruct1.HG1BCompatible, 1);
            projectSettingCDC.ConvertNullCode = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            isBitSet = BitOperations.GetBitAtPosition(m_ExtendedRangeStruct1.HG1BCompatible, 0);
            projectSettingCDC.IgnoreLFCode = isBitSet ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
        }

        /// <summary>
        /// A group whose name is empty after its NUL characters were removed is skipped, so unnamed
        /// slots among groups 4 to 15 never reach the reuse list.
        /// </summary>
        private static void AddToSecurityGroupForReuse(GroupPasswordCDC grpObj)
        {
            if (!string.IsNullOrEmpty(grpObj.GroupName))
            {
                UserManagerCDC.Instance.AllSecurityGroupArryForReuse.Add(grpObj);
            }
        }

        /// <summary>
        /// The same empty-name rule applies for the main group list used outside reuse mode.
        /// </summary>
        private static void AddtoSecurityGroup(GroupPasswordCDC grpObj)
        {
            if (!string.IsNullOrEmpty(grpObj.GroupName))
            {
                UserManagerCDC.Instance.AllSecurityGroupsArry.Add(grpObj);
            }
        }

        /// <summary>
        /// Static decoder for the stored OI type code, used by GetData, InitializeConfigurationData
        /// and GetProjectOITypeAndVersion. SetData encodes the other way through the database's PD
        /// code, so a type round-trips only when the two tables agree. The E_HG3G initial value is
        /// always replaced by the switch.
        /// </summary>
        public static eOIType GetOIType(byte oIType)
        {
            // An OI type code not listed below falls to the default case and maps to
            // E_FT1A.
            eOIType eType = eOIType.E_HG3G;

            switch (oIType)
            {
                case 0x40:
                    eType = eOIType.E_FT1A;
                    break;
                case 0x38:
                    eType = eOIType.E_HG2G_5T;
                    break;
                case 0x24:
                    eType = eOIType.E_HG2G;
                    break;
                case 0x28:
                    eType = eOIType.E_HG2GET;
                    break;
                case 0x34:
                    eType = eOIType.E_HG3G;
                    break;
                case 0x36:
                    eType = eOIType.E_HG3GM;
                    break;
                case 0x30:
                    eType = eOIType.E_HG2G_5F;
                    break;
                case 0x39:
                    eType = eOIType.E_HG1G;
                    break;
                case 0x3c:
                    eType = eOIType.E_HG5G4G3GV;
                    break;
                case 0x3d:
                    eType = eOIType.E_HG2GV;
                    break;
                case 0x3a:
                    eType = eOIType.E_HG1P;
                    break;
                case 0x80:
                    eType = eOIType.E_HG2J_7U;
                    break;
                case 0x3e:
                    eType = eOIType.E_HG1G_RZ;
                    break;
                case 0x3f:
                    eType = eOIType.E_HG1P_RZ;
                    break;
                case 0x90:
                    eType = eOIType.E_FT2J_7U;
                    break;
                case 0x81:
                    eType = eOIType.E_HG1J_4F;
                    break;
                case 0x91:
                    eType = eOIType.E_FT1J_4F;
                    break;
                default:
                    eType = eOIType.E_FT1A;
                    break;
            }

            return eType;
        }

        /// <summary>
        /// Both device helpers delegate to the serialization manager, so every device structure in
        /// the file uses one encoding. ReadDeviceData replaces the whole structure passed by
        /// reference.
        /// </summary>
        private void WriteDeviceData(BinaryWriterEx a_binaryWriter, DEVICE_STRUCT a_deviceStruct)
        {
            SerializationManager.Default.WriteDeviceData(a_binaryWriter, a_deviceStruct);
            return;
        }
        private void ReadDeviceData(BinaryReaderEx a_binaryReader, ref DEVICE_STRUCT a_deviceStruct)
        {
            a_deviceStruct = SerializationManager.Default.ReadDeviceData(a_binaryReader);

            return;
        }


        /// <summary>
        /// To get the total project data file size.
        /// </summary>
        /// <returns></returns>
        public short CalculateProjectDataFileSize()
        {
            // Adds up the marshalled sizes of all ranges, the 16 script slots, the password
            // header, the group table, and the expansion range with its 8 header bytes, then adds
            // one user record for each of NumberOfUsers. Every term is cast to short, so the total
            // must stay below 32768 to fit the 16-bit ProjectDataSize. NumberOfUsers must not
            // exceed the allocated user slots.
            short projectDataFileSize;

            int expansionUnitIndexTableRangeStruct = Marshal.SizeOf(ExpansionUnitIndexRange) + 8;
            projectDataFileSize = (Int16)((short)Marshal.SizeOf(ProjectConfigureRangeStruct)
                                         + (short)Marshal.SizeOf(SystemRangeStruct)
                                         + (short)Marshal.SizeOf(SerialPortConfgRangeStruct)
                                         + (short)Marshal.SizeOf(SystemAreaOffSetAddressRangeStruct)
                                         + (short)Marshal.SizeOf(ExtendedRangeStruct1)
                                         + (short)Marshal.SizeOf(CFRangeStruct)
                                         + (short)Marshal.SizeOf(FileDetailRangeStruct)
                                         + (short)Marshal.SizeOf(MultiLangStruct)
                                         + (short)Marshal.SizeOf(ProjectScriptRangeStruct)
                                         + (short)GetMultipleGlobalScriptData()
                                         + (short)GetPasswordStructSize()
                                         + (short)Marshal.SizeOf(GroupInfoStruct)
                                         + (short)expansionUnitIndexTableRangeStruct);

            for (int index = 0; index < passWordStruct.NumberOfUsers; index++)
            {
                projectDataFileSize += (short)Marshal.SizeOf(UserInfoStruct[index]);
            }

            return projectDataFileSize;
        }

        /// <summary>
        /// Adds the marshalled size of each password header field separately, matching what
        /// SaveData writes before the user records. The project-open password counts as its element
        /// size times UserNameOrPassword, which needs the array to have at least one element.
        /// </summary>
        private short GetPasswordStructSize()
        {
            short sizeOfPasswordStruct = (short)(Marshal.SizeOf(PasswordStruct.PasswordRangeSize)
                                         + Marshal.SizeOf(PasswordStruct.Option)
                                         + Marshal.SizeOf(PasswordStruct.Option2)
                                         + Marshal.SizeOf(PasswordStruct.DefaultPasswordInputScreen)
                                         + (Marshal.SizeOf(PasswordStruct.ArrayProjectOpenPassword[0]) * (int)Enums.NumericConstants.UserNameOrPassword)
                                         + Marshal.SizeOf(PasswordStruct.NumberOfUsers)
                                         + Marshal.SizeOf(PasswordStruct.DefaultUser)
                                         + Marshal.SizeOf(PasswordStruct.TimeOut)
                                         + Marshal.SizeOf(PasswordStruct.Dummy2)
                                         + Marshal.SizeOf(PasswordStruct.StoreUserNameTopDevice)
                                         + Marshal.SizeOf(PasswordStruct.StoreSecuritySettingsTopDevice)
                                         + Marshal.SizeOf(PasswordStruct.ChangeDevice)
                                         + Marshal.SizeOf(PasswordStruct.StatusDevice)
                                         + Marshal.SizeOf(PasswordStruct.ReportDevice));

            return sizeOfPasswordStruct;
        }

        /// <summary>
        /// Use the multiple global script data size
        /// </summary>
        /// <returns>The size of this structure.</returns>
        private short GetMultipleGlobalScriptData()
        {
            // Measures one script slot from a freshly built PROJECTSCRIPTRANGE_STRUCT2, using the
            // device structure's size for the shared device-or-value part, and multiplies it by
            // the 16 slots.
            PROJECTSCRIPTRANGE_STRUCT2 data = new PROJECTSCRIPTRANGE_STRUCT2(false);

            short size = (short)(Marshal.SizeOf(data.scriptFlag) +
            Marshal.SizeOf(data.scriptID) +
            Marshal.SizeOf(data.triggerData.TriggerDeviceOrValue.DeviceStruct) +
            Marshal.SizeOf(data.triggerData.TriggerType) +
            Marshal.SizeOf(data.triggerData.ByOption) +
            Marshal.SizeOf(data.triggerData.DataType));

            // NV3 is 32 and NV4 is 64. We uniformly use 16.
            return (short)(16 * size);
        }
        /// <summary>
        /// Loads the project data file from the settings' temporary folder. The serialization
        /// manager may first rename the file, the stored name is patched if the project was
        /// renamed, and the file's attributes are reset. The file then goes through
        /// Helper.DecryptT2FFile into memory, is parsed by ReadData and is copied out by GetData.
        /// The memory stream is closed before GetData, which only uses the parsed fields.
        /// </summary>
        public void ReadProjectSO(ProjectSettingCDC projectSettingCDC, MessageBrowserCDC messageBrowserCDC)
        {
            MemoryStream fileStream = null;

            string tempT2FPath = projectSettingCDC.TempFolderPath;
            string FileExtension = ConfigurationDataBase.Default.ProjectData.QueryProjectdataFileExtn();

            SerializationManager.Default.CheckIfNecessaryToRenameFile(projectSettingCDC.ProjectName, tempT2FPath, "." + FileExtension);

            UpdateProjectNameForT2F(projectSettingCDC.ProjectName, SerializationManager.Default.OldProjectName, tempT2FPath);

            // The path is built by plain concatenation, so TempFolderPath must already end with a
            // directory separator.
            string filePath = tempT2FPath + projectSettingCDC.ProjectName + "." + FileExtension;
            if (File.Exists(filePath))
            {
                File.SetAttributes(filePath, FileAttributes.Normal);
            }

            fileStream = Helper.DecryptT2FFile(filePath);

            ReadData(fileStream);
            fileStream.Close();

            GetData(projectSettingCDC, messageBrowserCDC);
        }

        /// <summary>
        /// To update project name for old project files as well and project yet to saved.
        /// </summary>
        /// <param name="currentProjectName"></param>
        /// <param name="oldProjectName"></param>
        /// <param name="tempFolderPath"></param>
        public void UpdateProjectNameForT2F(string currentProjectName, string oldProjectName, string tempFolderPath)
        {
            // Nothing happens unless an old name exists and differs from the current one. The file
            // path already uses the current name, and a separate ProjectSO patches its stored
            // name, so this instance's structures are left untouched.
            if (!string.IsNullOrEmpty(oldProjectName) && !string.Equals(oldProjectName, currentProjectName))
            {
                string t2fPath = GlobalFunctions.AppendDirectorySeparator(tempFolderPath)
                    + currentProjectName + "." + ConfigurationDataBase.Default.ProjectData.QueryProjectdataFileExtn();
                ProjectSO projectSO = new ProjectSO();
                projectSO.UpdateProjectNameForT2F(t2fPath);
            }
        }

        /// <summary>
        /// Reads AT and CT from the PRJ section of Project.dat in the serialization manager's
        /// temporary folder, defaulting each to Zero when missing, and casts both to uint.
        /// </summary>
        public void ReadProjectDATFile(ProjectSettingCDC objProjectSettingCDC)
        {
            string iniFilePath = SerializationManager.Default.TemporaryFolderPath + System.IO.Path.DirectorySeparatorChar + "Project.dat";

            Configuration.AddProfile(iniFilePath);

            // Project.dat
            objProjectSettingCDC.Accessed = (uint)Configuration.Default.Profiles[Path.GetFileName(iniFilePath)].GetValue(
               ProfileType.PRJ.ToString(),
               Enums.DefaultProjectProperties.AT.ToString(), (int)Enums.NumericConstants.Zero);

            objProjectSettingCDC.Created = (uint)Configuration.Default.Profiles[Path.GetFileName(iniFilePath)].GetValue(
                    ProfileType.PRJ.ToString(),
                    Enums.DefaultProjectProperties.CT.ToString(), (int)Enums.NumericConstants.Zero);
        }

        /// <summary>
        /// Byte-to-enum counterpart of GetScreenNoForm(eScreenNoForm); any byte other than 0 or 1
        /// yields (eScreenNoForm)(-1).
        /// </summary>
        public eScreenNoForm GetScreenNoForm(byte a_ScreenNoForm)
        {
            eScreenNoForm Temp = (eScreenNoForm)(-1);

            switch (a_ScreenNoForm)
            {
                case 0x00:
                    Temp = eScreenNoForm.Dec;
                    break;

                case 0x01:
                    Temp = eScreenNoForm.Hex;
                    break;
            }

            return Temp;
        }

        /// <summary>
        /// ORs a single bit into a 32-bit value and leaves the others alone, so bitIndex 15 adds
        /// 0x8000. C# masks uint shift counts to 5 bits, so an index of 32 would set bit 0.
        /// </summary>
        private void SetBit(int bitIndex, ref uint uData)
        {
            uData = (uData | ((uint)1 << bitIndex));
        }

        /// <summary>
        /// Reads only the configuration header of the project file and uses it to point the
        /// configuration database at the file's OI type, model and installation type. The file path
        /// comes from GetIfNecessaryToRenameFile, and attributes are reset before the file is
        /// loaded through Helper.DecryptT2FFile.
        /// </summary>
        public void ReadProjectSOToSetOIType(ProjectSettingCDC projectSettingCDC)
        {
            MemoryStream fileStream = null;

            string tempT2FPath = SerializationManager.Default.TemporaryFolderPath + System.IO.Path.DirectorySeparatorChar;
            string FileExtension = ConfigurationDataBase.Default.ProjectData.QueryProjectdataFileExtn();

            string filePath = SerializationManager.Default.GetIfNecessaryToRenameFile(projectSettingCDC.ProjectName, tempT2FPath, "." + FileExtension);
            if (File.Exists(filePath))
            {
                File.SetAttributes(filePath, FileAttributes.Normal);
            }

            fileStream = Helper.DecryptT2FFile(filePath);

            ReadProjectConfigureRange(fileStream);
            fileStream.Close();
        }

        /// <summary>
        /// Wraps the stream in a reader for the virtual header reader and then applies the header
        /// to the configuration database; the reader is not closed, and the caller closes the
        /// stream.
        /// </summary>
        private void ReadProjectConfigureRange(MemoryStream fileStream)
        {
            BinaryReaderEx binaryReader = new BinaryReaderEx(fileStream);

            ReadProjectConfigureRange(binaryReader);

            InitializeConfigurationData();
        }
        
        /// <summary>
        /// Performs the same database reset as InitializeProjectDBAndTCE, but takes the OI type
        /// from the stored header code through GetOIType(byte) instead of from the settings, and
        /// also sets the installation type from ScreenDirection. The configuration range must be
        /// read first.
        /// </summary>
        protected void InitializeConfigurationData()
        {
            //Initialize DB data
            List<string> allOITypes = ConfigurationDataBase.Default.ProjectData.QueryAllSupportedOITypes();
            ConfigurationDataBase.Default.SetOIType(allOITypes[(int)Enums.ParamTypeIndex.None]);

            List<string> allModels = ConfigurationDataBase.Default.OItypeData.QueryAllOITypeModels();
            ConfigurationDataBase.Default.SetCurrentOITypeAndModel(allOITypes[(int)Enums.ParamTypeIndex.None],
                                                                        allModels[(int)Enums.ParamTypeIndex.None]);
            //set OIType string
            string currentOItype = string.Empty;
            ConfigurationDataBase.Default.QueryOITypeStringFromEnum(GetOIType(m_ProjectConfgRangeStruct.OIType), ref currentOItype);
            ConfigurationDataBase.Default.SetOIType(currentOItype);
            //set model
            string PrjModelTemp = ConfigurationDataBase.Default.OItypeData.QueryModelStringFromByte((short)m_ProjectConfgRangeStruct.Model);
            ConfigurationDataBase.Default.DeInitializeData();       
            ConfigurationDataBase.Default.SetCurrentOITypeAndModel(currentOItype, PrjModelTemp);
            ConfigurationDataBase.Default.InstallationType = (eInstallationType)m_ProjectConfgRangeStruct.ScreenDirection;
        }

        /// <summary>
        /// Retrieve snapshot data of OIT and version from project file.
        /// </summary>
        /// <param name="tempFolderPath"></param>
        /// <param name="projectName"></param>
        /// <param name="oiType">Receives the OI type.</param>
        /// <param name="version">Receives the version.</param>
        /// <param name="isForNV2orNV3">Receives whether the file is for NV2 or NV3.</param>
        /// <returns>A bool value to indicate whether retrieving these date is successful or not</returns>
        public virtual bool GetProjectOITypeAndVersion(string tempFolderPath, string projectName, ref eOIType oiType,
                                                       ref string version, ref bool isForNV2orNV3)
        {
            // Reads the header up to the OI type straight from the file, skipping the data size,
            // the dummy short and the user data size. A fourth VersionNo byte of 3 selects the
            // hexadecimal NV2 format; any other value selects the dotted NV4 format. It returns
            // true whenever it returns normally, and a read failure propagates after the finally
            // block closes the reader. The version bytes it reads overwrite this instance's
            // configuration range.
            bool err = false;
            string FileExtension = ConfigurationDataBase.Default.ProjectData.QueryProjectdataFileExtn();
            BinaryReaderEx binaryReader = new BinaryReaderEx(File.Open(tempFolderPath + System.IO.Path.DirectorySeparatorChar + projectName + "." + FileExtension, FileMode.Open, FileAccess.Read));
            try
            {
                binaryReader.ReadInt16();
                binaryReader.ReadInt16();
                m_ProjectConfgRangeStruct.VersionNo.MinorVersionNo1 = binaryReader.ReadByte();
                m_ProjectConfgRangeStruct.VersionNo.MinorVersionNo2 = binaryReader.ReadByte();
                m_ProjectConfgRangeStruct.VersionNo.MajorVersionNo = binaryReader.ReadByte();
                byte versionNo3 = binaryReader.ReadByte();
                binaryReader.ReadUInt32();
                m_ProjectConfgRangeStruct.VersionForNV4.Prototype = binaryReader.ReadByte();
                m_ProjectConfgRangeStruct.VersionForNV4.Bugfix = binaryReader.ReadByte();
                m_ProjectConfgRangeStruct.VersionForNV4.Minor = binaryReader.ReadByte();
                m_ProjectConfgRangeStruct.VersionForNV4.Major = binaryReader.ReadByte();
                m_ProjectConfgRangeStruct.OIType = binaryReader.ReadByte();

                oiType = GetOIType(m_ProjectConfgRangeStruct.OIType);

                isForNV2orNV3 = (versionNo3 == 3);
                if (isForNV2orNV3)
                {
                    version = GetProductVersionForNV2();
                }
                else
                {
                    version = GetProductVersion();
                }
                err = true;
            }
            finally
            {
                binaryReader.Close();
            }
            return err;
        }
        #endregion

        #endregion
    }

}
