/*
 * Reads one OI type's INI profiles through the shared Configuration registry and answers queries
 * about its models, colors, drivers, serial and Ethernet defaults, and stored IP addresses.
 * Initialize loads the reference, color and IP-address profiles, then builds in-memory color
 * tables that the RGB, label and byte lookups search. Many driver queries read sections of the
 * profile named by ProfileName and of the model held in m_sOIType_ModelSection, which
 * SetCurrentModel assigns, so their results depend on that model being set. Device-table queries
 * turn a protocol into a file through an XML configuration, load that file as a profile, read it
 * and often unregister it again. IP-address settings live in an INI in the temporary folder and
 * are written back through the same registry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.IO;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common;
using WindOINV3.CDC;
using System.Globalization;
using WindOINV3.ConfigurationManager;
using WindOINV3.Common.MultiOIType;
using Common.Defines;

namespace WindOINV3.ProjectDB
{
    /// <summary>
    /// class holds information of a particular OIType.
    /// This class should be singleton. The exe should says runs only one OIType
    /// The class is initialized based of the OIType passed to the exe 
    /// </summary>
    public class OItypeData
    {
        #region Declaration
        /// <summary>
        /// Holds the full path of the reference file
        /// </summary>
        private string strReferenceFilePath;

        /// <summary>
        /// Holds the full path of the profile file
        /// </summary>
        private string strProfilePath;
        /// <summary>
        /// Registry name of the main profile. The constructor derives it from the passed path and
        /// Initialize replaces it with the reference file's name, so after Initialize every query
        /// through ProfileName reads the reference file.
        /// </summary>
        private string strProfileName;

        /// <summary>
        /// Holds the related color file. Each major OIType has a color definition 
        /// </summary>
        private string strColorProfilePath;

        /// <summary>
        /// Registry name of the color profile, set by Initialize; QueryColorCount finds the color
        /// profile by this name.
        /// </summary>
        private string strColorProfileName;

        /// <summary>
        /// Full path of the IP-address INI in the temporary folder. Initialize sets it, and
        /// ReadIPAddressSingleUnitSettings also sets it when it is still null; the IP-address read,
        /// write and remove methods all take the profile name from it.
        /// </summary>
        private string strIPAddressProfilePath;

        /// <summary>
        /// Overrides oftype.ini reference file
        /// </summary>
        private string strReferenceFile;

        /// <summary>
        /// Supplies the current OI type and each type's INI path for the model and reference-file
        /// queries; several other methods go through ConfigurationDataBase.Default instead, which
        /// need not be this object.
        /// </summary>
        public ConfigurationDataBase m_ConfigurationDataBase;
        /// <summary>
        /// Registry key of the profile read by the driver, manufacturer and model-section queries;
        /// assigning another loaded profile's name redirects those queries to it.
        /// </summary>
        public string ProfileName
        {
            set { strProfileName = value; }
            get { return strProfileName; }
        }
        /// <summary>
        /// The constructor stores the OI type file here; Initialize replaces it with the reference
        /// file's full path.
        /// </summary>
        public string ProfilePath
        {
            set { strProfilePath = value; }
            get { return strProfilePath; }
        }
        public string ColorProfileName
        {
            set { strColorProfileName = value; }
            get { return strColorProfileName; }
        }

        /// <summary>
        /// Section name of the selected model. The color loaders read this section from the color
        /// file, the model queries read it from the main profile, and QueryProtocolListForMfr
        /// prefixes it to a manufacturer name to form the driver-list section. It has no initial
        /// value; SetCurrentModel assigns it.
        /// </summary>
        string m_sOIType_ModelSection;

        /// <summary>
        /// Color lookup keyed by Color.ToArgb(). It holds every entry the last loader accepted, the
        /// None, TMC and Transparent entries included; when two entries share an ARGB value only
        /// the first one read is kept.
        /// </summary>
        Dictionary<int, ColorInfoCDC> m_ColorInfoCollection = new Dictionary<int, ColorInfoCDC>();
        /// <summary>
        /// Accepted colors in file order without the three special entries; GetColorInfoList
        /// returns this same list object, which each reload clears and refills.
        /// </summary>
        List<ColorInfoCDC> m_ColorInfo = new List<ColorInfoCDC>();
        /// <summary>
        /// Every four-field color entry except those labelled COLOUR_NONE or COLOUR_TMC, built
        /// without label colors and with duplicates kept; GetColorPalleteList returns it.
        /// </summary>
        List<ColorInfoCDC> m_ColorPallete = new List<ColorInfoCDC>();

        /// <summary>
        /// Fallback lookup filled only by InitializeColorData, through InitializeColorData256Back,
        /// from every four-field entry. The RGB, label and byte queries consult it after the main
        /// table misses and skip it while it is empty, which it stays for color types.
        /// </summary>
        Dictionary<int, ColorInfoCDC> backColorInfoCollection256 = new Dictionary<int, ColorInfoCDC>();
        /// <summary>
        /// List companion of the fallback lookup, without the special entries; GetBackColorInfoList
        /// returns it.
        /// </summary>
        List<ColorInfoCDC> backColorInfo = new List<ColorInfoCDC>();

        /// <summary>
        /// Results of the last GetColor call: GetColor replaces one of these two references with
        /// its new list, and the GetOption getters return them, so each starts empty until GetColor
        /// runs for that unit.
        /// </summary>
        List<ColorInfoCDC> m_ColorLCDColorInfo = new List<ColorInfoCDC>();
        List<ColorInfoCDC> m_MonoLCDColorInfo = new List<ColorInfoCDC>();

        /// <summary>
        /// Special entries found by their label matching the first, second and third item of
        /// Constants.INVALID_COLOUR. Each loader overwrites them when it meets the label, and
        /// m_ColorNone is given fully transparent black, so its ARGB key is 0; they stay null when
        /// the label never occurs.
        /// </summary>
        private ColorInfoCDC m_ColorNone;
        private ColorInfoCDC m_ColorTMC;
        private ColorInfoCDC m_ColorTransparent;



        #endregion
        /// <summary>
        /// First DEVDISPFORMAT token value that QueryDriverDevDispFormat reports as visible.
        /// </summary>
        const int DEVICE_DIPLAY_FORMAT_VISIBLE = 1;
        /// <summary>
        /// public constructor for OItypeData class
        /// Can be initialized with the path of the OIType to be opened
        /// </summary>
        /// <param name="strProfilePath"></param>
        /// 
        public OItypeData(ConfigurationDataBase a_ConfigurationDataBase, string a_strProfilePath)
        {
            // Until Initialize runs, strProfilePath and ProfileName point at the passed OI type
            // file itself, and the color and IP-address paths stay null.
            this.m_ConfigurationDataBase = a_ConfigurationDataBase;
            strProfilePath = a_strProfilePath;
            strProfileName = Configuration.GetProfileNameFromPath(a_strProfilePath);
        }

        /// <summary>
        /// Loads the profiles around the OI type file at profilePath and builds the color tables.
        /// That file must already be registered, because GetReferenceFile and GetColorFile read its
        /// GENERAL section from the registry without loading it. The reference and color files are
        /// both looked for in profilePath's directory. Afterwards strProfilePath and ProfileName
        /// name the reference file, not profilePath, so driver and manufacturer queries read the
        /// reference file.
        /// </summary>
        public void Initialize(string profilePath)
        {
            // The reference path is profilePath's directory plus the REFERENCEFILE value, e.g.
            // 'dir\type.ini' with REFERENCEFILE 'ref.ini' gives 'dir\ref.ini'; an empty value
            // yields the directory followed by a backslash.
            strProfilePath = Path.GetDirectoryName(profilePath) + "\\" + GetReferenceFile(profilePath);
            Configuration.AddProfile(strProfilePath);
            strProfileName = Configuration.GetProfileNameFromPath(strProfilePath);

            strColorProfilePath = Path.GetDirectoryName(profilePath) + "\\" + GetColorFile(profilePath);
            // The IP-address INI sits in the temporary folder, not beside the OI type files, and
            // is registered before IsConvertIpAddressINI reads its sections.
            strIPAddressProfilePath = Helper.getTemporaryFolderPath() + Path.DirectorySeparatorChar + HGDefines.IPADDRESS_INI;
            Configuration.AddProfile(strColorProfilePath);
            Configuration.AddProfile(strIPAddressProfilePath);
            // When the check changed any port keys in memory, the whole IP-address profile is
            // written back so the file on disk holds the PortNumber layout.
            if (IsConvertIpAddressINI())
            {
                Configuration.Default.Profiles[HGDefines.IPADDRESS_INI].Write();
            }
            strColorProfileName = Configuration.GetProfileNameFromPath(strColorProfilePath);
            // AddReferenceFile loads the reference file of the type that
            // ConfigurationDataBase.Default reports as current, which need not be the file reached
            // through profilePath.
            AddReferenceFile();
            // Color types build the main tables from every four-field entry; other types also get
            // the fallback tables and a main table filtered to the fixed label list. The palette
            // is built in both cases, after the tables.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor())
            {
                InitializeColorData256();
            }
            else
            {
                InitializeColorData();
            }
            InitializeColorPallete();

        }


        /// <summary>
        /// Moves the in-memory IP-address profile to the PortNumber key and reports whether
        /// anything changed. TARGET IP ADDRESS gets PortNumber with the default port when it lacks
        /// one. Each numbered section from COUNT down to 1 that has the old 'Port Number' key, or
        /// lacks PortNumber, loses 'Port Number' and gets PortNumber set to the default port, so an
        /// old port value is not carried over. Example: COUNT 2 where only section 2 holds 'Port
        /// Number' leaves section 2 with PortNumber at the default and returns true.
        /// </summary>
        private bool IsConvertIpAddressINI()
        {
            bool isConvert = false;
            Dictionary<string, string> ipAddressBrowserInfo = new Dictionary<string, string>();
            ipAddressBrowserInfo = Configuration.Default.Profiles[HGDefines.IPADDRESS_INI].Sections["TARGET IP ADDRESS"].KeyValueItem;
            if (!ipAddressBrowserInfo.ContainsKey("PortNumber"))
            {
                isConvert = true;
                ipAddressBrowserInfo.Add("PortNumber", HGDefines.DEFAULT_PORT_NUMBER.ToString());
            }
            if (Configuration.Default.Profiles[HGDefines.IPADDRESS_INI].Sections.ContainsKey("IPADDRESSES"))
            {
                ipAddressBrowserInfo = Configuration.Default.Profiles[HGDefines.IPADDRESS_INI].Sections["IPADDRESSES"].KeyValueItem;
                // A missing COUNT key makes the dictionary indexer throw KeyNotFoundException and
                // a non-numeric one makes Convert.ToInt32 throw FormatException; COUNT 0 skips the
                // loop, and the count of numbered sections must match COUNT for the section
                // lookups to succeed.
                int ipAddressCount = Convert.ToInt32(ipAddressBrowserInfo["COUNT"]);
                for (int ipAdressLoop = ipAddressCount; ipAdressLoop > 0; ipAdressLoop--)
                {
                    ipAddressBrowserInfo = Configuration.Default.Profiles[HGDefines.IPADDRESS_INI].Sections[ipAdressLoop.ToString()].KeyValueItem;
                    if (ipAddressBrowserInfo.ContainsKey("Port Number") || !ipAddressBrowserInfo.ContainsKey("PortNumber"))
                    {
                        isConvert = true;
                        if (ipAddressBrowserInfo.ContainsKey("Port Number"))
                        {
                            ipAddressBrowserInfo.Remove("Port Number");
                        }
                        ipAddressBrowserInfo.Add("PortNumber", HGDefines.DEFAULT_PORT_NUMBER.ToString());
                    }

                }
            }
            return isConvert;
        }

        /// <summary>
        /// Registers the reference file named in the current type's INI and records its name and
        /// full path in strReferenceFile and strReferenceFilePath. When the type has no INI path
        /// nothing is loaded and both fields keep their earlier values.
        /// </summary>
        private void AddReferenceFile()
        {
            string strProfilePath = m_ConfigurationDataBase.QueryINIFilePathFromOIType(ConfigurationDataBase.Default.GetCurrentOIType());
            if (!string.IsNullOrEmpty(strProfilePath))
            {
                strReferenceFile = GetReferenceFile(strProfilePath);
                strReferenceFilePath = Path.GetDirectoryName(strProfilePath) + "\\" + strReferenceFile;
                Configuration.AddProfile(strReferenceFilePath);
            }
        }

        /// <summary>
        /// Returns the Items key of the model section in the color profile, 0 when missing. The
        /// path built here is reduced straight back to a profile name, so the lookup is really by
        /// strColorProfileName and needs Initialize to have set it.
        /// </summary>
        public int QueryColorCount()
        {
            int nColorCount = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(Path.GetDirectoryName(strProfilePath) + "\\" + strColorProfileName)].GetValue(m_sOIType_ModelSection, "Items", 0);
            return nColorCount;
        }

        #region Functions from reference file and OItypes ini


        /// <summary>
        /// Returns the REFERENCEFILE value from the GENERAL section of the profile registered for
        /// INIFilePath, or an empty string when the key is missing. The profile must already be in
        /// the registry; nothing is loaded here.
        /// </summary>
        public string GetReferenceFile(string INIFilePath)
        {
            return Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(INIFilePath)]
                                                       .GetValue(Constants.GENERAL, Constants.REFERENCEFILE, "");
        }
        /// <summary>
        /// Like GetReferenceFile but for COLORFILE, with any directory stripped from the value, so
        /// Initialize always looks for the color file beside the OI type file.
        /// </summary>
        private string GetColorFile(string INIFilePath)
        {
            return Path.GetFileName(Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(INIFilePath)]
                                                       .GetValue(Constants.GENERAL, Constants.COLORFILE, ""));
        }

        /// <summary>
        /// Full path of the current type's reference file, built from the directory of that type's
        /// INI.
        /// </summary>
        public string QueryOIRefFilename()
        {
            return QueryOIRefFilename(m_ConfigurationDataBase.GetCurrentOIType());
        }

        /// <summary>
        /// The type's INI must be registered, since GetReferenceFile reads it from the registry
        /// rather than from disk.
        /// </summary>
        public string QueryOIRefFilename(eOIType CurrentOIType)
        {
            string strOITypeINIPath = m_ConfigurationDataBase.QueryINIFilePathFromOIType(CurrentOIType);
            string strRefFilename = GetReferenceFile(strOITypeINIPath);
            return Path.GetDirectoryName(strOITypeINIPath) + "\\" + strRefFilename;
        }

        /// <summary>
        /// Returns all OIType available in the current oftype system
        /// </summary>
        /// <returns></returns>
        public List<string> QueryAllOITypeModels()
        {
            // SetRelatedProfiles runs before any lookup so the type's profiles are in place. The
            // reference file is then loaded when needed, and if neither loading nor an earlier
            // registration succeeds an empty list is returned.
            List<string> m_Models = new List<string>();
            eOIType currentType = m_ConfigurationDataBase.GetCurrentOIType();
            m_ConfigurationDataBase.SetRelatedProfiles(currentType);
            string mainINIFile = m_ConfigurationDataBase.QueryINIFilePathFromOIType(currentType);
            string strReferenceFile = GetReferenceFile(mainINIFile);
            string refFile = Path.GetDirectoryName(mainINIFile) + "\\" + strReferenceFile;
            if (Configuration.AddProfile(refFile) || Configuration.IsProfilePresent(Configuration.GetProfileNameFromPath(refFile)))
            {
                // Capacity doubles as the item count: it is set to MODELS/Items and bounds the
                // loop, and because Add never pushes Count past it the bound stays fixed. Items 3
                // reads keys '1', '2' and '3'; a missing numbered key adds an empty string.
                m_Models.Capacity = Configuration.Default.Profiles[strReferenceFile].GetValue(Constants.MODELS, Constants.ITEMS, 0);
                for (int eachModel = 1; eachModel <= m_Models.Capacity; eachModel++)
                {
                    m_Models.Add(Configuration.Default.Profiles[strReferenceFile].GetValue(Constants.MODELS, eachModel.ToString(), ""));
                }
            }
            return m_Models;
        }


        /// <summary>
        /// Returns all models corrosponding to the string model corrosponding to the string 
        /// to the 
        /// </summary>
        /// <param name="strOIType"></param>
        /// <returns></returns>

        public List<string> QueryAllModels(string strOIType)
        {
            // Same listing as QueryAllOITypeModels, but for the OI type named by strOIType, and it
            // returns an empty list when that type has no INI path instead of building a path from
            // an empty string.
            List<string> m_Models = new List<string>();
            eOIType currentType = m_ConfigurationDataBase.QueryOITypeEnumFromString(strOIType);
            m_ConfigurationDataBase.SetRelatedProfiles(currentType);
            string mainINIFile = m_ConfigurationDataBase.QueryINIFilePathFromOIType(currentType);
            if (!string.IsNullOrEmpty(mainINIFile))
            {
                string strReferenceFile = GetReferenceFile(mainINIFile);
                string refFile = Path.GetDirectoryName(mainINIFile) +
                                Path.DirectorySeparatorChar + strReferenceFile;
                if (Configuration.AddProfile(refFile) || Configuration.IsProfilePresent(Configuration.GetProfileNameFromPath(refFile)))
                {
                    m_Models.Capacity = Configuration.Default.Profiles[strReferenceFile].GetValue(Constants.MODELS, Constants.ITEMS, 0);
                    for (int eachModel = 1; eachModel <= m_Models.Capacity; eachModel++)
                    {
                        m_Models.Add(Configuration.Default.Profiles[strReferenceFile].GetValue(Constants.MODELS, eachModel.ToString(), ""));
                    }
                }
            }
            return m_Models;
        }
        /// <summary>
        /// Return the model string that is assigned to the particualar ModelCode
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string QueryModelStringFromByte(Int16 model)
        {
            // Scans the current type's models in list order and returns the first whose Model key
            // equals model, or an empty string. Each QueryModel call also rewrites the
            // strReferenceFile field as a side effect.
            List<string> m_Models = QueryAllOITypeModels();
            for (int i = 0; i < m_Models.Count; i++)
            {
                if (QueryModel(m_Models[i], ConfigurationDataBase.Default.GetCurrentOIType()) == model)
                {
                    return m_Models[i];
                }
            }
            return "";
        }

        public string QueryModelStringFromColorType(eOIType m_eOIType, UInt16 sOITypeID)
        {
            // Converts the type enum to its string form, lists that type's models and returns the
            // first whose Model value equals sOITypeID, or an empty string. The Int16 from
            // QueryModel and the UInt16 ID are compared as int, so an ID above 32767 cannot match.
            string sOITypeString = string.Empty;
            ConfigurationDataBase.Default.QueryOITypeStringFromEnum(m_eOIType, ref sOITypeString);
            List<string> lstModels = QueryAllModels(sOITypeString);
            for (int ilstModelCount = 0; ilstModelCount < lstModels.Count; ilstModelCount++)
            {
                if (QueryModel(lstModels[ilstModelCount], m_eOIType) == sOITypeID)
                {
                    return lstModels[ilstModelCount];
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Builds the color tables for types that are not color types. The fallback tables are
        /// filled first from every four-field entry; then the main tables keep only entries whose
        /// trimmed third field is in the fixed label list or in Constants.INVALID_COLOUR. Any
        /// exception, such as a missing model section or a bad field, is swallowed and leaves the
        /// tables as far as they were filled.
        /// </summary>
        public void InitializeColorData()
        {
            try
            {
                InitializeColorData256Back(backColorInfoCollection256, backColorInfo);

                Dictionary<string, string> colorInfo = new Dictionary<string, string>();
                colorInfo = (new INICollection()).GetINIFile(strColorProfilePath).Sections[m_sOIType_ModelSection].KeyValuePair;

                m_ColorInfoCollection.Clear();
                m_ColorInfo.Clear();
                // Fixed list of 16 label strings; an entry whose label is in neither this list nor
                // the invalid-colour list stays out of the main tables but can still be in the
                // fallback tables.
                List<string> listColors = new List<string>("000,255,001,002,003,004,005,006,007,008,009,010,011,012,013,014".Split(','));
                List<string> listBackColors = new List<string>(Constants.INVALID_COLOUR.Split(','));
                foreach (string eachColor in colorInfo.Values)
                {
                    // An entry must split into exactly four comma fields (RGB, byte value, label,
                    // label color); any other shape is skipped.
                    if (eachColor.Split(',').Length == 4)
                    {
                        // Both lists are matched against the trimmed label, so spaces around a
                        // label do not keep it out.
                        if (listColors.Contains(eachColor.Split(',').GetValue(2).ToString().Trim()) ||
                            listBackColors.Contains(eachColor.Split(',').GetValue(2).ToString().Trim()))
                        {
                            ColorInfoCDC curColor = GetColorCDCByStr(eachColor, true);
                            // The first, second and third invalid-colour items mark the None, TMC
                            // and Transparent entries; None is forced to ARGB 0 before it is
                            // keyed. Every other accepted entry goes to m_ColorInfo in file order.
                            if (eachColor.Split(',').GetValue(2).ToString().Trim() == listBackColors[0])
                            {
                                curColor.RGBClr = Color.FromArgb(0, 0, 0, 0);
                                this.m_ColorNone = curColor;
                            }
                            else if (eachColor.Split(',').GetValue(2).ToString().Trim() == listBackColors[1])
                            {
                                this.m_ColorTMC = curColor;
                            }
                            else if (eachColor.Split(',').GetValue(2).ToString().Trim() == listBackColors[2])
                            {
                                this.m_ColorTransparent = curColor;
                            }
                            else
                            {
                                m_ColorInfo.Add(curColor);
                            }
                            // Accepted entries, special ones too, are keyed by ARGB; a later entry
                            // with an ARGB value already present is dropped, so lookups return the
                            // first one.
                            if (m_ColorInfoCollection.ContainsKey(curColor.RGBClr.ToArgb()) == false)
                            {
                                m_ColorInfoCollection.Add(curColor.RGBClr.ToArgb(), curColor);//for CDC first parameter is int(colr object is casted to int) and for WPF it is Color(type is Color)
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the main tables for color types from every four-field entry, with no label
        /// filter. The fallback tables are not touched here, so the fallback lookups stay empty for
        /// these types. Special labels are handled and exceptions swallowed as in
        /// InitializeColorData.
        /// </summary>
        public void InitializeColorData256()
        {
            try
            {
                Dictionary<string, string> colorInfo = new Dictionary<string, string>();
                colorInfo = (new INICollection()).GetINIFile(strColorProfilePath).Sections[m_sOIType_ModelSection].KeyValuePair;

                m_ColorInfoCollection.Clear();
                m_ColorInfo.Clear();
                string[] listBackColors = Constants.INVALID_COLOUR.Split(',');
                foreach (string eachColor in colorInfo.Values)
                {
                    string[] strEachColor = eachColor.Split(',');
                    if (strEachColor.Length == 4)
                    {
                        ColorInfoCDC curColor = GetColorCDCByStr(eachColor, true);
                        if (strEachColor[2].Trim() == listBackColors[0])
                        {
                            curColor.RGBClr = Color.FromArgb(0, 0, 0, 0);
                            this.m_ColorNone = curColor;
                        }
                        else if (strEachColor[2].Trim() == listBackColors[1])
                        {
                            this.m_ColorTMC = curColor;
                        }
                        else if (strEachColor[2].Trim() == listBackColors[2])
                        {
                            this.m_ColorTransparent = curColor;
                        }
                        else
                        {
                            m_ColorInfo.Add(curColor);
                        }
                        if (m_ColorInfoCollection.ContainsKey(curColor.RGBClr.ToArgb()) == false)
                        {
                            //for CDC first parameter is int(colr object is casted to int) and for WPF it is Color(type is Color)
                            m_ColorInfoCollection.Add(curColor.RGBClr.ToArgb(), curColor);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the caller's dictionary and list from the model section after clearing them;
        /// InitializeColorData passes the fallback tables. It still writes this object's
        /// m_ColorNone, m_ColorTMC and m_ColorTransparent, which the caller's next load overwrites
        /// when the labels occur again.
        /// </summary>
        public void InitializeColorData256Back(Dictionary<int, ColorInfoCDC> colorInfoCollection, List<ColorInfoCDC> colorInfo)
        {
            try
            {
                Dictionary<string, string> colorInfoDic = new Dictionary<string, string>();
                colorInfoDic = (new INICollection()).GetINIFile(strColorProfilePath).Sections[m_sOIType_ModelSection].KeyValuePair;
                colorInfoCollection.Clear();
                colorInfo.Clear();
                string[] listBackColors = Constants.INVALID_COLOUR.Split(',');
                foreach (string eachColor in colorInfoDic.Values)
                {
                    string[] strEachColor = eachColor.Split(',');
                    if (strEachColor.Length == 4)
                    {
                        ColorInfoCDC curColor = GetColorCDCByStr(eachColor, true);
                        if (strEachColor[2].Trim() == listBackColors[0])
                        {
                            curColor.RGBClr = Color.FromArgb(0, 0, 0, 0);
                            this.m_ColorNone = curColor;
                        }
                        else if (strEachColor[2].Trim() == listBackColors[1])
                        {
                            this.m_ColorTMC = curColor;
                        }
                        else if (strEachColor[2].Trim() == listBackColors[2])
                        {
                            this.m_ColorTransparent = curColor;
                        }
                        else
                        {
                            colorInfo.Add(curColor);
                        }
                        if (colorInfoCollection.ContainsKey(curColor.RGBClr.ToArgb()) == false)
                        {
                            colorInfoCollection.Add(curColor.RGBClr.ToArgb(), curColor);//for CDC first parameter is int(colr object is casted to int) and for WPF it is Color(type is Color)
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the palette from every four-field entry except those labelled
        /// Constants.COLOUR_NONE or Constants.COLOUR_TMC. setLabelClrFlag is false, so the fourth
        /// field is not parsed and LabelClr keeps its default. Duplicates stay, unlike in the keyed
        /// tables, and exceptions are swallowed.
        /// </summary>
        private void InitializeColorPallete()
        {
            try
            {
                Dictionary<string, string> colorInfo = new Dictionary<string, string>();
                colorInfo = (new INICollection()).GetINIFile(strColorProfilePath).Sections[m_sOIType_ModelSection].KeyValuePair;
                m_ColorPallete.Clear();
                string[] listBackColors = new string[] { Constants.COLOUR_NONE, Constants.COLOUR_TMC };
                foreach (string eachColor in colorInfo.Values)
                {
                    string[] strEachColor = eachColor.Split(',');
                    if (strEachColor.Length == 4 &&
                        strEachColor[2].Trim() != listBackColors[0] &&
                        strEachColor[2].Trim() != listBackColors[1])
                    {
                        ColorInfoCDC curColor = GetColorCDCByStr(eachColor, false);
                        m_ColorPallete.Add(curColor);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads colors from the WIND_OI_NV4OPTION section, not the model section. LCDDisplayUnitNX
        /// accepts every four-field entry, MonoLCDDisplayUnitNX only those with a label in the
        /// fixed 16-label list, and any other eModel none; the three invalid labels are dropped
        /// each time. The result replaces the mono list for MonoLCDDisplayUnitNX and the color list
        /// otherwise, even when empty. Exceptions are not caught here.
        /// </summary>
        public List<ColorInfoCDC> GetColor(eModel color)
        {
            List<ColorInfoCDC> colorInfo = new List<ColorInfoCDC>();
            Dictionary<string, string> colorInfoDic = new Dictionary<string, string>();
            colorInfoDic = (new INICollection()).GetINIFile(strColorProfilePath).Sections[Constants.WIND_OI_NV4OPTION].KeyValuePair;
            List<string> listColors = new List<string>("000,255,001,002,003,004,005,006,007,008,009,010,011,012,013,014".Split(','));
            List<string> listBackColors = new List<string>(Constants.INVALID_COLOUR.Split(','));
            foreach (string eachColor in colorInfoDic.Values)
            {
                if (eachColor.Split(',').Length == 4)
                {
                    if (color == eModel.LCDDisplayUnitNX ||
                        (color == eModel.MonoLCDDisplayUnitNX && listColors.Contains(eachColor.Split(',').GetValue(2).ToString().Trim())))
                    {

                        ColorInfoCDC eachColorInfo = GetColorCDCByStr(eachColor, true);
                        if (eachColor.Split(',').GetValue(2).ToString().Trim() != listBackColors[0] &&
                            eachColor.Split(',').GetValue(2).ToString().Trim() != listBackColors[1] &&
                            eachColor.Split(',').GetValue(2).ToString().Trim() != listBackColors[2])
                        {
                            colorInfo.Add(eachColorInfo);
                        }
                    }
                }
            }
            if (color == eModel.MonoLCDDisplayUnitNX)
            {
                m_MonoLCDColorInfo = colorInfo;
            }
            else
            {
                m_ColorLCDColorInfo = colorInfo;
            }
            return colorInfo;
        }
        /// <summary>
        /// Creates colorinfo object form a string
        /// </summary>
        /// 
        /// <param name="colorString"></param>
        /// <returns>If the input string was not present as ColorInfo class corrosponding object is created and returned</returns>
        private ColorInfoCDC GetColorCDCByStr(string colorString, bool setLabelClrFlag)
        {
            // The RGB field skips its first two characters and its three byte pairs are reversed
            // to form an HTML code. For '0x0000FF': '0000FF' becomes 'FF' + '00' + '00', so
            // '#FF0000', pure red.
            ColorInfoCDC colorInfo = new ColorInfoCDC();
            string colorCode = colorString.Split(',').GetValue(0).ToString().Substring(2).Substring(4) +
                               colorString.Split(',').GetValue(0).ToString().Substring(2).Substring(2, 2) +
                               colorString.Split(',').GetValue(0).ToString().Substring(2).Substring(0, 2);

            // ColorTranslator.FromHtml gives an opaque color, so every entry keyed right after
            // this carries alpha 255 in its ARGB key until a loader overrides None.
            colorInfo.RGBClr = ColorTranslator.FromHtml("#" + colorCode);
            // The byte field is parsed as hex and then converted to byte: '1F' gives 31, while
            // '100' (256) makes Convert.ChangeType throw OverflowException to the caller.
            Int64 iOIData = Int64.Parse(colorString.Split(',').GetValue(1).ToString(), NumberStyles.HexNumber);
            Type type = typeof(byte);
            object result = Convert.ChangeType(iOIData, type);
            colorInfo.OIData = Convert.ToByte(result);
            // The label is stored untrimmed; the loaders and the text lookup trim before
            // comparing.
            colorInfo.LabelString = colorString.Split(',').GetValue(2).ToString();
            if (setLabelClrFlag)
            {
                // The label color field is trimmed and its byte pairs reversed the same way as the
                // RGB field; this runs only when setLabelClrFlag is true.
                string colorCode1 = colorString.Split(',').GetValue(3).ToString().Trim();
                colorCode = colorCode1.Substring(2).Substring(4) +
                                    colorCode1.Substring(2).Substring(2, 2) +
                                    colorCode1.ToString().Substring(2).Substring(0, 2);
                colorInfo.LabelClr = ColorTranslator.FromHtml("#" + colorCode);
            }
            return colorInfo;
        }

        /// <summary>
        /// Returns the list from the last GetColor call for a unit other than the mono LCD one, or
        /// an empty list before any such call.
        /// </summary>
        public List<ColorInfoCDC> GetOptionColorLCDColorList()
        {
            return m_ColorLCDColorInfo;
        }
        /// <summary>
        /// Returns the list from the last GetColor call for MonoLCDDisplayUnitNX, or an empty list
        /// before any such call.
        /// </summary>
        public List<ColorInfoCDC> GetOptionMonoLCDColorList()
        {
            return m_MonoLCDColorInfo;
        }
        /// <summary>
        /// this equivalent of QueryColor()
        /// Color object created for the color code is returned
        /// This is manintained as a member so the create is done only once
        /// </summary>
        /// <returns>List Containg 64/100 colors in Active color list </returns>
        public List<ColorInfoCDC> GetColorInfoList()
        {
            // Returns the live list; a later load clears and refills this same object, so callers
            // holding it see the change.
            return m_ColorInfo;
        }
        public List<ColorInfoCDC> GetBackColorInfoList()
        {
            // Stays empty for color types, since only InitializeColorData fills the fallback
            // tables.
            return this.backColorInfo;
        }

        /// <summary>
        /// Returns the entire colors in the Color proile even the invalid color pellete
        /// </summary>
        /// <returns></returns>
        public List<ColorInfoCDC> GetColorPalleteList()
        {
            return m_ColorPallete;
        }

        /// <summary>
        /// This getter and the next two return null until a loader meets the matching special
        /// label; the None entry then has ARGB 0.
        /// </summary>
        public ColorInfoCDC GetColorTMC()
        {
            return m_ColorTMC;
        }
        public ColorInfoCDC GetColorTransparent()
        {
            return m_ColorTransparent;
        }

        public ColorInfoCDC GetColorNone()
        {
            return m_ColorNone;
        }


        /// <summary>
        /// Returns a Label string paired to the input color
        /// </summary>
        /// <param name="RGB"></param>
        /// <returns></returns>
        public string QueryLabelStringFromRGB(Color RGB)
        {
            // Looks the ARGB value up in the main table, then, when that gives no label or an
            // empty one and the fallback table has entries, in the fallback table; an empty string
            // means neither matched. Alpha counts, so an opaque black does not match the None
            // entry stored with alpha 0.
            ColorInfoCDC tempColor = null;
            string sColor = string.Empty;
            if (m_ColorInfoCollection.TryGetValue(RGB.ToArgb(), out tempColor))
            {
                sColor = tempColor.LabelString;
            }

            ColorInfoCDC tempColor256 = null;
            if (String.IsNullOrEmpty(sColor) && (backColorInfoCollection256.Count > 0))
            {
                if (backColorInfoCollection256.TryGetValue(RGB.ToArgb(), out tempColor256))
                {
                    sColor = tempColor256.LabelString;
                }
            }
            return sColor;
        }
        /// <summary>
        /// Returns a byte value paired to the input color
        /// </summary>
        /// <param name="RGB"></param>
        /// <returns></returns>
        public byte QueryOIDataFromRGB(Color RGB)
        {
            // Same two-step lookup for the byte value. A main-table hit whose value is 0 is
            // handled like a miss, so the fallback table is consulted, and 0 returns when that
            // also misses.
            ColorInfoCDC tempColor = null;
            byte sColor = 0;
            if (m_ColorInfoCollection.TryGetValue(RGB.ToArgb(), out tempColor))
            {
                sColor = tempColor.OIData;
            }
            ColorInfoCDC tempColor256 = null;
            if (sColor == 0 && (backColorInfoCollection256.Count > 0))
            {
                if (backColorInfoCollection256.TryGetValue(RGB.ToArgb(), out tempColor256))
                {
                    sColor = tempColor256.OIData;
                }
            }
            return sColor;
        }

        /// <summary>
        /// Returns the correspoding System.Drawing.Color object for a 
        /// byte value
        /// </summary>
        /// <param name="colorVal"></param>
        /// <returns></returns>
        public Color QueryRGBFromByteColorVal(byte colorVal)
        {
            // Searches the main table in enumeration order, then the fallback table, for the first
            // entry with that byte value. With no match the result is the default Color, whose
            // IsEmpty is true and whose ARGB is 0.
            Color selColor = new Color();
            bool foundColor = false;
            foreach (int colorKey in m_ColorInfoCollection.Keys)
            {
                ColorInfoCDC tempColor = m_ColorInfoCollection[colorKey];
                if (tempColor.OIData == colorVal)
                {
                    selColor = tempColor.RGBClr;
                    foundColor = true;
                    break;
                }
            }
            if (backColorInfoCollection256.Count > 0 && !foundColor)
            {
                foreach (int colorKey in backColorInfoCollection256.Keys)
                {
                    ColorInfoCDC tempColor = backColorInfoCollection256[colorKey];
                    if (tempColor.OIData == colorVal)
                    {
                        selColor = tempColor.RGBClr;
                        break;
                    }
                }
            }
            return selColor;
        }

        /// <summary>
        /// Returns the correspoding System.Drawing.Color object for a 
        /// text value
        /// </summary>
        /// <param name="colorVal"></param>
        /// <returns></returns>
        public Color QueryRGBFromTxtColorVal(string colorVal)
        {
            // Matches a label instead of a byte. A numeric input shorter than three characters is
            // left-padded with zeros, so '7' and '07' both become '007'; longer or non-numeric
            // input is compared as given, both sides trimmed. No match returns the default Color.
            Color selColor = new Color();
            bool foundColor = false;
            int colorIndex = 0;
            if (Int32.TryParse(colorVal, out colorIndex) && (colorVal.Length < 3))
            {
                colorVal = colorVal.ToString().PadLeft(3, '0');
            }
            foreach (int colorKey in m_ColorInfoCollection.Keys)
            {
                ColorInfoCDC tempColor = m_ColorInfoCollection[colorKey];
                if (tempColor.LabelString.Trim() == colorVal.Trim())
                {
                    selColor = tempColor.RGBClr;
                    foundColor = true;
                    break;
                }
            }
            if (backColorInfoCollection256.Count > 0 && !foundColor)
            {
                foreach (int colorKey in backColorInfoCollection256.Keys)
                {
                    ColorInfoCDC tempColor = backColorInfoCollection256[colorKey];
                    if (tempColor.LabelString.Trim() == colorVal.Trim())
                    {
                        selColor = tempColor.RGBClr;
                        break;
                    }
                }
            }
            return selColor;
        }
        #endregion

        #region OITYPES INI Based Data

        /// <summary>
        /// Returns the ModelCode value for a particular model string
        /// </summary>
        /// <param name="section"></param>
        /// <returns></returns>
        public Int16 QueryModel(string section, eOIType OIType = eOIType.NV4_Default)
        {
            // Returns the Model key of the model section in the type's reference file, 0 when
            // missing; the type defaults to NV4_Default. The reference name is stored in the
            // strReferenceFile field, and when the type has no INI path the name left by an
            // earlier call is used. The reference file must be registered under that bare name.
            string OITypeIniPath = m_ConfigurationDataBase.QueryINIFilePathFromOIType(OIType);
            if (!string.IsNullOrEmpty(OITypeIniPath))
            {
                strReferenceFile = GetReferenceFile(OITypeIniPath);
            }

            // The cast to short keeps the low 16 bits, so a stored 70000 reads as 4464.
            return (short)Configuration.Default.Profiles[strReferenceFile].GetValue(section, Constants.MODEL, 0);
        }

        public string QueryProtocolStringFromCode(int nCode)
        {
            // Reads the DRIVERS entry keyed by the code's decimal string, e.g. 12 reads key '12';
            // empty when missing.
            return Configuration.Default.Profiles[ProfileName].GetValue(Constants.DRIVERS, System.Convert.ToString(nCode), "");
        }

        /// <summary>
        /// Finds the model whose Model value equals typeID for the OI type given as an integer
        /// series ID, which is cast straight to eOIType. The type's INI and its reference file are
        /// loaded when absent; an empty string returns when the INI cannot be loaded or found or no
        /// model matches. The comparison is textual: typeID 12 matches a stored '12' but not '012'.
        /// </summary>
        public string QueryOIType(int seriesID, UInt16 typeID)
        {
            string OIType = String.Empty;
            string OITypeIniPath = String.Empty;
            string referenceIniFile = String.Empty;
            string sOITypeString = String.Empty;
            int Count = 0;

            eOIType OITypeName = (eOIType)seriesID;
            ConfigurationDataBase.Default.QueryOITypeStringFromEnum(OITypeName, ref sOITypeString);
            OITypeIniPath = ConfigurationDataBase.Default.GetINIFilePathFromOITypeString(sOITypeString);

            if (!Configuration.AddProfile(OITypeIniPath) &&
                !Configuration.IsProfilePresent(Configuration.GetProfileNameFromPath(OITypeIniPath)))
            {
                return OIType;
            }
            referenceIniFile = GetReferenceFile(OITypeIniPath);

            // The reference file is loaded from the INI's directory but checked and read by its
            // bare file name.
            if (Configuration.AddProfile(Path.GetDirectoryName(OITypeIniPath) +
                Path.DirectorySeparatorChar + referenceIniFile) ||
                Configuration.IsProfilePresent(referenceIniFile))
            {
                Count = Configuration.Default.Profiles[referenceIniFile].GetValue(Constants.MODELS, Constants.ITEMS, 0);
                for (int i = 1; i <= Count; i++)
                {
                    string sOIType = Configuration.Default.Profiles[referenceIniFile].GetValue(Constants.MODELS, i.ToString(), String.Empty);
                    string sTypeCode = Configuration.Default.Profiles[referenceIniFile].GetValue(sOIType, Constants.MODEL, String.Empty);
                    if (typeID.ToString().Equals(sTypeCode))
                    {
                        OIType = sOIType;
                        break;
                    }
                }
            }
            return OIType;
        }

        public string QueryMfrFromID(int nID)
        {
            // Each MANUFACTURERS entry is read as name, comma, id; the name of the first entry
            // whose id equals nID returns, so 'Name,3' matches nID 3. Entries without a comma are
            // skipped, a non-numeric id makes Convert.ToInt16 throw, and no match gives an empty
            // string.
            int nSecCount = Configuration.Default.Profiles[ProfileName].GetValue(Constants.MANUFACTURERS, Constants.ITEMS, 0);
            for (int nSecIndex = 1; nSecIndex <= nSecCount; nSecIndex++)
            {
                string strMfr = Configuration.Default.Profiles[ProfileName].GetValue(Constants.MANUFACTURERS, nSecIndex.ToString(), "");
                string[] arrstrMfr = strMfr.Split(',');
                if ((arrstrMfr.Length > 1) && (Convert.ToInt16(arrstrMfr[1]) == nID))
                {
                    return arrstrMfr[0];
                }
            }
            return "";
        }

        /// <summary>
        /// CODE key of the current model section in the main profile, -1 when missing.
        /// </summary>
        public int QueryModelID()
        {
            return Configuration.Default.Profiles[ProfileName].GetValue(m_sOIType_ModelSection, Constants.CODE, -1);
        }
        /// <summary>
        /// PDCODE key of the current model section, -1 when missing.
        /// </summary>
        public int QueryPDCode()
        {
            return Configuration.Default.Profiles[ProfileName].GetValue(m_sOIType_ModelSection, Constants.PDCODE, -1);
        }

        /// <summary>
        /// COLOR key of the current model section, Constants.COLORKEY when missing.
        /// </summary>
        public string QueryColorType()
        {
            return Configuration.Default.Profiles[ProfileName].GetValue(m_sOIType_ModelSection, Constants.COLOR, Constants.COLORKEY);
        }

        /// <summary>
        /// Reads numbered keys from 1 up to the section's count property and returns the values as
        /// stored; a missing numbered key adds an empty string.
        /// </summary>
        public List<string> QueryManufacturerList()
        {
            List<string> listMfrs = new List<string>();

            for (int nSecIndex = 1; nSecIndex <= Configuration.Default.Profiles[ProfileName].Sections[Constants.MANUFACTURERS].count; nSecIndex++)
            {
                listMfrs.Add(Configuration.Default.Profiles[ProfileName].GetValue(Constants.MANUFACTURERS, nSecIndex.ToString(), ""));
            }
            return listMfrs;
        }

        /// <summary>
        /// Lists the manufacturers named by the numbered keys of the current model section in the
        /// main profile, skipping empty names; an Items value of 0 returns an empty list at once.
        /// </summary>
        public List<string> QueryManufacturerListforModel()
        {
            List<string> listMfrsForModel = new List<string>();
            listMfrsForModel.Capacity =
                            Configuration.Default.Profiles[ProfileName].GetValue(m_sOIType_ModelSection, Constants.ITEMS, -1);
            if (listMfrsForModel.Capacity == 0)
            {
                return listMfrsForModel;
            }

            for (int nSecIndex = 1; nSecIndex <= listMfrsForModel.Capacity; nSecIndex++)
            {
                string strMfrName = Configuration.Default.Profiles[ProfileName].GetValue(m_sOIType_ModelSection, nSecIndex.ToString(), "");
                if (!string.IsNullOrEmpty(strMfrName))
                {
                    listMfrsForModel.Add(strMfrName);
                }

            }
            return listMfrsForModel;
        }

        /// <summary>
        /// Reads the INTERFACE key for the interface type from the named profile and splits it on
        /// DELIMITER_CHARACTER; a missing key gives a list holding one empty string, not an empty
        /// list.
        /// </summary>
        public List<string> QueryCommunicationInterfaceProtocolForOIType(
                        eCommunicationInterfaceType type, string profileName)
        {
            return new List<string>(Configuration.Default.Profiles[profileName].GetValue(
                       Constants.INTERFACE, GetCommunicationInterfaceTypeConfigStr(type), string.Empty).Split(Constants.DELIMITER_CHARACTER));
        }
        /// <summary>
        /// Maps each interface type to its INTERFACE key name; NotUsed and any value not listed
        /// give an empty string.
        /// </summary>
        public string GetCommunicationInterfaceTypeConfigStr(eCommunicationInterfaceType type)
        {
            string strType = string.Empty;
            switch (type)
            {
                case eCommunicationInterfaceType.NotUsed:
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                    strType = Constants.SERIAL1;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                    strType = Constants.SERIAL2;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                    strType = Constants.SERIAL3;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET:
                    strType = Constants.ETHERNET;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_USB1:
                    strType = Constants.USB1;
                    break;
                case eCommunicationInterfaceType.USB2:
                    strType = Constants.USB2;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL1:
                    strType = Constants.ProtocolPcLink1;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL2:
                    strType = Constants.ProtocolPcLink2;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL3:
                    strType = Constants.ProtocolPcLink3;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL4:
                    strType = Constants.ProtocolPcLink4;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL5:
                    strType = Constants.ProtocolPcLink5;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL6:
                    strType = Constants.ProtocolPcLink6;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL7:
                    strType = Constants.ProtocolPcLink7;
                    break;
                default:
                    strType = string.Empty;
                    break;
            }
            return strType;
        }

        /// <summary>
        /// Returns a protocol name, not a manufacturer: it walks the current model's manufacturers
        /// and each one's protocols in order and returns the first non-empty protocol whose PC
        /// maker code equals the maker-code constant in the comparison, or an empty string. The
        /// protocol lookups go through ConfigurationDataBase.Default.OItypeData, so they use that
        /// instance's model and profile.
        /// </summary>
        public string QueryDefaultManufacturer()
        {
            byte pcMakerCode = 0;
            List<string> lstmanufacturer = QueryManufacturerListforModel();
            foreach (string currentManufacturer in lstmanufacturer)
            {
                List<string> lstprotocol = ConfigurationDataBase.Default.OItypeData.QueryProtocolListForMfr(currentManufacturer);
                foreach (string currentprotocol in lstprotocol)
                {
                    if (!string.IsNullOrEmpty(currentprotocol))
                    {
                        pcMakerCode = ConfigurationDataBase.Default.OItypeData.QueryDriverPCMakerCode(currentprotocol);
                        if (pcMakerCode == Constants.OMRON_PCMAKER_CODE)
                        {
                            return currentprotocol;
                        }
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Driver lists live in a section named model, '-', manufacturer, so model 'M1' with
        /// manufacturer 'Name' reads section 'M1-Name'; with no model set the name starts with '-'.
        /// Items gives the count and keys '1' to Items the drivers, using Capacity as the count.
        /// </summary>
        public List<string> QueryProtocolListForMfr(string a_sMfr)
        {
            List<string> listDrivers = new List<string>();
            string strMetaDriver = m_sOIType_ModelSection + "-" + a_sMfr;
            listDrivers.Capacity = Configuration.Default.Profiles[ProfileName].GetValue(strMetaDriver, Constants.ITEMS, 0);
            for (int nSecIndex = 1; nSecIndex <= listDrivers.Capacity; nSecIndex++)
            {
                listDrivers.Add(Configuration.Default.Profiles[ProfileName].GetValue(strMetaDriver, nSecIndex.ToString(), ""));
            }
            return listDrivers;
        }

        /// <summary>
        /// Fills Protocol1 with the host IF code, Manufacture with the PC maker code and Protocol2
        /// with the machine code; QueryProtocolString reads these same three fields to find the
        /// driver again.
        /// </summary>
        public void QueryDriverInfo(string a_sDriver, ref ProjectSettingCDC a_ProjectSettingCDC)
        {
            a_ProjectSettingCDC.Protocol1 = QueryDriverHostIFCode(a_sDriver);
            a_ProjectSettingCDC.Manufacture = QueryDriverPCMakerCode(a_sDriver);
            a_ProjectSettingCDC.Protocol2 = QueryDriverMachineCode(a_sDriver);
        }

        /// <summary>
        /// The value is split on DELIMITER_CHARACTER and SPACE_CHARACTER and only the first token
        /// is parsed, so text after the first separator is ignored. A missing or non-numeric value
        /// gives 0, and the byte cast keeps the low 8 bits, so 300 becomes 44.
        /// </summary>
        public byte QueryDriverHostIFCode(string driver)
        {
            string strDriver =
            Configuration.Default.Profiles[ProfileName].GetValue(driver, Constants.DRVHOSTIFCODE, "");
            char[] splitChar = { Constants.DELIMITER_CHARACTER, Constants.SPACE_CHARACTER };
            string[] arrstrHostIFCode = strDriver.Split(splitChar);
            Int16 temp = 0;
            Int16.TryParse(arrstrHostIFCode[0], out temp);
            return (byte)temp;
        }

        /// <summary>
        /// Method to get Driver N parameter value, if this control return as value 65535, it means it is not a mulitplexed driver.
        /// </summary>
        /// <param name="driver"></param>
        /// <returns></returns>
        public byte QueryDriverHostIFCodeN(string driver)
        {
            string strDriver =
            Configuration.Default.Profiles[ProfileName].GetValue(driver, Constants.DRVHOSTIFCODEN, "");
            char[] splitChar = { Constants.DELIMITER_CHARACTER, Constants.SPACE_CHARACTER };
            string[] arrstrHostIFCode = strDriver.Split(splitChar);
            Int16 temp = 0;
            Int16.TryParse(arrstrHostIFCode[0], out temp);
            return (byte)temp;
        }

        /// <summary>
        /// This method is used to check if driver supports Mulitplex.
        /// </summary>
        /// <param name="driver"></param>
        /// <returns> False for non multiplexed drivers.</returns>
        public bool IsMultiLinkSupportedByDriver(string driver)
        {
            // Parses the first DRVHOSTIFCODEN token as Int32 and reports multi-link support unless
            // it equals 0xFFFF (65535). A missing or non-numeric value parses as 0 and therefore
            // counts as supported.
            string strDriver =
            Configuration.Default.Profiles[ProfileName].GetValue(driver, Constants.DRVHOSTIFCODEN, "");
            char[] splitChar = { Constants.DELIMITER_CHARACTER, Constants.SPACE_CHARACTER };
            string[] arrstrHostIFCode = strDriver.Split(splitChar);
            Int32 temp = 0;
            Int32.TryParse(arrstrHostIFCode[0], out temp);
            return (temp != 0xFFFF);
        }

        /// <summary>
        /// Same first-token parsing and byte truncation for PCMAKERCODE; 0 when missing.
        /// </summary>
        public byte QueryDriverPCMakerCode(string driver)
        {
            string strDriver =
            Configuration.Default.Profiles[ProfileName].GetValue(driver, Constants.PCMAKERCODE, "");
            char[] splitChar = { Constants.DELIMITER_CHARACTER, Constants.SPACE_CHARACTER };
            string[] arrstrHostIFCode = strDriver.Split(splitChar);
            Int16 temp = 0;
            Int16.TryParse(arrstrHostIFCode[0], out temp);
            return (byte)temp;
        }

        /// <summary>
        /// Unlike the byte version, a missing or empty value gives -1 and no truncation happens; a
        /// present but non-numeric first token gives 0, because TryParse sets its output to 0 on
        /// failure.
        /// </summary>
        public int QueryIntDriverPCMakerCode(string driver)
        {
            int code = -1;
            string strDriver =
                Configuration.Default.Profiles[ProfileName].GetValue(driver, Constants.PCMAKERCODE, string.Empty);
            char[] splitChar = { Constants.DELIMITER_CHARACTER, Constants.SPACE_CHARACTER };
            string[] temp = strDriver.Split(splitChar);
            if (!string.IsNullOrEmpty(temp[0]))
            {
                Int32.TryParse(temp[0], out code);
            }
            return code;
        }

        /// <summary>
        /// Same first-token parsing and byte truncation for MACHINECODE; 0 when missing.
        /// </summary>
        public byte QueryDriverMachineCode(string driver)
        {
            string strDriver = Configuration.Default.Profiles[ProfileName].GetValue(driver, Constants.MACHINECODE, "");
            char[] splitChar = { Constants.DELIMITER_CHARACTER, Constants.SPACE_CHARACTER };
            string[] arrstrHostIFCode = strDriver.Split(splitChar);
            Int16 temp = 0;
            Int16.TryParse(arrstrHostIFCode[0], out temp);
            return (byte)temp;
        }

        /// <summary>
        /// Same -1 and 0 rules as QueryIntDriverPCMakerCode, for MACHINECODE.
        /// </summary>
        public int QueryIntDriverMachineCode(string driver)
        {
            int machineCode = -1;
            string strDriver = Configuration.Default.Profiles[ProfileName].GetValue(driver, Constants.MACHINECODE, string.Empty);
            char[] splitChar = { Constants.DELIMITER_CHARACTER, Constants.SPACE_CHARACTER };
            string[] valueList = strDriver.Split(splitChar);
            if (!string.IsNullOrEmpty(valueList[0]))
            {
                Int32.TryParse(valueList[0], out machineCode);
            }
            return machineCode;
        }


        /// <summary>
        /// First MULTIDROP token as an int, 0 when missing or non-numeric;
        /// GetDefaultValuesForProtocol compares it with eCommunicationType.MULTILINK2.
        /// </summary>
        public int QueryDriverCommunicationType(string driver)
        {
            string strDriver = Configuration.Default.Profiles[ProfileName].GetValue(driver, Constants.MULTIDROP, "");
            char[] splitChar = { Constants.DELIMITER_CHARACTER, Constants.SPACE_CHARACTER };
            string[] arrstrHostIFCode = strDriver.Split(splitChar);
            Int16 temp = 0;
            Int16.TryParse(arrstrHostIFCode[0], out temp);
            return (int)temp;
        }

        public string QueryDetailsForSelectedDriver(string a_sDriver)
        {
            return Configuration.Default.Profiles[ProfileName].GetValue(a_sDriver, Constants.NOTICE, "");
        }

        public string QueryDriverName(string a_sDriver)
        {
            return Configuration.Default.Profiles[ProfileName].GetValue(a_sDriver, Constants.NAME, "");
        }

        /// <summary>
        /// -1 when the driver has no CODE key; QueryDriverDevTableFilename then builds a node ID
        /// ending in '--1'.
        /// </summary>
        public int QueryDriverCode(string a_sDriver)
        {
            return Configuration.Default.Profiles[ProfileName].GetValue(a_sDriver, Constants.CODE, -1);
        }

        public int QueryDriverIFMode(string a_sDriver)
        {
            return Configuration.Default.Profiles[ProfileName].GetValue(a_sDriver, Constants.IFMODE, -1);
        }

        /// <summary>
        /// Convert.ToInt16 throws FormatException when the first token is missing or non-numeric;
        /// the byte cast before widening keeps the result in 0..255.
        /// </summary>
        public int QueryDriverEndianType(string a_sDriver)
        {
            string temp = Configuration.Default.Profiles[ProfileName].GetValue(a_sDriver, Constants.ENDIAN, "");
            char[] splitChar = { Constants.DELIMITER_CHARACTER, Constants.SPACE_CHARACTER };
            return (byte)Convert.ToInt16(temp.Split(splitChar)[0]);
        }

        /// <summary>
        /// Returns every DELIMITER_CHARACTER field untrimmed; a missing key gives one empty string.
        /// </summary>
        public string[] QueryDriverEndianString(string a_sDriver)
        {
            string temp = Configuration.Default.Profiles[ProfileName].GetValue(a_sDriver, Constants.ENDIAN, "");
            char[] splitChar = { Constants.DELIMITER_CHARACTER };
            return (temp.Split(splitChar));
        }
        /// <summary>
        /// Function check if DEVDISPFORMAT tag is 1
        /// </summary>
        /// <param name="a_sDriver">driver name</param>
        /// <returns>true for visible</returns>
        public bool QueryDriverDevDispFormat(string a_sDriver)
        {
            // Any exception leaves intVisibile at 0, so failures read as not visible; a
            // non-numeric first token also gives 0.
            int intVisibile = 0;
            try
            {
                string temp = Configuration.Default.Profiles[ProfileName].GetValue(a_sDriver, Constants.DEVDISPFORMAT, "");
                char[] splitChar = { Constants.DELIMITER_CHARACTER, Constants.SPACE_CHARACTER };
                int.TryParse(temp.Split(splitChar)[0], out intVisibile);
            }
            catch (Exception)
            {

            }
            return (intVisibile == DEVICE_DIPLAY_FORMAT_VISIBLE);
        }

        /// <summary>
        /// Builds the node ID 'NV4-', type string, '-', driver code from
        /// ConfigurationDataBase.Default's current type and driver code, then resolves it through
        /// the XML configuration; type string 'T' with code 5 gives 'NV4-T-5'.
        /// </summary>
        public string QueryDriverDevTableFilename(string protocol)
        {
            string currentOIType = ConfigurationDataBase.Default.QueryOITypeStringForConfig(ConfigurationDataBase.Default.m_eCurrentOIType);
            int driverID = ConfigurationDataBase.Default.OItypeData.QueryDriverCode(protocol);
            string nodeID = string.Format("NV4-{0}-{1}", currentOIType, driverID.ToString());
            return QueryDriverDevTableFilenameByID(nodeID);
        }

        /// <summary>
        /// Reads the XML configuration into a new DataSet on each call and searches tables named
        /// Constants.UNIT for a row whose ID column equals nodeID. Returns the configuration folder
        /// path plus that row's file name, or an empty string when no such table or row exists. A
        /// missing or malformed file makes ReadXml throw to the caller.
        /// </summary>
        public string QueryDriverDevTableFilenameByID(string nodeID)
        {
            string configFilePath = Helper.GetTCEConfiguartionPath() + CONST.CONFIG_FILE;

            string fileName = String.Empty;
            string driverDataTablePath = String.Empty;
            DataSet dsConfiguration = new DataSet();
            dsConfiguration.ReadXml(configFilePath);
            foreach (DataTable dataTable in dsConfiguration.Tables)
            {
                string queryRoot = string.Empty;
                if (dataTable.TableName == Constants.UNIT)
                {
                    // Single quotes are doubled for the DataTable.Select filter, so an ID a'b
                    // becomes a''b and cannot close the literal early; a null ID becomes an empty
                    // one.
                    queryRoot = string.Format("{0}='{1}'", CONST.CONFIG_COLUMN_ID, (nodeID ?? string.Empty).Replace("'", "''"));
                    try
                    {
                        DataRow[] dataRowCollection = dataTable.Select(queryRoot);
                        // Only the first matching row is used, and finding it ends the scan over
                        // all tables.
                        if (dataRowCollection.Length != 0)
                        {
                            fileName = dataRowCollection[0][CONST.CONFIG_COLUMN_FILE_NAME].ToString();

                            driverDataTablePath = Helper.GetTCEConfiguartionPath() + fileName;
                            break;
                        }
                    }
                    catch (Exception)
                    {
                        // When Select or the row read throws, fileName is still empty, so the
                        // configuration folder path alone is returned.
                        driverDataTablePath = Helper.GetTCEConfiguartionPath() + fileName;
                        break;
                    }


                }
            }
            return driverDataTablePath;
        }
        /// <summary>
        /// This function queries the driver name for the specific devtable file
        /// </summary>
        /// <param name="MachineCode"></param>
        /// <param name="HostIFCode"></param>
        /// <returns></returns>
        public string QueryDriverForMachineHostIFCode(string MachineCode, string HostIFCode)
        {
            // Scans every section of the main profile for one holding both MACHINECODE and
            // HOSTIFCODE whose leading values equal the given strings. A value containing
            // DELIMITER_CHARACTER is cut there, stripped of TABESCSTRING and trimmed; a value
            // without it is compared as stored. The first match's section name returns; no match
            // or any exception gives an empty string.
            try
            {
                string currentMachineCode = string.Empty;
                string currentHostIFCode = string.Empty;
                foreach (KeyValuePair<string, WindOINV3.ConfigurationManager.Section> protocol in Configuration.Default.Profiles[ProfileName].Sections)
                {
                    if (protocol.Value.KeyValueItem.ContainsKey(Constants.MACHINECODE) &&
                        protocol.Value.KeyValueItem.ContainsKey(Constants.HOSTIFCODE))
                    {
                        currentMachineCode = protocol.Value.KeyValueItem[Constants.MACHINECODE].Contains(Constants.DELIMITER_CHARACTER) ? protocol.Value.KeyValueItem[Constants.MACHINECODE].Split(Constants.DELIMITER_CHARACTER).GetValue(0).ToString().Replace(Constants.TABESCSTRING, "").Trim() : protocol.Value.KeyValueItem[Constants.MACHINECODE];
                        currentHostIFCode = protocol.Value.KeyValueItem[Constants.HOSTIFCODE].Contains(Constants.DELIMITER_CHARACTER) ? protocol.Value.KeyValueItem[Constants.HOSTIFCODE].Split(Constants.DELIMITER_CHARACTER).GetValue(0).ToString().Replace(Constants.TABESCSTRING, "").Trim() : protocol.Value.KeyValueItem[Constants.HOSTIFCODE];
                        // Both comparisons are exact and case-sensitive string equality, so '05'
                        // does not match '5'.
                        if (MachineCode == currentMachineCode && HostIFCode == currentHostIFCode)
                        {
                            return protocol.Value.Name;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Only the types listed here produce paths; any other current type throws an Exception
        /// carrying Constants.INVALIDOITYPE. The type's IsLinuxSeries decides the file-name form.
        /// </summary>
        public List<string> QueryDriverSystemProgram(string sDriver, ProjectSettingCDC projectSettingCDC)
        {
            List<string> lstSystemPrograms = new List<string>();
            eOIType eoiType = ConfigurationDataBase.Default.GetCurrentOIType();
            switch (eoiType)
            {
                case eOIType.NV_D:
                case eOIType.NV_B:
                case eOIType.NT_B_3_4:
                case eOIType.NS_R:
                case eOIType.NS_S:
                case eOIType.NS_S3:
                case eOIType.NU_L:
                case eOIType.NU_C:
                case eOIType.NU_D:
                case eOIType.NR_L:
                case eOIType.Tabletop_HMI_NW:
                case eOIType.Multifunction_3rd_Terminal_NT31:
                case eOIType.Machine_Edit:
                case eOIType.Machine_Edit_Touch_Ope:
                    lstSystemPrograms = GetDriverSystemPrgramForOperatorInterface(projectSettingCDC, Helper.GetOIType(eoiType).IsLinuxSeries());
                    break;
                default:
                    throw (new Exception(Constants.INVALIDOITYPE));
            }
            return lstSystemPrograms;
        }

        /// <summary>
        /// Builds one .G2F path per entry of the project's multi-driver list, in list order, from
        /// the first token of that driver's SYSTEMPROGRAM key; i is the entry's 1-based position.
        /// </summary>
        private List<String> GetDriverSystemPrgramForOperatorInterface(ProjectSettingCDC projectSettingCDC, bool isLinux)
        {
            List<string> lstSystemPrograms = new List<string>();
            int i = 1;
            foreach (var protocol in projectSettingCDC.GetMultDriverList())
            {
                string systemProgram = string.Empty;
                // An empty driver entry uses the protocol from QueryDefaultManufacturer as its
                // section; if that is empty too, the key is looked up in a section with an empty
                // name.
                if (protocol == String.Empty)
                {
                    string DefaultManufacturer = ConfigurationDataBase.Default.OItypeData.QueryDefaultManufacturer();
                    systemProgram = Configuration.Default.Profiles[ProfileName].GetValue(DefaultManufacturer, Constants.SYSTEMPROGRAM, "");
                }
                else
                {
                    systemProgram = Configuration.Default.Profiles[ProfileName].GetValue(protocol, Constants.SYSTEMPROGRAM, "");
                }
                char[] splitChar = { Constants.DELIMITER_CHARACTER, Constants.SPACE_CHARACTER };
                string[] arrstrSytemProgram = systemProgram.Split(splitChar);
                // Program 'SYS' gives the data path plus 'SYS.G2F' for Linux series, and plus
                // 'SYS_', the position formatted with Constants.NUMFORMAT, and '.G2F' otherwise; a
                // missing key leaves the program part empty.
                string sysPrgmPath = isLinux ? string.Format("{0}{1}.G2F",
                                    Helper.GetConfigurationDataPath(),
                                    arrstrSytemProgram[0]) :
                                    string.Format("{0}{1}_{2}.G2F",
                                    Helper.GetConfigurationDataPath(),
                                    arrstrSytemProgram[0],
                                    i.ToString(Constants.NUMFORMAT));
                lstSystemPrograms.Add(sysPrgmPath);
                i++;
            }
            return lstSystemPrograms;
        }
        /// <summary>
        /// GetNotNoUseProtocol
        /// </summary>
        /// <returns></returns>
        public string GetNotUseProtocol()
        {
            // Looks up the driver whose maker, host IF and machine codes equal the not-use
            // constants; when none matches, the returned Protocol is whatever a new
            // ProjectSettingCDC holds.
            ProjectSettingCDC objProjectSettingCDC = new ProjectSettingCDC();
            objProjectSettingCDC.Manufacture = Constants.NOUSEPRTOCOL_PCMAKERCODE;
            objProjectSettingCDC.Protocol1 = Constants.NOUSEPRTOCOL_HOSTIF;
            objProjectSettingCDC.Protocol2 = Constants.NOUSEPRTOCOL_MACHINE;
            ConfigurationDataBase.Default.OItypeData.QueryProtocolString(ref objProjectSettingCDC);
            return objProjectSettingCDC.Protocol;
        }
        /// <summary>
        /// QueryProtocolString
        /// </summary>
        /// <param name="projectSettingCDC"></param>
        public void QueryProtocolString(ref ProjectSettingCDC projectSettingCDC)
        {
            // Protocol is overwritten only on a match, so a failed lookup keeps the caller's
            // earlier protocol.
            string protocol1 = QueryProtocolString(projectSettingCDC.Manufacture, projectSettingCDC.Protocol2, projectSettingCDC.Protocol1);
            if (!string.IsNullOrEmpty(protocol1))
            {
                projectSettingCDC.Protocol = protocol1;
            }
        }

        /// <summary>
        /// Turns the maker ID into a manufacturer name, lists that manufacturer's drivers for the
        /// current model and returns the first whose machine code matches and whose host IF code,
        /// or multi-link N code when multi-link is supported, also matches. An unknown ID gives an
        /// empty manufacturer, so the list comes from the section named model plus '-'. No match
        /// returns an empty string.
        /// </summary>
        public string QueryProtocolString(byte manufacture, byte machineCode, byte hostIFCode)
        {
            string manufacturer = QueryMfrFromID(manufacture);
            List<string> listDrivers = QueryProtocolListForMfr(manufacturer);
            string protocol = String.Empty;
            for (int driverIndex = 0; driverIndex < listDrivers.Count; driverIndex++)
            {
                if (QueryDriverMachineCode(listDrivers[driverIndex]) == machineCode)
                {
                    if (QueryDriverHostIFCode(listDrivers[driverIndex]) == hostIFCode)
                    {
                        protocol = listDrivers[driverIndex];
                        break;
                    }
                    /*
                     * Multilink Support - Begin 
                     */
                    else if (IsMultiLinkSupportedByDriver(listDrivers[driverIndex]) && QueryDriverHostIFCodeN(listDrivers[driverIndex]) == hostIFCode)
                    {
                        protocol = listDrivers[driverIndex];
                        break;
                    }
                    /*
                     * Multilink Support - End 
                     */
                }
            }
            return protocol;
        }

        /// <summary>
        /// Same search as QueryProtocolString(byte, byte, byte), returning whether a driver matched
        /// instead of its name.
        /// </summary>
        public bool CheckIfProtocolExists(byte manufacture, byte machineCode, byte hostIFCode)
        {
            bool isExists = false;
            string manufacturer = QueryMfrFromID(manufacture);
            List<string> listDrivers = QueryProtocolListForMfr(manufacturer);
            for (int driverIndex = 0; driverIndex < listDrivers.Count; driverIndex++)
            {
                if (QueryDriverMachineCode(listDrivers[driverIndex]) == machineCode)
                {
                    if (QueryDriverHostIFCode(listDrivers[driverIndex]) == hostIFCode)
                    {
                        isExists = true;
                        break;
                    }
                    /*
                     * Multilink Support - Begin 
                     */
                    else if (IsMultiLinkSupportedByDriver(listDrivers[driverIndex]) && QueryDriverHostIFCodeN(listDrivers[driverIndex]) == hostIFCode)
                    {
                        isExists = true;
                        break;
                    }
                    /*
                     * Multilink Support - End 
                     */
                }
            }
            return isExists;
        }
        /// <summary>
        /// Loads the protocol's device table, reads pass_through_function from PASSTHROUGH (0 when
        /// missing) and unregisters the table again; an empty path from QueryDriverDevTableFilename
        /// is passed on unchanged.
        /// </summary>
        public int IsPassThroughSupported(string a_sDriver)
        {
            string OITypeDriversDevtablePath = QueryDriverDevTableFilename(a_sDriver);
            Configuration.AddProfile(OITypeDriversDevtablePath);
            int isPassThrough = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(OITypeDriversDevtablePath)].GetValue("PASSTHROUGH", "pass_through_function", 0);
            Configuration.RemoveProfileFromPath(OITypeDriversDevtablePath);
            return isPassThrough;
        }
        /// <summary>
        /// Model key of the current model section in the main profile, -1 when missing; QueryModel
        /// reads the reference file instead.
        /// </summary>
        public Int16 QueryModelType()
        {
            return QueryModelType(this.m_sOIType_ModelSection);
        }
        private Int16 QueryModelType(string a_sSection)
        {
            return ((short)Configuration.Default.Profiles[ProfileName].GetValue(a_sSection, Constants.MODEL, -1));
        }
        public string QueryCurrentModelString()
        {
            return m_sOIType_ModelSection;
        }

        /// <summary>
        /// Removes and re-adds the device table so its current contents are read, and unregisters
        /// it at the end. The first HOSTIF/INTERFACE token goes through Convert.ToInt32, which
        /// throws when it is non-numeric; an empty value gives -1, which the byte cast turns into
        /// 255.
        /// </summary>
        public byte QueryInterfaceType(string a_sProtocol)
        {
            string OITypeDriversDevtablePath = QueryDriverDevTableFilename(a_sProtocol);
            Configuration.RemoveProfileFromPath(OITypeDriversDevtablePath);
            Configuration.AddProfile(OITypeDriversDevtablePath);
            string[] strTempValue = null;

            strTempValue = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(OITypeDriversDevtablePath)].GetValue("HOSTIF", "INTERFACE", String.Empty).Split(Constants.DELIMITER_CHARACTER);
            int interfaceType;
            if (!string.IsNullOrEmpty(strTempValue[0].Trim()))
                interfaceType = Convert.ToInt32(strTempValue[0].Trim());
            else
                interfaceType = -1;


            Configuration.RemoveProfileFromPath(OITypeDriversDevtablePath);
            return (Byte)interfaceType;
        }

        /// <summary>
        /// Same fresh load and unload as QueryInterfaceType; returns the raw PORT value of the
        /// serial-info section, empty when missing.
        /// </summary>
        public string QuerySerialinfoPort(string a_sProtocol)
        {
            string OITypeDriversDevtablePath = QueryDriverDevTableFilename(a_sProtocol);
            Configuration.RemoveProfileFromPath(OITypeDriversDevtablePath);
            Configuration.AddProfile(OITypeDriversDevtablePath);


            string port;
            port = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(OITypeDriversDevtablePath)].GetValue(Constants.CLASSNAMESERIALINFO, Constants.PORT, "");

            Configuration.RemoveProfileFromPath(OITypeDriversDevtablePath);
            return port;
        }

        /// <summary>
        /// Reads the multi-drop RADIX value, deletes every '=' and splits on DELIMITER_CHARACTER:
        /// field 0 is the radix, field 1 the minimum and field 2 the maximum, each with its key
        /// name removed, trimmed and parsed by GetValueByRadix. Fields '16', '0A', '1F' give min 10
        /// and max 31. minSlaveNo is set and true returned once two fields exist; maxSlaveNo
        /// changes only for a non-zero third field. The device table stays registered.
        /// </summary>
        public bool QueryDriverMinMaxSlaveNo(string devFileName, ref short minSlaveNo, ref short maxSlaveNo)
        {
            bool retVal = false;
            Configuration.AddProfile(devFileName);
            string temp = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(devFileName)].GetValue(HGDefines.MULTI_DROP_SECTION, HGDefines.RADIX_KEY, String.Empty);
            if (!String.IsNullOrEmpty(temp))
            {
                temp = temp.Replace("=", String.Empty);
                if (temp.Contains(Constants.DELIMITER_CHARACTER.ToString()))
                {
                    string[] values = temp.Split(Constants.DELIMITER_CHARACTER);
                    if (values.Length >= 2)
                    {
                        string strtemp = values[0];
                        // A non-numeric radix field makes Convert.ToInt32 throw FormatException to
                        // the caller.
                        int base_ = Convert.ToInt32(strtemp);
                        strtemp = values[1];
                        strtemp = strtemp.Replace(HGDefines.MIN_KEY, String.Empty);
                        strtemp = strtemp.Trim();
                        short val = 0;
                        val = GetValueByRadix(base_, strtemp);
                        minSlaveNo = val;
                        retVal = true;
                        if (values.Length > 2)
                        {
                            strtemp = values[2];
                            strtemp = strtemp.Replace(HGDefines.MAX_KEY, String.Empty);
                            strtemp = strtemp.Trim();
                            val = GetValueByRadix(base_, strtemp);
                            if (val != 0)
                            {
                                maxSlaveNo = val;
                            }
                        }
                    }
                }
            }
            return retVal;
        }
        /// <summary>
        /// Get Value based on Radix
        /// </summary>
        /// <param name="radix"></param>
        /// <param name="strValue"></param>
        /// <returns></returns>
        private short GetValueByRadix(int radix, string strValue)
        {
            // Only radix 8, 10 and 16 are parsed; any other radix returns 0. '12' in radix 8 and
            // 'A' in radix 16 both give 10, a radix-16 value above 7FFF wraps negative so 'FFFF'
            // gives -1, and Convert throws on characters invalid for the radix.
            short val = 0;
            switch (radix)
            {
                case 8:
                    val = Convert.ToInt16(strValue, 8);
                    break;
                case 10:
                    val = Convert.ToInt16(strValue, 10);
                    break;
                case 16:
                    val = Convert.ToInt16(strValue, 16);
                    break;
            }
            return val;
        }

        /// <summary>
        /// Reads from the profile registered as 'NV4.INI', which must already be loaded.
        /// </summary>
        public string GetValueFromNV4IniFile(string section, string key, string defaultValue = "")
        {
            return Configuration.Default.Profiles["NV4.INI"].GetValue(section, key, defaultValue);
        }

        #region Driver parameters


        /// <summary>
        /// Get driver parameters from OItype ini
        /// </summary>
        /// <param name="driverFileName"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public PLCDriverParameter QueryDriverParameter(string driverFileName, ref string parameter)
        {
            // Loads the driver file, checks the four parameter keys in order and returns the first
            // active one as its 0-based position cast to PLCDriverParameter, or None. parameter
            // ends with the matching key's value, or with the fourth key's value, possibly empty,
            // when none is active.
            PLCDriverParameter driverParameter = PLCDriverParameter.None;
            Configuration.AddProfile(driverFileName);
            String[] candidateList = { HGDefines.PLC_DRIVER_PARAMETER1_KEY,
                                       HGDefines.PLC_DRIVER_PARAMETER2_KEY,
                                       HGDefines.PLC_DRIVER_PARAMETER3_KEY,
                                       HGDefines.PLC_DRIVER_PARAMETER4_KEY };
            int value = 0;
            for (int candidateItr = 0; candidateItr < candidateList.Length; candidateItr++)
            {
                parameter = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(driverFileName)].GetValue(HGDefines.PLC_DRIVER_PARAMETER_SECTION,
                                                                                                            candidateList[candidateItr],
                                                                                                            String.Empty);
                // A key is active only when its value is non-empty and its first
                // DELIMITER_CHARACTER field, trimmed, parses to exactly 1.
                if ((!String.IsNullOrEmpty(parameter) &&
                    Int32.TryParse(parameter.Split(Constants.DELIMITER_CHARACTER.ToString().ToCharArray())[0].Trim(), out value)) &&
                    (value == 1))
                {
                    driverParameter = (PLCDriverParameter)candidateItr;
                    //eg: 1, Output,32,0,4,LSB
                    //1  - Active
                    //Output - The label to be disdplayed
                    //32 - controlbit start position
                    //0  - Number of bits
                    //4  - The maximum bits per port bits
                    //LSB - LSB/MSB the direction
                    break;
                }
            }
            // The file is unregistered before returning, so any later read must add it again.
            Configuration.RemoveProfileFromPath(driverFileName);

            return driverParameter;
        }

        #endregion

        #region using Protocol CDC

        /// <summary>
        /// SetDefaultPrinterProtocolCDC
        /// </summary>
        /// <param name="isPrinterEnable"></param>
        /// <param name="objProjectSettingCDC"></param>
        public void SetDefaultPrinterProtocolCDC(bool isPrinterEnable, ref ProjectSettingCDC objProjectSettingCDC)
        {
            objProjectSettingCDC.EReverseColor = eCheckState.E_UNCHECKED;
            objProjectSettingCDC.EPaperForm = ePaperForm.A4LANDSCAPE;
        }

        /// <summary>
        /// SetDefaultHostCommunicationProtocolData
        /// </summary>
        /// <param name="projectSettingCDC"></param>
        /// <param name="externalDeviceProtocol"></param>
        public void SetDefaultHostCommunicationProtocolData(ref ProjectSettingCDC projectSettingCDC,
                                                            eSelectableProtocol externalDeviceProtocol)
        {
            // The driver slot comes from the last character of the protocol enum's name minus 1,
            // so a name ending in '3' resets slot 2, and a name not ending in a digit makes
            // Convert.ToInt32 throw. That slot becomes a new driver whose protocol is the
            // localized not-use string. Every network entry bound to device slot+1 is replaced by
            // a fresh entry numbered by its list position, and its Ethernet parameter info at that
            // index is reset.
            List<WindOINV3.Common.CDC.CommunicationDriverCDC> commDriverCollection = projectSettingCDC.LstCommunicationDriver;
            int commIndex = Convert.ToInt32(externalDeviceProtocol.ToString().Substring(externalDeviceProtocol.ToString().Length - 1)) - 1;
            commDriverCollection[commIndex] = new WindOINV3.Common.CDC.CommunicationDriverCDC();
            commDriverCollection[commIndex].Protocol = XMLResourceManager.Default.GetMLString(Constants.WNV_NOT_USE_PROTOCOL_50);
            for (int ethernetIndex = 0; ethernetIndex < projectSettingCDC.objHostIFNetworkCDC.NetworkList.Count; ethernetIndex++)
            {
                if ((int)projectSettingCDC.objHostIFNetworkCDC.NetworkList[ethernetIndex].ExternalDeviceCommunication == commIndex + 1)
                {
                    projectSettingCDC.objHostIFNetworkCDC.NetworkList[ethernetIndex] = new NetworkSettingForDeviceCDC();

                    projectSettingCDC.objHostIFNetworkCDC.NetworkList[ethernetIndex].ExternalDeviceID = ethernetIndex;
                    projectSettingCDC.objHostIFNetworkCDC.NetworkList[ethernetIndex].ExternalDeviceName = ethernetIndex.ToString();
                    projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[ethernetIndex] = new ParameterInfo();
                }
            }
        }

        /// <summary>
        /// SetDefaultEthernetProtocolData
        /// </summary>
        /// <param name="ethernetProtocolInterfaceCDC"></param>
        /// <param name="commIFType"></param>
        public void SetDefaultEthernetProtocolData(ref InterfaceBaseCDC ethernetProtocolInterfaceCDC,
                                                          eCommunicationInterfaceType commIFType)
        {
            // For the seven Ethernet protocol interfaces, sets the selectable protocol to Default,
            // automatic connection, zero IP mode and ports, and clears the change-address option.
            // The object's runtime type must match the case or the cast throws
            // InvalidCastException; plain Ethernet and all other types leave it unchanged.
            switch (commIFType)
            {
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET:
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL1:
                    ethernetProtocolInterfaceCDC.SelectableProtocol = eSelectableProtocol.Default;
                    ((EthernetProtocol1InterfaceCDC)ethernetProtocolInterfaceCDC).OperationMode = eOperationModeType.AutomaticConnection;
                    ((EthernetProtocol1InterfaceCDC)ethernetProtocolInterfaceCDC).IPAddressOperationMode = 0;
                    ((EthernetProtocol1InterfaceCDC)ethernetProtocolInterfaceCDC).PortNoTCP = 0;
                    ((EthernetProtocol1InterfaceCDC)ethernetProtocolInterfaceCDC).PortNoUDP = 0;
                    ((EthernetProtocol1InterfaceCDC)ethernetProtocolInterfaceCDC).ChangeIPAddressAndPortNoDeviceCheckProtocol1 = eCheckState.E_UNCHECKED;
                    ((EthernetProtocol1InterfaceCDC)ethernetProtocolInterfaceCDC).ChangeIPAddressAndPortNoDeviceProtocol1 = string.Empty;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL2:
                    ethernetProtocolInterfaceCDC.SelectableProtocol = eSelectableProtocol.Default;
                    ((EthernetProtocol2InterfaceCDC)ethernetProtocolInterfaceCDC).OperationMode = eOperationModeType.AutomaticConnection;
                    ((EthernetProtocol2InterfaceCDC)ethernetProtocolInterfaceCDC).IPAddressOperationMode = 0;
                    ((EthernetProtocol2InterfaceCDC)ethernetProtocolInterfaceCDC).PortNoTCP = 0;
                    ((EthernetProtocol2InterfaceCDC)ethernetProtocolInterfaceCDC).PortNoUDP = 0;
                    ((EthernetProtocol2InterfaceCDC)ethernetProtocolInterfaceCDC).ChangeIPAddressAndPortNoDeviceCheckProtocol2 = eCheckState.E_UNCHECKED;
                    ((EthernetProtocol2InterfaceCDC)ethernetProtocolInterfaceCDC).ChangeIPAddressAndPortNoDeviceProtocol2 = string.Empty;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL3:
                    ethernetProtocolInterfaceCDC.SelectableProtocol = eSelectableProtocol.Default;
                    ((EthernetProtocol3InterfaceCDC)ethernetProtocolInterfaceCDC).OperationMode = eOperationModeType.AutomaticConnection;
                    ((EthernetProtocol3InterfaceCDC)ethernetProtocolInterfaceCDC).IPAddressOperationMode = 0;
                    ((EthernetProtocol3InterfaceCDC)ethernetProtocolInterfaceCDC).PortNoTCP = 0;
                    ((EthernetProtocol3InterfaceCDC)ethernetProtocolInterfaceCDC).PortNoUDP = 0;
                    ((EthernetProtocol3InterfaceCDC)ethernetProtocolInterfaceCDC).ChangeIPAddressAndPortNoDeviceCheckProtocol3 = eCheckState.E_UNCHECKED;
                    ((EthernetProtocol3InterfaceCDC)ethernetProtocolInterfaceCDC).ChangeIPAddressAndPortNoDeviceProtocol3 = string.Empty;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL4:
                    ethernetProtocolInterfaceCDC.SelectableProtocol = eSelectableProtocol.Default;
                    ((EthernetProtocol4InterfaceCDC)ethernetProtocolInterfaceCDC).OperationMode = eOperationModeType.AutomaticConnection;
                    ((EthernetProtocol4InterfaceCDC)ethernetProtocolInterfaceCDC).IPAddressOperationMode = 0;
                    ((EthernetProtocol4InterfaceCDC)ethernetProtocolInterfaceCDC).PortNoTCP = 0;
                    ((EthernetProtocol4InterfaceCDC)ethernetProtocolInterfaceCDC).PortNoUDP = 0;
                    ((EthernetProtocol4InterfaceCDC)ethernetProtocolInterfaceCDC).ChangeIPAddressAndPortNoDeviceCheckProtocol4 = eCheckState.E_UNCHECKED;
                    ((EthernetProtocol4InterfaceCDC)ethernetProtocolInterfaceCDC).ChangeIPAddressAndPortNoDeviceProtocol4 = string.Empty;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL5:
                    ethernetProtocolInterfaceCDC.SelectableProtocol = eSelectableProtocol.Default;
                    ((EthernetProtocol5InterfaceCDC)ethernetProtocolInterfaceCDC).OperationMode = eOperationModeType.AutomaticConnection;
                    ((EthernetProtocol5InterfaceCDC)ethernetProtocolInterfaceCDC).IPAddressOperationMode = 0;
                    ((EthernetProtocol5InterfaceCDC)ethernetProtocolInterfaceCDC).PortNoTCP = 0;
                    ((EthernetProtocol5InterfaceCDC)ethernetProtocolInterfaceCDC).PortNoUDP = 0;
                    ((EthernetProtocol5InterfaceCDC)ethernetProtocolInterfaceCDC).ChangeIPAddressAndPortNoDeviceCheckProtocol5 = eCheckState.E_UNCHECKED;
                    ((EthernetProtocol5InterfaceCDC)ethernetProtocolInterfaceCDC).ChangeIPAddressAndPortNoDeviceProtocol5 = string.Empty;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL6:
                    ethernetProtocolInterfaceCDC.SelectableProtocol = eSelectableProtocol.Default;
                    ((EthernetProtocol6InterfaceCDC)ethernetProtocolInterfaceCDC).OperationMode = eOperationModeType.AutomaticConnection;
                    ((EthernetProtocol6InterfaceCDC)ethernetProtocolInterfaceCDC).IPAddressOperationMode = 0;
                    ((EthernetProtocol6InterfaceCDC)ethernetProtocolInterfaceCDC).PortNoTCP = 0;
                    ((EthernetProtocol6InterfaceCDC)ethernetProtocolInterfaceCDC).PortNoUDP = 0;
                    ((EthernetProtocol6InterfaceCDC)ethernetProtocolInterfaceCDC).ChangeIPAddressAndPortNoDeviceCheckProtocol6 = eCheckState.E_UNCHECKED;
                    ((EthernetProtocol6InterfaceCDC)ethernetProtocolInterfaceCDC).ChangeIPAddressAndPortNoDeviceProtocol6 = string.Empty;
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET_PROTOCOL7:
                    ethernetProtocolInterfaceCDC.SelectableProtocol = eSelectableProtocol.Default;
                    ((EthernetProtocol7InterfaceCDC)ethernetProtocolInterfaceCDC).OperationMode = eOperationModeType.AutomaticConnection;
                    ((EthernetProtocol7InterfaceCDC)ethernetProtocolInterfaceCDC).IPAddressOperationMode = 0;
                    ((EthernetProtocol7InterfaceCDC)ethernetProtocolInterfaceCDC).PortNoTCP = 0;
                    ((EthernetProtocol7InterfaceCDC)ethernetProtocolInterfaceCDC).PortNoUDP = 0;
                    ((EthernetProtocol7InterfaceCDC)ethernetProtocolInterfaceCDC).ChangeIPAddressAndPortNoDeviceCheckProtocol7 = eCheckState.E_UNCHECKED;
                    ((EthernetProtocol7InterfaceCDC)ethernetProtocolInterfaceCDC).ChangeIPAddressAndPortNoDeviceProtocol7 = string.Empty;
                    break;
            }
        }
        /// <summary>
        /// QueryDriverSerialPortInfo
        /// </summary>
        /// <param name="a_sProtocol"></param>
        /// <param name="objInterfaceCDC"></param>
        public void QueryDriverSerialPortInfo(string a_sProtocol, ref InterfaceBaseCDC objInterfaceCDC)
        {
            // These three objects only supply types for comparison: dispatch is by exact runtime
            // type, so an object of any other type, a subclass included, gets nothing set. The
            // device table is removed and re-added first so the setters read its current contents,
            // and it stays registered afterwards.
            Serial1InterfaceCDC objSerial1InterfaceCDC = new Serial1InterfaceCDC();
            Serial2InterfaceCDC objSerial2InterfaceCDC = new Serial2InterfaceCDC();
            Serial3InterfaceCDC objSerial3InterfaceCDC = new Serial3InterfaceCDC();
            string OITypeDriversDevtablePath = QueryDriverDevTableFilename(a_sProtocol);
            Configuration.RemoveProfileFromPath(OITypeDriversDevtablePath);
            Configuration.AddProfile(OITypeDriversDevtablePath);
            //Serial1
            if (objInterfaceCDC.GetType() == objSerial1InterfaceCDC.GetType())
            {
                SetSerial1InterfaceDataInCDC(OITypeDriversDevtablePath, ref objInterfaceCDC);
            }
            //Serial2
            else if (objInterfaceCDC.GetType() == objSerial2InterfaceCDC.GetType())
            {
                SetSerial2InterfaceDataInCDC(OITypeDriversDevtablePath, ref objInterfaceCDC);
            }
            //Serial3
            else if (objInterfaceCDC.GetType() == objSerial3InterfaceCDC.GetType())
            {
                SetSerial3InterfaceDataInCDC(OITypeDriversDevtablePath, ref objInterfaceCDC);
            }
        }
        /// <summary>
        /// SetSerial1InterfaceDataInCDC
        /// </summary>
        /// <param name="devFileName"></param>
        /// <param name="objInterfaceCDC"></param>
        public void SetSerial1InterfaceDataInCDC(string devFileName, ref InterfaceBaseCDC objInterfaceCDC)
        { //bit
            // Fills a Serial1 CDC from the serial-info section of devFileName, which must be
            // registered. Each setting changes only for a recognised value, so unknown or missing
            // ones keep the CDC's earlier value. For data bits, a value containing '.' is cut at
            // DOT_DELIMITER_CHARACTER and only 7 or 8 apply.
            string strValue = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(devFileName)].GetValue(Constants.CLASSNAMESERIALINFO, Constants.SERIAL_BIT, "-1");
            int tempValues = 0;
            if (strValue.Contains("."))
                int.TryParse(strValue.Split(Constants.DOT_DELIMITER_CHARACTER)[0], out tempValues);
            else
                int.TryParse(strValue, out tempValues);
            switch (tempValues)
            {
                case 7:
                    ((Serial1InterfaceCDC)objInterfaceCDC).BitRate = eBitRate.Seven;
                    break;
                case 8:
                    ((Serial1InterfaceCDC)objInterfaceCDC).BitRate = eBitRate.Eight;
                    break;
            }
            //baud rate
            tempValues = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(devFileName)].GetValue(Constants.CLASSNAMESERIALINFO, Constants.SERIAL_BAURATE, -1);
            // Baud rate is read as an integer and only the eight listed rates apply, so 14400 or
            // the -1 default leave BaudRate unchanged.
            switch (tempValues)
            {
                case 1200:
                    ((Serial1InterfaceCDC)objInterfaceCDC).BaudRate = eBaudRate.E_1200;
                    break;
                case 2400:
                    ((Serial1InterfaceCDC)objInterfaceCDC).BaudRate = eBaudRate.E_2400;
                    break;
                case 4800:
                    ((Serial1InterfaceCDC)objInterfaceCDC).BaudRate = eBaudRate.E_4800;
                    break;
                case 9600:
                    ((Serial1InterfaceCDC)objInterfaceCDC).BaudRate = eBaudRate.E_9600;
                    break;
                case 19200:
                    ((Serial1InterfaceCDC)objInterfaceCDC).BaudRate = eBaudRate.E_19200;
                    break;
                case 38400:
                    ((Serial1InterfaceCDC)objInterfaceCDC).BaudRate = eBaudRate.E_38400;
                    break;
                case 57600:
                    ((Serial1InterfaceCDC)objInterfaceCDC).BaudRate = eBaudRate.E_57600;
                    break;
                case 115200:
                    ((Serial1InterfaceCDC)objInterfaceCDC).BaudRate = eBaudRate.E_115200;
                    break;
            }
            //stop
            strValue = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(devFileName)].GetValue(Constants.CLASSNAMESERIALINFO, Constants.SERIAL_STOP, "-1");
            tempValues = 0;
            if (strValue.Contains(Constants.DELIMITER_CHARACTER.ToString()))
                int.TryParse(strValue.Split(Constants.DELIMITER_CHARACTER)[0], out tempValues);
            else
                int.TryParse(strValue, out tempValues);
            // Stop bits use the first DELIMITER_CHARACTER field; only 1 and 2 apply.
            switch (tempValues)
            {
                case 1:
                    ((Serial1InterfaceCDC)objInterfaceCDC).StopBit = eStopBit.One;
                    break;
                case 2:
                    ((Serial1InterfaceCDC)objInterfaceCDC).StopBit = eStopBit.Two;
                    break;
            }
            //parity
            strValue = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(devFileName)].GetValue(Constants.CLASSNAMESERIALINFO, Constants.SERIAL_PARITY, "");
            // Parity is compared exactly, without trimming or case folding, against the three
            // parity constants; any other text leaves ParityBit unchanged.
            if (strValue == Constants.PARITY_NONE)
            {
                ((Serial1InterfaceCDC)objInterfaceCDC).ParityBit = eParityBit.E_NONE_PARITY;
            }
            else if (strValue == Constants.PARITY_ODD)
            {
                ((Serial1InterfaceCDC)objInterfaceCDC).ParityBit = eParityBit.E_ODD_PARITY;
            }
            else if (strValue == Constants.PARITY_EVEN)
            {
                ((Serial1InterfaceCDC)objInterfaceCDC).ParityBit = eParityBit.E_EVEN_PARITY;
            }
            //flow
            strValue = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(devFileName)].GetValue(Constants.CLASSNAMESERIALINFO, Constants.SERIAL_ER_CONTROL, "");

            // Flow control uses the first field, 0 for none and 1 for RSER; Convert.ToInt32 throws
            // on a non-numeric field, while an empty value without a delimiter is skipped.
            if (strValue.Contains(Constants.DELIMITER_CHARACTER.ToString()))
            {
                string[] temp = strValue.Split(Constants.DELIMITER_CHARACTER);
                if (Convert.ToInt32(temp[0]) == 0)
                {
                    ((Serial1InterfaceCDC)objInterfaceCDC).FlowControl = eFlowControl.NoControl;
                }
                if (Convert.ToInt32(temp[0]) == 1)
                {
                    ((Serial1InterfaceCDC)objInterfaceCDC).FlowControl = eFlowControl.RSER;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(strValue))
                {
                    if (Convert.ToInt32(strValue) == 0)
                    {
                        ((Serial1InterfaceCDC)objInterfaceCDC).FlowControl = eFlowControl.NoControl;
                    }
                    if (Convert.ToInt32(strValue) == 1)
                    {
                        ((Serial1InterfaceCDC)objInterfaceCDC).FlowControl = eFlowControl.RSER;
                    }
                }
            }
            SetPortToInterfaceDataCDC(devFileName, ref objInterfaceCDC);
        }
        /// <summary>
        /// SetSerial2InterfaceDataInCDC
        /// </summary>
        /// <param name="devFileName"></param>
        /// <param name="objInterfaceCDC"></param>
        public void SetSerial2InterfaceDataInCDC(string devFileName, ref InterfaceBaseCDC objInterfaceCDC)
        {
            //bit
            string strValue = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(devFileName)].GetValue(Constants.CLASSNAMESERIALINFO, Constants.SERIAL_BIT, "-1");
            // Same parsing and value rules as SetSerial1InterfaceDataInCDC, applied to a Serial2
            // CDC; objInterfaceCDC must be one, or the first matching setting's cast throws.
            int tempValues = 0;
            if (strValue.Contains("."))
                int.TryParse(strValue.Split(Constants.DOT_DELIMITER_CHARACTER)[0], out tempValues);
            else
                int.TryParse(strValue, out tempValues);
            switch (tempValues)
            {
                case 7:
                    ((Serial2InterfaceCDC)objInterfaceCDC).BitRate = eBitRate.Seven;
                    break;
                case 8:
                    ((Serial2InterfaceCDC)objInterfaceCDC).BitRate = eBitRate.Eight;
                    break;
            }
            //baud rate
            tempValues = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(devFileName)].GetValue(Constants.CLASSNAMESERIALINFO, Constants.SERIAL_BAURATE, -1);
            // Only the eight listed baud rates change BaudRate, as for Serial1.
            switch (tempValues)
            {
                case 1200:
                    ((Serial2InterfaceCDC)objInterfaceCDC).BaudRate = eBaudRate.E_1200;
                    break;
                case 2400:
                    ((Serial2InterfaceCDC)objInterfaceCDC).BaudRate = eBaudRate.E_2400;
                    break;
                case 4800:
                    ((Serial2InterfaceCDC)objInterfaceCDC).BaudRate = eBaudRate.E_4800;
                    break;
                case 9600:
                    ((Serial2InterfaceCDC)objInterfaceCDC).BaudRate = eBaudRate.E_9600;
                    break;
                case 19200:
                    ((Serial2InterfaceCDC)objInterfaceCDC).BaudRate = eBaudRate.E_19200;
                    break;
                case 38400:
                    ((Serial2InterfaceCDC)objInterfaceCDC).BaudRate = eBaudRate.E_38400;
                    break;
                case 57600:
                    ((Serial2InterfaceCDC)objInterfaceCDC).BaudRate = eBaudRate.E_57600;
                    break;
                case 115200:
                    ((Serial2InterfaceCDC)objInterfaceCDC).BaudRate = eBaudRate.E_115200;
                    break;
            }
            //stop
            strValue = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(devFileName)].GetValue(Constants.CLASSNAMESERIALINFO, Constants.SERIAL_STOP, "-1");
            tempValues = 0;
            if (strValue.Contains(Constants.DELIMITER_CHARACTER.ToString()))
                int.TryParse(strValue.Split(Constants.DELIMITER_CHARACTER)[0], out tempValues);
            else
                int.TryParse(strValue, out tempValues);
            switch (tempValues)
            {
                case 1:
                    ((Serial2InterfaceCDC)objInterfaceCDC).StopBit = eStopBit.One;
                    break;
                case 2:
                    ((Serial2InterfaceCDC)objInterfaceCDC).StopBit = eStopBit.Two;
                    break;
            }
            //parity
            strValue = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(devFileName)].GetValue(Constants.CLASSNAMESERIALINFO, Constants.SERIAL_PARITY, "");
            if (strValue == Constants.PARITY_NONE)
            {
                ((Serial2InterfaceCDC)objInterfaceCDC).ParityBit = eParityBit.E_NONE_PARITY;
            }
            else if (strValue == Constants.PARITY_ODD)
            {
                ((Serial2InterfaceCDC)objInterfaceCDC).ParityBit = eParityBit.E_ODD_PARITY;
            }
            else if (strValue == Constants.PARITY_EVEN)
            {
                ((Serial2InterfaceCDC)objInterfaceCDC).ParityBit = eParityBit.E_EVEN_PARITY;
            }
            //flow
            strValue = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(devFileName)].GetValue(Constants.CLASSNAMESERIALINFO, Constants.SERIAL_ER_CONTROL, "");

            if (strValue.Contains(Constants.DELIMITER_CHARACTER.ToString()))
            {
                string[] temp = strValue.Split(Constants.DELIMITER_CHARACTER);
                if (Convert.ToInt32(temp[0]) == 0)
                {
                    ((Serial2InterfaceCDC)objInterfaceCDC).FlowControl = eFlowControl.NoControl;
                }
                if (Convert.ToInt32(temp[0]) == 1)
                {
                    ((Serial2InterfaceCDC)objInterfaceCDC).FlowControl = eFlowControl.RSER;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(strValue))
                {
                    if (Convert.ToInt32(strValue) == 0)
                    {
                        ((Serial2InterfaceCDC)objInterfaceCDC).FlowControl = eFlowControl.NoControl;
                    }
                    if (Convert.ToInt32(strValue) == 1)
                    {
                        ((Serial2InterfaceCDC)objInterfaceCDC).FlowControl = eFlowControl.RSER;
                    }
                }
            }
            SetPortToInterfaceDataCDC(devFileName, ref objInterfaceCDC);
        }
        /// <summary>
        /// SetSerial3InterfaceDataInCDC
        /// </summary>
        /// <param name="devFileName"></param>
        /// <param name="objInterfaceCDC"></param>
        public void SetSerial3InterfaceDataInCDC(string devFileName, ref InterfaceBaseCDC objInterfaceCDC)
        {
            //bit
            string strValue = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(devFileName)].GetValue(Constants.CLASSNAMESERIALINFO, Constants.SERIAL_BIT, "-1");
            // Same parsing and value rules as SetSerial1InterfaceDataInCDC, applied to a Serial3
            // CDC, with the same cast requirement as the Serial2 version.
            int tempValues = 0;
            if (strValue.Contains("."))
                int.TryParse(strValue.Split(Constants.DOT_DELIMITER_CHARACTER)[0], out tempValues);
            else
                int.TryParse(strValue, out tempValues);
            switch (tempValues)
            {
                case 7:
                    ((Serial3InterfaceCDC)objInterfaceCDC).BitRate = eBitRate.Seven;
                    break;
                case 8:
                    ((Serial3InterfaceCDC)objInterfaceCDC).BitRate = eBitRate.Eight;
                    break;
            }
            //baud rate
            tempValues = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(devFileName)].GetValue(Constants.CLASSNAMESERIALINFO, Constants.SERIAL_BAURATE, -1);
            switch (tempValues)
            {
                case 1200:
                    ((Serial3InterfaceCDC)objInterfaceCDC).BaudRate = eBaudRate.E_1200;
                    break;
                case 2400:
                    ((Serial3InterfaceCDC)objInterfaceCDC).BaudRate = eBaudRate.E_2400;
                    break;
                case 4800:
                    ((Serial3InterfaceCDC)objInterfaceCDC).BaudRate = eBaudRate.E_4800;
                    break;
                case 9600:
                    ((Serial3InterfaceCDC)objInterfaceCDC).BaudRate = eBaudRate.E_9600;
                    break;
                case 19200:
                    ((Serial3InterfaceCDC)objInterfaceCDC).BaudRate = eBaudRate.E_19200;
                    break;
                case 38400:
                    ((Serial3InterfaceCDC)objInterfaceCDC).BaudRate = eBaudRate.E_38400;
                    break;
                case 57600:
                    ((Serial3InterfaceCDC)objInterfaceCDC).BaudRate = eBaudRate.E_57600;
                    break;
                case 115200:
                    ((Serial3InterfaceCDC)objInterfaceCDC).BaudRate = eBaudRate.E_115200;
                    break;
            }
            //stop
            strValue = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(devFileName)].GetValue(Constants.CLASSNAMESERIALINFO, Constants.SERIAL_STOP, "-1");
            tempValues = 0;
            if (strValue.Contains(Constants.DELIMITER_CHARACTER.ToString()))
                int.TryParse(strValue.Split(Constants.DELIMITER_CHARACTER)[0], out tempValues);
            else
                int.TryParse(strValue, out tempValues);
            switch (tempValues)
            {
                case 1:
                    ((Serial3InterfaceCDC)objInterfaceCDC).StopBit = eStopBit.One;
                    break;
                case 2:
                    ((Serial3InterfaceCDC)objInterfaceCDC).StopBit = eStopBit.Two;
                    break;
            }
            //parity
            strValue = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(devFileName)].GetValue(Constants.CLASSNAMESERIALINFO, Constants.SERIAL_PARITY, "");
            if (strValue == Constants.PARITY_NONE)
            {
                ((Serial3InterfaceCDC)objInterfaceCDC).ParityBit = eParityBit.E_NONE_PARITY;
            }
            else if (strValue == Constants.PARITY_ODD)
            {
                ((Serial3InterfaceCDC)objInterfaceCDC).ParityBit = eParityBit.E_ODD_PARITY;
            }
            else if (strValue == Constants.PARITY_EVEN)
            {
                ((Serial3InterfaceCDC)objInterfaceCDC).ParityBit = eParityBit.E_EVEN_PARITY;
            }
            //flow
            strValue = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(devFileName)].GetValue(Constants.CLASSNAMESERIALINFO, Constants.SERIAL_ER_CONTROL, "");

            if (strValue.Contains(Constants.DELIMITER_CHARACTER.ToString()))
            {
                string[] temp = strValue.Split(Constants.DELIMITER_CHARACTER);
                if (Convert.ToInt32(temp[0]) == 0)
                {
                    ((Serial3InterfaceCDC)objInterfaceCDC).FlowControl = eFlowControl.NoControl;
                }
                if (Convert.ToInt32(temp[0]) == 1)
                {
                    ((Serial3InterfaceCDC)objInterfaceCDC).FlowControl = eFlowControl.RSER;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(strValue))
                {
                    if (Convert.ToInt32(strValue) == 0)
                    {
                        ((Serial3InterfaceCDC)objInterfaceCDC).FlowControl = eFlowControl.NoControl;
                    }
                    if (Convert.ToInt32(strValue) == 1)
                    {
                        ((Serial3InterfaceCDC)objInterfaceCDC).FlowControl = eFlowControl.RSER;
                    }
                }
            }
            SetPortToInterfaceDataCDC(devFileName, ref objInterfaceCDC);
        }

        /// <summary>
        /// Uses 'is', so subclasses match here, unlike the exact type test in
        /// QueryDriverSerialPortInfo. For each serial kind the default port comes from the
        /// serial-info PORT value through that port's rule, and the available-port list is replaced
        /// with the current OI type's list.
        /// </summary>
        private void SetPortToInterfaceDataCDC(string devFileName, ref InterfaceBaseCDC objInterfaceCDC)
        {
            if (objInterfaceCDC is Serial1InterfaceCDC)
            {
                string value = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(devFileName)].GetValue(Constants.CLASSNAMESERIALINFO, Constants.PORT, string.Empty);
                ((Serial1InterfaceCDC)objInterfaceCDC).Port = GetDefaultPortForSerial1(value);

                ((Serial1InterfaceCDC)objInterfaceCDC).AvailablePortArray.Clear();
                ((Serial1InterfaceCDC)objInterfaceCDC).AvailablePortArray.AddRange(CurrentOITypeHelper.Instance.CurrentOIType.GetPortArrayForSerial1());
            }
            else if (objInterfaceCDC is Serial2InterfaceCDC)
            {
                string value = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(devFileName)].GetValue(Constants.CLASSNAMESERIALINFO, Constants.PORT, string.Empty);
                ((Serial2InterfaceCDC)objInterfaceCDC).Port = GetDefaultPortForSerial2(value);

                ((Serial2InterfaceCDC)objInterfaceCDC).AvailablePortArray.Clear();
                ((Serial2InterfaceCDC)objInterfaceCDC).AvailablePortArray.AddRange(CurrentOITypeHelper.Instance.CurrentOIType.GetPortArrayForSerial2());
            }
            else if (objInterfaceCDC is Serial3InterfaceCDC)
            {
                string value = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(devFileName)].GetValue(Constants.CLASSNAMESERIALINFO, Constants.PORT, string.Empty);
                ((Serial3InterfaceCDC)objInterfaceCDC).Port = GetDefaultPortForSerial3(value);

                ((Serial3InterfaceCDC)objInterfaceCDC).AvailablePortArray.Clear();
                ((Serial3InterfaceCDC)objInterfaceCDC).AvailablePortArray.AddRange(CurrentOITypeHelper.Instance.CurrentOIType.GetPortArrayForSerial3());
            }
        }

        /// <summary>
        /// When the current type ignores port 0 for Serial1, COM0 is returned without reading data;
        /// otherwise the first 0, 1 or 2 in data decides.
        /// </summary>
        private ePort GetDefaultPortForSerial1(string data)
        {
            ePort port = ePort.COM0;
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsIgnorePort0ForSerial1())
            {
                port = GetDefaultPortNotIgnore0(data);
            }
            return port;
        }

        /// <summary>
        /// When port 0 is ignored: COM3 if the type enables it, else the first '1' or '2' in data,
        /// with COM1 when neither occurs, so 'PORT 2' gives COM2 and an empty value COM1. Otherwise
        /// the general first-digit rule applies.
        /// </summary>
        private ePort GetDefaultPortForSerial2(string data)
        {
            ePort port = ePort.E_INVALID_PORT;
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsIgnorePort0ForSerial2())
            {
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsCOM3Enable())
                {
                    port = ePort.COM3;
                }
                else
                {
                    port = ePort.COM1;
                    foreach (var ch in data.ToCharArray())
                    {
                        if (ch == '1')
                        {
                            port = ePort.COM1; break;
                        }
                        else if (ch == '2')
                        {
                            port = ePort.COM2; break;
                        }
                    }
                }
            }
            else
            {
                port = GetDefaultPortNotIgnore0(data);
            }
            return port;
        }

        /// <summary>
        /// Same as the Serial2 rule without the COM3 branch.
        /// </summary>
        private ePort GetDefaultPortForSerial3(string data)
        {
            ePort port = ePort.E_INVALID_PORT;
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsIgnorePort0ForSerial3())
            {
                port = ePort.COM1;
                foreach (var ch in data.ToCharArray())
                {
                    if (ch == '1')
                    {
                        port = ePort.COM1; break;
                    }
                    else if (ch == '2')
                    {
                        port = ePort.COM2; break;
                    }
                }
            }
            else
            {
                port = GetDefaultPortNotIgnore0(data);
            }
            return port;
        }

        /// <summary>
        /// Scans characters left to right and stops at the first 0, 1 or 2, so 'COM1,2' gives COM1;
        /// a value with none of them gives E_INVALID_PORT.
        /// </summary>
        private ePort GetDefaultPortNotIgnore0(string data)
        {
            ePort port = ePort.E_INVALID_PORT;
            foreach (var ch in data.ToCharArray())
            {
                if (ch == '0')
                {
                    port = ePort.COM0; break;
                }
                else if (ch == '1')
                {
                    port = ePort.COM1; break;
                }
                else if (ch == '2')
                {
                    port = ePort.COM2; break;
                }
            }
            return port;
        }


        #endregion

        #region Manufacturer and protocol support
        /// <summary>
        /// Checks that the surrogate's manufacturer is listed in MANUFACTURERS and that its
        /// protocol is in that manufacturer's driver list for the surrogate's selected model. The
        /// model field is swapped so QueryProtocolListForMfr builds its section from that model,
        /// and put back before returning; an exception in between leaves the swapped model in
        /// place. Both comparisons are case-sensitive.
        /// </summary>
        public bool CheckIfMfrAndProtocolSupported(ProjectSurrogateCDC a_ProjectSurrogateCDC)
        {
            string strMfr, curModel, strOIType;
            bool isMfrProtocolSupported = false;
            List<string> manufacturerList;
            List<string> drivers;
            strMfr = QueryMfrFromID(a_ProjectSurrogateCDC.Manufacture);
            strOIType = "";
            m_ConfigurationDataBase.QueryOITypeStringFromEnum(a_ProjectSurrogateCDC.eOIType, ref strOIType);
            curModel = m_sOIType_ModelSection;
            m_sOIType_ModelSection = a_ProjectSurrogateCDC.SelectedModel;
            manufacturerList = QueryManufacturerList();
            foreach (string currmanufacturer in manufacturerList)
            {
                if (string.Compare(currmanufacturer, strMfr, false) == 0)
                {
                    drivers = QueryProtocolListForMfr(strMfr);
                    foreach (string currDriver in drivers)
                    {
                        if (string.Compare(currDriver, a_ProjectSurrogateCDC.Protocol, false) == 0)
                        {
                            isMfrProtocolSupported = true;
                            break;
                        }
                    }
                }
            }
            m_sOIType_ModelSection = curModel;
            return isMfrProtocolSupported;
        }
        #endregion
        #region Host communication extend

        /// <summary>
        /// return the path of config file corresponding to the protocol
        /// </summary>
        /// <param name="a_strProtocol">protocol name</param>
        /// <returns>path including file name</returns>
        public string QueryDevtableFilePathForExtendHostCommunication(string a_strProtocol)
        {
            // Loads the extended host communication INI, reads the protocol's DEVTABLEFILE and
            // unregisters the INI; returns the configuration data path plus that name, which is
            // the data path alone when the key is missing.
            string strConfigFilePath;
            string strConfigFileName;
            strConfigFilePath = ConfigurationDataBase.Default.ProjectData.QueryExtendHostCommunicationFilePath();
            Configuration.AddProfile(strConfigFilePath);
            strConfigFileName = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(strConfigFilePath)].GetValue(a_strProtocol, "DEVTABLEFILE", String.Empty);
            string strDevtableFilePath = Helper.GetConfigurationDataPath() + strConfigFileName;
            Configuration.RemoveProfileFromPath(strConfigFilePath);
            return strDevtableFilePath;
        }

        /// <summary>
        /// returns the Protocol List as found in the HostCommunicationExtendConfig.ini file
        /// </summary>
        /// <returns></returns>
        public List<string> QueryAllProtocols()
        {
            // Lists the PROTOCOL section with the same Capacity-as-count pattern as the model
            // queries, then unregisters the INI.
            string m_strConfigFilePath;
            m_strConfigFilePath = ConfigurationDataBase.Default.ProjectData.QueryExtendHostCommunicationFilePath();
            Configuration.AddProfile(m_strConfigFilePath);
            List<string> lstProtocol = new List<string>();
            lstProtocol.Capacity = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(m_strConfigFilePath)].GetValue("PROTOCOL", Constants.ITEMS, 0);
            for (int eachModel = 1; eachModel <= lstProtocol.Capacity; eachModel++)
            {
                lstProtocol.Add(Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(m_strConfigFilePath)].GetValue("PROTOCOL",
                              eachModel.ToString(),
                              ""));
            }
            Configuration.RemoveProfileFromPath(m_strConfigFilePath);
            return lstProtocol;
        }

        /// <summary>
        /// returns the Type of the protocol
        /// </summary>
        /// <param name="a_strProtocol"></param>
        /// <returns></returns>
        public int QueryType(string a_strProtocol)
        {
            // Returns the protocol's TYPE, 0 when missing; unlike the two methods above, it leaves
            // the INI registered.
            string m_strConfigFilePath;
            m_strConfigFilePath = ConfigurationDataBase.Default.ProjectData.QueryExtendHostCommunicationFilePath();
            Configuration.AddProfile(m_strConfigFilePath);
            return Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(m_strConfigFilePath)].GetValue(a_strProtocol, "TYPE", 0);
        }

        /// <summary>
        /// returns the PCMaker
        /// </summary>
        /// <param name="a_strProtocol"></param>
        /// <returns></returns>
        public byte QueryPcMakerCode(string a_strProtocol)
        {
            // Converts the first PCMAKERCODE token with Convert.ToByte, which throws
            // FormatException for a missing or non-numeric value and OverflowException above 255;
            // the INI stays registered.
            string m_strConfigFilePath;
            m_strConfigFilePath = ConfigurationDataBase.Default.ProjectData.QueryExtendHostCommunicationFilePath();
            Configuration.AddProfile(m_strConfigFilePath);
            return Convert.ToByte(Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(m_strConfigFilePath)].GetValue(a_strProtocol, "PCMAKERCODE", "").Split(Constants.DELIMITER_CHARACTER, Constants.SPACE_CHARACTER)[0]);
        }

        /// <summary>
        /// returns the Machine code
        /// </summary>
        /// <param name="a_strProtocol"></param>
        /// <returns></returns>
        public byte QueryMachinCode(string a_strProtocol)
        {
            // Same conversion and exception rules for MACHINECODE.
            string m_strConfigFilePath;
            m_strConfigFilePath = ConfigurationDataBase.Default.ProjectData.QueryExtendHostCommunicationFilePath();
            Configuration.AddProfile(m_strConfigFilePath);
            return Convert.ToByte(Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(m_strConfigFilePath)].GetValue(a_strProtocol, "MACHINECODE", "").Split
                                   (Constants.DELIMITER_CHARACTER, Constants.SPACE_CHARACTER)[0]);
        }

        #endregion
        /// <summary>
        /// Set current O/I Type model
        /// </summary>
        /// <param name="model"></param>
        public void SetCurrentModel(string model)
        {
            // Sets the model here and on the shared CurrentOITypeHelper instance. The color
            // loaders and model-section queries read this field, so color tables built before the
            // call keep the earlier model until a loader runs again.
            this.m_sOIType_ModelSection = model;
            CurrentOITypeHelper.Instance.CurrentOIType.CurrentModel = model;
        }

        /// <summary>
        /// To query the O/I Type details for selected model
        /// </summary>
        /// <param name="INIFilePath"></param>
        /// <param name="a_strModel"></param>
        /// <returns></returns>        
        public string QueryDetailsForSelectedModel(string INIFilePath, string a_strModel)
        {
            // Loads the reference file beside INIFilePath when needed and returns the model's
            // DETAIL text, empty when the file is not available or the key is missing.
            string strDetails = String.Empty;
            string strReferenceFile = GetReferenceFile(INIFilePath);
            string refFile = Path.GetDirectoryName(INIFilePath) +
                             Path.DirectorySeparatorChar + strReferenceFile;
            if (Configuration.AddProfile(refFile) || Configuration.IsProfilePresent(Configuration.GetProfileNameFromPath(refFile)))
                strDetails = Configuration.Default.Profiles[strReferenceFile].GetValue(a_strModel, "DETAIL", "");
            return strDetails;
        }

        public void QueryDriverEtherParamVisibility(string a_sNetwork, ref ProjectSettingCDC pProjectSettingCDC)
        {
            // Reads the Ethernet section of the profile registered under a_sNetwork's file name,
            // which must already be loaded. For parameters 1 to count-2, the SELECTION field goes
            // through Convert.ToInt32 and 1 makes the parameter visible. Only parameters 1 to 4
            // have flags, so later ones are read and ignored, and a non-numeric selection field
            // throws to the caller.
            bool isNullKey;
            IProfile PClinkNetworkINIfile = Configuration.Default.Profiles[
                                           Path.GetFileName(a_sNetwork)];
            /* The number of parameters displayed in PCLink setting dialog can be calculated
              * by subtracting the count of ETHER NETWORK section with constant value 2*/
            for (int EthParamNum = 1; EthParamNum <= (PClinkNetworkINIfile.GetSection(Constants.Ether).count - 2); EthParamNum++)
            {
                if (Convert.ToInt32(Configuration.Default.Profiles[Path.GetFileName(a_sNetwork)].GetValue(Constants.Ether,
                    (Constants.Ether_PARAMETER + EthParamNum.ToString()), "").Split(Constants.DELIMITER_CHARACTER)[(int)eEtherParam.SELECTION]) == 1)
                {
                    isNullKey = true;
                }
                else
                {
                    isNullKey = false;
                }
                switch (EthParamNum)
                {
                    case 1:
                        pProjectSettingCDC.objHostIFNetworkCDC.IsVisibleParam1 = isNullKey;
                        break;

                    case 2:
                        pProjectSettingCDC.objHostIFNetworkCDC.IsVisibleParam2 = isNullKey;
                        break;

                    case 3:
                        pProjectSettingCDC.objHostIFNetworkCDC.IsVisibleParam3 = isNullKey;
                        break;

                    case 4:
                        pProjectSettingCDC.objHostIFNetworkCDC.IsVisibleParam4 = isNullKey;
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Fills the project's default IP address and port and one NetworkParameterInfo per
        /// Ethernet parameter from the network file. The work runs only when SetProfileInfo accepts
        /// the file name and File.Exists is false for the profile's ToString() value; the sections
        /// are then cleared and read again. Any exception is swallowed, which can stop the loop
        /// partway with the lists partly filled.
        /// </summary>
        public void GetDefaultForHostIFNetwork(string file, ref ProjectSettingCDC pProjectSettingCDC)
        {
            int ip_loop;
            NetworkParameterInfo objJtriggerPropertyCommIFCDC = null;
            IPAddressBrowser objIPAddressBrowser = new IPAddressBrowser();
            IPAddressDefaultData objIPAddressDefaultData = new IPAddressDefaultData();
            string[] strArray = null;
            try
            {
                if (Configuration.Default.SetProfileInfo(ConfigType.INI_PROFILE, Path.GetFileName(file)))
                {
                    Configuration.Default.Profiles[Path.GetFileName(file)].Name = file;
                    if (!System.IO.File.Exists(Configuration.Default.Profiles[Path.GetFileName(file)].ToString()))
                    {
                        Configuration.Default.Profiles[Path.GetFileName(file)].Sections.Clear();
                        Configuration.Default.Profiles[Path.GetFileName(file)].Read();
                        IProfile objPClinkNetworkProfile = Configuration.Default.Profiles[Path.GetFileName(file)];

                        if (objPClinkNetworkProfile.GetSection(Constants.Ether) != null)
                        {
                            int defaultportNo = 0;
                            #region Getting Default IP address from Configuration File
                            string defaultIP = Configuration.Default.Profiles[Path.GetFileName(file)].GetValue(Constants.Ether, Constants.DEFAULT_IP, "").ToString();
                            // HGDefines.COMMA occurrences are removed before the port is parsed,
                            // and an unparsable port stays 0.
                            int.TryParse(Configuration.Default.Profiles[Path.GetFileName(file)].GetValue(Constants.Ether, Constants.DEFAULT_PORT, "").Replace(HGDefines.COMMA, String.Empty), out defaultportNo);
                            objIPAddressBrowser.IPAddress = defaultIP;
                            pProjectSettingCDC.DefaultIPAddress = defaultIP;
                            objIPAddressBrowser.PortNo = defaultportNo;
                            objIPAddressDefaultData.sIPAddress = defaultIP;
                            objIPAddressDefaultData.iPortNo = defaultportNo;
                            pProjectSettingCDC.DefaultPortNo = defaultportNo;
                            #endregion
                            // Only NetworkParameterInfoomation is cleared; the IP browser and
                            // default-data lists are appended to, so entries from earlier calls
                            // stay.
                            pProjectSettingCDC.NetworkParameterInfoomation.Clear();
                            Configuration.AddProfile(file);
                            // One entry per parameter, count-2 of them as in
                            // QueryDriverEtherParamVisibility. Each pass appends the same IP
                            // browser and default-data objects, so those lists hold repeated
                            // references to one object each.
                            for (ip_loop = 1; ip_loop <= objPClinkNetworkProfile.GetSection(Constants.Ether).count - 2; ip_loop++)
                            {
                                objJtriggerPropertyCommIFCDC = new NetworkParameterInfo();

                                strArray = Configuration.Default.Profiles[Path.GetFileName(file)].GetValue(Constants.Ether, Constants.Ether_PARAMETER + ip_loop.ToString(), "")
                                                                               .Split(Constants.DELIMITER_CHARACTER);
                                // A parameter is present only when its trimmed selection field
                                // equals Constants.TRUE; otherwise an entry with Ispresent false
                                // is added and its other fields are not read.
                                if (String.Compare(strArray[(int)eEtherParam.SELECTION].Trim(), Constants.TRUE) == 0)
                                {
                                    objJtriggerPropertyCommIFCDC.Ispresent = true;


                                    if (strArray.Length > 1)
                                    {
                                        objJtriggerPropertyCommIFCDC.Title = strArray[(int)eEtherParam.TITLE];
                                    }

                                    if (strArray.Length > 2)
                                    {
                                        //EtherParam.CONTORLTYPE]="SPNBOX"
                                        if (String.Compare(strArray[(int)eEtherParam.CONTORLTYPE].Trim(), Constants.SpinBox) == 0)
                                        {
                                            objJtriggerPropertyCommIFCDC.ControlType = eControlType.SpinBox;
                                            //EtherParam.RADIX]="RADIX=16"
                                            if (strArray.Length > 3)
                                            {
                                                string[] strInfo = strArray[(int)eEtherParam.RADIX].Split('=');
                                                if (String.Compare(strInfo[0].Trim(), HGDefines.RADIX_KEY) == 0
                                                                            && strInfo.Length > 1)
                                                {
                                                    objJtriggerPropertyCommIFCDC.Radix = Convert.ToInt16(strInfo[1]);
                                                }
                                                //EtherParam.DEFAULT]="DEFAULT=0"
                                                if (strArray.Length > 4)
                                                {
                                                    strInfo = strArray[(int)eEtherParam.DEFAULT].Split('=');
                                                    if (strInfo.Length > 1)
                                                    {
                                                        objJtriggerPropertyCommIFCDC.Default = Convert.ToInt32(strInfo[1].ToString());
                                                    }
                                                }
                                                else
                                                {
                                                    objJtriggerPropertyCommIFCDC.Default = 0;
                                                }
                                            }
                                        }
                                    }

                                    // Min and max are read for controls other than COMBO and
                                    // TEXTBOX when more than five fields exist, and Default is
                                    // then clamped: default 0 with min 1 and max 10 becomes 1,
                                    // default 20 becomes 10.
                                    if (strArray.Length > 5
                                    && (string.Compare(strArray[(int)eEtherParam.CONTORLTYPE].Trim(), Constants.COMBO) != 0)
                                    && (string.Compare(strArray[(int)eEtherParam.CONTORLTYPE].Trim(), Constants.TEXTBOX) != 0))
                                    {
                                        string[] strInfo = strArray[(int)eEtherParam.MIN].Split('=');
                                        if (strInfo.Length > 1)
                                        {
                                            objJtriggerPropertyCommIFCDC.Min = Convert.ToInt16(strInfo[1].ToString().Trim());
                                        }

                                        strInfo = strArray[(int)eEtherParam.MAX].Split('=');
                                        if (strInfo.Length > 1)
                                        {
                                            objJtriggerPropertyCommIFCDC.Max = Convert.ToInt16(strInfo[1].ToString().Trim());
                                        }
                                        if (objJtriggerPropertyCommIFCDC.Default < objJtriggerPropertyCommIFCDC.Min)
                                        {
                                            objJtriggerPropertyCommIFCDC.Default = objJtriggerPropertyCommIFCDC.Min;
                                        }
                                        else if (objJtriggerPropertyCommIFCDC.Default > objJtriggerPropertyCommIFCDC.Max)
                                        {
                                            objJtriggerPropertyCommIFCDC.Default = objJtriggerPropertyCommIFCDC.Max;
                                        }

                                    }

                                    //"COMBO"
                                    if (string.Compare(strArray[(int)eEtherParam.CONTORLTYPE].Trim(), Constants.COMBO) == 0)
                                    {
                                        objJtriggerPropertyCommIFCDC.ControlType = eControlType.E_COMBOBOX;

                                        // The first combo item is the text after '=' in the RADIX
                                        // field with quotes removed. Fields from index 4 on are
                                        // added as items until one contains Constants.DATA; when
                                        // none does, the index runs past the end and the outer
                                        // catch ends the method.
                                        string[] strInfo = strArray[(int)eEtherParam.RADIX].Split('=');
                                        if (strInfo.Length > 1)
                                        {
                                            objJtriggerPropertyCommIFCDC.ComboItems.Add(strInfo[1].ToString().Replace(HGDefines.DOUBLE_QUOTATION, String.Empty));
                                        }
                                        int intCountValue = 4;
                                        int TempValue = 0;
                                        int nCount = 1;
                                        while (true)
                                        {
                                            if (strArray[intCountValue].Trim().Contains(Constants.DATA))
                                            {
                                                TempValue = intCountValue;
                                                break;
                                            }
                                            objJtriggerPropertyCommIFCDC.ComboItems.Add(strArray[intCountValue].ToString().Replace(HGDefines.DOUBLE_QUOTATION, String.Empty));
                                            intCountValue++;
                                            nCount++;
                                        }

                                        // Each field from the first DATA field to the end names an
                                        // item by its last digit, and those items come first in
                                        // that order, followed by the rest. Items A, B, C with
                                        // trailing digits 2 then 0 give C, A, B. Only the last
                                        // character counts, so items past index 9 cannot be
                                        // chosen, and a repeated digit adds that item twice.
                                        List<string> TempCombolist = new List<string>();
                                        for (int i = TempValue; i < strArray.Length; i++)
                                        {
                                            int ComboIndex = Convert.ToInt32(strArray[i].ToString().Substring(strArray[i].ToString().Length - 1));
                                            TempCombolist.Add(objJtriggerPropertyCommIFCDC.ComboItems[ComboIndex]);
                                        }
                                        foreach (string comboitem in objJtriggerPropertyCommIFCDC.ComboItems)
                                        {
                                            if (!TempCombolist.Contains(comboitem))
                                                TempCombolist.Add(comboitem);
                                        }
                                        objJtriggerPropertyCommIFCDC.ComboItems = TempCombolist;
                                    }

                                    // Check boxes take Default from the DEFAULT field through
                                    // Convert.ToInt32, then set m_checkValue to OFF or ON when
                                    // that text equals Constants.NONSELECT or Constants.SELECT.
                                    if (String.Compare(strArray[(int)eEtherParam.CONTORLTYPE].Trim(), Constants.CheckBox) == 0)
                                    {
                                        objJtriggerPropertyCommIFCDC.ControlType = eControlType.E_CHECKBOX;
                                        if (strArray.Length > 3)
                                        {
                                            string[] strInfo = strArray[(int)eEtherParam.DEFAULT].Split('=');
                                            if (strInfo.Length > 1)
                                            {
                                                objJtriggerPropertyCommIFCDC.Default = Convert.ToInt32(strInfo[1].ToString().Trim());
                                            }
                                            if (strInfo.Length > 1 &&
                                                String.Compare(strInfo[1].ToString().Trim(), Constants.NONSELECT) == 0)
                                            {
                                                objJtriggerPropertyCommIFCDC.m_checkValue = Constants.OFF;
                                            }
                                            else if (strInfo.Length > 1 &&
                                                String.Compare(strInfo[1].ToString().Trim(), Constants.SELECT) == 0)
                                            {
                                                objJtriggerPropertyCommIFCDC.m_checkValue = Constants.ON;
                                            }
                                        }
                                    }


                                    if (String.Compare(strArray[(int)eEtherParam.CONTORLTYPE].Trim(), Constants.TAGFILE) == 0)
                                    {
                                        objJtriggerPropertyCommIFCDC.ControlType = eControlType.E_TAGFILE;
                                    }
                                    if (String.Compare(strArray[(int)eEtherParam.CONTORLTYPE].Trim(), Constants.LABEL) == 0)
                                    {
                                        objJtriggerPropertyCommIFCDC.ControlType = eControlType.E_LABEL;
                                    }
                                    // Text boxes need more than six fields; the format keyword
                                    // maps to TextBoxInputType, an unknown keyword leaves the
                                    // format unchanged, and the STRING, MAXLENGTH and MINLENGTH
                                    // values are taken after '='.
                                    if (String.Compare(strArray[(int)eEtherParam.CONTORLTYPE].Trim(), Constants.TEXTBOX) == 0)
                                    {
                                        objJtriggerPropertyCommIFCDC.ControlType = eControlType.E_TEXTBOX;
                                        if (strArray.Length > 6)
                                        {
                                            switch (strArray[(int)eEtherParam.TEXTFORMAT].Trim())
                                            {
                                                case Constants.NUMERICALONLY:
                                                    objJtriggerPropertyCommIFCDC.TextFormat = TextBoxInputType.NUMERICALONLY;
                                                    break;

                                                case Constants.ASCII:
                                                    objJtriggerPropertyCommIFCDC.TextFormat = TextBoxInputType.ASCII;
                                                    break;

                                                case Constants.NORMAL:
                                                    objJtriggerPropertyCommIFCDC.TextFormat = TextBoxInputType.NORMAL;
                                                    break;

                                                case Constants.NUMERICALPHABET:
                                                    objJtriggerPropertyCommIFCDC.TextFormat = TextBoxInputType.AlphaNumeric;
                                                    break;
                                            }

                                            string[] strInfo = strArray[(int)eEtherParam.STRING].Split('=');
                                            if (strInfo.Length > 1)
                                            {
                                                objJtriggerPropertyCommIFCDC.TextBoxString = strInfo[1];
                                            }

                                            strInfo = strArray[(int)eEtherParam.MAXLENGTH].Split('=');
                                            if (strInfo.Length > 1)
                                            {
                                                objJtriggerPropertyCommIFCDC.MaxLength = Convert.ToInt32(strInfo[1]);
                                            }

                                            strInfo = strArray[(int)eEtherParam.MINLENGTH].Split('=');
                                            if (strInfo.Length > 1)
                                            {
                                                objJtriggerPropertyCommIFCDC.MinLength = Convert.ToInt32(strInfo[1]);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    objJtriggerPropertyCommIFCDC.Ispresent = false;
                                }
                                pProjectSettingCDC.objIPAddressBrowser.IPAddressBrowserInfo.Add(objIPAddressBrowser);
                                pProjectSettingCDC.IPAddressDefaultdata.Add(objIPAddressDefaultData);
                                pProjectSettingCDC.NetworkParameterInfoomation.Add(objJtriggerPropertyCommIFCDC);
                            }
                            // The IP browser list is padded to 32 entries by repeating its first
                            // entry; when the list is empty, index 0 throws and the outer catch
                            // ends the method.
                            for (int j = pProjectSettingCDC.objIPAddressBrowser.IPAddressBrowserInfo.Count; j < 32; j++)
                            {
                                pProjectSettingCDC.objIPAddressBrowser.IPAddressBrowserInfo.Add(pProjectSettingCDC.objIPAddressBrowser.IPAddressBrowserInfo[0]);
                            }
                        }
                        else
                        {
                            pProjectSettingCDC.NetworkParameterInfoomation.Clear();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Returns the device table's default IP address and port from its Ethernet section, or an
        /// empty address and 0 without one, and for MULTILINK2 drivers the slave-number range from
        /// ConfigurationDataBase.Default. For other communication types all three slave values stay
        /// 0. The device table stays registered.
        /// </summary>
        public void GetDefaultValuesForProtocol(string protocol, out string ipAddress,
                                                           out int portNo, out int maxSlaveNo,
                                                           out int minSlaveNo, out int defaultSlaveNo)
        {
            maxSlaveNo = 0;
            minSlaveNo = 0;
            defaultSlaveNo = 0;

            #region Getting Default IP address from Configuration File
            ipAddress = String.Empty;
            portNo = 0;
            string OITypeDriversDevtablePath = QueryDriverDevTableFilename(protocol);
            int commType = QueryDriverCommunicationType(protocol);
            Configuration.AddProfile(OITypeDriversDevtablePath);

            if (Configuration.Default.Profiles[Path.GetFileName(OITypeDriversDevtablePath)].GetSection(Constants.Ether) != null)
            {
                ipAddress = Configuration.Default.Profiles[Path.GetFileName(OITypeDriversDevtablePath)].GetValue(Constants.Ether, Constants.DEFAULT_IP, String.Empty).ToString();
                Int32.TryParse(Configuration.Default.Profiles[Path.GetFileName(OITypeDriversDevtablePath)].GetValue(Constants.Ether, Constants.DEFAULT_PORT, String.Empty).Replace(HGDefines.COMMA, String.Empty), out portNo);
                #endregion
            }
            else
            {
                ipAddress = String.Empty;
                portNo = 0;
            }
            if (commType == (int)eCommunicationType.MULTILINK2)
            {
                ConfigurationDataBase.Default.GetMultiDropMinMaxValue(Path.GetFileName(OITypeDriversDevtablePath), out maxSlaveNo,
                                                out minSlaveNo, out  defaultSlaveNo);
            }
            else
            {
                maxSlaveNo = 0;
                minSlaveNo = 0;
            }
        }

        /// <summary>
        /// Returns a Label string paired to the input color
        /// </summary>
        /// <param name="RGB"></param>
        /// <returns></returns>
        public string QueryColorLabelFromRGB(Color RGB)
        {
            // Unlike QueryLabelStringFromRGB, only the main table is searched, so a color held
            // only in the fallback table gives an empty string.
            ColorInfoCDC tempColor = null;
            if (m_ColorInfoCollection.TryGetValue(RGB.ToArgb(), out tempColor))
            {
                return tempColor.LabelString;
            }
            return "";
        }

        /// <summary>
        /// Returns a Lable Color paired to the input color
        /// </summary>
        /// <param name="RGB"></param>
        /// <returns></returns>
        public Color QueryLabelColorFromRGB(Color RGB)
        {
            // Returns the label color of the matching main-table entry, Color.Black when absent;
            // palette-only data is not consulted.
            ColorInfoCDC tempColor = null;
            if (m_ColorInfoCollection.TryGetValue(RGB.ToArgb(), out tempColor))
            {
                return tempColor.LabelClr;
            }
            return Color.Black;
        }
        /// <summary>
        /// check If the color is valid
        /// </summary>
        /// <param name="RGB"></param>
        /// <returns></returns>
        public bool IsValidTextColor(Color RGB)
        {
            // True for any ARGB key in the main table, the None, TMC and Transparent entries
            // included; alpha must match too.
            ColorInfoCDC tempColor = null;
            if (m_ColorInfoCollection.TryGetValue(RGB.ToArgb(), out tempColor))
            {
                return true;
            }
            return false;
        }

        public void ReadIPAddressBrowserSettings(ref IPAddressCDC objIPAddressCDC)
        {
            string strProfileName = Configuration.GetProfileNameFromPath(strIPAddressProfilePath);
            Configuration.Default.Profiles[strProfileName].Refresh();
            int IpaddressCount = Configuration.Default.Profiles[HGDefines.IPADDRESS_INI].GetValue(Constants.IPADDRESSES, Constants.COUNT, 0);
            for (int ipaddress_Loop = 0; ipaddress_Loop < IpaddressCount; ipaddress_Loop++)
            {
                string Section = Convert.ToString(ipaddress_Loop + 1);
                IPAddressBrowser objIPAddressBrowser = new IPAddressBrowser();
                //IP Address
                objIPAddressBrowser.IPAddress = Configuration.Default.Profiles[HGDefines.IPADDRESS_INI].GetValue(Section, HGDefines.IPADDRESS_INI_IPADDRESS, "0.0.0.0");
                //Subnet Mask
                objIPAddressBrowser.strSubnetMask = Configuration.Default.Profiles[HGDefines.IPADDRESS_INI].GetValue(Section, HGDefines.IPADDRESS_INI_SUBNETMASK, "0.0.0.0");
                //Default GateWay
                objIPAddressBrowser.strDefaultGateWay = Configuration.Default.Profiles[HGDefines.IPADDRESS_INI].GetValue(Section, HGDefines.IPADDRESS_INI_DEFAULTGATEWAY, "0.0.0.0");
                //Port No
                objIPAddressBrowser.PortNo = Configuration.Default.Profiles[HGDefines.IPADDRESS_INI].GetValue(Section, HGDefines.IPADDRESS_INI_PORTNO, 0);
                //Comments
                objIPAddressBrowser.strComment = Configuration.Default.Profiles[HGDefines.IPADDRESS_INI].GetValue(Section, HGDefines.IPADDRESS_INI_COMMENT, string.Empty);
                objIPAddressCDC.IPAddressBrowserInfo.Add(objIPAddressBrowser);
            }
        }

        /// <summary>
        /// Deletes IPADDRESSES and sections '1' to ipAddressCount when present, then writes the
        /// file and re-reads it; sections numbered above ipAddressCount stay.
        /// </summary>
        public void RemoveIPAddressBrowserSettings(int ipAddressCount)
        {
            string strProfileName = Configuration.GetProfileNameFromPath(strIPAddressProfilePath);
            if (Configuration.Default.Profiles[strProfileName].Sections.ContainsKey(Constants.IPADDRESSES))
            {
                Configuration.Default.Profiles[strProfileName].RemoveSection(Constants.IPADDRESSES);
            }
            for (int ipAddressLoopStart = 1; ipAddressLoopStart <= ipAddressCount; ipAddressLoopStart++)
            {
                if (Configuration.Default.Profiles[strProfileName].Sections.ContainsKey(ipAddressLoopStart.ToString()))
                {
                    Configuration.Default.Profiles[strProfileName].RemoveSection(ipAddressLoopStart.ToString());
                }
            }
            //Write To File
            Configuration.Default.Profiles[strProfileName].Write();
            Configuration.Default.Profiles[strProfileName].Refresh();
        }

        /// <summary>
        /// Adds or updates COUNT and one numbered section per entry, then writes and re-reads the
        /// file. Sections numbered above the new count are left as they were;
        /// RemoveIPAddressBrowserSettings can delete them.
        /// </summary>
        public void WriteIPAddressBrowserSettings(IPAddressCDC objIPAddressCDC)
        {
            //Get the Ini file details
            string strProfileName = Configuration.GetProfileNameFromPath(strIPAddressProfilePath);
            //Check if the Section named "IPADDRESSES" is existing.If yes then the count of IP Address is written to key
            if (!Configuration.Default.Profiles[strProfileName].Sections.ContainsKey(Constants.IPADDRESSES))
            {
                Configuration.Default.Profiles[strProfileName].AddSection(Constants.IPADDRESSES);
            }
            if (!Configuration.Default.Profiles[strProfileName].Sections[Constants.IPADDRESSES].KeyValueItem.ContainsKey(Constants.COUNT))
            {
                // A missing key is added straight to KeyValueItem and an existing one goes through
                // SetValue; the same add-or-set pattern is used for every key below.
                Configuration.Default.Profiles[strProfileName].Sections[Constants.IPADDRESSES].KeyValueItem
                                                 .Add(Constants.COUNT,
                                                 objIPAddressCDC.IPAddressBrowserInfo.Count.ToString());
            }
            else
            {
                Configuration.Default.Profiles[strProfileName].SetValue(Constants.IPADDRESSES,
                                                      Constants.COUNT, objIPAddressCDC.IPAddressBrowserInfo.Count);
            }
            for (int ipsize = 0; ipsize < objIPAddressCDC.IPAddressBrowserInfo.Count; ipsize++)
            {
                //Check if the section named "1 or 2 or 3 or 4 or ...,IP Address count" exists. If yes then, Adding, Overwriting or Removing to the Ini File
                if (!Configuration.Default.Profiles[strProfileName].Sections.ContainsKey(Convert.ToString(ipsize + 1)))
                {
                    Configuration.Default.Profiles[strProfileName].AddSection(Convert.ToString(ipsize + 1));
                }
                //For IP Address
                if (!Configuration.Default.Profiles[strProfileName].Sections[Convert.ToString(ipsize + 1)].KeyValueItem.ContainsKey(HGDefines.IPADDRESS_INI_IPADDRESS))
                {
                    Configuration.Default.Profiles[strProfileName].Sections[Convert.ToString(ipsize + 1)].KeyValueItem
                                                 .Add(HGDefines.IPADDRESS_INI_IPADDRESS, objIPAddressCDC.IPAddressBrowserInfo[ipsize].IPAddress);
                }
                else
                {
                    Configuration.Default.Profiles[strProfileName].SetValue(Convert.ToString(ipsize + 1), HGDefines.IPADDRESS_INI_IPADDRESS,
                                                                 objIPAddressCDC.IPAddressBrowserInfo[ipsize].IPAddress);
                }
                //For Default Gateway
                if (!Configuration.Default.Profiles[strProfileName].Sections[Convert.ToString(ipsize + 1)].KeyValueItem.ContainsKey(HGDefines.IPADDRESS_INI_DEFAULTGATEWAY))
                {
                    Configuration.Default.Profiles[strProfileName].Sections[Convert.ToString(ipsize + 1)].KeyValueItem
                                                 .Add(HGDefines.IPADDRESS_INI_DEFAULTGATEWAY, objIPAddressCDC.IPAddressBrowserInfo[ipsize].strDefaultGateWay);
                }
                else
                {
                    Configuration.Default.Profiles[strProfileName].SetValue(Convert.ToString(ipsize + 1),
                         HGDefines.IPADDRESS_INI_DEFAULTGATEWAY,
                        objIPAddressCDC.IPAddressBrowserInfo[ipsize].strDefaultGateWay);
                }
                //For Subnet Mask
                if (!Configuration.Default.Profiles[strProfileName].Sections[Convert.ToString(ipsize + 1)].KeyValueItem.ContainsKey(HGDefines.IPADDRESS_INI_SUBNETMASK))
                {
                    Configuration.Default.Profiles[strProfileName].Sections[Convert.ToString(ipsize + 1)].KeyValueItem
                                                 .Add(HGDefines.IPADDRESS_INI_SUBNETMASK, objIPAddressCDC.IPAddressBrowserInfo[ipsize].strSubnetMask);
                }
                else
                {
                    Configuration.Default.Profiles[strProfileName].SetValue(Convert.ToString(ipsize + 1),
                         HGDefines.IPADDRESS_INI_SUBNETMASK,
                        objIPAddressCDC.IPAddressBrowserInfo[ipsize].strSubnetMask);
                }
                //For Comment
                if (!Configuration.Default.Profiles[strProfileName].Sections[Convert.ToString(ipsize + 1)].KeyValueItem.ContainsKey(HGDefines.IPADDRESS_INI_COMMENT))
                {
                    Configuration.Default.Profiles[strProfileName].Sections[Convert.ToString(ipsize + 1)].KeyValueItem
                                                 .Add(HGDefines.IPADDRESS_INI_COMMENT, objIPAddressCDC.IPAddressBrowserInfo[ipsize].strComment);
                }
                else
                {
                    Configuration.Default.Profiles[strProfileName].SetValue(Convert.ToString(ipsize + 1),
                         HGDefines.IPADDRESS_INI_COMMENT,
                        objIPAddressCDC.IPAddressBrowserInfo[ipsize].strComment);
                }
                //For Port Number
                if (!Configuration.Default.Profiles[strProfileName].Sections[Convert.ToString(ipsize + 1)].KeyValueItem.ContainsKey(HGDefines.IPADDRESS_INI_PORTNO))
                {
                    Configuration.Default.Profiles[strProfileName].Sections[Convert.ToString(ipsize + 1)].KeyValueItem
                                                 .Add(HGDefines.IPADDRESS_INI_PORTNO, objIPAddressCDC.IPAddressBrowserInfo[ipsize].PortNo.ToString());
                }
                else
                {
                    Configuration.Default.Profiles[strProfileName].SetValue(Convert.ToString(ipsize + 1),
                         HGDefines.IPADDRESS_INI_PORTNO, objIPAddressCDC.IPAddressBrowserInfo[ipsize].PortNo.ToString());
                }
            }
            //Write To File
            Configuration.Default.Profiles[strProfileName].Write();
            Configuration.Default.Profiles[strProfileName].Refresh();
        }

        public void ReadIPAddressSingleUnitSettings(out string ipAddress, out int portNumber)
        {
            ipAddress = string.Empty;
            if (strIPAddressProfilePath == null)
            {
                strIPAddressProfilePath = Helper.getTemporaryFolderPath() + Path.DirectorySeparatorChar + HGDefines.IPADDRESS_INI;
            }
            Configuration.RemoveProfileFromPath(strIPAddressProfilePath);
            Configuration.AddProfile(strIPAddressProfilePath);
            //IP Address
            ipAddress = Configuration.Default.Profiles[HGDefines.IPADDRESS_INI].GetValue(Constants.MAINTENANCEIPADDRESS, "ADDRESS", "0.0.0.0");
            //Port Number
            portNumber = Configuration.Default.Profiles[HGDefines.IPADDRESS_INI].GetValue(Constants.MAINTENANCEIPADDRESS,
                           HGDefines.IPADDRESS_INI_PORTNO, HGDefines.DEFAULT_PORT_NUMBER);
        }

        /// <summary>
        /// Writes ADDRESS and the maintenance port number into the maintenance section with the
        /// add-or-set pattern, then writes and re-reads the file; strIPAddressProfilePath must
        /// already be set by Initialize or ReadIPAddressSingleUnitSettings.
        /// </summary>
        public void WriteIPAddressSingleUnitSettings(IPAddressBrowser ipAddressBrowser)
        {
            //Get the Ini file details
            string strProfileName = Configuration.GetProfileNameFromPath(strIPAddressProfilePath);
            //Check if the Section named "TARGET IP ADDRESS" is existing.If not then add
            if (!Configuration.Default.Profiles[strProfileName].Sections.ContainsKey(Constants.MAINTENANCEIPADDRESS))
            {
                Configuration.Default.Profiles[strProfileName].AddSection(Constants.MAINTENANCEIPADDRESS);
            }
            //For IP Address
            if (!Configuration.Default.Profiles[strProfileName].Sections[Constants.MAINTENANCEIPADDRESS].KeyValueItem.ContainsKey("ADDRESS"))
            {
                Configuration.Default.Profiles[strProfileName].Sections[Constants.MAINTENANCEIPADDRESS].KeyValueItem
                                             .Add("ADDRESS", ipAddressBrowser.IPAddress);
            }
            else
            {
                Configuration.Default.Profiles[strProfileName].SetValue(Constants.MAINTENANCEIPADDRESS,
                                                              "ADDRESS", ipAddressBrowser.IPAddress);
            }
            //For Port Number
            if (!Configuration.Default.Profiles[strProfileName].Sections[Constants.MAINTENANCEIPADDRESS].KeyValueItem
                                         .ContainsKey(HGDefines.IPADDRESS_INI_PORTNO))
            {
                Configuration.Default.Profiles[strProfileName].Sections[Constants.MAINTENANCEIPADDRESS].KeyValueItem
                                             .Add(HGDefines.IPADDRESS_INI_PORTNO, ipAddressBrowser.MaintenancePortNumber.ToString());
            }
            else
            {
                Configuration.Default.Profiles[strProfileName]
                        .SetValue(Constants.MAINTENANCEIPADDRESS, HGDefines.IPADDRESS_INI_PORTNO,
                                  ipAddressBrowser.MaintenancePortNumber.ToString());
            }
            //Write To File
            Configuration.Default.Profiles[strProfileName].Write();
            Configuration.Default.Profiles[strProfileName].Refresh();
        }

        /// <summary>
        /// Returns max minus min plus 1 from the device table's multi-drop range, so min 1 and max
        /// 32 give 32, and 0 when no range is read. maxNo starts at 0 and stays so without a
        /// non-zero maximum, so min 1 alone gives 0 while min 0 alone gives 1.
        /// </summary>
        public short QueryDriverMaxDev1N(string protocol)
        {
            string OITypeDriversDevtablePath =
                                QueryDriverDevTableFilename(protocol);
            short minNo = 0;
            short maxNo = 0;
            bool isGetNoSucessful =
                     ConfigurationDataBase.Default.OItypeData.QueryDriverMinMaxSlaveNo(OITypeDriversDevtablePath, ref minNo, ref maxNo);
            int nSlaveCount = 0;
            if (isGetNoSucessful)
                nSlaveCount = maxNo - minNo + 1;
            return (short)nSlaveCount;
        }

        /// <summary>
        /// Returns one byte per parameter key, in key order, holding the first token of that key's
        /// value; missing or non-numeric values stay 0 and the byte cast keeps the low 8 bits, so
        /// 260 becomes 4.
        /// </summary>
        public byte[] QueryPlcDriverParameters(string protocol)
        {
            byte[] plcDriverParameters = new byte[4];
            int paraValue = 0;

            string OITypeDriversDevtablePath = QueryDriverDevTableFilename(protocol);
            Configuration.AddProfile(OITypeDriversDevtablePath);
            String[] candidateList = { HGDefines.PLC_DRIVER_PARAMETER1_KEY,
                                       HGDefines.PLC_DRIVER_PARAMETER2_KEY,
                                       HGDefines.PLC_DRIVER_PARAMETER3_KEY,
                                       HGDefines.PLC_DRIVER_PARAMETER4_KEY };

            for (int candidateItr = 0; candidateItr < candidateList.Length; candidateItr++)
            {
                string parameter = Configuration.Default.Profiles[Configuration.GetProfileNameFromPath(OITypeDriversDevtablePath)].GetValue(HGDefines.PLC_DRIVER_PARAMETER_SECTION,
                                                                                                            candidateList[candidateItr],
                                                                                                            String.Empty);
                if (!String.IsNullOrEmpty(parameter) &&
                    Int32.TryParse(parameter.Split(Constants.DELIMITER_CHARACTER.ToString().ToCharArray())[0].Trim(), out paraValue))
                {
                    plcDriverParameters[candidateItr] = (byte)paraValue;
                }
            }



            // The device table is unregistered after the read, so later queries load it again.
            Configuration.RemoveProfileFromPath(OITypeDriversDevtablePath);
            return plcDriverParameters;
        }

        #endregion
    }
}
