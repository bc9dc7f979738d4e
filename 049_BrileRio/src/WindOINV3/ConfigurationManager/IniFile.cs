using System;
using System.IO;
using System.Collections;
using WindLDR.Globals.APIS;
using System.Linq;
using System.Globalization;
using System.Collections.Generic;

namespace WindOINV3.ConfigurationManager
{
    /// <summary>
    /// In-memory copy of an INI file: sections keyed by upper-case name, each holding key/value
    /// pairs. Read loads the file at Name, and Write replaces the whole file with the in-memory
    /// content.
    /// </summary>
    public class IniFile : IDisposable, IProfile
    {
        #region Variables

        private bool _IsValidIniFile = true;

        private ArrayList _SectionValidateCollection = new ArrayList();
        private Dictionary<string, Section> _Sections = new Dictionary<string, Section>();
        private string _Name = string.Empty;
        private const char leftSquareBracket = '[';
        private const char rightSquareBracket = ']';

        #endregion

        #region Constructor
        /// <summary>
        /// This class is responsible for reading the data from Initial File.
        /// </summary>
        public IniFile()
        {
            // Read marks the file invalid when any of these sections is absent. Names are compared
            // in upper case, as Read stores them.
            SectionValidateCollection.Add("LANGUAGE");
            SectionValidateCollection.Add("LAYOUT");
            SectionValidateCollection.Add("RESOURCE");
            SectionValidateCollection.Add("HELP");
            SectionValidateCollection.Add("INI_BOM_DESCRIPTOR");
        }

        #endregion

        /// <summary>
        /// Set on every Read and false when a required section is absent. Read still returns true
        /// for such a file.
        /// </summary>
        public bool IsValidIniFile
        {
            get
            {
                return _IsValidIniFile;
            }
            set
            {
                _IsValidIniFile = value;
            }
        }

        public ArrayList SectionValidateCollection
        {
            get
            {
                return _SectionValidateCollection;
            }
            set
            {
                _SectionValidateCollection = value;
            }
        }

        /// <summary>
        /// Returns the Name of the Initial File with Full Path.
        /// </summary>
        public string Name
        {
            get
            {

                return _Name;
            }
            set
            {
                _Name = value;
            }
        }

        /// <summary>
        /// Returns the List of Sections and Keys of the Specified Initial File.
        /// </summary>
        public Dictionary<string, Section> Sections
        {
            get
            {
                return _Sections;
            }

        }

        /// <summary>
        /// Divides the Input string into Key and Value according to the "=" char.
        /// if = found returns true or else returns false.
        /// </summary>
        /// <param name="sLine">String to be checked and split</param>
        /// <param name="sKey">Key value after the split</param>
        /// <param name="sVal">Value after the split</param>
        /// <returns>returns true or else returns false. </returns>
        private bool GetKeyValue(string sLine, ref string sKey, ref string sVal)
        {
            // Splits at the first '=' only, so "Path=a=b" gives key "Path" and value "a=b". A line
            // starting with '=' is not a key line. Callers trim the parts.
            int ipos = sLine.IndexOf('=');
            if (ipos > 0 && !(ipos > sLine.Length - 1))
            {
                sKey = sLine.Substring(0, ipos);
                sVal = sLine.Substring(ipos + 1, sLine.Length - ipos - 1);
                sVal.Trim();
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Reads file into Memory.
        /// </summary>
        /// <returns>bool</returns>
        public bool Read()
        {
            // Returns false only when the file does not exist; content problems never fail it.
            // Loaded sections are merged into those already held, not replaced, which is why
            // Refresh clears first.
            if (!File.Exists(Name)) return false;
            // Create an instance of StreamReader to read from a file.
            StreamReader sr = new StreamReader(Name);
            String line;
            String sCurrentSection = "";

            try
            {
                // Read lines from the file until the end of 
                // the file is reached.
                while (sr.Peek() >= 0)
                {
                    line = sr.ReadLine();
                    //Remove Comment
                    if (line.Contains(';'.ToString()))
                        line = line.Substring(0, line.IndexOf(';'));
                    //If the Line length is 0 then continue the loop
                    if (line.Length == 0)
                        continue;

                    // The comment was cut before trimming, so "key=value ; note" becomes
                    // "key=value". Everything after the first ';' is lost, even inside a value.
                    line = line.Trim();

                    if (line == "")
                        continue;

                    // A line containing '=' is tried as a key first, so under a current section a
                    // bracketed line with '=' is stored as a key, not a header. Key lines read
                    // while no section is current are dropped.
                    string sKey, sValue;
                    sKey = sValue = "";

                    //if the Key and Value Pair, to add.
                    if (GetKeyValue(line, ref sKey, ref sValue) && Sections.ContainsKey(sCurrentSection))
                    {
                        // For duplicate keys in one section, the first value wins.
                        if (!Sections[sCurrentSection].KeyValueItem.ContainsKey(sKey.Trim()))
                        {
                            Sections[sCurrentSection].KeyValueItem.Add(sKey.Trim(), sValue.Trim());
                        }

                    }

                    //Checks for the Starting Index and Lastindex of the Section Name.
                    else if (line.Contains(leftSquareBracket.ToString()) && line.Contains(rightSquareBracket.ToString()))
                    {
                        // With several '[' on a line, the last one starts the name, so "[[Main]"
                        // gives "MAIN". Names are trimmed and upper-cased, so lookups need the
                        // upper-case form.
                        int startIndex = line.LastIndexOf(leftSquareBracket);
                        int endIndex = line.IndexOf(rightSquareBracket, startIndex);
                        //If start Index and End Index are not -1, add the section.
                        if (endIndex > startIndex)
                        {
                            sCurrentSection = line.Substring(startIndex + 1, (endIndex - startIndex - 1));
                            sCurrentSection = sCurrentSection.Trim().ToUpperInvariant();
                            AddSection(sCurrentSection);
                        }
                    }
                }
                //Validate the Ini File
                if (ValidateIniFile())
                {
                    IsValidIniFile = true;
                }
                else
                {
                    IsValidIniFile = false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                sr.Close();
            }
            return true;
        }

        /// <summary>
        /// This method validates the Ini File
        /// </summary>
        /// <returns></returns>
        private bool ValidateIniFile()
        {
            foreach (string items in SectionValidateCollection)
            {
                if (!Sections.ContainsKey(items))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// This Function is responsible for Writing/Flushing the data in the Memory 
        /// into the Specified Initial File.
        /// </summary>
        /// <returns></returns>
        public bool Write()
        {
            // The stored flag must be read before the StreamWriter below truncates the file. Read
            // afterwards, it would always be 0.
            int currentUnit64WarningValueFromFile = GetMonitor64DeviceWarningValueFromFile(this.Name);
            // File.SetAttributes throws if the file does not exist, so Write only rewrites an
            // existing file. It clears read-only and other attributes first.
            File.SetAttributes(Name, System.IO.FileAttributes.Normal);
            //Create an instance of StreamWriter to write into a file.
            StreamWriter sw = new StreamWriter(Name);
            Section updateSection = null;
            try
            {
                //Check all the Sections.
                foreach (KeyValuePair<string, Section> sectionItem in Sections)
                {
                    // Headers come from Section.Name, not the dictionary key. Comments and layout
                    // of the original file are not kept.
                    updateSection = sectionItem.Value;
                    //Write the Section to the File.
                    sw.WriteLine(leftSquareBracket.ToString() + updateSection.Name + rightSquareBracket.ToString());
                    //Check all the Keys and Value pair for the Specified Sections.
                    foreach (KeyValuePair<string, string> keyValueItem in updateSection.KeyValueItem)
                    {
                        // B 41179 Keep the "not show" Monitor64DeviceWarning value stored in the preferences file
                        if ((this.Name.Contains(NV4PREFERENCES_INI) && keyValueItem.Key == USER_SETTING_MONITOR64DEVICEWARNING) &&
                            currentUnit64WarningValueFromFile == MONITOR64DEVICEWARNING_NOT_SHOW)
                        {
                            // For the preferences file, a stored 1 for this key is written back
                            // whatever the in-memory value is, so once the file holds 1 it keeps
                            // 1. The file test is a case-sensitive substring match on the full
                            // path.
                            sw.WriteLine(keyValueItem.Key + EQUAL_FLAG + MONITOR64DEVICEWARNING_NOT_SHOW.ToString());
                        }
                        else
                        {
                            sw.WriteLine(keyValueItem.Key + EQUAL_FLAG + keyValueItem.Value);
                        }
                    }
                    //Leave a Blank Line after each Section.
                    sw.WriteLine("");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                sw.Flush();
                sw.Close();
            }
            return true;
        }

        // B 41179 Read Monitor64DeviceWarning value from file and return that value
        private const string USER_SETTING_MONITOR64DEVICEWARNING = "Monitor64DeviceWarning";
        private const string NV4PREFERENCES_INI = "NV4PREFERENCES.INI";
        private const string EQUAL_FLAG = "=";
        private const int MONITOR64DEVICEWARNING_NOT_SHOW = 1;
        /// <summary>
        /// The first line containing the key name anywhere, in any section, decides;
        /// "Monitor64DeviceWarning=1" gives 1. A missing or non-numeric value gives 0. A path
        /// without NV4PREFERENCES.INI (case-sensitive) gives 0 and the file is not opened. A
        /// matching path must name an existing file.
        /// </summary>
        public static int GetMonitor64DeviceWarningValueFromFile(string fileName)
        {
            int unit64WarningValueFromFile = 0;
            if (fileName.Contains(NV4PREFERENCES_INI))
            {
                using (StreamReader sr = new StreamReader(fileName))
                {
                    while (!sr.EndOfStream)
                    {
                        string currentLine = sr.ReadLine();

                        if (currentLine.Contains(USER_SETTING_MONITOR64DEVICEWARNING))
                        {
                            // Empty pieces are dropped, so "Monitor64DeviceWarning==1" still
                            // yields "1".
                            string[] splitCurrentLine = currentLine.Split(EQUAL_FLAG.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                            if (splitCurrentLine.Length > 1)
                            {
                                int.TryParse(splitCurrentLine[1], out unit64WarningValueFromFile);
                            }
                            break;
                        }
                    }
                }
            }
            // if return 0 the current value of Unit64 Warning is 0; return 1 the current value is 1
            return unit64WarningValueFromFile;
        }
        /// <summary>
        /// Refreshes the Memory.
        /// </summary>
        /// <returns></returns>
        public bool Refresh()
        {
            // Cleared first because Read merges into existing sections.
            Sections.Clear();
            return Read();
        }

        /// <summary>
        /// Adds the Section to the Dictionary.
        /// </summary>
        /// <param name="section">Name of the section to add.</param>
        /// <returns>True if successfull.</returns>
        public bool AddSection(string section)
        {
            // Upper-cased to match the names Read stores. An existing section is left as it is and
            // false is returned.
            bool rv = false;
            section = section.ToUpperInvariant();

            if (!Sections.ContainsKey(section))
            {
                Sections.Add(section, new Section(section));
                rv = true;
            }
            return rv;
        }

        /// <summary>
        /// Removes the Section from the Dictionary.
        /// </summary>
        /// <param name="Section">Section name to remove.</param>
        /// <returns>bool</returns>
        public bool RemoveSection(String Section)
        {
            // The lookup is exact and case-sensitive, because the name is not upper-cased here.
            // The same holds for RenameSection, GetSection, the bool GetValue and WriteValue.
            if (!Sections.ContainsKey(Section)) return false;
            return Sections.Remove(Section);
        }

        /// <summary>
        /// Renames the section 
        /// </summary>
        /// <param name="OldSection">Old section name.</param>
        /// <param name="NewSection">New Section name which to Rename for the old section.</param>
        public void RenameSection(String OldSection, String NewSection)
        {
            // Does nothing when the old name is absent or the new name is already in use.
            if (!Sections.ContainsKey(OldSection) || Sections.ContainsKey(NewSection)) return;

            Section oldSec = Sections[OldSection];
            oldSec.Name = NewSection;
            Sections.Remove(OldSection);
            Sections.Add(NewSection, oldSec);
        }

        /// <summary>
        /// Gets the section with Specified Name.
        /// </summary>
        /// <param name="Section">Section name to Get.</param>
        /// <returns>Returns Section type</returns>
        public Section GetSection(String Section)
        {
            Section sec = null;
            if (!Sections.TryGetValue(Section, out sec)) return null;

            return sec;
        }

        /// <summary>
        /// Removes the Entry based on the Key.
        /// </summary>
        /// <param name="Section">Section Name</param>
        /// <param name="Key">Key Name</param>
        /// <returns>bool</returns>
		public bool RemoveEntry(String Section, String Key)
        {
            // Only the section name is upper-cased. Key is matched exactly as given.
            Section = Section.ToUpperInvariant();
            String val = String.Empty;
            Section sec = null;


            //Check if the Specified Section Exist or Not.
            if (!Sections.TryGetValue(Section, out sec)) return false;
            //If the Specified Section exists, check for the specified Key.
            if (!sec.KeyValueItem.TryGetValue(Key, out val)) return false;
           
            //If everything is Successfull, remove the Specified Key from the Section.
            sec.KeyValueItem.Remove(Key);
            return true;
        }

        /// <summary>
        /// Gets the Value from the Instance Ini file.
        /// </summary>
        /// <param name="Section">Section name</param>
        /// <param name="Key">Key name</param>
        /// <param name="Default">Default if nothing is found for the key in the section specified</param>
        /// <returns>Value of the Specified Key.</returns>
        public string GetValue(String Section, String Key, String Default)
        {
            // A null, unknown section or unknown key returns Default. An existing empty value is
            // returned as it is.
            if (Section == null)
            {
                return Default;
            }
            Section = Section.ToUpperInvariant();
            String val = String.Empty;
            Section sec = null;
            //Check if the Specified Section Exist or Not.
            if (!Sections.TryGetValue(Section, out sec)) return Default;
            //If the Specified Section exists, check for the specified Key
            if (!sec.KeyValueItem.TryGetValue(Key, out val)) return Default;

            return val;
        }

        /// <summary>
        ///  Gets the Value from the Instance Ini file. If value is 
        ///  not present set the default while reading.
        /// </summary>
        /// <param name="Section">Section Name</param>
        /// <param name="Key">Key Name</param>
        /// <param name="Default">Default to be Set If Key not found.</param>
        /// <returns>Returns the Value for a Key</returns>
        public int GetValue(String Section, String Key, int Default)
        {
            // Default travels as text and is parsed back, so a missing key returns it unchanged.
            // An empty or non-numeric stored value throws from Convert. The int, long, byte and
            // ulong overloads parse with the current culture.
            return Convert.ToInt32(GetValue(Section, Key, Default.ToString()));
        }

        /// <summary>
        /// Gets the Value from the Instance Ini file. If value is 
        /// not present set the default while reading.
        /// </summary>
        /// <param name="Section">Section Name</param>
        /// <param name="Key">Key Name</param>
        /// <param name="Default">Default to be Set If Key not found.</param>
        /// <returns>Returns the Value for a Key</returns>
        public long GetValue(String Section, String Key, long Default)
        {
            return Convert.ToInt64(GetValue(Section, Key, Default.ToString()));
        }

        /// <summary>
        /// Gets the Value from the Instance Ini file. If value is 
        /// not present set the default while reading.
        /// </summary>
        /// <param name="Section">Section Name</param>
        /// <param name="Key">Key Name</param>
        /// <param name="Default">Default to be Set If Key not found.</param>
        /// <returns>Returns the Value for a Key</returns>
        public byte GetValue(String Section, String Key, byte Default)
        {
            // Stored values outside 0 to 255 throw OverflowException.
            return Convert.ToByte(GetValue(Section, Key, Default.ToString()));
        }

        /// <summary>
        /// Gets the Value from the Instance Ini file. If value is 
        /// not present set the default while reading.
        /// </summary>
        /// <param name="Section">Section Name</param>
        /// <param name="Key">Key Name</param>
        /// <param name="Default">Default to be Set If Key not found.</param>
        /// <returns>Returns the Value for a Key</returns>
        public decimal GetValue(String Section, String Key, decimal Default)
        {
            // The default and the stored text both use the invariant culture, so "1.5" reads the
            // same under every locale.
            return Convert.ToDecimal(GetValue(Section, Key, Default.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets the Value from the Instance Ini file. If value is 
        /// not present set the default while reading.
        /// </summary>
        /// <param name="Section">Section Name</param>
        /// <param name="Key">Key Name</param>
        /// <param name="Default">Default to be Set If Key not found.</param>
        /// <returns>Returns the Value for a Key</returns>
        public double GetValue(String Section, String Key, double Default)
        {
            return Convert.ToDouble(GetValue(Section, Key, Default.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets the Value from the Instance Ini file. If value is 
        /// not present set the default while reading.
        /// </summary>
        /// <param name="Section">Section Name</param>
        /// <param name="Key">Key Name</param>
        /// <param name="Default">Default to be Set If Key not found.</param>
        /// <returns>Returns the Value for a Key</returns>
        public ulong GetValue(String Section, String Key, UInt64 Default)
        {
            return Convert.ToUInt64(GetValue(Section, Key, Default.ToString()));
        }
        /// <summary>
        /// Get Boolean value from Ini file Dynamically.
        /// </summary>
        /// <param name="section">To Get the Value from Specified Section.</param>
        /// <param name="key">To Get the Value of the Specified Key.</param>
        /// <param name="defaultValue">Default Value to be Set, If Key Not Found.</param>
        /// <returns>Returns the Boolean Value for the item.</returns>
        public bool GetValue(String section, String key, bool defaultValue)
        {
            
            String value = string.Empty;
            // bool.TryParse accepts "True" or "false" in any case, but not "1" or "yes". Blank or
            // unparseable text gives defaultValue.
            value = GetString(section, key, defaultValue.ToString());
            if (string.IsNullOrEmpty(value.Trim()))
            {
                value = defaultValue.ToString();
            }
            bool boolValue;
            if (!bool.TryParse(value.Trim(), out boolValue))
            {
                boolValue = defaultValue;
            }

            return boolValue;
        }
        private String GetString(String sectionName, String sectionKey, String defaultValue)
        {
            String result = defaultValue;
            Section section = null;
            if (!Sections.TryGetValue(sectionName, out section))
            {
                return result;
            }
            try
            {
                if (!section.KeyValueItem.TryGetValue(sectionKey, out result)) result = defaultValue;
            }
            catch
            { }
            return result;
        }

        /// <summary>
        /// This functions sets/update the section.
        /// </summary>
        /// <param name="Section">Ini Section Name</param>
        /// <param name="Key">Ini Section Key</param>
        /// <param name="Value">Value which needs to be set.</param>
        public void SetValue(String Section, String Key, String Value)
        {
            // Only the section name is upper-cased. An absent section is not created, so the value
            // is dropped. Only memory changes until Write.
            Section = Section.ToUpperInvariant();
            String val = String.Empty;
            Section sec = null;
            //Check if the Specified Section Exist or Not.
            if (!Sections.TryGetValue(Section, out sec)) return;

            //Check if the Specified Key exists or not. If so Remove the Key.
            if (sec.KeyValueItem.TryGetValue(Key, out val)) sec.KeyValueItem.Remove(Key);
            sec.KeyValueItem.Add(Key, Value);
        }
        /// <summary>
        /// This functions sets/update the section and writes the value to the file.
        /// </summary>
        /// <param name="section">Ini Section Name</param>
        /// <param name="key">Ini Section Key</param>
        /// <param name="value">Value which needs to be set.</param>
        public void WriteValue(string section, string key, string value)
        {
            // Unlike SetValue, an absent section is created here, under the name exactly as
            // passed. The value is kept in memory and also passed to API.WritePrivateProfileString
            // for the file at Name.
            Section sec = null;
            String val = string.Empty;
            //Check if the Specified Section Exist or Not.
            if (!Sections.TryGetValue(section, out sec))
            {
                Section newSec = new Section(section);
                newSec.KeyValueItem.Add(key, value);
                Sections.Add(section, newSec);
            }
            else
            {
                //Check if the Specified Key exists or not. If so Remove the Key.
                if (sec.KeyValueItem.TryGetValue(key, out val))
                {
                    sec.KeyValueItem.Remove(key);
                }
                sec.KeyValueItem.Add(key, value);
            }

            //Write to localIni File
            API.WritePrivateProfileString(section, key, value, Name);
        }
        /// <summary>
        /// This functions sets/update the section.
        /// </summary>
        /// <param name="Section">Ini Section Name</param>
        /// <param name="Key">Ini Section Key</param>
        /// <param name="Value">Value which needs to be set.</param>
        public void SetValue(String Section, String Key, int Value)
        {
            SetValue(Section, Key, Value.ToString());
        }

        /// <summary>
        /// This functions sets/update the section.
        /// </summary>
        /// <param name="Section">Ini Section Name</param>
        /// <param name="Key">Ini Section Key</param>
        /// <param name="Value">Value which needs to be set.</param>
        public void SetValue(String Section, String Key, long Value)
        {
            SetValue(Section, Key, Value.ToString());
        }

        /// <summary>
        /// This functions sets/update the section.
        /// </summary>
        /// <param name="Section">Ini Section Name</param>
        /// <param name="Key">Ini Section Key</param>
        /// <param name="Value">Value which needs to be set.</param>
        public void SetValue(String Section, String Key, byte Value)
        {
            SetValue(Section, Key, Value.ToString());
        }

        /// <summary>
        /// This functions sets/update the section.
        /// </summary>
        /// <param name="Section">Ini Section Name</param>
        /// <param name="Key">Ini Section Key</param>
        /// <param name="Value">Value which needs to be set.</param>
        public void SetValue(String Section, String Key, decimal Value)
        {
            SetValue(Section, Key, Value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// This functions sets/update the section.
        /// </summary>
        /// <param name="Section">Ini Section Name</param>
        /// <param name="Key">Ini Section Key</param>
        /// <param name="Value">Value which needs to be set.</param>
        public void SetValue(String Section, String Key, double Value)
        {
            SetValue(Section, Key, Value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// This functions sets/update the section.
        /// </summary>
        /// <param name="Section">Ini Section Name</param>
        /// <param name="Key">Ini Section Key</param>
        /// <param name="Value">Value which needs to be set.</param>
        public void SetValue(String Section, String Key, ulong Value)
        {
            SetValue(Section, Key, Value.ToString());
        }

        /// <summary>
        /// Releases the memory, when calling this function
        /// </summary>
        public void Dispose()
        {
            // No file stays open between calls, so disposing only empties the in-memory sections.
            Sections.Clear();
        }

    }
}
