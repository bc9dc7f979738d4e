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
        // An application menu button of the window clicked as a user clicks it: its tool strip item (the stand-in's view).
        private static void Click(MainForm main, string button)
        {
            object item = typeof(MainForm).GetField(button, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(main);
            ((ToolStripItem)item.GetType().GetField("View", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(item)).PerformClick();
        }

        // The load's new project (HG2G-5F, its first base screen), answered as in the panel editor's other window jobs.
        public static void Loading() => PanelEditorWindowTests.Loading();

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
            PanelEditorWindowTests.RibbonButton(main, "Base Screen").PerformClick();
            Assert.Equal(2, WNVScreenEntityManager.Default.ScreenList.List.Count);
            MainForms8Tests.AnswerFileDialog(path);
            Click(main, "btnSave");
            Assert.True(File.Exists(path));
            Assert.Equal(path, WNVManager.Default.CurrentProjectSavePath);
            MainForms8Tests.AnswerNoWhenClosing();
        }
    }
}
