// The ribbon group "NV Editing" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.NV3UserControls.Home
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using DevComponents.Editors;

    public partial class NVEditing : UserControl
    {
        /// <summary>
        /// Builds one RibbonBar holding thirty items in a flat list. Twenty-four buttons cover
        /// aligning, arranging, flipping, grouping, rotating, spacing, replacing, searching and
        /// selecting. The rest are increment controls: a button, a label and an integer input each
        /// for the address and for the bit number.
        /// </summary>
        public ButtonItem BtnAlign;
        public ButtonItem BtnAlignBottom;
        public ButtonItem BtnAlignCenter;
        public ButtonItem BtnAlignLeft;
        public ButtonItem BtnAlignMiddle;
        public ButtonItem BtnAlignRight;
        public ButtonItem BtnAlignTop;
        public ButtonItem BtnArrange;
        public ButtonItem BtnAutoResize;
        public ButtonItem BtnBringToFront;
        public ButtonItem BtnFlipHorizontal;
        public ButtonItem BtnFlipVertical;
        public ButtonItem BtnGroup;
        public ButtonItem BtnHorizontalSpacing;
        /// <summary>
        /// BtnIncrementAddress and btnIncrementAddress differ only in the case of their first
        /// letter. They are separate items with the same text, and both are added to the bar.
        /// </summary>
        public ButtonItem BtnIncrementAddress;
        public ButtonItem BtnReplace;
        public ButtonItem BtnRotate;
        public ButtonItem BtnRotateLeft;
        public ButtonItem BtnRotateRight;
        public ButtonItem BtnSearch;
        public ButtonItem BtnSelect;
        public ButtonItem BtnSendToBack;
        public ButtonItem BtnUnGroup;
        public ButtonItem BtnVerticalSpacing;
        /// <summary>
        /// The two IntegerInput controls reach the bar only as the Control of
        /// ribbonIntegerIncrementAddress and ribbonIntegerIncrementBitNumber.
        /// </summary>
        public IntegerInput IntegerIncrementAddress;
        public RibbonBar RibbonBarEditing;
        public ButtonItem btnIncrementAddress;
        public ButtonItem btnIncrementBitNumber;
        public IntegerInput integerIncrementBitNumber;
        public LabelItem lblIncrementAddress;
        public LabelItem lblIncrementBitNumber;
        public ControlContainerItem ribbonIntegerIncrementAddress;
        public ControlContainerItem ribbonIntegerIncrementBitNumber;

        public NVEditing()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each Control is assigned to its container before AddRange runs, so the containers
        /// already hold their inputs when they join the bar.
        /// </summary>
        private void InitializeComponent()
        {
            this.BtnAlign = new ButtonItem();
            this.BtnAlignBottom = new ButtonItem();
            this.BtnAlignCenter = new ButtonItem();
            this.BtnAlignLeft = new ButtonItem();
            this.BtnAlignMiddle = new ButtonItem();
            this.BtnAlignRight = new ButtonItem();
            this.BtnAlignTop = new ButtonItem();
            this.BtnArrange = new ButtonItem();
            this.BtnAutoResize = new ButtonItem();
            this.BtnBringToFront = new ButtonItem();
            this.BtnFlipHorizontal = new ButtonItem();
            this.BtnFlipVertical = new ButtonItem();
            this.BtnGroup = new ButtonItem();
            this.BtnHorizontalSpacing = new ButtonItem();
            this.BtnIncrementAddress = new ButtonItem();
            this.BtnReplace = new ButtonItem();
            this.BtnRotate = new ButtonItem();
            this.BtnRotateLeft = new ButtonItem();
            this.BtnRotateRight = new ButtonItem();
            this.BtnSearch = new ButtonItem();
            this.BtnSelect = new ButtonItem();
            this.BtnSendToBack = new ButtonItem();
            this.BtnUnGroup = new ButtonItem();
            this.BtnVerticalSpacing = new ButtonItem();
            this.IntegerIncrementAddress = new IntegerInput();
            this.RibbonBarEditing = new RibbonBar();
            this.btnIncrementAddress = new ButtonItem();
            this.btnIncrementBitNumber = new ButtonItem();
            this.integerIncrementBitNumber = new IntegerInput();
            this.lblIncrementAddress = new LabelItem();
            this.lblIncrementBitNumber = new LabelItem();
            this.ribbonIntegerIncrementAddress = new ControlContainerItem();
            this.ribbonIntegerIncrementBitNumber = new ControlContainerItem();
            this.SuspendLayout();
            this.BtnAlign.Name = "BtnAlign";
            this.BtnAlign.Text = "Align";
            this.BtnAlignBottom.Name = "BtnAlignBottom";
            this.BtnAlignBottom.Text = "Align Bottom";
            this.BtnAlignCenter.Name = "BtnAlignCenter";
            this.BtnAlignCenter.Text = "Align Center";
            this.BtnAlignLeft.Name = "BtnAlignLeft";
            this.BtnAlignLeft.Text = "Align Left";
            this.BtnAlignMiddle.Name = "BtnAlignMiddle";
            this.BtnAlignMiddle.Text = "Align Middle";
            this.BtnAlignRight.Name = "BtnAlignRight";
            this.BtnAlignRight.Text = "Align Right";
            this.BtnAlignTop.Name = "BtnAlignTop";
            this.BtnAlignTop.Text = "Align Top";
            this.BtnArrange.Name = "BtnArrange";
            this.BtnArrange.Text = "Arrange";
            this.BtnAutoResize.Name = "BtnAutoResize";
            this.BtnAutoResize.Text = "Auto Resize";
            this.BtnBringToFront.Name = "BtnBringToFront";
            this.BtnBringToFront.Text = "Bring To Front";
            this.BtnFlipHorizontal.Name = "BtnFlipHorizontal";
            this.BtnFlipHorizontal.Text = "Flip Horizontal";
            this.BtnFlipVertical.Name = "BtnFlipVertical";
            this.BtnFlipVertical.Text = "Flip Vertical";
            this.BtnGroup.Name = "BtnGroup";
            this.BtnGroup.Text = "Group";
            this.BtnHorizontalSpacing.Name = "BtnHorizontalSpacing";
            this.BtnHorizontalSpacing.Text = "Horizontal Spacing";
            this.BtnIncrementAddress.Name = "BtnIncrementAddress";
            this.BtnIncrementAddress.Text = "Increment Address";
            this.BtnReplace.Name = "BtnReplace";
            this.BtnReplace.Text = "Replace";
            this.BtnRotate.Name = "BtnRotate";
            this.BtnRotate.Text = "Rotate";
            this.BtnRotateLeft.Name = "BtnRotateLeft";
            this.BtnRotateLeft.Text = "Rotate Left";
            this.BtnRotateRight.Name = "BtnRotateRight";
            this.BtnRotateRight.Text = "Rotate Right";
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.Text = "Search";
            this.BtnSelect.Name = "BtnSelect";
            this.BtnSelect.Text = "Select";
            this.BtnSendToBack.Name = "BtnSendToBack";
            this.BtnSendToBack.Text = "Send To Back";
            this.BtnUnGroup.Name = "BtnUnGroup";
            this.BtnUnGroup.Text = "Un Group";
            this.BtnVerticalSpacing.Name = "BtnVerticalSpacing";
            this.BtnVerticalSpacing.Text = "Vertical Spacing";
            this.IntegerIncrementAddress.Name = "IntegerIncrementAddress";
            this.btnIncrementAddress.Name = "btnIncrementAddress";
            this.btnIncrementAddress.Text = "Increment Address";
            this.btnIncrementBitNumber.Name = "btnIncrementBitNumber";
            this.btnIncrementBitNumber.Text = "Increment Bit Number";
            this.integerIncrementBitNumber.Name = "integerIncrementBitNumber";
            this.lblIncrementAddress.Name = "lblIncrementAddress";
            this.lblIncrementAddress.Text = "Increment Address";
            this.lblIncrementBitNumber.Name = "lblIncrementBitNumber";
            this.lblIncrementBitNumber.Text = "Increment Bit Number";
            this.ribbonIntegerIncrementAddress.Name = "ribbonIntegerIncrementAddress";
            this.ribbonIntegerIncrementAddress.Control = this.IntegerIncrementAddress;
            this.ribbonIntegerIncrementBitNumber.Name = "ribbonIntegerIncrementBitNumber";
            this.ribbonIntegerIncrementBitNumber.Control = this.integerIncrementBitNumber;
            this.RibbonBarEditing.Items.AddRange(new BaseItem[] {
            this.BtnAlign,
            this.BtnAlignBottom,
            this.BtnAlignCenter,
            this.BtnAlignLeft,
            this.BtnAlignMiddle,
            this.BtnAlignRight,
            this.BtnAlignTop,
            this.BtnArrange,
            this.BtnAutoResize,
            this.BtnBringToFront,
            this.BtnFlipHorizontal,
            this.BtnFlipVertical,
            this.BtnGroup,
            this.BtnHorizontalSpacing,
            this.BtnIncrementAddress,
            this.BtnReplace,
            this.BtnRotate,
            this.BtnRotateLeft,
            this.BtnRotateRight,
            this.BtnSearch,
            this.BtnSelect,
            this.BtnSendToBack,
            this.BtnUnGroup,
            this.BtnVerticalSpacing,
            this.btnIncrementAddress,
            this.btnIncrementBitNumber,
            this.lblIncrementAddress,
            this.lblIncrementBitNumber,
            this.ribbonIntegerIncrementAddress,
            this.ribbonIntegerIncrementBitNumber});
            this.RibbonBarEditing.Name = "ribBarEditing";
            this.RibbonBarEditing.Text = "NV Editing";
            this.RibbonBarEditing.Size = new System.Drawing.Size(600, 92);
            this.Controls.Add(this.RibbonBarEditing);
            this.Name = "NVEditing";
            this.ResumeLayout(false);
        }
    }
}
