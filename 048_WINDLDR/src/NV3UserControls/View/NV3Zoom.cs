// The ribbon group "NV3 Zoom" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.NV3UserControls.View
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class NV3Zoom : UserControl
    {
        public ButtonItem ButtonZoom;
        public RibbonBar RibbonBarZoom;

        public NV3Zoom()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.ButtonZoom = new ButtonItem();
            this.RibbonBarZoom = new RibbonBar();
            this.SuspendLayout();
            this.ButtonZoom.Name = "ButtonZoom";
            this.ButtonZoom.Text = "Zoom";
            this.RibbonBarZoom.Items.AddRange(new BaseItem[] {
            this.ButtonZoom});
            this.RibbonBarZoom.Name = "RibbonBarZoom";
            this.RibbonBarZoom.Text = "NV3 Zoom";
            this.RibbonBarZoom.Size = new System.Drawing.Size(60, 92);
            this.Controls.Add(this.RibbonBarZoom);
            this.Name = "NV3Zoom";
            this.ResumeLayout(false);
        }
    }
}
