using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindOINV3;
using WindOINV3.DialogManager;
using WindOINV3.Drawing;
using WINDLDR;
using Xunit;

namespace WindLDR.Tests
{
    // The panel screen editor's paint in the window (AOU): the screen drawn whole by its Screen_Paint, through the memory
    // device context (gdi32: stubs/Win32/gdi32.c) it draws into and the bitmap it takes from there.
    [Collection(MainWindow.Collection)]
    public class PanelScreenPaintWindowTests
    {
        // The load's new project: panel type HG2G-5F (Next, then Finish once the driver's page has filled), and its
        // first base screen's dialog, where the screen's background colour is chosen white from the type's colours.
        public static void Loading()
        {
            MainWindow.WhenShown<OITypeDialog>(dialog =>
            {
                dialog.lstOIType.SelectedValue = "HG2G-5F";
                PanelEditorWindowTests.Press(dialog, dialog.MainWizard.NextButtonText);
                var later = new Timer { Interval = 1000 };
                later.Tick += (sender, e) =>
                {
                    later.Stop();
                    PanelEditorWindowTests.Press(dialog, dialog.MainWizard.FinishButtonText);
                };
                later.Start();
            });
            MainWindow.WhenShown<ScreenPropertyDialog>(dialog =>
            {
                dialog.btnBackColor.SelectedColor = Color.White;
                dialog.btnOk.PerformClick();
            });
        }

        // Job: the new project's base screen is shown in the document area and painted in the screen editor's control in its
        // background colour (a memory DC whose drawing did not reach the bitmap leaves it black; a paint that fails, the
        // control's own grey).
        [Fact]
        public void BaseScreen_PaintedInItsBackgroundColour()
        {
            MainWindow.Run(BaseScreenPainted, panelEditor: true);
        }

        public static void BaseScreenPainted(MainForm main)
        {
            DrawingPanel site = ((DrawScreen)WNVManager.Default.ActiveScreen).DrawSite;
            // The screen page stands in the document area: the control shown at the window's centre is its drawing panel.
            Point centre = main.PointToScreen(new Point(main.ClientSize.Width / 2, main.ClientSize.Height / 2));
            Control seen = main;
            for (Control next; (next = seen.GetChildAtPoint(seen.PointToClient(centre), GetChildAtPointSkip.Invisible)) != null;)
            {
                seen = next;
            }
            Assert.Same(site, seen);
            using (Bitmap shown = new Bitmap(site.Width, site.Height))
            {
                site.DrawToBitmap(shown, new Rectangle(Point.Empty, site.Size));
                Assert.Equal(Color.White.ToArgb(), WNVManager.Default.ActiveScreen.GetComponent().BackColor.ToArgb());
                Assert.Equal(Color.White.ToArgb(), shown.GetPixel(10, 10).ToArgb());
            }
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }
    }
}
