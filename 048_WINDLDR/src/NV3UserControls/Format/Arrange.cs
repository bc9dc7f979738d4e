// The ribbon group "Arrange" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.NV3UserControls.Format
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using DevComponents.Editors;

    public partial class Arrange : UserControl
    {
        public RibbonBar RibbonBarArrange;
        public ButtonItem btnAlignBottom;
        public ButtonItem btnAlignCenter;
        public ButtonItem btnAlignLeft;
        public ButtonItem btnAlignMiddle;
        public ButtonItem btnAlignRight;
        public ButtonItem btnAlignTop;
        public ButtonItem btnBringToFront;
        public ButtonItem btnFlipHorizontal;
        public ButtonItem btnFlipVertical;
        public ButtonItem btnGroup;
        public ButtonItem btnMakeHorizontalSpacingEqual;
        public ButtonItem btnMakeVerticalSpacingEqual;
        public ButtonItem btnRotateLeft90;
        public ButtonItem btnRotateRight90;
        public ButtonItem btnSendToBack;
        public ButtonItem btnUnGroup;
        /// <summary>
        /// Plain controls rather than ribbon items, so they reach the bar only through the
        /// ControlContainerItem wrappers below.
        /// </summary>
        public IntegerInput intInptArrangeX;
        public IntegerInput intInptArrangeY;
        public LabelItem labelX;
        public LabelItem labelY;
        /// <summary>
        /// Each wrapper holds one IntegerInput through its Control property, which is what lets the
        /// input sit among the ribbon items.
        /// </summary>
        public ControlContainerItem ribbonIntInptArrangeX;
        public ControlContainerItem ribbonIntInptArrangeY;

        public Arrange()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the bar in this order: the sixteen buttons, then both labels, then both input
        /// wrappers. As listed, the X and Y labels come before the two inputs rather than each
        /// label sitting beside its own input. The inputs are set only a Name here, so their range
        /// and value keep the control defaults.
        /// </summary>
        private void InitializeComponent()
        {
            this.RibbonBarArrange = new RibbonBar();
            this.btnAlignBottom = new ButtonItem();
            this.btnAlignCenter = new ButtonItem();
            this.btnAlignLeft = new ButtonItem();
            this.btnAlignMiddle = new ButtonItem();
            this.btnAlignRight = new ButtonItem();
            this.btnAlignTop = new ButtonItem();
            this.btnBringToFront = new ButtonItem();
            this.btnFlipHorizontal = new ButtonItem();
            this.btnFlipVertical = new ButtonItem();
            this.btnGroup = new ButtonItem();
            this.btnMakeHorizontalSpacingEqual = new ButtonItem();
            this.btnMakeVerticalSpacingEqual = new ButtonItem();
            this.btnRotateLeft90 = new ButtonItem();
            this.btnRotateRight90 = new ButtonItem();
            this.btnSendToBack = new ButtonItem();
            this.btnUnGroup = new ButtonItem();
            this.intInptArrangeX = new IntegerInput();
            this.intInptArrangeY = new IntegerInput();
            this.labelX = new LabelItem();
            this.labelY = new LabelItem();
            this.ribbonIntInptArrangeX = new ControlContainerItem();
            this.ribbonIntInptArrangeY = new ControlContainerItem();
            this.SuspendLayout();
            this.btnAlignBottom.Name = "btnAlignBottom";
            this.btnAlignBottom.Text = "Align Bottom";
            this.btnAlignCenter.Name = "btnAlignCenter";
            this.btnAlignCenter.Text = "Align Center";
            this.btnAlignLeft.Name = "btnAlignLeft";
            this.btnAlignLeft.Text = "Align Left";
            this.btnAlignMiddle.Name = "btnAlignMiddle";
            this.btnAlignMiddle.Text = "Align Middle";
            this.btnAlignRight.Name = "btnAlignRight";
            this.btnAlignRight.Text = "Align Right";
            this.btnAlignTop.Name = "btnAlignTop";
            this.btnAlignTop.Text = "Align Top";
            this.btnBringToFront.Name = "btnBringToFront";
            this.btnBringToFront.Text = "Bring To Front";
            this.btnFlipHorizontal.Name = "btnFlipHorizontal";
            this.btnFlipHorizontal.Text = "Flip Horizontal";
            this.btnFlipVertical.Name = "btnFlipVertical";
            this.btnFlipVertical.Text = "Flip Vertical";
            this.btnGroup.Name = "btnGroup";
            this.btnGroup.Text = "Group";
            this.btnMakeHorizontalSpacingEqual.Name = "btnMakeHorizontalSpacingEqual";
            this.btnMakeHorizontalSpacingEqual.Text = "Make Horizontal Spacing Equal";
            this.btnMakeVerticalSpacingEqual.Name = "btnMakeVerticalSpacingEqual";
            this.btnMakeVerticalSpacingEqual.Text = "Make Vertical Spacing Equal";
            this.btnRotateLeft90.Name = "btnRotateLeft90";
            this.btnRotateLeft90.Text = "Rotate Left 90";
            this.btnRotateRight90.Name = "btnRotateRight90";
            this.btnRotateRight90.Text = "Rotate Right 90";
            this.btnSendToBack.Name = "btnSendToBack";
            this.btnSendToBack.Text = "Send To Back";
            this.btnUnGroup.Name = "btnUnGroup";
            this.btnUnGroup.Text = "Un Group";
            this.intInptArrangeX.Name = "intInptArrangeX";
            this.intInptArrangeY.Name = "intInptArrangeY";
            this.labelX.Name = "labelX";
            this.labelX.Text = "X";
            this.labelY.Name = "labelY";
            this.labelY.Text = "Y";
            this.ribbonIntInptArrangeX.Name = "ribbonIntInptArrangeX";
            this.ribbonIntInptArrangeX.Control = this.intInptArrangeX;
            this.ribbonIntInptArrangeY.Name = "ribbonIntInptArrangeY";
            this.ribbonIntInptArrangeY.Control = this.intInptArrangeY;
            this.RibbonBarArrange.Items.AddRange(new BaseItem[] {
            this.btnAlignBottom,
            this.btnAlignCenter,
            this.btnAlignLeft,
            this.btnAlignMiddle,
            this.btnAlignRight,
            this.btnAlignTop,
            this.btnBringToFront,
            this.btnFlipHorizontal,
            this.btnFlipVertical,
            this.btnGroup,
            this.btnMakeHorizontalSpacingEqual,
            this.btnMakeVerticalSpacingEqual,
            this.btnRotateLeft90,
            this.btnRotateRight90,
            this.btnSendToBack,
            this.btnUnGroup,
            this.labelX,
            this.labelY,
            this.ribbonIntInptArrangeX,
            this.ribbonIntInptArrangeY});
            this.RibbonBarArrange.Name = "RibbonBarArrange";
            this.RibbonBarArrange.Text = "Arrange";
            this.RibbonBarArrange.Size = new System.Drawing.Size(600, 92);
            this.Controls.Add(this.RibbonBarArrange);
            this.Name = "Arrange";
            this.ResumeLayout(false);
        }
    }
}
