using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

namespace WINDLDR.CustomPrintPreviewDialog
{
    /// <summary>
    /// The print preview window. PrintManagement draws each page into an image file and shows it
    /// in pictureBox1; the page counter, the Print, Settings and Help buttons are wired up by
    /// PrintManagement. The zoom box scales the page image.
    /// </summary>
    public class CustomPrintPreviewDialog : Form
    {
        public PictureBox pictureBox1;
        public NumericUpDown nudPageCounter;
        public Button btnPrint;
        public Button btnSettings;
        public Button btnHelp;
        private ComboBox cmbZoom;
        private Panel pnlPage;

        private static readonly ZoomPrintSettings[] zoomItems =
        {
            ZoomPrintSettings.Zoom200, ZoomPrintSettings.Zoom150, ZoomPrintSettings.Zoom100, ZoomPrintSettings.Zoom75,
            ZoomPrintSettings.Zoom50, ZoomPrintSettings.Zoom25, ZoomPrintSettings.Zoom10, ZoomPrintSettings.Auto,
            ZoomPrintSettings.FullScreen,
        };
        private static readonly string[] zoomTexts = { "200%", "150%", "100%", "75%", "50%", "25%", "10%", "Auto", "Full Screen" };

        private Size pageSize;
        private bool landscape;

        public CustomPrintPreviewDialog(PageSettings pageSettings)
        {
            XMLResourceManager resourceManager = XMLResourceManager.Default;

            this.Text = resourceManager.GetMLString("PRINT_PREVIEW_0", "Print Preview");
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;

            this.btnPrint = new Button { Text = resourceManager.GetMLString("PRINT_0", "Print"), Location = new Point(8, 6), AutoSize = true };
            this.btnSettings = new Button { Text = resourceManager.GetMLString("SETTINGS_0", "Settings..."), Location = new Point(96, 6), AutoSize = true };
            this.nudPageCounter = new NumericUpDown { Minimum = 1, Maximum = 1, Location = new Point(184, 8), Width = 60 };
            this.cmbZoom = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(256, 8), Width = 100 };
            this.cmbZoom.Items.AddRange(zoomTexts);
            this.cmbZoom.SelectedIndex = Array.IndexOf(zoomItems, ZoomPrintSettings.Auto);
            this.cmbZoom.SelectedIndexChanged += new EventHandler(this.cmbZoom_SelectedIndexChanged);
            this.btnHelp = new Button { Text = resourceManager.GetMLString("HELP_1", "Help"), Location = new Point(368, 6), AutoSize = true };

            Panel pnlTools = new Panel { Dock = DockStyle.Top, Height = 36 };
            pnlTools.Controls.AddRange(new Control[] { this.btnPrint, this.btnSettings, this.nudPageCounter, this.cmbZoom, this.btnHelp });

            this.pictureBox1 = new PictureBox { SizeMode = PictureBoxSizeMode.StretchImage, BackColor = Color.White, Location = new Point(0, 0) };
            this.pnlPage = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = SystemColors.AppWorkspace };
            this.pnlPage.Controls.Add(this.pictureBox1);
            this.pnlPage.Resize += new EventHandler(this.cmbZoom_SelectedIndexChanged);

            this.Controls.Add(this.pnlPage);
            this.Controls.Add(pnlTools);
        }

        /// <summary>
        /// The zoom chosen in the zoom box.
        /// </summary>
        public ZoomPrintSettings ZoomPercent
        {
            get { return zoomItems[this.cmbZoom.SelectedIndex]; }
        }

        /// <summary>
        /// Landscape pages are shown wider than tall, whatever size the page image is given in.
        /// PrintManagement sets the flag for the printout before the window opens.
        /// </summary>
        public void SetLandscapeFlag(bool landscapeFlag)
        {
            this.landscape = landscapeFlag;
        }

        /// <summary>
        /// Sizes the page image for a page of the given size (1/100 inch) at the given zoom.
        /// ZoomRuler keeps the zoom chosen in the zoom box.
        /// </summary>
        public void ResizeDialog(Size newPageSize, ZoomPrintSettings zoom)
        {
            this.pageSize = (this.landscape && newPageSize.Width < newPageSize.Height) ? new Size(newPageSize.Height, newPageSize.Width) : newPageSize;
            if (zoom != ZoomPrintSettings.ZoomRuler && Array.IndexOf(zoomItems, zoom) >= 0 && zoom != this.ZoomPercent)
            {
                // Choosing the item resizes the page through cmbZoom_SelectedIndexChanged.
                this.cmbZoom.SelectedIndex = Array.IndexOf(zoomItems, zoom);
                return;
            }
            this.ApplyZoom();
        }

        private void cmbZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ApplyZoom();
        }

        private void ApplyZoom()
        {
            if (this.pageSize.Width <= 0 || this.pageSize.Height <= 0)
            {
                return;
            }
            Size area = this.pnlPage.ClientSize;
            double scale;
            switch (this.ZoomPercent)
            {
                case ZoomPrintSettings.Zoom200: scale = 2.0; break;
                case ZoomPrintSettings.Zoom150: scale = 1.5; break;
                case ZoomPrintSettings.Zoom100: scale = 1.0; break;
                case ZoomPrintSettings.Zoom75: scale = 0.75; break;
                case ZoomPrintSettings.Zoom50: scale = 0.5; break;
                case ZoomPrintSettings.Zoom25: scale = 0.25; break;
                case ZoomPrintSettings.Zoom10: scale = 0.1; break;
                case ZoomPrintSettings.FullScreen: scale = (double)area.Width / this.pageSize.Width; break;
                default: scale = Math.Min((double)area.Width / this.pageSize.Width, (double)area.Height / this.pageSize.Height); break;
            }
            this.pictureBox1.Size = new Size(Math.Max(1, (int)(this.pageSize.Width * scale)), Math.Max(1, (int)(this.pageSize.Height * scale)));
            this.pictureBox1.Location = new Point(Math.Max(0, (area.Width - this.pictureBox1.Width) / 2), 0);
        }
    }
}
