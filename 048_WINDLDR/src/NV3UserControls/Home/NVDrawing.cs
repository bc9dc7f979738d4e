// The ribbon group "NV Drawing" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images). The shapes and Fill stand under the Shapes
// button as its sub items, which the editor enables and disables with it; a tool button's Description names the shape or
// part it draws (btnDrawing_Click hands it to the screens as their drawing tool).
namespace WINDLDR.NV3UserControls.Home
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class NVDrawing : UserControl
    {
        /// <summary>
        /// Builds one RibbonBar whose top level holds only three buttons: Shapes, Picture and Text.
        /// The twelve shape tools, a Fill label and the Fill button are nested under Shapes rather
        /// than placed on the bar itself.
        /// </summary>
        public ButtonItem ButtonWNVArc;
        public ButtonItem ButtonWNVCircle;
        public ButtonItem ButtonWNVDiamond;
        public ButtonItem ButtonWNVFill;
        public ButtonItem ButtonWNVHexagon;
        public ButtonItem ButtonWNVLine;
        public ButtonItem ButtonWNVOctagon;
        public ButtonItem ButtonWNVPentagon;
        /// <summary>
        /// Picture and Text carry PICTURECOMPONENT and TEXTCOMPONENT as their Descriptions, while
        /// the shape buttons use their plain upper-case names, such as LINE.
        /// </summary>
        public ButtonItem ButtonWNVPicture;
        public ButtonItem ButtonWNVPie;
        public ButtonItem ButtonWNVPolygon;
        public ButtonItem ButtonWNVPolyline;
        public ButtonItem ButtonWNVRectangle;
        /// <summary>
        /// Shapes is the one button without a Description, so it names no drawing tool of its own
        /// and only groups the others.
        /// </summary>
        public ButtonItem ButtonWNVShapes;
        public ButtonItem ButtonWNVText;
        public ButtonItem ButtonWNVTriangle;
        public LabelItem LabelWNVFill;
        public RibbonBar RibbonBarWNVDrawing;

        public NVDrawing()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The sub items are listed from Line to Octagon and then the Fill label followed by the
        /// Fill button, which is the order they appear under Shapes.
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonWNVArc = new ButtonItem();
            this.ButtonWNVCircle = new ButtonItem();
            this.ButtonWNVDiamond = new ButtonItem();
            this.ButtonWNVFill = new ButtonItem();
            this.ButtonWNVHexagon = new ButtonItem();
            this.ButtonWNVLine = new ButtonItem();
            this.ButtonWNVOctagon = new ButtonItem();
            this.ButtonWNVPentagon = new ButtonItem();
            this.ButtonWNVPicture = new ButtonItem();
            this.ButtonWNVPie = new ButtonItem();
            this.ButtonWNVPolygon = new ButtonItem();
            this.ButtonWNVPolyline = new ButtonItem();
            this.ButtonWNVRectangle = new ButtonItem();
            this.ButtonWNVShapes = new ButtonItem();
            this.ButtonWNVText = new ButtonItem();
            this.ButtonWNVTriangle = new ButtonItem();
            this.LabelWNVFill = new LabelItem();
            this.RibbonBarWNVDrawing = new RibbonBar();
            this.SuspendLayout();
            this.ButtonWNVArc.Name = "ButtonWNVArc";
            this.ButtonWNVArc.Text = "Arc";
            this.ButtonWNVArc.Description = "ARC";
            this.ButtonWNVCircle.Name = "ButtonWNVCircle";
            this.ButtonWNVCircle.Text = "Circle";
            this.ButtonWNVCircle.Description = "CIRCLE";
            this.ButtonWNVDiamond.Name = "ButtonWNVDiamond";
            this.ButtonWNVDiamond.Text = "Diamond";
            this.ButtonWNVDiamond.Description = "DIAMOND";
            this.ButtonWNVFill.Name = "ButtonWNVFill";
            this.ButtonWNVFill.Text = "Fill";
            this.ButtonWNVFill.Description = "FILL";
            this.ButtonWNVHexagon.Name = "ButtonWNVHexagon";
            this.ButtonWNVHexagon.Text = "Hexagon";
            this.ButtonWNVHexagon.Description = "HEXAGON";
            this.ButtonWNVLine.Name = "ButtonWNVLine";
            this.ButtonWNVLine.Text = "Line";
            this.ButtonWNVLine.Description = "LINE";
            this.ButtonWNVOctagon.Name = "ButtonWNVOctagon";
            this.ButtonWNVOctagon.Text = "Octagon";
            this.ButtonWNVOctagon.Description = "OCTAGON";
            this.ButtonWNVPentagon.Name = "ButtonWNVPentagon";
            this.ButtonWNVPentagon.Text = "Pentagon";
            this.ButtonWNVPentagon.Description = "PENTAGON";
            this.ButtonWNVPicture.Name = "ButtonWNVPicture";
            this.ButtonWNVPicture.Text = "Picture";
            this.ButtonWNVPicture.Description = "PICTURECOMPONENT";
            this.ButtonWNVPie.Name = "ButtonWNVPie";
            this.ButtonWNVPie.Text = "Pie";
            this.ButtonWNVPie.Description = "PIE";
            this.ButtonWNVPolygon.Name = "ButtonWNVPolygon";
            this.ButtonWNVPolygon.Text = "Polygon";
            this.ButtonWNVPolygon.Description = "POLYGON";
            this.ButtonWNVPolyline.Name = "ButtonWNVPolyline";
            this.ButtonWNVPolyline.Text = "Polyline";
            this.ButtonWNVPolyline.Description = "POLYLINE";
            this.ButtonWNVRectangle.Name = "ButtonWNVRectangle";
            this.ButtonWNVRectangle.Text = "Rectangle";
            this.ButtonWNVRectangle.Description = "RECTANGLE";
            this.ButtonWNVShapes.Name = "ButtonWNVShapes";
            this.ButtonWNVShapes.Text = "Shapes";
            this.ButtonWNVText.Name = "ButtonWNVText";
            this.ButtonWNVText.Text = "Text";
            this.ButtonWNVText.Description = "TEXTCOMPONENT";
            this.ButtonWNVTriangle.Name = "ButtonWNVTriangle";
            this.ButtonWNVTriangle.Text = "Triangle";
            this.ButtonWNVTriangle.Description = "TRIANGLE";
            this.LabelWNVFill.Name = "LabelWNVFill";
            this.LabelWNVFill.Text = "Fill";
            this.ButtonWNVShapes.SubItems.AddRange(new BaseItem[] { this.ButtonWNVLine, this.ButtonWNVPolyline, this.ButtonWNVPolygon, this.ButtonWNVRectangle, this.ButtonWNVCircle, this.ButtonWNVPie, this.ButtonWNVArc, this.ButtonWNVTriangle, this.ButtonWNVDiamond, this.ButtonWNVPentagon, this.ButtonWNVHexagon, this.ButtonWNVOctagon, this.LabelWNVFill, this.ButtonWNVFill });
            this.RibbonBarWNVDrawing.Items.AddRange(new BaseItem[] { this.ButtonWNVShapes, this.ButtonWNVPicture, this.ButtonWNVText });
            this.RibbonBarWNVDrawing.Name = "ribBarWNVDrawing";
            this.RibbonBarWNVDrawing.Text = "NV Drawing";
            this.RibbonBarWNVDrawing.Size = new System.Drawing.Size(600, 92);
            this.Controls.Add(this.RibbonBarWNVDrawing);
            this.Name = "NVDrawing";
            this.ResumeLayout(false);
        }
    }
}
