using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DialogManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.WindLDROptions;
using WINDLDR;
using Xunit;
using static WindLDR.Tests.LadderEditorWindowTests;

namespace WindLDR.Tests
{
    // The main window's tag and configuration jobs, each run in the window as the program opens it (MainWindow),
    // through the window's own commands: its ribbon buttons and ExcuteFileMenuCommand with the codes they pass.
    [Collection(MainWindow.Collection)]
    public class TagsAndConfigurationWindowTests
    {
        private static void ContactAndCoil(MainForm main, string input, string output)
        {
            Type(main, "LOD", input);
            Message message = new Message();
            ((LadderEditorPage)Active(main)).DummyProcessCmdKey(ref message, Keys.Right);
            Type(main, "OUT", output);
        }

        private static ToolStripItem RibbonButton(Control control, string text) =>
            control.Controls.OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).FirstOrDefault(i => i.Visible && i.Text == text)
            ?? control.Controls.Cast<Control>().Where(c => c.Visible).Select(c => RibbonButton(c, text)).FirstOrDefault(i => i != null);

        private static void Click(MainForm main, string tab, string button)
        {
            Control ribbon = main.Controls.Find("ribbonMain", true)[0];
            RibbonButton(ribbon, tab).PerformClick();
            RibbonButton(ribbon, button).PerformClick();
        }

        private static global::CommonInterfaces.IProgramEditor MainProgram(MainForm main)
        {
            return (global::CommonInterfaces.IProgramEditor)main.ScreenManager.GetMainProgram();
        }

        // The main program as the ladder page draws it, drawn into a bitmap of its own.
        private static Bitmap Rungs(MainForm main)
        {
            var bitmap = new Bitmap(600, 200);
            // Rung comments are drawn through the Windows rich edit library, which Mono lacks.
            WindLDROptionsData.LadderPreferences.CanDisplayRungComment = false;
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                main.ScreenManager.RedrawScreen(-1, graphics, new Rectangle(0, 0, 600, 200));
            }
            return bitmap;
        }

        private static bool Differ(Bitmap one, Bitmap other) =>
            Enumerable.Range(0, one.Width).Any(x => Enumerable.Range(0, one.Height).Any(y => one.GetPixel(x, y) != other.GetPixel(x, y)));

        // Job: View > Tag Editor shows the tag editor; a tag typed for an operand of the rung is added to the program's
        // tag list and drawn in the rung in place of the address once View > Tag Name is checked: the contact typed I0 is
        // kept as the tag list keeps it (I0000); a comment given to a typed operand is kept, a duplicate tag refused. Home > Edit Rung Comment gives the rung a comment of two lines, whose
        // lines the rung keeps above it.
        [Fact]
        public void TagEditor_TagAddedToAnOperand_IsShownInTheRung()
        {
            MainWindow.Run(TagShownInTheRung);
        }

        public static void TagShownInTheRung(MainForm main)
        {
            try
            {
                ContactAndCoil(main, "I0", "Q0");
                // A new install shows the operands; the user checks View > Tag Name to see tags in their place.
                Assert.False(WindLDROptionsData.LadderPreferences.CanShowTagName);
                Control ribbon = main.Controls.Find("ribbonMain", true)[0];
                RibbonButton(ribbon, "View").PerformClick();
                ((CheckBox)((ToolStripControlHost)RibbonButton(ribbon, "Tag Name")).Control).Checked = true;
                Assert.True(WindLDROptionsData.LadderPreferences.CanShowTagName);
                Bitmap untagged = Rungs(main);

                Click(main, "View", "Tag Editor");
                TagCommentEditorWindow editor = main.TagCommentEditorWindow;
                Assert.True(editor.Visible);
                ComboBox operand = editor.Controls.OfType<ComboBox>().First();
                TextBox tagName = editor.Controls.OfType<TextBox>().OrderBy(t => t.Left).First();
                operand.Focus();
                operand.Text = "I0";
                tagName.Focus();
                tagName.Text = "START";
                operand.Focus();

                Assert.Equal("START", main.TagManager.GetSymbolTable(-1).GetTagName("I0000"));
                Assert.True(Differ(untagged, Rungs(main)));

                // A typed operand keeps the comment given it; a tag another operand holds is refused with a message.
                operand.Text = "Q0";
                tagName.Text = "MOTOR";
                TextBox comment = editor.Controls.OfType<TextBox>().OrderBy(t => t.Left).Last();
                comment.Focus();
                comment.Text = "main motor";
                operand.Focus();
                Assert.Equal("main motor", main.TagManager.GetSymbolTable(-1).GetCommentUsingAllocationNumber("Q0000"));
                string refused = null;
                MainWindow.ReadMessageBox(text => refused = text);
                operand.Text = "M5";
                tagName.Focus();
                tagName.Text = "START";
                operand.Focus();
                Assert.NotNull(refused);
                Assert.Equal("I0000", main.TagManager.GetSymbolTable(-1).GetAllocationNumber("START"));

                MainWindow.WhenShown<TextInputDialog>(dialog =>
                {
                    dialog.Controls.OfType<TextBox>().First().Text = "Start the motor" + Environment.NewLine + "second line";
                    dialog.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
                });
                Click(main, "Home", "Edit Rung Comment");
                Assert.Equal(2, ((IProgram)main.ScreenManager.GetMainProgram()).GetRung(0).NoOfCommentLines);
            }
            finally
            {
                AnswerNoWhenClosing();
            }
        }

        // Job: on FC5A-D16RX1 (the status bar's PLC menu, Yes), Configuration > Run Stop Control opens the function area
        // settings on that tab; the stop input typed there as an operand marks the project changed, is saved with the
        // project, comes back when it is opened, and Convert writes it where FAS_FC5A_Book puts it (byte 6 of the
        // settings block, which the code file holds).
        [Fact]
        public void FunctionAreaSettings_ChangedInTheDialog_AreKeptWithTheProject()
        {
            MainWindow.Run(FunctionAreaSettingsKept);
        }

        public static void FunctionAreaSettingsKept(MainForm main)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pjw");
            try
            {
                MethodInfo click = typeof(DevComponents.DotNetBar.BaseItem).GetMethod("RaiseClick", BindingFlags.NonPublic | BindingFlags.Instance);
                MainWindow.WhenShown<Form>(box => box.DialogResult = DialogResult.Yes);
                click.Invoke(main.MainStatusBar.Items["btnStbrPLCSelection"].SubItems["FC5A-D16RX1"], null);
                MainWindow.WhenShown<FunctionAreaSettingsDialog>(dialog =>
                {
                    TabPage page = dialog.Controls.OfType<TabControl>().First().SelectedTab;
                    Assert.Equal("Run Stop Control", page.Text);
                    page.Controls.OfType<TextBox>().First().Text = "I5";
                    dialog.AcceptButton.PerformClick();
                });
                Click(main, "Configuration", "Run Stop Control");
                Assert.Equal(5, ((WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS)MainProgram(main).GetPlc().GetFunctionAreaSettings()).StopInput);
                Assert.True(main.ScreenManager.GetModifiedFlag(-1));

                AnswerFileDialog(path);
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.FileSave);
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.FileNew);
                AnswerFileDialog(path);
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.FileOpen);
                Assert.Equal(5, ((WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS)MainProgram(main).GetPlc().GetFunctionAreaSettings()).StopInput);
                string code = Path.ChangeExtension(MainProgram(main).FileName, ".cod");
                MainWindow.WhenShown<Form>(box => box.DialogResult = DialogResult.OK);
                click.Invoke(typeof(MainForm).GetProperty("ButtonConvertLadder", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main), null);
                byte[] written = File.ReadAllBytes(code);
                // The settings block's run/stop inputs and keep ranges (bytes 6-19), the stop input first.
                byte[] settings = MainProgram(main).GetPlc().GetFunctionAreaSettings().GetFunctionAreaByteArray().Skip(6).Take(14).ToArray();
                Assert.Equal(5, settings[0]);
                Assert.Contains(Enumerable.Range(0, written.Length), at => written.Skip(at).Take(settings.Length).SequenceEqual(settings));
            }
            finally
            {
                File.Delete(path);
                AnswerNoWhenClosing();
            }
        }

        private static string Modules(MainForm main) =>
            string.Join(",", main.ScreenManager.GetMainProgram().FC6AExpansionModulesInfo.FC6AExpansionModuleList.SelectMany(line => line.Select(m => m.FC6AExpansionModuleType)));

        private static System.Collections.Generic.IEnumerable<Control> All(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        // Configuration > PLC Type takes FC6A-C16, Configuration > Expansion Module opens the module configuration, and
        // the digital module FC6A-N08B1 is dropped after the CPU, as the page takes a drop (the dragged module's node,
        // the pointer past the line's last module).
        private static ExpansionModuleEditor ModuleDropped(MainForm main)
        {
            MainWindow.WhenShown<ItemListDialog>(list =>
            {
                ListBox items = list.Controls.OfType<ListBox>().First();
                items.SelectedIndex = items.Items.IndexOf("FC6A-C16");
                // The change's question, asked once the list is closed, answered Yes.
                MainWindow.WhenShown<Form>(box => box.DialogResult = DialogResult.Yes);
                list.AcceptButton.PerformClick();
            });
            Click(main, "Configuration", "PLC Type");
            Click(main, "Home", "Configuration");
            Click(main, "Configuration", "Expansion Module");

            ExpansionModuleEditor editor = (ExpansionModuleEditor)Active(main);
            ConfigurationPanel line = All(editor).OfType<ConfigurationPanel>().First();
            DevComponents.AdvTree.Node module = All(editor).OfType<DevComponents.AdvTree.AdvTree>()
                .SelectMany(tree => tree.Nodes.Cast<DevComponents.AdvTree.Node>()).First(node => node.Name == "FC6A-N08B1");
            Control last = line.Controls.Cast<Control>().Last();
            Cursor.Position = line.PointToScreen(new Point(last.Right + 10, last.Top + 10));
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(line, new object[]
                { new DragEventArgs(new DataObject(module), 0, Cursor.Position.X, Cursor.Position.Y, DragDropEffects.Copy, DragDropEffects.Copy) });
            return editor;
        }

        // Job: Configuration > PLC Type takes an FC6A (the PLC whose module configuration takes modules), then
        // Configuration > Expansion Module opens the module configuration; a digital module dropped after the CPU, as
        // the page takes a drop (the dragged module's node, the pointer past the line's last module), is added to the
        // project; the project, saved with the page open, opens back. (The module configuration itself is written
        // into the project file nowhere, so it doesn't come back.)
        [Fact]
        public void ModuleConfiguration_ModuleDropped_IsAddedToTheProject()
        {
            MainWindow.Run(ModuleKept);
        }

        public static void ModuleKept(MainForm main)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pjw");
            try
            {
                ModuleDropped(main);
                Assert.Equal(",FC6A-C16,FC6A-N08B1", Modules(main));

                AnswerFileDialog(path);
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.FileSave);
                Assert.True(File.Exists(path));
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.FileNew);
                // The project file read back to its end (a footer read out of step stops the open on a warning box).
                AnswerFileDialog(path);
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.FileOpen);
                Assert.Equal(global::WindLDR.Globals.Enums.EnumPLCTypes.FC6A_C16, MainProgram(main).GetPlc().GetPLCType());

                // FC5A-D16RX1 (status bar, Yes) takes the module dialog: 99 modules refused (0 to 7), 3 taken, the project converts.
                MethodInfo raise = typeof(DevComponents.DotNetBar.BaseItem).GetMethod("RaiseClick", BindingFlags.NonPublic | BindingFlags.Instance);
                MainWindow.WhenShown<Form>(box => box.DialogResult = DialogResult.Yes);
                raise.Invoke(main.MainStatusBar.Items["btnStbrPLCSelection"].SubItems["FC5A-D16RX1"], null);
                string refused = null;
                MainWindow.Once<ExpansionModulesMainDialog>(dialog =>
                {
                    var info = (WindLDR.CommonInterfaces.IExpansionModulesInfo)dialog.Controls.OfType<PropertyGrid>().First().SelectedObject;
                    info.QuantityOfModules = 99;
                    MainWindow.ReadMessageBox(text =>
                    {
                        refused = text;
                        info.QuantityOfModules = 3;
                        MainWindow.Once<ExpansionModulesMainDialog>(again => again.AcceptButton.PerformClick());
                    });
                    dialog.AcceptButton.PerformClick();
                });
                Click(main, "Configuration", "Expansion Module");
                Assert.Contains("0 to 7", refused);
                Assert.Equal(3, main.ScreenManager.GetMainProgram().ExpansionModulesInfo.QuantityOfModules);
                ContactAndCoil(main, "I30", "Q30");
                string code = Path.ChangeExtension(MainProgram(main).FileName, ".cod");
                File.Delete(code);
                MainWindow.WhenShown<Form>(box => box.DialogResult = DialogResult.OK);
                raise.Invoke(typeof(MainForm).GetProperty("ButtonConvertLadder", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main), null);
                Assert.True(File.Exists(code));
                Assert.Equal("", PanelConfigurationDialogsTests.ErrorLog());
            }
            finally
            {
                File.Delete(path);
                File.Delete(Path.ChangeExtension(path, ".cod"));
                AnswerNoWhenClosing();
            }
        }

        // Job: the module's slot double-clicked in the project window after the module configuration page is closed
        // leaves the module as it is and the tag editor hidden (it shows the module's first address only from the page).
        [Fact]
        public void ProjectWindow_DigitalModuleSlotDoubleClicked_WithTheModulePageClosed()
        {
            MainWindow.Run(SlotDoubleClickedWithThePageClosed);
        }

        public static void SlotDoubleClickedWithThePageClosed(MainForm main)
        {
            try
            {
                ModuleDropped(main).Close();
                var tree = (DevComponents.AdvTree.AdvTree)main.ProjectWindow.Controls.Find("trvProjectWindow", true)[0];
                System.Collections.Generic.IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));
                TreeNode slot = Nodes(((TreeView)tree).Nodes).First(n => n.Text.EndsWith("(FC6A-N08B1)"));
                tree.SelectedNode = (DevComponents.AdvTree.Node)slot;
                typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(slot, MouseButtons.Left, 2, 0, 0) });
                Assert.Equal(",FC6A-C16,FC6A-N08B1", Modules(main));
                Assert.False(main.TagCommentEditorWindow.Visible);
            }
            finally
            {
                AnswerNoWhenClosing();
            }
        }
    }
}
