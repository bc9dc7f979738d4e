using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using FBCommonInterfaces;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.ScriptManager.Dialogs;
using WindLDR.ScriptManager.Interfaces;
using WINDLDR;
using Xunit;

namespace WindLDR.Tests
{
    // The main window's FBD and script jobs, run in the window as the program opens it (MainWindow), through the
    // window's own commands: the status bar's PLC list, ExcuteFileMenuCommand with the codes its buttons pass.
    [Collection(MainWindow.Collection)]
    public class FbdAndScriptWindowTests
    {
        // A new FBD project, as the status bar's PLC list gives it: the FT1A's FBD entry, its change question answered Yes.
        private static void NewFbdProject(MainForm main, string program = "FBD")
        {
            BaseItem fbd = main.MainStatusBar.Items["btnStbrPLCSelection"].SubItems["FT1A-12"].SubItems[program];
            MainWindow.WhenShown<Form>(box => box.DialogResult = DialogResult.Yes);
            typeof(BaseItem).GetMethod("RaiseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fbd, null);
        }

        // A ribbon button of the window pressed.
        internal static void Click(MainForm main, string button) =>
            typeof(BaseItem).GetMethod("RaiseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(typeof(MainForm).GetProperty(button, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main), null);

        private static SortedList<int, IScript> Scripts(MainForm main) =>
            ((global::CommonInterfaces.IProgramEditor)main.FBDScreenManager.GetMainCircuitDaigram()).ScriptTable.GetScriptList;

        // Mono's file dialog is a form: the file name typed into it and its Save or Open button pressed; the changed
        // project's save question before it is answered No.
        private static void AnswerFileDialog(string path)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form shown = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (shown == null)
                {
                    return;
                }
                if (shown.GetType().Name != "DialogForm")
                {
                    shown.DialogResult = DialogResult.No;
                    return;
                }
                timer.Stop();
                shown.BeginInvoke(new Action(() =>
                {
                    shown.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("*")).Text = path;
                    shown.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                }));
            };
            timer.Start();
        }

        private static FBDScreenManager.FunctionalBlockDiagram Page(MainForm main) =>
            (FBDScreenManager.FunctionalBlockDiagram)typeof(MainForm).GetMethod("GetActiveDocument", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);

        private static void On(Control page, string handler, EventArgs e) =>
            typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(page, new object[] { e });

        // A function block dragged from the instruction toolbox onto the page: its node, found by its text under its
        // category, starts the drag as the tree does (ItemDrag). Under Mono the drag (DoDragDrop) is a loop of its own on
        // the X pointer until the button is let go; a tick in that loop takes what the node's drag hands on and ends it,
        // and the page gets it dropped at the point, as a DataObject, the form Windows Forms hands a dragged object in.
        private static IFunctionBlock Drop(MainForm main, string category, string name, Point at)
        {
            TreeView tree = main.InstructionToolboxWindow.Controls.OfType<TreeView>().Single();
            Assert.True(tree.Visible);
            TreeNode node = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == category).Nodes.Cast<TreeNode>().Single(n => n.Text == name);
            object dnd = Type.GetType("System.Windows.Forms.XplatUIX11, System.Windows.Forms").GetField("Dnd", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            object dragged = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                timer.Stop();
                object drag = dnd.GetType().GetField("drag_data", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dnd);
                dragged = drag.GetType().GetField("Data").GetValue(drag);
                dnd.GetType().GetField("tracking", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dnd, false);
            };
            timer.Start();
            typeof(TreeView).GetMethod("OnItemDrag", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { new ItemDragEventArgs(MouseButtons.Left, node) });
            timer.Stop();
            Point screen = Page(main).PointToScreen(at);
            On(Page(main), "OnDragDrop", new DragEventArgs(new DataObject(dragged), 0, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy));
            return main.FBDScreenManager.GetMainCircuitDaigram().FBPElements.OfType<IFunctionBlock>().Last();
        }

        // A wire drawn with the mouse from one connector to another.
        private static void Wire(MainForm main, IFBConnector from, IFBConnector to) => Drag(main, from.ConnectorRectangle, to.ConnectorRectangle);

        // The mouse pressed on the middle of one place of the page, moved to another's and let go; the page paints between
        // the moves, as the hover over a connector or block is found while painting.
        private static void Drag(MainForm main, Rectangle from, Rectangle to)
        {
            Form page = Page(main);
            Func<Rectangle, Point> client = r => new Point(r.X + r.Width / 2 + page.AutoScrollPosition.X, r.Y + r.Height / 2 + page.AutoScrollPosition.Y);
            foreach (var step in new[] { ("OnMouseMove", from, MouseButtons.None), ("OnMouseDown", from, MouseButtons.Left), ("OnMouseMove", to, MouseButtons.Left), ("OnMouseUp", to, MouseButtons.Left) })
            {
                Point at = client(step.Item2);
                On(page, step.Item1, new MouseEventArgs(step.Item3, 1, at.X, at.Y, 0));
                page.Refresh();
            }
        }

        // A block clicked on the page, the mouse moved onto it first (the page paints between, as a hover is found while
        // painting).
        private static void Select(MainForm main, IFunctionBlock block)
        {
            Form page = Page(main);
            Point at = new Point(block.BlockRectangle.X + block.BlockRectangle.Width / 2 + page.AutoScrollPosition.X, block.BlockRectangle.Y + block.BlockRectangle.Height / 2 + page.AutoScrollPosition.Y);
            On(page, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, at.X, at.Y, 0));
            page.Refresh();
            On(page, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));
            On(page, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));
        }

        // A row of the property sheet (found by its name, led by zero-width spaces to keep the sheet's order) given the text typed
        // into its cell, as Mono's grid entry takes it; returns the row.
        private static GridItem Enter(PropertyGrid sheet, string label, string text)
        {
            GridItem root = sheet.SelectedGridItem;
            while (root.Parent != null)
            {
                root = root.Parent;
            }
            GridItem row = root.GridItems.Cast<GridItem>().SelectMany(c => c.GridItems.Cast<GridItem>()).First(g => g.Label.Trim('\u200B') == label);
            sheet.SelectedGridItem = row;
            // The entry's answer is left aside: the row's value, the block's expanded property, stays the same object.
            row.GetType().GetMethod("SetValue").Invoke(row, new object[] { text, null });
            return row;
        }

        // Job: a new FBD project (the FT1A's FBD entry of the PLC list, after its LADDER entry) takes an input and an output
        // terminal dragged from the instruction toolbox onto its page, each given the first free device of its kind, and wired with the mouse;
        // the input clicked, its address changed in the property sheet (View > Property Sheet); Convert lists nothing;
        // Save (2002), File New and Open (2001) bring the FBD program with its blocks, their addresses and wire back.
        [Fact]
        public void FbdProject_BlocksPlacedAndWired_SavedAndOpenedAgain()
        {
            MainWindow.Run(FbdJob);
        }

        public static void FbdJob(MainForm main)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pjw");
            try
            {
                // The change from the FT1A's ladder program converts its settings' keep ranges through the tag range.
                NewFbdProject(main, "Ladder");
                NewFbdProject(main);
                Assert.Equal(FT1AProgramType.FunctionBlockDiagram, GlobalFunctions.ProgramType);
                // The toolbox, which a new install's preferences leave hidden, shown from the View tab.
                Click(main, "ButtonToolBox");
                IFunctionBlock input = Drop(main, "Terminal", "IN", new Point(30, 40));
                IFunctionBlock output = Drop(main, "Terminal", "OUT", new Point(250, 40));
                Wire(main, input.OutputConnectors[0], output.InputConnectors[0]);
                Assert.Equal(1, main.FBDScreenManager.GetMainCircuitDaigram().GetWireCount());
                // The input dragged right and down follows the mouse.
                Point placed = input.BlockRectangle.Location;
                Drag(main, input.BlockRectangle, new Rectangle(placed.X + 80, placed.Y + 60, input.BlockRectangle.Width, input.BlockRectangle.Height));
                Assert.Equal(new Point(placed.X + 80, placed.Y + 60), input.BlockRectangle.Location);
                // The dropped terminals took the first free input and output; the ribbon's Convert leaves the info
                // window empty.
                Assert.Equal(new[] { "I0000", "Q0000" }, new[] { input, output }.Select(b => b.OperandStructure.AllocationNumber));
                // The input clicked, with the property sheet shown from the View tab: the sheet shows its address, and
                // I0001 typed there is the block's, drawn on it.
                Click(main, "ButtonPropertySheet");
                Select(main, input);
                PropertyGrid sheet = main.PropertyWindow.Controls.OfType<PropertyGrid>().Single();
                Assert.Equal("I0000", sheet.SelectedGridItem.PropertyDescriptor.Converter.ConvertToString(sheet.SelectedGridItem.Value));
                GridItem address = Enter(sheet, "INPUT_0", "I0001");
                Assert.Equal("I0001", address.PropertyDescriptor.Converter.ConvertToString(address.Value));
                IFunctionBlock changed = main.FBDScreenManager.GetMainCircuitDaigram().FBPElements.OfType<IFunctionBlock>().First(b => b.FunctionBlockType == input.FunctionBlockType);
                Assert.Equal("I0001", changed.OperandStructure.AllocationNumber);
                Assert.Equal(1, main.FBDScreenManager.GetMainCircuitDaigram().GetWireCount());
                ListView messages = main.InfoWindow.Controls.OfType<ListView>().First();
                MainWindow.WhenShown<Form>(box => box.DialogResult = DialogResult.OK);
                Click(main, "ButtonConvertLadder");
                Assert.Empty(messages.Items.Cast<ListViewItem>().Select(i => string.Join(" | ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));

                AnswerFileDialog(path);
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.FileSave);
                Assert.True(File.Exists(path));
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.FileNew);
                Assert.Empty(main.FBDScreenManager.GetMainCircuitDaigram().FBPElements);
                AnswerFileDialog(path);
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.FileOpen);
                Assert.Equal(FT1AProgramType.FunctionBlockDiagram, GlobalFunctions.ProgramType);
                Assert.Equal(new[] { "INPUT", "OUTPUT" }, main.FBDScreenManager.GetMainCircuitDaigram().FBPElements.OfType<IFunctionBlock>().Select(b => b.FunctionBlockType.ToString()));
                // The input's typed address and the output's, given at its drop, come back.
                Assert.Equal(new[] { "I0001", "Q0000" }, main.FBDScreenManager.GetMainCircuitDaigram().FBPElements.OfType<IFunctionBlock>().Select(b => b.OperandStructure.AllocationNumber));
                Assert.Equal(1, main.FBDScreenManager.GetMainCircuitDaigram().GetWireCount());
                // An AND and two timers dragged onto the page (the toolbox, hidden again by the opening as the preferences
                // have it, shown) and left unconnected: the timers take the first two free timers; Convert lists
                // connection errors for the AND and for each timer, its TRG open, and logs nothing.
                Click(main, "ButtonToolBox");
                Drop(main, "Logic", "AND", new Point(30, 200));
                Assert.Equal(new[] { "T000", "T001" }, new[] { Drop(main, "Timer", "TIMU", new Point(250, 200)), Drop(main, "Timer", "TIMOD", new Point(450, 200)) }.Select(b => b.OperandStructure.AllocationNumber));
                MainWindow.WhenShown<Form>(box => box.DialogResult = DialogResult.OK);
                Click(main, "ButtonConvertLadder");
                Assert.Equal(8, messages.Items.Cast<ListViewItem>().Count(i => i.SubItems[1].Text == "WIRE_CONNECTION_ERROR"));
                // An up/down counter holds three counters (its initial value and thresholds), so a counter dropped after it
                // takes the fourth.
                Assert.Equal(new[] { "C000", "C003" }, new[] { Drop(main, "Counter", "CUD", new Point(30, 350)), Drop(main, "Counter", "CNT", new Point(250, 350)) }.Select(b => b.OperandStructure.AllocationNumber));
                Assert.Equal("", PanelConfigurationDialogsTests.ErrorLog());
            }
            finally
            {
                File.Delete(path);
                LadderEditorWindowTests.AnswerNoWhenClosing();
            }
        }

        // Job: an FBD program (inputs I0 and I1 into an AND, to the output Q0; input I2 into a TIMU, preset 50, to the
        // internal relay M10, the AND's third input, and into a CNT's clock, preset 3, to the output Q1) converted,
        // downloaded (5009) to the device stand-in answering as FT1A-12 and uploaded (5007) opens back as an FBD page with
        // its blocks, their devices and wires, nothing logged.
        [Fact]
        public void FbdProgram_DownloadedAndUploaded_OpensBackAsAnFbdPage()
        {
            MainWindow.Run(FbdUploadJob);
        }

        public static void FbdUploadJob(MainForm main)
        {
            try
            {
                NewFbdProject(main);
                Click(main, "ButtonToolBox");
                IFunctionBlock i0 = Drop(main, "Terminal", "IN", new Point(30, 40));
                IFunctionBlock i1 = Drop(main, "Terminal", "IN", new Point(30, 160));
                IFunctionBlock and = Drop(main, "Logic", "AND", new Point(220, 80));
                IFunctionBlock q0 = Drop(main, "Terminal", "OUT", new Point(420, 80));
                Wire(main, i0.OutputConnectors[0], and.InputConnectors[0]);
                Wire(main, i1.OutputConnectors[0], and.InputConnectors[1]);
                Wire(main, and.OutputConnectors[0], q0.InputConnectors[0]);
                IFunctionBlock i2 = Drop(main, "Terminal", "IN", new Point(30, 280));
                IFunctionBlock timer = Drop(main, "Timer", "TIMU", new Point(220, 280));
                IFunctionBlock m = Drop(main, "Terminal", "M", new Point(420, 280));
                Wire(main, i2.OutputConnectors[0], timer.InputConnectors[0]);
                Wire(main, timer.OutputConnectors[0], m.InputConnectors[0]);
                Wire(main, timer.OutputConnectors[0], and.InputConnectors[2]);
                IFunctionBlock counter = Drop(main, "Counter", "CNT", new Point(220, 400));
                IFunctionBlock q1 = Drop(main, "Terminal", "OUT", new Point(420, 400));
                Wire(main, i2.OutputConnectors[0], counter.InputConnectors[1]);
                Wire(main, counter.OutputConnectors[0], q1.InputConnectors[0]);
                // The timer's and the counter's presets and the relay's address typed into the property sheet.
                Click(main, "ButtonPropertySheet");
                PropertyGrid sheet = main.PropertyWindow.Controls.OfType<PropertyGrid>().Single();
                Select(main, timer);
                Enter(sheet, "Preset Value", "50");
                Select(main, m);
                Enter(sheet, "DEVICE_TYPE_INTERNAL_RELAY", "M0010");
                Select(main, counter);
                Enter(sheet, "Preset Value", "3");
                MainWindow.WhenShown<Form>(box => box.DialogResult = DialogResult.OK);
                Click(main, "ButtonConvertLadder");
                using (var device = new PlcDeviceStandIn.PlcDevice { TypeCharacter = 'P' })
                {
                    OnlineWindowTests.PointAt(main, device);
                    // The download and upload settings and the download's box are taken as shown (an error's box would be too),
                    // the changed project's save question before the upload answered No.
                    var answer = new Timer { Interval = 100 };
                    answer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList().ForEach(f => f.DialogResult = f.GetType().Name == "MessageBoxForm" ? DialogResult.No : DialogResult.OK);
                    answer.Start();
                    try
                    {
                        MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.OnlineDownloadProgram);
                        Assert.True(device.Program.Length > 0);
                        MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.OnlineUploadProgram);
                    }
                    finally
                    {
                        answer.Stop();
                    }
                }
                Assert.Equal(FT1AProgramType.FunctionBlockDiagram, GlobalFunctions.ProgramType);
                ICircuitDiagram uploaded = main.FBDScreenManager.GetMainCircuitDaigram();
                Assert.Equal(new[] { "AND B0000", "CNT C000", "INPUT I0000", "INPUT I0001", "INPUT I0002", "InternalRelay M0010", "OUTPUT Q0000", "OUTPUT Q0001", "TIMU T000" },
                    uploaded.FBPElements.OfType<IFunctionBlock>().Select(b => b.FunctionBlockType + " " + b.OperandStructure.AllocationNumber).OrderBy(b => b));
                // Each wire from the block it was drawn from to the input it was drawn to; the timer and the counter keep
                // their presets.
                Assert.Equal(new[] { "B0000 Q0000 0", "C000 Q0001 0", "I0000 B0000 0", "I0001 B0000 1", "I0002 C000 1", "I0002 T000 0", "T000 B0000 2", "T000 M0010 0" },
                    uploaded.FBPElements.OfType<IWire>().Select(w => w.SourceConnector.FunctionBlock.OperandStructure.AllocationNumber + " " + w.EndConnector.FunctionBlock.OperandStructure.AllocationNumber + " " + w.EndConnector.ConnectorNumber).OrderBy(w => w));
                Assert.Equal("50", uploaded.GetFunctionBlock("T000").GetOperandStruct(0).AllocationNumber);
                Assert.Equal("3", uploaded.GetFunctionBlock("C000").GetOperandStruct(0).AllocationNumber);
                Assert.Equal("", PanelConfigurationDialogsTests.ErrorLog());
            }
            finally
            {
                LadderEditorWindowTests.AnswerNoWhenClosing();
            }
        }

        // Job: an FBD program (input I0 into the clock of a CNT, preset 3, to the internal relay M0) converted and simulated
        // (Online > Start Simulation, 5011): I0 clicked on and off three times counts the CNT to 3, its preset drawn 3, and
        // turns M0 on, nothing logged.
        [Fact]
        public void FbdSimulation_CounterPulsedToItsPreset_TurnsItsOutputOn()
        {
            MainWindow.Run(FbdCounterSimulationJob);
        }

        public static void FbdCounterSimulationJob(MainForm main)
        {
            try
            {
                NewFbdProject(main);
                Click(main, "ButtonToolBox");
                IFunctionBlock i0 = Drop(main, "Terminal", "IN", new Point(30, 60));
                IFunctionBlock counter = Drop(main, "Counter", "CNT", new Point(220, 40));
                IFunctionBlock m0 = Drop(main, "Terminal", "M", new Point(420, 40));
                Wire(main, i0.OutputConnectors[0], counter.InputConnectors[1]);
                Wire(main, counter.OutputConnectors[0], m0.InputConnectors[0]);
                Click(main, "ButtonPropertySheet");
                Select(main, counter);
                Enter(main.PropertyWindow.Controls.OfType<PropertyGrid>().Single(), "Preset Value", "3");
                MainWindow.WhenShown<Form>(box => box.DialogResult = DialogResult.OK);
                Click(main, "ButtonConvertLadder");
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.OnlineSimulation);
                bool Within(Func<bool> condition)
                {
                    for (int wait = 0; wait < 250 && !condition(); wait++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(20);
                    }
                    return condition();
                }
                // The clicks begin once the simulated PLC runs (its first scan takes an input on at the start as no edge).
                Assert.True(Within(() => MainController.monitorSimulationManager.PlcStatus.RunLED));
                // Each click on I0 sets or resets it, each set counting one (the CNT's current value and preset are its
                // monitored values 3 and 2, as its view draws them); the CNT clicked between, as a click on the selected I0
                // sets nothing.
                for (int click = 0; click < 6; click++)
                {
                    Select(main, i0);
                    Assert.True(Within(() => i0.IsFunctionBlockBitOn == (click % 2 == 0) && counter.CurrentValue[3] == click / 2 + 1));
                    Select(main, counter);
                }
                Assert.True(Within(() => counter.CurrentValue[2] == 3 && m0.IsFunctionBlockBitOn));
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.OnlineSimulation);
                Assert.Equal("", PanelConfigurationDialogsTests.ErrorLog());
            }
            finally
            {
                LadderEditorWindowTests.AnswerNoWhenClosing();
            }
        }

        // Job: in a new FBD project the script manager (10012) adds a script written in the script editor; its check
        // (the editor's OK) lists the one syntax error, the script mended is kept; Save (2002) writes it with the
        // project, and File New then Open (2001) of that file brings the FBD program and its script back.
        [Fact]
        public void Script_WrittenCheckedAndSavedWithTheFbdProject_OpensAgain()
        {
            MainWindow.Run(ScriptJob);
        }

        public static void ScriptJob(MainForm main)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pjw");
            try
            {
                NewFbdProject(main);
                string[] errors = null;
                MainWindow.Once<ScriptManagerDialog>(manager =>
                {
                    MainWindow.WhenShown<ScriptEditorDialog>(editor =>
                    {
                        Button ok = editor.Controls.OfType<Button>().First(b => b.Text == "OK");
                        editor.txtScript.Text = "while (1) { break; ";
                        // The question whether to keep the script with its errors is answered No.
                        ok.PerformClick();
                        errors = editor.Controls.OfType<ListBox>().First().Items.Cast<string>().ToArray();
                        editor.txtScript.Text = "while (1) { break; }";
                        ok.PerformClick();
                    }, DialogResult.No);
                    manager.Controls.Find("btnAdd", true).OfType<Button>().First().PerformClick();
                    manager.Controls.Find("btnClose", true).OfType<Button>().First().PerformClick();
                });
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.ScriptManager);
                Assert.Equal("(Line No 1) : } expected", Assert.Single(errors));
                IScript script = Assert.Single(Scripts(main).Values);
                Assert.Equal("OK", script.Error);

                AnswerFileDialog(path);
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.FileSave);
                Assert.True(File.Exists(path));
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.FileNew);
                Assert.Empty(Scripts(main));
                AnswerFileDialog(path);
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.FileOpen);
                Assert.Equal(FT1AProgramType.FunctionBlockDiagram, GlobalFunctions.ProgramType);
                Assert.Equal("while (1) { break; }", Assert.Single(Scripts(main).Values).ScriptData);
            }
            finally
            {
                File.Delete(path);
                LadderEditorWindowTests.AnswerNoWhenClosing();
            }
        }
    }
}
