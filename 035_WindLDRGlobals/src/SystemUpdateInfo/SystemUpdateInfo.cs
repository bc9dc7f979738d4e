using System;
using System.Collections.Generic;
using System.IO;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;

namespace WindLDR.Globals.SystemUpdateInfo
{
    /// <summary>
    /// The system programs of the expansion modules that ship in the PLC folder beside the
    /// program, one file a version, named PLCType_ModuleType_Version.bin (for example
    /// "FC6A_C40R1AE_Analog_1.20.bin"). The list is what the folder holds.
    /// </summary>
    public class SystemUpdateInfo
    {
        private static SystemUpdateInfo instance;

        public static SystemUpdateInfo Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SystemUpdateInfo();
                }
                return instance;
            }
        }

        /// <summary>
        /// The versions of the module kind's system program for the PLC type, oldest first.
        /// </summary>
        public string[] GetExModuleSystemProgramList(EnumPLCTypes plcType, EnumModuleType moduleType)
        {
            List<string> versions = new List<string>();
            string folder = Path.Combine(WindLDR.ConfigurationManagement.ConfigurationManager.ApplicationPath, "PLC");
            if (Directory.Exists(folder))
            {
                string prefix = GetSystemFilename(plcType, string.Empty, moduleType);
                foreach (string file in Directory.GetFiles(folder, prefix + "*.bin"))
                {
                    versions.Add(Path.GetFileNameWithoutExtension(file).Substring(prefix.Length));
                }
            }
            versions.Sort((a, b) => Version.Parse(GetSystemVersionNumber(a)).CompareTo(Version.Parse(GetSystemVersionNumber(b))));
            return versions.ToArray();
        }

        /// <summary>
        /// The version number of a listed version ("01.20" gives "1.20").
        /// </summary>
        public string GetSystemVersionNumber(string version)
        {
            Version number = Version.Parse(version);
            return string.Format("{0}.{1:00}", number.Major, number.Minor);
        }

        /// <summary>
        /// The file name (without .bin) of the version's system program in the PLC folder.
        /// </summary>
        public string GetSystemFilename(EnumPLCTypes plcType, string version, EnumModuleType moduleType)
        {
            return string.Format("{0}_{1}_{2}", plcType, moduleType, version);
        }
    }
}
