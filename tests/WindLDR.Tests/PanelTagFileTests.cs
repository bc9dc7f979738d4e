/*
 * Exercises the panel tag file serializer and the import of ladder tags into panel tags, using the
 * shared singletons both rely on. The first test writes one symbol with a known device, reads it
 * back into a fresh device list and checks each field. The second points the error log at a
 * temporary preferences profile and turns on the panel-editor flag. It then expects a second write
 * with a null entry to return false, while the file from the first write still reads back. The
 * third sets a current panel model, fills the program-file display texts and calls the private
 * import method by reflection; it passes if nothing is thrown.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using TagManager;
using TCE.ICore.Interfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindOINV3;
using WindOINV3.Common.MultiOIType;
using WindOINV3.ConfigurationManager;
using WindOINV4.TagManager;
using WindOINV4.WCFNetNamedPipeService;
using Xunit;

namespace WindLDR.Tests
{
    public class PanelTagFileTests
    {
        // Job (058): the panel's tag file, as the panel project's save writes it
        // (SerializationManager.WriteWNVSymbolTableTagFile) and its open reads it back
        // (WNVManager.ReadWNVSymbolTableFromTagFiles through ReadHostAndHGTagFiles).
        [Fact]
        public void PanelTagFile_WrittenAndReadBack()
        {
            // A random file name under the temp folder keeps repeated runs from reading each
            // other's tag file, and the finally block deletes it whether or not the asserts pass.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".tag");
            try
            {
                // The device has ID 3, address 100 and port 1; the read-back below expects them as
                // the strings "3", "100" and "1", so device fields come back as text.
                var speed = new NV3Symbol("Speed", "motor speed", "LDR100", true,
                    new RegisteredDeviceCDC { DeviceID = 3, Address = 100, PortNo = 1, Bit = 0 }, "HMI");
                var serializer = new NV4TagFileSerializer();
                Assert.True(serializer.Write(path, new List<ISymbol> { speed }));

                var devices = new List<IDevice>();
                // The scope name matches the one given to the symbol, and the file's own name is
                // passed as well; results are appended to the list handed in rather than returned.
                serializer.ReadWNVTagFile(path, "HMI", Path.GetFileName(path), devices);

                IDevice device = Assert.Single(devices);
                // The allocation number is compared with the one the symbol computes itself, so
                // the test does not depend on how that number is derived.
                Assert.Equal(speed.GetAllocationNumber(), device.AllocationNo);
                Assert.Equal("Speed", device.Tag);
                Assert.Equal("motor speed", device.Comment);
                Assert.Equal("3", device.DeviceID);
                Assert.Equal("100", device.DeviceAddress);
                Assert.Equal("1", device.PortNo);
            }
            finally
            {
                File.Delete(path);
            }
        }

        // A save that fails part way (here a missing symbol in the list) keeps the tag file
        // that was saved before.
        [Fact]
        public void PanelTagFile_FailedWriteKeepsOldFile()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".tag");
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string preferences = Path.Combine(folder, "NV4PREFERENCES.INI");
            // This name matches the LOG_FILE_NAME written into the preferences below, so the
            // finally block can delete the log that the failed write leaves in the temp folder.
            string log = Path.Combine(Path.GetTempPath(), "NV4TagFileTest~0001.txt");
            File.WriteAllText(preferences, "[ERROR_LOG]\r\nLOG_FILE_NAME=NV4TagFileTest~0001.txt\r\n");
            // An existing profile of the same name is dropped before the temporary one is added,
            // and the finally block drops the temporary one again.
            Configuration.RemoveProfileFromProfileName("NV4PREFERENCES.INI");
            Configuration.AddProfile(preferences);
            // The flag is saved so the finally block can restore it, since other tests read the
            // same global.
            bool wasPanelEditor = GlobalFunctions.IsWNV4;
            GlobalFunctions.IsWNV4 = true;
            try
            {
                // The error log handler is made to re-read its settings after the temporary
                // profile is registered, so it picks up the test's log file name.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.ReadValuesFromIniFile();
                var speed = new NV3Symbol("Speed", "motor speed", "LDR100", true,
                    new RegisteredDeviceCDC { DeviceID = 3, Address = 100, PortNo = 1, Bit = 0 }, "HMI");
                var serializer = new NV4TagFileSerializer();
                Assert.True(serializer.Write(path, new List<ISymbol> { speed }));
                // The null entry makes this second write fail. The call must return false, and the
                // file from the first write must survive, which the read below confirms by finding
                // only the single "Speed" tag.
                Assert.False(serializer.Write(path, new List<ISymbol> { speed, null }));

                var devices = new List<IDevice>();
                serializer.ReadWNVTagFile(path, "HMI", Path.GetFileName(path), devices);

                Assert.Equal("Speed", Assert.Single(devices).Tag);
            }
            finally
            {
                GlobalFunctions.IsWNV4 = wasPanelEditor;
                Configuration.RemoveProfileFromProfileName("NV4PREFERENCES.INI");
                Directory.Delete(folder, true);
                File.Delete(log);
                File.Delete(path);
            }
        }

        // Job: the ladder program's tags taken into the panel project's tags
        // (UpdateNVDeviceByWindLDRTagInfo hands the list to UpdateNVDeviceByTagInfo) on a panel
        // without the control function: a tag whose device no property of the MICRO/I program
        // file names (here TceTest.sif's D, M and I, none with "#") takes four digits instead of
        // stopping the import.
        [Fact]
        public void LadderTagWithNoDeviceProperty_DoesNotStopTheImport()
        {
            CurrentOITypeHelper.Instance.CurrentOIType = new HG2G5F();
            // Each display text keeps any value already set and gets a placeholder only when null,
            // so tests sharing this singleton do not overwrite one another's values.
            TCEProgramFilesInfoForWNV.Instance.HgProgramFileDisplayText = TCEProgramFilesInfoForWNV.Instance.HgProgramFileDisplayText ?? "Display";
            TCEProgramFilesInfoForWNV.Instance.HgHostProgramFileDisplayText = TCEProgramFilesInfoForWNV.Instance.HgHostProgramFileDisplayText ?? "Host";
            TCEProgramFilesInfoForWNV.Instance.ControlDeviceText = TCEProgramFilesInfoForWNV.Instance.ControlDeviceText ?? "Control";
            TceTests.PlcDocument("MICRO/I");
            // A symbol table is added only when none exists yet, giving the import a table to
            // write into without replacing one set up elsewhere.
            if (WNVManager.Default.NV3SymbolTable == null)
            {
                WNVManager.Default.WNV3TagManager.AddSymbolTable(new WindLDR.TagManager.SymbolTable(-1));
            }
            var tags = new List<TagInfo> { new TagInfo { Address = "D12", Name = "Speed", Comment = string.Empty } };

            // The method is private, so it is reached by reflection; there is no assert, and the
            // test passes as long as the call throws nothing (reflection would wrap an exception
            // in TargetInvocationException).
            typeof(WNVManager).GetMethod("UpdateNVDeviceByTagInfo", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(WNVManager.Default, new object[] { tags });
        }
    }
}
