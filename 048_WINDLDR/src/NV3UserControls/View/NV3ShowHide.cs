// The ribbon group "NV3 Show Hide" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.NV3UserControls.View
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class NV3ShowHide : UserControl
    {
        /// <summary>
        /// ButtonOverlayScreens is the only plain button in this group; the nine items after it are
        /// check boxes, and none is given a Checked value here.
        /// </summary>
        public ButtonItem ButtonOverlayScreens;
        public CheckBoxItem CheckBoxCommand;
        public CheckBoxItem CheckBoxDeviceAddress;
        public CheckBoxItem CheckBoxDisplay;
        public CheckBoxItem CheckBoxFrontLayer;
        public CheckBoxItem CheckBoxGridLine;
        public CheckBoxItem CheckBoxInput;
        public CheckBoxItem CheckBoxPartName;
        public CheckBoxItem CheckBoxPopupScreen;
        public CheckBoxItem CheckBoxTriggerCondition;
        /// <summary>
        /// RibbonBarShowHide receives all ten items in one AddRange, in the order declared above,
        /// and is sized 600 by 92.
        /// </summary>
        public RibbonBar RibbonBarShowHide;

        public NV3ShowHide()
        {
            // The public item fields stay null until this call has built them.
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.ButtonOverlayScreens = new ButtonItem();
            this.CheckBoxCommand = new CheckBoxItem();
            this.CheckBoxDeviceAddress = new CheckBoxItem();
            this.CheckBoxDisplay = new CheckBoxItem();
            this.CheckBoxFrontLayer = new CheckBoxItem();
            this.CheckBoxGridLine = new CheckBoxItem();
            this.CheckBoxInput = new CheckBoxItem();
            this.CheckBoxPartName = new CheckBoxItem();
            this.CheckBoxPopupScreen = new CheckBoxItem();
            this.CheckBoxTriggerCondition = new CheckBoxItem();
            this.RibbonBarShowHide = new RibbonBar();
            this.SuspendLayout();
            this.ButtonOverlayScreens.Name = "ButtonOverlayScreens";
            this.ButtonOverlayScreens.Text = "Overlay Screens";
            this.CheckBoxCommand.Name = "CheckBoxCommand";
            this.CheckBoxCommand.Text = "Command";
            this.CheckBoxDeviceAddress.Name = "CheckBoxDeviceAddress";
            this.CheckBoxDeviceAddress.Text = "Device Address";
            this.CheckBoxDisplay.Name = "CheckBoxDisplay";
            this.CheckBoxDisplay.Text = "Display";
            this.CheckBoxFrontLayer.Name = "CheckBoxFrontLayer";
            this.CheckBoxFrontLayer.Text = "Front Layer";
            this.CheckBoxGridLine.Name = "CheckBoxGridLine";
            this.CheckBoxGridLine.Text = "Grid Line";
            this.CheckBoxInput.Name = "CheckBoxInput";
            this.CheckBoxInput.Text = "Input";
            this.CheckBoxPartName.Name = "CheckBoxPartName";
            this.CheckBoxPartName.Text = "Part Name";
            this.CheckBoxPopupScreen.Name = "CheckBoxPopupScreen";
            this.CheckBoxPopupScreen.Text = "Popup Screen";
            this.CheckBoxTriggerCondition.Name = "CheckBoxTriggerCondition";
            this.CheckBoxTriggerCondition.Text = "Trigger Condition";
            this.RibbonBarShowHide.Items.AddRange(new BaseItem[] {
            this.ButtonOverlayScreens,
            this.CheckBoxCommand,
            this.CheckBoxDeviceAddress,
            this.CheckBoxDisplay,
            this.CheckBoxFrontLayer,
            this.CheckBoxGridLine,
            this.CheckBoxInput,
            this.CheckBoxPartName,
            this.CheckBoxPopupScreen,
            this.CheckBoxTriggerCondition});
            this.RibbonBarShowHide.Name = "RibbonBarShowHide";
            this.RibbonBarShowHide.Text = "NV3 Show Hide";
            this.RibbonBarShowHide.Size = new System.Drawing.Size(600, 92);
            this.Controls.Add(this.RibbonBarShowHide);
            this.Name = "NV3ShowHide";
            this.ResumeLayout(false);
        }
    }
}
