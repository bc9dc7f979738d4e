/*
 * Holds one shared registry of named profiles, reached through Default; the private constructor
 * allows no other instance. Names are trimmed before every lookup, insert or removal and then
 * compared case-sensitively, so " a " and "a" are one profile but "A" is another.
 */
using System;

namespace Common.ConfigurationReader
{
    public class Configuration
    {
        private static Configuration _DefaultInstance = new Configuration();

        public static Configuration Default
        {
            get { return _DefaultInstance; }
        }
        public ConfigType ConfigurationType { get { return _ConfigType; } private set { _ConfigType = value; } }
        private ConfigType _ConfigType;
        private System.Collections.Generic.Dictionary<string, IProfile> _Profiles = new System.Collections.Generic.Dictionary<string, IProfile>();

        public System.Collections.Generic.Dictionary<string, IProfile> Profiles
        {
            get { return _Profiles; }
        }

        private Configuration()
        {
        }
        /// <summary>
        /// Records CfgType even for XML_PROFILE, which adds nothing. For INI_PROFILE an existing
        /// name keeps its IniFile. Returns true in every case.
        /// </summary>
        public bool SetProfileInfo(ConfigType CfgType, string Name)
        {
            ConfigurationType = CfgType;

            if (ConfigurationType == ConfigType.INI_PROFILE)
            {
                IProfile ip = null;
                if (!Profiles.TryGetValue(Name.Trim(), out ip))
                {
                    ip = new IniFile();
                    Profiles.Add(Name.Trim(), ip);
                }
            }

            return true;
        }
        public bool RemoveProfile(string Name)
        {
            return Profiles.Remove(Name.Trim());

        }

        /// <summary>
        /// Returns false only when the trimmed name is not registered; otherwise it returns that
        /// profile's own Refresh result.
        /// </summary>
        public bool RefreshProfile(string Name)
        {
            IProfile ip = null;

            if (!Profiles.TryGetValue(Name.Trim(), out ip))
                return false;

            return ip.Refresh();
        }

        /// <summary>
        /// Each profile's Refresh result is ignored here; RefreshProfile gives the result for a
        /// single name.
        /// </summary>
        public void RefreshAllProflie()
        {
            foreach (System.Collections.Generic.KeyValuePair<string, IProfile> ip in Profiles)
            {
                ip.Value.Refresh();
            }
        }
    }
}
