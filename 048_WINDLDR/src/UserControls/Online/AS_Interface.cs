// The ribbon group "AS Interface" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.UserControls.Online
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class AS_Interface : UserControl
    {
        public ButtonItem btnConfigureASIMaster;
        public ButtonItem btnSlaveMonitor;
        public RibbonBar ribASInterface;

        public AS_Interface()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.btnConfigureASIMaster = new ButtonItem();
            this.btnSlaveMonitor = new ButtonItem();
            this.ribASInterface = new RibbonBar();
            this.SuspendLayout();
            this.btnConfigureASIMaster.Name = "btnConfigureASIMaster";
            this.btnConfigureASIMaster.Text = "Configure ASI Master";
            this.btnSlaveMonitor.Name = "btnSlaveMonitor";
            this.btnSlaveMonitor.Text = "Slave Monitor";
            this.ribASInterface.Items.AddRange(new BaseItem[] {
            this.btnConfigureASIMaster,
            this.btnSlaveMonitor});
            this.ribASInterface.Name = "ribASInterface";
            this.ribASInterface.Text = "AS Interface";
            this.ribASInterface.Size = new System.Drawing.Size(120, 92);
            this.Controls.Add(this.ribASInterface);
            this.Name = "AS_Interface";
            this.ResumeLayout(false);
        }
    }
}
