// The ribbon group "Text" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.UserControls.Home
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class Text : UserControl
    {
        public ButtonItem btnText;
        public RibbonBar ribText;

        public Text()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.btnText = new ButtonItem();
            this.ribText = new RibbonBar();
            this.SuspendLayout();
            this.btnText.Name = "btnText";
            this.btnText.Text = "Text";
            this.ribText.Items.AddRange(new BaseItem[] {
            this.btnText});
            this.ribText.Name = "ribText";
            this.ribText.Text = "Text";
            this.ribText.Size = new System.Drawing.Size(60, 92);
            this.Controls.Add(this.ribText);
            this.Name = "Text";
            this.ResumeLayout(false);
        }
    }
}
