using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WINDLDR;
using Xunit;

namespace WindLDR.Tests
{
    // The main window's print preview and network settings dialogs, each run in the window as the program opens it
    // (MainWindow), through the window's own buttons.
    [Collection(MainWindow.Collection)]
    public class PrintAndNetworkDialogsWindowTests
    {
        // A DotNetBar item of the window clicked as a user clicks it: its tool strip item (the stand-in's view).
        internal static void Click(MainForm main, string button)
        {
            object item = typeof(MainForm).GetField(button, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(main);
            ((ToolStripItem)item.GetType().GetField("View", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(item)).PerformClick();
        }

        // Job: the application menu's Print Preview shows the ladder's first page, drawn into the preview window. The
        // page settings come from the machine's printer: with none installed the preview says the data is too large,
        // as on Windows (under Mono the printers are CUPS's). Save after the preview writes the project's file.
        [Fact]
        public void PrintPreview_ShowsTheLaddersFirstPage()
        {
            MainWindow.Run(PrintPreview);
        }

        public static void PrintPreview(MainForm main)
        {
            WINDLDR.CustomPrintPreviewDialog.CustomPrintPreviewDialog preview = null;
            Image page = null;
            MainWindow.WhenShown<WINDLDR.CustomPrintPreviewDialog.CustomPrintPreviewDialog>(dialog =>
            {
                preview = dialog;
                page = (Image)dialog.pictureBox1.Image?.Clone();
                dialog.Close();
            });
            Click(main, "btnPrintPreview");
            Assert.NotNull(preview);
            Assert.NotNull(page);
            Assert.True(page.Width > 0 && page.Height > 0);
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".pjw");
            LadderEditorWindowTests.AnswerFileDialog(path);
            Click(main, "btnSave");
            Assert.True(System.IO.File.Exists(path));
        }
    }
}
