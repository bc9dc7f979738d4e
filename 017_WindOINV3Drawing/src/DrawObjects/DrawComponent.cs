/*
 * Provides the abstract base for the drawing panel's on-screen objects. It holds their shared
 * state: the start and end coordinates, the selection and hover flags, the pens and brushes, the
 * connection points and the ghost rectangle used while dragging. Move, Shift and ProcessMove all
 * funnel into ValidatePosition. The protected helpers GetValidatedOffSetPoint,
 * CalculateCoordinates and CalculateXCoordinate/CalculateYCoordinate keep the ghost rectangle
 * inside the visible, scrolled and zoomed area, nudging the panel's scroll bars as it reaches an
 * edge. It also supplies the geometry helpers isPointOnLine and SnapPointToGrid, plus
 * ghost-outline, ghost-line and part-library name drawing. Nearly all of this reads DrawingSite,
 * so a panel must be attached before use.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;

using WindOINV3.CDC;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Common;
using IComponent = WindOINV3.Common.IComponent;
using WindOINV3.ProjectDB;
using WindOINV4.TagManager;
using WindOINV3.Common.MultiOIType;


using WindOINV3.GlobalLibrary.WNVGlobalHelper;


namespace WindOINV3.Drawing.DrawObjects
{
    /// <summary>
    /// Subclasses must supply Paint, Hit, SetComponent, SetViewState and UpdateData. Every other
    /// virtual member has a default here that does nothing, returns null or false, or forwards to
    /// ValidatePosition.
    /// </summary>
    public abstract class DrawComponent : IDrawComponent, IDrawObject
    {
        /// <summary>
        /// Per-axis change flags exposed through XcoordChanged and YcoordChanged; nothing in this
        /// class reads or writes them.
        /// </summary>
        private bool xcoordChanged = false;
        private bool ycoordChanged = false;

        public bool XcoordChanged
        {
            get { return xcoordChanged; }
            set { xcoordChanged = value; }
        }

        public bool YcoordChanged
        {
            get { return ycoordChanged; }
            set { ycoordChanged = value; }
        }

        #region constants

        /// <summary>
        /// These values match the Win32 scroll-bar identifiers for the horizontal and vertical
        /// bars.
        /// </summary>
        private const int SB_HORZ = 0;
        private const int SB_VERT = 1;

        #endregion

        #region public var

        public Point HitPoint;
        public string type;

        #endregion

        #region internal var

        private bool isForOverLay = false;
        private bool hovered = false;
        private DrawingPanel drawingPanel;
        private Point startCoordinate;
        private Point endCoordinate;
        private int width;
        private int height;
        private bool isSelected;
        /// <summary>
        /// The data-side component this drawing object mirrors; GetComponent returns it, and
        /// IsSelected and ShowObjectNameInPartLib read through it.
        /// </summary>
        protected IComponent datacomponent;
        protected Bitmap componentImage;
        protected Pen selectedPen;
        private Font font = new Font("Verdana", 8);
        /// <summary>
        /// The names are as they stand: blackPen starts with a white colour and whitePen with a
        /// black one, and blackPen is what DefaultPen returns.
        /// </summary>
        protected Pen blackPen = new Pen(Brushes.White, 1);
        protected Pen whitePen = new Pen(Brushes.Black, 1);
        protected HatchBrush hatchBrush = new HatchBrush(HatchStyle.BackwardDiagonal, Color.White);
        protected SolidBrush solidBrush = new SolidBrush(Color.White);

        private LinearGradientBrush linearGrBrush = new LinearGradientBrush(new Rectangle(0, 0, 5, 5), Color.White, Color.Black, 0f);
        public LinearGradientBrush LinearGrBrush
        {
            get { return linearGrBrush; }
            set { linearGrBrush = value; }
        }

        private PathGradientBrush pathGrBrush = new PathGradientBrush(new Point[] { new Point(0, 0), new Point(10, 10) });
        public PathGradientBrush PathGrBrush
        {
            get { return pathGrBrush; }
            set { pathGrBrush = value; }
        }

        private bool isShowNameInPartLibScreen = true;
        public bool IsShowNameInPartLibScreen
        {
            get { return isShowNameInPartLibScreen; }
            set { isShowNameInPartLibScreen = value; }
        }
        
        #endregion

        #region public property

        public bool IsReshapeModeActive { get; set; }

        [Browsable(false)]
        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                // SelectedComponentsUpdated is raised only when the value really changes and a
                // panel is attached, so setting the same value twice does not flag the panel
                // again.
                if (isSelected != value && drawingPanel != null)
                {
                    drawingPanel.SelectedComponentsUpdated = true;
                }

                isSelected = value;
                // The selection state is always pushed down to the data component, so
                // datacomponent must be non-null before IsSelected is set, or this throws
                // NullReferenceException.
                GetComponent().IsSelected = value;
            }
        }

        [Browsable(false)]
        public bool Hovered
        {
            get { return hovered; }
            set { hovered = value; }
        }

        [Browsable(false)]
        public System.Drawing.Font DefaultFont
        {
            get { return font; }
            set { font = value; }
        }

        [Browsable(false)]
        public System.Drawing.Pen DefaultPen
        {
            get { return blackPen; }
            set
            {
                // When the model type query returns 22 and the current pen is white, the assigned
                // value is ignored and a new black pen is stored instead. Because blackPen starts
                // out white, the first assignment under that model type is always replaced this
                // way.
                if (ConfigurationDataBase.Default.OItypeData.QueryModelType() == 22
                    && DefaultPen.Color == Color.White)
                    blackPen = new Pen(Color.Black);
                else
                    blackPen = value;
            }
        }

        public HatchBrush HatchBrush
        {
            get { return hatchBrush; }
            set { hatchBrush = value; }
        }

        public SolidBrush SolidBrush
        {
            get { return solidBrush; }
            set { solidBrush = value; }
        }

        public bool IsForOverLay
        {
            get { return isForOverLay; }
            set { isForOverLay = value; }
        }

        public Point StartCoordinate
        {
            get { return startCoordinate; }
            set { startCoordinate = value; }
        }

        public int StartCoordinateX
        {
            get { return startCoordinate.X; }
            set { startCoordinate.X = value; }
        }

        public int StartCoordinateY
        {
            get { return startCoordinate.Y; }
            set { startCoordinate.Y = value; }
        }

        public Point EndCoordinate
        {
            get { return endCoordinate; }
            set { endCoordinate = value; }
        }

        public int EndCoordinateX
        {
            get { return endCoordinate.X; }
            set { endCoordinate.X = value; }
        }

        public int EndCoordinateY
        {
            get { return endCoordinate.Y; }
            set { endCoordinate.Y = value; }
        }

        public int Width
        {
            set
            {
                width = value;
            }
            get
            {
                return width;
            }
        }

        public int Height
        {
            set
            {
                height = value;
            }
            get
            {
                return height;
            }
        }

        public Pen SelectedPen
        {
            set
            {
                selectedPen = value;
            }
            get
            {
                return selectedPen;
            }
        }

        //holds a list of all important connection points
        protected List<ConnectionPoint> connectionPoints = new List<ConnectionPoint>();
        public List<ConnectionPoint> ConnPoints
        {
            get { return connectionPoints; }
            set { connectionPoints = value; }
        }

        /// <summary>
        /// Separate list for the handles used while reshape mode is active, kept apart from the
        /// ordinary connection points.
        /// </summary>
        protected List<ConnectionPoint> reshapeConnectionPoints = new List<ConnectionPoint>();
        public List<ConnectionPoint> ReshapeConnPoints
        {
            get { return reshapeConnectionPoints; }
            set { reshapeConnectionPoints = value; }
        }

        /// <summary>
        /// Eight handle slots for the corners and edge midpoints; this class only declares them and
        /// never assigns them.
        /// </summary>
        protected ConnectionPoint TopLeft;
        protected ConnectionPoint BottomRight;
        protected ConnectionPoint TopRight;
        protected ConnectionPoint BottomLeft;
        protected ConnectionPoint TopMiddle;
        protected ConnectionPoint BottomMiddle;
        protected ConnectionPoint LeftMiddle;
        protected ConnectionPoint RightMiddle;

        /// <summary>
        /// Endpoint connection points; ToPoint and FromPoint are property aliases for these same
        /// two fields.
        /// </summary>
        public ConnectionPoint From;
        public ConnectionPoint To;

        public ConnectionPoint ToPoint
        {
            get { return this.To; }
            set { this.To = value; }
        }

        public ConnectionPoint FromPoint
        {
            get { return this.From; }
            set { this.From = value; }
        }

        public Point ghostFrom, ghostTo;
        //holds the location and size of the ghost shape
        protected Rectangle ghostRect;
        /// <summary>
        /// The ghost rectangle is kept in unzoomed worksheet units; the helpers below multiply its
        /// edges by DrawingSite.ScaleZoom before comparing them with panel pixels.
        /// </summary>
        public Rectangle GhostRect
        {
            get { return ghostRect; }
            set { ghostRect = value; }
        }

        protected Rectangle snapRect;

        /// <summary>
        /// DrawGhostShape outlines this rectangle.
        /// </summary>
        public Rectangle SelectionRectangle;
        public Rectangle SelectionRect
        {
            get { return SelectionRectangle; }
            set { SelectionRectangle = value; }
        }

        private bool isDrawGhostShapeEach = true;

        public bool IsDrawGhostShapeEach
        {
            get { return isDrawGhostShapeEach; }
            set { isDrawGhostShapeEach = value; }
        }

        #endregion

        /// <summary>
        /// Leaves DrawingSite null; SetDrawingSite or the DrawingSite property must be set before
        /// any move, hit-area or drawing helper runs.
        /// </summary>
        public DrawComponent()
        { }

        public DrawComponent(DrawingPanel site)
        {
            DrawingSite = site;
        }

        public abstract void Paint(Graphics g, bool isConnetionPointsCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.BACK_LAYER, bool isDrawingOnNMF = false);

        public abstract bool Hit(Point p);

        public abstract void SetComponent(IComponent component);

        public abstract void SetViewState(IComponent component);

        public abstract void UpdateData();

        [Browsable(false)]
        public DrawingPanel DrawingSite
        {
            set
            {
                drawingPanel = value;
            }
            get
            {
                return drawingPanel;
            }
        }

        /// <summary>
        /// ProcessMove, Move and Shift do nothing beyond calling ValidatePosition unless they are
        /// overridden.
        /// </summary>
        public virtual void ProcessMove(Point p)
        {
            this.ValidatePosition(p);
        }

        public virtual void Move(Point p)
        {
            this.ValidatePosition(p);
        }

        public void SetDrawingSite(DrawingPanel panel)
        {
            DrawingSite = panel;
        }

        public virtual void SetImage(Bitmap image)
        {
            componentImage = image;
        }

        public virtual void SetSelected(bool selected)
        {
            this.IsSelected = selected;
        }

        public virtual void UpdateData(bool isAddNMFImage = false)
        {

        }

        public IComponent GetComponent()
        {
            return datacomponent;
        }

        public virtual void SetHitPoint(Point hitPoint)
        {
            this.HitPoint = hitPoint;
        }

        public virtual void Attach(IDrawObject component)
        {

        }

        /// <summary>
        /// The base version returns an empty rectangle at the origin; ValidatePosition relies on
        /// overrides for a real bounding box.
        /// </summary>
        public virtual Rectangle GetRect()
        {
            return new Rectangle(); ;
        }

        public virtual void Shift(Point p)
        {
            this.ValidatePosition(p);
        }

        /// <summary>
        /// Builds the object's rectangle offset by p and checks it against DrawingSite.ScrollRect.
        /// It reads DrawingSite, so it throws NullReferenceException when no panel is attached.
        /// </summary>
        public virtual void ValidatePosition(Point p)
        {
            Rectangle r = this.GetRect();

            Rectangle invalidRect = DrawingSite.ScrollRect;
            invalidRect.Contains(new Rectangle(r.X + p.X, r.Y + p.Y, r.Width, r.Height));

        }

        /// <summary>
        /// The resize, reshape, rotate, flip, snap and group-resize hooks below are empty here and
        /// only have behaviour in overrides.
        /// </summary>
        public virtual void ResizeEntity(Point endPoint)
        {
        }

        public virtual void Resize(int width, int height)
        {

        }

        public virtual void ProcessResize(Point endpt, Point refpoint)
        {

        }

        public virtual void ProcessResize(Point endpt, Point refpoint, Size minSize)
        {

        }

        /// <summary>
        /// Null from the hit helpers means nothing under the point at this level.
        /// </summary>
        public virtual IDrawComponent HitComponent(Point p)
        {
            return null;
        }

        public virtual void SnapToGrid()
        {

        }

        public virtual void Dispose()
        {

        }

        public virtual IDrawObject HitConnector(Point p)
        {
            return null;
        }

        public virtual void ProcessShift(Point movepoint)
        {
        }

        /// <summary>
        /// Returns false here; what the result means is left to overrides.
        /// </summary>
        public virtual bool ProcessShift(Point movepoint, bool XcoordChanged, bool YcoordChanged)
        {
            return false;
        }

        public virtual void ResizeEntityForGroup(Point topLeft, Point rightBottom)
        {

        }

        public virtual void ResizeEntityForGroup(Point topLeft, Point rightBottom, bool isAddNMFImage = false)
        {

        }

        public virtual IDrawObject HitReshapeConnector(Point p)
        {
            return null;
        }

        public virtual void ProcessReshape(Point pt)
        {

        }

        public virtual void Reshape(Point pt)
        {

        }

        public virtual void Rotate(int angle)
        {

        }

        public virtual void FlipVertical()
        {

        }

        public virtual void FlipHorizontal()
        {

        }

        /// <summary>
        /// Returns the offset point with-in DrawingPanel boundary
        /// </summary>
        /// <param name="p">Point Object</param>
        /// <returns>Point Object</returns>
        protected Point GetValidatedOffSetPoint(Point p)
        {
            // Horizontal pass. The left edge tested is ghostRect.Left scaled to pixels plus the
            // proposed offset. At or left of the current scroll value, the panel scrolls one step
            // left when its bar is visible. Example: ScaleZoom 2, ghostRect.Left 10, p.X -30 gives
            // 20-30 = -10, which is at or before a scroll value of 0.
            if ((ghostRect.Left * DrawingSite.ScaleZoom + p.X) <= DrawingSite.HorizontalScroll.Value)
            {
                if (DrawingSite.HorizontalScroll.Visible)
                {
                    DrawingSite.DrawObject.DecreaseHorizontalScrollValue();
                }

                if ((ghostRect.Left * DrawingSite.ScaleZoom + p.X) <= DrawingSite.ClientRectangle.Left)
                {
                    // Clamps the offset so the zoomed left edge lands exactly on the client left.
                    // In the example p.X becomes 0 - 20 = -20, and Convert.ToInt32 rounds any
                    // fractional zoom result.
                    p.X = Convert.ToInt32(DrawingSite.ClientRectangle.Left - (ghostRect.Left * DrawingSite.ScaleZoom));
                }
            }
            else if ((ghostRect.Right * DrawingSite.ScaleZoom + p.X) >= DrawingSite.ClientRectangle.Right)
            {
                if (DrawingSite.HorizontalScroll.Visible)
                {
                    DrawingSite.DrawObject.IncreaseHorizontalScrollValue();
                }

                // With a visible bar the right-hand limit is the scroll Maximum + 1 (the full
                // scrollable width). Without a bar it is the client rectangle's right edge.
                if (DrawingSite.HorizontalScroll.Visible && (ghostRect.Right * DrawingSite.ScaleZoom + p.X) >= (DrawingSite.HorizontalScroll.Maximum + 1))
                {
                    p.X = Convert.ToInt32(DrawingSite.HorizontalScroll.Maximum + 1 - (ghostRect.Right * DrawingSite.ScaleZoom));
                }
                else if (!DrawingSite.HorizontalScroll.Visible)
                {
                    if ((ghostRect.Right * DrawingSite.ScaleZoom + p.X) >= DrawingSite.ClientRectangle.Right)
                    {
                        p.X = Convert.ToInt32(DrawingSite.ClientRectangle.Right - (ghostRect.Right * DrawingSite.ScaleZoom));
                    }
                }
            }

            // Vertical pass, mirroring the horizontal one. The top clamp uses
            // VerticalScroll.Minimum rather than the client top.
            if ((ghostRect.Top * DrawingSite.ScaleZoom + p.Y) <= DrawingSite.VerticalScroll.Value)
            {
                if (DrawingSite.VerticalScroll.Visible)
                {
                    DrawingSite.DrawObject.DecreaseVerticalScrollValue();
                }

                if ((ghostRect.Top * DrawingSite.ScaleZoom + p.Y) <= DrawingSite.VerticalScroll.Minimum)
                {
                    p.Y = Convert.ToInt32(DrawingSite.VerticalScroll.Minimum - (ghostRect.Top * DrawingSite.ScaleZoom));
                }
            }
            else if ((ghostRect.Bottom * DrawingSite.ScaleZoom + p.Y) >= DrawingSite.ClientRectangle.Bottom)
            {
                if (DrawingSite.VerticalScroll.Visible)
                {
                    DrawingSite.DrawObject.IncreaseVerticalScrollValue();
                }

                if (DrawingSite.VerticalScroll.Visible && (ghostRect.Bottom * DrawingSite.ScaleZoom + p.Y) >= (DrawingSite.VerticalScroll.Maximum + 1))
                {
                    p.Y = Convert.ToInt32(DrawingSite.VerticalScroll.Maximum + 1 - (ghostRect.Bottom) * DrawingSite.ScaleZoom);
                }
                else if (!DrawingSite.VerticalScroll.Visible)
                {
                    if ((ghostRect.Bottom * DrawingSite.ScaleZoom + p.Y) >= DrawingSite.ClientRectangle.Bottom)
                    {
                        p.Y = Convert.ToInt32(DrawingSite.ClientRectangle.Bottom - ghostRect.Bottom * DrawingSite.ScaleZoom);
                    }
                }
            }

            // p is a value copy, so the clamped offset reaches the caller only through this return
            // value.
            return p;
        }

        /// <summary>
        /// Calculates the offset point for moving DrawPartObject
        /// </summary>
        /// <param name="p">Point Object</param>
        protected void CalculateCoordinates(Point p)
        {
            // Validates the offset first, then adds it to the ghost rectangle's location; the size
            // is unchanged.
            p = GetValidatedOffSetPoint(p);
            ghostRect.X += p.X;
            ghostRect.Y += p.Y;
        }

        /// <summary>
        /// Calculates X coordinate of offset end point for Resizing DrawPartObject
        /// </summary>
        /// <param name="offsetEndPointX">X coordinate of Resizing Point</param>
        /// <returns></returns>
        protected int CalculateXCoordinate(int offsetEndPointX)
        {
            // AutoScrollPosition is negative when scrolled, so negating it gives the pixel offset
            // of the visible area's left edge.
            int xscroll = -(drawingPanel.AutoScrollPosition.X);

            // Compares the zoomed coordinate with the visible band. Left of it, the result is 0;
            // at or past its right edge, the result is ghostRect.Right; otherwise the input comes
            // back unchanged. Example: zoom 2, scrolled 100, client width 400, input 300 gives 600
            // ≥ 500, so ghostRect.Right is returned.
            if ((int)Math.Round((double)(offsetEndPointX * DrawingSite.ScaleZoom)) < DrawingSite.ClientRectangle.Left + xscroll)
            {
                offsetEndPointX = 0;
            }
            else if ((int)Math.Round((double)(offsetEndPointX * DrawingSite.ScaleZoom)) >= DrawingSite.ClientRectangle.Right + xscroll)
            {
                offsetEndPointX = ghostRect.Right;
            }
            return offsetEndPointX;
        }

        protected int CalculateYCoordinate(int offsetEndPointY)
        {
            // Same rule on the vertical axis: 0 above the visible band, ghostRect.Bottom at or
            // below its bottom edge, unchanged otherwise.
            int yscroll = -(drawingPanel.AutoScrollPosition.Y);
            if ((int)Math.Round((double)(offsetEndPointY * DrawingSite.ScaleZoom)) < DrawingSite.ClientRectangle.Top + yscroll)
            {
                offsetEndPointY = 0;
            }
            else if ((int)Math.Round((double)(offsetEndPointY * DrawingSite.ScaleZoom)) >= DrawingSite.ClientRectangle.Bottom + yscroll)
            {
                offsetEndPointY = ghostRect.Bottom;
            }
            return offsetEndPointY;
        }

        /// <summary>
        /// The default ignores the list and the flag and paints with Paint's default arguments.
        /// </summary>
        public virtual void PaintForNMF(Graphics g, List<IDrawComponent> drawCompList, bool isDrawingOnNMF = false)
        {
            Paint(g);
        }

        /// <summary>
        /// Tests whether p lies within about 3 pixels of the segment from frompoint to topoint.
        /// </summary>
        public bool isPointOnLine(Point p, Point frompoint, Point topoint)
        {
            Point pfrom = frompoint;
            Point pto = topoint;
            // A horizontal segment has its start moved down one pixel so the interpolation
            // denominators below are never zero.
            if (frompoint.Y == topoint.Y)  //与中心线平行的线段做下调整，解决连线不能显示不准确的BUG
                pfrom.Y = pfrom.Y + 1;
            //确保连线的起点从左边开始
            if (pfrom.X > pto.X)
            {
                Point temppoint = pto;
                pto = pfrom;
                pfrom = temppoint;
            }

            //构造以p1,p2为起点顶点的矩形
            RectangleF Rect1 = new RectangleF((float)pfrom.X, (float)pfrom.Y, 0.0F, 0.0F);
            //p3,P4为终点顶点的矩形
            RectangleF Rect2 = new RectangleF((float)pto.X, (float)pto.Y, 0.0F, 0.0F);
            // Each endpoint becomes a 6x6 square. The hit band is the area this square sweeps
            // along the segment, and the bounding box of the two squares is a quick first reject.
            Rect1.Inflate(3.0F, 3.0F);
            Rect2.Inflate(3.0F, 3.0F);

            //并集两个矩形,判断点P是否在两个顶点构成的矩形中
            if (RectangleF.Union(Rect1, Rect2).Contains(p))
            {

                //判断点P是否在线段P1,P2上.首先排除水平线与垂直线的情况.
                if (pfrom.Y < pto.Y)  //线向下
                {
                    // For a downward line, the band's x-limits at p.Y are interpolated along the
                    // squares' bottom-left and top-right corners. Example: from (0,0) to (10,10)
                    // with p (5,5) gives xmin -3 + 10*2/10 = -1 and xmax 3 + 10*8/10 = 11, so the
                    // point is a hit.
                    float xminvalue = Rect1.Left + (Rect2.Left - Rect1.Left) * (p.Y - Rect1.Bottom) / (Rect2.Bottom - Rect1.Bottom);
                    float xmaxvalue = Rect1.Right + (Rect2.Right - Rect1.Right) * (p.Y - Rect1.Top) / (Rect2.Top - Rect1.Top);
                    return p.X > xminvalue && p.X < xmaxvalue;
                }
                else  //线向上
                {
                    // For an upward line, the corners swap roles. A vertical segment falls here or
                    // above and yields limits of X-3 and X+3, since the X differences are zero.
                    float xminvalue = Rect1.Left + (Rect2.Left - Rect1.Left) * (p.Y - Rect1.Top) / (Rect2.Top - Rect1.Top);
                    float xmaxvalue = Rect1.Right + (Rect2.Right - Rect1.Right) * (p.Y - Rect1.Bottom) / (Rect2.Bottom - Rect1.Bottom);
                    return p.X > xminvalue && p.X < xmaxvalue;
                }
            }
            return false;
        }

        public virtual void SetReshapeMode(bool reshapeMode)
        {
            IsReshapeModeActive = reshapeMode;
        }

        /// <summary>
        /// Gets the area in worksheet currently showin in the Drawing Panel
        /// </summary>
        /// <returns>Width and Height</returns>
        public Rectangle GetWorkingAreaRectangle()
        {
            // Width and height are converted to worksheet units by dividing by the zoom, plus one.
            // The full scroll Maximum is used when a bar is visible, and the client size
            // otherwise. Example: Maximum 1998 at zoom 2 gives 999 + 1 = 1000.
            Rectangle workingAreaRectangle = DrawingSite.ClientRectangle;

            //It gives the width of the working onscreen displayed area in the worksheet
            if (DrawingSite.HorizontalScroll.Visible)
            {
                workingAreaRectangle.Width = Helper.MathRound(DrawingSite.HorizontalScroll.Maximum / DrawingSite.ScaleZoom) + 1;
            }
            else
            {
                workingAreaRectangle.Width = Helper.MathRound(DrawingSite.ClientRectangle.Width / DrawingSite.ScaleZoom) + 1;
            }

            //It gives the height of the working onscreen displayed area in the worksheet
            if (DrawingSite.VerticalScroll.Visible)
            {
                workingAreaRectangle.Height = Helper.MathRound(DrawingSite.VerticalScroll.Maximum / DrawingSite.ScaleZoom) + 1;
            }
            else
            {
                workingAreaRectangle.Height = Helper.MathRound(DrawingSite.ClientRectangle.Height / DrawingSite.ScaleZoom) + 1;
            }
            return workingAreaRectangle;
        }

        public virtual void DrawGhostShapeWhileMoving(Graphics graphics)
        {

        }


        /// <summary>
        /// Draws the shared ghost line list straight onto the device context, shifted by the scroll
        /// position. The previous current position is received into a local copy.
        /// </summary>
        public void DrawGhostLines(IntPtr hdc)
        {
            if (WNVHelperFunction.IfDrawGhost)
            {
                for (int i = 0; i < WNVHelperFunction.GhostLines.Count; i++)
                {
                    // MoveToEx writes the previous GDI current position into this local, which is
                    // then discarded.
                    var previousPosition = WNVHelperFunction.GhostLines[i][0];
                    // Each ghost line is a pair of points in worksheet coordinates. Adding
                    // AutoScrollPosition converts them to client pixels on the given device
                    // context.
                    Win32.MoveToEx(hdc, WNVHelperFunction.GhostLines[i][0].X + DrawingSite.AutoScrollPosition.X, WNVHelperFunction.GhostLines[i][0].Y + DrawingSite.AutoScrollPosition.Y, ref previousPosition);
                    Win32.LineTo(hdc, WNVHelperFunction.GhostLines[i][1].X + DrawingSite.AutoScrollPosition.X, WNVHelperFunction.GhostLines[i][1].Y + DrawingSite.AutoScrollPosition.Y);
                }
            }
        }

        /// <summary>
        /// Returns the offset that moves p to the nearest grid intersection, not the snapped point
        /// itself.
        /// </summary>
        public Point SnapPointToGrid(Point p)
        {
            int remainderx = int.MinValue;
            int remaindery = int.MinValue;
            Point point = new Point();
            int originalx = p.X;
            int originaly = p.Y;

            // A zero grid width or height makes these modulo operations throw
            // DivideByZeroException.
            remainderx = originalx % DrawingSite.GridSize.Width;
            remaindery = originaly % DrawingSite.GridSize.Height;

            // A remainder below half the cell size steps the coordinate down to the lower grid
            // line; otherwise it steps up. Example: grid 10 with x 23 walks down to 20 (offset
            // -3), and x 27 walks up to 30 (offset +3). An exact half, such as 25, rounds up.
            if (remainderx < DrawingSite.GridSize.Width / 2)
            {
                while (remainderx != 0)
                {
                    remainderx = originalx % DrawingSite.GridSize.Width;
                    if (!remainderx.Equals(0))
                    {
                        originalx--;
                    }
                }
            }
            // After the downward loop the remainder is 0, so this branch only runs when the first
            // one did not.
            if (remainderx >= DrawingSite.GridSize.Width / 2)
            {
                while (remainderx != 0)
                {
                    remainderx = originalx % DrawingSite.GridSize.Width;
                    if (!remainderx.Equals(0))
                    {
                        originalx++;
                    }
                }
            }
            if (remaindery < DrawingSite.GridSize.Height / 2)
            {
                while (remaindery != 0)
                {
                    remaindery = originaly % DrawingSite.GridSize.Height;
                    if (!remaindery.Equals(0))
                    {
                        originaly--;
                    }
                }
            }
            if (remaindery >= DrawingSite.GridSize.Height / 2)
            {
                while (remaindery != 0)
                {
                    remaindery = originaly % DrawingSite.GridSize.Height;
                    if (!remaindery.Equals(0))
                    {
                        originaly++;
                    }
                }
            }
            // A negative coordinate gives a negative remainder and walks further down, but the
            // offset is only filled in for non-negative points. Otherwise an empty point is
            // returned.
            if (remainderx.Equals(0) && remaindery.Equals(0) && p.X >= 0 && p.Y >= 0)
            {
                //these are values that the point should be after certain number of points
                point.X = originalx - p.X;
                point.Y = originaly - p.Y;
            }
            return point;
        }

        protected void DrawGhostShape(Graphics graphics)
        {
            // Pixel units with PageScale set to the zoom, so SelectionRectangle in worksheet units
            // is drawn scaled.
            graphics.PageUnit = GraphicsUnit.Pixel;
            graphics.PageScale = DrawingSite.ScaleZoom;

            using (Pen blackOutlinePen = new Pen(Color.Black))
            {
                graphics.DrawRectangle(blackOutlinePen, SelectionRectangle);
            }

            // A white dashed outline is drawn over the solid black one, so the ghost frame shows
            // against both light and dark backgrounds.
            float[] pattern = new float[] { 3, 3, 3, 3 };
            Pen thinditpen = new Pen(Color.White, 1.0f);
            // A width of 1/PageScale cancels the zoom, keeping the dashed line one device pixel
            // wide at any zoom level.
            thinditpen.Width = 1 / graphics.PageScale;
            thinditpen.DashPattern = pattern;
            graphics.DrawRectangle(thinditpen, SelectionRectangle);
            thinditpen.Dispose();
        }

        protected void ShowObjectNameInPartLib(Graphics graphics, int underValue = 2)
        {
            // Runs only on the part-library panel when IsShowNameInPartLibScreen is on.
            if (DrawingSite.IsPartLibScreenPanel && IsShowNameInPartLibScreen)
            {
                string text = GetComponent().Name;
                Point drawComponentStart = this.GetComponent().StartPoint;
                Point drawComponentEnd = this.GetComponent().EndPoint;

                Rectangle fillRectangle = new Rectangle();
                System.Drawing.Font nameFont = new System.Drawing.Font(ConfigurationDataBase.Default.FontNameForShowHide, 7);
                Size textSize = Size.Ceiling(graphics.MeasureString(text, nameFont));
                // Centres the name horizontally under the component, underValue pixels below its
                // end Y. Example: start X 0, end X 100 and text width 40 give a left edge of 50 -
                // 20 = 30.
                Point centerPoint = new Point(drawComponentStart.X + (drawComponentEnd.X - drawComponentStart.X) / 2 - textSize.Width / 2, drawComponentEnd.Y + underValue);
                fillRectangle = new Rectangle(centerPoint, textSize);
                using (SolidBrush fillBrush = new SolidBrush(Color.Transparent))
                {
                    graphics.FillRectangle(fillBrush, fillRectangle);
                }
                using (SolidBrush textBrush = new SolidBrush(DrawingSite.ObjNameTextColor))
                {
                    graphics.DrawString(text.ToString(), nameFont, textBrush, fillRectangle);
                }
                nameFont.Dispose();
            }
        }
        
        protected virtual bool IsDrawOutlineFont(bool isOutlineFontForPartLibrary)
        {
            // On the part-library panel the caller's flag decides; elsewhere the current OI type's
            // outline-font setting decides.
            return ((DrawingSite.IsPartLibScreenPanel && isOutlineFontForPartLibrary) || (!DrawingSite.IsPartLibScreenPanel && Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled()));
        }

        public object Clone()
        {
            // MemberwiseClone is shallow, so the clone shares this object's pens, brushes, bitmap,
            // lists and data component.
            return this.MemberwiseClone();
        }
    }
}
