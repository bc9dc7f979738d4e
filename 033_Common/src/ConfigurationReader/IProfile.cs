/*
 * Declares what a configuration profile exposes: a named set of sections, each holding key/value
 * strings, with whole-file Read, Write and Refresh plus edits to one section or one entry.
 * ConfigType lists the profile kinds that Configuration.SetProfileInfo accepts, though only
 * INI_PROFILE creates a profile there.
 */
using System.Collections.Generic;

namespace Common.ConfigurationReader
{
    public interface IProfile
    {
        /// <summary>
        /// Profile Name To Identify This Configuration
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// To Know if file has missing Section
        /// </summary>
        bool IsValidIniFile { get; set; }
        /// <summary>
        /// Profile Contnet
        /// </summary>
        System.Collections.Generic.Dictionary<string, Section> Sections { get;}

        bool Read();
        bool Write();
        bool Refresh();

        bool AddSection(string Section);
        bool RemoveSection(string Section);
        void RenameSection(string OldSection, string NewSection);
        Section GetSection(string Section);
        bool RemoveEntry(string Section, string Key);

        #region Get
        /// <summary>
        /// The overload is chosen by the type of Default. In IniFile a missing section or key
        /// returns Default, and each numeric overload parses the stored string.
        /// </summary>
        string GetValue(string Section, string Key, string Default);
        int GetValue(string Section, string Key, int Default);
        long GetValue(string Section, string Key, long Default);
        byte GetValue(string Section, string Key, byte Default);
        decimal GetValue(string Section, string Key, decimal Default);
        double GetValue(string Section, string Key, double Default);

        #endregion

        #region Set

        /// <summary>
        /// In IniFile these do nothing when the section is missing; they never create it.
        /// </summary>
        void SetValue(string Section, string Key, string Value);
        void SetValue(string Section, string Key, int Value);
        void SetValue(string Section, string Key, long Value);
        void SetValue(string Section, string Key, byte Value);
        void SetValue(string Section, string Key, decimal Value);
        void SetValue(string Section, string Key, double Value);

        #endregion
    }
    public enum ConfigType
    {
        INI_PROFILE,
        XML_PROFILE
    }
}
