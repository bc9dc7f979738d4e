/*
 * Tests importing EtherNetIP EDS files into a project's temporary folder. EdsText is a format
 * string whose {0} is the vendor code and {1} the major revision, so each test can make files with
 * its own values. ProjectFolder points EDSManager.Instance at a fresh folder and replaces its
 * error log action with one that does nothing. This has to happen before any import, because both
 * are read from that shared instance.
 */
using System;
using System.IO;
using WLRNV4CommonLibraries.EDS;
using Xunit;

namespace WindLDR.Tests
{
    public class CompilerScriptSimulationTests
    {
        private const string EdsText = @"$ EtherNetIP adapter
[File]
        DescText = ""Test adapter"";
        CreateDate = 01-01-2020;
        CreateTime = 12:00:00;
        Revision = 1.1;
[Device]
        VendCode = {0};
        VendName = ""Vendor"";
        ProdType = 12;
        ProdTypeStr = ""Communications Adapter"";
        ProdCode = 5;
        MajRev = {1};
        MinRev = 3;
        ProdName = ""Adapter"";
[Params]
        Param1 = 0,,,0x0000,0xC8,4,""RPI"",""us"","""",
                10000,3200000,10000,,,,,,,,,;   $ UDINT
[Connection Manager]
        Connection1 = 0x04010002, 0x44640405, Param1, 4, , Param1, 8, , , 0, , ,
                ""Exclusive Owner"", """", ""20 04 24 01 2C 64 2C 65"";
";

        private static string ProjectFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "eds-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            EDSManager.Instance.FuncProjectTemporaryFolderPath = () => folder;
            EDSManager.Instance.ActAddErrorLog = (message, trace) => { };
            return folder;
        }

        [Fact]
        public void EdsFile_ImportedIntoProjectUnderDeviceName()
        {
            string folder = ProjectFolder();
            string source = Path.Combine(folder, "adapter.eds");
            File.WriteAllText(source, string.Format(EdsText, 101, 2));

            string newFileName = string.Empty;
            // ImportEDSOneFile reports its outcome through the return code and hands back the
            // stored file name through the ref argument.
            EnumEDSExitCode result = EDSController.ImportEDSOneFile(source, EnumEDSImportType.ProjectRegistered, ref newFileName, true);

            Assert.Equal(EnumEDSExitCode.NOERROR, result);
            // The stored name joins vendor code, product type, product code, major revision, minor
            // revision and file revision with underscores. With 101, 12, 5, 2, 3 and 1.1 this
            // gives 101_12_5_2_3_1_1.eds.
            Assert.Equal("101_12_5_2_3_1_1.eds", newFileName);
            Assert.True(File.Exists(EDSController.GetEDSFileFullPath(newFileName, EnumEDSImportType.ProjectRegistered)));
            // The parsed data is fetched back by that name to check that the device, parameter and
            // connection sections were read.
            EDSDATA data = EDSDataManager.Instance.GetEDSData(newFileName, EnumEDSImportType.ProjectRegistered);
            Assert.Equal("Adapter", data.ProdName);
            Assert.Equal(EnumEDSDataType.UDINT, data.ParamsList[0].data_type);
            Assert.Equal(EnumTrigger.TRIGGER_CYCLIC, data.ConnectionManagerList[0].TriggerofSend);
        }

        [Fact]
        public void EdsFile_MalformedOrOutOfRangeIsRefused()
        {
            string folder = ProjectFolder();
            string unterminated = Path.Combine(folder, "broken.eds");
            // This VendCode line has no closing semicolon, and the test expects READERROR for it.
            // The second file is otherwise well formed but has a major revision of 200, and the
            // test expects ILLEGALFORMAT.
            File.WriteAllText(unterminated, "[Device]\r\n        VendCode = 102\r\n");
            string badRevision = Path.Combine(folder, "badrev.eds");
            File.WriteAllText(badRevision, string.Format(EdsText, 103, 200));

            string newFileName = string.Empty;
            Assert.Equal(EnumEDSExitCode.READERROR, EDSController.ImportEDSOneFile(unterminated, EnumEDSImportType.ProjectRegistered, ref newFileName, true));
            Assert.Equal(EnumEDSExitCode.ILLEGALFORMAT, EDSController.ImportEDSOneFile(badRevision, EnumEDSImportType.ProjectRegistered, ref newFileName, true));
            // Neither refused file leaves an import folder behind in the project.
            Assert.False(Directory.Exists(Path.Combine(folder, EDSConstants.EDSImportFolder)));
        }
    }
}
