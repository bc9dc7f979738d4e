using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using GartaVan.AutoMapperHelpCommon;
using GartaVan.BACNet;
using GartaVan.BACNet.DataClasses;
using GartaVan.EIP;
using GartaVan.EIP.DataClasses;
using GartaVan.EIP.Dialog;
using GartaVan.MQTT;
using GartaVan.MQTT.DataClasses;
using GartaVan.MQTT.Serialization;
using GartaVan.Print;
using GartaVan.Print.DataClasses;
using WLRNV4CommonLibraries.EDS;
using Xunit;

namespace WindLDR.Tests
{
    /// <summary>
    /// BACnet, MQTT and EtherNet/IP settings (061), with the delegates the program hands the
    /// managers; the tests stand in for the host only where the program sets none.
    /// </summary>
    public class GartaVanTests
    {
        /// <summary>
        /// Runs once, before this class is first used. An exception thrown here reaches the tests
        /// wrapped in a TypeInitializationException, and every test in the class then fails.
        /// </summary>
        static GartaVanTests()
        {
            // The program's own delegates (CommonDelegateBACnet/MQTT/EtherNetIP.Initialize*) and the
            // test tag manager, as BACnetSettingsFileTests sets them up; the rest stand in for the host.
            RuntimeHelpers.RunClassConstructor(typeof(BACnetSettingsFileTests).TypeHandle);
            var mqtt = MQTTManager.Instance;
            // The "@" prefix makes any tag conversion visible in the results: D200 becomes
            // "@D200", which the print tests check. The allocation number is passed through
            // unchanged.
            mqtt.FuncConvertToTAGNameFromAllocationNo = d => "@" + d;
            mqtt.FuncConvertAllocationNumber = d => d;

            var bacnet = BACNetManager.Instance;
            bacnet.ConvertTagName = (tags, d) => "@" + d;

            var eip = EtherNetIPManager.Instance;
            eip.FuncGetTagNameForDevice = d => "@" + d;
            eip.FuncGetDeviceDataString = d => (d ?? string.Empty).TrimStart('@');
            eip.FuncCheckENIPDeviceAddress = d => !string.IsNullOrEmpty(d);
            // For example, ("D400", 2) gives "D400+2".
            eip.FuncIncrementOperandText = (d, n) => d + "+" + n;
            eip.FuncCurrentSeries = () => "Series";
            // "12" gives 12. Text that is not a number, such as "x", gives the fallback value.
            eip.FuncGlobalParseValue = (text, fallback) => long.TryParse(text, out long value) ? value : fallback;
            eip.ActMultiLanguageUpdateStrings = form => { };
            eip.ActFormInitDiferent = (control, controls) => { };
            eip.ActAddErrorLog = (message, trace) => { };
            // Lambdas with ref or out parameters have to spell out every parameter type.
            eip.ActCheckControlDeviceUsedCount = (List<EtherNetIPDevice> devices, ref string max, ref string min) => { };
            eip.FuncGetAllocetedDeviceSize = (List<EtherNetIPConnectionPoint> points, List<EtherNetIPScan> scans, out List<EtherNetIPDevice> devices) => { devices = new List<EtherNetIPDevice>(); return 0; };
            eip.FuncGetEtherNetIPScanConnAllocetedDeviceSize = (EtherNetIPConnection connection, bool input, out List<EtherNetIPDevice> devices) =>
            {
                // The input flag chooses between the IN and OUT device lists, and devices of size
                // 0 are dropped. Devices of sizes 4, 0 and 2 give a list of two and a total of 6.
                devices = (input ? connection.DeviceListIN : connection.DeviceListOUT).Where(d => d.Size > 0).ToList();
                return (uint)devices.Sum(d => d.Size);
            };

            var print = PrintCommonManager.Instance;
            print.FuncGetMLString = id => id;
            print.FuncGetMLStringWithDefault = (id, text) => text;
            // For example, (true, "ID") gives "[x] ID" and (false, "ID") gives "[ ] ID".
            print.FuncGetOutputCheckboxString = (on, id) => (on ? "[x] " : "[ ] ") + id;
            print.FuncGetOutputRadioString = (on, id) => (on ? "(o) " : "( ) ") + id;
            print.FuncPayloadDataType = type => type.ToString();

            AutoMapperManager.ActionGetConfiguration = configuration => { };
            // The print profile leaves no member unmapped: a failed validation fails the tests.
            AutoMapperManager.ActionExceptionOutput = e => throw e;
            // The mappings are built only after ActionExceptionOutput is set, so a failed
            // validation throws here and does not pass unnoticed.
            AutoMapperManager.InitialMapping();
        }

        /// <summary>
        /// Builds a table with one publish item and one subscribe item, with devices written in
        /// plain form such as "M100" and "D200". Both the serializer tests and the print test use
        /// it.
        /// </summary>
        private static MQTTTable NewMQTTTable()
        {
            var table = new MQTTTable();
            table.BasicSettings.BrokerType = MQTTBasicSettings.BrokerTypes.GenericMQTTBroker;
            table.BasicSettings.Format = MQTTBasicSettings.EndpointFormat.Hostname;
            table.BasicSettings.Hostname = "broker.example";
            table.BasicSettings.PortNumber = 8883;
            table.BasicSettings.ClientIDType = MQTTBasicSettings.ClientIDTypes.Text;
            table.BasicSettings.ClientID = "panel-1";
            table.BasicSettings.ConnectionControl = "M100";
            table.BasicSettings.ConnectionStatus = "D200";

            var publish = new MQTTPublishItem();
            publish.TopicData.Text = "plant/line1";
            publish.QoS = 1;
            publish.Interval = 10;
            publish.OperationMode = MQTTPublishItem.PublishOperationMode.Fixed;
            publish.PublishControl = "M101";
            publish.PublishStatus = "D201";
            table.PublishList.PublishItems.Add(publish);

            var subscribe = new MQTTSubscribeItem();
            subscribe.TopicData.Text = "plant/cmd";
            subscribe.QoS = 2;
            subscribe.SubscribeControl = "M102";
            subscribe.SubscribeStatus = "D202";
            table.SubscribeList.SubscribeItems.Add(subscribe);
            return table;
        }

        [Fact]
        public void MQTTSettings_SavedAndReadBack()
        {
            var serializer = new MQTTSettingsSerializer();
            var stream = new MemoryStream();
            serializer.WriteMQTTSettingsTable(NewMQTTTable(), stream);
            // The stream must be rewound to its start, because reading from its end would find no
            // data.
            stream.Position = 0;

            var read = (MQTTTable)serializer.ReadMQTTSettingsTable(stream);

            Assert.NotNull(read);
            Assert.Equal("broker.example", read.BasicSettings.Hostname);
            Assert.Equal(8883, read.BasicSettings.PortNumber);
            Assert.Equal("panel-1", read.BasicSettings.ClientID);
            // Devices come back in the tag manager's CDC form.
            Assert.Equal("D 0200", read.BasicSettings.ConnectionStatus);
            var publish = read.PublishList.PublishItems.Single();
            Assert.Equal("plant/line1", publish.TopicData.Text);
            Assert.Equal(1, publish.QoS);
            Assert.Equal(10, publish.Interval);
            Assert.Equal("M 0101", publish.PublishControl);
            var subscribe = read.SubscribeList.SubscribeItems.Single();
            Assert.Equal("plant/cmd", subscribe.TopicData.Text);
            Assert.Equal(2, subscribe.QoS);
            // The position equals the length only if the reader used every byte that was written.
            Assert.Equal(stream.Length, stream.Position);
        }

        [Fact]
        public void MQTTSettings_TruncatedFileIsRefused()
        {
            var serializer = new MQTTSettingsSerializer();
            var stream = new MemoryStream();
            serializer.WriteMQTTSettingsTable(NewMQTTTable(), stream);

            // Half of the written bytes is cut off. The assertion requires the reader to return
            // null for this data, not an exception.
            var truncated = new MemoryStream(stream.ToArray().Take((int)stream.Length / 2).ToArray());

            Assert.Null(serializer.ReadMQTTSettingsTable(truncated));
        }

        [Fact]
        public void SparkPlugBMetrics_SavedAndReadBack()
        {
            var metrics = new MQTTMetricsData { MiniMonitorCycle = 250, UseCurrMonitorCycle = true, CurrMonitorCycle = "D500", TransDelayCycle = 1000 };
            // New metrics hold a single root item. The items form a tree through Identifier,
            // Parent, FirstChild and NextSibling: root 1 has first child 2, whose next sibling is
            // 3, and both have parent 1.
            var root = (MQTTMetricItem)metrics.PayloadItems.Single();
            root.FirstChild = 2;
            var speeds = new MQTTMetricItem { Identifier = 2, NextSibling = 3, Parent = 1, Name = "Speeds", Format = MQTTPayloadItem.PayloadFormat.Value,
                DataType = MQTTPayloadItem.PayloadDataType.IntegerArray, DataFormat = MQTTPayloadItem.PayloadDataFormat.Fixed, ByteSizeOfString = 3 };
            speeds.ItemValue.FixedDeviceData = "1, -2, 3";
            var run = new MQTTMetricItem { Identifier = 3, Parent = 1, Name = "Run", Format = MQTTPayloadItem.PayloadFormat.Value,
                DataType = MQTTPayloadItem.PayloadDataType.Boolean, DataFormat = MQTTPayloadItem.PayloadDataFormat.Device,
                SendRecive = MQTTMetricItem.SendReciveType.SendAndRecive, IsTransient = true };
            run.ItemValue.FixedDeviceData = "M10";
            metrics.PayloadItems.Add(speeds);
            metrics.PayloadItems.Add(run);

            // GenerateBinaryCodes fills MQTTPayloadDataBinaryData, and a fresh MQTTMetricsData
            // reads those bytes back through a BinaryReader.
            metrics.GenerateBinaryCodes();
            var read = new MQTTMetricsData();
            read.ReadFromBinaryCodes(new BinaryReader(new MemoryStream(metrics.MQTTPayloadDataBinaryData.ToArray())));

            Assert.Equal(250, read.MiniMonitorCycle);
            Assert.Equal("D 0500", read.CurrMonitorCycle);
            Assert.Equal(1000, read.TransDelayCycle);
            var items = read.PayloadItems.Cast<MQTTMetricItem>().ToList();
            // "(root)" is the name of the root item that new metrics start with.
            Assert.Equal(new[] { "(root)", "Speeds", "Run" }, items.Select(i => i.Name));
            Assert.Equal("1, -2, 3", items[1].ItemValue.FixedDeviceData);
            Assert.Equal(MQTTPayloadItem.PayloadDataType.IntegerArray, items[1].DataType);
            Assert.Equal("M 0010", items[2].ItemValue.FixedDeviceData);
            Assert.Equal(MQTTMetricItem.SendReciveType.SendAndRecive, items[2].SendRecive);
            Assert.True(items[2].IsTransient);

            // A copy has its own values.
            var copy = (MQTTMetricsData)read.Clone();
            ((MQTTMetricItem)copy.PayloadItems[1]).ItemValue.FixedDeviceData = "9";
            // Editing the copy's item must leave the original's fixed data as it was.
            Assert.Equal("1, -2, 3", items[1].ItemValue.FixedDeviceData);
        }

        [Fact]
        public void MQTTPrintData_MadeFromSettings()
        {
            PrintMQTTTable print;
            PrintCommonManager.Instance.GetPrintMQTTTable(out print, NewMQTTTable(), true, 36);

            Assert.Equal("broker.example", print.HostName);
            Assert.Equal("panel-1", print.ClientID);
            Assert.Equal("@D200", print.ConnectionStatus);
            var publish = print.LstPrintMQTTPublishData.Single();
            Assert.Equal("@M101", publish.PublishControl);
        }

        [Fact]
        public void BACnetPrintData_MadeFromSettings()
        {
            var table = new BACnetIPDataTable();
            var baseData = table.GetBacnetIPBaseData();
            // The device ID is taken from data register D300, which the print data must show as
            // "@D300".
            baseData.DeviceIDType = (uint)BACnetIPDeviceIDType.DataRegister;
            baseData.DeviceIDDataRegister = "D300";

            PrintBACnetIPDataTable print;
            PrintCommonManager.Instance.GetPrintBACnetIPDataTable(out print, table, true);

            Assert.True(print.EnableBacnet);
            Assert.Equal("@D300", print.IPBaseDataOfBACnet.DeviceIDDataRegister);
            Assert.Equal("BACNET_DEVICE_ID_0", print.DeviceIDLabel);
        }

        /// <summary>
        /// A minimal EDS text with one RPI parameter and one Exclusive Owner connection. Its
        /// product name, vendor code and product code are the values the adapter test checks on the
        /// added target.
        /// </summary>
        private const string AdapterEds = @"[File]
        DescText = ""Test adapter"";
        CreateDate = 01-01-2020;
        CreateTime = 12:00:00;
        Revision = 1.1;
[Device]
        VendCode = 301;
        VendName = ""Vendor"";
        ProdType = 12;
        ProdTypeStr = ""Communications Adapter"";
        ProdCode = 5;
        MajRev = 2;
        MinRev = 3;
        ProdName = ""Adapter"";
[Params]
        Param1 = 0,,,0x0000,0xC8,4,""RPI"",""us"","""",
                10000,3200000,10000,,,,,,,,,;   $ UDINT
[Connection Manager]
        Connection1 = 0x04010002, 0x44640405, Param1, 4, , Param1, 8, , , 0, , ,
                ""Exclusive Owner"", """", ""20 04 24 01 2C 64 2C 65"";
";

        [Fact]
        public void EtherNetIPAdapter_AddedFromEDSFile()
        {
            // The EDS library and the project's folder of this run.
            string run = "eip-" + Guid.NewGuid().ToString("N");
            // ImportEDSOneFile fills this through its ref parameter, and the cleanup in finally
            // uses it.
            string fileName = string.Empty;
            // The trailing separator is needed because paths are built from this folder by
            // appending file names to it.
            string project = Path.Combine(Path.GetTempPath(), run) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(project);
            // The GUID keeps the library folder of each run separate, so runs cannot see each
            // other's EDS files.
            EDSManager.Instance.FolderPath = Path.DirectorySeparatorChar + run + Path.DirectorySeparatorChar;
            EDSManager.Instance.FuncProjectTemporaryFolderPath = () => project;
            EDSManager.Instance.ActAddErrorLog = (message, trace) => { };
            try
            {
                string source = Path.Combine(project, "adapter.eds");
                File.WriteAllText(source, AdapterEds);
                // The import must succeed before the dialog can list the file.
                Assert.Equal(EnumEDSExitCode.NOERROR, EDSController.ImportEDSOneFile(source, EnumEDSImportType.WindLDRRegistered, ref fileName, true));

                using (var dialog = new EtherNetIPSettingDialog())
                {
                    dialog.EtherNetIPDataBase = new EtherNetIPDataBase();
                    dialog.EtherNetIPConnectionPointList = new List<EtherNetIPConnectionPoint>();
                    dialog.EtherNetIPScanList = new List<EtherNetIPScan>();
                    dialog.Show();
                    // DoEvents handles the messages queued by Show before the tree is read.
                    Application.DoEvents();

                    // The EDS tree lists the library by vendor; the file's menu adds it as a target.
                    var tree = (DevComponents.AdvTree.AdvTree)Field(dialog, "advTreeEDS");
                    // The first node three levels down, which with the single file imported in
                    // this run is the adapter.
                    tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
                    // The handler is called directly, with a null sender.
                    dialog.GetType().GetMethod("buttonItemEDSAddTarget_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });

                    var target = dialog.EtherNetIPScanList.Single();
                    Assert.Equal("Adapter", target.NodeName);
                    Assert.Equal(fileName, target.EDSFileName);
                    Assert.Equal(301, target.EleckeyVendorID);
                    Assert.Equal(5, target.EleckeyProductCode);
                    Assert.Equal(EtherNetIP_CompatibilityCheck.CHECK_COMPATI, target.CompatibleCheck);
                    var connection = target.ConList.Single();
                    Assert.Equal(EtherNetIP_NameType.ExclusiveOwnerID, connection.Name);
                    Assert.Equal(0, connection.Trigger);  // cyclic, the first item of the trigger list
                    Assert.Equal(10, connection.RpiIN);  // the EDS gives 10000 us
                    // The target's EDS file goes into the project, where its settings look it up.
                    Assert.True(File.Exists(EDSController.GetEDSFileFullPath(fileName, EnumEDSImportType.ProjectRegistered)));
                    // Adding the target must also register its EDS data under the project
                    // registration.
                    Assert.NotNull(EDSDataManager.Instance.GetEDSData(fileName, EnumEDSImportType.ProjectRegistered));
                    dialog.Close();
                }
            }
            finally
            {
                // The cleanup removes the EDS data of both registrations, then the project folder,
                // and then the library folder if it was created.
                EDSDataManager.Instance.DeleteEDSData(Tuple.Create(fileName, EnumEDSImportType.WindLDRRegistered));
                EDSDataManager.Instance.DeleteEDSData(Tuple.Create(fileName, EnumEDSImportType.ProjectRegistered));
                Directory.Delete(project, true);
                string library = Path.GetDirectoryName(EDSController.GetEDSWindLDRegisteredFolderName());
                if (Directory.Exists(library)) Directory.Delete(library, true);
            }
        }

        private static object Field(object owner, string name)
        {
            // GetField returns null for an unknown name, so a wrong name fails here with a
            // NullReferenceException.
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void EtherNetIPPrintData_MadeFromSettings()
        {
            // Major revision 2 and minor revision 5 must print as "2.5".
            var scan = new EtherNetIPScan { NodeName = "drive", IpAddress = "192.0.2.10", EleckeyMajorRevision = 2, EleckeyMinorRevision = 5 };
            scan.ConList.Add(new EtherNetIPConnection { ControlRegister = "D400" });
            var table = new EtherNetIPDataTable();
            table.SetEtherNetIPScanList(new System.Collections.Generic.List<EtherNetIPScan> { scan });

            PrintEtherNetIPSettingData print;
            PrintCommonManager.Instance.GetPrintEtherNetIPSettingData(out print, table, true);

            var target = print.etherNetIPScanList.Single();
            Assert.Equal("drive", target.NodeName);
            Assert.Equal("2.5", target.Revision);
            Assert.Equal("@D400", target.ConList.Single().ControlRegister);
        }
    }
}
