// The ribbon group "SD Card" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.UserControls.Configuration
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class SDCard : UserControl
    {
        public ButtonItem btnSDCard;
        public RibbonBar ribSDCard;

        public SDCard()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.btnSDCard = new ButtonItem();
            this.ribSDCard = new RibbonBar();
            this.SuspendLayout();
            this.btnSDCard.Name = "btnSDCard";
            this.btnSDCard.Text = "SD Card";
            this.ribSDCard.Items.AddRange(new BaseItem[] {
            this.btnSDCard});
            this.ribSDCard.Name = "ribSDCard";
            this.ribSDCard.Text = "SD Card";
            this.ribSDCard.Size = new System.Drawing.Size(60, 92);
            this.Controls.Add(this.ribSDCard);
            this.Name = "SDCard";
            this.ResumeLayout(false);
        }
    }
}
