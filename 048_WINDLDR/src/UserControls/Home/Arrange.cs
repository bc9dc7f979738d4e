// The ribbon group "Arrange" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.UserControls.Home
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class Arrange : UserControl
    {
        public ButtonItem btnAlignBottom;
        public ButtonItem btnAlignCenter;
        public ButtonItem btnAlignHorizontal;
        public ButtonItem btnAlignMiddle;
        public ButtonItem btnAlignTop;
        public ButtonItem btnAlignVertical;
        public ButtonItem btnAllignLeft;
        public ButtonItem btnAllignRight;
        /// <summary>
        /// Added to the bar after the eight buttons, but given no items of its own here.
        /// </summary>
        public ItemContainer itemContainerArrange;
        public RibbonBar ribArrange;

        public Arrange()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The eight align buttons sit directly on the bar in AddRange order, with the container
        /// last; the bar starts at 540 by 92.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnAlignBottom = new ButtonItem();
            this.btnAlignCenter = new ButtonItem();
            this.btnAlignHorizontal = new ButtonItem();
            this.btnAlignMiddle = new ButtonItem();
            this.btnAlignTop = new ButtonItem();
            this.btnAlignVertical = new ButtonItem();
            this.btnAllignLeft = new ButtonItem();
            this.btnAllignRight = new ButtonItem();
            this.itemContainerArrange = new ItemContainer();
            this.ribArrange = new RibbonBar();
            this.SuspendLayout();
            this.btnAlignBottom.Name = "btnAlignBottom";
            this.btnAlignBottom.Text = "Align Bottom";
            this.btnAlignCenter.Name = "btnAlignCenter";
            this.btnAlignCenter.Text = "Align Center";
            this.btnAlignHorizontal.Name = "btnAlignHorizontal";
            this.btnAlignHorizontal.Text = "Align Horizontal";
            this.btnAlignMiddle.Name = "btnAlignMiddle";
            this.btnAlignMiddle.Text = "Align Middle";
            this.btnAlignTop.Name = "btnAlignTop";
            this.btnAlignTop.Text = "Align Top";
            this.btnAlignVertical.Name = "btnAlignVertical";
            this.btnAlignVertical.Text = "Align Vertical";
            this.btnAllignLeft.Name = "btnAllignLeft";
            this.btnAllignLeft.Text = "Allign Left";
            this.btnAllignRight.Name = "btnAllignRight";
            this.btnAllignRight.Text = "Allign Right";
            this.itemContainerArrange.Name = "itemContainerArrange";
            this.ribArrange.Items.AddRange(new BaseItem[] {
            this.btnAlignBottom,
            this.btnAlignCenter,
            this.btnAlignHorizontal,
            this.btnAlignMiddle,
            this.btnAlignTop,
            this.btnAlignVertical,
            this.btnAllignLeft,
            this.btnAllignRight,
            this.itemContainerArrange});
            this.ribArrange.Name = "ribArrange";
            this.ribArrange.Text = "Arrange";
            this.ribArrange.Size = new System.Drawing.Size(540, 92);
            this.Controls.Add(this.ribArrange);
            this.Name = "Arrange";
            this.ResumeLayout(false);
        }
    }
}
