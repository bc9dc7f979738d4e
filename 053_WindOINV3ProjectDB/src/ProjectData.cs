/*
 * Answers configuration questions for one project by reading two kinds of INI data. Global INI
 * files are read by name through the shared ConfigurationDataBase.Default instance, and the
 * project's own profile is read through Configuration.Default.Profiles indexed by ProfileName. The
 * list of OI types comes from the OITYPES section of NV4.INI, filtered by INVISIBLE_OITYPES. That
 * list drives the ID table and the ID-to-enum lookup, and both of these register per-type profiles
 * with Configuration as they go. File-name queries fall back to built-in letter defaults unless
 * the project profile flags its FILEEXTENTIONS section as present. Only a few members write back:
 * debugger monitor layout into the project profile, and two "do not show" flags into
 * NV4PREFERENCES.INI.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WindOINV3.CDC;
using Microsoft.Win32;
using WindOINV3.ConfigurationManager;
using WindOINV3.Common.MultiOIType;

namespace WindOINV3.ProjectDB
{
    public class ProjectData
    {
        /// <summary>
        /// Holds every OI type from NV4.INI, mapped to its display name, including hidden types. It
        /// stays empty until QueryAllSupportedOITypesNames runs, and each run of that method swaps
        /// in a fresh dictionary.
        /// </summary>
        private Dictionary<string, string> oiTypeDictionary = new Dictionary<string,string>();

        /// <summary>
        /// Contains the path of the project file
        /// </summary>
        private string strProfilePath;

        /// <summary>
        /// Contains the name of the project file
        /// </summary>
        private string strProfileName;

        /// <summary>
        /// Flag kept in memory only. It is set through SetProjectStatus, read by GetProjectStatus,
        /// starts as false, and is never written to any INI file.
        /// </summary>
        private bool m_bIsNewProject = false;
        
        /// <summary>
        /// Database instance passed in by the caller. It is used for the file-extension postfix,
        /// OI-type string and path lookups, and the current OI type. Many other members bypass it
        /// and go to the static ConfigurationDataBase.Default instead.
        /// </summary>
        private ConfigurationDataBase m_ConfigurationDataBase;
        /// <summary>
        /// ProfileName is the key used for every Configuration.Default.Profiles lookup in this
        /// class. Setting it directly does not update ProfilePath, so the two values can diverge.
        /// </summary>
        public string ProfileName { get { return strProfileName; } set { strProfileName = value; } }
        public string ProfilePath { get { return strProfilePath; } set { strProfilePath = value; } }

        /// <summary>
        /// Returns the live dictionary instance, not a copy. A caller that keeps the reference will
        /// not see the replacement made by a later QueryAllSupportedOITypesNames call.
        /// </summary>
        public Dictionary<string, string> OITypeDictionary { get { return oiTypeDictionary; } }
        #region Constructor
        /// <summary>
        /// Stores the database and derives the profile name from the path. Nothing in this class
        /// registers the project profile itself, so methods that index
        /// Configuration.Default.Profiles[ProfileName] depend on that profile having been added
        /// elsewhere first.
        /// </summary>
        public ProjectData(ConfigurationDataBase a_ConfigurationDataBase, string a_strProfilePath)
        {
            m_ConfigurationDataBase = a_ConfigurationDataBase;
            this.strProfilePath = a_strProfilePath;
            strProfileName = Configuration.GetProfileNameFromPath(a_strProfilePath);
        }
        /// <summary>
        /// Re-targets the object at another project path in the same way as the constructor. The
        /// database reference and m_bIsNewProject are left unchanged.
        /// </summary>
        public void Initialize(string a_strProfilePath)
        {
            this.strProfilePath = a_strProfilePath;
            strProfileName = Configuration.GetProfileNameFromPath(a_strProfilePath);
        }
        #endregion

        #region Query Mathods

        /// <summary>
        /// Returns the type keys of enabled entries only, in the same order as the numbered entries
        /// in NV4.INI. Hidden types are dropped.
        /// </summary>
        public List<string> QueryAllSupportedOITypes()
        {
            List<string> oiTypeList = new List<string>();
            List<Tuple<string, string, bool>> oiTypesNamesList = QueryAllOITypesNames();
            foreach (Tuple<string, string, bool> oiTypeName in oiTypesNamesList)
            {
                if (oiTypeName.Item3)
                {
                    oiTypeList.Add(oiTypeName.Item1);
                }
            }
            return oiTypeList;
        }

        /// <summary>
        /// Builds three results in one pass over QueryAllOITypesNames. It returns enabled types
        /// mapped to display names, fills typeIndex with a 1-based position counted among enabled
        /// types only, and rebuilds the oiTypeDictionary field with every type.
        /// </summary>
        public Dictionary<string, string> QueryAllSupportedOITypesNames(out Dictionary<string, int> typeIndex)
        {
            Dictionary<string, string> typeNames = new Dictionary<string, string>();
            typeIndex = new Dictionary<string, int>();
            // The field is reset before the loop. If an exception occurs part-way, the field keeps
            // only the entries added before the failure.
            oiTypeDictionary = new Dictionary<string, string>();
            try
            {
                List<Tuple<string, string, bool>> oiTypesNamesList = QueryAllOITypesNames();
                // Worked example: entries A (enabled), B (hidden), C (enabled) give typeIndex A=1
                // and C=2. B is skipped in the numbering but still goes into oiTypeDictionary.
                int indexTemp = 1;
                foreach (Tuple<string, string, bool> oiTypeName in oiTypesNamesList)
                {
                    if (oiTypeName.Item3)
                    {
                        typeNames.Add(oiTypeName.Item1, oiTypeName.Item2);
                        typeIndex.Add(oiTypeName.Item1, indexTemp++);
                    }
                    // Dictionary.Add throws ArgumentException when a type key repeats. The catch
                    // below then stops the loop, so the returned maps hold only the types seen
                    // before the duplicate.
                    oiTypeDictionary.Add(oiTypeName.Item1, oiTypeName.Item2);
                }
            }
            catch (Exception e)
            {
                // Errors are reported to the user in a message box rather than rethrown. Callers
                // receive whatever partial typeNames were built, and typeIndex is never null.
                MessageBox.Show(e.Message);
            }
            return typeNames;
        }

        /// <summary>
        /// Reads the numbered OITYPES entries from NV4.INI. Each result tuple holds (type key,
        /// display name, enabled). Whenever ITEMS is at least 1, the result has exactly one tuple
        /// per index from 1 to ITEMS, including entries whose value is empty.
        /// </summary>
        public List<Tuple<string, string, bool>> QueryAllOITypesNames()
        {
            List<Tuple<string, string, bool>> oiTypeList = new List<Tuple<string, string, bool>>();

            // Types listed in INVISIBLE_OITYPES carry a boolean value. When the section is
            // missing, the empty dictionary means every type counts as enabled.
            Section sections = ConfigurationDataBase.Default.GetSectionForIniFile("NV4.INI", "INVISIBLE_OITYPES");
            Dictionary<string, string> keyValueItems = new Dictionary<string, string>();
            if (sections != null)
            {
                keyValueItems = sections.KeyValueItem;
            }
            // ITEMS falls back to 1 when absent, so a missing count still reads entry "1". A count
            // of zero or less produces an empty list.
            int maxCount = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "OITYPES", "ITEMS", 1);
            
            for (int index = 1; index <= maxCount; index++)
            {
                bool isEnabled = false;
                string oiType = string.Empty;
                string oiTypeName = string.Empty;
                string oiTypeInfo = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "OITYPES", index.ToString(), string.Empty);
                // An entry such as "HG3G,HG3G Series" splits into key "HG3G" and name "HG3G
                // Series". Any text after a second comma is ignored.
                if (oiTypeInfo.Contains(","))
                {
                    string[] oiTypeInfoList = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "OITYPES", index.ToString(), string.Empty).Split(new char[] { ',' });
                    oiType = oiTypeInfoList[0];
                    oiTypeName = oiTypeInfoList[1];
                }
                else
                {
                    // An entry with no comma uses the same text for key and name. A missing entry
                    // produces a tuple whose key and name are both empty strings.
                    oiType = oiTypeInfo;
                    oiTypeName = oiType;
                }
                string value = string.Empty;
                // The stored value means "invisible", so it is negated: INVISIBLE_OITYPES
                // HG1F=True makes HG1F disabled. Convert.ToBoolean on a string accepts only true
                // or false, in any letter case, and throws FormatException for anything else, such
                // as "1".
                if (keyValueItems.TryGetValue(oiType, out value))
                {
                    isEnabled = !Convert.ToBoolean(value);
                }
                else
                {
                    isEnabled = true;
                }
                oiTypeList.Add(new Tuple<string, string, bool>(oiType, oiTypeName, isEnabled));
            }


            return oiTypeList;
        }

        /// <summary>
        /// Maps each enabled OI type to the byte ID read from the GENERAL section of that type's
        /// own INI file. The type's file path comes from the INI_DESCRIPTOR section of NV4.INI.
        /// Types whose file is missing, or whose ID is not a value from 0 to 255, are left out.
        /// </summary>
        public Dictionary<string, byte> QueryAllSupportedOITypesIDs()
        {
            Dictionary<string, int> typeIndex = new Dictionary<string, int>();
            Dictionary<string, string> supportedOITypes = QueryAllSupportedOITypesNames(out typeIndex);
            Dictionary<string, byte> supportedOITypesIDList = new Dictionary<string, byte>();
            foreach (KeyValuePair<string, string> typeName in supportedOITypes)
            {
                string oiType = string.Empty;
                // Four type names look up fixed descriptor keys instead of keys derived from the
                // name. Every other type uses "<type>_INI_PATH", for example "HG1F_INI_PATH".
                if (typeName.Key == "HG4G/3G(Multimedia)")
                {
                    oiType = Helper.GetConfigurationDataPath() + ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "INI_DESCRIPTOR", "HG3GM_INI_PATH", string.Empty);
                }
                else if (typeName.Key == "HG4G/3G")
                {
                    oiType = Helper.GetConfigurationDataPath() + ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "INI_DESCRIPTOR", "HG3G_INI_PATH", string.Empty);
                }
                else if (typeName.Key == "HG5G/4G/3G-V")
                {
                    oiType = Helper.GetConfigurationDataPath() + ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "INI_DESCRIPTOR", "HG5G4G3G-V_INI_PATH", string.Empty);
                }
                else if (typeName.Key == "HG2G-V")
                {
                    oiType = Helper.GetConfigurationDataPath() + ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "INI_DESCRIPTOR", "HG2G-V_INI_PATH", string.Empty);
                }
                else
                {
                    // The descriptor value is appended to the configuration data path, so it is
                    // expected to be a path relative to that directory.
                    oiType = Helper.GetConfigurationDataPath() + ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "INI_DESCRIPTOR", typeName.Key + "_INI_PATH", string.Empty);
                }               
                // After the prefix is added, the string is empty only when both parts are empty.
                // In practice File.Exists is the test that drops types without a descriptor entry.
                if (!string.IsNullOrEmpty(oiType))
                {
                    if (File.Exists(oiType))
                    {
                        // The type's INI file is registered with Configuration so that
                        // ConfigurationDataBase can read it by profile name. The registration is
                        // left in place after this method returns.
                        Configuration.AddProfile(oiType);
                        string strProfileName = Configuration.GetProfileNameFromPath(oiType);
                        byte OITypeID;
                        // byte.TryParse rejects a missing ID (empty string), negative numbers,
                        // values above 255 and non-numeric text, so those types are silently
                        // omitted from the result.
                        if (byte.TryParse(ConfigurationDataBase.Default.GetValueForIniFile(strProfileName, "GENERAL", "ID", string.Empty), out OITypeID))
                        {
                            supportedOITypesIDList.Add(typeName.Key, OITypeID);
                        }
                    }
                }                
            }
            return supportedOITypesIDList;
        }

        #region Project Data
        /// <summary>
        /// Method to Get the OI Type ID for the current project
        /// </summary>
        /// <returns></returns>
        public int QueryOITypeID()
        {
            // Reads the project's own GENERAL/ID value, falling back to 0 when the key is absent.
            // This is the value that QueryOITypeEnumFromID expects as nID.
            return Configuration.Default.Profiles[ProfileName].GetValue("GENERAL", "ID", 0);
        }

        /// <summary>
        /// Resolves an OI type enum by probing each enabled type's INI file for a matching
        /// GENERAL/ID. The loop follows NV4.INI order and returns the first match. The a_eOIType
        /// argument does not take part in the result.
        /// </summary>
        public eOIType QueryOITypeEnumFromID(int nID, eOIType a_eOIType)
        {
            List<string> oiTypes = QueryAllSupportedOITypes();
            string profilePath = "";
            for (int i = 0; i < oiTypes.Count; i++)
            {
                profilePath = m_ConfigurationDataBase.GetINIFilePathFromOITypeString(oiTypes[i]);
                Configuration.AddProfile(profilePath);
                // A type file without an ID reads as 0, so passing nID = 0 matches the first
                // enabled type that lacks an ID key.
                if ((Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(profilePath)].GetValue("GENERAL", "ID", 0)) == nID)
                {
                    return m_ConfigurationDataBase.QueryOITypeEnumFromString(oiTypes[i]);
                }
                else
                {
                    // The probe profile is removed only when it does not match. On a match, its
                    // profile stays registered for later reads.
                    Configuration.RemoveProfileFromPath(profilePath);
                }
            }
            // Returned when no enabled type has the requested ID, or when no types are enabled at
            // all.
            return eOIType.E_INVALID_HG;
        }

        //To check if FileExtension Section is present in project Profile
        private bool IsFileExtnSectionPresent()
        {
            // The flag must read exactly "Present". string.Compare is case-sensitive here, so
            // "present" counts as absent, and a missing key falls back to "Absent".
            if (0 == string.Compare(Configuration.Default.Profiles[strProfileName].GetValue("GENERAL", "FileExtentions", "Absent"), "Present"))
            {
                return true;
            }
            return false;
        }

        //Get data from FileExtensions 
        private string GetDataFromFileExtensions(string Key, string sDefault)
        {
            if (!IsFileExtnSectionPresent())
            {
                return sDefault;
            }
            // When the section is flagged present, a missing key also yields the default.
            return Configuration.Default.Profiles[ProfileName].GetValue("FILEEXTENTIONS", Key, sDefault);
        }

        /// <summary>
        /// Method to Return Project Data File Extension
        /// </summary>
        /// <returns></returns>
        public string QueryProjectdataFileExtn()
        {
            // Each file-name query below follows the same pattern: start from a letter default,
            // let the database append its postfix to that default, then look up the project
            // override. An override from the INI is returned as written, without the postfix.
            string sDefault = "T";
            m_ConfigurationDataBase.AppendFileExtentionPostFixString(ref sDefault);
            return GetDataFromFileExtensions("ProjectDataFile", sDefault);
        }



        /// <summary>
        /// Method to Return Screen Data File Extension
        /// </summary>
        /// <returns></returns>
        public string QueryScreendataFileExtn()
        {
            string sDefault = "O";

            m_ConfigurationDataBase.AppendFileExtentionPostFixString(ref sDefault);
            return GetDataFromFileExtensions("ScreenDataFile", sDefault);
        }

        /// <summary>
        /// Method to Return Parts Library Data File Extension
        /// </summary>
        /// <returns></returns>
        public string QueryPartsLibdataFileExtn()
        {
            string sDefault = "I";

            m_ConfigurationDataBase.AppendFileExtentionPostFixString(ref sDefault);

            return GetDataFromFileExtensions("PartsLibraryDataFile", sDefault);
        }

        /// <summary>
        /// Method to Return Bitmap Data File Extension
        /// </summary>
        /// <returns></returns>
        public string QueryBitmapdataFileExtn()
        {
            string sDefault = "B";

            m_ConfigurationDataBase.AppendFileExtentionPostFixString(ref sDefault);

            return GetDataFromFileExtensions("BitmapDataFile", sDefault);
        }

        /// <summary>
        /// Method to Return Host IF Driver File Extension
        /// </summary>
        /// <returns></returns>
        public string QueryHostIFDriverdataFileExtn()
        {
            string sDefault = "G";

            m_ConfigurationDataBase.AppendFileExtentionPostFixString(ref sDefault);

            return GetDataFromFileExtensions("HostIFDriverDataFile", sDefault);
        }

        /// <summary>
        /// Method to Return Compress Bitmap Data File Extension
        /// </summary>
        /// <returns></returns>
        public string QueryCompressBitmapdataFileExtn()
        {
            string sDefault = "C";

            m_ConfigurationDataBase.AppendFileExtentionPostFixString(ref sDefault);

            return GetDataFromFileExtensions("CompressBitmapDataFile", sDefault);
        }

        /// <summary>
        /// Method to Return Library Data File Extension
        /// </summary>
        /// <returns></returns>
        public string QueryLibrarydataFileExtn()
        {
            string sDefault = "R";

            m_ConfigurationDataBase.AppendFileExtentionPostFixString(ref sDefault);

            return GetDataFromFileExtensions("HGLibraryFile", sDefault);
        }

        /// <summary>
        /// Method to Return Message Date Library File Extension
        /// </summary>
        /// <returns></returns>
        public string QueryMessageDataLibraryFileExtn()
        {
            string sDefault = "M";

            m_ConfigurationDataBase.AppendFileExtentionPostFixString(ref sDefault);

            return GetDataFromFileExtensions("MessageDataLib", sDefault);
        }

        /// <summary>
        /// Method to Return Device Data File Extension
        /// </summary>
        /// <returns></returns>
        public string QueryDeviceDataFileExtn()
        {
            string sDefault = "D";

            m_ConfigurationDataBase.AppendFileExtentionPostFixString(ref sDefault);

            return GetDataFromFileExtensions("DeviceDataFile", sDefault);
        }

        /// <summary>
        /// Method to Return User Protocol Data File Extension
        /// </summary>
        /// <returns></returns>
        public string QueryUserProtocolDataFileExtn()
        {
            string sDefault = "U";

            m_ConfigurationDataBase.AppendFileExtentionPostFixString(ref sDefault);

            return GetDataFromFileExtensions("UserProtocolDataFile", sDefault);
        }

        /// <summary>
        /// Method to Return AlarmLogSettings Data File Extension
        /// </summary>
        /// <returns></returns>
        public string QueryAlarmLogSettingsDataFileExtn()
        {
            string sDefault = "A";

            m_ConfigurationDataBase.AppendFileExtentionPostFixString(ref sDefault);

            return GetDataFromFileExtensions("AlarmLogSettingsDataFile", sDefault);
        }

        /// <summary>
        /// Method to Return CommunicationInterface Data File Extension
        /// </summary>
        /// <returns></returns>
        public string QueryCommunicationInterfaceDataFileExtn()
        {
            string sDefault = "P";

            m_ConfigurationDataBase.AppendFileExtentionPostFixString(ref sDefault);

            return GetDataFromFileExtensions("CommunicationInterfaceDataFile", sDefault);
        }

        /// <summary>
        /// Method to Return LogSettings Data File Extension
        /// </summary>
        /// <returns></returns>
        public string QueryLogSettingsDataFileExtn()
        {
            string sDefault = "L";

            m_ConfigurationDataBase.AppendFileExtentionPostFixString(ref sDefault);

            return GetDataFromFileExtensions("LogSettingDataFile", sDefault);
        }

        #region CR22255 - Device list support for Ethernet/IP enable device
        /// <summary>
        /// Method to Return AB Tag File Extension   ///newly added for ALLENBRADYDRV
        /// </summary>
        /// <returns></returns>
        public string QueryABTagFileExtn()
        {
            string sDefault = "V";

            m_ConfigurationDataBase.AppendFileExtentionPostFixString(ref sDefault);

            return GetDataFromFileExtensions("ABTagDataFile", sDefault);
        }
        #endregion
        /// <summary>
        /// Method to Return Audio Message Data File Extension
        /// </summary>
        /// <returns></returns>
        public string QuerySoundDataFileExtn()
        {
            string sDefault = "U";

            m_ConfigurationDataBase.AppendFileExtentionPostFixString(ref sDefault);

            return GetDataFromFileExtensions("SoundDataFile", sDefault);
        }

        /// <summary>
        /// Method to Return VideoMovieAndSnapshotSetting Data File Extension
        /// </summary>
        /// <returns></returns>
        public string QueryMovieAndVideoFileExtn()
        {
            string sDefault = "X";

            m_ConfigurationDataBase.AppendFileExtentionPostFixString(ref sDefault);

            return GetDataFromFileExtensions("AudioVideoFunctionConfigurationfile", sDefault);
        }
        /// <summary>
        /// Method to Return FtpServerNetworkSettings Data File Extension
        /// </summary>
        /// <returns></returns>
        public string QueryFtpServerNetworkSettingsDataFileExtn()
        {
            string sDefault = "Q";

            m_ConfigurationDataBase.AppendFileExtentionPostFixString(ref sDefault);

            return GetDataFromFileExtensions("NetworkSettingsDataFile", sDefault);
        }

        /// <summary>
        /// Method to Return PLC Data File Extension
        /// </summary>
        /// <returns></returns>
        public string QueryPLCDataFileExtn()
        {
            // Shares the ControllerDataFile key with QueryControllerDataFileFileExtn. The two
            // differ only in their fallback ("C" against "PLC") when the project has no override.
            string sDefault = "C";

            m_ConfigurationDataBase.AppendFileExtentionPostFixString(ref sDefault);

            return GetDataFromFileExtensions("ControllerDataFile", sDefault);
        }

        /// <summary>
        /// Method to Return PLC Comment File Extension
        /// </summary>
        /// <returns></returns>
        public string QueryPLCCommentFileExtn()
        {
            string sDefault = "C";

            m_ConfigurationDataBase.AppendFileExtentionPostFixString(ref sDefault);

            return GetDataFromFileExtensions("ControllerCommentFile", sDefault);
        }


        /// <summary>
        /// Method to Return Receipe Data File Extension
        /// </summary>
        /// <returns></returns>
        public string QueryReceipeDataFileExtn()
        {
            string sDefault = "F";

            m_ConfigurationDataBase.AppendFileExtentionPostFixString(ref sDefault);

            return GetDataFromFileExtensions("ReceipeDataFile", sDefault);
        }

        /// <summary>
        /// Method to Return controller Data File Extension
        /// </summary>
        /// <returns></returns>
        public string QueryControllerDataFileFileExtn()
        {
            string sDefault = "PLC";

            m_ConfigurationDataBase.AppendFileExtentionPostFixString(ref sDefault);

            return GetDataFromFileExtensions("ControllerDataFile", sDefault);
        }


        /// <summary>
        /// Method to Return Receipe-Settings Data File Extension
        /// </summary>
        /// <returns></returns>
        public string QueryReceipeSettingsDataFileExtn()
        {
            string sDefault = "E";

            m_ConfigurationDataBase.AppendFileExtentionPostFixString(ref sDefault);

            return GetDataFromFileExtensions("ReceipeSettingsDataFile", sDefault);
        }

        /// <summary>
        /// Method to Return Compressed Tag Data File Extension
        /// </summary>
        /// <returns></returns>
        public string QueryCompressedTagDataFileExtn()
        {
            // Reads the same DeviceDataFile key and default letter as QueryDeviceDataFileExtn, so
            // both methods always return the same string.
            string sDefault = "D";

            m_ConfigurationDataBase.AppendFileExtentionPostFixString(ref sDefault);

            return GetDataFromFileExtensions("DeviceDataFile", sDefault);
        }

        /// <summary>
        /// Method to Return CF Card Bitmap Data File Extension
        /// </summary>
        /// <returns></returns>
        public string QueryCFCardBitmapdataFileExtn()
        {
            string sDefault = "J";

            m_ConfigurationDataBase.AppendFileExtentionPostFixString(ref sDefault);

            return GetDataFromFileExtensions("CFCardBitmapDataFile", sDefault);
        }

        /// <summary>
        /// Method to Return CF Card Compress Bitmap Data File Extension
        /// </summary>
        /// <returns></returns>
        public string QueryCompressCFCardBitmapdataFileExtn()
        {
            string sDefault = "K";

            m_ConfigurationDataBase.AppendFileExtentionPostFixString(ref sDefault);

            return GetDataFromFileExtensions("CFCardCompressBitmapDataFile", sDefault);
        }


        /// <summary>
        /// Method to Return controller Function Data File Extension
        /// </summary>
        /// <returns></returns>
        public string QueryControllerFunctionDataFileExtn()
        {
            // Unlike the letter-based queries, this default is used without the database postfix.
            // The same applies to the BACNet, MQTT, comment and EtherNetIP queries below.
            string sDefault = "cod";

            return GetDataFromFileExtensions("ControllerFunctionFile", sDefault);
        }

        /// <summary>
        /// Method to Return BACNet Data File Extension
        /// </summary>
        /// <returns></returns>
        public string QueryBACNetFileExtn()
        {
            string sDefault = "bac";

            return GetDataFromFileExtensions("BACNet", sDefault);
        }


        /// <summary>
        /// Method to Return MQTT Data File Extension
        /// </summary>
        /// <returns></returns>
        public string QueryMQTTDataFileExtn()
        {
            string sDefault = "mqt";

            return GetDataFromFileExtensions("MQTTDataFile", sDefault);
        }
        #region CR-26557 Loadable Comments File
        /// <summary>
        /// Method to Return controller Comment Data File Extension
        /// </summary>
        /// <returns></returns>
        public string QueryCommentDataFileExtn()
        {
            string sDefault = "cmt";

            return GetDataFromFileExtensions("ControllerCommentFile", sDefault);
        }
        #endregion

        #region "Snapshot View"
        /// <summary>
        /// Method to Return Screen Data File Prefix
        /// </summary>
        /// <returns></returns>
        public string QueryScreendataFilePrefix(eScreenType a_eScreenType)
        {
            // Chooses an INI key and fallback by screen type. No postfix is appended to these
            // prefixes, so the control-screen case returns a plain "R" where
            // QueryLibrarydataFileExtn would return "R" plus the postfix.
            string sKey = "";
            string sDefault = "";

            switch (a_eScreenType)
            {
                case eScreenType.E_BASE_SCREEN:
                    sKey = "BaseScreenDataFilePrefix";
                    sDefault = "BS";
                    break;

                case eScreenType.E_POPUP_SCREEN:
                    sKey = "PopupScreenDataFilePrefix";
                    sDefault = "SA";
                    break;

                case eScreenType.CONTROL_SCREENS:
                    sKey = "HGLibraryFile";
                    sDefault = "R";
                    break;
            }

            // A screen type not handled in the switch leaves the key and default empty. When the
            // FILEEXTENTIONS flag is absent, the result is then an empty string.
            return GetDataFromFileExtensions(sKey, sDefault);
        }
        #endregion

        #region CR-26333 Unified Recipe Manager
        /// <summary>
        /// Method to Return Recipe Data File Prefix
        /// </summary>
        /// <returns></returns>
        public string QueryRecipeDataFilePrefix()
        {
            // Unlike the screen prefixes, the recipe prefix default does get the database postfix
            // appended before the project override is consulted.
            string sDefault = "RCP";
            m_ConfigurationDataBase.AppendFileExtentionPostFixString(ref sDefault);
            return GetDataFromFileExtensions("RecipeDataFilePrefix", sDefault);
        }
        #endregion

        #region CR- 26349 Support for Screen Script Differentiating
        /// <summary>
        /// Method to Return Screen Script File Extension
        /// </summary>
        /// <returns></returns>
        public string QueryScriptDataFileExtn()
        {
            string sDefault = "S";

            m_ConfigurationDataBase.AppendFileExtentionPostFixString(ref sDefault);
            return GetDataFromFileExtensions("ScriptDataFile", sDefault);
        }
        #endregion 

        #region CR22255 - Device list support for Ethernet/IP enable device
        /// <summary>
        /// Method to Return AB Tag File Extension   ///newly added for ALLENBRADYDRV
        /// </summary>
        /// <returns></returns>
        public string QueryABTagDataFileExtn()
        {
            string sDefault = "V";

            m_ConfigurationDataBase.AppendFileExtentionPostFixString(ref sDefault);

            return GetDataFromFileExtensions("ABTagDataFile", sDefault);
        }
        #endregion

        #region CR-24142: Ethernet IP Master Driver

        public string QueryEtherNetIPExtn()
        {
            // Passes the fallback directly, with no postfix step.
            return GetDataFromFileExtensions("EtherNetIPFile", "eip");
        }

        #endregion
        /// <summary>
        /// Method to Return country code in integer formate
        /// </summary>
        /// <returns></returns>
        public eCountryCode QueryCountryCode()
        {
            // Only CCode 1 selects Japan. A value of 0, a missing key, or any other number such as
            // 5 all give E_EUROPE.
            switch (ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "CCODE", "CCode", 0))
            {
                case 0:
                    return eCountryCode.E_EUROPE;

                case 1:
                    return eCountryCode.COUNTRY_CODE_JAPAN;
                default:
                    return eCountryCode.E_EUROPE;
            }

        }

        /// <summary>
        /// Method to Return Help File name
        /// </summary>
        /// <returns></returns>
        public string QueryHelpFilename()
        {
            // Returns the raw HELPGENERAL entry from NV4.INI. QueryPDF_ChrTbl_Filename reads the
            // same key but prefixes the application directory.
            return ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "HELP", "HELPGENERAL", string.Empty);
        }

        /// <summary>
        /// Method to Return Library File name
        /// </summary>
        /// <returns></returns>
        public string QueryLibFileName()
        {
            return ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "GENERAL", "NOTICE", string.Empty);
        }

        /// <summary>
        /// Method to Return Library Directory name
        /// </summary>
        /// <returns></returns>
        public string QueryPictureLibDirName()
        {
            return ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "PICTURE_LIB", "DirName", string.Empty);
        }

        /// <summary>
        /// To Get Print Seprator Position 
        /// </summary>
        public string QueryPrintSeperatorPosition()
        {
            return ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "PRINT", "SeparatorPosition", string.Empty);
        }

        #region Software Version

        public string QuerySoftwareVersion()
        {
            string version = string.Empty;
            // The version string is split on dots and each part converted to an integer. A
            // non-numeric part makes Convert.ToInt32 throw FormatException, and an empty part does
            // the same, so "1..2" fails.
            string[] stringList = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "VERSION_NUMBER", "Version", "0.0.0.0").Split(new char[] { '.' });
            int[] intList = new int[stringList.Length];

            for (int i = 0; i < stringList.Length; i++)
            {
                intList[i] = Convert.ToInt32(stringList[i]);
                if (i != 3)
                {
                    if (intList[i] > 99)
                    {
                        intList[i] = 99;
                    }
                    else
                    {
                        if (intList[i] < 0)
                        {
                            intList[i] = 0;
                        }
                    }
                }
                else
                {
                    if (intList[3] > 9999)
                    {
                        intList[3] = 9999;
                    }
                    else
                    {
                        if (intList[3] <= 0)
                        {
                            intList[3] = 0;
                            version = string.Join(".", intList);
                            return version = version.Substring(0, version.Length - 2);
                        }
                    }
                }
            }
            // Reached when the fourth part is positive, or when there are fewer than four parts.
            // "2.1.0.12345" yields "2.1.0.9999", and "3.5" comes back unchanged.
            version = string.Join(".", intList);
            return version;
        }
        #endregion

        #region "Get Runtime Software Options"

        /// <summary>
        /// Method to Return path to Runtime file
        /// </summary>
        /// <returns></returns>
        public string QueryRuntimeFilePath()
        {
            // Each runtime path below is the configuration data directory followed by a relative
            // value from the project's RUNTIME section. A missing key returns just the directory.
            return Helper.GetConfigurationDataPath() + Configuration.Default.Profiles[ProfileName].GetValue("RUNTIME", "SYSTEM_PATH", "");
        }

        /// <summary>
        /// Method to Return path to Loader file
        /// </summary>
        /// <returns></returns>
        public string QueryLoaderFilePath()
        {
            return Helper.GetConfigurationDataPath() + Configuration.Default.Profiles[ProfileName].GetValue("RUNTIME", "LOADER_PATH", "");
        }

        /// <summary>
        /// Method to Return path to OS file
        /// </summary>
        /// <returns></returns>
        public string QueryOSFilePath()
        {
            return Helper.GetConfigurationDataPath() + Configuration.Default.Profiles[ProfileName].GetValue("RUNTIME", "OS_PATH", "");
        }

        /// <summary>
        /// Method to Return path to PLCSYS.BIN file
        /// </summary>
        /// <returns></returns>
        public string QueryPLCSysBinFilePath()
        {
            return Helper.GetConfigurationDataPath() + Configuration.Default.Profiles[ProfileName].GetValue("RUNTIME", "PLCSYS_PATH", "");
        }

        /// <summary>
        /// Method to Return path to View.ini file
        /// </summary>
        /// <returns></returns>
        public string QueryViewIniFilePath()
        {
            // Builds its result from RUNTIME/LOADER_PATH, exactly as QueryLoaderFilePath does.
            // QueryPictureIniFilePath below does the same.
            return Helper.GetConfigurationDataPath() + Configuration.Default.Profiles[ProfileName].GetValue("RUNTIME", "LOADER_PATH", "");
        }

        /// <summary>
        /// Method to Return path to Bitmap.ini file
        /// </summary>
        /// <returns></returns>
        public string QueryPictureIniFilePath()
        {
            return Helper.GetConfigurationDataPath() + Configuration.Default.Profiles[ProfileName].GetValue("RUNTIME", "LOADER_PATH", "");
        }

        /// <summary>
        /// Method to Return Runtime version 
        /// </summary>
        /// <returns></returns>
        public string QueryRuntimeVersion()
        {
            // The version file named in the project's GENERAL section is registered as a temporary
            // profile, read once, then removed. The key read from its RUNTIME section depends on
            // the current OI type.
            string fullFilePathName = Helper.GetConfigurationDataPath() + Configuration.Default.Profiles[ProfileName].GetValue("GENERAL", "VersionFile", "");
            Configuration.AddProfile(fullFilePathName);
            string sKey = "";
            // Several OI types share one key: 3F and 4F, 2GV and 5G4G3GV, and 1J-4F for both the
            // HG and FT variants. Types not listed read RUNTIME_VER.
            switch (m_ConfigurationDataBase.GetCurrentOIType())
            {
                case eOIType.E_HG1F:
                    sKey = "RUNTIME1F_VER";
                    break;

                case eOIType.E_HG3F:
                case eOIType.E_HG4F:
                    sKey = "RUNTIME3F_VER";
                    break;

                case eOIType.E_HG2G_5T:
                    sKey = "RUNTIMEHG2G5T_VER";
                    break;

                case eOIType.E_HG2GTFT:
                    sKey = "RUNTIME2GTFT_VER";
                    break;

                case eOIType.E_HG2GTFTET:
                    sKey = "RUNTIME2GTFTET_VER";
                    break;

                case eOIType.E_HG2G_5F:
                    sKey = "RUNTIMEHG2G5F_VER";
                    break;

                case eOIType.E_HG2G:
                    sKey = "RUNTIME2GET_VER";
                    break;

                case eOIType.E_HG3GM:
                    sKey = "RUNTIMEHG3GM_VER";
                    break;

                case eOIType.E_HG3G:
                    sKey = "RUNTIMEHG3G_VER";
                    break;

                case eOIType.E_HG1G:
                    sKey = "RUNTIMEHG1G_VER";
                    break;

                case eOIType.E_HG1P:
                    sKey = "RUNTIMEHG1P_VER";
                    break;

                case eOIType.E_FT1A:
                    sKey = "RUNTIMEFT1A_VER";
                    break;

                case eOIType.E_HG2GV:
                case eOIType.E_HG5G4G3GV:	//HG5G/4G/3G-V Type	
                    sKey = "RUNTIME5G4G3G2GV_VER";
                    break;

                case eOIType.E_HG2J_7U:
                    sKey = "RUNTIMEHG2J_VER";
                    break;

                case eOIType.E_HG1G_RZ:	//HG1G-RZ
                    sKey = "RUNTIMEHG1GRZ_VER";
                    break;

                case eOIType.E_HG1P_RZ:	//HG1P-RZ
                    sKey = "RUNTIMEHG1PRZ_VER";
                    break;

                case eOIType.E_FT2J_7U:
                    sKey = "RUNTIMEFT2J_VER";
                    break;

                case eOIType.E_HG1J_4F:
                case eOIType.E_FT1J_4F:
                    sKey = "RUNTIMEHGFT1J_VER";
                    break;

                default:
                    sKey = "RUNTIME_VER";
                    break;
            }
            string sVersion = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(fullFilePathName)].GetValue("RUNTIME", sKey, "");
            // The version file's profile is removed after reading, so repeated calls register it
            // again each time.
            Configuration.RemoveProfileFromPath(fullFilePathName);
            return sVersion;
        }

        /// <summary>
        /// Method to Return OS version 
        /// </summary>
        /// <returns></returns>
        public string QueryOSVersion()
        {
            string fullFilePathName = Helper.GetConfigurationDataPath() + Configuration.Default.Profiles[ProfileName].GetValue("GENERAL", "VersionFile", "");
            Configuration.AddProfile(fullFilePathName);
            string sKey = "";
            // Only three OS key groups exist. For every other OI type the key is left empty, so
            // the OS section is read with an empty key name.
            switch (m_ConfigurationDataBase.GetCurrentOIType())
            {
                case eOIType.E_HG2J_7U:
                    sKey = "OSHGxJ_VER";
                    break;
                case eOIType.E_FT2J_7U:
                    sKey = "OSFT2J_VER";
                    break;
                case eOIType.E_HG1J_4F:
                case eOIType.E_FT1J_4F:
                    sKey = "OSHGFT1J_VER";
                    break;
                default:
                    sKey = string.Empty;
                    break;
            }
            string sVersion = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(fullFilePathName)].GetValue("OS", sKey, "");
            Configuration.RemoveProfileFromPath(fullFilePathName);
            return sVersion;
        }

        /// <summary>
        /// Method to Return LCNReker Driver version 
        /// </summary>
        /// <returns></returns>
        public string QueryDriverVersion()
        {
            return "";
        }

        #endregion

        /// <summary>
        /// Method to Return PDF Character Table filename
        /// </summary>
        /// <returns></returns>
        public string QueryPDF_ChrTbl_Filename(eHelpFileType eType)
        {
            string sKey = "";

            switch (eType)
            {
                case eHelpFileType.CHARATERTABLE:
                    sKey = "CHARACTERTABLE";
                    break;

                case eHelpFileType.E_INSTRUCTION_MANUAL:
                    sKey = "INSTRUCTIONMANUAL";
                    break;

                case eHelpFileType.E_HOSTIF_MANUAL:
                    sKey = "HOSTIFMANUAL";
                    break;

                case eHelpFileType.HARDWAREMANUAL:
                    sKey = "HARDWAREMANUAL";
                    break;

                default:
                    sKey = "HELPGENERAL";
                    break;
            }
            // Maps the help file type to a key in the HELP section and prefixes the application
            // directory. Unrecognised types fall back to HELPGENERAL, and a missing entry returns
            // the bare application directory.
            return Helper.GetCurrentAppDir() + ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "HELP", sKey, string.Empty);
        }

        public int QueryMaxSelectorSwitchesInProject()
        {
            // The project-limit queries read the project's PROJECTDATA section and fall back to 0
            // when a key is missing.
            return Configuration.Default.Profiles[ProfileName].GetValue("PROJECTDATA", "SELECTORSWITCH", 0);
        }

        public int QueryMaxTouchSwitchesInProject()
        {
            return Configuration.Default.Profiles[ProfileName].GetValue("PROJECTDATA", "TOUCHSWITCH", 0);
        }

        public int QueryMaxProjectDataSize()
        {
            return Configuration.Default.Profiles[ProfileName].GetValue("PROJECTDATA", "PROJECTDATASIZE", 0);
        }

        public int QueryMaxReadDevicesInScript()
        {
            // Unlike the other limits, this one falls back to 256 when the key is absent.
            return Configuration.Default.Profiles[ProfileName].GetValue("PROJECTDATA", "GLOBALSCRIPT_READDEVICES", 256);
        }

        /// <summary>
        /// Method to Return Zoom Factor
        /// </summary>
        /// <returns></returns>
        public double QueryZoomFactor()
        {
            // Reads from the user preferences file, not the project profile. The fallback is 0.
            return Convert.ToDouble(ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "ZOOM_FACTOR", "value", 0d));
        }

        /// <summary>
        /// Method to Return grid color
        /// </summary>
        /// <returns></returns>		
        public int QueryGridColor()
        {
            // The colour is returned as a raw int, and a missing key gives the built-in fallback
            // value.
            return ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "GRID", "GC", -16711681);
        }
        /// <summary>
        /// Method to Return grid style
        /// </summary>
        /// <returns></returns>
        public int QueryGridStyle()
        {
            return ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "GRID", "GRID_STYLE", 1);
        }

        /// <summary>
        /// Method to Return grid Type
        /// </summary>
        /// <returns></returns>
        public int QueryGridType()
        {
            return ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "GRID", "GRID_TYPE", 1);
        }

        public int QueryGridHorizontalInterval()
        {
            return ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "GRID", "HORZ_INTERVAL", 20);
        }

        public int QueryGridVerticalInterval()
        {
            return ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "GRID", "VERT_INTERVAL", 20);
        }

        /// <summary>
        /// Method to Return Snap To grid value
        /// </summary>
        /// <returns></returns>
        public bool QuerySnapToGridValue()
        {
            // Convert.ToBoolean on an int treats any nonzero value as true. The fallback of 1
            // means snapping is on when the key is missing.
            return Convert.ToBoolean(ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "GRID", "SNAP_TO_GRID", 1));
        }
        /// <summary>
        /// @brief		To Query Maximum Bitmap Width
        /// <return>	Max Bitmap width<\return>
        /// @note
        /// @bug No known bugs.</bug>
        /// @warning None</warning>
        ///<\to Query Maximum Bitmap Width>
        public int QueryMaxBitmapWidth()
        {
            // Both bitmap limits come from the project's PROJECTDATA section and fall back to 0
            // when absent.
            return Configuration.Default.Profiles[ProfileName].GetValue("PROJECTDATA", "MAXBITMAPWIDTH", 0);
        }
        /// <summary>
        /// @brief		To Query Maximum Bitmap Height
        /// <return>	Max Bitmap height<\return>
        /// @note
        /// @bug No known bugs.</bug>
        /// @warning None</warning>
        ///<\to Query Maximum Bitmap Height>
        public int QueryMaxBitmapHeight()
        {
            return Configuration.Default.Profiles[ProfileName].GetValue("PROJECTDATA", "MAXBITMAPHEIGHT", 0);
        }

        /// <summary>
        /// Method to Return OSCode
        /// </summary>
        /// <returns></returns>
        public int QueryOSCode()
        {
            return ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "CCODE", "OSCode", 0);
        }

        /// <summary>
        /// @brief		To Query Device list file from View ini file
        /// <return>	Device file List<\return>
        /// @note
        /// @bug No known bugs.</bug>
        /// @warning None</warning>
        ///<\To Query Device list file from View ini file>
        public string QueryDeviceListFilePath()
        {
            return ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "DeviceBrowserSettings", "HGSpecDeviceFile", string.Empty);
        }

        /// <summary>
        /// Method to Get the Keylabel for a particular key code from StateKeytoKeyCode.exe
        /// </summary>
        /// <returns></returns>
        public string QueryKeyLabelFromKeyCode()
        {
            string keyLabel = "";
            return keyLabel;
        }

        /// <summary>
        /// @brief		Method to query Extend Host Communication INI file path
        /// <return>	path to extendhost.ini<\return>
        /// @note
        /// @bug No known bugs.</bug>
        /// @warning None</warning>
        ///<\to query Extend Host Communication INI file path>
        public string QueryExtendHostCommunicationFilePath()
        {
            // Prefixes the configuration data directory onto the relative path in the project's
            // GENERAL section. A missing key returns the directory alone.
            return Helper.GetConfigurationDataPath() + Configuration.Default.Profiles[ProfileName].GetValue("GENERAL", "ExtendHostCommunicationINIPathFile", "");
        }

        /// <summary>
        /// @brief		Method to query Symbol Factory Path
        /// <return>	path to SymbolFactory folder<\return>
        /// @note
        /// @bug No known bugs.</bug>
        /// @warning None</warning>
        /// <\to query Symbol Factory Path>
        public string QuerySymbolFactoryPath()
        {
            return ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "SYMBOL_FACTORY", "Path", string.Empty);
        }

        /// <summary>
        /// @brief		Method to query Font INI file paths
        /// <return>	path/to/FONTMAPn.INI<\return>
        /// @note
        /// @bug No known bugs.</bug>
        /// @warning None</warning>
        ///<\Method to query Font INI file paths>
        public string QueryFontFilePath(eFontBitValues fontType)
        {
            string key = string.Empty;
            switch (fontType)
            {
                case eFontBitValues.E_FONT_FILE_TAIWANESE: key = "FONT_TAIWANESE_PATH"; break;
                case eFontBitValues.E_FONT_FILE_KOREAN: key = "FONT_KOREAN_PATH"; break;
                case eFontBitValues.E_FONT_FILE_CHINESE: key = "FONT_CHINESE_PATH"; break;
                case eFontBitValues.E_FONT_FILE_JAPANESE_2: key = "FONT_JAPANESE_2_PATH"; break;
                case eFontBitValues.E_FONT_FILE_JAPANESE_1: key = "FONT_JAPANESE_1_PATH"; break;
                case eFontBitValues.E_FONT_FILE_EUROPEAN_16_32: key = "FONT_EUROPEAN_16_32_PATH"; break;
                case eFontBitValues.E_FONT_FILE_EUROPEAN_24_48: key = "FONT_EUROPEAN_24_48_PATH"; break;
                case eFontBitValues.E_FONT_FILE_EUROPEAN_32_64: key = "FONT_EUROPEAN_32_64_PATH"; break;
                case eFontBitValues.E_FONT_FILE_CENTRAL_EUROPEAN_8_8: key = "FONT_CENTRAL_EUROPEAN_8_8_PATH"; break;
                case eFontBitValues.E_FONT_FILE_CENTRAL_EUROPEAN_8_16: key = "FONT_CENTRAL_EUROPEAN_8_16_PATH"; break;
                case eFontBitValues.E_FONT_FILE_BALTIC_8_8: key = "FONT_BALTIC_8_8_PATH"; break;
                case eFontBitValues.E_FONT_FILE_BALTIC_8_16: key = "FONT_BALTIC_8_16_PATH"; break;
                case eFontBitValues.E_FONT_FILE_CYRILLIC_8_8: key = "FONT_CYRILLIC_8_8_PATH"; break;
                case eFontBitValues.E_FONT_FILE_CYRILLIC_8_16: key = "FONT_CYRILLIC_8_16_PATH"; break;

                case eFontBitValues.E_FONT_FILE_JAPANESE_DEFAULT: key = "FONT_DEFAULT_JAPANESE_PATH"; break;
                case eFontBitValues.E_FONT_FILE_7_SEGMENT: key = "FONT_DEFAULT_7-SEGMENT_PATH"; break;

                case eFontBitValues.E_FONT_FILE_OUTLINE: key = "FONT_DEFAULT_OUTLINE_PATH"; break;
                case eFontBitValues.E_FONT_FILE_STROKE: key = "FONT_DEFAULT_STROKE_PATH"; break;

            }
            // A font type not handled in the switch passes an empty key, so the lookup reads
            // RUNTIME with an empty key name.
            return GetFontFilePathByKey(key);
        }

        /// <summary>
        /// @brief		Method to Query Font Dictionary Path
        /// <return>	path/to/DICn.INI<\return>
        /// @note
        /// @bug No known bugs.</bug>
        /// @warning N/A</warning>
        /// </summary>
        /// <param name="dictionaryType"></param>
        /// <returns>Font Dictionary file path/name</returns>

        public string QueryFontDictionaryPath(eFontDictionaryBitValues dictionaryType)
        {
            string key = string.Empty;
            switch (dictionaryType)
            {
                case eFontDictionaryBitValues.FONT_DICT_B01: key = "FONT_DICTIONARY_DIC_B01_PATH"; break;
                case eFontDictionaryBitValues.FONT_DICT_T01: key = "FONT_DICTIONARY_DIC_T01_PATH"; break;
                case eFontDictionaryBitValues.FONT_DICT_F01: key = "FONT_DICTIONARY_DIC_F01_PATH"; break;
                case eFontDictionaryBitValues.FONT_DICT_R01: key = "FONT_DICTIONARY_DIC_R01_PATH"; break;
                case eFontDictionaryBitValues.FONT_DICT_C01: key = "FONT_DICTIONARY_DIC_C01_PATH"; break;
            }

            // Dictionary types not handled in the switch likewise pass an empty key.
            return GetFontFilePathByKey(key);
        }

        /// <summary>
        /// Get Font Dic file path by key
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private string GetFontFilePathByKey(string key)
        {
            string filepath = string.Empty;
            // The raw value comes from the project's RUNTIME section. How it is turned into a full
            // path depends on the current OI type, taken from the shared database instance rather
            // than from m_ConfigurationDataBase.
            string path = Configuration.Default.Profiles[ProfileName].GetValue("RUNTIME", key, string.Empty);
            switch (ConfigurationDataBase.Default.GetCurrentOIType())
            {
                case eOIType.E_HG2G_5F:
                case eOIType.E_HG3G:
                case eOIType.E_HG3GM:
                case eOIType.E_HG2G_5T:
                case eOIType.E_HG1G:
                case eOIType.E_HG1P:
                case eOIType.E_HG2GV:
                case eOIType.E_HG5G4G3GV:	//HG5G/4G/3G-V Type	
                case eOIType.E_HG1G_RZ:	//HG1G-RZ
                case eOIType.E_HG1P_RZ:	//HG1P-RZ
                case eOIType.E_HG2J_7U:
                case eOIType.E_HG1J_4F:
                case eOIType.E_FT2J_7U:
                case eOIType.E_FT1J_4F:
                    {
                        // For these types the stored path is cut to start at its "COMMON" folder,
                        // found without regard to case. The value must contain COMMON, because
                        // otherwise IndexOf returns -1 and Substring throws
                        // ArgumentOutOfRangeException; an empty value also throws.
                        int start = path.ToUpperInvariant().IndexOf("COMMON");
                        string dummyPath = Helper.GetConfigurationDataPath();
                        // Pairs of backslashes collapse to single ones. For example, a stored
                        // "X:\\Data\\Common\\\\Fonts\\F.INI" becomes "Common\Fonts\F.INI" before
                        // the configuration data directory is prefixed.
                        string substring = path.Substring(start).Replace("\\\\", "\\");
                        filepath = dummyPath + substring;
                    }
                    break;
                // For FT1A the stored value is treated as already relative and appended to the
                // directory unchanged.
                case eOIType.E_FT1A:
                    string dummyPath1 = Helper.GetConfigurationDataPath();
                    filepath = dummyPath1 + path;
                    break;
                // Every other OI type gets an empty path.
                default:
                    break;
            }
            return filepath;
        }
        #region CR21618-Enhancements of Export Message feature in device browser

        public string QueryMessageDataLibraryFileName(ulong ulGroupNo)
        {
            // The extension is fetched before the range check, so it is read even for a rejected
            // group number.
            string sMsgFileExtn = QueryMessageDataLibraryFileExtn();

            if (ulGroupNo < 0 || ulGroupNo >= 16)
            {
                return ("");
            }
            else
            {
                // Groups 0 to 15 map to files mg1 to mg16. Group 3 gives "mg4" followed directly
                // by the extension text, with no dot inserted here. Group 16 or higher returns an
                // empty string.
                return "mg" + (ulGroupNo + 1) + sMsgFileExtn;
            }

        }

        public string GetRegDevicesFileExt()
        {
            // The debugger settings live in NV4.INI. The file-extension fallback is "csv", and
            // both flag fallbacks are 1.
            return ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "DEBUGGER", "DBG_REG_DEVICE_FILE_EXT", "csv");
        }

        public int GetSaveRegDevicesFlag()
        {
            return ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "DEBUGGER", "SAVE_REG_DEVICES", 1);
        }

        public int GetDisplayLatestDevicesFlag()
        {
            return ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "DEBUGGER", "DISPLAY_LATEST_DEVICES", 1);
        }
        #endregion
        #region CR23061- Support for Ethernet IP

        public int QueryIPAddressesInProject()
        {
            // Falls back to 1 IP address when the project profile has no MAXIPADDRESS key.
            return Configuration.Default.Profiles[ProfileName].GetValue("PROJECTDATA", "MAXIPADDRESS", 1);
        }
        #endregion

        #region BinaryView/Comment Visibility in DebuggerMonitor
        /// <summary>
        /// Writes position, size and three visibility flags into the section named by the state
        /// object, storing the booleans as 1 or 0. The profile is refreshed afterwards.
        /// </summary>
        public void SetSizeAndPositionOfDebuggerMonitor(DebuggerDialogStateCDC a_DebuggerDialogStateCDC)
        {
            // Save Position
            Configuration.Default.Profiles[ProfileName].SetValue(a_DebuggerDialogStateCDC.Section, "DEBUGGER_POSITION_X", a_DebuggerDialogStateCDC.Position.X);
            Configuration.Default.Profiles[ProfileName].SetValue(a_DebuggerDialogStateCDC.Section, "DEBUGGER_POSITION_Y", a_DebuggerDialogStateCDC.Position.Y);

            // Save Size
            Configuration.Default.Profiles[ProfileName].SetValue(a_DebuggerDialogStateCDC.Section, "DEBUGGER_SIZE_WIDTH", a_DebuggerDialogStateCDC.Size.Width);
            Configuration.Default.Profiles[ProfileName].SetValue(a_DebuggerDialogStateCDC.Section, "DEBUGGER_SIZE_HEIGHT", a_DebuggerDialogStateCDC.Size.Height);

            // Save ControlVisibilities
            Configuration.Default.Profiles[ProfileName].SetValue(a_DebuggerDialogStateCDC.Section, "DEBUGGER_BINARY_VISIBLE", a_DebuggerDialogStateCDC.IsBinaryVisible ? 1 : 0);
            Configuration.Default.Profiles[ProfileName].SetValue(a_DebuggerDialogStateCDC.Section, "DEBUGGER_COMMENT_VISIBLE", a_DebuggerDialogStateCDC.IsCommentVisible ? 1 : 0);
            Configuration.Default.Profiles[ProfileName].SetValue(a_DebuggerDialogStateCDC.Section, "DEBUGGER_HEXADECIMAL_VISIBLE", a_DebuggerDialogStateCDC.IsHexadecimalVisible ? 1 : 0);

            // Refresh Configuration
            Configuration.Default.Profiles[ProfileName].Refresh();


        }

        /// <summary>
        /// Reads the layout from the section of a newly constructed state object. A saved layout is
        /// found again only if that default Section matches the one used when saving. Missing
        /// position and size values read as -1, and missing flags read as false.
        /// </summary>
        public DebuggerDialogStateCDC GetSizeAndPositionOfDebuggerMonitor()
        {
            DebuggerDialogStateCDC dialogDataCDC = new DebuggerDialogStateCDC();

            // Get Position
            dialogDataCDC.Position = new Point( 
                Configuration.Default.Profiles[ProfileName].GetValue( dialogDataCDC.Section, "DEBUGGER_POSITION_X", -1 ),
                Configuration.Default.Profiles[ProfileName].GetValue( dialogDataCDC.Section, "DEBUGGER_POSITION_Y", -1 ) );

            // Get Size
            dialogDataCDC.Size = new Size(
                Configuration.Default.Profiles[ProfileName].GetValue( dialogDataCDC.Section, "DEBUGGER_SIZE_WIDTH", -1 ),
                Configuration.Default.Profiles[ProfileName].GetValue( dialogDataCDC.Section, "DEBUGGER_SIZE_HEIGHT", -1 ) );

            // Get ControlVisibilities
            dialogDataCDC.IsBinaryVisible = (Configuration.Default.Profiles[ProfileName].GetValue( dialogDataCDC.Section, "DEBUGGER_BINARY_VISIBLE", 0 ) == 0) ? false : true;
            // Any nonzero stored value counts as visible.
            dialogDataCDC.IsCommentVisible = (Configuration.Default.Profiles[ProfileName].GetValue( dialogDataCDC.Section, "DEBUGGER_COMMENT_VISIBLE", 0 ) == 0) ? false : true;
            dialogDataCDC.IsHexadecimalVisible = (Configuration.Default.Profiles[ProfileName].GetValue( dialogDataCDC.Section, "DEBUGGER_HEXADECIMAL_VISIBLE", 0 ) == 0) ? false : true;

            return dialogDataCDC;
        }

        #endregion
        /// <summary>
        /// Support for Ethernet IP 
        /// This method returns the Script.ini file path.
        /// </summary>
        /// <returns>Script.ini file path.</returns>
        public string QueryScriptIniFilePath()
        {
            return Configuration.Default.Profiles[ProfileName].GetValue("GENERAL", "ScriptSettingFile", "");
        }
        #region STD-33750
        /// <summary>
        /// Method to Return Standard Keypad Folder Path
        /// </summary>
        /// <returns></returns>		
        public string QueryStandardKeypadFolderPath(eInstallationType a_eInstallationType)
        {
            string sKey = "";

            switch (a_eInstallationType)
            {
                case eInstallationType.E_VERTICAL_INSTALLATION:
                case eInstallationType.E_ROTATE_BY_270_INSTALLATION:
                    sKey = "KeypadPathVertical";
                    break;

                case eInstallationType.E_HORIZONTAL_INSTALLATION:
                case eInstallationType.E_ROTATE_BY_180_INSTALLATION:
                    sKey = "KeypadPathHorizontal";
                    break;

                default:
                    sKey = "KeypadPathHorizontal";
                    break;
            }

            // Vertical and 270-degree installations use the vertical keypad path. Horizontal,
            // 180-degree and any other installation type use the horizontal path. The chosen value
            // is prefixed with the configuration data directory.
            return Helper.GetConfigurationDataPath() + Configuration.Default.Profiles[ProfileName].GetValue("GENERAL", sKey, "");
        }
        #endregion

        /// <summary>
        /// Method to Return User Communication directory name
        /// </summary>
        /// <returns></returns>
        public string QueryUserCommunicationDirectoryPath()
        {
            return ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "USER_COMMUNICATION", "DirName", string.Empty);
        }

        /// <summary>
        /// Method to Return the user name from the user information
        /// </summary>
        /// <returns></returns>
        public string QueryUserNameFromUserInformation()
        {
            return ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "USER_INFORMATION", "Name", string.Empty);
        }

        /// <summary>
        /// Method to check if the User Communication GUI can be edited
        /// </summary>
        /// <returns></returns>
        public bool QueryCanEditUserCommunicationGUI()
        {
            // Any nonzero EditButton value allows editing, and a missing key gives false.
            return ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "USER_COMMUNICATION", "EditButton", 0) != 0;
        }

        #region CR22986- Support for IIoT Module
        /// <summary>
        /// Method to Return Communication INI file path
        /// </summary>
        /// <returns></returns>
        public string QueryCommunicationINIFilePath()
        {
            // These TCE paths are returned exactly as stored, without the configuration data
            // directory prefix used by the runtime paths.
            return Configuration.Default.Profiles[ProfileName].GetValue("TCE_FILE_PATH", "CommunicationiniPath", "");
        }
        /// <summary>
        /// Method to Return Config folder path
        /// </summary>
        /// <returns></returns>
        public string QueryConfigFilePath()
        {
            return Configuration.Default.Profiles[ProfileName].GetValue("TCE_FILE_PATH", "ConfigPath", "");
        }
        /// <summary>
        /// Method to Return DataExchange folder path
        /// </summary>
        /// <returns></returns>
        public string QueryDataExchangeFilePath()
        {
            return Configuration.Default.Profiles[ProfileName].GetValue("TCE_FILE_PATH", "DataExchangePath", "");
        }
        /// <summary>
        /// Method to Return the path of the TCE EXE
        /// </summary>
        /// <returns></returns>
        public string QueryTCEEXEPath()
        {
            return Configuration.Default.Profiles[ProfileName].GetValue("TCE_FILE_PATH", "TCEExePath", "");
        }
        /// <summary>
        /// Method to Return TCE Launching Language
        /// </summary>
        /// <returns></returns>
        public string QueryTCELanguage()
        {
            return Configuration.Default.Profiles[ProfileName].GetValue("TCE_FILE_PATH", "TCE_Language", "");
        }

        /// <summary>
        /// @brief		Method to query UpdateCheck EXE file path
        /// <return>	Full path to UpdateCheck.exe</return>
        /// @note
        /// @bug No known bugs.</bug>
        /// @warning None</warning>
        ///<\to query Update Check EXE file path.>
        public string QueryUpdateCheckExeFilePath()
        {

            // The relative path from UPDATE_CHECK is appended to the application directory rather
            // than the configuration data directory.
            return Helper.GetCurrentAppDir() + ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "UPDATE_CHECK", "Path", string.Empty);

        }

        /// <summary>
        /// Query Arguments need to passed while Launching AOU Package
        /// </summary>
        /// <returns></returns>
        public string QueryAOUSettings()
        {
            return ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "UPDATE_CHECK", "ARGS", string.Empty);
        }
        #endregion
        #region DONT-166
        /// <summary>
        /// Method to get ‘Do not show this message again’ is checked or unchecked for ABTag
        /// </summary>
        /// <returns></returns>
        public bool QueryDoNotShowErrorForABTag()
        {
            //Returns true if 'Do not show this message again' is checked, returns false otherwise
            return ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "DEBUGGER", "DO_NOT_SHOW_ERROR_FOR_ABTAG", 0) == 1;
        }

        /// <summary>
        /// Method to set ‘Do not show this message again’ is checked or unchecked for ABTag
        /// </summary>
        /// <param name="value"></param>
        public void SetDoNotShowErrorForABTag(bool value)
        {
            // The flag is stored as 1 or 0. The query reads it back as true only when the value is
            // exactly 1.
            int intValue = 0;
            if (value == true)
            {
                intValue = 1;
            }
            ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "DEBUGGER", "DO_NOT_SHOW_ERROR_FOR_ABTAG", intValue);
            // The preferences file is saved and refreshed straight away, so the new flag is
            // written without waiting for another save.
            ConfigurationDataBase.Default.SaveProfileAndRefresh("NV4PREFERENCES.INI");
        }
        #endregion
        #region DONT-171
        /// <summary>
        /// Method to get ‘Do not show this message again’ is checked or unchecked for ABTag of Micro800 Controller
        /// </summary>
        /// <returns></returns>
        public bool QueryDoNotShowErrorForABMicro800ControllerTag()
        {
            //Returns true if 'Do not show this message again' is checked, returns false otherwise
            return ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "DEBUGGER", "DO_NOT_SHOW_ERROR_FOR_ABMICRO800TAG", 0) == 1;
        }

        /// <summary>
        /// Method to set ‘Do not show this message again’ is checked or unchecked for ABTag of Micro800 Controller
        /// </summary>
        /// <param name="value"></param>
        public void SetDoNotShowErrorForABMicro800ControllerTag(bool value)
        {
            int intValue = 0;
            if (value == true)
            {
                intValue = 1;
            }
            ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "DEBUGGER", "DO_NOT_SHOW_ERROR_FOR_ABMICRO800TAG", intValue);
            ConfigurationDataBase.Default.SaveProfileAndRefresh("NV4PREFERENCES.INI");
        }
        #endregion

        #region CR-29042
        /// <summary>
        /// Method to return the Installation Details from the INI file
        /// </summary>
        public Dictionary<string, int> QueryInstallationDetails(string INIFileName)
        {
            Dictionary<string, int> dictionary = new Dictionary<string, int>();
            // Reads installation settings from the profile named by the caller, not from the
            // project profile. All five keys are always present in the result, with -1 when a key
            // is missing from the INI.
            dictionary.Add("Installation", Configuration.Default.Profiles[INIFileName].GetValue("INSTALLATION", "Installation", -1));
            dictionary.Add("Horizontal", Configuration.Default.Profiles[INIFileName].GetValue("INSTALLATION", "Horizontal", -1));
            dictionary.Add("Vertical90", Configuration.Default.Profiles[INIFileName].GetValue("INSTALLATION", "Vertical90", -1));
            dictionary.Add("Vertical270", Configuration.Default.Profiles[INIFileName].GetValue("INSTALLATION", "Vertical270", -1));
            dictionary.Add("Horizontal180", Configuration.Default.Profiles[INIFileName].GetValue("INSTALLATION", "Horizontal180", -1));
            return dictionary;
        }
        public int QueryProgrammingTypeDetails(string INIFileName)
        {
            // Also reads from a caller-named profile, returning -1 when the key is absent.
            return Configuration.Default.Profiles[INIFileName].GetValue("PROGRAMMING_TYPE", "programming_type", -1);
        }
        #endregion

        /// <summary>
        /// Method to Return the zip file extensions for the given OI type
        /// </summary>
        /// <returns></returns>
        public List<string> QueryZipFileExtnForOIType(eOIType a_eOIType)
        {
            // Maps OI type families to one extension entry from ZIPFILEEXTENSION in NV4.INI. A
            // missing entry still adds an empty string, so a matched type always yields exactly
            // one item.
            string sKey = "";
            List<string> zipExtList = new List<string>();

            switch (a_eOIType)
            {
                case eOIType.E_HG2FC:
                case eOIType.E_HG2FVGA:
                case eOIType.E_HG2F:
                    sKey = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "ZIPFILEEXTENSION", "HG2F", string.Empty);
                    zipExtList.Add(sKey);
                    break;

                case eOIType.E_HG2S:
                case eOIType.E_HG2SC:
                    sKey = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "ZIPFILEEXTENSION", "HG2S", string.Empty);
                    zipExtList.Add(sKey);
                    break;

                case eOIType.E_HG3F:
                    sKey = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "ZIPFILEEXTENSION", "HG3F", string.Empty);
                    zipExtList.Add(sKey);
                    break;

                case eOIType.E_HG4F:
                    sKey = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "ZIPFILEEXTENSION", "HG4F", string.Empty);
                    zipExtList.Add(sKey);
                    break;

                case eOIType.E_HG1F:
                    sKey = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "ZIPFILEEXTENSION", "HG1F", string.Empty);
                    zipExtList.Add(sKey);
                    break;

                case eOIType.E_HG2GET:
                case eOIType.E_HG2GTFT:
                case eOIType.E_HG2G:
                case eOIType.E_HG2GTFTET:
                case eOIType.E_HG2G_5F:
                    sKey = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "ZIPFILEEXTENSION", "HG2G", string.Empty);
                    zipExtList.Add(sKey);
                    break;

                case eOIType.E_HG3G:
                case eOIType.E_HG3GM:
                    sKey = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "ZIPFILEEXTENSION", "HG3G", string.Empty);
                    zipExtList.Add(sKey);
                    break;

                // The invalid type collects all seven family extensions in a fixed order: HG1F,
                // HG2F, HG2S, HG3F, HG4F, HG2G, HG3G.
                case eOIType.E_INVALID_HG:
                    foreach (string oiTypeKey in new string[] { "HG1F", "HG2F", "HG2S", "HG3F", "HG4F", "HG2G", "HG3G" })
                    {
                        sKey = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "ZIPFILEEXTENSION", oiTypeKey, string.Empty);
                        zipExtList.Add(sKey);
                    }
                    break;

                // Types outside these families return an empty list.
                default:
                    zipExtList.Clear();
                    break;
            }
            return zipExtList;
        }

        /// <summary>
        /// Same family mapping as QueryZipFileExtnForOIType, but read from the
        /// DOWNLOADERZIPFILEEXTENSION section.
        /// </summary>
        public List<string> QueryDownloaderZipFileExtnForOIType(eOIType a_eOIType)
        {
            string sKey = "";
            List<string> zipExtList = new List<string>();

            switch (a_eOIType)
            {

                case eOIType.E_HG2FC:
                case eOIType.E_HG2FVGA:
                case eOIType.E_HG2F:
                    {
                        sKey = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "DOWNLOADERZIPFILEEXTENSION", "HG2F", string.Empty);
                        zipExtList.Add(sKey);
                    }
                    break;

                case eOIType.E_HG2S:
                case eOIType.E_HG2SC:
                    {
                        sKey = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "DOWNLOADERZIPFILEEXTENSION", "HG2S", string.Empty);
                        zipExtList.Add(sKey);
                    }
                    break;

                case eOIType.E_HG2GET:
                case eOIType.E_HG2GTFT:
                case eOIType.E_HG2GTFTET:
                case eOIType.E_HG2G_5F:
                case eOIType.E_HG2G:
                    {
                        sKey = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "DOWNLOADERZIPFILEEXTENSION", "HG2G", string.Empty);
                        zipExtList.Add(sKey);
                    }
                    break;

                case eOIType.E_HG3GM:
                case eOIType.E_HG3G:
                    {
                        sKey = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "DOWNLOADERZIPFILEEXTENSION", "HG3G", string.Empty);
                        zipExtList.Add(sKey);
                    }
                    break;

                case eOIType.E_HG3F:
                    {
                        sKey = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "DOWNLOADERZIPFILEEXTENSION", "HG3F", string.Empty);
                        zipExtList.Add(sKey);
                    }
                    break;

                case eOIType.E_HG4F:
                    {
                        sKey = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "DOWNLOADERZIPFILEEXTENSION", "HG4F", string.Empty);
                        zipExtList.Add(sKey);
                    }
                    break;

                case eOIType.E_HG1F:
                    {
                        sKey = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "DOWNLOADERZIPFILEEXTENSION", "HG1F", string.Empty);
                        zipExtList.Add(sKey);
                    }
                    break;

                // Seven entries, in the same family order as the non-downloader variant.
                case eOIType.E_INVALID_HG:
                    {
                        sKey = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "DOWNLOADERZIPFILEEXTENSION", "HG1F", string.Empty);
                        zipExtList.Add(sKey);
                        sKey = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "DOWNLOADERZIPFILEEXTENSION", "HG2F", string.Empty);
                        zipExtList.Add(sKey);
                        sKey = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "DOWNLOADERZIPFILEEXTENSION", "HG2S", string.Empty);
                        zipExtList.Add(sKey);
                        sKey = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "DOWNLOADERZIPFILEEXTENSION", "HG3F", string.Empty);
                        zipExtList.Add(sKey);
                        sKey = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "DOWNLOADERZIPFILEEXTENSION", "HG4F", string.Empty);
                        zipExtList.Add(sKey);
                        sKey = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "DOWNLOADERZIPFILEEXTENSION", "HG2G", string.Empty);
                        zipExtList.Add(sKey);
                        sKey = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "DOWNLOADERZIPFILEEXTENSION", "HG3G", string.Empty);
                        zipExtList.Add(sKey);
                    }
                    break;

                default:
                    zipExtList.Clear();
                    break;
            }
            return zipExtList;
        }

        #region CR-37553 Support AlarmLog Library

        public int QueryAlarmLogLibraryID()
        {
            // Falls back to 0 when the project profile has no AlarmLogLibraryID.
            return Configuration.Default.Profiles[ProfileName].GetValue("GENERAL", "AlarmLogLibraryID", 0);
        }
        #endregion
        #region UR-2823 FR-29  - Move the Runtime function to PowerPack
        /// <summary>
        /// Method to query Parts Library folder path
        /// </summary>               
        /// <return>Parts Lib folder paths</return>
        public string QueryPartLibFolderPath()
        {
            return Configuration.Default.Profiles[ProfileName].GetValue("GENERAL", "PartLibPath", "");
        }

        #endregion

        #region CR-38060 Support Barcode Verifier

        public string QueryFileName()
        {
            // A fixed file name under the configuration data directory. Whether the file exists is
            // not checked here.
            return Helper.GetConfigurationDataPath() + "Rotate180.flg";
        }


        /// <summary>
        /// Only the three exact template names are recognised; the comparison is case-sensitive.
        /// Any other name returns the standard template, and a null name throws
        /// NullReferenceException.
        /// </summary>
        public eTemplateType GetTemplateEnum(string a_sTemplateName)
        {
            eTemplateType a_eTemplateType = eTemplateType.E_TEMPLATE_BARCODE_VERIFIER_STANDARD;
            if (a_sTemplateName.CompareTo("BARCODE_VERIFIER_STANDARD") == 0)
            {
                a_eTemplateType = eTemplateType.E_TEMPLATE_BARCODE_VERIFIER_STANDARD;
            }
            else if (a_sTemplateName.CompareTo("BARCODE_VERIFIER_PLC") == 0)
            {
                a_eTemplateType = eTemplateType.E_TEMPLATE_BARCODE_VERIFIER_PLC;
            }
            else if (a_sTemplateName.CompareTo("BARCODE_VERIFIER_1F") == 0)
            {
                a_eTemplateType = eTemplateType.E_TEMPLATE_BARCODE_VERIFIER_1F;
            }

            return a_eTemplateType;
        }


        #endregion

        /// <summary>
        /// Same family mapping as QueryZipFileExtnForOIType, applied to the current OI type and
        /// returning a single string. Unmatched types give an empty string.
        /// </summary>
        public string QueryZipFileExtnForCurrentOIType()
        {
            string sKey = "";

            switch (m_ConfigurationDataBase.GetCurrentOIType())
            {
                case eOIType.E_HG2GET:
                case eOIType.E_HG2GTFT:
                case eOIType.E_HG2G:
                case eOIType.E_HG2GTFTET:
                case eOIType.E_HG2G_5F:
                    sKey = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "ZIPFILEEXTENSION", "HG2G", string.Empty);
                    break;
                case eOIType.E_HG3G:
                case eOIType.E_HG3GM:
                    sKey = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "ZIPFILEEXTENSION", "HG3G", string.Empty);
                    break;
                case eOIType.E_HG2FC:
                case eOIType.E_HG2FVGA:
                case eOIType.E_HG2F:
                    sKey = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "ZIPFILEEXTENSION", "HG2F", string.Empty);
                    break;
                case eOIType.E_HG2S:
                case eOIType.E_HG2SC:
                    sKey = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "ZIPFILEEXTENSION", "HG2S", string.Empty);
                    break;
                case eOIType.E_HG3F:
                    sKey = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "ZIPFILEEXTENSION", "HG3F", string.Empty);
                    break;
                case eOIType.E_HG4F:
                    sKey = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "ZIPFILEEXTENSION", "HG4F", string.Empty);
                    break;
                case eOIType.E_HG1F:
                    sKey = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "ZIPFILEEXTENSION", "HG1F", string.Empty);
                    break;
                case eOIType.E_INVALID_HG:
                default:
                    break;
            }
            return sKey;
        }

        #region CR-38809 Support String Display Device
        public string QueryStringsIniFilePath()
        {
            // Prefixes the configuration data directory onto the relative strings file path from
            // the project profile.
            return Helper.GetConfigurationDataPath() + Configuration.Default.Profiles[ProfileName].GetValue("GENERAL", "StringsFilePath", "");
        }
        #endregion
        #region FR-26- Product Modification : Wifi Router Installation
        /// <summary>
        /// Set if model is new/old.
        /// </summary>
        /// <param name="bStatus"> model is new or old</param>
        public void SetProjectStatus(bool bStatus)
        {
            // Changes only the in-memory flag. Nothing is persisted.
            m_bIsNewProject = bStatus;
        }
        /// <summary>
        /// Check if the model is new or old.
        /// </summary>
        /// <returns></returns>
        public bool GetProjectStatus()
        {
            return m_bIsNewProject;
        }
        #endregion
        #region STD-35249
        /// <summary>
        /// Query confirmation msg display key ststus
        /// </summary>     
        public bool QueryConfirmationMessageStatuss(eActor eActor)
        {
            // Only the two listed actors have keys. Any other actor reads an empty key, which
            // normally falls back to 0 and returns false.
            string section = "CONFIRMATION_MESSAGE_STATUS";
            string key = "";

            if (eActor.E_ACTOR_OPEN_PROJECT == eActor)
                key = "OPEN_PROJECT";

            else if (eActor.OPEN_LOAD_OLD_PROJECT == eActor)
                key = "LOAD_OLD_PROJECT";

            // Any nonzero stored value counts as true.
            return ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", section, key, 0) == 0 ? false : true;
        }
        #endregion
        #region STD-37286 
        /// <summary>
        /// Remove the pop up window of version up and just show report
        /// Query version up confirmation Message Status
        /// </summary>     
        public bool QueryVersionUpConfirmationMessageStatus()
        {
            return ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "CONFIRMATION_MESSAGE_STATUS", "CONVERT_PROJECT", 0) == 0 ? false : true;
        }
        #endregion
        #region STD-39099
        /// <summary>
        /// Timer window
        /// Query Waiting Time For Version Up
        /// </summary>
        /// <returns></returns>
        public int QueryWaitingTimeForVersionUp()
        {
            // Returns the raw waiting-time value from NV4.INI, with 0 when absent.
            return ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "CONFIRMATION_MESSAGE_STATUS", "WAITING_TIME", 0);
        }
        /// <summary>
        /// Timer window
        /// Get Communication Interface Data
        /// </summary>
        /// <param name="communicationInterface"></param>
        public void GetCommunicationInterfaceData(ref CommunicationInterface communicationInterface)
        {
            // The list is cleared first, so the result reflects only the project's current
            // INTERFACE section.
            communicationInterface.InterfaceBaseCDC.Clear();

            string section = "INTERFACE";
            GetCommunicationData(communicationInterface, section);
        }

        /// <summary>
        /// Timer window
        /// Get Communication Data
        /// </summary>
        /// <returns></returns>
        private void GetCommunicationData(CommunicationInterface communicationInterface, string sSection)
        {
            // Walks fifteen fixed interface keys in order and adds one interface object per
            // non-empty entry. A missing key produces no object, so later entries move up to lower
            // list positions.
            string key = string.Empty;

            for (int i = 0; i < 15; ++i)
            {
                switch (i)
                {
                    case 0:
                        key = "OI_Link";
                        break;
                    case 1:
                        key = "SERIAL1";
                        break;
                    case 2:
                        key = "SERIAL2";
                        break;
                    case 3:
                        key = "SERIAL3";
                        break;
                    case 4:
                        key = "Ethernet";
                        break;
                    case 5:
                        key = "Protocol1";
                        break;
                    case 6:
                        key = "Protocol2";
                        break;
                    case 7:
                        key = "Protocol3";
                        break;
                    case 8:
                        key = "Protocol4";
                        break;
                    case 9:
                        key = "Protocol5";
                        break;
                    case 10:
                        key = "Protocol6";
                        break;
                    case 11:
                        key = "Protocol7";
                        break;
                    case 12:
                        key = "Parallel";
                        break;
                    case 13:
                        key = "USB2";
                        break;
                    case 14:
                        key = "USB1";
                        break;
                }
                // Each entry is a comma-separated list of protocol numbers. For example, "1,3"
                // becomes two selectable protocols with values 1 and 3.
                string value = Configuration.Default.Profiles[ProfileName].GetValue(sSection, key, "");

                if (!(value == string.Empty))
                {
                    // Convert.ToInt32 tolerates surrounding spaces but throws FormatException on
                    // an empty piece, such as in "1,,3". The cast to the enum accepts any integer
                    // without a range check.
                    string[] Communication = value.Split(',');
                    switch (i)
                    {
                        case 0:
                            OILinkInterfaceCDC oILinkInterfaceCDC = new OILinkInterfaceCDC();
                            for (int j = 0; j < Communication.Length; j++)
                            {
                                oILinkInterfaceCDC.ArrSelectableProtocols.Add((eSelectableProtocol)Convert.ToInt32(Communication[j]));
                            }
                            communicationInterface.InterfaceBaseCDC.Add(oILinkInterfaceCDC);
                            break;
                        case 1:
                            Serial1InterfaceCDC serial1InterfaceCDC = new Serial1InterfaceCDC();
                            for (int j = 0; j < Communication.Length; j++)
                            {
                                serial1InterfaceCDC.ArrSelectableProtocols.Add((eSelectableProtocol)Convert.ToInt32(Communication[j]));
                            }
                            communicationInterface.InterfaceBaseCDC.Add(serial1InterfaceCDC);
                            break;
                        case 2:
                            Serial2InterfaceCDC serial2InterfaceCDC = new Serial2InterfaceCDC();
                            for (int j = 0; j < Communication.Length; j++)
                            {
                                serial2InterfaceCDC.ArrSelectableProtocols.Add((eSelectableProtocol)Convert.ToInt32(Communication[j]));
                            }
                            communicationInterface.InterfaceBaseCDC.Add(serial2InterfaceCDC);
                            break;
                        case 3:
                            Serial3InterfaceCDC serial3InterfaceCDC = new Serial3InterfaceCDC();
                            for (int j = 0; j < Communication.Length; j++)
                            {
                                serial3InterfaceCDC.ArrSelectableProtocols.Add((eSelectableProtocol)Convert.ToInt32(Communication[j]));
                            }
                            communicationInterface.InterfaceBaseCDC.Add(serial3InterfaceCDC);
                            break;
                        case 4:
                            EthernetInterfaceCDC ethernetInterfaceCDC = new EthernetInterfaceCDC();
                            for (int j = 0; j < Communication.Length; j++)
                            {
                                ethernetInterfaceCDC.ArrSelectableProtocols.Add((eSelectableProtocol)Convert.ToInt32(Communication[j]));
                            }
                            communicationInterface.InterfaceBaseCDC.Add(ethernetInterfaceCDC);
                            break;
                        case 5:
                            EthernetProtocol1InterfaceCDC ethernetProtocol1InterfaceCDC = new EthernetProtocol1InterfaceCDC();
                            for (int j = 0; j < Communication.Length; j++)
                            {
                                ethernetProtocol1InterfaceCDC.ArrSelectableProtocols.Add((eSelectableProtocol)Convert.ToInt32(Communication[j]));
                            }
                            communicationInterface.InterfaceBaseCDC.Add(ethernetProtocol1InterfaceCDC);
                            break;
                        case 6:
                            EthernetProtocol2InterfaceCDC ethernetProtocol2InterfaceCDC = new EthernetProtocol2InterfaceCDC();
                            for (int j = 0; j < Communication.Length; j++)
                            {
                                ethernetProtocol2InterfaceCDC.ArrSelectableProtocols.Add((eSelectableProtocol)Convert.ToInt32(Communication[j]));
                            }
                            communicationInterface.InterfaceBaseCDC.Add(ethernetProtocol2InterfaceCDC);
                            break;
                        case 7:
                            EthernetProtocol3InterfaceCDC ethernetProtocol3InterfaceCDC = new EthernetProtocol3InterfaceCDC();
                            for (int j = 0; j < Communication.Length; j++)
                            {
                                ethernetProtocol3InterfaceCDC.ArrSelectableProtocols.Add((eSelectableProtocol)Convert.ToInt32(Communication[j]));
                            }
                            communicationInterface.InterfaceBaseCDC.Add(ethernetProtocol3InterfaceCDC);
                            break;
                        case 8:
                            EthernetProtocol4InterfaceCDC ethernetProtocol4InterfaceCDC = new EthernetProtocol4InterfaceCDC();
                            for (int j = 0; j < Communication.Length; j++)
                            {
                                ethernetProtocol4InterfaceCDC.ArrSelectableProtocols.Add((eSelectableProtocol)Convert.ToInt32(Communication[j]));
                            }
                            communicationInterface.InterfaceBaseCDC.Add(ethernetProtocol4InterfaceCDC);
                            break;
                        case 9:
                            EthernetProtocol5InterfaceCDC ethernetProtocol5InterfaceCDC = new EthernetProtocol5InterfaceCDC();
                            for (int j = 0; j < Communication.Length; j++)
                            {
                                ethernetProtocol5InterfaceCDC.ArrSelectableProtocols.Add((eSelectableProtocol)Convert.ToInt32(Communication[j]));
                            }
                            communicationInterface.InterfaceBaseCDC.Add(ethernetProtocol5InterfaceCDC);
                            break;
                        case 10:
                            EthernetProtocol6InterfaceCDC ethernetProtocol6InterfaceCDC = new EthernetProtocol6InterfaceCDC();
                            for (int j = 0; j < Communication.Length; j++)
                            {
                                ethernetProtocol6InterfaceCDC.ArrSelectableProtocols.Add((eSelectableProtocol)Convert.ToInt32(Communication[j]));
                            }
                            communicationInterface.InterfaceBaseCDC.Add(ethernetProtocol6InterfaceCDC);
                            break;
                        case 11:
                            EthernetProtocol7InterfaceCDC ethernetProtocol7InterfaceCDC = new EthernetProtocol7InterfaceCDC();
                            for (int j = 0; j < Communication.Length; j++)
                            {
                                ethernetProtocol7InterfaceCDC.ArrSelectableProtocols.Add((eSelectableProtocol)Convert.ToInt32(Communication[j]));
                            }
                            communicationInterface.InterfaceBaseCDC.Add(ethernetProtocol7InterfaceCDC);
                            break;
                        case 12:
                            ParallelInterfaceCDC parallelInterfaceCDC = new ParallelInterfaceCDC();
                            for (int j = 0; j < Communication.Length; j++)
                            {
                                parallelInterfaceCDC.ArrSelectableProtocols.Add((eSelectableProtocol)Convert.ToInt32(Communication[j]));
                            }
                            communicationInterface.InterfaceBaseCDC.Add(parallelInterfaceCDC);
                            break;
                        case 13:
                            USBInterfaceCDC usbInterfaceCDC = new USBInterfaceCDC();
                            for (int j = 0; j < Communication.Length; j++)
                            {
                                usbInterfaceCDC.ArrSelectableProtocols.Add((eSelectableProtocol)Convert.ToInt32(Communication[j]));
                            }
                            communicationInterface.InterfaceBaseCDC.Add(usbInterfaceCDC);
                            break;
                        case 14:
                            USB1InterfaceCDC usb1InterfaceCDC = new USB1InterfaceCDC();
                            for (int j = 0; j < Communication.Length; j++)
                            {
                                usb1InterfaceCDC.ArrSelectableProtocols.Add((eSelectableProtocol)Convert.ToInt32(Communication[j]));
                            }
                            communicationInterface.InterfaceBaseCDC.Add(usb1InterfaceCDC);
                            break;
                    }
                }
            }

            //Insert Wifi section when the current OIType supports Wifi
            if (null != CurrentOITypeHelper.Instance.CurrentOIType && CurrentOITypeHelper.Instance.CurrentOIType.IsSupportWifiUSB())
            {
                // The Wifi entry carries no protocols read from the INI.
                WifiInterfaceCDC wifiInterface = new WifiInterfaceCDC();
                // With all fifteen entries present, position 5 falls between Ethernet and
                // Protocol1. If fewer than five entries were added, Insert throws
                // ArgumentOutOfRangeException.
                communicationInterface.InterfaceBaseCDC.Insert(5, wifiInterface);
            }
        }

        /// <summary>
        /// Method to Return NV to WinLDR device convert INI file path
        /// </summary>
        /// <returns></returns>
        public string QueryNV2ToWinLDRDeviceConvertIniFilePath()
        {
            // Returned exactly as stored in the project's GENERAL section, with no directory
            // prefix.
            return Configuration.Default.Profiles[ProfileName].GetValue("GENERAL", "NVToWinLDRDeviceConvertFile", "");
        }
        #endregion
        #endregion
        #endregion
    }
}
