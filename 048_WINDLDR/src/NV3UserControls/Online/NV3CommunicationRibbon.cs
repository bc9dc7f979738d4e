// The ribbon group "NV3 Communication Ribbon" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.NV3UserControls.Online
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class NV3CommunicationRibbon : UserControl
    {
        public ButtonItem ButtonCommunicationSetup;
        public RibbonBar RibbonBarCommunication;

        public NV3CommunicationRibbon()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.ButtonCommunicationSetup = new ButtonItem();
            this.RibbonBarCommunication = new RibbonBar();
            this.SuspendLayout();
            this.ButtonCommunicationSetup.Name = "ButtonCommunicationSetup";
            this.ButtonCommunicationSetup.Text = "Communication Setup";
            this.RibbonBarCommunication.Items.AddRange(new BaseItem[] {
            this.ButtonCommunicationSetup});
            this.RibbonBarCommunication.Name = "RibbonBarCommunication";
            this.RibbonBarCommunication.Text = "NV3 Communication Ribbon";
            this.RibbonBarCommunication.Size = new System.Drawing.Size(60, 92);
            this.Controls.Add(this.RibbonBarCommunication);
            this.Name = "NV3CommunicationRibbon";
            this.ResumeLayout(false);
        }
    }
}
