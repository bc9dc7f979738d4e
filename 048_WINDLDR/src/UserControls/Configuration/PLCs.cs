// The ribbon group "PL Cs" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.UserControls.Configuration
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class PLCs : UserControl
    {
        public ButtonItem btnExpansionModule;
        public ButtonItem btnPLCType;
        public RibbonBar ribPLCs;

        public PLCs()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.btnExpansionModule = new ButtonItem();
            this.btnPLCType = new ButtonItem();
            this.ribPLCs = new RibbonBar();
            this.SuspendLayout();
            this.btnExpansionModule.Name = "btnExpansionModule";
            this.btnExpansionModule.Text = "Expansion Module";
            this.btnPLCType.Name = "btnPLCType";
            this.btnPLCType.Text = "PLC Type";
            this.ribPLCs.Items.AddRange(new BaseItem[] {
            this.btnExpansionModule,
            this.btnPLCType});
            this.ribPLCs.Name = "ribPLCs";
            this.ribPLCs.Text = "PL Cs";
            this.ribPLCs.Size = new System.Drawing.Size(120, 92);
            this.Controls.Add(this.ribPLCs);
            this.Name = "PLCs";
            this.ResumeLayout(false);
        }
    }
}
