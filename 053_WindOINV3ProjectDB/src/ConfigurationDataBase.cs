/*
 * Holds one shared configuration state for operator interface (OI) types. It registers INI
 * profiles with Configuration, works out each OI type's INI file path from NV4.INI, and converts
 * between the eOIType enum, its display strings and its config group names. The constructor,
 * reached through the lazy Default property, registers NV4.INI and the preference files, reads the
 * per-type paths and creates the ProjectData, OItypeData, ScreeenData and HostInfo objects.
 * SetCurrentOITypeAndModel changes the type: it maps the string to the enum, replaces the shared
 * CurrentOITypeHelper object, re-registers that type's profile and re-initializes the data
 * objects. DeInitializeData clears every profile and drops the instance, so the next Default
 * access builds a new one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Common.Enums;
using WindOINV3.Common.MultiOIType;
using WindOINV3.ConfigurationManager;


namespace WindOINV3.ProjectDB
{
    public partial class ConfigurationDataBase
    {
        //  added for file ProjectTools.vb 
        private bool isInvokeFromImport;
        public bool IsInvokeFromImport
        {
            get {  return isInvokeFromImport; }
            set { isInvokeFromImport = value; }
        }
        /// <summary>
        /// The constructor sets this to E_INVALID_HG once NV4.INI is registered, and SetOIType
        /// replaces it. It is a public field, so callers can also overwrite it directly without
        /// updating the shared CurrentOITypeHelper object.
        /// </summary>
        public WindOINV3.CDC.eOIType m_eCurrentOIType;
        /// <summary>
        /// Holds the raw string last passed to SetOIType, even when QueryOITypeEnumFromString did
        /// not recognise it.
        /// </summary>
        private string m_sOIType;
        private OItypeData m_OItypeData;
        private ScreeenData m_ScreeenData;
        private ProjectData m_ProjectData;
        private HostInfo hostInfo;
        /// <summary>
        /// Full path of NV4.INI under the configuration data folder. The constructor registers it
        /// as a profile and hands it to ProjectData, OItypeData and ScreeenData.
        /// </summary>
        private string m_strNV3IniFilePath;
        /// <summary>
        /// Each GetPreferencePathInAppData call overwrites this field. After the constructor it
        /// holds the SIMULATORPREFERENCES.INI path, because that call runs second.
        /// </summary>
        private string strNV4PreferenceIniFilePathAppData;
        private string m_strFT1AIniFilePath;
        private string sNVHG3GMMIniFilePath;
        private string sNVHG3GIniFilePath;
        private string m_strMachinCodeForABTag;
        private string strExHostEINIFilePath;
        private string runtimeSysPath;

        private string sHG2G5TIniFilePath;

        /// <summary>
        /// The constructor sets this to Common\RuntimeSys under the configuration data folder. The
        /// setter lets callers point it elsewhere.
        /// </summary>
        public string RuntimeSysPath   // property
        {
            get { return runtimeSysPath; }
            set { runtimeSysPath = value; }
        }
        
        /// <summary>
        /// Set by FontNameFromNN4INI to a font family name. It is either the configured MiscFont
        /// name, when installed, or the system default font name.
        /// </summary>
        private string m_FontNameForShowHide;
        private eInstallationType installationType;
        private string sHG2G5FIniFilePath;
        private string sHG1GIniFilePath;
        private string sHG5G4G3GVIniFilePath;
        private string sHG2GVIniFilePath;
        private string sHG1PIniFilePath;
        private string sHG2J7UIniFilePath;
        private string HG1GRZIniFilePath;
        private string HG1PRZIniFilePath;
        private string sFT2JIniFilePath;
        private string sHG1J4FIniFilePath;
        private string sFT1JIniFilePath;

        //FontType enumration for font based on OI Language
        private static Dictionary<string, FontInformationConstants.FontInformationStruct> fontInformations;
        /// <summary>
        /// Maps a key to entity types that font handling skips. The FontInformations getter and
        /// this property share the same rebuild condition.
        /// </summary>
        private static Dictionary<string, List<eEntityType>> ignoreFontInformations;
        private static Dictionary<string, FontInformationConstants.FontInformationStruct> fontInformationsOptions;

        /// <summary>
        /// Compared with the current OI type's IsOutlineFontEnabled() result. A mismatch in either
        /// direction makes the font getters call InitializeFontInformations again.
        /// </summary>
        private static bool isPreviousHGxJ;


        /// <summary>
        /// Win32 shell call that returns an HRESULT, with zero meaning success. On success it hands
        /// back a PIDL that the caller must free with Marshal.FreeCoTaskMem.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        // Return Type: UInt32
        // HWND->HWND__*
        //nFolder: INT
        //pidl: LPITEMIDLIST*
        public static extern uint SHGetSpecialFolderLocation(IntPtr hWnd, int nFolder,  out IntPtr pidl);


        /// <summary>
        /// Writes the file system path for a PIDL into the caller's StringBuilder. The builder's
        /// capacity must be large enough for the path.
        /// </summary>
        [DllImport("shell32.dll")  ]
        // Return Type: Integer
        //pidl: LPITEMIDLIST->_ITEMIDLIST*
        //pszPath: LPTSTR->CHAR*
        public static extern int SHGetPathFromIDList(IntPtr pidl, System.Text.StringBuilder pszPath);


        //Needed for Source compatiblility between NV3 and NV4
        private static ConfigurationDataBase _DefaultInstance;

        /// <summary>
        /// Creates the single instance lazily on first access. After DeInitializeData sets the
        /// field to null, the next access runs the constructor again and re-registers all profiles.
        /// </summary>
        public static ConfigurationDataBase Default
        {
            get
            {
                if (ConfigurationDataBase._DefaultInstance == null)
                {
                    ConfigurationDataBase._DefaultInstance = new ConfigurationDataBase();
                }

                return ConfigurationDataBase._DefaultInstance;
            }
        }

        public static Dictionary<string, FontInformationConstants.FontInformationStruct> FontInformations
        {
            get
            {
                // The two outline-font clauses act as an XOR. For example, if the tables were
                // built while outline fonts were off (isPreviousHGxJ false) and the current type
                // now reports outline fonts enabled, the second clause is true and the tables are
                // rebuilt.
                if (fontInformations == null || (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() && !isPreviousHGxJ) || (!CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() && isPreviousHGxJ))
                {
                    InitializeFontInformations();
                }
                return fontInformations;
            }
        }

        public static Dictionary<string, List<eEntityType>> IgnoreFontInformations
        {
            get
            {
                // Uses the same rebuild test as FontInformations, so whichever getter runs first
                // after an OI type change triggers the rebuild.
                if (ignoreFontInformations == null || (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() && !isPreviousHGxJ) || (!CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() && isPreviousHGxJ))
                {
                    InitializeFontInformations();
                }
                return ignoreFontInformations;
            }
        }

        public static Dictionary<string, FontInformationConstants.FontInformationStruct> FontInformationsOptions
        {
            get
            {
                // Unlike the other two font tables, this one is built once and never rebuilt when
                // the OI type's outline-font setting changes.
                if (fontInformationsOptions == null)
                {
                    InitializeFontInformationsOptions();
                }
                return fontInformationsOptions;
            }
        }

        public eInstallationType InstallationType
        {
            get { return installationType;  }            
            set { installationType = value; }
        }

        public OItypeData OItypeData
        {
            get { return m_OItypeData; }
        }

        public ProjectData ProjectData
        {
            get { return m_ProjectData; }
        }

        public ScreeenData ScreeenData
        {
            get { return m_ScreeenData; }
        }

        public HostInfo HostInfoData
        {
            get { return hostInfo; }
        }

        public string FontNameForShowHide
        {
            get { return m_FontNameForShowHide; }            
        }

        /// <summary>
        /// The order matters. The NV4.INI path must exist before the profile is added, and the
        /// preference profiles are registered before the OI type data. If AddProfile returns false,
        /// none of the four data objects is created and their properties return null. The font name
        /// is still resolved in that case.
        /// </summary>
        private ConfigurationDataBase()
        {
            m_strNV3IniFilePath = WindOINV3.CDC.Helper.GetConfigurationDataPath() + "NV4.INI";

            GetNV4PreferencePathInAppData();

            GetSimulatorPreferencePathInAppData();

            GetNV4PublicPreferencePathInAppData();

            runtimeSysPath = CDC.Helper.GetConfigurationDataPath() + "Common\\RuntimeSys";

            // InitializeINIFilePaths looks up its entries under the NV4.INI name, so it runs only
            // inside this branch, after that file's profile was added.
            if (Configuration.AddProfile(m_strNV3IniFilePath))
            {
                m_eCurrentOIType = eOIType.E_INVALID_HG;
                InitializeINIFilePaths();

                m_ProjectData = new ProjectData(this,m_strNV3IniFilePath);
                m_OItypeData = new OItypeData(this,m_strNV3IniFilePath);
                m_ScreeenData = new ScreeenData(m_strNV3IniFilePath);
                // HostInfo receives strExHostEINIFilePath, not NV4.INI. The other three data
                // objects receive the NV4.INI path.
                hostInfo = new HostInfo(this, strExHostEINIFilePath);
            }

            m_FontNameForShowHide = FontNameFromNN4INI();
        }

        /// <summary>
        /// Reads MiscFont from the FONT_NAME_MAPPING section and checks it against the installed
        /// font families. Matching uses exact, case-sensitive Equals, so a configured "Arial
        /// Unicode" with only "Arial" installed falls back to SystemFonts.DefaultFont.Name. The
        /// method also writes m_FontNameForShowHide, so calling it again refreshes the
        /// FontNameForShowHide property.
        /// </summary>
        public string FontNameFromNN4INI()
        {
            bool FontNameMatchesWithFixedFontNames = true;
            List<FontFamily> li;
            m_FontNameForShowHide = GetValueForIniFile( "NV4.INI", "FONT_NAME_MAPPING", "MiscFont", string.Empty);
            //create a new font family array of all available fonts on the machine and convert it to list 
            using (InstalledFontCollection installedFonts = new InstalledFontCollection())
            {
                // The Families array is copied into a list before the collection is disposed at
                // the end of the using block.
                li = new List<FontFamily>(installedFonts.Families);
            }
            li.FindAll(delegate (FontFamily font) { return font.Name.Contains(m_FontNameForShowHide); });
           
            if (!string.IsNullOrEmpty(m_FontNameForShowHide))
            {
                // The flag is set true on the first exact match and the loop stops there. Each
                // earlier non-matching family sets it false.
                for (int i = 0; i < li.Count; i++)
                {
                    if (li[i].Name.Equals(m_FontNameForShowHide))
                    {
                        FontNameMatchesWithFixedFontNames = true;
                        break;
                    }
                    else
                    {
                        FontNameMatchesWithFixedFontNames = false;
                    }
                }
                if (FontNameMatchesWithFixedFontNames == false)
                {
                    m_FontNameForShowHide = SystemFonts.DefaultFont.Name;
                }
            }
            else
            {                
                // An empty or missing MiscFont entry skips the installed-font scan and uses the
                // system default font name directly.
                m_FontNameForShowHide = SystemFonts.DefaultFont.Name;
            }
            return m_FontNameForShowHide;
        }

        private void GetNV4PreferencePathInAppData()
        {
            GetPreferencePathInAppData("NV4PREFERENCES.INI");

        }

        private void GetSimulatorPreferencePathInAppData()
        {
            GetPreferencePathInAppData("SIMULATORPREFERENCES.INI");
        }

        /// <summary>
        /// Unlike the two calls above, this builds its path from the public license folder rather
        /// than the shell special folder. The Boolean result of AddProfile is not checked.
        /// </summary>
        private void GetNV4PublicPreferencePathInAppData()
        {
            string licensePath = Helper.GetPublicLicensePath();
            string publicFileName = Path.DirectorySeparatorChar + "NV4PREFERENCES_PUBLIC.INI";
            string iniPathField = licensePath + publicFileName;
            Configuration.AddProfile(iniPathField);
        }

        /// <summary>
        /// Builds the path as: special folder path, separator, two fixed folder names, separator,
        /// then fileKey. For fileKey "NV4PREFERENCES.INI" the result ends in the second folder name
        /// followed by \NV4PREFERENCES.INI. The result is stored in the shared field and registered
        /// as a profile.
        /// </summary>
        private void GetPreferencePathInAppData(string fileKey)
        {
            string CompanyName = "Talvinia";
            string ProductName = "WindOINV.NET";
            System.Text.StringBuilder sPath;
            IntPtr pidl;
            // The 1000-character capacity is the buffer that SHGetPathFromIDList fills.
            sPath = new System.Text.StringBuilder(1000);
            if (SHGetSpecialFolderLocation(IntPtr.Zero, 0x1A, out pidl) == 0)
            {
                SHGetPathFromIDList(pidl, sPath);
                // The PIDL is freed only when SHGetSpecialFolderLocation succeeded, because only
                // then was it allocated.
                Marshal.FreeCoTaskMem(pidl);
            }
            strNV4PreferenceIniFilePathAppData = sPath.ToString();
            strNV4PreferenceIniFilePathAppData = strNV4PreferenceIniFilePathAppData
                                            + Path.DirectorySeparatorChar
                                            + CompanyName + Path.DirectorySeparatorChar
                                            + ProductName
                                            + Path.DirectorySeparatorChar + fileKey;

            Configuration.AddProfile(strNV4PreferenceIniFilePathAppData);
        }

        /// <summary>
        /// Each path is the configuration data folder plus the relative value stored under
        /// INI_DESCRIPTOR in NV4.INI for that type. A missing key yields the empty default, so that
        /// type's path becomes the bare configuration data folder.
        /// </summary>
        private void InitializeINIFilePaths()
        {
            string sNVFT1A3FPostfix = string.Empty;
           


            //Add FT1A ( NVFT1A.INI ) IniPath
            sNVFT1A3FPostfix = this.GetValueForIniFile("NV4.INI", "INI_DESCRIPTOR","NVFT1A_INI_PATH", string.Empty);
            m_strFT1AIniFilePath = WindOINV3.CDC.Helper.GetConfigurationDataPath() + sNVFT1A3FPostfix;

            //Add HG4G3G ( NVHG3G.INI) IniPath
            sNVHG3GIniFilePath = WindOINV3.CDC.Helper.GetConfigurationDataPath() + this.GetValueForIniFile("NV4.INI","INI_DESCRIPTOR", "HG3G_INI_PATH", string.Empty);

            //Add HG4G3G (Multimedia) ( NVHG3GM.INI) IniPath
            sNVHG3GMMIniFilePath = WindOINV3.CDC.Helper.GetConfigurationDataPath() + this.GetValueForIniFile("NV4.INI","INI_DESCRIPTOR", "HG3GM_INI_PATH", string.Empty);


            //Add HG2G5T (HG2G-5T.INI) IniPath
            sHG2G5TIniFilePath = WindOINV3.CDC.Helper.GetConfigurationDataPath() + this.GetValueForIniFile("NV4.INI","INI_DESCRIPTOR","HG2G-5T_INI_PATH", string.Empty);

            //Add HG2G5F (HG2G-5F.INI) IniPath
            sHG2G5FIniFilePath = WindOINV3.CDC.Helper.GetConfigurationDataPath() + this.GetValueForIniFile("NV4.INI", "INI_DESCRIPTOR", "HG2G-5F_INI_PATH", string.Empty);

            //Add HG1G (HG1G.INI) IniPath
            sHG1GIniFilePath = WindOINV3.CDC.Helper.GetConfigurationDataPath() + this.GetValueForIniFile("NV4.INI", "INI_DESCRIPTOR", "HG1G_INI_PATH", string.Empty);

            //Add HG5G4G3GV ( NVHG5G4G3G-V.INI) IniPath
            sHG5G4G3GVIniFilePath = WindOINV3.CDC.Helper.GetConfigurationDataPath() + this.GetValueForIniFile("NV4.INI", "INI_DESCRIPTOR", "HG5G4G3G-V_INI_PATH", string.Empty);

            // Add HG2GV ( NVHG2G-V.INI ) IniPath
            sHG2GVIniFilePath = WindOINV3.CDC.Helper.GetConfigurationDataPath() + this.GetValueForIniFile("NV4.INI", "INI_DESCRIPTOR", "HG2G-V_INI_PATH", string.Empty);

            // Add HG1P ( NVHG1P.INI ) IniPath
            sHG1PIniFilePath = WindOINV3.CDC.Helper.GetConfigurationDataPath() + this.GetValueForIniFile("NV4.INI", "INI_DESCRIPTOR", "HG1P_INI_PATH", string.Empty);

            //Add HG2J-7U( NVHG2J-7U.INI ) IniPath
            sHG2J7UIniFilePath = WindOINV3.CDC.Helper.GetConfigurationDataPath() + this.GetValueForIniFile("NV4.INI", "INI_DESCRIPTOR", "HG2J-7U_INI_PATH", string.Empty);

            //Add HG1G-RZ( NVHG1G-RZ.INI ) IniPath
            HG1GRZIniFilePath = WindOINV3.CDC.Helper.GetConfigurationDataPath() + this.GetValueForIniFile("NV4.INI", "INI_DESCRIPTOR", "HG1G-RZ_INI_PATH", string.Empty);

            //Add HG1P-RZ( NVHG1P-RZ.INI ) IniPath
            HG1PRZIniFilePath = WindOINV3.CDC.Helper.GetConfigurationDataPath() + this.GetValueForIniFile("NV4.INI", "INI_DESCRIPTOR", "HG1P-RZ_INI_PATH", string.Empty);

            //Add FT2J-7U ( NVFT2J-7U.INI ) IniPath
            sFT2JIniFilePath =  WindOINV3.CDC.Helper.GetConfigurationDataPath() + this.GetValueForIniFile("NV4.INI", "INI_DESCRIPTOR", "FT2J-7U_INI_PATH", string.Empty);

            //Add HG1J-4F ( NVHG1J-4F.INI ) IniPath
            sHG1J4FIniFilePath = WindOINV3.CDC.Helper.GetConfigurationDataPath() + this.GetValueForIniFile("NV4.INI", "INI_DESCRIPTOR", "HG1J-4F_INI_PATH", string.Empty);

            //Add FT1J-4F ( NVFT1J-4F.INI ) IniPath
            sFT1JIniFilePath = WindOINV3.CDC.Helper.GetConfigurationDataPath() + this.GetValueForIniFile("NV4.INI", "INI_DESCRIPTOR", "FT1J-4F_INI_PATH", string.Empty);


        }
        /// <summary>
        /// Clears every registered profile, not only the ones this class added. It also nulls the
        /// instance, so a later Default access rebuilds paths, profiles and data objects from
        /// scratch.
        /// </summary>
        public void DeInitializeData()
        {
            Configuration.Default.Profiles.Clear();
            _DefaultInstance = null;

        }

        /// <summary>
        /// Each branch removes the profile for that type's INI path and adds it again. E_FT1A,
        /// E_INVALID_HG and any other unlisted value leave the profiles unchanged.
        /// </summary>
        public void SetRelatedProfiles(eOIType eCurrentOIType)
        {
            if (eCurrentOIType == eOIType.E_HG3G)
            {
                Configuration.RemoveProfileFromPath(sNVHG3GIniFilePath);
                Configuration.AddProfile(sNVHG3GIniFilePath);

            }
            else if (eCurrentOIType == eOIType.E_HG3GM)
            {

                Configuration.RemoveProfileFromPath(sNVHG3GMMIniFilePath);
                Configuration.AddProfile(sNVHG3GMMIniFilePath);

            }
            else if (eCurrentOIType == eOIType.E_HG2G_5T)
            {
                Configuration.RemoveProfileFromPath(sHG2G5TIniFilePath);
                Configuration.AddProfile(sHG2G5TIniFilePath);

            }
            else if (eCurrentOIType == eOIType.E_HG2G_5F)
            {
                Configuration.RemoveProfileFromPath(sHG2G5FIniFilePath);
                Configuration.AddProfile(sHG2G5FIniFilePath);
            }
            else if (eCurrentOIType == eOIType.E_HG1G)
            {
                Configuration.RemoveProfileFromPath(sHG1GIniFilePath);
                Configuration.AddProfile(sHG1GIniFilePath);
            }
            else if (eCurrentOIType == eOIType.E_HG2GV)
            {
                Configuration.RemoveProfileFromPath(sHG2GVIniFilePath);
                Configuration.AddProfile(sHG2GVIniFilePath);

            }
            else if (eCurrentOIType == eOIType.E_HG5G4G3GV)
            {
                Configuration.RemoveProfileFromPath(sHG5G4G3GVIniFilePath);
                Configuration.AddProfile(sHG5G4G3GVIniFilePath);

            }
            else if (eCurrentOIType == eOIType.E_HG1P)
            {
                Configuration.RemoveProfileFromPath(sHG1PIniFilePath);
                Configuration.AddProfile(sHG1PIniFilePath);
            }
            else if (eCurrentOIType == eOIType.E_HG2J_7U)
            {
                Configuration.RemoveProfileFromPath(sHG2J7UIniFilePath);
                Configuration.AddProfile(sHG2J7UIniFilePath);
            }
            else if (eCurrentOIType == eOIType.E_HG1G_RZ)
            {
                Configuration.RemoveProfileFromPath(HG1GRZIniFilePath);
                Configuration.AddProfile(HG1GRZIniFilePath);
            }
            else if (eCurrentOIType == eOIType.E_HG1P_RZ)
            {
                Configuration.RemoveProfileFromPath(HG1PRZIniFilePath);
                Configuration.AddProfile(HG1PRZIniFilePath);
            }
            else if (eCurrentOIType == eOIType.E_FT2J_7U)
            {
                Configuration.RemoveProfileFromPath(sFT2JIniFilePath);
                Configuration.AddProfile(sFT2JIniFilePath);
            }
            else if (eCurrentOIType == eOIType.E_HG1J_4F)
            {
                Configuration.RemoveProfileFromPath(sHG1J4FIniFilePath);
                Configuration.AddProfile(sHG1J4FIniFilePath);
            }
            else if (eCurrentOIType == eOIType.E_FT1J_4F)
            {
                Configuration.RemoveProfileFromPath(sFT1JIniFilePath);
                Configuration.AddProfile(sFT1JIniFilePath);
            }

        }

        /// <summary>
        /// Returns true if a profile with the file's derived name is already registered. The
        /// short-circuit || means AddProfile is only called when none is present, and its result is
        /// returned in that case.
        /// </summary>
        public bool SetINIFilePath(string iniFilePath)
        {           
            return (Configuration.IsProfilePresent(Configuration.GetProfileNameFromPath(iniFilePath))
               || Configuration.AddProfile(iniFilePath));
        }

        /// <summary>
        /// Does the same remove-then-add on an arbitrary path that SetRelatedProfiles does for the
        /// known OI type paths.
        /// </summary>
        public void ResetProfileFromName(string devFileName)
        {
            Configuration.RemoveProfileFromPath(devFileName);
            Configuration.AddProfile(devFileName);
        }

        /// <summary>
        /// Matches the display strings exactly and case-sensitively, as produced by
        /// QueryOITypeStringFromEnum. For example, "HG4G/3G" gives sNVHG3GIniFilePath. Any other
        /// string, including empty, gives the bare name "NV4.INI" rather than a full path.
        /// </summary>
        public string GetINIFilePathFromOITypeString(string oIType)
        {
            string strFilePath = string.Empty;

            if (oIType == "FT1A")
            {
                strFilePath = m_strFT1AIniFilePath;

            }
            else if (oIType == "HG4G/3G")
            {
                strFilePath = sNVHG3GIniFilePath;

            }
            else if (oIType == "HG4G/3G(Multimedia)")
            {
                strFilePath = sNVHG3GMMIniFilePath;

            }
            else if (oIType == "HG2G-5T")
            {
                strFilePath = sHG2G5TIniFilePath;

            }
            else if (oIType == "HG2G-5F")
            {
                strFilePath = sHG2G5FIniFilePath;

            }
            else if (oIType == "HG1G")
            {
                strFilePath = sHG1GIniFilePath;
            }
            else if (oIType == "HG5G/4G/3G-V")
            {
                strFilePath = sHG5G4G3GVIniFilePath;

            }
            else if (oIType == "HG2G-V")
            {
                strFilePath = sHG2GVIniFilePath;
            }
            else if (oIType == "HG1P")
            {
                strFilePath = sHG1PIniFilePath;
            }
            else if (oIType == "HG2J-7U")
            {
                strFilePath = sHG2J7UIniFilePath;
            }
               else if (oIType == "HG1G-RZ")
            {
                strFilePath = HG1GRZIniFilePath;
            }
            else if (oIType == "HG1P-RZ")
            {
                strFilePath = HG1PRZIniFilePath;
            }
            else if (oIType == "FT2J-7U")
            {
                strFilePath = sFT2JIniFilePath;
            }
            else if (oIType == "HG1J-4F")
            {
                strFilePath = sHG1J4FIniFilePath;
            }
            else if (oIType == "FT1J-4F")
            {
                strFilePath = sFT1JIniFilePath;
            }
            else
            {
                strFilePath = "NV4.INI";
            }

            return strFilePath;
        }

        /// <summary>
        /// The display string is returned through the ref parameter and the status as the result.
        /// An unlisted enum, such as E_INVALID_HG, clears the string and returns IDNOTAVAILABLE.
        /// These strings round-trip through QueryOITypeEnumFromString.
        /// </summary>
        public eReturnValue QueryOITypeStringFromEnum(eOIType oIType, ref string sOItype)
        {
            eReturnValue eRetVal = eReturnValue.NV_SUCCESS;

            switch (oIType)
            {

                case eOIType.E_FT1A:
                    sOItype = "FT1A";
                    break;
                case eOIType.E_HG3G:
                    sOItype = "HG4G/3G";
                    break;
                case eOIType.E_HG3GM:
                    sOItype = "HG4G/3G(Multimedia)";
                    break;
                case eOIType.E_HG2G_5F:
                    sOItype = "HG2G-5F";
                    break;
                case eOIType.E_HG2G_5T:
                    sOItype = "HG2G-5T";
                    break;
                case eOIType.E_HG1G:
                    sOItype = "HG1G";
                    break;
                case eOIType.E_HG5G4G3GV:
                    sOItype = "HG5G/4G/3G-V";
                    break;
                case eOIType.E_HG2GV:
                    sOItype = "HG2G-V";
                    break;
                case eOIType.E_HG1P:
                    sOItype = "HG1P";
                    break;
                case eOIType.E_HG2J_7U:
                    sOItype = "HG2J-7U";
                    break;
                case eOIType.E_HG1G_RZ:
                    sOItype = "HG1G-RZ";
                    break;
                case eOIType.E_HG1P_RZ:
                    sOItype = "HG1P-RZ";
                    break;
                case eOIType.E_FT2J_7U:
                    sOItype = "FT2J-7U";
                    break;
                case eOIType.E_HG1J_4F:
                    sOItype = "HG1J-4F";
                    break;
                case eOIType.E_FT1J_4F:
                    sOItype = "FT1J-4F";
                    break;
                default:
                    sOItype = string.Empty;
                    eRetVal = eReturnValue.IDNOTAVAILABLE;
                    break;
                        
            }

            return eRetVal;
        }

        /// <summary>
        /// Folds several OI types onto a shared configuration group name. For example, E_HG1G and
        /// E_HG1G_RZ both give "HG2G-5T", and E_HG3GM gives "HG4G3G2G-5F". E_FT1A and any unlisted
        /// type give an empty string.
        /// </summary>
        public string QueryOITypeStringForConfig(eOIType oIType)
        {
            string configOIType = string.Empty;

            switch (oIType)
            {

                case eOIType.E_HG2G_5F:
                case eOIType.E_HG3G:
                case eOIType.E_HG3GM:
                    configOIType =  "HG4G3G2G-5F";
                    break;

                case eOIType.E_HG2G_5T:
                case eOIType.E_HG1G:
                case eOIType.E_HG1G_RZ:
                    configOIType = "HG2G-5T";
                    break;

                case eOIType.E_HG1P:
                case eOIType.E_HG1P_RZ:
                    configOIType = "HG1P";
                    break;

                case eOIType.E_HG5G4G3GV:
                case eOIType.E_HG2GV:
                    configOIType = "HG5G4G3G2G-V";
                    break;

                case eOIType.E_HG2J_7U:
                    configOIType = "HG2J-7U";
                    break;
                case eOIType.E_FT2J_7U:
                    configOIType = "FT2J-7U";
                    break;
                case eOIType.E_HG1J_4F:
                    configOIType = "HG1J-4F";
                    break;
                case eOIType.E_FT1J_4F:
                    configOIType = "FT1J-4F";
                    break;

                default:
                    configOIType = string.Empty;
                    break;
            }
            return configOIType;
        }

        /// <summary>
        /// Maps the enum straight to the stored per-type path, without going through the display
        /// string. Every unlisted value, E_INVALID_HG included, hits the default and returns an
        /// empty string rather than the NV4.INI path assigned first.
        /// </summary>
        public string QueryINIFilePathFromOIType(eOIType oIType)
        {
            string strFilePath = m_strNV3IniFilePath;

            switch (oIType)
            {

                case eOIType.E_FT1A:
                    strFilePath = m_strFT1AIniFilePath;
                    break;
                case eOIType.E_HG3G:
                    strFilePath = sNVHG3GIniFilePath;
                    break;
                case eOIType.E_HG3GM:
                    strFilePath = sNVHG3GMMIniFilePath;
                    break;
                case eOIType.E_HG2G_5T:
                    strFilePath = sHG2G5TIniFilePath;
                    break;
                case eOIType.E_HG2G_5F:
                    strFilePath = sHG2G5FIniFilePath;
                    break;

                case eOIType.E_HG1G:
                    strFilePath = sHG1GIniFilePath;
                    break;

                case eOIType.E_HG5G4G3GV:
                    strFilePath = sHG5G4G3GVIniFilePath;
                    break;
                case eOIType.E_HG2GV:
                    strFilePath = sHG2GVIniFilePath;
                    break;

                case eOIType.E_HG1P:
                    strFilePath = sHG1PIniFilePath;
                    break;

                case eOIType.E_HG2J_7U:
                    strFilePath = sHG2J7UIniFilePath;
                    break;

                case eOIType.E_HG1G_RZ:
                    strFilePath = HG1GRZIniFilePath;
                    break;
                case eOIType.E_HG1P_RZ:
                    strFilePath = HG1PRZIniFilePath;
                    break;

                case eOIType.E_FT2J_7U:
                    strFilePath = sFT2JIniFilePath;
                    break;
                case eOIType.E_HG1J_4F:
                    strFilePath = sHG1J4FIniFilePath;
                    break;
                case eOIType.E_FT1J_4F:
                    strFilePath = sFT1JIniFilePath;
                    break;


                default:
                    strFilePath = string.Empty;
                    break;
              }

            return (strFilePath);
        }

        /// <summary>
        /// Replaces the shared CurrentOITypeHelper object with a new instance for the current enum
        /// value. E_FT1A, E_INVALID_HG and other unlisted values leave the previous object in
        /// place, so the font getters keep testing the old type.
        /// </summary>
        private void InitializeOIType()
        {

            switch (m_eCurrentOIType)
            {
                case eOIType.E_HG2G_5F:
                    CurrentOITypeHelper.Instance.CurrentOIType = new HG2G5F();
                    break;

                case eOIType.E_HG3G:
                    CurrentOITypeHelper.Instance.CurrentOIType = new HG3G();
                    break;

                case eOIType.E_HG3GM:
                    CurrentOITypeHelper.Instance.CurrentOIType = new HG3GM();
                    break;

                case eOIType.E_HG2G_5T:
                    CurrentOITypeHelper.Instance.CurrentOIType = new HG2G5T();
                    break;

                case eOIType.E_HG1G:
                    CurrentOITypeHelper.Instance.CurrentOIType = new HG1G();
                    break;

                case eOIType.E_HG5G4G3GV:
                    CurrentOITypeHelper.Instance.CurrentOIType = new HG5G4G3GV();
                    break;

                case eOIType.E_HG2GV:
                    CurrentOITypeHelper.Instance.CurrentOIType = new HG2GV();
                    break;

                case eOIType.E_HG1P:
                    CurrentOITypeHelper.Instance.CurrentOIType = new HG1P();
                    break;

                case eOIType.E_HG2J_7U:
                    CurrentOITypeHelper.Instance.CurrentOIType = new HG2J7U();
                    break;

                case eOIType.E_HG1G_RZ:
                    CurrentOITypeHelper.Instance.CurrentOIType = new HG1GRZ();
                    break;

                case eOIType.E_HG1P_RZ:
                    CurrentOITypeHelper.Instance.CurrentOIType = new HG1PRZ();
                    break;

                case eOIType.E_FT2J_7U:
                    CurrentOITypeHelper.Instance.CurrentOIType = new FT2J7U();
                    break;                
                case eOIType.E_HG1J_4F:
                    CurrentOITypeHelper.Instance.CurrentOIType = new HG1J4F();
                    break;                
                case eOIType.E_FT1J_4F:
                    CurrentOITypeHelper.Instance.CurrentOIType = new FT1J4F();
                    break;
            }
        }

        /// <summary>
        /// The inverse of QueryOITypeStringFromEnum. Matching is exact and case-sensitive, so
        /// "hg1g" or a string with trailing spaces maps to E_INVALID_HG.
        /// </summary>
        public eOIType QueryOITypeEnumFromString(string sOIType)
        {
            eOIType eRetVal;

            switch (sOIType)
            {

                case "FT1A":
                    eRetVal = eOIType.E_FT1A;
                    break;
                case "HG4G/3G":
                    eRetVal = eOIType.E_HG3G;
                    break;
                case "HG4G/3G(Multimedia)":
                    eRetVal = eOIType.E_HG3GM;
                    break;
                case "HG2G-5T":
                    eRetVal = eOIType.E_HG2G_5T;
                    break;
                case "HG2G-5F":
                    eRetVal = eOIType.E_HG2G_5F;
                    break;
                case "HG1G":
                    eRetVal = eOIType.E_HG1G;
                    break;
                case "HG5G/4G/3G-V":
                    eRetVal = eOIType.E_HG5G4G3GV;
                    break;
                case "HG2G-V":
                    eRetVal = eOIType.E_HG2GV;
                    break;
                case "HG1P":
                    eRetVal = eOIType.E_HG1P;
                    break;
                case "HG2J-7U":
                    eRetVal = eOIType.E_HG2J_7U;
                    break;
                case "HG1G-RZ":
                    eRetVal = eOIType.E_HG1G_RZ;
                    break;
                case "HG1P-RZ":
                    eRetVal = eOIType.E_HG1P_RZ;
                    break;
                case "FT2J-7U":
                    eRetVal = eOIType.E_FT2J_7U;
                    break;
                case "HG1J-4F":
                    eRetVal = eOIType.E_HG1J_4F;
                    break;
                case "FT1J-4F":
                    eRetVal = eOIType.E_FT1J_4F;
                    break;

                default:
                    eRetVal = eOIType.E_INVALID_HG;
                    break;
                        
            }

            return eRetVal;
        }

        /// <summary>
        /// Appends "2F" to the caller's string in place, so "Screen" becomes "Screen2F".
        /// </summary>
        public void AppendFileExtentionPostFixString(ref string a_sFilePostFix)
        {
            a_sFilePostFix = a_sFilePostFix + "2F";
        }

        /// <summary>
        /// The order matters. SetOIType must run first so that SetRelatedProfiles sees the new type
        /// and the shared type object is replaced. The model is set before the three Initialize
        /// calls, and each call receives the INI path for the same type string. The method relies
        /// on the constructor having created the data objects.
        /// </summary>
        public void SetCurrentOITypeAndModel(string strOIType, string strOITypeModel)
        {
            SetOIType(strOIType);
            SetRelatedProfiles(GetCurrentOIType());

            m_OItypeData.SetCurrentModel(strOITypeModel);
            m_ProjectData.Initialize(GetINIFilePathFromOITypeString(strOIType));
            m_OItypeData.Initialize(GetINIFilePathFromOITypeString(strOIType));
            m_ScreeenData.Initialize(GetINIFilePathFromOITypeString(strOIType));
        }

        /// <summary>
        /// Converts the enum and numeric ID into the type and model strings, then runs the normal
        /// type change. An unlisted enum leaves strOIType empty, so SetOIType records E_INVALID_HG
        /// and the data objects are initialized with "NV4.INI".
        /// </summary>
        public void SetCurrentOITypeAndModelForUpload(eOIType OIType, UInt16 OITypeID)
        {
            string strOIType = string.Empty;
            QueryOITypeStringFromEnum(OIType, ref strOIType);
            string strOITypeModel = OItypeData.QueryModelStringFromColorType(OIType, OITypeID);
            SetCurrentOITypeAndModel(strOIType, strOITypeModel);
        }

        /// <summary>
        /// Looks up only the model string for the type and ID through OItypeData, without changing
        /// the current type or profiles.
        /// </summary>
        public string GetObmelioOIType(eOIType OIType, UInt16 OITypeID)
        {
            return OItypeData.QueryModelStringFromColorType(OIType, OITypeID);
        }

        /// <summary>
        /// Stores the raw string, derives the enum from it, then updates the shared type object. An
        /// unrecognised string still gets stored, while the enum becomes E_INVALID_HG.
        /// </summary>
        public void SetOIType(string strOIType)
        {
            m_sOIType = strOIType;
            m_eCurrentOIType = QueryOITypeEnumFromString(strOIType);
            InitializeOIType();
        }

        /// <summary>
        /// Returns the string exactly as last passed to SetOIType, which is null before any call.
        /// </summary>
        public string GetCurrentOITypeString()
        {
            return m_sOIType;
        }
    }
}
