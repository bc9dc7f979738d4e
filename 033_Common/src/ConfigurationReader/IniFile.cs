/*
 * Loads an INI-style text file into memory as sections of key/value strings, lets callers query
 * and edit them, and writes them back. Read passes each trimmed line to GetKeyValue or treats it
 * as a header for AddSection, then checks the required sections to set IsValidIniFile. Write
 * rebuilds the whole file from Sections, so comments and blank lines seen by Read are not kept.
 * Each typed GetValue and SetValue converts its value and goes through the string overload, which
 * upper-cases section and key. Name must hold the file path before Read, Refresh or Write.
 */
using System;

namespace Common.ConfigurationReader
{


    public class IniFile : IDisposable, IProfile
    {
        #region - Local Variables -

        /// <summary>
        /// Stays true until a Read finds a required section missing. A Read that returns early or
        /// throws leaves the last value in place.
        /// </summary>
        bool _IsValidIniFile = true;
        /// <summary>
        /// Validation needs each name here as an exact Sections key. Read upper-cases headers, so
        /// any name added here must be upper case to match.
        /// </summary>
        System.Collections.ArrayList _SectionValidateCollection = new System.Collections.ArrayList();
        string _Name = string.Empty;
        System.Collections.Generic.Dictionary<string, Section> _Sections = new System.Collections.Generic.Dictionary<string, Section>();
        #endregion

        #region - Properties -

        public bool IsValidIniFile
        {
            get { return _IsValidIniFile; }
            set { _IsValidIniFile = value; }
        }
        public System.Collections.ArrayList SectionValidateCollection
        {
            get { return _SectionValidateCollection; }
            set { _SectionValidateCollection = value; }
        }
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }


        /// <summary>
        /// Read and AddSection store keys in upper case. RemoveSection, RenameSection, GetSection
        /// and RemoveEntry use the name exactly as given, while the string GetValue and SetValue
        /// upper-case it first, so "Main" works with GetValue but not with GetSection.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, Section> Sections
        {
            get { return _Sections; }
        }

        #endregion

        #region - Constructor -

        public IniFile()
        {
            SectionValidateCollection.Add("LANGUAGE");
            SectionValidateCollection.Add("LAYOUT");
            SectionValidateCollection.Add("RESOURCE");
            SectionValidateCollection.Add("HELP");
            SectionValidateCollection.Add("INI_BOM_DESCRIPTOR");

        }

        #endregion

        #region - Methods -

        /// <summary>
        /// Tabs are removed anywhere in the line, then the line splits at the first '='. "Port =
        /// 80" gives key "Port" and value "80", and "a=b=c" gives "a" and "b=c". Returns false,
        /// leaving sKey and sVal unchanged, when '=' is the first or last character, as in "=5" or
        /// "Key=".
        /// </summary>
        bool GetKeyValue(string sLine, ref string sKey, ref string sVal)
        {
            sLine = sLine.Replace("\t", "");
            int iSplitIndex = sLine.IndexOf('=');
            if ((iSplitIndex > 0) && (iSplitIndex < sLine.Length - 1))
            {
                sKey = sLine.Substring(0, iSplitIndex);
                sKey = sKey.Trim();
                sVal = sLine.Substring(iSplitIndex + 1, (sLine.Length - iSplitIndex) - 1);
                sVal = sVal.Trim();
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Sections is cleared first, so a missing file returns false with Sections empty. Entry
        /// lines before the first header are dropped, because Sections holds no key at that point.
        /// </summary>
        public bool Read()
        {
            Sections.Clear();
            if (!System.IO.File.Exists(Name))
                return false;

            System.IO.StreamReader IniStream = new System.IO.StreamReader(Name);
            string sLine = string.Empty;
            string sCurrentSection = "";
            try
            {
                while (IniStream.Peek() >= 0)
                {
                    sLine = IniStream.ReadLine();
                    sLine = sLine.Trim();

                    if (sLine != "")
                    {
                        string sKey = string.Empty;
                        string sVal = string.Empty;
                        sKey = sVal = "";

                        // The entry test runs before the header test, so inside a section a line
                        // containing '=' is stored as an entry even if it starts with '['. A key
                        // repeated within one section, in any case, makes Add throw
                        // ArgumentException; finally still closes the stream.
                        if (GetKeyValue(sLine, ref sKey, ref sVal) && Sections.ContainsKey(sCurrentSection))
                        {
                            Sections[sCurrentSection].KeyValueItem.Add(sKey, sVal);
                        }

                        else
                        {
                            // A line that is neither an entry nor a '[' header, such as ";note",
                            // is skipped.
                            if (sLine.IndexOf('[') == 0)
                            {
                                // Keeps the text between the first and last characters, so "[ main
                                // ]" becomes "MAIN" after the trim and upper-casing.
                                sCurrentSection = sLine.Substring(1, sLine.Length - 2);
                                sCurrentSection = sCurrentSection.Trim().ToUpperInvariant();
                                // For a repeated header AddSection returns false, but
                                // sCurrentSection still switches, so entries after a second [MAIN]
                                // join the first MAIN section.
                                AddSection(sCurrentSection);
                            }
                        }
                    }
                }

                if (ValidateIniFile())
                {
                    IsValidIniFile = true;
                }
                else
                {
                    IsValidIniFile = false;
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                IniStream.Close();
            }

            return true;
        }

        /// <summary>
        /// Stops at the first required name missing from Sections. With an empty required list,
        /// every file counts as valid.
        /// </summary>
        private bool ValidateIniFile()
        {
            foreach (string item in SectionValidateCollection)
            {
                if (!Sections.ContainsKey(item))

                    return false;
            }
            return true;
        }

        /// <summary>
        /// File.SetAttributes throws FileNotFoundException when nothing exists at Name, so Write
        /// needs an existing file; setting Normal also clears read-only. The writer then replaces
        /// the whole content: each section as "[NAME]", its entries as "KEY=VALUE", then an empty
        /// line.
        /// </summary>
        public bool Write()
        {
            System.IO.File.SetAttributes(Name, System.IO.FileAttributes.Normal);
            System.IO.StreamWriter IniStream = new System.IO.StreamWriter(Name);
            Section s = null;
            try
            {
                foreach (System.Collections.Generic.KeyValuePair<string, Section> item in Sections)
                {
                    s = item.Value;
                    IniStream.WriteLine("[" + s.Name + "]");
                    foreach (System.Collections.Generic.KeyValuePair<string, string> line in s.KeyValueItem)
                    {
                        IniStream.WriteLine(line.Key + "=" + line.Value);


                    }

                    IniStream.WriteLine("");
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                // This runs even when a WriteLine throws, so the handle is released and the lines
                // written so far stay in the file.
                IniStream.Flush();
                IniStream.Close();
            }

            return true;
        }
        public bool Refresh()
        {
            Sections.Clear();

            return Read();
        }

        /// <summary>
        /// Returns false when the upper-cased name is already a key. Both the stored key and
        /// Section.Name are upper-cased.
        /// </summary>
        public bool AddSection(string Section)
        {
            Section = Section.ToUpperInvariant();
            if (Sections.ContainsKey(Section))
                return false;

            Sections.Add(Section, new Section(Section));
            return true;
        }
        /// <summary>
        /// The name must match exactly, so "main" does not remove a section that Read stored as
        /// "MAIN".
        /// </summary>
        public bool RemoveSection(string Section)
        {
            if (!Sections.ContainsKey(Section))
                return false;
            return Sections.Remove(Section);
        }

        /// <summary>
        /// Does nothing when OldSection is missing or NewSection already exists. Section.Name
        /// changes with the key, since Write prints Name as the header.
        /// </summary>
        public void RenameSection(string OldSection, string NewSection)
        {
            // Names are matched and stored exactly as given. A lower-case NewSection is then
            // reachable through GetSection but not through the string GetValue and SetValue, which
            // upper-case the section first.
            if ((!Sections.ContainsKey(OldSection)) || (Sections.ContainsKey(NewSection)))
                return;

            Section tvSection = Sections[OldSection];
            tvSection.Name = NewSection;
            Sections.Remove(OldSection);
            Sections.Add(NewSection, tvSection);
        }

        public Section GetSection(string Section)
        {
            Section tvSection = null;
            if (!Sections.TryGetValue(Section, out tvSection))
            {
                return null;

            }
            return tvSection;
        }
        /// <summary>
        /// The section name must match exactly, while the key ignores case through the comparer in
        /// Section.
        /// </summary>
        public bool RemoveEntry(string Section, string Key)
        {
            string sVal = string.Empty;
            Section tvSection = null;
            if (!Sections.TryGetValue(Section, out tvSection))
            {
                return false;

            }
            if (!tvSection.KeyValueItem.TryGetValue(Key, out sVal))
                return false;

            tvSection.KeyValueItem.Remove(Key);
            return true;
        }


        /// <summary>
        /// Get .ini file Value
        /// </summary>
        /// <param name="Section">
        /// Section name where key should be looked up
        /// </param>
        /// <param name="Key">
        /// Value of the Key to be retrieved
        /// </param>
        /// <param name="Default">
        /// In case key is not found this value will be returned
        /// </param>
        /// <returns>
        /// </returns>
        public string GetValue(string Section, string Key, string Default)
        {
            // Upper-casing the section matters because Sections compares case-sensitively. The key
            // is upper-cased too, but the dictionary in Section ignores case anyway. After reading
            // "[Main]" and "Port=80", GetValue("main", "port", "0") returns "80".
            Section = Section.ToUpperInvariant();
            Key = Key.ToUpperInvariant();
            string sVal = string.Empty;
            Section tvSection = null;
            if (!Sections.TryGetValue(Section, out tvSection))
            {
                return Default;

            }
            if (!tvSection.KeyValueItem.TryGetValue(Key, out sVal))
                return Default;

            return sVal;


        }

        /// <summary>
		/// Get .ini file Value
		/// </summary>
		/// <param name="Section">
		/// Section name where key should be looked up
		/// </param>
		/// <param name="Key">
		/// Value of the Key to be retrieved
		/// </param>
		/// <param name="Default">
		/// In case key is not found this value will be returned
		/// </param>
		/// <returns>
		/// </returns>
        public int GetValue(string Section, string Key, int Default)
        {
            // A missing entry sends Default through its own string and back, so Default is
            // returned. A stored value that is not an integer throws FormatException, and one out
            // of range throws OverflowException; for example "300" in the byte overload. Parsing
            // uses the current culture.
            return Convert.ToInt32(GetValue(Section, Key, Default.ToString()));
        }

        public long GetValue(string Section, string Key, long Default)
        {
            return Convert.ToInt64(GetValue(Section, Key, Default.ToString()));
        }

        public byte GetValue(string Section, string Key, byte Default)
        {
            return Convert.ToByte(GetValue(Section, Key, Default.ToString()));
        }

        public decimal GetValue(string Section, string Key, decimal Default)
        {
            // Default is formatted and parsed with the invariant culture, so 2.5m comes back as
            // 2.5 even where the current culture uses a comma as decimal separator.
            return Convert.ToDecimal(GetValue(Section, Key, Default.ToString(System.Globalization.CultureInfo.InvariantCulture)),
                System.Globalization.CultureInfo.InvariantCulture);
        }


        public double GetValue(string Section, string Key, double Default)
        {
            return Convert.ToDouble(GetValue(Section, Key, Default.ToString(System.Globalization.CultureInfo.InvariantCulture)),
                System.Globalization.CultureInfo.InvariantCulture);
        }







        /// <summary>
		/// Set a .ini file key value pair
		/// </summary>
		/// <param name="Section">Section Name</param>
		/// <param name="Key">Key</param>
		/// <param name="Value">Key Value</param>
        public void SetValue(string Section, string Key, string Value)
        {
            // A missing section makes this a no-op, so call AddSection first. The old entry is
            // removed before Add for two reasons: Add throws on an existing key, and an indexer
            // assignment would keep the old key's spelling. Setting "port" over "Port=80"
            // therefore makes Write print "PORT=".
            Key = Key.ToUpperInvariant();
            Section = Section.ToUpperInvariant();
            string sVal = string.Empty;
            Section tvSection = null;
            if (!Sections.TryGetValue(Section, out tvSection))
            {
                return;

            }
            if (tvSection.KeyValueItem.TryGetValue(Key, out sVal))
            {
                tvSection.KeyValueItem.Remove(Key);
            }

            tvSection.KeyValueItem.Add(Key, Value);

        }

        /// <summary>
        ///  Set a .ini file key value pair
        /// </summary>
        /// <param name="Section">Section Name</param>
        /// <param name="Key">Key</param>
        /// <param name="Value">Key Value</param>
        public void SetValue(string Section, string Key, int Value)
        {
            // Text for int, long and byte uses the current culture, which matches how their
            // GetValue overloads parse it.
            SetValue(Section, Key, Value.ToString());
        }

        public void SetValue(string Section, string Key, long Value)
        {
            SetValue(Section, Key, Value.ToString());
        }

        /// <summary>
        ///  Set a .ini file key value pair
        /// </summary>
        /// <param name="Section">Section Name</param>
        /// <param name="Key">Key</param>
        /// <param name="Value">Key Value</param>
        public void SetValue(string Section, string Key, byte Value)
        {
            SetValue(Section, Key, Value.ToString());
        }


        public void SetValue(string Section, string Key, decimal Value)
        {
            // Produces invariant text such as "1234.5", which the decimal and double GetValue
            // overloads read back with the same culture.
            SetValue(Section, Key, Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public void SetValue(string Section, string Key, double Value)
        {
            SetValue(Section, Key, Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Only empties Sections. Read and Write open and close their own streams, so no file
        /// handle is held between calls.
        /// </summary>
        public void Dispose()
        {
            Sections.Clear();
        }

        #endregion
    }


    /// <summary>
    /// One named section: the header name that Write prints, plus its key/value strings.
    /// </summary>
    public class Section : IDisposable
    {
        #region - Local Variable -

        string _Section = string.Empty;
        /// <summary>
        /// OrdinalIgnoreCase makes "port" and "PORT" one key. That is why GetValue finds a key in
        /// any case, and why a key repeated in another case throws during Read.
        /// </summary>
        System.Collections.Generic.Dictionary<string, string> _KeyValueItem = new System.Collections.Generic.Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        #endregion

        #region - Properties -
        public string Name
        {
            get { return _Section; }
            set { _Section = value; }
        }



        public System.Collections.Generic.Dictionary<string, string> KeyValueItem
        {
            get { return _KeyValueItem; }
            // A replacement dictionary brings its own comparer, so lookups ignore case only if
            // that comparer does.
            set { _KeyValueItem = value; }
        }

        public int count
        {
            get { return KeyValueItem.Count; }
        }


        #endregion

        /// <summary>
        /// Private, so every Section is built with a name.
        /// </summary>
        private Section()
        {
        }
        public Section(string sName)
        {
            Name = sName;

        }

        #region IDisposable Members

        public void Dispose()
        {

            KeyValueItem.Clear();
        }

        #endregion
    }
}
