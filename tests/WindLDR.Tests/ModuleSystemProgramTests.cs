/*
 * Points the static ConfigurationManager.ApplicationPath at a new temporary folder and writes
 * files into its PLC subfolder, naming them with GetSystemFilename so that the lookup finds them.
 * It then lists the analog system programs and checks their order. The finally block restores the
 * path and deletes the folder.
 */
using System;
using System.IO;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.SystemUpdateInfo;
using Xunit;

namespace WindLDR.Tests
{
    public class ModuleSystemProgramTests
    {
        // Job: the panel editor asks for an expansion module kind's system programs (MainForm.GetExpansionModuleSystemsoftware).
        [Fact]
        public void ModuleSystemPrograms_AreThePLCFolderFilesOfTheTypeAndKind_OldestFirst()
        {
            string appPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string plcFolder = Directory.CreateDirectory(Path.Combine(appPath, "PLC")).FullName;
            string saved = WindLDR.ConfigurationManagement.ConfigurationManager.ApplicationPath;
            try
            {
                WindLDR.ConfigurationManagement.ConfigurationManager.ApplicationPath = appPath;
                SystemUpdateInfo info = SystemUpdateInfo.Instance;
                EnumPLCTypes plc = (EnumPLCTypes)Enum.GetValues(typeof(EnumPLCTypes)).GetValue(0);
                // The expected order 1.3, 01.05, 1.20 matches neither text order nor write order.
                // It matches comparing the parts after the dot as whole numbers: 3 < 5 < 20.
                foreach (string version in new[] { "1.20", "1.3", "01.05" })
                {
                    File.WriteAllText(Path.Combine(plcFolder, info.GetSystemFilename(plc, version, EnumModuleType.Analog) + ".bin"), version);
                }
                // This digital file has the same PLC type, so it must be left out of the analog
                // list.
                File.WriteAllText(Path.Combine(plcFolder, info.GetSystemFilename(plc, "2.00", EnumModuleType.Digital) + ".bin"), "d");

                string[] versions = info.GetExModuleSystemProgramList(plc, EnumModuleType.Analog);

                Assert.Equal(new[] { "1.3", "01.05", "1.20" }, versions);
                // The version is read back without the leading zero of 01.
                Assert.Equal("1.05", info.GetSystemVersionNumber(versions[1]));
                Assert.Empty(info.GetExModuleSystemProgramList(plc, EnumModuleType.OTHER));
            }
            finally
            {
                // The path is static and shared with other tests, so it is restored even when an
                // assertion fails.
                WindLDR.ConfigurationManagement.ConfigurationManager.ApplicationPath = saved;
                Directory.Delete(appPath, true);
            }
        }
    }
}
