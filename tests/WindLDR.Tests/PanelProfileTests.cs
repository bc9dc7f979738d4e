using System;
using System.IO;
using System.Reflection;
using WindOINV3.CDC;
using WindOINV3.ConfigurationManager;
using WindOINV3.ProjectDB;
using Xunit;

namespace WindLDR.Tests
{
    public class PanelProfileTests
    {
        // The program reads its configuration data beside its executable; under the test host
        // that folder has none, so the shipped NV4.INI is read from beside the test and the panel
        // type's profile path taken from it, as the database's start does.
        internal static ConfigurationDataBase UseShippedPanelData()
        {
            ConfigurationDataBase database = ConfigurationDataBase.Default;
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConfigurationData") + Path.DirectorySeparatorChar;
            Configuration.RemoveProfileFromPath("NV4.INI");
            Configuration.AddProfile(data + "NV4.INI");
            typeof(ConfigurationDataBase).GetField("sHG2G5FIniFilePath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(database,
                data + database.GetValueForIniFile("NV4.INI", "INI_DESCRIPTOR", "HG2G-5F_INI_PATH", string.Empty));
            return database;
        }

        // Job: a project's panel type and model set as the new-project dialog sets them (its model
        // list, then SetCurrentOITypeAndModel) load the shipped panel data: the model's screen
        // size and its colour table.
        [Fact]
        public void PanelTypeAndModelSet_ScreenDataAndColourTableComeFromTheShippedProfiles()
        {
            ConfigurationDataBase database = UseShippedPanelData();
            // The user's temporary folder (hooked by the main form's load) holds the IP address
            // browser file, which the model's start reads and brings up to date.
            string temporary = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            File.WriteAllText(Path.Combine(temporary, HGDefines.IPADDRESS_INI), "[TARGET IP ADDRESS]\r\n");
            Helper.GetTemporaryFolderPath temporaryFolder = Helper.getTemporaryFolderPath;
            Helper.getTemporaryFolderPath = () => temporary;
            try
            {
                database.SetCurrentOITypeAndModel("HG2G-5F", database.OItypeData.QueryAllModels("HG2G-5F")[0]);

                Assert.False(database.ScreeenData.QueryScreenWidthAndHeight("Base Screen").IsEmpty);
                Assert.NotNull(database.OItypeData.GetColorTMC());
            }
            finally
            {
                Helper.getTemporaryFolderPath = temporaryFolder;
                Directory.Delete(temporary, true);
            }
        }
    }
}
