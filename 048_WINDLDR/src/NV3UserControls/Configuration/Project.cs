// The ribbon group "Project" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.NV3UserControls.Configuration
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class Project : UserControl
    {
        public ButtonItem ButtonUserAccount;
        public RibbonBar RibbonBarUserAccount;

        public Project()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.ButtonUserAccount = new ButtonItem();
            this.RibbonBarUserAccount = new RibbonBar();
            this.SuspendLayout();
            this.ButtonUserAccount.Name = "ButtonUserAccount";
            this.ButtonUserAccount.Text = "User Account";
            this.RibbonBarUserAccount.Items.AddRange(new BaseItem[] {
            this.ButtonUserAccount});
            this.RibbonBarUserAccount.Name = "RibbonBarUserAccount";
            this.RibbonBarUserAccount.Text = "Project";
            this.RibbonBarUserAccount.Size = new System.Drawing.Size(60, 92);
            this.Controls.Add(this.RibbonBarUserAccount);
            this.Name = "Project";
            this.ResumeLayout(false);
        }
    }
}
