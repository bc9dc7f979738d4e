// The ribbon group "NV3 Clip Board" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.NV3UserControls.Home
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class NV3ClipBoard : UserControl
    {
        public ButtonItem ButtonWNVCopy;
        public ButtonItem ButtonWNVCut;
        public ButtonItem ButtonWNVDuplicate;
        public ButtonItem ButtonWNVPaste;
        public RibbonBar RibbonBarWNVClipboard;

        public NV3ClipBoard()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.ButtonWNVCopy = new ButtonItem();
            this.ButtonWNVCut = new ButtonItem();
            this.ButtonWNVDuplicate = new ButtonItem();
            this.ButtonWNVPaste = new ButtonItem();
            this.RibbonBarWNVClipboard = new RibbonBar();
            this.SuspendLayout();
            this.ButtonWNVCopy.Name = "ButtonWNVCopy";
            this.ButtonWNVCopy.Text = "Copy";
            this.ButtonWNVCut.Name = "ButtonWNVCut";
            this.ButtonWNVCut.Text = "Cut";
            this.ButtonWNVDuplicate.Name = "ButtonWNVDuplicate";
            this.ButtonWNVDuplicate.Text = "Duplicate";
            this.ButtonWNVPaste.Name = "ButtonWNVPaste";
            this.ButtonWNVPaste.Text = "Paste";
            this.RibbonBarWNVClipboard.Items.AddRange(new BaseItem[] {
            this.ButtonWNVCopy,
            this.ButtonWNVCut,
            this.ButtonWNVDuplicate,
            this.ButtonWNVPaste});
            this.RibbonBarWNVClipboard.Name = "ribBarWNVClipboard";
            this.RibbonBarWNVClipboard.Text = "NV3 Clip Board";
            this.RibbonBarWNVClipboard.Size = new System.Drawing.Size(240, 92);
            this.Controls.Add(this.RibbonBarWNVClipboard);
            this.Name = "NV3ClipBoard";
            this.ResumeLayout(false);
        }
    }
}
