// The ribbon group "Shape Style" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.NV3UserControls.Format
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class ShapeStyle : UserControl
    {
        /// <summary>
        /// Builds one RibbonBar of thirteen buttons covering fore and back colour, dot counts, line
        /// types and pattern. Each button is a public field so code outside the class can reach it,
        /// and the bar gets a fixed 600 by 92 size as the control's only child.
        /// </summary>
        public RibbonBar RibbonBarShapeStyle;
        public ButtonItem btnBackClr;
        public ButtonItem btnDot;
        public ButtonItem btnFiveDot;
        public ButtonItem btnForeClr;
        public ButtonItem btnLineTypeDash;
        public ButtonItem btnLineTypeDot;
        public ButtonItem btnLineTypeLongDash;
        public ButtonItem btnLineTypeLongDashDot;
        public ButtonItem btnLineTypeLongDashDotDot;
        public ButtonItem btnLineTypeSolid;
        public ButtonItem btnPattern;
        public ButtonItem btnThreeDot;
        public ButtonItem btnTwoDot;

        public ShapeStyle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Items appear in the bar in the order passed to AddRange, which here is alphabetical by
        /// field name rather than grouped by purpose. Layout stays suspended while they are set up
        /// and resumes without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.RibbonBarShapeStyle = new RibbonBar();
            this.btnBackClr = new ButtonItem();
            this.btnDot = new ButtonItem();
            this.btnFiveDot = new ButtonItem();
            this.btnForeClr = new ButtonItem();
            this.btnLineTypeDash = new ButtonItem();
            this.btnLineTypeDot = new ButtonItem();
            this.btnLineTypeLongDash = new ButtonItem();
            this.btnLineTypeLongDashDot = new ButtonItem();
            this.btnLineTypeLongDashDotDot = new ButtonItem();
            this.btnLineTypeSolid = new ButtonItem();
            this.btnPattern = new ButtonItem();
            this.btnThreeDot = new ButtonItem();
            this.btnTwoDot = new ButtonItem();
            this.SuspendLayout();
            this.btnBackClr.Name = "btnBackClr";
            this.btnBackClr.Text = "Back Clr";
            this.btnDot.Name = "btnDot";
            this.btnDot.Text = "Dot";
            this.btnFiveDot.Name = "btnFiveDot";
            this.btnFiveDot.Text = "Five Dot";
            this.btnForeClr.Name = "btnForeClr";
            this.btnForeClr.Text = "Fore Clr";
            this.btnLineTypeDash.Name = "btnLineTypeDash";
            this.btnLineTypeDash.Text = "Line Type Dash";
            this.btnLineTypeDot.Name = "btnLineTypeDot";
            this.btnLineTypeDot.Text = "Line Type Dot";
            this.btnLineTypeLongDash.Name = "btnLineTypeLongDash";
            this.btnLineTypeLongDash.Text = "Line Type Long Dash";
            this.btnLineTypeLongDashDot.Name = "btnLineTypeLongDashDot";
            this.btnLineTypeLongDashDot.Text = "Line Type Long Dash Dot";
            this.btnLineTypeLongDashDotDot.Name = "btnLineTypeLongDashDotDot";
            this.btnLineTypeLongDashDotDot.Text = "Line Type Long Dash Dot Dot";
            this.btnLineTypeSolid.Name = "btnLineTypeSolid";
            this.btnLineTypeSolid.Text = "Line Type Solid";
            this.btnPattern.Name = "btnPattern";
            this.btnPattern.Text = "Pattern";
            this.btnThreeDot.Name = "btnThreeDot";
            this.btnThreeDot.Text = "Three Dot";
            this.btnTwoDot.Name = "btnTwoDot";
            this.btnTwoDot.Text = "Two Dot";
            this.RibbonBarShapeStyle.Items.AddRange(new BaseItem[] {
            this.btnBackClr,
            this.btnDot,
            this.btnFiveDot,
            this.btnForeClr,
            this.btnLineTypeDash,
            this.btnLineTypeDot,
            this.btnLineTypeLongDash,
            this.btnLineTypeLongDashDot,
            this.btnLineTypeLongDashDotDot,
            this.btnLineTypeSolid,
            this.btnPattern,
            this.btnThreeDot,
            this.btnTwoDot});
            this.RibbonBarShapeStyle.Name = "RibbonBarShapeStyle";
            this.RibbonBarShapeStyle.Text = "Shape Style";
            this.RibbonBarShapeStyle.Size = new System.Drawing.Size(600, 92);
            this.Controls.Add(this.RibbonBarShapeStyle);
            this.Name = "ShapeStyle";
            this.ResumeLayout(false);
        }
    }
}
