using System;
using System.IO;
using WindLDR.Globals.Enums;

namespace FBConfigurationManagement
{
    /// <summary>
    /// Opens the function block configuration files, which ship in the FunctionBlocks folder beside
    /// the program.
    /// </summary>
    public class FBConfigurationProvider
    {
        private static FBConfigurationProvider instance;

        private readonly string configurationFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationFolder.FunctionBlocks.ToString());

        private FBConfigurationProvider()
        {
        }

        public static FBConfigurationProvider Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new FBConfigurationProvider();
                }
                return instance;
            }
        }

        /// <summary>
        /// Opens the named configuration file; null when the file is not there.
        /// </summary>
        public Stream GetConfigurationDataResource(string fileName)
        {
            string path = Path.Combine(configurationFolder, fileName);
            if (!File.Exists(path))
            {
                return null;
            }
            return File.OpenRead(path);
        }

        /// <summary>
        /// Opens the list of function blocks the named controller supports: "FT1A-12" reads
        /// FT1AInsInfo_X12FBD.xml and "FT1A Touch" reads FT1AInsInfo_XFT1A-TouchFBD.xml.
        /// </summary>
        public Stream GetConfigurationDataResourcePLC(string plcName)
        {
            if (string.IsNullOrEmpty(plcName))
            {
                return null;
            }
            string model = plcName.StartsWith("FT1A-") ? plcName.Substring("FT1A-".Length) : plcName.Replace(' ', '-');
            return GetConfigurationDataResource("FT1AInsInfo_X" + model + "FBD.xml");
        }
    }
}
