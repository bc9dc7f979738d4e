using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindLDR.ScriptManager.Dialogs;
using WindLDR.ScriptManager.Interfaces;
using WindOINV3;
using WindOINV3.DialogManager;
using WINDLDR;
using Xunit;

namespace WindLDR.Tests
{
    // The panel screen editor's Configuration tab: its Data Storage Area, Text Manager and Script Manager, each
    // opened from the ribbon in the window opened in that mode (AOU), a value changed there and kept at OK, then the
    // project saved, closed and opened back (File > Save, Close, Open) and the value read again where the user sees it.
    [Collection(MainWindow.Collection)]
    public class PanelConfigurationToolsTests
    {
        // The new project's panel type and first base screen, answered as PanelEditorWindowTests answers them.
        public static void Loading() => PanelEditorWindowTests.Loading();

        // A Configuration tab item clicked as a user clicks it (the tab, then the item); it returns once its dialog
        // has closed.
        private static void Click(MainForm main, string item)
        {
            PanelEditorWindowTests.RibbonButton(main, "Configuration").PerformClick();
            PanelEditorWindowTests.RibbonButton(main, item).PerformClick();
        }

        // The project saved under name, closed, and opened back with its screen.
        private static void SaveCloseAndOpen(MainForm main, string name)
        {
            string path = Path.Combine(Path.GetTempPath(), name + ".pn4");
            LadderEditorWindowTests.AnswerFileDialog(path);
            PrintAndNetworkDialogsWindowTests.Click(main, "btnSave");
            PrintAndNetworkDialogsWindowTests.Click(main, "btnClose");
            MainWindow.WhenShown<OpenCloseDeleteScreenDialog>(dialog =>
            {
                dialog.lstScreenList.Items[0].Selected = true;
                dialog.btnOk.PerformClick();
            });
            LadderEditorWindowTests.AnswerFileDialog(path);
            PrintAndNetworkDialogsWindowTests.Click(main, "btnOpen");
        }

        // Job: Data Storage Area offers the operation log the range the panel's memory leaves it (the storage table
        // counts in bytes, as the dialog does), and a count changed there is kept at OK and through Save and Open.
        [Fact]
        public void DataStorageArea_OperationLogCountInItsRange_KeptThroughSaveAndOpen()
        {
            MainWindow.Run(DataStorageArea, panelEditor: true);
        }

        public static void DataStorageArea(MainForm main)
        {
            try
            {
                string range = null;
                MainWindow.WhenShown<DataStorageAreaManagementDialog>(dialog =>
                {
                    range = dialog.lblMinMaxOl.Text;
                    dialog.intInputOl.Value = 100;
                    dialog.btnOK.PerformClick();
                });
                Click(main, "Data Storage Area");
                Assert.Equal("(0-1024)", range);
                SaveCloseAndOpen(main, "Storage");
                int count = 0;
                MainWindow.WhenShown<DataStorageAreaManagementDialog>(dialog =>
                {
                    count = dialog.intInputOl.Value;
                    dialog.btnCancel.PerformClick();
                });
                Click(main, "Data Storage Area");
                Assert.Equal(100, count);
            }
            finally
            {
                LadderEditorWindowTests.AnswerNoWhenClosing();
            }
        }

        // Job: the Text Manager opens with the machine's fonts listed (its font list asks the screen's device context
        // for them), and a text typed into its first cell is kept at OK and through Save and Open.
        [Fact]
        public void TextManager_TextAdded_KeptThroughSaveAndOpen()
        {
            MainWindow.Run(TextManager, panelEditor: true);
        }

        public static void TextManager(MainForm main)
        {
            try
            {
                List<string> fonts = null;
                MainWindow.WhenShown<TextManagerDialog>(dialog =>
                {
                    // The dialog's handler, which its OK button calls, holds the fonts it listed.
                    var events = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog.btnOK);
                    object handler = events[typeof(Control).GetField("ClickEvent", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)].Target;
                    fonts = (List<string>)handler.GetType().GetField("installedFontsList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(handler);
                    DataGridView grid = dialog.dataGridTextManager;
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = "Hello";
                    grid.EndEdit();
                    dialog.btnOK.PerformClick();
                });
                Click(main, "Text Manager");
                Assert.Contains(FontFamily.GenericSansSerif.Name, fonts);
                SaveCloseAndOpen(main, "Texts");
                string text = null;
                MainWindow.WhenShown<TextManagerDialog>(dialog =>
                {
                    text = dialog.dataGridTextManager.Rows[0].Cells[0].Value?.ToString();
                    dialog.btnCancel.PerformClick();
                });
                Click(main, "Text Manager");
                Assert.Equal("Hello", text);
            }
            finally
            {
                LadderEditorWindowTests.AnswerNoWhenClosing();
            }
        }

        // Job: the Script Manager adds a script that writes the panel's own data register, which compiles (the
        // compiler finds the device in the project's device files, a word device typed as a word), and the script is
        // kept through Save and Open, compiling again as it is read back with its data type.
        [Fact]
        public void ScriptManager_ScriptWritingThePanelsDataRegister_KeptThroughSaveAndOpen()
        {
            MainWindow.Run(ScriptManager, panelEditor: true);
        }

        public static void ScriptManager(MainForm main)
        {
            try
            {
                // The editor opened by Add: a name and the script typed, then OK (a box asking to keep a script with
                // errors is answered Yes, so that the error is read below).
                MainWindow.WhenShown<ScriptEditorDialog>(editor =>
                {
                    ((TextBox)PanelEditorWindowTests.Find(editor, c => c.GetType() == typeof(TextBox))).Text = "Register";
                    editor.txtScript.Text = "[LDR 0] = 5;";
                    PanelEditorWindowTests.Press(editor, "OK");
                });
                MainWindow.Once<ScriptManagerDialog>(dialog =>
                {
                    ((Button)PanelEditorWindowTests.Find(dialog, c => c.Name == "btnAdd")).PerformClick();
                    ((Button)PanelEditorWindowTests.Find(dialog, c => c.Name == "btnClose")).PerformClick();
                });
                Click(main, "Script Manager");
                IScript script = WNVManager.Default.ScriptListWNV.Values.Single();
                Assert.Equal("OK", script.Error);
                SaveCloseAndOpen(main, "Scripts");
                script = WNVManager.Default.ScriptListWNV.Values.Single();
                Assert.Equal("Register", script.ScriptName);
                Assert.Contains("LDR", script.ScriptData);
                Assert.Equal("OK", script.Error);
            }
            finally
            {
                LadderEditorWindowTests.AnswerNoWhenClosing();
            }
        }
    }
}
