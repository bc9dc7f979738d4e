using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.AdvTree;
using GartaVan.BACNet.Dialog;
using GartaVan.BACNet.DataClasses;
using GartaVan.Constants;
using GartaVan.EIP.DataClasses;
using GartaVan.EIP.Dialog;
using GartaVan.MQTT;
using GartaVan.MQTT.DataClasses;
using GartaVan.MQTT.Interface;
using GartaVan.MQTT.Serialization;
using WindOINV3;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserControls.ProjectSetting;
using static WindLDR.Tests.PanelEditorWindowTests;
using WINDLDR;
using Xunit;

namespace WindLDR.Tests
{
    // The industrial network settings dialogs, opened where the program opens them: in the panel editor's window
    // (AOU), Configuration > Project Setting, its Industrial Ethernet tab, on a panel type that takes BACnet, MQTT
    // and EtherNet/IP and starts BACnet itself (HG1J-4F). MQTT's doesn't open under Mono (README).
    [Collection(MainWindow.Collection)]
    public class NetworkSettingsWindowTests
    {
        // The new project the panel editor's load makes: panel type HG1J-4F, its first base screen.
        public static void Loading()
        {
            MainWindow.WhenShown<OITypeDialog>(dialog =>
            {
                dialog.lstOIType.SelectedValue = "HG1J-4F";
                PanelEditorWindowTests.Press(dialog, dialog.MainWizard.NextButtonText);
                var later = new Timer { Interval = 1000 };
                later.Tick += (sender, e) => { later.Stop(); PanelEditorWindowTests.Press(dialog, dialog.MainWizard.FinishButtonText); };
                later.Start();
            });
            MainWindow.WhenShown<ScreenPropertyDialog>(dialog => dialog.btnOk.PerformClick());
        }

        // Job: the tab's Setting buttons open their dialogs showing the project's settings: BACnet/IP (BACnet
        // checked) its standard port, EtherNet/IP (checked) the device addresses left to allocate (none allocated yet).
        [Fact]
        public void NetworkSettings_OpenFromTheProjectSettings()
        {
            MainWindow.Run(NetworkSettings, panelEditor: true);
        }

        public static void NetworkSettings(MainForm main)
        {
            decimal bacnetPort = 0;
            string eipRemaining = null;
            MainWindow.Once<ProjectSettingDialog>(settings =>
            {
                var tab = (OpenNetworkTab)Find(settings, c => c is OpenNetworkTab);
                settings.tabScreenProperties.SelectedTab = ((DevComponents.DotNetBar.TabControlPanel)tab.Parent).TabItem;
                tab.chkBACnet.Checked = true;
                MainWindow.Once<BACnetIPSettingDialog>(dialog =>
                {
                    bacnetPort = ((NumericUpDown)Find(dialog, c => c.Name == "intInputPortNum")).Value;
                    dialog.Close();
                });
                tab.btnBACSetting.PerformClick();
                tab.chkEIP.Checked = true;
                MainWindow.Once<EtherNetIPSettingDialog>(dialog =>
                {
                    eipRemaining = Find(dialog, c => c.Name == "labelRemainSize").Text;
                    dialog.Close();
                });
                tab.btnEIPSetting.PerformClick();
                settings.Close();
            });
            object button = main.nvSystemSetup.ButtonProjectSetting;
            ((ToolStripItem)button.GetType().GetField("View", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(button)).PerformClick();
            Assert.Equal(47808, bacnetPort);
            Assert.Equal("Total size of allocable device address: 2888 [word]", eipRemaining);
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }

        // Configuration > Project Setting, shown on its Industrial Ethernet tab.
        static OpenNetworkTab OpenProjectSetting(MainForm main, Action<ProjectSettingDialog, OpenNetworkTab> act)
        {
            OpenNetworkTab shown = null;
            MainWindow.Once<ProjectSettingDialog>(settings =>
            {
                shown = (OpenNetworkTab)Find(settings, c => c is OpenNetworkTab);
                settings.tabScreenProperties.SelectedTab = ((DevComponents.DotNetBar.TabControlPanel)shown.Parent).TabItem;
                act(settings, shown);
            });
            PanelConfigurationDialogsTests.Press(main.nvSystemSetup.ButtonProjectSetting);
            return shown;
        }

        // Project Setting's OK, with its first protocol set to external device communication, which BACnet/IP and
        // EtherNet/IP take (else OK says none is allocated).
        static void ProtocolAndOk(ProjectSettingDialog settings)
        {
            settings.tabScreenProperties.SelectedTab = settings.tabCommInterface;
            settings.lstInterfaceCofigList.Items.Cast<ListViewItem>().First(item => item.Text == "WNV_PROTOCOL1_50").Selected = true;
            settings.cmbProtocol.SelectedItem = settings.cmbProtocol.Items.Cast<object>().First(item => item.ToString() == "WNV_EXTERNAL_DEVICE_COMMUNICATION_1_50");
            settings.btnOk.PerformClick();
        }

        static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);

        // Text typed into a cell of a grid, then the edit ended (Enter).
        static void TypeIntoCell(DataGridView grid, int row, int column, string text)
        {
            grid.CurrentCell = grid[column, row];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        // Text typed into a box, then the focus moved on.
        static void TypeAndLeave(Control box, string text)
        {
            box.Text = text;
            typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
        }

        // The error log, but for the note the EtherNet/IP dialog's first opening on a machine writes as it makes its
        // EDS information file.
        static string ErrorLogButEDSNote() => string.Join("\n", PanelConfigurationDialogsTests.ErrorLog().Split('\n')
            .Where(line => line.Trim().Length > 0 && !line.StartsWith("*") && !line.Contains("Log File for") && line.Trim() != "0.0.0.0"
                && line.Trim() != "Exception Type" && !System.Text.RegularExpressions.Regex.IsMatch(line.Trim(), @"^[0-9/]+ [0-9:]+$")
                && !line.Contains("The Info file(EDSFileManagerInfo.xml) does not exist.")));

        // Job: BACnet/IP as a user fills it in (HG1J-4F): enabled, an analog input object whose present value is a
        // device; ZZ9 is refused by the dialog's own check, LDR100 taken; OK; Save and File Open: the object keeps
        // its device. The error log stays empty.
        [Fact]
        public void BACnet_DeviceOfAnObject_ThroughSaveAndOpen()
        {
            MainWindow.Run(BACnetDevice, panelEditor: true);
        }

        public static void BACnetDevice(MainForm main)
        {
            string refusal = null;
            DialogResult afterZZ9 = DialogResult.None, afterLDR100 = DialogResult.None, settingsResult = DialogResult.None;
            OpenProjectSetting(main, (settings, tab) =>
            {
                tab.chkBACnet.Checked = true;
                MainWindow.Once<BACnetIPSettingDialog>(dialog =>
                {
                    MainWindow.Once<BACnetIPAddObject>(add => add.AcceptButton.PerformClick());
                    ((Button)Find(dialog, c => c is Button && c.Text == "New")).PerformClick();
                    var tree = (AdvTree)Find(dialog, c => c is AdvTree);
                    tree.SelectedNode = tree.Nodes.Cast<Node>().SelectMany(n => n.Nodes.Cast<Node>()).SelectMany(n => n.Nodes.Cast<Node>()).First(n => n.Text == "Analog Input 0");
                    var sheet = (PropertyGrid)Find(Find(dialog, c => c is BACnetIPAnalogInputControl), c => c is PropertyGrid);
                    TypeIntoRow(sheet, "Present_Value_usedevice", "True");
                    TypeIntoRow(sheet, "Present_Value_Device", "ZZ9");
                    MainWindow.ReadMessageBox(text => refusal = text);
                    dialog.AcceptButton.PerformClick();
                    afterZZ9 = dialog.DialogResult;
                    TypeIntoRow(sheet, "Present_Value_Device", "LDR100");
                    dialog.AcceptButton.PerformClick();
                    afterLDR100 = dialog.DialogResult;
                });
                tab.btnBACSetting.PerformClick();
                ProtocolAndOk(settings);
                settingsResult = settings.DialogResult;
            });
            Assert.Equal("There is invalid setting. Please check settings.", refusal);
            Assert.Equal(DialogResult.None, afterZZ9);
            Assert.Equal(DialogResult.OK, afterLDR100);
            Assert.Equal(DialogResult.OK, settingsResult);
            PanelConfigurationDialogsTests.SaveAndOpen(main, "BACnet");
            Assert.True(WNVManager.Default.projectCDC.ProjectSettingCDC.IsUseBACnet);
            BACnetIPAnalogInputData analogInput = WNVManager.Default.projectCDC.ProjectSettingCDC.BACNetDataTable.BACnetIPAnalogInputDataList.Single();
            Assert.Equal("LDR 0100", analogInput.Present_Value_Device);
            Assert.True(analogInput.Present_Value_usedevice);
            Assert.Equal("", PanelConfigurationDialogsTests.ErrorLog());
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }

        // A row of the object's property sheet clicked by its label, then text typed into it.
        static void TypeIntoRow(PropertyGrid sheet, string label, string text)
        {
            GridItem root = sheet.SelectedGridItem;
            while (root.Parent != null)
            {
                root = root.Parent;
            }
            sheet.SelectedGridItem = root.GridItems.Cast<GridItem>().First(item => item.Label == label);
            LadderEditorWindowTests.TypeInto((TextBox)Find(sheet, c => c is TextBox && c.Visible), text);
        }

        // Job: EtherNet/IP as a user fills it in (HG1J-4F): a connection point whose device is typed (ZZ9 refused by
        // the dialog's check at OK, then LDR200); a scan list target with a connection, its control register LDR500,
        // its IN device LDR300 and OUT device LDR400 (a word each); OK; Save and File Open: the same devices. The error
        // log holds nothing but the dialog's note of its EDS information file.
        [Fact]
        public void EtherNetIP_DevicesOfAConnectionPointAndAScanList_ThroughSaveAndOpen()
        {
            MainWindow.Run(EtherNetIPDevices, panelEditor: true);
        }

        public static void EtherNetIPDevices(MainForm main)
        {
            string refusal = null, pointDevice = null;
            DialogResult afterZZ9 = DialogResult.None, afterDevices = DialogResult.None, settingsResult = DialogResult.None;
            OpenProjectSetting(main, (settings, tab) =>
            {
                tab.chkEIP.Checked = true;
                MainWindow.Once<EtherNetIPSettingDialog>(dialog =>
                {
                    var tree = Field<AdvTree>(dialog, "advTreeEthernetObj");
                    var add = (Button)Find(dialog, c => c is Button && c.Text == "New");
                    var ok = (Button)Find(dialog, c => c is Button && c.Text == "OK");
                    tree.SelectedNode = Field<Node>(dialog, "ConPointList_Node");
                    add.PerformClick();
                    var points = (DataGridView)Find(Find(dialog, c => c is UctrlENIPConnectionPoint), c => c is DataGridView);
                    TypeIntoCell(points, 0, 1, "ZZ9");
                    ok.PerformClick();
                    afterZZ9 = dialog.DialogResult;
                    refusal = string.Join(" | ", ((ListView)Find(dialog, c => c.Name == "listViewCheckResult")).Items.Cast<ListViewItem>().Select(item => item.Text));
                    TypeIntoCell(points, 0, 1, "LDR200");
                    pointDevice = (string)points[1, 0].Value;
                    Node scanList = Field<Node>(dialog, "ScanList_Node");
                    tree.SelectedNode = scanList;
                    add.PerformClick();
                    tree.SelectedNode = scanList.Nodes[0];
                    var target = Find(dialog, c => c is UctrlENIPTargetSetting);
                    Field<TextBox>(target, "textBoxNodeName").Text = "Adapter1";
                    TypeAndLeave(Field<Control>(target, "ipAddrInputNode"), "10.0.0.2");
                    add.PerformClick();
                    tree.SelectedNode = scanList.Nodes[0].Nodes[0];
                    var connection = Find(dialog, c => c is UctrlENIPConSetting);
                    TypeAndLeave(Field<TextBox>(connection, "textBoxDeviceStatus"), "LDR500");
                    Field<NumericUpDown>(connection, "numDataSizeIN").Value = 2;
                    Field<NumericUpDown>(connection, "numDataSizeOUT").Value = 2;
                    TypeIntoCell(Field<DataGridView>(connection, "dgvDevListIN"), 0, 1, "LDR300");
                    TypeIntoCell(Field<DataGridView>(connection, "dgvDevListOUT"), 0, 1, "LDR400");
                    ok.PerformClick();
                    afterDevices = dialog.DialogResult;
                });
                tab.btnEIPSetting.PerformClick();
                ProtocolAndOk(settings);
                settingsResult = settings.DialogResult;
            });
            Assert.Equal(DialogResult.None, afterZZ9);
            Assert.Equal("{Error} 1. IN_100: Invalid device address is configured.", refusal);
            Assert.Equal("LDR 0200", pointDevice);
            Assert.Equal(DialogResult.OK, afterDevices);
            Assert.Equal(DialogResult.OK, settingsResult);
            PanelConfigurationDialogsTests.SaveAndOpen(main, "EtherNetIP");
            EtherNetIPDataTable table = WNVManager.Default.projectCDC.ProjectSettingCDC.EIPDataTable;
            EtherNetIPDevice device = table.GetEtherNetIPConnectionPointListData().Single().DeviceList.Single();
            Assert.Equal("LDR 0200", device.Device);
            Assert.Equal(1, device.Size);
            EtherNetIPScan scan = table.GetEtherNetIPScanListData().Single();
            Assert.Equal("Adapter1", scan.NodeName);
            Assert.Equal("10.0.0.2", scan.IpAddress);
            EtherNetIPConnection scanConnection = scan.ConList.Single();
            Assert.Equal("LDR 0500", scanConnection.ControlRegister);
            Assert.Equal("LDR 0300", scanConnection.DeviceListIN.Single().Device);
            Assert.Equal("LDR 0400", scanConnection.DeviceListOUT.Single().Device);
            Assert.Equal("", ErrorLogButEDSNote());
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }

        // Job: EtherNet/IP's Import takes the settings of another project, picked in the file dialog: a connection
        // point's device LDR200 saved in a project, typed over with LDR300, is LDR200 again once that project is
        // imported. The error log holds nothing but the dialog's note of its EDS information file.
        [Fact]
        public void EtherNetIP_ImportOfAProjectsSettings()
        {
            MainWindow.Run(EtherNetIPImport, panelEditor: true);
        }

        public static void EtherNetIPImport(MainForm main)
        {
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "EtherNetIPSource.pn4");
            string typed = null, imported = null;
            Func<EtherNetIPSettingDialog, DataGridView> points = dialog =>
            {
                Field<AdvTree>(dialog, "advTreeEthernetObj").SelectedNode = Field<Node>(dialog, "ConPointList_Node").Nodes[0];
                return (DataGridView)Find(Find(dialog, c => c is UctrlENIPConnectionPoint), c => c is DataGridView);
            };
            OpenProjectSetting(main, (settings, tab) =>
            {
                tab.chkEIP.Checked = true;
                MainWindow.Once<EtherNetIPSettingDialog>(dialog =>
                {
                    Field<AdvTree>(dialog, "advTreeEthernetObj").SelectedNode = Field<Node>(dialog, "ConPointList_Node");
                    ((Button)Find(dialog, c => c is Button && c.Text == "New")).PerformClick();
                    TypeIntoCell(points(dialog), 0, 1, "LDR200");
                    ((Button)Find(dialog, c => c is Button && c.Text == "OK")).PerformClick();
                });
                tab.btnEIPSetting.PerformClick();
                ProtocolAndOk(settings);
            });
            LadderEditorWindowTests.AnswerFileDialog(path);
            PrintAndNetworkDialogsWindowTests.Click(main, "btnSave");
            OpenProjectSetting(main, (settings, tab) =>
            {
                MainWindow.Once<EtherNetIPSettingDialog>(dialog =>
                {
                    TypeIntoCell(points(dialog), 0, 1, "LDR300");
                    typed = (string)points(dialog)[1, 0].Value;
                    PanelConfigurationDialogsTests.OnceShown(f => f.Controls.OfType<Button>().Any(b => b.Text == "Open"), files =>
                    {
                        files.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("*")).Text = path;
                        files.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                    });
                    ((Button)Find(dialog, c => c is Button && c.Text == "Import")).PerformClick();
                    imported = (string)points(dialog)[1, 0].Value;
                    dialog.Close();
                });
                tab.btnEIPSetting.PerformClick();
                settings.Close();
            });
            Assert.Equal("LDR 0300", typed);
            Assert.Equal("LDR 0200", imported);
            Assert.Equal("", ErrorLogButEDSNote());
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }

        // Job: MQTT's dialog doesn't open under Mono (README); the delegates its opening and OK call, as the program
        // sets them (CommonDelegateMQTT), with what Project Setting hands the dialog (btnMQTTSetting_Click): the
        // common time zone is the project's (SNTP), the OI Link check refuses MQTT while OI Link takes the port, and
        // LDR100 passes the device checks where ZZ9 fails; Import project reads a saved project's MQTT settings and the
        // SD memory card button opens the panel's SD memory card dialog.
        [Fact]
        public void MQTT_DelegatesOfTheDialogsOpeningAndOK()
        {
            MainWindow.Run(MQTTDelegates, panelEditor: true);
        }

        public static void MQTTDelegates(MainForm main)
        {
            MQTTManager manager = MQTTManager.Instance;
            WNVManager.Default.projectCDC.ProjectSettingCDC.InternalClockData.TimeZoneID = 32;
            int? timeZone = null;
            bool withoutOILink = false, withOILink = true;
            string conflict = null;
            OpenProjectSetting(main, (settings, tab) =>
            {
                object selectedTimeZone = ((SNTPTab)Find(settings, c => c is SNTPTab)).cboTimeZone.SelectedItem;
                timeZone = manager.FuncGetCommonTimeZone(new object[] { new Func<bool>(() => false), selectedTimeZone });
                withoutOILink = manager.FuncValidateMQTTInNV4Project(new MQTTTable(), new object[] { new Func<bool>(() => false), selectedTimeZone });
                MainWindow.ReadMessageBox(text => conflict = text);
                withOILink = manager.FuncValidateMQTTInNV4Project(new MQTTTable(), new object[] { new Func<bool>(() => true), selectedTimeZone });
                settings.Close();
            });
            Assert.Equal(32, timeZone);
            Assert.True(withoutOILink);
            Assert.False(withOILink);
            Assert.False(string.IsNullOrEmpty(conflict));
            Assert.Equal("LDR 0100", manager.FuncConvertToAllocationNoFromTAG("LDR100"));
            Assert.Equal("LDR 0100", manager.FuncConvertToTAGNameFromAllocationNo(manager.FuncConvertToAllocationNoFromTAG("LDR100")));
            Assert.True(manager.FuncIsValidAllocationNumber("LDR100", WLRDeviceType.NotInternal));
            Assert.False(manager.FuncIsValidAllocationNumber("ZZ9", WLRDeviceType.NotInternal));
            Assert.Equal(MQTTBasicSettings.ResultCode.Success, manager.FuncIsValidAllocationNo("LDR100"));
            Assert.Equal(MQTTBasicSettings.ResultCode.NotAllocationNumber, manager.FuncIsValidAllocationNo("ZZ9"));
            Assert.True(manager.FuncIsValidAllocationNoSettingBase("LDR100", WLRDeviceType.NotInternal, 8, false));
            Assert.False(manager.FuncIsValidAllocationNoSettingBase("ZZ9", WLRDeviceType.NotInternal, 8, false));
            MQTTPayloadData payload = new MQTTPayloadData();
            payload.PayloadItems.Add(new MQTTPayloadItem { DataFormat = MQTTPayloadItem.PayloadDataFormat.Device, FixedValueOrDevice = manager.FuncConvertToAllocationNoFromTAG("LDR100") });
            Assert.True(manager.FuncValidatePayloadDeviceForNV4(payload));
            // Import project reads the MQTT settings of a saved project; the SD memory card button opens its dialog.
            WNVManager.Default.projectCDC.ProjectSettingCDC.EnableMQTT = true;
            ((MQTTTable)WNVManager.Default.projectCDC.ProjectSettingCDC.MQTTTableLocal).BasicSettings.KeepAlive = 77;
            string path = Path.Combine(Path.GetTempPath(), "MQTT.pn4");
            LadderEditorWindowTests.AnswerFileDialog(path);
            PrintAndNetworkDialogsWindowTests.Click(main, "btnSave");
            IMQTTTable imported = null;
            LadderEditorWindowTests.AnswerFileDialog(path);
            manager.ActionImportMQTTSettings(stream => new MQTTSettingsSerializer().ReadMQTTSettingsTable(stream), table => imported = table);
            Assert.Equal(77, ((MQTTTable)imported).BasicSettings.KeepAlive);
            bool sdCardDialog = false;
            MainWindow.Once<SDMemoryCardConfigurationDialog>(dialog => { sdCardDialog = true; dialog.Close(); });
            manager.ActionShowSDMemoryCard(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, new System.Collections.Generic.List<string>());
            Assert.True(sdCardDialog);
            Assert.Equal("", ErrorLogButEDSNote());
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }

        // Job: a publish payload's value, as its New Value button opens it (MQTT's dialog, which holds the payload,
        // doesn't open under Mono): Device chosen, then the Timestamp type with a time zone and format picked; OK
        // keeps them as the value's data.
        [Fact]
        public void MQTT_PublishValue_TimestampKeepsItsZoneAndFormat()
        {
            MainWindow.Run(PublishTimestampValue, panelEditor: true);
        }

        public static void PublishTimestampValue(MainForm main)
        {
            MQTTManager manager = MQTTManager.Instance;
            string picked = null;
            using (var value = new GartaVan.MQTT.Dialog.Value(GartaVan.MQTT.Dialog.Payload.OperatingMode.Publish))
            {
                value.ItemName = "Time";
                MainWindow.Once<GartaVan.MQTT.Dialog.Value>(dialog =>
                {
                    ((CheckBox)Find(dialog, c => c.Name == "rdoDevice")).Checked = true;
                    Find(dialog, c => c.Name == "cmbDataType").Text = manager.FuncGetMLString("MQTT_DATATYPE_TIMESTAMP_0");
                    var zone = (ComboBox)Find(dialog, c => c.Name == "cmbTimeZone");
                    zone.SelectedIndex = 5;
                    var format = (DevComponents.DotNetBar.Controls.ComboTree)Find(dialog, c => c.Name == "cmbtrFormat");
                    format.SelectedNode = format.Nodes.Cast<Node>().First(node => node.Text == manager.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_UNIXTIME_0"));
                    picked = zone.Text + "," + format.Text;
                    ((Button)Find(dialog, c => c.Name == "btnOK")).PerformClick();
                });
                Assert.Equal(DialogResult.OK, value.ShowDialog(main));
                Assert.True(value.Fixed);
                Assert.Equal(picked, value.Data);
            }
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }
    }
}
