// The ribbon group "NV Home Screens" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.NV3UserControls.Home
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class NVHomeScreens : UserControl
    {
        /// <summary>
        /// Builds one RibbonBar of fourteen buttons. Some are plain screen actions such as New,
        /// Open, Delete, Reuse, Next and Previous. Others are for base, popup and password input
        /// screens, with Open variants for base, next, previous, popup and password input screens.
        /// </summary>
        public ButtonItem ButtonWNVBaseScreen;
        public ButtonItem ButtonWNVDelete;
        public ButtonItem ButtonWNVNew;
        public ButtonItem ButtonWNVNext;
        public ButtonItem ButtonWNVOpen;
        public ButtonItem ButtonWNVOpenBaseScreen;
        public ButtonItem ButtonWNVOpenNextScreen;
        public ButtonItem ButtonWNVOpenPasswordInputScreen;
        public ButtonItem ButtonWNVOpenPopupScreen;
        public ButtonItem ButtonWNVOpenPreviousScreen;
        public ButtonItem ButtonWNVPasswordInputScreen;
        public ButtonItem ButtonWNVPopupScreen;
        public ButtonItem ButtonWNVPrevious;
        public ButtonItem ButtonWNVReuse;
        /// <summary>
        /// The Name of this bar matches its field name, RibBarWNVScreen, unlike the Clip Board and
        /// Drawing bars, whose Names start with ribBar.
        /// </summary>
        public RibbonBar RibBarWNVScreen;

        public NVHomeScreens()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Items enter the bar in alphabetical order of their field names, so every Open variant
        /// sits between Open and Password Input Screen.
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonWNVBaseScreen = new ButtonItem();
            this.ButtonWNVDelete = new ButtonItem();
            this.ButtonWNVNew = new ButtonItem();
            this.ButtonWNVNext = new ButtonItem();
            this.ButtonWNVOpen = new ButtonItem();
            this.ButtonWNVOpenBaseScreen = new ButtonItem();
            this.ButtonWNVOpenNextScreen = new ButtonItem();
            this.ButtonWNVOpenPasswordInputScreen = new ButtonItem();
            this.ButtonWNVOpenPopupScreen = new ButtonItem();
            this.ButtonWNVOpenPreviousScreen = new ButtonItem();
            this.ButtonWNVPasswordInputScreen = new ButtonItem();
            this.ButtonWNVPopupScreen = new ButtonItem();
            this.ButtonWNVPrevious = new ButtonItem();
            this.ButtonWNVReuse = new ButtonItem();
            this.RibBarWNVScreen = new RibbonBar();
            this.SuspendLayout();
            this.ButtonWNVBaseScreen.Name = "ButtonWNVBaseScreen";
            this.ButtonWNVBaseScreen.Text = "Base Screen";
            this.ButtonWNVDelete.Name = "ButtonWNVDelete";
            this.ButtonWNVDelete.Text = "Delete";
            this.ButtonWNVNew.Name = "ButtonWNVNew";
            this.ButtonWNVNew.Text = "New";
            this.ButtonWNVNext.Name = "ButtonWNVNext";
            this.ButtonWNVNext.Text = "Next";
            this.ButtonWNVOpen.Name = "ButtonWNVOpen";
            this.ButtonWNVOpen.Text = "Open";
            this.ButtonWNVOpenBaseScreen.Name = "ButtonWNVOpenBaseScreen";
            this.ButtonWNVOpenBaseScreen.Text = "Open Base Screen";
            this.ButtonWNVOpenNextScreen.Name = "ButtonWNVOpenNextScreen";
            this.ButtonWNVOpenNextScreen.Text = "Open Next Screen";
            this.ButtonWNVOpenPasswordInputScreen.Name = "ButtonWNVOpenPasswordInputScreen";
            this.ButtonWNVOpenPasswordInputScreen.Text = "Open Password Input Screen";
            this.ButtonWNVOpenPopupScreen.Name = "ButtonWNVOpenPopupScreen";
            this.ButtonWNVOpenPopupScreen.Text = "Open Popup Screen";
            this.ButtonWNVOpenPreviousScreen.Name = "ButtonWNVOpenPreviousScreen";
            this.ButtonWNVOpenPreviousScreen.Text = "Open Previous Screen";
            this.ButtonWNVPasswordInputScreen.Name = "ButtonWNVPasswordInputScreen";
            this.ButtonWNVPasswordInputScreen.Text = "Password Input Screen";
            this.ButtonWNVPopupScreen.Name = "ButtonWNVPopupScreen";
            this.ButtonWNVPopupScreen.Text = "Popup Screen";
            this.ButtonWNVPrevious.Name = "ButtonWNVPrevious";
            this.ButtonWNVPrevious.Text = "Previous";
            this.ButtonWNVReuse.Name = "ButtonWNVReuse";
            this.ButtonWNVReuse.Text = "Reuse";
            this.RibBarWNVScreen.Items.AddRange(new BaseItem[] {
            this.ButtonWNVBaseScreen,
            this.ButtonWNVDelete,
            this.ButtonWNVNew,
            this.ButtonWNVNext,
            this.ButtonWNVOpen,
            this.ButtonWNVOpenBaseScreen,
            this.ButtonWNVOpenNextScreen,
            this.ButtonWNVOpenPasswordInputScreen,
            this.ButtonWNVOpenPopupScreen,
            this.ButtonWNVOpenPreviousScreen,
            this.ButtonWNVPasswordInputScreen,
            this.ButtonWNVPopupScreen,
            this.ButtonWNVPrevious,
            this.ButtonWNVReuse});
            this.RibBarWNVScreen.Name = "RibBarWNVScreen";
            this.RibBarWNVScreen.Text = "NV Home Screens";
            this.RibBarWNVScreen.Size = new System.Drawing.Size(600, 92);
            this.Controls.Add(this.RibBarWNVScreen);
            this.Name = "NVHomeScreens";
            this.ResumeLayout(false);
        }
    }
}
