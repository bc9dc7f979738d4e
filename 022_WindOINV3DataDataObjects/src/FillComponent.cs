/*
 * Extends Component with a paint point, fill colors, a fill pattern, and the brushes and pen used
 * to draw the fill. As in the base class, the Point, Color, brush and pen fields are not
 * serialized. Each setter therefore copies what it needs (coordinates, ARGB values, hatch style,
 * pen width and dash style) into plain properties that are serialized. Clone builds a new object
 * through the copy constructor, which clones the brushes and pen instead of sharing them.
 * ChangeState records only the paint point as a ratio of a region.
 */
using System;
using System.Drawing;
using WindOINV3.Common;
using WindOINV3.CDC;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;


namespace WindOINV3.Data.DataObjects
{
    [Serializable]
    public class FillComponent : Component
    {
        [NonSerialized]
        private Point selectedPaintPoint;

        [NonSerialized]
        private Color fillBackgroundColor;

        [NonSerialized]
        private Color fillForegroundColor;

        /// <summary>
        /// Unlike the colors and drawing objects, the fill pattern is serialized directly.
        /// </summary>
        private ePattern selectedFillPattern;

        [NonSerialized]
        private HatchBrush patternBrush;

        [NonSerialized]
        private SolidBrush drawBrush;

        [NonSerialized]
        private Pen drawingPen;

        #region Properties
        /// <summary>
        /// Int and float copies written by the setters below; assigning them does not rebuild the
        /// Point, Color, brush or pen.
        /// </summary>
        public int selectedPaintPointX { get; set; }
        public int selectedPaintPointY { get; set; }
        public int ARGBfillBackgroundColor { get; set; }
        public int ARGBfillForegroundColor { get; set; }
        public int patternBrushForeGroundColorARGB { get; set; }
        public int patternBrushBackGroundColorARGB { get; set; }
        public int patternBrushHatchStyle { get; set; }
        public int drawBrushColorARGB { get; set; }
        public int drawingPenColor { get; set; }
        public float drawingPenWidth { get; set; }
        public int drawingPenDashStyle { get; set; }

        public Point SelectedPaintPoint
        {
            get { return selectedPaintPoint; }
            set
            {
                selectedPaintPoint = value;
                selectedPaintPointX = selectedPaintPoint.X;
                selectedPaintPointY = selectedPaintPoint.Y;
            }
        }

        public Color FillBackgroundColor
        {
            get { return fillBackgroundColor; }
            set
            {
                fillBackgroundColor = value;
                ARGBfillBackgroundColor = fillBackgroundColor.ToArgb();
            }
        }

        public Color FillForegroundColor
        {
            get { return fillForegroundColor; }
            set
            {
                fillForegroundColor = value;
                ARGBfillForegroundColor = fillForegroundColor.ToArgb();
            }
        }

        public ePattern SelectedFillPattern
        {
            get { return selectedFillPattern; }
            set { selectedFillPattern = value; }
        }

        public HatchBrush PatternBrush
        {
            get { return patternBrush; }
            set
            {
                // The value must not be null, because its colors and hatch style are read right
                // away; the copy constructor checks for null before assigning.
                patternBrush = value;
                patternBrushBackGroundColorARGB = patternBrush.BackgroundColor.ToArgb();
                patternBrushForeGroundColorARGB = patternBrush.ForegroundColor.ToArgb();
                patternBrushHatchStyle = (int)patternBrush.HatchStyle;
            }
        }   

        public Pen DrawingPen
        {
            get { return drawingPen; }
            set
            {
                // Only the color, width and dash style are copied out; any other pen settings
                // exist only in the non-serialized pen.
                drawingPen = value;
                drawingPenColor = drawingPen.Color.ToArgb();
                drawingPenWidth = drawingPen.Width;
                drawingPenDashStyle = (int)drawingPen.DashStyle;                
            }
        }

        public SolidBrush DrawBrush
        {
            get { return drawBrush; }
            set
            {
                drawBrush = value;
                drawBrushColorARGB = drawBrush.Color.ToArgb();
            }
        }
        #endregion properties

        #region Constructors

        public FillComponent()
        {

        }

        /// <summary>
        /// Runs the base copy first, then copies the fill values through their setters so their int
        /// copies are rebuilt. The brushes and the pen are cloned, and stay null when the source's
        /// are null.
        /// </summary>
        public FillComponent(FillComponent obj)
			: base(obj)
		{
            this.SelectedPaintPoint = obj.SelectedPaintPoint;
            this.FillBackgroundColor = obj.FillBackgroundColor;
            this.FillForegroundColor = obj.FillForegroundColor;
            this.SelectedFillPattern = obj.SelectedFillPattern;
            if (obj.PatternBrush != null)
            {
                this.PatternBrush = (HatchBrush)obj.PatternBrush.Clone();
            }
            if (obj.DrawBrush != null)
            {
                this.DrawBrush = (SolidBrush)obj.DrawBrush.Clone();
            }
            if (obj.DrawingPen != null)
            {
                this.DrawingPen = (Pen)obj.DrawingPen.Clone();
            }
            
        }

        public FillComponent(string name, string type)
			: this()
		{
            this.Name = name;
            this.ComponentType = type;
            // Takes the type name from its last dot onward, keeping the dot: a FillComponent gives
            // ".FillComponent", and a subclass gives its own name.
            this.ObjectType = this.GetType().ToString().Substring(this.GetType().ToString().LastIndexOf("."));
        }

        #endregion

        /// <summary>
        /// Replaces the base memberwise copy, so a clone gets its own point array, brushes and pen,
        /// plus a ProcessID from the current process.
        /// </summary>
        public override object Clone()
        {
            return new FillComponent(this);
        }

        #region Method

        /// <summary>
        /// Computes the ratio of the selected paint point relative to the given region.
        /// </summary>
        /// <param name="topLeft">Top left point of the region.</param>
        /// <param name="rightBottom">Right bottom point of the region.</param>
        public override void ChangeState(Point topLeft, Point rightBottom)
        {
            // Only the start ratios are written, using SelectedPaintPoint instead of StartPoint;
            // the end ratios keep their previous values.
            this.XStartPointRatio = Helper.GetRatio(Math.Abs(this.SelectedPaintPoint.X - topLeft.X), Math.Abs(topLeft.X - rightBottom.X));

            this.YStartPointRatio = Helper.GetRatio(Math.Abs(this.SelectedPaintPoint.Y - topLeft.Y), Math.Abs(topLeft.Y - rightBottom.Y));
        }

        #endregion Method
    }
}
