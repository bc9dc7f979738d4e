using System.Drawing;
using System.Drawing.Printing;
using WindLDR.Globals.Enums;
using Xunit;
using PreviewDialog = WINDLDR.CustomPrintPreviewDialog.CustomPrintPreviewDialog;

namespace WindLDR.Tests
{
    public class Part048tbsTests
    {
        // Job: print preview. PrintManagement hands each page size and zoom to the preview window,
        // which sizes the page image; a landscape printout shows its pages wider than tall.
        [Fact]
        public void PrintPreview_ScalesThePageToTheZoomAndShowsLandscapePagesWide()
        {
            using (var dialog = new PreviewDialog(new PageSettings()))
            {
                dialog.ResizeDialog(new Size(850, 1100), ZoomPrintSettings.Zoom50);
                Assert.Equal(ZoomPrintSettings.Zoom50, dialog.ZoomPercent);
                Assert.Equal(new Size(425, 550), dialog.pictureBox1.Size);

                dialog.SetLandscapeFlag(true);
                dialog.ResizeDialog(new Size(850, 1100), ZoomPrintSettings.ZoomRuler);
                Assert.Equal(new Size(550, 425), dialog.pictureBox1.Size);
            }
        }
    }
}
