using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindOINV3;
using WindOINV3.DialogManager;
using WindOINV3.Drawing;
using WindOINV3.Drawing.DrawObjects;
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
        // The load's new project (HG2G-5F, its first base screen), answered as in the panel editor's other window jobs.
        public static void Loading() => PanelEditorWindowTests.Loading();

        // Job: a new HG2G-5F project with a second base screen holding a bit button placed from the ribbon, saved
        // (File > Save), closed (File > Close) and opened back (File > Open): both screens and the bit button are there.
        [Fact]
        public void NewProject_WithAScreenAndABitButton_SavedAndOpenedBack()
        {
            MainWindow.Run(SaveAndOpen, panelEditor: true);
        }

        public static void SaveAndOpen(MainForm main)
        {
            string path = Path.Combine(Path.GetTempPath(), "Press.pn4");
            MainWindow.WhenShown<ScreenPropertyDialog>(dialog => dialog.btnOk.PerformClick());
            PanelEditorWindowTests.RibbonButton(main, "Base Screen").PerformClick();
            PanelPartsWindowTests.Place(main.nvPartObject.ButtonWNVBitButton, 40, 40);
            LadderEditorWindowTests.AnswerFileDialog(path);
            PrintAndNetworkDialogsWindowTests.Click(main, "btnSave");
            PrintAndNetworkDialogsWindowTests.Click(main, "btnClose");
            Assert.Empty(WNVScreenEntityManager.Default.ScreenList.List);
            // The open ends in its screen list: both screens picked, then OK.
            MainWindow.WhenShown<OpenCloseDeleteScreenDialog>(dialog =>
            {
                foreach (ListViewItem item in dialog.lstScreenList.Items)
                {
                    item.Selected = true;
                }
                dialog.btnOk.PerformClick();
            });
            LadderEditorWindowTests.AnswerFileDialog(path);
            PrintAndNetworkDialogsWindowTests.Click(main, "btnOpen");
            var screens = WNVScreenEntityManager.Default.ScreenList.List.Cast<DrawScreen>().ToList();
            Assert.Equal(2, screens.Count);
            DrawComponent button = screens.SelectMany(screen => screen.Components.List).OfType<DrawBitButton>().Single();
            Assert.Equal(new Point(40, 40), button.GetRect().Location);
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }
    }
}
