using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindOINV3;
using WINDLDR;
using Xunit;

namespace WindLDR.Tests
{
    // The panel screen editor's error logs (NV4LogFile~*.txt and WLRLogFile~*.txt in the temporary folder) on ordinary
    // use, in the window opened in that mode (AOU).
    [Collection(MainWindow.Collection)]
    public class PanelErrorLogWindowTests
    {
        // The new project's panel type and first base screen, answered as PanelEditorWindowTests answers them.
        public static void Loading() => PanelEditorWindowTests.Loading();

        private static string ErrorLog() =>
            string.Concat(Directory.GetFiles(Path.GetTempPath(), "*LogFile~*").OrderBy(f => f).Select(File.ReadAllText));

        // Job: the start and the new project (the mapping's validation, the public preferences, the EDS folder, the
        // load's screen tabs cleared) leave the error logs empty; a bit button placed (its row made the list's current
        // one) and the project check that Online > Simulator runs (it rebuilds the object list and stops at the
        // button's missing device) add nothing to them, and the list paints its row.
        [Fact]
        public void PartPlacedAndProjectCheck_AddNothingToTheErrorLog()
        {
            MainWindow.Run(PlaceAndCheck, panelEditor: true);
        }

        public static void PlaceAndCheck(MainForm main)
        {
            string before = ErrorLog();
            Assert.Equal("", before);
            PanelPartsWindowTests.Place(main.nvPartObject.ButtonWNVBitButton, 40, 40);
            DataGridView list = main.wnvObjectList1.dataGridViewX;
            Assert.True(list.Rows.Cast<DataGridViewRow>().Single().Selected);

            LadderEditorWindowTests.AnswerFileDialog(Path.Combine(Path.GetTempPath(), "Log.pn4"));
            PrintAndNetworkDialogsWindowTests.Click(main, "btnSave");
            string shown = null;
            MainWindow.ReadMessageBox(text => shown = text);
            main.ValidateProjectBeforeDownloading(true, false);
            Assert.Equal("WNV_INFO_WINDOW_ERROR_DETECTED_50", shown);
            Assert.Single(list.Rows.Cast<DataGridViewRow>());
            list.Refresh();
            Assert.Equal(before, ErrorLog());
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }

        // Job: the application menu's Options closed with Cancel (the options are applied to the ladder editor's project
        // window only, whose tree the panel editor never builds) leaves the quick access toolbar's items in their order
        // (the options write it back from the layout they read), then File > Close of the new project (not saved) and
        // File > Exit (the tag editor's close at the exit, after the project's temporary folder is gone) add nothing to
        // the error logs.
        [Fact]
        public void OptionsCancelled_ThenCloseAndExit_AddNothingToTheErrorLog()
        {
            MainWindow.Run(OptionsCancelledThenCloseAndExit, panelEditor: true);
        }

        public static void OptionsCancelledThenCloseAndExit(MainForm main)
        {
            string toolbar = string.Join(",", main.MainRibbon.QuickToolbarItems.Select(i => i.Name));
            MainWindow.WhenShown<WindOINV4.CommonDialog.WindLDROptions>(dialog => dialog.DialogResult = DialogResult.Cancel);
            PrintAndNetworkDialogsWindowTests.Click(main, "buttonOptions");
            Assert.Equal("", ErrorLog());
            Assert.Equal(toolbar, string.Join(",", main.MainRibbon.QuickToolbarItems.Select(i => i.Name)));
            LadderEditorWindowTests.AnswerNoWhenClosing();
            PrintAndNetworkDialogsWindowTests.Click(main, "btnClose");
            PrintAndNetworkDialogsWindowTests.Click(main, "btnExit");
            Assert.Equal("", ErrorLog());
        }
    }
}
