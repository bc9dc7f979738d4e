using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DialogManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Structures;
using WINDLDR;
using Xunit;

namespace WindLDR.Tests
{
    // The main window's ladder editor jobs, each run in the window as the program opens it (MainWindow), through the
    // window's own commands: ExcuteFileMenuCommand with the codes its buttons pass, the ribbon's buttons, and the keys
    // typed into the ladder page.
    [Collection(MainWindow.Collection)]
    public class LadderEditorWindowTests
    {
        internal static object Active(MainForm main)
        {
            return typeof(MainForm).GetMethod("GetActiveDocument", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
        }

        private static IProgram MainProgram(MainForm main)
        {
            return (IProgram)main.ScreenManager.GetMainProgram();
        }

        // The instructions of a rung as "mnemonic operand", its rails left out.
        internal static string[] Instructions(MainForm main, int rung, IProgram program = null)
        {
            IRung r = (program ?? MainProgram(main)).GetRung(rung);
            return Enumerable.Range(0, r.GetRungElementCount()).Select(r.GetRungElement)
                .Where(e => e.GetCoilType() == CoilTypes.NormallyOpen || e.GetCoilType() == CoilTypes.Out)
                .Select(e => (e.GetCoilType() == CoilTypes.NormallyOpen ? "LOD " : "OUT ") + e.GetOperandList()[0].AllocationNumber).ToArray();
        }

        // An instruction entered as a user enters it on the ladder page: its first letter typed, the instruction picked
        // in the list that opens, its operand typed into the operand dialog.
        internal static void Type(MainForm main, string instruction, string operand)
        {
            MainWindow.WhenShown<ItemListDialog>(list =>
            {
                ListBox items = list.Controls.OfType<ListBox>().First();
                items.SelectedIndex = items.Items.IndexOf(instruction);
                list.AcceptButton.PerformClick();
            });
            MainWindow.WhenShown<TextInputDialog>(dialog =>
            {
                dialog.Controls.OfType<TextBox>().First().Text = operand;
                dialog.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
            });
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Active(main), new object[] { new KeyPressEventArgs(instruction[0]) });
        }

        internal static void CursorRight(MainForm main)
        {
            Message message = new Message();
            ((LadderEditorPage)Active(main)).DummyProcessCmdKey(ref message, Keys.Right);
        }

        // A contact X0 and a coil Y0 in the current rung, the cursor moved on between them as a user moves it.
        private static void ContactAndCoil(MainForm main)
        {
            Type(main, "LOD", "X0");
            CursorRight(main);
            Type(main, "OUT", "Y0");
        }

        internal static void CursorLeft(MainForm main)
        {
            Message message = new Message();
            ((LadderEditorPage)Active(main)).DummyProcessCmdKey(ref message, Keys.Left);
        }

        // The window is closed after the job; a changed project's save question is answered No, as a user would.
        internal static void AnswerNoWhenClosing()
        {
            MainWindow.WhenShown<Form>(box => box.DialogResult = DialogResult.No);
        }

        // Mono's file dialog is a form: the file name typed into it and its Save or Open button pressed.
        internal static void AnswerFileDialog(string path)
        {
            MainWindow.WhenShown<Form>(dialog =>
            {
                dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("*")).Text = path;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            });
        }

        private static ToolStripItem RibbonButton(Control control, string text) =>
            control.Controls.OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).FirstOrDefault(i => i.Visible && i.Text == text)
            ?? control.Controls.Cast<Control>().Where(c => c.Visible).Select(c => RibbonButton(c, text)).FirstOrDefault(i => i != null);

        private static IEnumerable<Control> Inside(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Inside(c)));

        // A row of the property sheet clicked, as a user clicks it by its label: the grid's text box then shows its text.
        private static TextBox SheetRow(PropertyGrid grid, string label)
        {
            GridItem root = grid.SelectedGridItem;
            while (root.Parent != null)
            {
                root = root.Parent;
            }
            grid.SelectedGridItem = root.GridItems.Cast<GridItem>().SelectMany(c => c.GridItems.Cast<GridItem>()).First(i => i.Label.Trim('\u200B') == label);
            return Inside(grid).OfType<TextBox>().First(t => t.Visible);
        }

        // Text typed into the sheet's text box, then Enter (the key the box hands on to the grid).
        internal static void TypeInto(TextBox box, string text)
        {
            box.Text = text;
            typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { Keys.Enter });
        }

        // Job: the main window opens with its managers joined and the load's new project in its ladder editor page.
        [Fact]
        public void MainWindow_Opens_WithItsManagersAndANewProject()
        {
            MainWindow.Run(Opens);
        }

        public static void Opens(MainForm main)
        {
            Assert.True(main.Visible);
            Assert.Same(main, MainForm.Instance);
            Assert.NotNull(main.ScreenManager);
            Assert.IsAssignableFrom<LadderEditorPage>(Active(main));
            Assert.Equal(1, ((IProgram)main.ScreenManager.GetMainProgram()).GetRungCount());
            // The page can be seen: the window's visible child at the page's centre is the MDI client holding it.
            Form page = (Form)Active(main);
            System.Drawing.Point centre = page.PointToScreen(new System.Drawing.Point(page.ClientSize.Width / 2, page.ClientSize.Height / 2));
            Assert.Same(page.Parent, main.GetChildAtPoint(main.PointToClient(centre), GetChildAtPointSkip.Invisible));
        }

        // Job: View > Project Window docks the project window, its tree naming the project, at the page's left; until
        // then the page has the window's width: no empty dock room and no window of the panel editor's beside it.
        [Fact]
        public void ProjectWindow_FromTheViewTab_IsDockedBesideThePage()
        {
            MainWindow.Run(ProjectWindowDocked);
        }

        public static void ProjectWindowDocked(MainForm main)
        {
            Form page = (Form)Active(main);
            System.Drawing.Rectangle shown = System.Drawing.Rectangle.Intersect(main.RectangleToScreen(main.ClientRectangle), Screen.PrimaryScreen.Bounds);
            int middle = page.PointToScreen(new System.Drawing.Point(0, page.ClientSize.Height / 2)).Y;
            Func<int, Control> seenAt = x => main.GetChildAtPoint(main.PointToClient(new System.Drawing.Point(x, middle)), GetChildAtPointSkip.Invisible);
            Assert.Same(page.Parent, seenAt(shown.Left + 10));
            Assert.Same(page.Parent, seenAt(shown.Right - 10));

            Control ribbon = main.Controls.Find("ribbonMain", true)[0];
            RibbonButton(ribbon, "View").PerformClick();
            RibbonButton(ribbon, "Project Window").PerformClick();
            Assert.True(seenAt(shown.Left + 10).Contains(main.ProjectWindow));
            Assert.EndsWith(".pjw", ((TreeView)main.ProjectWindow.Controls.Find("trvProjectWindow", true)[0]).Nodes[0].Text);
            Assert.Same(page.Parent, seenAt(main.ProjectWindow.RectangleToScreen(main.ProjectWindow.ClientRectangle).Right + 10));
        }

        // Job: File > New (2000) closes the changed project, its save question answered No, and opens a fresh one.
        [Fact]
        public void FileNew_OpensAFreshProject()
        {
            MainWindow.Run(FileNew);
        }

        public static void FileNew(MainForm main)
        {
            object loaded = Active(main);
            MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.EditAppendRung);
            MainWindow.WhenShown<Form>(box => box.DialogResult = DialogResult.No);
            MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.FileNew);
            Assert.IsAssignableFrom<LadderEditorPage>(Active(main));
            Assert.NotSame(loaded, Active(main));
            Assert.Equal(1, MainProgram(main).GetRungCount());
        }

        // Job: Append Rung (2010) adds a rung after the cursor's, Insert Rung (2007) one before it.
        [Fact]
        public void AppendRungAndInsertRung_AddRungs()
        {
            MainWindow.Run(AppendAndInsert);
        }

        public static void AppendAndInsert(MainForm main)
        {
            try
            {
                Type(main, "LOD", "X0");
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.EditAppendRung);
                Assert.Equal(2, MainProgram(main).GetRungCount());
                Assert.Equal(new[] { "LOD X0000" }, Instructions(main, 0));
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.EditInsertRung);
                Assert.Equal(3, MainProgram(main).GetRungCount());
                Assert.Equal(new[] { "LOD X0000" }, Instructions(main, 0));
                Assert.Empty(Instructions(main, 1));
            }
            finally
            {
                AnswerNoWhenClosing();
            }
        }

        // Job: a normally open contact and an output coil entered with their operands typed into the operand dialog
        // stand in the rung; Undo (2029) takes the coil back.
        [Fact]
        public void ContactAndCoil_PlacedWithTheirOperands_UndoTakesTheCoilBack()
        {
            MainWindow.Run(PlaceAndUndo);
        }

        public static void PlaceAndUndo(MainForm main)
        {
            try
            {
                ContactAndCoil(main);
                Assert.Equal(new[] { "LOD X0000", "OUT Y0000" }, Instructions(main, 0));
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.EditUndo);
                Assert.Equal(1, MainProgram(main).GetRungCount());
                Assert.Equal(new[] { "LOD X0000" }, Instructions(main, 0));
            }
            finally
            {
                AnswerNoWhenClosing();
            }
        }

        // Job: the project another WindLDR asks this one to open over their link (IWindLDRServerToWindLDR.OpenProject,
        // straight to OpenProjectFile) is not there: the open fails and the open project stays, its contact in it.
        [Fact]
        public void OpenProject_OfAMissingFile_LeavesTheOpenProjectAsItWas()
        {
            MainWindow.Run(OpenMissingProject);
        }

        public static void OpenMissingProject(MainForm main)
        {
            try
            {
                Type(main, "LOD", "X0");
                Assert.False(((IWindLDRServerToWindLDR)main).OpenProject(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pjw")));
                Assert.NotNull(MainProgram(main));
                Assert.Equal(new[] { "LOD X0000" }, Instructions(main, 0));
            }
            finally
            {
                AnswerNoWhenClosing();
            }
        }

        // Job: a contact placed, Ctrl+Z (the quick access toolbar's Undo) takes it back and Ctrl+Y (Redo) brings it again;
        // the Delete key deletes the selected contact, as Home > Delete does, and Ctrl+Z brings it back; Home > Enable
        // Disable Rung disables the rung, and Ctrl+Z enables it again.
        [Fact]
        public void Undo_Redo_AndTheDeleteKey_OnTheLadderPage()
        {
            MainWindow.Run(UndoRedoAndDeleteKey);
        }

        public static void UndoRedoAndDeleteKey(MainForm main)
        {
            try
            {
                Type(main, "LOD", "X0");
                Key(main, Keys.Control | Keys.Z);
                Assert.Empty(Instructions(main, 0));
                Key(main, Keys.Control | Keys.Y);
                Assert.Equal(new[] { "LOD X0000" }, Instructions(main, 0));
                Key(main, Keys.Delete);
                Assert.Empty(Instructions(main, 0));
                Key(main, Keys.Control | Keys.Z);
                Assert.Equal(new[] { "LOD X0000" }, Instructions(main, 0));
                FbdAndScriptWindowTests.Click(main, "ButtonEnableDisableRung");
                Assert.True(MainProgram(main).GetRung(0).IsRungCommented());
                Key(main, Keys.Control | Keys.Z);
                Assert.False(MainProgram(main).GetRung(0).IsRungCommented());
                FbdAndScriptWindowTests.Click(main, "ButtonIncrementCoil");
                Assert.Equal(new[] { "LOD I0001" }, Instructions(main, 0));
            }
            finally
            {
                AnswerNoWhenClosing();
            }
        }

        // A key pressed on the ladder page, which hands on what it doesn't take itself (the window's shortcuts).
        private static void Key(MainForm main, Keys key)
        {
            Message message = new Message();
            ((LadderEditorPage)Active(main)).DummyProcessCmdKey(ref message, key);
        }

        // Job: Save (2002) of the new project asks for its file name and writes it; File New, then Open (2001) of that
        // file brings its rungs and instructions back, and those of its subroutine (Home > New Subroutine), with no warning
        // box (the footer's, which stops the job when its reading goes out of step).
        [Fact]
        public void SavedProject_OpensAgainWithItsRungsAndInstructions()
        {
            MainWindow.Run(SaveAndOpen);
        }

        public static void SaveAndOpen(MainForm main)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pjw");
            try
            {
                ContactAndCoil(main);
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.EditAppendRung);
                MainWindow.WhenShown<SettingsEditDialog>(dialog => dialog.AcceptButton.PerformClick());
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.NewSubroutine);
                Type(main, "LOD", "M5");
                CursorRight(main);
                Type(main, "OUT", "Q3");
                AnswerFileDialog(path);
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.FileSave);
                Assert.True(File.Exists(path));

                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.FileNew);
                Assert.Equal(1, MainProgram(main).GetRungCount());
                AnswerFileDialog(path);
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.FileOpen);
                Assert.Equal(2, MainProgram(main).GetRungCount());
                Assert.Equal(new[] { "LOD", "OUT" }, Instructions(main, 0).Select(i => i.Split(' ')[0]));
                Assert.Equal(new[] { "LOD M0005", "OUT Q0003" }, Instructions(main, 0, Assert.Single(((ILadder)MainProgram(main)).Subroutines)));
            }
            finally
            {
                File.Delete(path);
                AnswerNoWhenClosing();
            }
        }

        // Job: Convert compiles the program: a contact and coil convert, with nothing in the info window; a rung
        // holding only a contact is listed there as an error of that rung.
        [Fact]
        public void Convert_ListsARungHoldingOnlyAContactInTheInfoWindow()
        {
            MainWindow.Run(Convert);
        }

        public static void Convert(MainForm main)
        {
            try
            {
                ListView messages = main.InfoWindow.Controls.OfType<ListView>().First();
                ContactAndCoil(main);
                MainWindow.WhenShown<Form>(box => box.DialogResult = DialogResult.OK);
                RibbonButton(main, "Convert Ladder").PerformClick();
                Assert.Empty(messages.Items);

                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.EditAppendRung);
                Type(main, "LOD", "X1");
                MainWindow.WhenShown<Form>(box => box.DialogResult = DialogResult.OK);
                RibbonButton(main, "Convert Ladder").PerformClick();
                Assert.True(main.InfoWindow.Visible);
                ListViewItem error = Assert.Single(messages.Items.Cast<ListViewItem>());
                Assert.Equal("2", error.SubItems[3].Text);
                // The compiler's "output not connected" error, help topic 22.
                Assert.Equal(22, ((IError)error.Tag).ErrorHelpId);
            }
            finally
            {
                AnswerNoWhenClosing();
            }
        }

        // Job: the status bar's PLC menu changes a new project to a model of another family (FC4A-C10R2X, its question
        // answered Yes); a contact and a coil placed there convert (the ribbon's Convert) into the program's code file,
        // with nothing written to the error log. The same on FT1A-12's ladder program, its internal relays and timers, a
        // MOV whose typed source and destination stand in its S1 and D1, and a compare CMP=; the code file holds the timer's
        // and the compare's code.
        [Fact]
        public void PlcChangedToAnotherFamily_ARungPlacedThereConverts()
        {
            MainWindow.Run(ChangePlcAndConvert);
        }

        public static void ChangePlcAndConvert(MainForm main)
        {
            try
            {
                MethodInfo click = typeof(BaseItem).GetMethod("RaiseClick", BindingFlags.NonPublic | BindingFlags.Instance);
                // The ribbon's Convert writes the program's code file and nothing to the error log.
                void ConvertsWithNothingLogged()
                {
                    string code = Path.ChangeExtension(MainProgram(main).FileName, ".cod");
                    File.Delete(code);
                    MainWindow.WhenShown<Form>(box => box.DialogResult = DialogResult.OK);
                    click.Invoke(typeof(MainForm).GetProperty("ButtonConvertLadder", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main), null);
                    Assert.True(File.Exists(code));
                    Assert.Equal("", PanelConfigurationDialogsTests.ErrorLog());
                }
                BaseItem plc = main.MainStatusBar.Items["btnStbrPLCSelection"];
                MainWindow.WhenShown<Form>(box => box.DialogResult = DialogResult.Yes);
                click.Invoke(plc.SubItems["FC4A-C10R2X"], null);
                Assert.Equal("FC4A-C10R2X", plc.Text);
                ContactAndCoil(main);
                ConvertsWithNothingLogged();

                MainWindow.WhenShown<Form>(box => box.DialogResult = DialogResult.Yes);
                click.Invoke(plc.SubItems["FT1A-12"].SubItems["Ladder"], null);
                Type(main, "LOD", "M0");
                CursorRight(main);
                Type(main, "TIM", "T0" + Environment.NewLine + "100");
                IRung rung = MainProgram(main).GetRung(0);
                string[] operands = Enumerable.Range(0, rung.GetRungElementCount()).Select(i => rung.GetRungElement(i).GetOperandList()?.FirstOrDefault()?.AllocationNumber).ToArray();
                Assert.Contains("M0000", operands);
                Assert.Contains("T0000", operands);
                // MOV's lines are its source and destination, in the places after its mnemonic's (S1, D1).
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.EditAppendRung);
                Type(main, "LOD", "M1");
                CursorRight(main);
                Type(main, "MOV", "100" + Environment.NewLine + "D0");
                IRung moves = MainProgram(main).GetRung(1);
                List<OperandStruct> move = Enumerable.Range(0, moves.GetRungElementCount()).Select(moves.GetRungElement)
                    .Single(e => e.GetCoilType() == CoilTypes.Move).GetOperandList();
                Assert.Equal(new[] { "100", "D0000" }, new[] { move[1].AllocationNumber, move[2].AllocationNumber });
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.EditAppendRung);
                Type(main, "LOD", "M2");
                CursorRight(main);
                Type(main, "CMP=", "D0" + Environment.NewLine + "5" + Environment.NewLine + "M0");
                ConvertsWithNothingLogged();
                // TIM T0 100 and CMP=(W) D0 5 M0 as FT1A-InstructionInfo.xml's rows give them.
                byte[] code = File.ReadAllBytes(Path.ChangeExtension(MainProgram(main).FileName, ".cod"));
                bool Holds(params byte[] part) => Enumerable.Range(0, code.Length - part.Length + 1).Any(i => !part.Where((b, k) => code[i + k] != b).Any());
                Assert.True(Holds(0x0E, 0, 0, 0, 0, 0, 0, 0xC0, 100, 0));
                Assert.True(Holds(0x18, 0, 4, 0, 0, 0, 0, 0, 2, 0xC0, 0, 0, 0, 0xC0, 5, 0, 0, 0x10, 0, 0));
            }
            finally
            {
                AnswerNoWhenClosing();
            }
        }

        // Job: on FC6A-C16 (the PLC menu, Yes), whose module configuration page opens behind the ladder page, C typed on
        // the ladder page is not taken as the mnemonic of that page's &Configure: it opens the instruction list, CNT C0 10.
        [Fact]
        public void Fc6aLadderPage_CTyped_OpensTheInstructionList()
        {
            MainWindow.Run(CTypedOnFc6a);
        }

        public static void CTypedOnFc6a(MainForm main)
        {
            try
            {
                MainWindow.WhenShown<Form>(box => box.DialogResult = DialogResult.Yes);
                typeof(BaseItem).GetMethod("RaiseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(main.MainStatusBar.Items["btnStbrPLCSelection"].SubItems["FC6A-C16"], null);
                // C as typed: its WM_CHAR pre-processed (where the window's mnemonics are asked), then its key press.
                Form page = (Form)Active(main);
                Message c = Message.Create(page.Handle, 0x0102, (IntPtr)'C', IntPtr.Zero);
                Assert.False(page.PreProcessMessage(ref c));
                Type(main, "CNT", "C0" + Environment.NewLine + "10");
                IRung rung = MainProgram(main).GetRung(0);
                Assert.Contains(Enumerable.Range(0, rung.GetRungElementCount()).Select(rung.GetRungElement),
                    e => e.GetCoilType() == CoilTypes.CounterAdding && e.GetOperandList()[0].AllocationNumber == "C0000");
            }
            finally
            {
                AnswerNoWhenClosing();
            }
        }

        // Job: an operand the tag validator refuses, ZZ9 typed for OUT, is refused in the operand dialog with the
        // validator's message and the dialog stays open; Y2 typed then is taken, as is a timer TIM with T0 and 100.
        [Fact]
        public void OperandDialog_RefusesZZ9_WithTheValidatorsMessage_AndTakesY2()
        {
            MainWindow.Run(OperandRefused);
        }

        public static void OperandRefused(MainForm main)
        {
            try
            {
                Type(main, "LOD", "X1");
                CursorRight(main);
                string message = null;
                bool stayedOpen = false;
                MainWindow.WhenShown<ItemListDialog>(list =>
                {
                    ListBox items = list.Controls.OfType<ListBox>().First();
                    items.SelectedIndex = items.Items.IndexOf("OUT");
                    list.AcceptButton.PerformClick();
                });
                MainWindow.Once<TextInputDialog>(dialog =>
                {
                    MainWindow.ReadMessageBox(text => message = text);
                    Button ok = dialog.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.OK);
                    dialog.Controls.OfType<TextBox>().First().Text = "ZZ9";
                    ok.PerformClick();
                    stayedOpen = dialog.Visible;
                    dialog.Controls.OfType<TextBox>().First().Text = "Y2";
                    ok.PerformClick();
                });
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Active(main), new object[] { new KeyPressEventArgs('O') });
                Assert.Equal("OUT - ZZ9: Invalid operand.", message);
                Assert.True(stayedOpen);
                Assert.Equal(new[] { "LOD X0001", "OUT Y0002" }, Instructions(main, 0));
                Type(main, "TIM", "T0" + Environment.NewLine + "100");
                IRung rung = MainProgram(main).GetRung(0);
                Assert.Contains(new[] { "T0000", "100" }, Enumerable.Range(0, rung.GetRungElementCount())
                    .Select(i => rung.GetRungElement(i).GetOperandList()?.Select(o => o.AllocationNumber).ToArray()));
            }
            finally
            {
                AnswerNoWhenClosing();
            }
        }

        // Job: View > Property Sheet docks the sheet; the contact selected on the page shows its operand there. An operand
        // typed into the sheet is drawn on the rung; one the tag validator refuses is answered with its message, and the
        // rung keeps its operand.
        [Fact]
        public void PropertySheet_ShowsTheSelectedContact_AndChangesItsOperand()
        {
            MainWindow.Run(PropertySheet);
        }

        public static void PropertySheet(MainForm main)
        {
            try
            {
                Control ribbon = main.Controls.Find("ribbonMain", true)[0];
                RibbonButton(ribbon, "View").PerformClick();
                RibbonButton(ribbon, "Property Sheet").PerformClick();
                PropertyGrid grid = Inside(main.PropertyWindow).OfType<PropertyGrid>().Single();
                Type(main, "LOD", "X1");
                CursorRight(main);
                CursorLeft(main);
                Assert.True(grid.Visible);
                Assert.Equal("X0001", SheetRow(grid, "Device").Text);
                // The row's name takes the room of "Device" alone: what leads it to keep the sheet's order is drawn as nothing.
                Assert.Equal(TextRenderer.MeasureText("Device", grid.Font), TextRenderer.MeasureText(grid.SelectedGridItem.Label, grid.Font));

                TypeInto(SheetRow(grid, "Device"), "X2");
                Assert.Equal(new[] { "LOD X0002" }, Instructions(main, 0));
                Assert.Equal("X0002", SheetRow(grid, "Device").Text);

                string refused = null;
                MainWindow.ReadMessageBox(text => refused = text);
                TypeInto(SheetRow(grid, "Device"), "ZZ9");
                Assert.Equal("Invalid operand.", refused);
                Assert.Equal(new[] { "LOD X0002" }, Instructions(main, 0));
            }
            finally
            {
                AnswerNoWhenClosing();
            }
        }

        // Job: in a new profile, the application menu's WindLDR Options, Ladder Preferences' columns fixed at 15, the automatic
        // save every 15 minutes and OK: the ladder takes 15 columns, the options loaded again (as at the next start) keep the
        // 15 minutes, and nothing is written to the error log (OK writes the preference profile).
        [Fact]
        public void Options_ColumnsFixedAndOk_AreTakenWithNothingLogged()
        {
            MainWindow.Run(OptionsOk);
        }

        public static void OptionsOk(MainForm main)
        {
            MainWindow.WhenShown<WindOINV4.CommonDialog.WindLDROptions>(dialog =>
            {
                Func<string, object> field = name => dialog.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                ((CheckBoxItem)field("chkFixNoColumns")).Checked = true;
                ((NumericUpDown)field("intInputNoOfLadderColumns")).Value = 15;
                ((NumericUpDown)field("intInputAutomaticFileSaveDuration")).Value = 15;
                ((Button)field("btnOk")).PerformClick();
            });
            PrintAndNetworkDialogsWindowTests.Click(main, "buttonOptions");
            Assert.Equal(15, WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo);
            typeof(MainForm).GetMethod("InitWindLDROptionData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { WindLDR.Globals.WindLDROptions.WindLDROptionsData.Instance.StartupLanguage });
            Assert.Equal(15, WindLDR.Globals.WindLDROptions.WindLDROptionsData.Instance.AutomaticFileSaveDuration);
            Assert.Empty(Directory.GetFiles(Path.GetTempPath(), "*LogFile*"));
        }
    }
}
