using System.IO;
using System.Windows.Forms;

namespace GartaVan.EIP.Dialog
{
    /// <summary>
    /// Shows the text of an EDS file, read-only.
    /// </summary>
    public class EtherNetIPEDSView : Form
    {
        private TextBox textBoxEDS;

        public EtherNetIPEDSView(string filePath)
        {
            this.textBoxEDS = new TextBox { Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9f) };
            this.textBoxEDS.Text = File.ReadAllText(filePath);
            this.textBoxEDS.Select(0, 0);
            this.Controls.Add(this.textBoxEDS);
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Path.GetFileName(filePath);
        }
    }
}
