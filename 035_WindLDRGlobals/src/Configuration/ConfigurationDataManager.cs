using System;
using System.IO;
using WindLDR.Globals.Enums;

namespace WindLDR.Globals.Configuration
{
    /// <summary>
    /// Opens the configuration data files of the ladder editor (instruction sets, tag ranges,
    /// error messages), which ship in the ConfigurationData folder beside the program, one
    /// subfolder a ConfigurationFolder; the function block files are in its FBD folder.
    /// </summary>
    public class ConfigurationDataManager
    {
        private static ConfigurationDataManager instance;

        private readonly string configurationFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationFolder.ConfigurationData.ToString());

        private ConfigurationDataManager()
        {
        }

        public static ConfigurationDataManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ConfigurationDataManager();
                }
                return instance;
            }
        }

        /// <summary>
        /// Opens the named file of the folder; null when it is not there.
        /// </summary>
        public Stream GetConfigurationDataResource(ConfigurationFolder folder, string fileName)
        {
            string folderPath = (folder == ConfigurationFolder.ConfigurationData) ? configurationFolder : Path.Combine(configurationFolder, folder.ToString());
            return Open(Path.Combine(folderPath, fileName));
        }

        public Stream GetConfigurationDataResourceFBD(ConfigurationFolder folder, string fileName)
        {
            return Open(Path.Combine(Path.Combine(configurationFolder, "FBD"), fileName));
        }

        /// <summary>
        /// The data files are read whole into memory when opened (their readers don't close
        /// them), so no file stays open and nothing stays loaded to be released.
        /// </summary>
        public void ReleaseConfigurationDataAssembly()
        {
        }

        private static Stream Open(string path)
        {
            return File.Exists(path) ? new MemoryStream(File.ReadAllBytes(path)) : null;
        }
    }
}
