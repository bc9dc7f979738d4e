// The ribbon group "Line" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.UserControls.Home
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class Line : UserControl
    {
        public ButtonItem btnDrawHorizontalLine;
        public ButtonItem btnDrawLine;
        public ButtonItem btnDrawVerticalLine;
        public ButtonItem btnErasor;
        /// <summary>
        /// Both containers are added to the bar empty, since no sub-items are given to them here.
        /// </summary>
        public ItemContainer itemContainerDrawLine;
        public ItemContainer itemContainerHVLine;
        public RibbonBar ribLine;

        public Line()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the horizontal and vertical buttons get a Tag, a DATA=...; string, and the others
        /// keep Tag null; six items at 60 wide give the width of 360.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnDrawHorizontalLine = new ButtonItem();
            this.btnDrawLine = new ButtonItem();
            this.btnDrawVerticalLine = new ButtonItem();
            this.btnErasor = new ButtonItem();
            this.itemContainerDrawLine = new ItemContainer();
            this.itemContainerHVLine = new ItemContainer();
            this.ribLine = new RibbonBar();
            this.SuspendLayout();
            this.btnDrawHorizontalLine.Name = "btnDrawHorizontalLine";
            this.btnDrawHorizontalLine.Text = "Draw Horizontal Line";
            this.btnDrawHorizontalLine.Tag = "DATA=horizontal;";
            this.btnDrawLine.Name = "btnDrawLine";
            this.btnDrawLine.Text = "Draw Line";
            this.btnDrawVerticalLine.Name = "btnDrawVerticalLine";
            this.btnDrawVerticalLine.Text = "Draw Vertical Line";
            this.btnDrawVerticalLine.Tag = "DATA=vertical;";
            this.btnErasor.Name = "btnErasor";
            this.btnErasor.Text = "Erasor";
            this.itemContainerDrawLine.Name = "itemContainerDrawLine";
            this.itemContainerHVLine.Name = "itemContainerHVLine";
            this.ribLine.Items.AddRange(new BaseItem[] {
            this.btnDrawHorizontalLine,
            this.btnDrawLine,
            this.btnDrawVerticalLine,
            this.btnErasor,
            this.itemContainerDrawLine,
            this.itemContainerHVLine});
            this.ribLine.Name = "ribLine";
            this.ribLine.Text = "Line";
            this.ribLine.Size = new System.Drawing.Size(360, 92);
            this.Controls.Add(this.ribLine);
            this.Name = "Line";
            this.ResumeLayout(false);
        }
    }
}
