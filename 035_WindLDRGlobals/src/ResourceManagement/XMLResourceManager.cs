/*
 * Keeps the program's translated strings as a key-to-value table read from one XML file per
 * language. A single instance is made on first access, and its constructor loads the table for the
 * language chosen in the options. Calling InitializeWindLDRResources again reloads the table, for
 * example after the language changes. Lookups go by string key or by StringID name and fall back
 * to the key when it is missing. The same language names also choose a language code for the tag
 * editor, through a second switch that has to be kept in step with the file suffix switch.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.Globals.ResourceManagement
{
    /// <summary>
    /// Multi-language strings of the program, read from the string table of the selected language
    /// (Resources\WindLDRResources_XX.xml beside the program, rows of Key and Value attributes).
    /// </summary>
    public sealed class XMLResourceManager
    {
        /// <summary>
        /// Each member's name is used as the lookup key, so renaming a member changes which row is
        /// found.
        /// </summary>
        public enum StringID
        {
            WNV_COMPLETE_50,
            WNV_DOWNLOAD_COMPLETE_2,
            WNV_DOWNLOAD_COMPLETE_50,
            WNV_DOWNLOAD_COMPLETE_ERROR_50,
            WNV_DOWNLOAD_COMPLETE_HGXJ_ERROR_50,
            WNV_DOWNLOAD_OS_WIFI_ERROR_50,
            WNV_EXPANSION_MODULE_MESSAGE2_50,
            WNV_EXPANSION_MODULE_MESSAGE3_50,
            WNV_EXPANSION_MODULE_MESSAGE4_50,
            WNV_IN_PROGRESS_50,
            WNV_IP_ADDRESS_1_50,
            WNV_LINUX_CONNECTION_CLOSE_50,
            WNV_LINUX_DATA_CHECK_50,
            WNV_LINUX_DATA_CLEAR_50,
            WNV_MESSAGE_TITLE_50,
            WNV_ONLINE_MESSAGE_TITLE,
            WNV_OPERATIONS_ON_DEVICE_50,
            WNV_RECEIVING_50,
        }

        /// <summary>
        /// Language codes handed to the tag editor.
        /// </summary>
        public static class LaunguageCodeForTCE
        {
            public const string English = LanguageCodes.LanguageCode_English;
            public const string Japanese = LanguageCodes.LanguageCode_Japanese;
            public const string German = LanguageCodes.LanguageCode_German;
            public const string Spanish = LanguageCodes.LanguageCode_Spanish;
            public const string Chinese = LanguageCodes.LanguageCode_Chinese;
        }

        /// <summary>
        /// Made on first use of Default; nothing in this class resets it.
        /// </summary>
        private static XMLResourceManager instance;
        /// <summary>
        /// Replaced as a whole on each reload, never cleared in place.
        /// </summary>
        private Hashtable resources = new Hashtable();

        private XMLResourceManager()
        {
            InitializeWindLDRResources();
        }

        /// <summary>
        /// The first access runs the constructor, and with it the first file load.
        /// </summary>
        public static XMLResourceManager Default
        {
            get
            {
                if (instance == null)
                {
                    instance = new XMLResourceManager();
                }
                return instance;
            }
        }

        /// <summary>
        /// Returns the current table object. A reload puts a new object in its place, so a caller
        /// that kept this reference goes on seeing the old language.
        /// </summary>
        public Hashtable GetResourceHashTable
        {
            get { return resources; }
        }

        /// <summary>
        /// Reloads the table of the language selected in the options; a missing file leaves it empty.
        /// </summary>
        public void InitializeWindLDRResources()
        {
            // Filled in a local table, so the old table stays in use until the new one is
            // complete. If Load throws, the assignment at the end never runs and the previous
            // table stays.
            Hashtable table = new Hashtable();
            // Example: with German selected, the file is Resources\WindLDRResources_DE.xml under
            // the program's base directory. Any unlisted language falls back to the EN file.
            string path = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationFolder.Resources.ToString()),
                "WindLDRResources_" + GetLanguageSuffix(WindLDROptionsData.Instance.SelectedLanguage) + ".xml");
            if (File.Exists(path))
            {
                XmlDocument document = new XmlDocument();
                // With no resolver, the loader fetches no external resources, such as DTDs or
                // entities, that the file refers to.
                document.XmlResolver = null;
                document.Load(path);
                foreach (XmlElement row in document.GetElementsByTagName("Row"))
                {
                    // Assigning through the indexer means a later row with the same key replaces
                    // the earlier one, so the last row wins.
                    table[row.GetAttribute("Key")] = row.GetAttribute("Value");
                }
            }
            // If the file does not exist, the empty table replaces the old one, and every lookup
            // then returns its fallback.
            resources = table;
        }

        /// <summary>
        /// A missing key gives the key itself, so untranslated text still shows something.
        /// </summary>
        public string GetMLString(string key)
        {
            return GetMLString(key, key);
        }

        public string GetMLString(string key, string defaultValue)
        {
            // Hashtable throws on a null key, so a null key skips the lookup and returns the
            // default.
            string value = (key == null) ? null : resources[key] as string;
            return value ?? defaultValue;
        }

        public string GetMLString(StringID stringID)
        {
            // Example: StringID.WNV_IN_PROGRESS_50 looks up the key "WNV_IN_PROGRESS_50", and gets
            // that text back when the row is missing.
            return GetMLString(stringID.ToString());
        }

        public static string GetLanguageCodeForTCE()
        {
            // Any value other than the four names, including null, gives English.
            switch (WindLDROptionsData.Instance.SelectedLanguage)
            {
                case "Japanese":
                    return LaunguageCodeForTCE.Japanese;
                case "German":
                    return LaunguageCodeForTCE.German;
                case "Spanish":
                    return LaunguageCodeForTCE.Spanish;
                case "Chinese":
                    return LaunguageCodeForTCE.Chinese;
                default:
                    return LaunguageCodeForTCE.English;
            }
        }

        private static string GetLanguageSuffix(string language)
        {
            // Two-letter suffix of the string table file name. Values not listed, including null,
            // use the English file.
            switch (language)
            {
                case "Japanese":
                    return "JP";
                case "German":
                    return "DE";
                case "Spanish":
                    return "SP";
                case "Chinese":
                    return "CH";
                default:
                    return "EN";
            }
        }
    }
}
