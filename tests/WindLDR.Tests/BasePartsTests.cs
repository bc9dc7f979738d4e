/*
 * Unit tests for the shared building blocks the program relies on: INI file reading and writing,
 * the XML string tables, the error log, device number conversions, the device configuration
 * readers and the start logo settings. Each test builds its own input in a temporary file, runs
 * the code against it and deletes the file at the end. Several objects used here are process-wide:
 * XMLResourceManager.Default, ErrorLogHandler.Instance, GlobalFunctions.WindLDRIni and
 * ConfigManager.Instance. For that reason a test sets what it needs right before the call instead
 * of counting on what an earlier test left.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using CommonClasses.DataClasses.ErrorLogHandler;
using Config.Core;
using TCE.ICore.Interfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.ResourceManagement;
using Xunit;

namespace WindLDR.Tests
{
    public class BasePartsTests
    {
        [Fact]
        public void GlobalsIniFile_WriteValueUpdatesFileAndKeepsOtherEntries()
        {
            string path = Path.GetTempFileName();
            // The file is written as UTF-16 with a leading comment line and two sections. This
            // lets one file cover three cases: replacing a key, adding a key to an existing
            // section and adding a whole new section.
            File.WriteAllText(path, "; settings\r\n[Comm]\r\nPort=7\r\nName=PLC\r\n[Other]\r\nA=1\r\n", Encoding.Unicode);
            var ini = new INIFile(path);
            Assert.True(ini.ReadSections());
            // Port already exists and is replaced, Baud is new to [Comm], and [New] does not exist
            // yet.
            ini.WriteValue("Comm", "Port", "9");
            ini.WriteValue("Comm", "Baud", "19200");
            ini.WriteValue("New", "Key", "x");

            // A second INIFile is opened on the same path, so the assertions see what reached the
            // disk and not what the first object holds in memory.
            var again = new INIFile(path);
            Assert.True(again.ReadSections());
            // The default passed to ReadValue matches the expected type: 0 with the integer
            // entries and "" with the text entries.
            Assert.Equal(9, again.ReadValue("Comm", "Port", 0));
            Assert.Equal("PLC", again.ReadValue("Comm", "Name", ""));
            Assert.Equal(19200, again.ReadValue("Comm", "Baud", 0));
            Assert.Equal("1", again.ReadValue("Other", "A", ""));
            Assert.Equal("x", again.ReadValue("New", "Key", ""));
            // The comment line above the first section has to survive the rewrite.
            Assert.StartsWith("; settings", File.ReadAllText(path, Encoding.Unicode));
            File.Delete(path);
        }

        [Fact]
        public void ResourceStrings_LookedUpForSelectedLanguageAndMissingKeyFallsBack()
        {
            // The test table is put in a Resources folder beside the test binary, and
            // InitializeWindLDRResources picks up the English table from there.
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources");
            string file = Path.Combine(folder, "WindLDRResources_EN.xml");
            Directory.CreateDirectory(folder);
            // The program's own table (shipped beside it) is put back after.
            byte[] shipped = File.Exists(file) ? File.ReadAllBytes(file) : null;
            File.WriteAllText(file, "<Resources><Row Key=\"IDS_Word\" Value=\"Word\" /><Row Key=\"RUNG_0\" Value=\"Rung\" /></Resources>");
            try
            {
                // Default is shared by the whole process, so the table loaded here is the one
                // every later lookup sees until the finally block reloads the shipped one.
                XMLResourceManager resources = XMLResourceManager.Default;
                resources.InitializeWindLDRResources();
                Assert.Equal("Rung", resources.GetMLString("RUNG_0"));
                Assert.Equal("Word", resources.GetResourceHashTable["IDS_Word"]);
                // A key missing from the table comes back as the key itself. When a second
                // argument is given, that default is returned instead.
                Assert.Equal("IDS_MISSING", resources.GetMLString("IDS_MISSING"));
                Assert.Equal("Float", resources.GetMLString("IDS_Float", "Float"));
            }
            finally
            {
                File.Delete(file);
                if (shipped != null)
                {
                    File.WriteAllBytes(file, shipped);
                }
                // Reloading once the shipped file is back leaves Default as it was before the
                // test.
                XMLResourceManager.Default.InitializeWindLDRResources();
            }
        }

        [Fact]
        public void ErrorLog_EntryWrittenToLogFileNamedInSettings()
        {
            string ini = Path.GetTempFileName();
            // A fresh name for each run keeps entries from earlier runs out of the file that is
            // read back.
            string logName = "WLRTest~" + Guid.NewGuid().ToString("N") + ".txt";
            File.WriteAllText(ini, "[ErrorLog]\r\nLogFileName=" + logName + "\r\n", Encoding.Unicode);
            var settings = new INIFile(ini);
            settings.ReadSections();
            // ReadValuesFromIniFile takes its settings from this global, so the global must be set
            // before that call.
            GlobalFunctions.WindLDRIni = settings;

            ErrorLogHandler.Instance.ReadValuesFromIniFile();
            ErrorLogHandler.Instance.AddErrorLog(new ErrorLog("Disk full", "at Save()", ErrorType.Exception));
            ErrorLogHandler.Instance.AddErrorLog(new ErrorLog("Model type received", "Info", ErrorType.Developer));

            // The log is written in the temporary folder under the name given in the settings.
            string log = File.ReadAllText(Path.Combine(Path.GetTempPath(), logName));
            Assert.Contains("Disk full", log);
            Assert.Contains("Exception Type", log);
            // The search starts at the second message, so it checks that the second entry's own
            // type label follows it rather than the first entry's label.
            Assert.Contains("Developer Type", log.Substring(log.IndexOf("Model type received")));
            File.Delete(Path.Combine(Path.GetTempPath(), logName));
            File.Delete(ini);
        }

        [Fact]
        public void AllocationNumbers_OctalDeviceNumbersAndFormat()
        {
            // 17 read as octal is 1×8+7 = 15. Going the other way, 15 written as octal digits is
            // 17.
            Assert.Equal(15u, GlobalFunctions.TalviniaOctalToInteger(17));
            Assert.Equal(17u, GlobalFunctions.IntegerToTalviniaOctal(15));
            // The letter is raised to upper case, the word part is padded to four digits and the
            // bit part to two, so d10.5 becomes D0010.05. GetAllocationNumberValue returns only
            // the word part, so D0100.05 gives 100.
            Assert.Equal("D0010.05", GlobalFunctions.ConvertStringIntoAllocationNumberFormat("d10.5"));
            Assert.Equal(100, GlobalFunctions.GetAllocationNumberValue("D0100.05"));
            // M0017 is accepted while M0018 is refused, and a string with no device letter is
            // refused too.
            Assert.True(GlobalFunctions.IsValidAllocationNumber("M0017"));
            Assert.False(GlobalFunctions.IsValidAllocationNumber("M0018"));
            Assert.False(GlobalFunctions.IsValidAllocationNumber("1234"));
        }

        [Fact]
        public void OperandDecrement_DataRegisterStepsBackOneAddress()
        {
            // Stepping an ordinary register back by one gives the address below it.
            Assert.Equal("D0009", GlobalFunctions.DecrementOperand("D0010", 1));
        }

        [Fact]
        public void ConfigurationFile_SifReaderReadsDevicesOfListedSections()
        {
            string path = Path.GetTempFileName();
            // Only sections named in ReadableDeviceProps are read. [GENERAL] is skipped even
            // though it holds a device line, and the ; line inside [Data Register] is ignored.
            File.WriteAllText(path, "[GENERAL]\nD9=Skipped,S,9,Word,RW,4,0,9,0,0,0,0,0,0,10,10\n"
                + "[Data Register]\n; comment\nD1=Data Register,D,1,Word,RW,4,0,7999,0,0,0,7999,0,0,10,8000\n");
            // INTERVAL lives on the shared ConfigManager, so each reader test sets it itself
            // before reading.
            Config.ConfigManager.Instance.TceDispSettting.INTERVAL = 50000;
            var reader = new SIFReader { ConfigFile = path };
            reader.ReadableDeviceProps.Add("Data Register");
            var devices = new Dictionary<string, IDeviceProperty>();

            reader.Read(devices);

            // A device's key is its letter followed by its name in brackets.
            Assert.Equal(new[] { "D (Data Register)" }, devices.Keys);
            Assert.Equal(7999u, devices["D (Data Register)"].Max1);
            Assert.Single(devices["D (Data Register)"].DeviceRanges);
            File.Delete(path);
        }

        [Fact]
        public void ConfigurationFile_SifReaderReadsASectionThatFollowsAnother()
        {
            string path = Path.GetTempFileName();
            // Two listed sections back to back check that reading the first one does not swallow
            // the header of the second.
            File.WriteAllText(path, "[Data Register]\nD1=Data Register,D,1,Word,RW,4,0,7999,0,0,0,0,0,0,10,1\n"
                + "[Timer]\nT1=Timer,T,2,Word,RW,4,0,255,0,0,0,0,0,0,10,1\n");
            Config.ConfigManager.Instance.TceDispSettting.INTERVAL = 50000;
            var reader = new SIFReader { ConfigFile = path };
            reader.ReadableDeviceProps.Add("Data Register");
            reader.ReadableDeviceProps.Add("Timer");
            var devices = new Dictionary<string, IDeviceProperty>();

            reader.Read(devices);

            // Keys come out in the order their sections appear in the file.
            Assert.Equal(new[] { "D (Data Register)", "T (Timer)" }, devices.Keys);
            File.Delete(path);
        }

        [Fact]
        public void ConfigurationFile_TagRangeReaderReadsOneDeviceWithEachRangeRow()
        {
            string path = Path.GetTempFileName();
            // Both rows carry the ID T, and the second row's EndRange is written as 1023.0.
            File.WriteAllText(path, "<Devices><T><ID>T</ID><StartRange>0</StartRange><EndRange>255</EndRange><isBitDevice>False</isBitDevice><ResourceID>IDS_TEST_TIMER</ResourceID></T>"
                + "<T><ID>T</ID><StartRange>1000</StartRange><EndRange>1023.0</EndRange><isBitDevice>False</isBitDevice><ResourceID>IDS_TEST_TIMER</ResourceID></T></Devices>");
            Config.ConfigManager.Instance.TceDispSettting.INTERVAL = 50000;
            var reader = new TagRangeReader { ConfigFile = path };
            var devices = new Dictionary<string, IDeviceProperty>();

            reader.Read(devices);

            // Rows with the same ID merge into one device. Max1 comes from the first row's
            // EndRange (255), each row adds one range, and 1023.0 is read as 1023.
            IDeviceProperty timer = Assert.Single(devices).Value;
            Assert.Equal(255u, timer.Max1);
            Assert.Equal(4u, timer.Digit);
            Assert.Equal(new uint[] { 0, 1000 }, new[] { timer.DeviceRanges[0].Min, timer.DeviceRanges[1].Min });
            Assert.Equal(1023u, timer.DeviceRanges[1].Max);
            File.Delete(path);
        }

        [Fact]
        public void StartLogoSettings_SavedValuesReadBackByKey()
        {
            string path = Path.GetTempFileName();
            // Caption contains an equals sign, so reading it back checks that the value is not cut
            // short at that sign.
            WindOINV3.ConfigurationManager.StartLogoIniFileUtility.SaveAllValueForLogoIni(path, new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("LogoFile", "C:\\logo.bmp"),
                new KeyValuePair<string, string>("Caption", "a=b"),
            });

            Assert.Equal("C:\\logo.bmp", WindOINV3.ConfigurationManager.StartLogoIniFileUtility.ReadStringValueFromStartLogoIni(path, "LogoFile"));
            Assert.Equal("a=b", WindOINV3.ConfigurationManager.StartLogoIniFileUtility.ReadStringValueFromStartLogoIni(path, "Caption"));
            // A key that is not in the file reads as an empty string.
            Assert.Equal(string.Empty, WindOINV3.ConfigurationManager.StartLogoIniFileUtility.ReadStringValueFromStartLogoIni(path, "Missing"));
            File.Delete(path);
        }
    }
}
