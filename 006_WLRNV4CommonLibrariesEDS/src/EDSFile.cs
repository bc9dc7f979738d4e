using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace WLRNV4CommonLibraries.EDS
{
    /// <summary>
    /// Reads the sections and entries of an EDS file: "[Section]" headers, entries of the form
    /// "Key = value;" that may run over several lines, and comments from "$" to the end of the
    /// line. Whitespace outside quoted text is dropped from a value, so its comma-separated
    /// fields can be split as they stand; quoted text is kept with its quotes.
    /// </summary>
    public class EDSFile
    {
        private readonly string filePath;

        private readonly Dictionary<string, List<KeyValuePair<string, string>>> sections =
            new Dictionary<string, List<KeyValuePair<string, string>>>(StringComparer.OrdinalIgnoreCase);

        public EDSFile(string filePath)
        {
            this.filePath = filePath;
        }

        /// <summary>
        /// Reads the whole file. Returns false when it cannot be read, holds no section, or has
        /// text that is no section header and no complete entry (an entry before the first
        /// section, an entry without "=" or ";", or a quote that is never closed).
        /// </summary>
        public bool ReadSections()
        {
            string text;
            try
            {
                text = File.ReadAllText(this.filePath, Encoding.Default);
            }
            catch (Exception)
            {
                return false;
            }

            this.sections.Clear();
            List<KeyValuePair<string, string>> current = null;
            int pos = 0;
            while (true)
            {
                SkipBlank(text, ref pos);
                if (pos >= text.Length)
                {
                    break;
                }
                if (text[pos] == '[')
                {
                    int close = text.IndexOf(']', pos);
                    int lineEnd = text.IndexOf('\n', pos);
                    if (close < 0 || (lineEnd >= 0 && lineEnd < close))
                    {
                        return false;
                    }
                    string name = text.Substring(pos + 1, close - pos - 1).Trim();
                    if (!this.sections.TryGetValue(name, out current))
                    {
                        current = new List<KeyValuePair<string, string>>();
                        this.sections.Add(name, current);
                    }
                    pos = close + 1;
                    continue;
                }

                StringBuilder entry = new StringBuilder();
                bool inQuote = false;
                bool ended = false;
                while (pos < text.Length)
                {
                    char c = text[pos];
                    if (inQuote)
                    {
                        entry.Append(c);
                        if (c == '\\' && pos + 1 < text.Length)
                        {
                            entry.Append(text[pos + 1]);
                            pos += 2;
                            continue;
                        }
                        if (c == '"')
                        {
                            inQuote = false;
                        }
                        pos++;
                    }
                    else if (c == '$')
                    {
                        SkipLine(text, ref pos);
                    }
                    else if (c == ';')
                    {
                        pos++;
                        ended = true;
                        break;
                    }
                    else
                    {
                        if (c == '"')
                        {
                            inQuote = true;
                        }
                        if (!char.IsWhiteSpace(c))
                        {
                            entry.Append(c);
                        }
                        pos++;
                    }
                }

                string entryText = entry.ToString();
                int equal = entryText.IndexOf('=');
                if (!ended || current == null || equal <= 0)
                {
                    return false;
                }
                current.Add(new KeyValuePair<string, string>(entryText.Substring(0, equal), entryText.Substring(equal + 1)));
            }
            return this.sections.Count > 0;
        }

        /// <summary>
        /// The value of the first entry with the key in the section, or an empty string.
        /// </summary>
        public string ReadValue(string section, string key)
        {
            List<KeyValuePair<string, string>> entries;
            if (this.sections.TryGetValue(section, out entries))
            {
                foreach (KeyValuePair<string, string> item in entries)
                {
                    if (string.Equals(item.Key, key, StringComparison.OrdinalIgnoreCase))
                    {
                        return item.Value;
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The keys of the section in file order; none when the section is missing.
        /// </summary>
        public IEnumerable<string> GetKeys(string section)
        {
            List<string> keys = new List<string>();
            List<KeyValuePair<string, string>> entries;
            if (this.sections.TryGetValue(section, out entries))
            {
                foreach (KeyValuePair<string, string> item in entries)
                {
                    if (!keys.Contains(item.Key))
                    {
                        keys.Add(item.Key);
                    }
                }
            }
            return keys;
        }

        private static void SkipBlank(string text, ref int pos)
        {
            while (pos < text.Length)
            {
                if (text[pos] == '$')
                {
                    SkipLine(text, ref pos);
                }
                else if (char.IsWhiteSpace(text[pos]))
                {
                    pos++;
                }
                else
                {
                    break;
                }
            }
        }

        private static void SkipLine(string text, ref int pos)
        {
            while (pos < text.Length && text[pos] != '\n')
            {
                pos++;
            }
        }
    }
}
