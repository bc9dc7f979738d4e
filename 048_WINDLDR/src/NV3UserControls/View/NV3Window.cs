// The ribbon group "NV3 Window" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.NV3UserControls.View
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class NV3Window : UserControl
    {
        public ButtonItem BtnTile;
        public ButtonItem ButtonCloseAll;
        public RibbonBar RibbonBarWindow;

        public NV3Window()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.BtnTile = new ButtonItem();
            this.ButtonCloseAll = new ButtonItem();
            this.RibbonBarWindow = new RibbonBar();
            this.SuspendLayout();
            this.BtnTile.Name = "BtnTile";
            this.BtnTile.Text = "Tile";
            this.ButtonCloseAll.Name = "ButtonCloseAll";
            this.ButtonCloseAll.Text = "Close All";
            this.RibbonBarWindow.Items.AddRange(new BaseItem[] {
            this.BtnTile,
            this.ButtonCloseAll});
            this.RibbonBarWindow.Name = "RibbonBarWindow";
            this.RibbonBarWindow.Text = "NV3 Window";
            this.RibbonBarWindow.Size = new System.Drawing.Size(120, 92);
            this.Controls.Add(this.RibbonBarWindow);
            this.Name = "NV3Window";
            this.ResumeLayout(false);
        }
    }
}
