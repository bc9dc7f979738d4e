using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindOINV3;
using WindOINV3.DialogManager;
using WINDLDR;
using Xunit;

namespace WindLDR.Tests
{
    // The panel screen editor's project jobs, each run in the window as the program opens it in that mode (AOU), through
    // the window's own commands. Its load starts a new project: the panel type dialog (HG2G-5F) and the first base
    // screen's property dialog are answered as a user answers them (Loading, before the window opens).
    [Collection(MainWindow.Collection)]
    public class PanelProjectWindowTests
    {
        private static Control Find(Control control, Func<Control, bool> match) =>
            match(control) ? control : control.Controls.Cast<Control>().Select(c => Find(c, match)).FirstOrDefault(c => c != null);

        private static ToolStripItem RibbonButton(Control control, string text) =>
            control.Controls.OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).FirstOrDefault(i => i.Visible && i.Text == text)
            ?? control.Controls.Cast<Control>().Where(c => c.Visible).Select(c => RibbonButton(c, text)).FirstOrDefault(i => i != null);

        private static void Press(Control dialog, string text) => ((Button)Find(dialog, c => c is Button && c.Text == text)).PerformClick();

        // An application menu button of the window clicked as a user clicks it: its tool strip item (the stand-in's view).
        private static void Click(MainForm main, string button)
        {
            object item = typeof(MainForm).GetField(button, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(main);
            ((ToolStripItem)item.GetType().GetField("View", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(item)).PerformClick();
        }

        // The panel type dialog: HG2G-5F picked, Next to the communication driver's page, then (once that page has
        // filled) Finish. The base screen's dialog that follows: OK.
        public static void Loading()
        {
            MainWindow.WhenShown<OITypeDialog>(dialog =>
            {
                dialog.lstOIType.SelectedValue = "HG2G-5F";
                Press(dialog, dialog.MainWizard.NextButtonText);
                var later = new Timer { Interval = 1000 };
                later.Tick += (sender, e) => { later.Stop(); Press(dialog, dialog.MainWizard.FinishButtonText); };
                later.Start();
            });
            MainWindow.WhenShown<ScreenPropertyDialog>(dialog => dialog.btnOk.PerformClick());
        }

        // Job: a new HG2G-5F project with a second base screen (Home > Base Screen), saved through the application menu's
        // Save, its file dialog answered: the project file is written. (Opening it back is not followed here: the save
        // writes no project settings file, as the extended host communication data doesn't ship; see the report.)
        [Fact]
        public void NewProject_WithABaseScreenAdded_Saved()
        {
            MainWindow.Run(Save, panelEditor: true);
        }

        public static void Save(MainForm main)
        {
            string path = Path.Combine(Path.GetTempPath(), "Pump.pn4");
            MainWindow.WhenShown<ScreenPropertyDialog>(dialog => dialog.btnOk.PerformClick());
            RibbonButton(main, "Base Screen").PerformClick();
            Assert.Equal(2, WNVScreenEntityManager.Default.ScreenList.List.Count);
            MainForms8Tests.AnswerFileDialog(path);
            Click(main, "btnSave");
            Assert.True(File.Exists(path));
            Assert.Equal(path, WNVManager.Default.CurrentProjectSavePath);
            MainForms8Tests.AnswerNoWhenClosing();
        }
    }
}
