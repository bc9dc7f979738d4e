/*
 * Checks two INI file readers against temporary files on disk. The common IniFile writes a value,
 * reads it back through a second instance, and matches sections and keys whatever their case. The
 * globals INIFile reads a UTF-16 file and returns the caller's default for a missing key. Each
 * test creates its own temp file and deletes it at the end.
 */
using System.IO;
using Common.ConfigurationReader;
using WindLDR.Globals.INIFileHandler;
using Xunit;

namespace WindLDR.Tests
{
    public class SettingsFileTests
    {
        [Fact]
        public void CommonIniFile_WritesValueAndReadsItBack()
        {
            // GetTempFileName creates an empty file, so both readers start from a real path on
            // disk.
            string path = Path.GetTempFileName();
            var ini = new IniFile { Name = path };
            ini.AddSection("Comm");
            ini.SetValue("Comm", "Port", 3);
            ini.Write();

            // A fresh instance reads the file from disk, so the check proves Write persisted the
            // value rather than that it stayed in memory.
            var again = new IniFile { Name = path };
            Assert.True(again.Read());
            Assert.Equal(3, again.GetValue("Comm", "Port", 0));
            // A key absent from an existing section gives back the supplied default, here "none".
            Assert.Equal("none", again.GetValue("Comm", "Missing", "none"));
            File.Delete(path);
        }

        // Sections and keys are found whatever case the file has them in; the device-type read
        // (GetSection(...).KeyValueItem["Items"]) still finds its key as written.
        [Fact]
        public void CommonIniFile_ReadsSectionAndKeyInAnyCase()
        {
            string path = Path.GetTempFileName();
            // The section and key are lowercase on disk but are looked up below as "Comm" and
            // "Port".
            File.WriteAllText(path, "[comm]\r\nport=7\r\n[DEVICE TYPE]\r\nItems=2\r\n");
            var ini = new IniFile { Name = path };
            Assert.True(ini.Read());
            Assert.Equal(7, ini.GetValue("Comm", "Port", 0));
            Assert.Equal("2", ini.GetSection("DEVICE TYPE").KeyValueItem["Items"]);
            File.Delete(path);
        }

        [Fact]
        public void GlobalsIniFile_ReadsSectionsAndFallsBackForMissingKey()
        {
            string path = Path.GetTempFileName();
            // Encoding.Unicode writes UTF-16 with a byte-order mark, the form this reader is
            // given.
            File.WriteAllText(path, "[Comm]\r\nPort=7\r\nName=PLC\r\n", System.Text.Encoding.Unicode);
            var ini = new INIFile(path);
            // ReadSections loads the file and must succeed before any ReadValue call.
            Assert.True(ini.ReadSections());
            // The default's type selects the result type: an int default turns "7" into 7, and a
            // string default returns the text as it stands.
            Assert.Equal(7, ini.ReadValue("Comm", "Port", 0));
            Assert.Equal("PLC", ini.ReadValue("Comm", "Name", "x"));
            Assert.Equal("x", ini.ReadValue("Comm", "Missing", "x"));
            File.Delete(path);
        }
    }
}
