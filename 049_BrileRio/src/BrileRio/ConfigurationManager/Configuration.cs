/*
 * Keeps one process-wide set of configuration profiles keyed by file name, reached through the
 * eagerly created Default instance. The static helpers take a file path and reduce it to its file
 * name with Path.GetFileName, which becomes the dictionary key. AddProfile creates an IniFile
 * through SetProfileInfo, sets its Name to the full path and then calls Read on it. Lookup,
 * removal, refresh and save all work on that same Default dictionary, so a profile must be added
 * before it can be refreshed or saved.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
namespace WindOINV3.ConfigurationManager
{
    public class Configuration
    {
        /// <summary>
        /// Holds the type passed to the most recent SetProfileInfo call, and starts as INI_PROFILE.
        /// </summary>
        private ConfigType _ConfigType = ConfigType.INI_PROFILE;

        public ConfigType ConfigurationType  // property name can differ from variable used to back it 
        {
            get
            {   // get method
                return _ConfigType;
            }
            private set
            {   // set method
                _ConfigType = value;
            }
        }

        private Dictionary<string, IProfile> _Profiles = new Dictionary<string, IProfile>();

        public Dictionary<string, IProfile> Profiles
        {
            get
            {
                return _Profiles;
            }
        }

        /// <summary>
        /// Created once when the type is initialized, and the private constructor makes Default the
        /// only instance.
        /// </summary>
        private static Configuration _DefaultInstance = new Configuration();

        private Configuration()
        {
        }

        public static Configuration Default
        {
            get
            {
                return _DefaultInstance;
            }
        }

        public bool SetProfileInfo(ConfigType CfgType, string Name)
        {

            ConfigurationType = CfgType;

            switch (ConfigurationType)
            {
                case ConfigType.INI_PROFILE:

                    IProfile iniProfile = null;

                    // The lookup and Add both use the name as given, so the stored key matches the
                    // one callers index with.
                    if (!Profiles.TryGetValue(Name, out iniProfile))
                    {
                        iniProfile = new IniFile();
                        Profiles.Add(Name, iniProfile);
                    }
                    break;

                // Other types create no profile, yet the method still returns true.
                default:
                    break;
            }


            return true;
        }

        public bool RemoveProfile(string Name)
        {
            return Profiles.Remove(Name);
        }

        public bool RefreshProfile(string Name)
        {
            IProfile Cfg = null;

            // The trimmed name is looked up. The method returns false when no key matches, and
            // otherwise returns the profile's own Refresh result.
            if (!Profiles.TryGetValue(Name.Trim(), out Cfg))
            {
                return false;
            }

            return Cfg.Refresh();
        }

        public void RefreshAllProflie()
        {
            // The return value of each Refresh is discarded.
            foreach (KeyValuePair<string, IProfile> _Profile in Profiles)
            {
                _Profile.Value.Refresh();
            }
        }

        public static string GetProfileNameFromPath(string sPath)
        {
            return Path.GetFileName(sPath);

        }

        public static bool AddProfile(string strPath)
        {
            // For example, "C:\cfg\app.ini" gives the key "app.ini". Two paths with the same file
            // name in different folders therefore share one key, and adding the second returns
            // false.
            string sProfileName = GetProfileNameFromPath(strPath);
            if (!Configuration.IsProfilePresent(sProfileName)
                || Configuration.GetProfileCount() == 0
                )
            {
                if (Configuration.Default.SetProfileInfo(ConfigType.INI_PROFILE, sProfileName))
                {
                    // The key is only the file name, but the profile's Name is set to the full
                    // path before Read is called.
                    Configuration.Default.Profiles[sProfileName].Name = strPath;
                    Configuration.Default.Profiles[sProfileName].Read();

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Position in key enumeration order; returns -1 when not found.
        /// </summary>
        public static int GetIndexOfProfile(string sProfileName)
        {
            // Dictionary enumeration order is not guaranteed to be insertion order. For example,
            // with keys enumerated as "a.ini" then "b.ini", asking for "b.ini" returns 1.
            int index = -1;

            foreach (String key in Configuration.Default.Profiles.Keys)
            {
                index++;
                if (key == sProfileName)
                {
                    return index;
                }
            }
            return -1;
        }

        public static bool IsProfilePresent(string sProfileName)
        {
            if (Configuration.Default.Profiles.Count == 0)
            {
                return false;
            }

            foreach (String key in Configuration.Default.Profiles.Keys)
            {
                if (key == sProfileName)
                {
                    return true;
                }
            }

            return false;
        }

        public static int GetProfileCount()
        {
            return Configuration.Default.Profiles.Count;
        }

        public static bool RemoveProfileFromPath(string strPath)
        {
            string sProfileName = GetProfileNameFromPath(strPath);
            // Returns true whether or not a profile was removed.
            Configuration.Default.RemoveProfile(sProfileName);
            return true;
        }

        public static bool RemoveProfileFromProfileName(string strProfileName)
        {
            // The name is also reduced with GetFileName, so a value with a directory part still
            // matches its key. The method returns true in every case.
            string sProfileName = GetProfileNameFromPath(strProfileName);

            if (IsProfilePresent(sProfileName))
            {
                Configuration.Default.Profiles.Remove(sProfileName);

            }
            return true;
        }

        public void SaveProfileAndRefresh(string profileKey, string section, string key, int value)
        {
            // Throws KeyNotFoundException if profileKey was never added. Otherwise the value is
            // set in memory, written, and then refreshed, in that order.
            Configuration.Default.Profiles[profileKey].SetValue(section, key, value);
            Configuration.Default.Profiles[profileKey].Write();
            Configuration.Default.Profiles[profileKey].Refresh();
        }
    }

}
