using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DialogManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WINDLDR;
using Xunit;
using static WindLDR.Tests.LadderEditorWindowTests;

namespace WindLDR.Tests
{
    // The main window's Online jobs, each run in the window as the program opens it (MainWindow), through the window's
    // own commands (ExcuteFileMenuCommand with the codes the Online tab's buttons pass).
    [Collection(MainWindow.Collection)]
    public class OnlineWindowTests
    {
        private static IRung Rung(MainForm main, int index = 0)
        {
            return ((IProgram)main.ScreenManager.GetMainProgram()).GetRung(index);
        }

        // The window's messages pumped until the condition holds or the time is up.
        private static bool Within(int milliseconds, Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return condition();
        }

        // Device data backup of data registers shown in BCD: five words a row, so the row labels
        // start at the start number rounded down to a multiple of five (D7 to D20 gives D5, D10, ...).
        [Fact]
        public void DataBackupInBCD_RowLabels_StepByFiveFromTheStart()
        {
            var backup = new WindLDR.DataClasses.OperandDataBackup("D", EnumOperandTypes.DataRegister, EnumMonitorDataType.BCD, 7, 20, new System.Collections.Generic.List<long>());
            System.Collections.Generic.List<string> rows = backup.GetRowHeaders(backup.GetRowAndColumnCount(false).Height);

            Assert.Equal(new[] { "0005", "0010", "0015", "0020" }, rows.Select(row => row.Substring(row.Length - 4)).ToArray());
        }

        // Job: Simulation (5011) starts the simulated PLC with the page's operands monitored; Start (5002) runs it, and
        // the run output M8125 of the contact shows ON in the rung, Stop (5003) OFF; Simulation again ends it, nothing logged.
        [Fact]
        public void Simulation_StartedAndStopped_ShowsTheMonitoredOperandInTheRung()
        {
            MainWindow.Run(Simulate);
        }

        public static void Simulate(MainForm main)
        {
            try
            {
                Type(main, "LOD", "M8125");
                CursorRight(main);
                Type(main, "OUT", "Y0");
                IRungElement contact = Rung(main).GetRungElement(1);
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.OnlineSimulation);
                Assert.Equal(EnumEditorMode.Simulation, main.EditorMode);
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.OnlineStartPLC);
                // The simulated PLC runs from the start (M8000 set); Stop is given once the queued Start is written, as
                // the queue is taken last in, first out.
                Assert.True(Within(5000, () => contact.CurrentValue[0] == 1 && MainController.monitorSimulationManager.RegisterItemsToWrite.Count == 0));
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.OnlineStopPLC);
                Assert.True(Within(20000, () => contact.CurrentValue[0] == 0));
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.OnlineSimulation);
                Assert.Equal(EnumEditorMode.Edit, main.EditorMode);
                Assert.Equal(string.Empty, PanelConfigurationDialogsTests.ErrorLog());
            }
            finally
            {
                AnswerNoWhenClosing();
            }
        }

        // Job: the simulated PLC executes the program. The rungs LOD T0 / OUT Y0, LOD M8125 / MOV(W) 9 D5,
        // LOD M8125 / ADD(W) 15 27 D3 and LOD X0 / TIM T0 10 are simulated and run; the contact X0 selected and Enter
        // pressed (the monitor's set/reset of the input, as a user does it) sets X0 on, and once the timer is up the
        // coil's monitored value shows Y0 on; the monitored destinations of MOV and ADD show 9 and 42.
        [Fact]
        public void Simulation_Running_ExecutesTheRung()
        {
            MainWindow.Run(Execute);
        }

        public static void Execute(MainForm main)
        {
            try
            {
                Type(main, "LOD", "T0");
                CursorRight(main);
                Type(main, "OUT", "Y0");
                IRungElement coil = Box(0, WindLDR.Globals.Constants.CoilTypes.Out);
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.EditAppendRung);
                Type(main, "LOD", "M8125");
                CursorRight(main);
                Type(main, "MOV", "9" + Environment.NewLine + "D5");
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.EditAppendRung);
                Type(main, "LOD", "M8125");
                CursorRight(main);
                Type(main, "ADD", "15" + Environment.NewLine + "27" + Environment.NewLine + "D3");
                IRungElement Box(int index, int coilType)
                {
                    IRung boxes = Rung(main, index);
                    return Enumerable.Range(0, boxes.GetRungElementCount()).Select(boxes.GetRungElement).First(element => element.GetCoilType() == coilType);
                }
                IRungElement move = Box(1, WindLDR.Globals.Constants.CoilTypes.Move), add = Box(2, WindLDR.Globals.Constants.CoilTypes.Add);
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.EditAppendRung);
                Type(main, "LOD", "X0");
                CursorRight(main);
                Type(main, "TIM", "T0" + Environment.NewLine + "10");
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.OnlineSimulation);
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.OnlineStartPLC);
                Message message = new Message();
                ((LadderEditorPage)Active(main)).DummyProcessCmdKey(ref message, Keys.Left);
                ((LadderEditorPage)Active(main)).DummyProcessCmdKey(ref message, Keys.Enter);
                Assert.True(Within(5000, () => coil.CurrentValue[0] == 1));
                // The destinations D5 and D3 are the boxes' operands 2 and 3 (the mnemonic first, then the sources).
                Assert.True(Within(5000, () => move.CurrentValue[2] == 9 && add.CurrentValue[3] == 42));
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.OnlineSimulation);
            }
            finally
            {
                AnswerNoWhenClosing();
            }
        }

        // Job: the simulated PLC divides a WORD unsigned: LOD M8125 / DIV 65529 2 D10 shows the quotient 32764 in D10
        // (not 65533, -7 / 2 taken as signed).
        [Fact]
        public void Simulation_DivideOfWORD_DividesUnsigned()
        {
            MainWindow.Run(DivideUnsigned);
        }

        public static void DivideUnsigned(MainForm main)
        {
            try
            {
                Type(main, "LOD", "M8125");
                CursorRight(main);
                Type(main, "DIV", "65529" + Environment.NewLine + "2" + Environment.NewLine + "D10");
                IRungElement divide = Enumerable.Range(0, Rung(main).GetRungElementCount()).Select(Rung(main).GetRungElement)
                    .First(element => element.GetCoilType() == WindLDR.Globals.Constants.CoilTypes.Divide);
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.OnlineSimulation);
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.OnlineStartPLC);
                Assert.True(Within(5000, () => divide.CurrentValue[3] != 0));
                Assert.Equal(32764u, divide.CurrentValue[3]);
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.OnlineSimulation);
            }
            finally
            {
                AnswerNoWhenClosing();
            }
        }

        // Job: Download (5009) and Upload (5007) with the device stand-in (stubs/PlcDevice) on loopback and the
        // communication settings pointed at it in their dialog (the status bar's COM1), for OpenNet, the PLC of a new
        // project (its own protocol; the touch controller's, which the window doesn't offer, in TouchControllerTransferTests),
        // and for FC5A-D16RX1 (the status bar's PLC list, Yes; FC5AProtocol, the stand-in answering as that model):
        // the typed rung goes down as the code file and comes back as the program the window opens after the upload,
        // with its END and nothing else; on FC5A-D16RX1 Online Edit (5012) of the uploaded program then starts (its IP
        // address dialog, no refusal).
        [Fact]
        public void DownloadAndUpload_ToTheDeviceStandIn_OpensTheProgramBack()
        {
            MainWindow.Run(TransferOpenNet);
            MainWindow.Run(TransferFC5A);
        }

        public static void TransferOpenNet(MainForm main)
        {
            Assert.Equal(EnumPLCTypes.OpenNet, WindLDR.Globals.Functions.GlobalFunctions.PLCType);
            // OpenNet's protocol tells of the download's success in its box (titled by its text id).
            DownloadAndUpload(main, false, '0', "SettingsEditDialog Download", "CommunicationMessageDialog IDS_Download_ErrorMessage", "SettingsEditDialog Upload", "MessageBoxForm Warning");
        }

        public static void TransferFC5A(MainForm main)
        {
            MainWindow.WhenShown<Form>(box => box.DialogResult = DialogResult.Yes);
            typeof(DevComponents.DotNetBar.BaseItem).GetMethod("RaiseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(main.MainStatusBar.Items["btnStbrPLCSelection"].SubItems["FC5A-D16RX1"], null);
            Assert.Equal(EnumPLCTypes.FC5A_D16R, WindLDR.Globals.Functions.GlobalFunctions.PLCType);
            DownloadAndUpload(main, true, 'E', "SettingsEditDialog Download", "CommunicationMessageDialog IDS_Download_ErrorMessage", "SettingsEditDialog Upload", "MessageBoxForm Warning",
                "IPAddressSettings IP Address Settings");
        }

        // Job: Online Edit (5012) of the program downloaded to the device stand-in (FC5A-D16RX1, its boxes taken as
        // shown): two contacts placed in an appended rung, one Ctrl+Z takes back the second only.
        [Fact]
        public void OnlineEdit_CtrlZ_TakesBackOneEdit()
        {
            MainWindow.Run(OnlineEditUndo);
        }

        public static void OnlineEditUndo(MainForm main)
        {
            try
            {
                MainWindow.WhenShown<Form>(box => box.DialogResult = DialogResult.Yes);
                typeof(DevComponents.DotNetBar.BaseItem).GetMethod("RaiseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(main.MainStatusBar.Items["btnStbrPLCSelection"].SubItems["FC5A-D16RX1"], null);
                Type(main, "LOD", "X0");
                CursorRight(main);
                Type(main, "OUT", "Y0");
                using (var device = new PlcDeviceStandIn.PlcDevice { TypeCharacter = 'E' })
                {
                    PointAt(main, device);
                    var answer = new Timer { Interval = 100 };
                    answer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList().ForEach(f => f.DialogResult = DialogResult.OK);
                    answer.Start();
                    MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.OnlineDownloadProgram);
                    MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.OnlineEdit);
                    answer.Stop();
                    Assert.Equal(EnumEditorMode.OnlineEdit, main.EditorMode);
                    MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.EditAppendRung);
                    Type(main, "LOD", "X1");
                    CursorRight(main);
                    Type(main, "LOD", "X2");
                    Message message = new Message();
                    ((LadderEditorPage)Active(main)).DummyProcessCmdKey(ref message, Keys.Control | Keys.Z);
                    Assert.Equal(new[] { "LOD X0001" }, Instructions(main, 1));
                }
            }
            finally
            {
                AnswerNoWhenClosing();
            }
        }

        // A setting of the grid typed into its cell as a user types it (Mono's grid entry takes the text), the rows
        // of the expandable settings opened to reach it.
        private static void Enter(PropertyGrid grid, string label, string text)
        {
            grid.ExpandAllGridItems();
            GridItem root = grid.SelectedGridItem;
            while (root.Parent != null)
            {
                root = root.Parent;
            }
            Func<GridItem, System.Collections.Generic.IEnumerable<GridItem>> all = null;
            all = item => new[] { item }.Concat(item.GridItems.Cast<GridItem>().SelectMany(all));
            GridItem setting = all(root).First(item => item.Label == label);
            grid.SelectedGridItem = setting;
            object[] typed = { text, null };
            Assert.True((bool)setting.GetType().GetMethod("SetValue").Invoke(setting, typed), (string)typed[1]);
        }

        // The status bar's COM1 opens the communication settings: Ethernet, and in the Ethernet settings the
        // stand-in's address and port, typed into their cells; OK.
        internal static void PointAt(MainForm main, PlcDeviceStandIn.PlcDevice device)
        {
            MainWindow.Once<SettingsEditDialog>(dialog =>
            {
                PropertyGrid grid = dialog.Controls.OfType<PropertyGrid>().First();
                Enter(grid, "SelectedConnectionType", "Ethernet");
                Enter(grid, "SelectedIPAddress", "127.0.0.1");
                Enter(grid, "Port", device.Port.ToString());
                dialog.AcceptButton.PerformClick();
            });
            PrintAndNetworkDialogsWindowTests.Click(main, "btnStbrCommunicationSettings");
            Assert.Equal("127.0.0.1", main.MainStatusBar.Items["btnStbrCommunicationSettings"].Text);
        }

        // typeCharacter: the model the stand-in answers as; boxes: the boxes the transfer shows.
        private static void DownloadAndUpload(MainForm main, bool onlineEdit, char typeCharacter, params string[] boxes)
        {
            try
            {
                Type(main, "LOD", "X0");
                CursorRight(main);
                Type(main, "OUT", "Y0");
                object typed = main.ScreenManager.GetMainProgram();
                using (var device = new PlcDeviceStandIn.PlcDevice { TypeCharacter = typeCharacter })
                {
                    PointAt(main, device);
                    // The boxes shown (the download and upload settings dialogs) taken as shown, the changed project's save
                    // question before the upload opens its program answered No; no other box (an error) is shown.
                    var shown = new System.Collections.Generic.List<string>();
                    var answer = new Timer { Interval = 100 };
                    answer.Tick += (sender, e) =>
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                        {
                            shown.Add(form.GetType().Name + " " + form.Text);
                            form.DialogResult = form.GetType().Name == "MessageBoxForm" ? DialogResult.No : DialogResult.OK;
                        }
                    };
                    answer.Start();
                    try
                    {
                        MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.OnlineDownloadProgram);
                        Assert.True(device.Program.Length > 0);
                        MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.OnlineUploadProgram);
                        if (onlineEdit)
                        {
                            MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.OnlineEdit);
                            Assert.Equal(EnumEditorMode.OnlineEdit, main.EditorMode);
                            MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.OnlineEdit);
                        }
                    }
                    finally
                    {
                        answer.Stop();
                    }
                    Assert.Equal(boxes, shown.Distinct());
                }
                IProgram opened = (IProgram)main.ScreenManager.GetMainProgram();
                Assert.NotSame(typed, opened);
                var mnemonics = Enumerable.Range(0, opened.GetRungCount()).Select(opened.GetRung).Where(rung => rung.GetMnemonicList() != null)
                    .SelectMany(rung => Enumerable.Range(0, rung.GetMnemonicList().GetMnemonicCount()).Select(rung.GetMnemonicList().GetMnemonic))
                    .Select(mnemonic => (mnemonic.MnemonicCommand + " " + mnemonic.Operand).Trim()).ToList();
                Assert.Equal(new[] { "LOD I0000", "OUT Q0000", "END" }, mnemonics);
            }
            finally
            {
                AnswerNoWhenClosing();
            }
        }

        // Job: Start Monitor (5000) with the device stand-in, which answers the type of a new project's controller: the
        // window monitors; the contact's monitor write (Enter on it) sets I0 in the device, and the contact is drawn ON
        // from the device's bits; Start (5002) runs the device, and the status bar reads RUN; Start Monitor again ends it.
        [Fact]
        public void StartMonitor_WithTheDeviceStandIn_DrawsTheDeviceBits()
        {
            MainWindow.Run(Monitor);
        }

        public static void Monitor(MainForm main)
        {
            try
            {
                Type(main, "LOD", "I0");
                CursorRight(main);
                Type(main, "OUT", "Q0");
                IRungElement contact = Rung(main).GetRungElement(1);
                using (var device = new PlcDeviceStandIn.PlcDevice())
                {
                    PointAt(main, device);
                    // The IP address dialog taken as shown; a refusal's box would be closed too.
                    MainWindow.WhenShown<Form>(dialog => dialog.DialogResult = DialogResult.OK, DialogResult.OK);
                    MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.OnlineMonitor);
                    Assert.Equal(EnumEditorMode.Monitor, main.EditorMode);
                    Message message = new Message();
                    ((LadderEditorPage)Active(main)).DummyProcessCmdKey(ref message, Keys.Left);
                    ((LadderEditorPage)Active(main)).DummyProcessCmdKey(ref message, Keys.Enter);
                    Assert.True(Within(5000, () => contact.CurrentValue[0] == 1));
                    MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.OnlineStartPLC);
                    Assert.True(Within(5000, () => device.IsRunning && main.MainStatusBar.Items["btnStbrRunStopStatus"].Text == "RUN"));
                    MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.OnlineMonitor);
                    Assert.Equal(EnumEditorMode.Edit, main.EditorMode);
                    // A controller of another series (FT1A-12's type character): refused (UNABLE_MONITORING), still Edit.
                    device.TypeCharacter = 'P';
                    string refusal = null;
                    MainWindow.Once<IPAddressSettings>(dialog => dialog.DialogResult = DialogResult.OK);
                    MainWindow.ReadMessageBox(text => refusal = text);
                    MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.OnlineMonitor);
                    Assert.Equal("UNABLE_MONITORING", refusal);
                    Assert.Equal(EnumEditorMode.Edit, main.EditorMode);
                }
            }
            finally
            {
                AnswerNoWhenClosing();
            }
        }

        // Job: Online > New Custom Monitor while monitoring with the device stand-in: I0 typed into a row of the custom
        // monitor, then set in the device by Enter on the contact (the monitor's write): the row shows the device's I0 on.
        [Fact]
        public void CustomMonitor_WithTheDeviceStandIn_ShowsTheDeviceValue()
        {
            MainWindow.Run(CustomMonitor);
        }

        public static void CustomMonitor(MainForm main)
        {
            try
            {
                Type(main, "LOD", "I0");
                CursorRight(main);
                Type(main, "OUT", "Q0");
                using (var device = new PlcDeviceStandIn.PlcDevice())
                {
                    PointAt(main, device);
                    MainWindow.WhenShown<Form>(dialog => dialog.DialogResult = DialogResult.OK, DialogResult.OK);
                    MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.OnlineMonitor);
                    FbdAndScriptWindowTests.Click(main, "ButtonNewCustomMonitor");
                    DataGridView rows = Application.OpenForms.Cast<Form>().Where(f => f.Visible && f != main)
                        .SelectMany(f => f.Controls.OfType<DataGridView>()).First();
                    rows.CurrentCell = rows[0, 0];
                    rows.BeginEdit(true);
                    rows.EditingControl.Text = "I0";
                    rows.EndEdit();
                    Message message = new Message();
                    ((LadderEditorPage)Active(main)).DummyProcessCmdKey(ref message, Keys.Left);
                    ((LadderEditorPage)Active(main)).DummyProcessCmdKey(ref message, Keys.Enter);
                    Assert.True(Within(5000, () => "1".Equals(rows[2, 0].Value)));
                    MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.OnlineMonitor);
                }
            }
            finally
            {
                AnswerNoWhenClosing();
            }
        }

        // Job: Online > Forced Monitor (Force I/O, 5029) while monitoring with the device stand-in: I0 typed into its
        // dialog and Force On clicked forces I0 on in the device (its field value off), and the contact is drawn ON.
        [Fact]
        public void ForceIO_ForceOn_TurnsTheInputOnInTheDevice()
        {
            MainWindow.Run(ForceOn);
        }

        public static void ForceOn(MainForm main)
        {
            try
            {
                Type(main, "LOD", "I0");
                CursorRight(main);
                Type(main, "OUT", "Q0");
                IRungElement contact = Rung(main).GetRungElement(1);
                using (var device = new PlcDeviceStandIn.PlcDevice())
                {
                    PointAt(main, device);
                    MainWindow.WhenShown<Form>(dialog => dialog.DialogResult = DialogResult.OK, DialogResult.OK);
                    MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.OnlineMonitor);
                    MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.ForceIO);
                    Form force = Application.OpenForms.Cast<Form>().Last(form => form.Visible && form != main);
                    force.Controls.OfType<TextBox>().First().Text = "I0";
                    force.Controls.OfType<Button>().First(button => button.Text == "Force On").PerformClick();
                    // The inputs stand eight to a byte, I0 the lowest bit of the first: the high byte of the word Word reads.
                    Assert.True(Within(5000, () => (device.Word('I', 0) & 0x100) != 0 && contact.CurrentValue[0] == 1));
                    Assert.Equal(string.Empty, PanelConfigurationDialogsTests.ErrorLog());
                    MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.OnlineMonitor);
                }
            }
            finally
            {
                AnswerNoWhenClosing();
            }
        }

        // Job: Online > Device Data (5033) lists the program's operand data ranges: D0-D4 added with the values 1 to 5
        // and TP0-TP7 come back after Save, File New and Open; a range past the model's devices (D0-D9000) is refused
        // with the range check's message.
        [Fact]
        public void DeviceData_Ranges_KeptThroughSaveAndOpen()
        {
            MainWindow.Run(DeviceData);
        }

        // A range typed into the edit dialog the list's Add opens, then its OK (and Cancel when OK refused it).
        private static void AddRange(OperandDataListDlg list, string operand, string start, string end, params string[] values)
        {
            MainWindow.Once<OperandDataEditDlg>(edit =>
            {
                edit.Controls.OfType<ComboBox>().First().SelectedItem = operand;
                TextBox[] boxes = edit.Controls.OfType<TextBox>().ToArray();
                boxes[1].Text = start;
                boxes[2].Text = end;
                typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(boxes[2], new object[] { EventArgs.Empty });
                DataGridView grid = edit.Controls.OfType<DataGridView>().First();
                for (int row = 0; row < values.Length; row++)
                {
                    grid.CurrentCell = grid[1, row];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = values[row];
                    grid.EndEdit();
                }
                edit.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                if (edit.DialogResult != DialogResult.OK)
                {
                    edit.CancelButton.PerformClick();
                }
            });
            list.Controls.OfType<Button>().First(b => b.Text == "Add").PerformClick();
        }

        private static string[] Ranges(MainForm main)
        {
            return main.ScreenManager.GetMainProgram().LstOperandDataBackup.Where(range => range.Enabled)
                .Select(range => GlobalFunctions.GetOperandTypePrefix(range.OperandType) + range.StartNumber + "-" + range.EndNumber + ":" + string.Join(",", range.BackupData))
                .ToArray();
        }

        public static void DeviceData(MainForm main)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pjw");
            try
            {
                string refusal = null;
                MainWindow.Once<OperandDataListDlg>(list =>
                {
                    AddRange(list, "D", "0", "4", "1", "2", "3", "4", "5");
                    AddRange(list, "TP", "0", "7", "100");
                    MainWindow.ReadMessageBox(text => refusal = text);
                    AddRange(list, "D", "0", "9000");
                    Assert.Equal(2, list.Controls.OfType<ListView>().First().Items.Count);
                    list.AcceptButton.PerformClick();
                });
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.DeviceData);
                Assert.Equal("IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC", refusal);
                string[] added = { "D0-4:1,2,3,4,5", "TP0-7:100,0,0,0,0,0,0,0" };
                Assert.Equal(added, Ranges(main));

                AnswerFileDialog(path);
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.FileSave);
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.FileNew);
                Assert.Empty(Ranges(main));
                AnswerFileDialog(path);
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.FileOpen);
                Assert.Equal(added, Ranges(main));
            }
            finally
            {
                File.Delete(path);
                AnswerNoWhenClosing();
            }
        }
    }
}
