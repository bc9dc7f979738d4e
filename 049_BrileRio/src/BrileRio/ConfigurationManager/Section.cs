/*
 * Represents one named section of a configuration file as a string-to-string dictionary of keys
 * and values. The name is given through the constructor, count reports the number of entries, and
 * Dispose only empties the dictionary.
 */
using System;
using System.Collections.Generic;

namespace WindOINV3.ConfigurationManager
{
    public class Section:IDisposable

    {
        private string _Section = string.Empty;
        /// <summary>
        ///  Name of Section
        /// </summary>

        public string Name      // property
        {
            get
            {   // get method
                return _Section;
            }
            set
            {   // set method
                _Section = value;
            }
        }
        private Dictionary<string, string> _KeyValueItem = new Dictionary<string, string>();
        /// <summary>
        ///  KeyValue of Section
        /// </summary>

        public Dictionary<string, string> KeyValueItem      // property
        {
            get
            {   // get method
                return _KeyValueItem;
            }
            // Assigning replaces the whole dictionary, so references to the old one no longer
            // reflect this section.
            set
            {   // set method
                _KeyValueItem = value;
            }
        }

        public int count
        {
            get
            {
                return KeyValueItem.Count;
            }
        }
        /// <summary>
        /// Kept private so every section is created with a name.
        /// </summary>
        private Section() { }
        public Section(string sName)
        {
            Name = sName;
        }
        public void Dispose()
        {
            KeyValueItem.Clear();
        }
    }
}
