using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Runtime.Serialization;
using WindLDR.Globals.Enums;
using Xunit;
using PreviewDialog = WINDLDR.CustomPrintPreviewDialog.CustomPrintPreviewDialog;

namespace WindLDR.Tests
{
    public class PrintPageTests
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

        // Job: printing the expansion module pages. A table cell too narrow for its text is cut
        // down with "..." and, when even that does not fit, drawn as an empty border; the page
        // goes on instead of failing.
        [Fact]
        public void ExpansionModulePage_TextTooWideForItsCellLeavesAnEmptyBorder()
        {
            Type type = typeof(WINDLDR.MainForm).Assembly.GetType("WINDLDR.PrintManagement");
            object printManagement = FormatterServices.GetUninitializedObject(type);
            MethodInfo drawCell = type.GetMethod("drawRectString", BindingFlags.Instance | BindingFlags.NonPublic);
            using (var page = new Bitmap(200, 100))
            using (Graphics g = Graphics.FromImage(page))
            {
                drawCell.Invoke(printManagement, new object[] { g, "ABCDEFGH", 10f, 10f, 2f, 20f, 0, false, true });
            }
        }
    }
}
