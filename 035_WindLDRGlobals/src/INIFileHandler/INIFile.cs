using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
namespace WindLDR.Globals.INIFileHandler
{
    /// <summary>
    /// Initialization (INI) files are text files, with a .ini extension, 
    /// used to store application settings. The files can be located in 
    /// any directory, but traditionally they are included in the application's 
    /// directory which is also the current working directory when the application is running.
    /// </summary>
    public class INIFile
    {
        private string fileName;
        private Dictionary<string, Section> sections;
        private const string NVHG2GCOLOR_INI = "NVHG2GCOLOR.INI";

        /// <summary>
        /// The dictionary with sections.
        /// Contains names of the sections and their fully parsed data.
        /// </summary>
        public Dictionary<string, Section> Sections
        {
            get { return sections; }
        }

        /// <summary>
        /// This constructor initializes private variables when data file is specified.
        /// </summary>
        /// <param name="fileName">The path of file with data.</param>
        public INIFile(string fileName)
        {
            this.fileName = fileName;
            this.sections = new Dictionary<string, Section>();
        }
        
        private static long WritePrivateProfileString(string strSection, string strKeys, string myVal, string theFile) => APIS.API.WritePrivateProfileString(strSection, strKeys, myVal, theFile);

        /// <summary>
        /// This method represents the section data formed from string.
        /// </summary>
        /// <param name="sectionData">The string of section to parse.</param>
        /// <returns>Returns formatted section.</returns>
        private Section FormSection(string sectionData)
        {
            StringReader lines = new StringReader(sectionData);
            // The first line is the header; stripping both bracket chars from its ends gives the
            // name, so "[Comm]" yields "Comm". A null first line throws here.
            Section section = new Section(lines.ReadLine().Trim(new char[] { '[', ']' }));
            // Peek returns -1 at end of text, and 0 when the next char is a null char; either ends
            // the loop.
            while (lines.Peek() > 0)
            {
                string line = lines.ReadLine();
                // Lines starting with ';' are comments and are skipped; a ';' later in the line
                // stays part of the value.
                if (!line.StartsWith(";"))
                {
                    int index = line.IndexOf("=");
                    // Index 0 means a line like "=x" with no key, and -1 means no '='; both are
                    // dropped.
                    if (index > 0)
                    {
                        string key = line.Substring(0, index).Trim();
                        // Only the first '=' splits, so "a=b=c" gives key "a" and value "b=c".
                        string value = line.Substring(index + 1, line.Length - index - 1).Trim();
                        // Pairs with an empty value are not stored, so reading such a key later
                        // falls back to the default.
                        if (key.Length > 0 && value.Length > 0)
                        {
                            section.AddKeyValuePair(key, value);
                        }
                    }
                }
            }
            return section;
        }

        /// <summary>
        /// This method reads section from the file and saves the data to the dictionary.
        /// </summary>
        /// <returns>Returns the result of read operation.</returns>
        public bool ReadSections()
        {
            bool result = false;
            Encoding fileEncode = null;
            try
            {
                if (File.Exists(fileName) == true)
                {
                    try
                    {
                        //read encoded file
                        fileEncode = INIFile.GetFileEncoding(fileName);
                        if (fileEncode != null && fileEncode != Encoding.Unicode)
                        {
                            //write a unicode encoded file
                            ConvertFileEncoding(fileName, fileName, fileEncode, Encoding.Unicode);
                            fileEncode = Encoding.Unicode;
                        }
                    }
                    catch
                    {
                    }
                    Dictionary<string, Section> tempSection = new Dictionary<string, Section>();
                    string data = File.ReadAllText(fileName, fileEncode ?? Encoding.Unicode);
                    char[] sig = { '[' };
                    string[] temp;
                    // Only a '[' at the start of a line (after optional blanks) begins a section,
                    // so a '[' inside a value stays in the value.
                    temp = Regex.Split(data, @"^[ \t]*\[", RegexOptions.CultureInvariant | RegexOptions.Multiline);
                    int tempLength = temp.Length;
                    for (int index = 0; index < tempLength; index++)
                    {
                        // Text before the first '[' is either empty or a comment and is skipped
                        // here.
                        if (!string.IsNullOrEmpty(temp[index]) && !temp[index].StartsWith(";"))
                        {
                            Section section = FormSection(temp[index]);
                            // A repeated section name replaces the earlier one entirely, so the
                            // last copy in the file wins.
                            if (tempSection.ContainsKey(section.SectionName) == true)
                            {
                                tempSection.Remove(section.SectionName);
                            }
                            if (!string.IsNullOrEmpty(section.SectionName))
                                tempSection.Add(section.SectionName, section);
                        }
                    }
                    // The dictionary is swapped only after a full parse, so a failure keeps the
                    // previous sections.
                    sections = tempSection;
                    result = true;
                }
                else
                {
                    // A missing file is created empty and the method reports false; sections stay
                    // as they were.
                    StreamWriter sw = new StreamWriter(fileName, true, Encoding.Unicode);
                    sw.Close();
                }
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// This method reads section from the file and saves the data to the dictionary.
        /// </summary>
        /// <returns>Returns the result of read operation.</returns>
        public bool ReadSectionsWithCheck()
        {
            bool result = false;
            Encoding fileEncode = null;

            Regex commentsRegex = new Regex("^\\s*(?<name>[^=]+)=\"(?<value>.*?)\"(\\s*;(?<comment>.*))?$",
                 RegexOptions.Singleline | RegexOptions.CultureInvariant);
            try
            {
                if (File.Exists(fileName) == true)
                {
                    try
                    {
                        //read encoded file
                        fileEncode = INIFile.GetFileEncoding(fileName);
                        if (fileEncode != null && fileEncode != Encoding.Unicode)
                        {
                            //write a unicode encoded file
                            ConvertFileEncoding(fileName, fileName, fileEncode, Encoding.Unicode);
                            fileEncode = Encoding.Unicode;
                        }
                    }
                    catch
                    {
                    }
                    Dictionary<string, Section> tempSection = new Dictionary<string, Section>();
                    string data = ("");
                    foreach (var item in File.ReadAllLines(fileName, fileEncode ?? Encoding.Unicode))
                    {
                        var line = item;
                        if ((!line.StartsWith(";"))
                                && line.Length <= (255 * 2))
                        {
                            var v = line.IndexOf(";");
                            if (v != -1)
                            {
                                // For a quoted value, the regex keeps a ';' inside the quotes and
                                // cuts only the comment after the closing quote.
                                var m = commentsRegex.Match(line);
                                if (m.Success)
                                {
                                    line = m.Groups["name"].ToString() + "=\"" + m.Groups["value"].ToString() + "\"";
                                }
                                else
                                {
                                    // Unquoted lines are cut at the first ';', so such a value
                                    // can't hold ';'.
                                    line = line.Substring(0, v);
                                }
                            }
                            if (string.IsNullOrEmpty(line) ||
                                new Regex(@"^[a-zA-Z0-9\!-\/\:-\@\?\[-\`\{-\~\s]+$").IsMatch(line))
                            {
                                data += line + "\r\n";
                            }
                        }
                    }

                    // Multiline '^' splits only where '[' starts a line, so a '[' inside a value
                    // stays in the value.
                    string[] temp = Regex.Split(data, @"^\[", RegexOptions.CultureInvariant | RegexOptions.Multiline);
                    int tempLength = temp.Length;
                    for (int index = 0; index < tempLength; index++)
                    {
                        if (!string.IsNullOrEmpty(temp[index]))
                        {
                            Section section = FormSection(temp[index]);
                            if (tempSection.ContainsKey(section.SectionName) == true)
                            {
                                tempSection.Remove(section.SectionName);
                            }
                            if (!string.IsNullOrEmpty(section.SectionName))
                                tempSection.Add(section.SectionName, section);
                        }
                    }
                    sections = tempSection;
                    result = true;
                }
                else
                {
                    StreamWriter sw = new StreamWriter(fileName, true, Encoding.Unicode);
                    sw.Close();
                }
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// This method gets encoding of a file.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns>Returns encoding of the file.</returns>
        public static Encoding GetFileEncoding(string fileName)
        {
            Encoding encoding = null;
            FileInfo fileInfo = new FileInfo(fileName);
            FileStream streamReader = null;
            Boolean byteOrderMarkPresentInFile = true;
            byte[] byteOrderMapUnicode = null;

            try
            {
                streamReader = fileInfo.OpenRead();
                streamReader.Position = 0L;
                byteOrderMapUnicode = Encoding.Unicode.GetPreamble();
                // The loop stops at the first mismatching byte; ReadByte returns -1 at end of
                // file, so a file shorter than the mark is not Unicode.
                for (int index = 0; (byteOrderMarkPresentInFile
                            && (index < byteOrderMapUnicode.Length)); index++)
                {
                    byteOrderMarkPresentInFile = ((byteOrderMapUnicode[index]
                                == streamReader.ReadByte())
                                && byteOrderMarkPresentInFile);
                }

                if (byteOrderMarkPresentInFile)
                {
                    encoding = Encoding.Unicode;
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                if (streamReader != null)
                {
                    streamReader.Close();
                }
            }

            if (encoding == null)
            {
                encoding = Encoding.Default;
            }

            return encoding;
        }

        /// <summary>
        /// This method converts encoding of a file.
        /// </summary>
        /// <param name="sourcePath"></param>
        /// <param name="destinationPath"></param>
        /// <param name="sourceEncoding"></param>
        /// <param name="destinationEncoding"></param>
        private void ConvertFileEncoding(string sourcePath, string destinationPath,
            Encoding sourceEncoding, Encoding destinationEncoding)
        {
            String tempFullName = null;
            try
            {
                tempFullName = Path.GetTempFileName();
                string tempFileName = Path.GetFileName(sourcePath);
                // A file with this name is never converted; its temp file is still deleted below.
                if (!tempFileName.Equals(NVHG2GCOLOR_INI))
                {
                    using (StreamReader reader = new StreamReader(sourcePath, sourceEncoding, false))
                    {
                        using (StreamWriter writer = new StreamWriter(tempFullName, false, destinationEncoding))
                        {
                            int tempRead;
                            char[] tempBuffer = new char[128 * 1024];
                            while ((tempRead = reader.ReadBlock(tempBuffer, 0, tempBuffer.Length)) > 0)
                            {
                                writer.Write(tempBuffer, 0, tempRead);
                            }
                        }
                    }

                    // File.Move fails if the target exists, hence the delete first.
                    File.Delete(destinationPath);
                    File.Move(tempFullName, destinationPath);
                }
            }
            finally
            {
                // After a successful move the temp path no longer exists; File.Delete does nothing
                // for a missing file.
                File.Delete(tempFullName);
            }
        }

        /// <summary>
        /// This method converts encoding of a file to ascii.
        /// </summary>
        /// <param name="fileName"></param>
        public void ConvertAscii(string fileName)
        {
            Encoding fileEncode = null;
            try
            {
                fileEncode = INIFile.GetFileEncoding(fileName);
                if (fileEncode != null && fileEncode != Encoding.ASCII)
                {
                    //write a ascii encoded file
                    ConvertFileEncoding(fileName, fileName, fileEncode, Encoding.ASCII);
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// This method returns value corresponding the specified section and key as string.
        /// </summary>
        /// <param name="sectionName">Name of the section.</param>
        /// <param name="sectionKey">Key within the section.</param>
        /// <param name="defaultValue">Default returning value if key is missed.</param>
        /// <returns>Returns value as string.</returns>
        private string getString(string sectionName, string sectionKey, string defaultValue)
        {
            string result = defaultValue;
            Section sectionFind = null;
            if (Sections.TryGetValue(sectionName, out sectionFind) == false)
            {
                return result;
            }
            try
            {
                // A section with no such key yields the default, never null.
                if (sectionFind.KeyValuePair.TryGetValue(sectionKey, out result) == false)
                {
                    result = defaultValue;
                }
            }
            #region catch statement
            catch
            {
            }
            #endregion
            return result;
        }
        
        /// <summary>
        /// This method returns value correspoding to specified section and key.
        /// </summary>
        /// <param name="section">Name of the section.</param>
        /// <param name="key">Key within the section.</param>
        /// <returns>Returns value of the key.</returns>
        public string ReadValue(string section, string key)
        {
            return getString(section, key, "");
        }

        /// <summary>
        /// This method returns value corresponding to specified section and key.
        /// </summary>
        /// <param name="section">Name of the section.</param>
        /// <param name="key">Key within the section.</param>
        /// <param name="defaultValue">Default returning value if key is missed.</param>
        /// <returns>Returns value of the key.</returns>
        public string ReadValue(string section, string key, string defaultValue)
        {
            string resultString = string.Empty;
            resultString = getString(section, key, defaultValue);

            // An empty value also maps to the default, and the result is trimmed.
            if (resultString.Equals(string.Empty))
            {
                resultString = defaultValue;
            }
            return resultString.Trim();
        }

        /// <summary>
        /// This method returns value corresponding to specified section and key.
        /// </summary>
        /// <param name="section">Name of the section.</param>
        /// <param name="key">Key within the section.</param>
        /// <param name="defaultValue">Default returning value if key is missed.</param>
        /// <returns>Returns value of the key.</returns>
        public ushort ReadValue(string section, string key, uint defaultValue)
        {
            string resultString = string.Empty;
            resultString = getString(section, key, defaultValue.ToString());

            if (string.IsNullOrEmpty(resultString))
            {
                resultString = defaultValue.ToString();
            }
            ushort resultValue = 0;
            // Non-numeric or out-of-range text, e.g. "70000", falls back to the default.
            if (!ushort.TryParse(resultString.Trim(), out resultValue))
            {
                resultString = defaultValue.ToString();
                ushort.TryParse(resultString.Trim(), out resultValue);
            }
            return resultValue;
        }

        /// <summary>
        /// This method returns value corresponding to specified section and key.
        /// </summary>
        /// <param name="section">Name of the section.</param>
        /// <param name="key">Key within the section.</param>
        /// <param name="defaultValue">Default returning value if key is missed.</param>
        /// <returns>Returns value of the key.</returns>
        public bool ReadValue(string section, string key, ushort defaultValue)
        {
            string resultString = string.Empty;
            resultString = getString(section, key, defaultValue.ToString());

            if (string.IsNullOrEmpty(resultString.Trim()))
            {
                resultString = defaultValue.ToString();
            }

            try
            {
                return Convert.ToBoolean(Convert.ToUInt16(resultString.Trim()));
            }
            catch
            {
                return Convert.ToBoolean(defaultValue);
            }
        }

        /// <summary>
        /// This method returns value corresponding to specified section and key.
        /// </summary>
        /// <param name="section">Name of the section.</param>
        /// <param name="key">Key within the section.</param>
        /// <param name="defaultValue">Default returning value if key is missed.</param>
        /// <returns>Returns value of the key.</returns>
        public bool ReadValue(string section, string key, bool defaultValue)
        {
            string resultString = string.Empty;
            resultString = getString(section, key, defaultValue.ToString());

            if (string.IsNullOrEmpty(resultString.Trim()))
            {
                resultString = defaultValue.ToString();
            }
            bool resultValue;
            // bool.TryParse accepts only "True"/"False" in any case, not "1" or "0".
            if (!bool.TryParse(resultString.Trim(), out resultValue))
            {
                resultValue = defaultValue;
            }
            return resultValue;
        }

        /// <summary>
        /// This method returns value corresponding to specified section and key.
        /// </summary>
        /// <param name="section">Name of the section.</param>
        /// <param name="key">Key within the section.</param>
        /// <param name="defaultValue">Default returning value if key is missed.</param>
        /// <returns>Returns value of the key.</returns>
        public int ReadValue(string section, string key, int defaultValue)
        {
            string resultString = string.Empty;
            resultString = getString(section, key, defaultValue.ToString());

            if (string.IsNullOrEmpty(resultString.Trim()))
            {
                resultString = defaultValue.ToString();
            }
            int resultValue;
            if (!Int32.TryParse(resultString.Trim(), out resultValue))
            {
                resultValue = defaultValue;
            }
            return resultValue;
        }

        /// <summary>
        /// This method sets value to dictionary.
        /// </summary>
        /// <param name="sectionName">Name of the section.</param>
        /// <param name="key">Key within the section.</param>
        /// <param name="value">Value to be written.</param>
        public void WriteValue(string sectionName, string key, string value)
        {
            Section sectionFind = null;
            Section newSection;
            if (Sections.TryGetValue(sectionName, out sectionFind) == false)
            {
                // A new section is built from its bracketed header alone, giving an empty section
                // with that name.
                newSection = FormSection("[" + sectionName + "]");
                newSection.AddKeyValuePair(key, value);
                Sections.Add(sectionName, newSection);
                WritePrivateProfileString(sectionName, key, value, fileName);
                return;
            }
            // Remove then Add replaces an existing value; the indexer would do the same.
            if (sectionFind.KeyValuePair.ContainsKey(key))
            {
                sectionFind.KeyValuePair.Remove(key);
            }
            sectionFind.KeyValuePair.Add(key, value);
            WritePrivateProfileString(sectionName, key, value, fileName);
        }
    }

    /// <summary>
    /// This class provides the section data in the ini-file.
    /// </summary>
    public class Section
    {
        private string sectionName;
        private Dictionary<string, string> keyValuePair;

        /// <summary>
        /// The name of the section.
        /// format:[text].
        /// </summary>
        public string SectionName
        {
            get { return sectionName; }
        }

        /// <summary>
        /// Contains data within the section.
        /// format:[key=value].
        /// </summary>
        public Dictionary<string, string> KeyValuePair
        {
            get { return keyValuePair; }
        }
        
        /// <summary>
        /// The constructor that initializes a private variables.
        /// </summary>
        /// <param name="sectionName">The name of the section.</param>
        public Section(string sectionName)
        {
            this.sectionName = sectionName;
            this.keyValuePair = new Dictionary<string, string>();
        }
        
        /// <summary>
        /// This method saves pairs key-value to the dictionary.
        /// </summary>
        /// <param name="key">Name of the key.</param>
        /// <param name="value">Value of the key.</param>
        public void AddKeyValuePair(string key, string value)
        {
            // Empty or null keys are ignored; a repeated key replaces its earlier value.
            if (!string.IsNullOrEmpty(key))
            {
                if (keyValuePair.ContainsKey(key))
                {
                    keyValuePair.Remove(key);
                }
                keyValuePair.Add(key, value);
            }
        }
    }
}
