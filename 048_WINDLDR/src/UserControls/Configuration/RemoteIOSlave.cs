// The ribbon group "Remote IO Slave" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.UserControls.Configuration
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class RemoteIOSlave : UserControl
    {
        public ButtonItem btnRemoteIO;
        public RibbonBar ribRemoteIOSlave;

        public RemoteIOSlave()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.btnRemoteIO = new ButtonItem();
            this.ribRemoteIOSlave = new RibbonBar();
            this.SuspendLayout();
            this.btnRemoteIO.Name = "btnRemoteIO";
            this.btnRemoteIO.Text = "Remote IO";
            this.ribRemoteIOSlave.Items.AddRange(new BaseItem[] {
            this.btnRemoteIO});
            this.ribRemoteIOSlave.Name = "ribRemoteIOSlave";
            this.ribRemoteIOSlave.Text = "Remote IO Slave";
            this.ribRemoteIOSlave.Size = new System.Drawing.Size(60, 92);
            this.Controls.Add(this.ribRemoteIOSlave);
            this.Name = "RemoteIOSlave";
            this.ResumeLayout(false);
        }
    }
}
