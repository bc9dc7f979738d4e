using System;
using System.Collections.Generic;
using Globals;
using zlib;

namespace WindOINV3.ConfigurationManager
{
    /// <summary>
    /// Interface for the profile services for LanroTor.
    /// </summary>
    public interface IProfile
    {
        /// <summary>
        /// The name of the configuration file.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// This flag indicates if the configuration file is an INI or an XML file.
        /// </summary>
        bool IsValidIniFile { get; set; }

        /// <summary>
        /// Dictionary containing all sections in the configuration file.
        /// </summary>
        Dictionary<string, Section> Sections { get; }

        /// <summary>
        /// Reads a configuration file and stores it in memory.
        /// </summary>
        /// <returns>TRUE if the file was read successfully.</returns>
        bool Read();

        /// <summary>
        /// Write all the pairs stored in memory to a configuration file.
        /// </summary>
        /// <returns>TRUE if the configuration file was saved succesfully.</returns>
        bool Write();

        /// <summary>
        /// Refreshes the in memory copy of the configuration from the file.
        /// </summary>
        bool Refresh();

        /// <summary>
        /// Add a new section.
        /// </summary>
        /// <param name="Section">Section to add.</param>
        /// <returns>TRUE if the section was added successfully.</returns>
        bool AddSection(string Section);

        /// <summary>
        /// Remove an existent section.
        /// </summary>
        /// <param name="Section">Section to remove</param>
        /// <returns>TRUE if the section was removed successfully.</returns>
        bool RemoveSection(string Section);

        /// <summary>
        /// Rename an existent section.
        /// </summary>
        /// <param name="OldSection">Current section name.</param>
        /// <param name="NewSection">New section name.</param>
        void RenameSection(string OldSection, string NewSection);

        /// <summary>
        /// Retrieve a given section.
        /// </summary>
        /// <param name="Section">Section name to retrieve.</param>
        /// <returns>Section object.</returns>
        Section GetSection(string Section);

        /// <summary>
        /// Removes a given key/property from the configruation file
        /// </summary>
        /// <param name="Section">Section name where the key/property is.</param>
        /// <param name="Key">Key/property to remove.</param>
        /// <returns>TRUE if the key/property was removed successfully.</returns>
        bool RemoveEntry(string Section, string Key);

        /// <summary>
        /// Retrieve a string from the section and key specified.
        /// </summary>
        /// <param name="Section">Section name where we want to look for a property or key.</param>
        /// <param name="Key">The key to look for.</param>
        /// <param name="Default">Default value in case the key is not found.</param>
        /// <returns>String value containing the value inside a section, key/property.</returns>
        string GetValue(string Section, string Key, string Default);

        /// <summary>
        /// Retrieve an int from the section and key specified.
        /// </summary>
        /// <param name="Section">Section name where we want to look for a property or key.</param>
        /// <param name="Key">The key to look for.</param>
        /// <param name="Default">Default value in case the key is not found.</param>
        /// <returns>Int32 value containing the value inside a section, key/property.</returns>
        int GetValue(string Section, string Key, int Default);

        /// <summary>
        /// Retrieve an Int64 from the section and key specified.
        /// </summary>
        /// <param name="Section">Section name where we want to look for a property or key.</param>
        /// <param name="Key">The key to look for.</param>
        /// <param name="Default">Default value in case the key is not found.</param>
        /// <returns>Int64 value containing the value inside a section, key/property.</returns>
        long GetValue(string Section, string Key, long Default);

        /// <summary>
        /// Retrieve an byte from the section and key specified.
        /// </summary>
        /// <param name="Section">Section name where we want to look for a property or key.</param>
        /// <param name="Key">The key to look for.</param>
        /// <param name="Default">Default value in case the key is not found.</param>
        /// <returns>Byte value containing the value inside a section, key/property.</returns>
        byte GetValue(string Section, string Key, byte Default);

        /// <summary>
        /// Retrieve an decimal from the section and key specified.
        /// </summary>
        /// <param name="Section">Section name where we want to look for a property or key.</param>
        /// <param name="Key">The key to look for.</param>
        /// <param name="Default">Default value in case the key is not found.</param>
        /// <returns>Decimal value containing the value inside a section, key/property.</returns>
        decimal GetValue(string Section, string Key, decimal Default);

        /// <summary>
        /// Retrieve an double from the section and key specified.
        /// </summary>
        /// <param name="Section">Section name where we want to look for a property or key.</param>
        /// <param name="Key">The key to look for.</param>
        /// <param name="Default">Default value in case the key is not found.</param>
        /// <returns>Double value containing the value inside a section, key/property.</returns>
        double GetValue(string Section, string Key, double Default);

        /// <summary>
        /// Retrieve an Ulong from the section and key specified.
        /// </summary>
        /// <param name="Section">Section name where we want to look for a property or key.</param>
        /// <param name="Key">The key to look for.</param>
        /// <param name="Default">Default value in case the key is not found.</param>
        /// <returns>UInt64 value containing the value inside a section, key/property.</returns>
        ulong GetValue(string Section, string Key, ulong Default);


        /// <summary>
        /// Write the property/value to the specified section.
        /// </summary>
        /// <param name="Section">Section name where the key/property and value belongs to</param>
        /// <param name="Key">Property/Key associated with the value.</param>
        /// <param name="Value">Value to store.</param>
        void SetValue(string Section, string Key, string Value);

        /// <summary>
        /// Write the property/value to the specified section.
        /// </summary>
        /// <param name="Section">Section name where the key/property and value belongs to</param>
        /// <param name="Key">Property/Key associated with the value.</param>
        /// <param name="Value">Value to store.</param>
        void SetValue(string Section, string Key, int Value);

        /// <summary>
        /// Write the property/value to the specified section.
        /// </summary>
        /// <param name="Section">Section name where the key/property and value belongs to</param>
        /// <param name="Key">Property/Key associated with the value.</param>
        /// <param name="Value">Value to store.</param>
        void SetValue(string Section, string Key, long Value);

        /// <summary>
        /// Write the property/value to the specified section.
        /// </summary>
        /// <param name="Section">Section name where the key/property and value belongs to</param>
        /// <param name="Key">Property/Key associated with the value.</param>
        /// <param name="Value">Value to store.</param>
        void SetValue(string Section, string Key, byte Value);

        /// <summary>
        /// Write the property/value to the specified section.
        /// </summary>
        /// <param name="Section">Section name where the key/property and value belongs to</param>
        /// <param name="Key">Property/Key associated with the value.</param>
        /// <param name="Value">Value to store.</param>
        void SetValue(string Section, string Key, decimal Value);

        /// <summary>
        /// Write the property/value to the specified section.
        /// </summary>
        /// <param name="Section">Section name where the key/property and value belongs to</param>
        /// <param name="Key">Property/Key associated with the value.</param>
        /// <param name="Value">Value to store.</param>
        void SetValue(string Section, string Key, double Value);

        /// <summary>
        /// Write the property/value to the specified section.
        /// </summary>
        /// <param name="Section">Section name where the key/property and value belongs to</param>
        /// <param name="Key">Property/Key associated with the value.</param>
        /// <param name="Default">Value to store.</param>
        void SetValue(string Section, string Key, ulong Default);

        /// <summary>
        /// Write the given value to the requested section.
        /// </summary>
        void WriteValue(string Section, string Key, string Value);
    }
}
