// The ribbon group "Format Size" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.NV3UserControls.Format
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using DevComponents.Editors;

    public partial class FormatSize : UserControl
    {
        /// <summary>
        /// Builds one RibbonBar with two make-same buttons, Height and Width buttons and two
        /// integer inputs, exposing every part as a public field that stays null until the
        /// constructor has run InitializeComponent.
        /// </summary>
        public RibbonBar RibbonBarSize;
        public ButtonItem btnMakeSameHeight;
        public ButtonItem btnMakeSameWidth;
        public ButtonItem buttonHeight;
        public ButtonItem buttonWidth;
        public IntegerInput intInptHeight;
        public IntegerInput intInptWidth;
        /// <summary>
        /// An IntegerInput is a control rather than a ribbon item, so each one reaches the bar only
        /// as a ControlContainerItem's Control.
        /// </summary>
        public ControlContainerItem ribbonIntInptHeight;
        public ControlContainerItem ribbonIntInptWidth;

        public FormatSize()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.RibbonBarSize = new RibbonBar();
            this.btnMakeSameHeight = new ButtonItem();
            this.btnMakeSameWidth = new ButtonItem();
            this.buttonHeight = new ButtonItem();
            this.buttonWidth = new ButtonItem();
            this.intInptHeight = new IntegerInput();
            this.intInptWidth = new IntegerInput();
            this.ribbonIntInptHeight = new ControlContainerItem();
            this.ribbonIntInptWidth = new ControlContainerItem();
            this.SuspendLayout();
            this.btnMakeSameHeight.Name = "btnMakeSameHeight";
            this.btnMakeSameHeight.Text = "Make Same Height";
            this.btnMakeSameWidth.Name = "btnMakeSameWidth";
            this.btnMakeSameWidth.Text = "Make Same Width";
            this.buttonHeight.Name = "buttonHeight";
            this.buttonHeight.Text = "Height";
            this.buttonWidth.Name = "buttonWidth";
            this.buttonWidth.Text = "Width";
            this.intInptHeight.Name = "intInptHeight";
            this.intInptWidth.Name = "intInptWidth";
            this.ribbonIntInptHeight.Name = "ribbonIntInptHeight";
            this.ribbonIntInptHeight.Control = this.intInptHeight;
            this.ribbonIntInptWidth.Name = "ribbonIntInptWidth";
            this.ribbonIntInptWidth.Control = this.intInptWidth;
            this.RibbonBarSize.Items.AddRange(new BaseItem[] {
            this.btnMakeSameHeight,
            this.btnMakeSameWidth,
            this.buttonHeight,
            this.buttonWidth,
            this.ribbonIntInptHeight,
            this.ribbonIntInptWidth});
            this.RibbonBarSize.Name = "RibbonBarSize";
            this.RibbonBarSize.Text = "Format Size";
            this.RibbonBarSize.Size = new System.Drawing.Size(360, 92);
            this.Controls.Add(this.RibbonBarSize);
            this.Name = "FormatSize";
            this.ResumeLayout(false);
        }
    }
}
