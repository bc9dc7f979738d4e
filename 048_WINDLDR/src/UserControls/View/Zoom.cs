// The ribbon group "Zoom" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.UserControls.View
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class Zoom : UserControl
    {
        public ButtonItem btnZoom;
        public ButtonItem btnZoomRungWidth;
        public RibbonBar ribZoom;

        public Zoom()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.btnZoom = new ButtonItem();
            this.btnZoomRungWidth = new ButtonItem();
            this.ribZoom = new RibbonBar();
            this.SuspendLayout();
            this.btnZoom.Name = "btnZoom";
            this.btnZoom.Text = "Zoom";
            this.btnZoomRungWidth.Name = "btnZoomRungWidth";
            this.btnZoomRungWidth.Text = "Zoom Rung Width";
            this.ribZoom.Items.AddRange(new BaseItem[] {
            this.btnZoom,
            this.btnZoomRungWidth});
            this.ribZoom.Name = "ribZoom";
            this.ribZoom.Text = "Zoom";
            this.ribZoom.Size = new System.Drawing.Size(120, 92);
            this.Controls.Add(this.ribZoom);
            this.Name = "Zoom";
            this.ResumeLayout(false);
        }
    }
}
