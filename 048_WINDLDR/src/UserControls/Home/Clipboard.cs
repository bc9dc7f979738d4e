// The ribbon group "Clipboard" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.UserControls.Home
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class Clipboard : UserControl
    {
        /// <summary>
        /// Created before the buttons, which does no harm since its items are only added later by
        /// AddRange.
        /// </summary>
        public RibbonBar ribClipboard;
        public ButtonItem btnCopy;
        public ButtonItem btnCut;
        public ButtonItem btnIncrementalPaste;
        public ButtonItem btnPaste;
        public ButtonItem btnPasteMain;

        public Clipboard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// All five buttons, including both paste variants, sit directly on the 300 by 92 bar in
        /// the order listed.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribClipboard = new RibbonBar();
            this.btnCopy = new ButtonItem();
            this.btnCut = new ButtonItem();
            this.btnIncrementalPaste = new ButtonItem();
            this.btnPaste = new ButtonItem();
            this.btnPasteMain = new ButtonItem();
            this.SuspendLayout();
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Text = "Copy";
            this.btnCut.Name = "btnCut";
            this.btnCut.Text = "Cut";
            this.btnIncrementalPaste.Name = "btnIncrementalPaste";
            this.btnIncrementalPaste.Text = "Incremental Paste";
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Text = "Paste";
            this.btnPasteMain.Name = "btnPasteMain";
            this.btnPasteMain.Text = "Paste Main";
            this.ribClipboard.Items.AddRange(new BaseItem[] {
            this.btnCopy,
            this.btnCut,
            this.btnIncrementalPaste,
            this.btnPaste,
            this.btnPasteMain});
            this.ribClipboard.Name = "ribClipboard";
            this.ribClipboard.Text = "Clipboard";
            this.ribClipboard.Size = new System.Drawing.Size(300, 92);
            this.Controls.Add(this.ribClipboard);
            this.Name = "Clipboard";
            this.ResumeLayout(false);
        }
    }
}
