// The ribbon group "Communication" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.UserControls.Online
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class Communication : UserControl
    {
        public ButtonItem btnCommError;
        public ButtonItem btnDialUp;
        public ButtonItem btnSetupMain;
        public ButtonItem btnShutdown;
        /// <summary>
        /// Its generic Name is what name-based lookups see, and it joins the bar with no items of
        /// its own.
        /// </summary>
        public ItemContainer itemContainer2;
        public RibbonBar ribCommunication;

        public Communication()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Five items fill ribCommunication in array order, and 5 × 60 gives its width of 300;
        /// Controls holds only this bar.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCommError = new ButtonItem();
            this.btnDialUp = new ButtonItem();
            this.btnSetupMain = new ButtonItem();
            this.btnShutdown = new ButtonItem();
            this.itemContainer2 = new ItemContainer();
            this.ribCommunication = new RibbonBar();
            this.SuspendLayout();
            this.btnCommError.Name = "btnCommError";
            this.btnCommError.Text = "Comm Error";
            this.btnDialUp.Name = "btnDialUp";
            this.btnDialUp.Text = "Dial Up";
            this.btnSetupMain.Name = "btnSetupMain";
            this.btnSetupMain.Text = "Setup Main";
            this.btnShutdown.Name = "btnShutdown";
            this.btnShutdown.Text = "Shutdown";
            this.itemContainer2.Name = "itemContainer2";
            this.ribCommunication.Items.AddRange(new BaseItem[] {
            this.btnCommError,
            this.btnDialUp,
            this.btnSetupMain,
            this.btnShutdown,
            this.itemContainer2});
            this.ribCommunication.Name = "ribCommunication";
            this.ribCommunication.Text = "Communication";
            this.ribCommunication.Size = new System.Drawing.Size(300, 92);
            this.Controls.Add(this.ribCommunication);
            this.Name = "Communication";
            this.ResumeLayout(false);
        }
    }
}
