// The ribbon group "View Screens" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.NV3UserControls.View
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class ViewScreens : UserControl
    {
        public ButtonItem ButtonFocusOrder;
        public ButtonItem ButtonNextScreen;
        public ButtonItem ButtonON;
        public ButtonItem ButtonPreviousScreen;
        public ButtonItem ButtonReset;
        /// <summary>
        /// The two combo boxes and the state-number text box get no Text or entries here, so they
        /// start empty.
        /// </summary>
        public ComboBoxItem ComboBoxActiveUser;
        public ComboBoxItem ComboBoxItmWNVRibbonViewTextGroup;
        public RibbonBar RibbonBarViewScreens;
        public TextBoxItem TextBoxStateNumber;
        public LabelItem lblActiveUser;
        /// <summary>
        /// LastRightStateNumber is not a ribbon item, is never added to the bar and is not set
        /// here, so it starts null.
        /// </summary>
        public string LastRightStateNumber;

        public ViewScreens()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The nine items go into the bar in one AddRange in the listed order, so the Active User
        /// label comes after the combo boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonFocusOrder = new ButtonItem();
            this.ButtonNextScreen = new ButtonItem();
            this.ButtonON = new ButtonItem();
            this.ButtonPreviousScreen = new ButtonItem();
            this.ButtonReset = new ButtonItem();
            this.ComboBoxActiveUser = new ComboBoxItem();
            this.ComboBoxItmWNVRibbonViewTextGroup = new ComboBoxItem();
            this.RibbonBarViewScreens = new RibbonBar();
            this.TextBoxStateNumber = new TextBoxItem();
            this.lblActiveUser = new LabelItem();
            this.SuspendLayout();
            this.ButtonFocusOrder.Name = "ButtonFocusOrder";
            this.ButtonFocusOrder.Text = "Focus Order";
            this.ButtonNextScreen.Name = "ButtonNextScreen";
            this.ButtonNextScreen.Text = "Next Screen";
            this.ButtonON.Name = "ButtonON";
            this.ButtonON.Text = "ON";
            this.ButtonPreviousScreen.Name = "ButtonPreviousScreen";
            this.ButtonPreviousScreen.Text = "Previous Screen";
            this.ButtonReset.Name = "ButtonReset";
            this.ButtonReset.Text = "Reset";
            this.ComboBoxActiveUser.Name = "ComboBoxActiveUser";
            this.ComboBoxItmWNVRibbonViewTextGroup.Name = "ComboBoxItmWNVRibbonViewTextGroup";
            this.TextBoxStateNumber.Name = "TextBoxStateNumber";
            this.lblActiveUser.Name = "lblActiveUser";
            this.lblActiveUser.Text = "Active User";
            this.RibbonBarViewScreens.Items.AddRange(new BaseItem[] {
            this.ButtonFocusOrder,
            this.ButtonNextScreen,
            this.ButtonON,
            this.ButtonPreviousScreen,
            this.ButtonReset,
            this.ComboBoxActiveUser,
            this.ComboBoxItmWNVRibbonViewTextGroup,
            this.TextBoxStateNumber,
            this.lblActiveUser});
            this.RibbonBarViewScreens.Name = "RibbonBarViewScreens";
            this.RibbonBarViewScreens.Text = "View Screens";
            this.RibbonBarViewScreens.Size = new System.Drawing.Size(540, 92);
            this.Controls.Add(this.RibbonBarViewScreens);
            this.Name = "ViewScreens";
            this.ResumeLayout(false);
        }
    }
}
