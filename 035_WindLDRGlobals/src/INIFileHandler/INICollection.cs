using System;
using System.Collections.Generic;

namespace WindLDR.Globals.INIFileHandler
{
    /// <summary>
    /// The settings files the program has opened, one INIFile a path, read when first asked for;
    /// every caller asking for a path gets the same object.
    /// </summary>
    public class INICollection
    {
        private static INICollection instance;
        private readonly Dictionary<string, INIFile> iniFiles = new Dictionary<string, INIFile>(StringComparer.OrdinalIgnoreCase);

        public static INICollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new INICollection();
                }
                return instance;
            }
        }

        public INIFile GetINIFile(string fileName)
        {
            INIFile iniFile;
            if (!iniFiles.TryGetValue(fileName, out iniFile))
            {
                iniFile = new INIFile(fileName);
                iniFile.ReadSections();
                iniFiles.Add(fileName, iniFile);
            }
            return iniFile;
        }

        /// <summary>Forgets the settings file of a path, so the next GetINIFile reads it again.</summary>
        public void RemoveINIFile(string fileName)
        {
            iniFiles.Remove(fileName);
        }
    }
}
