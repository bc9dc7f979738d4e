// The ribbon group "Manager" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.NV3UserControls.Configuration
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class Manager : UserControl
    {
        /// <summary>
        /// Public fields, so the code that hosts this control can reach each item directly.
        /// </summary>
        public ButtonItem ButtonEMailAddress;
        public ButtonItem ButtonFTPServerManager;
        public ButtonItem ButtonPictureManager;
        public ButtonItem ButtonScriptManager;
        public ButtonItem ButtonTextManager;
        public ButtonItem ButtonWNVProtocolManager;
        /// <summary>
        /// The bar that holds all six buttons. Its items appear in the order of the AddRange array.
        /// </summary>
        public RibbonBar RibbonBarManager;

        public Manager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the items, gives each a name and caption, then adds them to the bar.
        /// ResumeLayout(false) ends the suspended block without forcing an immediate layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonEMailAddress = new ButtonItem();
            this.ButtonFTPServerManager = new ButtonItem();
            this.ButtonPictureManager = new ButtonItem();
            this.ButtonScriptManager = new ButtonItem();
            this.ButtonTextManager = new ButtonItem();
            this.ButtonWNVProtocolManager = new ButtonItem();
            this.RibbonBarManager = new RibbonBar();
            this.SuspendLayout();
            this.ButtonEMailAddress.Name = "ButtonEMailAddress";
            this.ButtonEMailAddress.Text = "E Mail Address";
            this.ButtonFTPServerManager.Name = "ButtonFTPServerManager";
            this.ButtonFTPServerManager.Text = "FTP Server Manager";
            this.ButtonPictureManager.Name = "ButtonPictureManager";
            this.ButtonPictureManager.Text = "Picture Manager";
            this.ButtonScriptManager.Name = "ButtonScriptManager";
            this.ButtonScriptManager.Text = "Script Manager";
            this.ButtonTextManager.Name = "ButtonTextManager";
            this.ButtonTextManager.Text = "Text Manager";
            this.ButtonWNVProtocolManager.Name = "ButtonWNVProtocolManager";
            this.ButtonWNVProtocolManager.Text = "Protocol Manager";
            this.RibbonBarManager.Items.AddRange(new BaseItem[] {
            this.ButtonEMailAddress,
            this.ButtonFTPServerManager,
            this.ButtonPictureManager,
            this.ButtonScriptManager,
            this.ButtonTextManager,
            this.ButtonWNVProtocolManager});
            this.RibbonBarManager.Name = "RibbonBarManager";
            this.RibbonBarManager.Text = "Manager";
            this.RibbonBarManager.Size = new System.Drawing.Size(360, 92);
            this.Controls.Add(this.RibbonBarManager);
            this.Name = "Manager";
            this.ResumeLayout(false);
        }
    }
}
