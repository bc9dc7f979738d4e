/*
 * Models a rectangular frame on a drawing panel that the user can move and resize by dragging
 * eight named handles. Two rectangles take part. SelectionRectangle holds the committed bounds,
 * and a ghost rectangle follows the pointer during a drag and is outlined straight through GDI. A
 * resize runs in order: HitConnector records which handle was grabbed, ProcessResize and
 * ResizeRectangle compute a ghost rectangle plus a grid-snapped snapRect, then ResizeEntity
 * commits the result and realigns the handles and coordinates. Moves apply a pixel delta through
 * Move and Shift, and ShowPartNameAndScreenNo stamps two text labels on the frame's top-left
 * corner.
 */
using WindOINV3.CDC;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WindOINV3.Common;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.GlobalLibrary;
using WindOINV3.ProjectDB;
using Win32 = WindOINV3.GlobalLibrary.WNVGlobalHelper.Win32;

namespace WindOINV3.Drawing
{
    public class PopUpScreenFrame : DrawComponent
    {
        /// <summary>
        /// Name of the handle last hit by HitConnector, upper-cased; ResizeRectangle switches on
        /// it. It stays empty until a handle is hit and keeps its old value when a later hit test
        /// finds nothing.
        /// </summary>
        string SelectedConnector = "";
        bool isSelectedPopUpFrame;

        public bool IsSelectedPopUpFrame
        {
            get { return isSelectedPopUpFrame; }
            set { isSelectedPopUpFrame = value; }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The eight handles in the order the constructor adds them (four corners, then four
        /// midpoints); HitConnector tests them in this order, so where handles overlap on a tiny
        /// frame a corner wins over a midpoint.
        /// </summary>
        List<ConnectionPoint> _connectionPointsPopUpFrame = new List<ConnectionPoint>();

        public List<ConnectionPoint> ConnectionPointsPopUpFrame
        {
            get { return _connectionPointsPopUpFrame; }
            set { _connectionPointsPopUpFrame = value; }
        }

        /// <summary>
        /// Set to true by ProcessResize and by Move; nothing in this class clears it.
        /// </summary>
        bool isResized = false;

        public bool IsResized
        {
            get { return isResized; }
            set { isResized = value; }
        }

        int screenNo = 0;

        public int ScreenNo
        {
            get { return screenNo; }
            set { screenNo = value; }
        }

        /// <summary>
        /// While true, the ghost outline is drawn and HitConnector ignores handles, so a drag that
        /// passes over a handle is not taken for a resize.
        /// </summary>
        bool isMoving = false;
        public bool IsMoving
        {
            get { return isMoving; }
            set { isMoving = value; }
        }

        /// <summary>
        /// Chooses the commit path in ResizeEntity: true (set by ProcessResize) commits snapRect,
        /// false commits the ghost rectangle as a move.
        /// </summary>
        bool isSizeModified = false;

        public bool IsSizeModified
        {
            get { return isSizeModified; }
            set { isSizeModified = value; }
        }

        public PopUpScreenFrame()
        {
        }

        /// <summary>
        /// Builds the frame from two drag points. Only their distance is used for size; the
        /// rectangle itself starts at (0,0), while from and to are kept unchanged as the start and
        /// end coordinates.
        /// </summary>
        public PopUpScreenFrame(Point from, Point to, DrawingPanel site)
        {
            DrawingSite = site;
            // Size is the absolute difference of the points, so the drag direction does not
            // matter: from (110,70) to (10,20) gives a 100×50 rectangle at the origin.
            SelectionRectangle = new Rectangle(0, 0, from.X > to.X ? from.X - to.X : to.X - from.X, from.Y > to.Y ? from.Y - to.Y : to.Y - from.Y);
            GhostRect = SelectionRectangle;
            // Each handle is placed on the rectangle before the size is widened by one pixel
            // below, so with a 100×50 rectangle TopRight sits at x=100 and BottomLeft at y=50.
            this.TopLeft = new ConnectionPoint(new Point(SelectionRectangle.Left, SelectionRectangle.Top), false) { Name = "TOPLEFT" };
            ConnectionPointsPopUpFrame.Add(this.TopLeft);
            this.BottomRight = new ConnectionPoint(new Point(SelectionRectangle.Right, SelectionRectangle.Bottom), false) { Name = "BOTTOMRIGHT" };
            ConnectionPointsPopUpFrame.Add(this.BottomRight);
            this.TopRight = new ConnectionPoint(new Point(SelectionRectangle.Right, SelectionRectangle.Top), false) { Name = "TOPRIGHT" };
            ConnectionPointsPopUpFrame.Add(this.TopRight);
            this.BottomLeft = new ConnectionPoint(new Point(SelectionRectangle.Left, SelectionRectangle.Bottom), false) { Name = "BOTTOMLEFT" };
            ConnectionPointsPopUpFrame.Add(this.BottomLeft);

            // Midpoints use integer division, so a width of 101 puts TopMiddle at Left+50.
            this.TopMiddle = new ConnectionPoint(new Point(SelectionRectangle.Left + SelectionRectangle.Width / 2, SelectionRectangle.Top), false) { Name = "TOPMIDDLE" };
            this.ConnectionPointsPopUpFrame.Add(this.TopMiddle);
            this.BottomMiddle = new ConnectionPoint(new Point(SelectionRectangle.Left + SelectionRectangle.Width / 2, SelectionRectangle.Bottom), false) { Name = "BOTTOMMIDDLE" };
            this.ConnectionPointsPopUpFrame.Add(this.BottomMiddle);
            this.LeftMiddle = new ConnectionPoint(new Point(SelectionRectangle.Left, SelectionRectangle.Top + SelectionRectangle.Height / 2), false) { Name = "LEFTMIDDLE" };
            this.ConnectionPointsPopUpFrame.Add(this.LeftMiddle);
            this.RightMiddle = new ConnectionPoint(new Point(SelectionRectangle.Right, SelectionRectangle.Top + SelectionRectangle.Height / 2), false) { Name = "RIGHTMIDDLE" };
            this.ConnectionPointsPopUpFrame.Add(this.RightMiddle);

            this.StartCoordinate = from;
            this.EndCoordinate = to;

            // Recomputes the size from the handle positions, inclusive of both end pixels: handles
            // at x=0 and x=100 give a width of 101, and y=0 and y=50 give a height of 51. Height
            // and Width then copy these values.
            SelectionRectangle.Width = TopLeft.Point.X > TopRight.Point.X ? TopLeft.Point.X - TopRight.Point.X + 1 : TopRight.Point.X - TopLeft.Point.X + 1;
            SelectionRectangle.Height = TopLeft.Point.Y > BottomLeft.Point.Y ? TopLeft.Point.Y - BottomLeft.Point.Y + 1 : BottomLeft.Point.Y - TopLeft.Point.Y + 1;
            this.Height = SelectionRectangle.Height;
            this.Width = SelectionRectangle.Width;
        }

        /// <summary>
        /// Drawing parameters are ignored; smoothing is turned off and the panel's font is taken
        /// before the base ghost-shape drawing runs.
        /// </summary>
        public override void Paint(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF = false)
        {
            graphics.SmoothingMode = SmoothingMode.None;
            this.DefaultFont = DrawingSite.font;

            DrawGhostShape(graphics);
        }

        /// <summary>
        /// Draws the ghost outline only while moving or while the panel reports a component resize;
        /// at other times nothing is drawn.
        /// </summary>
        public override void DrawGhostShapeWhileMoving(Graphics graphics)
        {
            if (isMoving || this.DrawingSite.DrawObject.isResizeComponent)
            {
                float PreviousPageScale = graphics.PageScale;
                // The raw HDC is used for this outline. GetHdc must be paired with ReleaseHdc, and
                // no Graphics drawing may happen in between, so the brush and raster mode are
                // saved here and restored before release.
                IntPtr hdc = graphics.GetHdc();
                IntPtr oldBrush = Win32.SelectObject(hdc, Win32.GetStockObject(5));
                int oldRop = Win32.SetROP2(hdc, 6);
                // GDI calls on the HDC do not pass through the Graphics page scale, so each edge
                // is scaled by PageScale by hand and then offset by the scroll position. Example:
                // Left 10, PageScale 2 and AutoScrollPosition.X -30 give a device x of -10.
                Win32.Rectangle(hdc, (int)(this.GhostRect.Left * PreviousPageScale + DrawingSite.AutoScrollPosition.X), (int)(this.GhostRect.Top * PreviousPageScale + DrawingSite.AutoScrollPosition.Y), (int)(this.GhostRect.Right * PreviousPageScale + DrawingSite.AutoScrollPosition.X), (int)(this.GhostRect.Bottom * PreviousPageScale + DrawingSite.AutoScrollPosition.Y));
                // Restores the previous raster mode and brush in reverse order of selection,
                // leaving the device context as it was found.
                Win32.SetROP2(hdc, oldRop);
                Win32.SelectObject(hdc, oldBrush);
                graphics.ReleaseHdc();
            }
        }

        /// <summary>
        /// An edge hit test: it tries the four sides of SelectionRectangle, then the four sides of
        /// the ghost rectangle, and stops at the first side that isPointOnLine accepts. A point in
        /// the interior that is not on a side returns false; HitInside covers the interior.
        /// </summary>
        public override bool Hit(Point p)
        {
            Point otherEnd, oneEnd;
            bool isHit = false;

            otherEnd = new Point(SelectionRectangle.Right, SelectionRectangle.Top);
            oneEnd = new Point(SelectionRectangle.Left, SelectionRectangle.Top);
            if (isPointOnLine(p, oneEnd, otherEnd))
            {
                isHit = true;
            }

            if (!isHit)
            {
                oneEnd = new Point(SelectionRectangle.Right, SelectionRectangle.Top);
                otherEnd = new Point(SelectionRectangle.Right, SelectionRectangle.Bottom);
                if (isPointOnLine(p, oneEnd, otherEnd))
                {
                    isHit = true;
                }
            }

            if (!isHit)
            {
                oneEnd = new Point(SelectionRectangle.Right, SelectionRectangle.Bottom);
                otherEnd = new Point(SelectionRectangle.Left, SelectionRectangle.Bottom);
                if (isPointOnLine(p, oneEnd, otherEnd))
                {
                    isHit = true;
                }
            }

            if (!isHit)
            {
                oneEnd = new Point(SelectionRectangle.Left, SelectionRectangle.Bottom);
                otherEnd = new Point(SelectionRectangle.Left, SelectionRectangle.Top);
                if (isPointOnLine(p, oneEnd, otherEnd))
                {
                    isHit = true;
                }
            }

            // Testing the ghost sides as well lets a click land on the outline being dragged even
            // when it no longer overlaps the committed bounds.
            if (!isHit)
            {
                otherEnd = new Point(ghostRect.Right, ghostRect.Top);
                oneEnd = new Point(ghostRect.Left, ghostRect.Top);
                if (isPointOnLine(p, oneEnd, otherEnd))
                {
                    isHit = true;
                }
            }

            if (!isHit)
            {
                oneEnd = new Point(ghostRect.Right, ghostRect.Top);
                otherEnd = new Point(ghostRect.Right, ghostRect.Bottom);
                if (isPointOnLine(p, oneEnd, otherEnd))
                {
                    isHit = true;
                }
            }

            if (!isHit)
            {
                oneEnd = new Point(ghostRect.Right, ghostRect.Bottom);
                otherEnd = new Point(ghostRect.Left, ghostRect.Bottom);
                if (isPointOnLine(p, oneEnd, otherEnd))
                {
                    isHit = true;
                }
            }

            if (!isHit)
            {
                oneEnd = new Point(ghostRect.Left, ghostRect.Bottom);
                otherEnd = new Point(ghostRect.Left, ghostRect.Top);
                if (isPointOnLine(p, oneEnd, otherEnd))
                {
                    isHit = true;
                }
            }

            return isHit;
        }

        /// <summary>
        /// True when p lies inside either the committed or the ghost rectangle. Rectangle.Contains
        /// includes the left and top edges but excludes the right and bottom ones, so for X=0 and
        /// Width=101, x=100 is inside and x=101 is not.
        /// </summary>
        public Boolean HitInside(Point p)
        {
            Boolean isHit = false;

            if (SelectionRectangle.Contains(p) || ghostRect.Contains(p))
            {
                isHit = true;
            }

            return isHit;
        }

        public override void SetComponent(IComponent component)
        {
        }

        public override void SetViewState(IComponent component)
        {
        }

        /// <summary>
        /// Moves all eight handles onto the current ghost rectangle, so the handles follow the drag
        /// feedback rather than SelectionRectangle; midpoints again use integer halves of the width
        /// and height.
        /// </summary>
        public void UpdateConnectionPoint()
        {
            TopLeft.Update(GhostRect.Left, GhostRect.Top);
            TopRight.Update(GhostRect.Right, GhostRect.Top);
            BottomLeft.Update(GhostRect.Left, GhostRect.Bottom);
            // BottomRight is placed one pixel right of and below the ghost rectangle's Right and
            // Bottom, unlike the other corners.
            BottomRight.Update(GhostRect.Right + 1, GhostRect.Bottom + 1);

            this.LeftMiddle.Update(this.GhostRect.Left, this.GhostRect.Top + this.GhostRect.Height / 2);
            this.RightMiddle.Update(this.GhostRect.Right, this.GhostRect.Top + this.GhostRect.Height / 2);
            this.BottomMiddle.Update(this.GhostRect.Left + this.GhostRect.Width / 2, this.GhostRect.Bottom);
            this.TopMiddle.Update(this.GhostRect.Left + this.GhostRect.Width / 2, this.GhostRect.Top);
        }

        /// <summary>
        /// Returns the first handle in list order whose own Hit accepts p and remembers its name
        /// for the next resize. It returns null while moving or when no handle is hit, and in both
        /// cases SelectedConnector is left unchanged.
        /// </summary>
        public override IDrawObject HitConnector(Point p)
        {
            if (isMoving)
                return null;

            foreach (ConnectionPoint cPoint in ConnectionPointsPopUpFrame)
            {
                if (cPoint.Hit(p))
                {
                    // Upper-casing keeps the stored name matching the upper-case case labels in
                    // ResizeRectangle.
                    SelectedConnector = cPoint.Name.ToUpperInvariant();
                    return cPoint;
                }
            }

            return null;
        }


        /// <summary>
        /// Copies the selection state to every handle, then realigns the handles to the ghost
        /// rectangle so they are drawn in place when they become visible.
        /// </summary>
        public override void SetSelected(bool selected)
        {
            isSelectedPopUpFrame = selected;

            foreach (ConnectionPoint item in ConnectionPointsPopUpFrame)
            {
                item.IsSelected = selected;
            }

            UpdateConnectionPoint();
        }

        public override IDrawComponent HitComponent(Point p)
        {
            if (Hit(p))
            {
                return this;
            }
            return null;
        }

        public IDrawComponent HitInsideComponent(Point p)
        {
            if (HitInside(p))
            {
                return this;
            }
            return null;
        }

        /// <summary>
        /// Commits a finished drag. The resize path copies snapRect into both rectangles; the move
        /// path copies the ghost rectangle, optionally snapped to the grid. Both paths then derive
        /// the start and end coordinates, Height, Width and the handles from SelectionRectangle, so
        /// it must run after ResizeRectangle or Move has set up the rectangles.
        /// </summary>
        public override void ResizeEntity(Point endPoint)
        {
            if (isSizeModified)
            {
                // Rectangle.IsEmpty is true only when X, Y, Width and Height are all zero, so this
                // returns early, with nothing changed, for a zero-sized frame at the origin.
                if (snapRect.IsEmpty || SelectionRectangle.IsEmpty)
                {
                    return;
                }

                SelectionRectangle.X = snapRect.X;
                SelectionRectangle.Y = snapRect.Y;
                SelectionRectangle.Width = snapRect.Width;
                SelectionRectangle.Height = snapRect.Height;

                GhostRect = snapRect;
            }
            else
            {
                if (GhostRect.IsEmpty || SelectionRectangle.IsEmpty)
                {
                    return;
                }

                // With snap-to-grid on, SnapPointToGrid yields an offset that is added to the
                // ghost position: if it returned (-3,2) for (23,18), the frame would land at
                // (20,20).
                if (ConfigurationDataBase.Default.ProjectData.QuerySnapToGridValue())
                {
                    Point snapGripPoint = new Point(GhostRect.X, GhostRect.Y);
                    Point makeMultiple = SnapPointToGrid(snapGripPoint);

                    SelectionRectangle.X = (GhostRect.X) + makeMultiple.X;
                    SelectionRectangle.Y = (GhostRect.Y) + makeMultiple.Y;

                    // Rebuilds the ghost rectangle at the snapped position so that both rectangles
                    // agree before the handles are realigned from it.
                    GhostRect = new Rectangle(SelectionRectangle.X, SelectionRectangle.Y, GhostRect.Width, GhostRect.Height);
                }
                else
                {
                    SelectionRectangle.X = GhostRect.X;
                    SelectionRectangle.Y = GhostRect.Y;
                }

                SelectionRectangle.Width = GhostRect.Width;
                SelectionRectangle.Height = GhostRect.Height;
            }
            // End coordinates are Right and Bottom, which are exclusive: X=20 with Width=101 gives
            // an end x of 121.
            EndCoordinateX = SelectionRectangle.Right;
            EndCoordinateY = SelectionRectangle.Bottom;
            StartCoordinateX = SelectionRectangle.X;
            StartCoordinateY = SelectionRectangle.Y;
            Height = SelectionRectangle.Height;
            Width = SelectionRectangle.Width;
            // Handles are realigned before UpdateData, so UpdateData sees the final geometry.
            UpdateConnectionPoint();
            UpdateData();
        }
        
        /// <summary>
        /// Applies one drag delta to both axes for the handle named by SelectedConnector, so the
        /// width and height change by the same amount, and returns the adjusted copy. An empty or
        /// unknown name matches no case and returns temprect unchanged. Example: BOTTOMRIGHT with
        /// height 10 turns a 50×40 rectangle into 60×50 at the same position.
        /// </summary>
        protected Rectangle ResizeEquilateralRect(int width, int height, Rectangle temprect)
        {
            switch (SelectedConnector)
            {
                case "TOPMIDDLE":
                    temprect.Y = temprect.Y + height;
                    temprect.Height = temprect.Height - height;

                    temprect.X = temprect.X + height;
                    temprect.Width = temprect.Width - height;

                    break;
                case "TOPLEFT":
                    temprect.Y = temprect.Y + height;
                    temprect.Height = (temprect.Height - height);

                    temprect.X = (temprect.X + height);
                    temprect.Width = (temprect.Width - height);

                    break;
                case "TOPRIGHT":
                    temprect.Y = (temprect.Y + height);
                    temprect.Height = (temprect.Height - height);

                    temprect.Width = temprect.Width - height;

                    break;
                case "RIGHTMIDDLE":
                    temprect.Width = temprect.Width + width;

                    temprect.Height = temprect.Height + width;
                    break;

                case "BOTTOMMIDDLE":
                    temprect.Height = temprect.Height + height;

                    temprect.Width = temprect.Width + height;
                    break;
                case "BOTTOMLEFT":
                    temprect.Height = temprect.Height - width;

                    temprect.X = (temprect.X + width);
                    temprect.Width = (temprect.Width - width);

                    break;
                case "BOTTOMRIGHT":
                    temprect.Height = temprect.Height + height;

                    temprect.Width = temprect.Width + height;
                    break;

                case "LEFTMIDDLE":
                    temprect.X = (temprect.X + width);
                    temprect.Width = (temprect.Width - width);

                    temprect.Y = temprect.Y + width;
                    temprect.Height = temprect.Height - width;

                    break;
            }
            return temprect;
        }

        /// <summary>
        /// The entry point for a handle drag: it computes the new rectangles with a 1×1 minimum and
        /// sets the flags that make ResizeEntity commit snapRect. HitConnector must have set
        /// SelectedConnector first, or the switch matches nothing.
        /// </summary>
        public override void ProcessResize(Point endpt, Point refpoint)
        {
            ResizeRectangle(endpt, new Size(1, 1));
            isResized = true;
            isSizeModified = true;
        }

        /// <summary>
        /// Starts from the committed corners, moves the edge or corner named by SelectedConnector
        /// to the pointer, and enforces minSize. When the drag crosses the opposite edge,
        /// coordinates are swapped so the width and height stay non-negative. The ghost rectangle
        /// gets the unsnapped result for live feedback, and snapRect gets the grid-snapped one.
        /// </summary>
        public void ResizeRectangle(Point endpt, Size minSize)
        {
            #region Locals

            Point pt = new Point(endpt.X, endpt.Y);

            Point topLeft = new Point(SelectionRectangle.X, SelectionRectangle.Y);
            Point bottomRight = new Point(SelectionRectangle.X + SelectionRectangle.Width,
                                          SelectionRectangle.Y + SelectionRectangle.Height);

            // Unchanging copies of the original corners. topLeft and bottomRight are rewritten
            // during the switch, so the flip tests compare against these instead.
            Point fixedRectPoint1 = new Point(SelectionRectangle.X, SelectionRectangle.Y);
            Point fixedRectPoint2 = new Point(SelectionRectangle.X + SelectionRectangle.Width,
                                     SelectionRectangle.Y + SelectionRectangle.Height);

            // These flags record which corner was dragged, so that only that corner is
            // grid-snapped: top and left moves snap topLeft, bottom and right moves snap
            // bottomRight, and the two mixed corners snap both.
            bool bIsTopRecordSnapped = false;
            bool bIsBottomRecordSnapped = false;
            bool bIsCornerRecordSnapped = false;

            #endregion Locals


            // With no handle selected, no case runs, so the ghost rectangle and snapRect both
            // equal SelectionRectangle and nothing is snapped.
            switch (SelectedConnector)
            {
                // Example, with SelectionRectangle at Y=100 and Height=50 (bottom 150): if
                // CalculateYCoordinate returns 170, the top passes the bottom, so they swap and
                // the result spans y 150 to 170. A return of exactly 150 is lifted by the minimum
                // to 149, giving a height of 1.
                case "TOPMIDDLE":
                    topLeft.Y = CalculateYCoordinate(pt.Y);

                    // Math.Abs lets the minimum apply whichever side the edge is on; this clamp
                    // runs before the flip test.
                    if (minSize.Height > Math.Abs(topLeft.Y - bottomRight.Y))
                    {
                        topLeft.Y = bottomRight.Y - minSize.Height;
                    }

                    // The flip keeps the fixed bottom edge as the new top and makes the dragged
                    // position the new bottom.
                    if (topLeft.Y > fixedRectPoint2.Y)
                    {
                        bottomRight.Y = topLeft.Y;
                        topLeft.Y = fixedRectPoint2.Y;
                    }



                    bIsTopRecordSnapped = true;
                    break;

                case "BOTTOMMIDDLE":
                    bottomRight.Y = CalculateYCoordinate(pt.Y);

                    if (minSize.Height > Math.Abs(topLeft.Y - bottomRight.Y))
                    {
                        bottomRight.Y = topLeft.Y + minSize.Height;
                    }

                    if (bottomRight.Y < fixedRectPoint1.Y)
                    {
                        topLeft.Y = bottomRight.Y;
                        bottomRight.Y = fixedRectPoint1.Y;
                    }

                    bIsBottomRecordSnapped = true;
                    break;

                case "LEFTMIDDLE":
                    topLeft.X = CalculateXCoordinate(pt.X);

                    if (minSize.Width > Math.Abs(topLeft.X - bottomRight.X))
                    {
                        topLeft.X = bottomRight.X - minSize.Width;
                    }

                    if (topLeft.X > fixedRectPoint2.X)
                    {
                        bottomRight.X = topLeft.X;
                        topLeft.X = fixedRectPoint2.X;
                    }

                    bIsTopRecordSnapped = true;
                    break;

                case "RIGHTMIDDLE":
                    bottomRight.X = CalculateXCoordinate(pt.X);

                    if (minSize.Width > Math.Abs(topLeft.X - bottomRight.X))
                    {
                        bottomRight.X = topLeft.X + minSize.Width;
                    }

                    if (bottomRight.X < fixedRectPoint1.X)
                    {
                        topLeft.X = bottomRight.X;
                        bottomRight.X = fixedRectPoint1.X;
                    }

                    bIsBottomRecordSnapped = true;
                    break;

                // Both coordinates of the top-left corner follow the pointer. Each flip branch
                // handles one way of crossing the fixed bottom-right corner: across x only, across
                // y only, or across both.
                case "TOPLEFT":
                    topLeft.X = CalculateXCoordinate(pt.X);
                    topLeft.Y = CalculateYCoordinate(pt.Y);

                    if (minSize.Height > Math.Abs(topLeft.Y - bottomRight.Y))
                    {
                        topLeft.Y = bottomRight.Y - minSize.Height;
                    }
                    if (minSize.Width > Math.Abs(topLeft.X - bottomRight.X))
                    {
                        topLeft.X = bottomRight.X - minSize.Width;
                    }

                    // Example with the fixed corner at (150,150): a drag to (170,120) crosses in x
                    // only, giving a rectangle from (150,120) to (170,150).
                    if (topLeft.X > fixedRectPoint2.X && topLeft.Y < fixedRectPoint2.Y)
                    {
                        bottomRight.X = topLeft.X;
                        topLeft.X = fixedRectPoint2.X;
                    }
                    else if (topLeft.X < fixedRectPoint2.X && topLeft.Y > fixedRectPoint2.Y)
                    {
                        bottomRight.Y = topLeft.Y;
                        topLeft.Y = fixedRectPoint2.Y;
                    }
                    else if (topLeft.X > fixedRectPoint2.X && topLeft.Y > fixedRectPoint2.Y)
                    {
                        bottomRight.Y = topLeft.Y;
                        bottomRight.X = topLeft.X;
                        topLeft.Y = fixedRectPoint2.Y;
                        topLeft.X = fixedRectPoint2.X;
                    }

                    bIsTopRecordSnapped = true;
                    break;

                // The top-right corner moves bottomRight.X and topLeft.Y. The flips are tested
                // against the left x and the bottom y of the original rectangle, the two edges
                // that stay fixed.
                case "TOPRIGHT":
                    bottomRight.X = CalculateXCoordinate(pt.X);
                    topLeft.Y = CalculateYCoordinate(pt.Y);

                    if (minSize.Height > Math.Abs(topLeft.Y - bottomRight.Y))
                    {
                        topLeft.Y = bottomRight.Y - minSize.Height;
                    }
                    if (minSize.Width > Math.Abs(topLeft.X - bottomRight.X))
                    {
                        bottomRight.X = topLeft.X + minSize.Width;
                    }

                    if (bottomRight.X < fixedRectPoint1.X && topLeft.Y < fixedRectPoint2.Y)
                    {
                        topLeft.X = bottomRight.X;
                        bottomRight.Y = fixedRectPoint2.Y;
                        bottomRight.X = fixedRectPoint1.X;
                    }
                    else if (bottomRight.X < fixedRectPoint1.X && topLeft.Y > fixedRectPoint2.Y)
                    {
                        topLeft.X = bottomRight.X;
                        bottomRight.Y = topLeft.Y;
                        bottomRight.X = fixedRectPoint1.X;
                        topLeft.Y = fixedRectPoint2.Y;
                    }
                    else if (bottomRight.X > fixedRectPoint1.X && topLeft.Y > fixedRectPoint2.Y)
                    {
                        bottomRight.Y = topLeft.Y;
                        topLeft.Y = fixedRectPoint2.Y;
                        topLeft.X = fixedRectPoint1.X;
                    }

                    bIsCornerRecordSnapped = true;
                    break;
                // The bottom-left corner moves topLeft.X and bottomRight.Y, and flips against the
                // original right x and top y.
                case "BOTTOMLEFT":
                    topLeft.X = CalculateXCoordinate(pt.X);
                    bottomRight.Y = CalculateYCoordinate(pt.Y);

                    if (minSize.Width > Math.Abs(topLeft.X - bottomRight.X))
                    {
                        topLeft.X = bottomRight.X - minSize.Width;
                    }
                    if (minSize.Height > Math.Abs(topLeft.Y - bottomRight.Y))
                    {
                        bottomRight.Y = topLeft.Y + minSize.Height;
                    }

                    if (topLeft.X > fixedRectPoint2.X && bottomRight.Y < fixedRectPoint1.Y)
                    {
                        bottomRight.X = topLeft.X;
                        topLeft.Y = bottomRight.Y;
                        topLeft.X = fixedRectPoint2.X;
                        bottomRight.Y = fixedRectPoint1.Y;
                    }
                    else if (topLeft.X < fixedRectPoint2.X && bottomRight.Y < fixedRectPoint1.Y)
                    {
                        topLeft.Y = bottomRight.Y;
                        bottomRight.X = fixedRectPoint2.X;
                        bottomRight.Y = fixedRectPoint1.Y;
                    }
                    else if (topLeft.X > fixedRectPoint2.X && bottomRight.Y > fixedRectPoint1.Y)
                    {
                        bottomRight.X = topLeft.X;
                        topLeft.Y = fixedRectPoint1.Y;
                        topLeft.X = fixedRectPoint2.X;
                    }

                    bIsCornerRecordSnapped = true;
                    break;
                // The bottom-right corner moves freely while the original top-left stays fixed.
                // The tests use <= and >=, so a position exactly on the fixed corner's x or y is
                // treated as a flip. Example: with the fixed corner at (100,100), a drag to
                // (80,90) gives a rectangle from (80,90) to (100,100).
                case "BOTTOMRIGHT":
                    bottomRight.X = CalculateXCoordinate(pt.X);
                    bottomRight.Y = CalculateYCoordinate(pt.Y);

                    if (minSize.Width > Math.Abs(topLeft.X - bottomRight.X))
                    {
                        bottomRight.X = topLeft.X + minSize.Width;
                    }
                    if (minSize.Height > Math.Abs(topLeft.Y - bottomRight.Y))
                    {
                        bottomRight.Y = topLeft.Y + minSize.Height;
                    }

                    // Crossed above the fixed top edge only: the dragged y becomes the top, and
                    // the original top becomes the bottom.
                    if (bottomRight.X >= fixedRectPoint1.X && bottomRight.Y <= fixedRectPoint1.Y)
                    {
                        topLeft.X = fixedRectPoint1.X;
                        topLeft.Y = bottomRight.Y;
                        bottomRight.Y = fixedRectPoint1.Y;
                    }
                    else if (bottomRight.X <= fixedRectPoint1.X && bottomRight.Y <= fixedRectPoint1.Y)
                    {
                        topLeft.X = bottomRight.X;
                        topLeft.Y = bottomRight.Y;
                        bottomRight.X = fixedRectPoint1.X;
                        bottomRight.Y = fixedRectPoint1.Y;
                    }
                    else if (bottomRight.X <= fixedRectPoint1.X && bottomRight.Y >= fixedRectPoint1.Y)
                    {
                        topLeft.X = bottomRight.X;
                        topLeft.Y = fixedRectPoint1.Y;
                        bottomRight.X = fixedRectPoint1.X;
                    }

                    bIsBottomRecordSnapped = true;
                    break;
            }
            // The ghost rectangle is built before snapping because SnapPoint changes the corners
            // through ref, and the ghost must show the raw pointer position.
            ghostRect = new Rectangle(topLeft.X, topLeft.Y, bottomRight.X - topLeft.X, bottomRight.Y - topLeft.Y);

            // Snapping happens only here. The move path in ResizeEntity snaps separately through
            // SnapPointToGrid.
            if (bIsTopRecordSnapped || bIsCornerRecordSnapped)
            {
                DrawingSite.DrawObject.SnapPoint(ref topLeft);
            }

            if (bIsBottomRecordSnapped || bIsCornerRecordSnapped)
            {
                DrawingSite.DrawObject.SnapPoint(ref bottomRight);
            }

            // snapRect keeps the snapped corners for ResizeEntity to commit. Snapping each corner
            // on its own can change the width and height as well as the position.
            snapRect = new Rectangle(topLeft.X, topLeft.Y, bottomRight.X - topLeft.X, bottomRight.Y - topLeft.Y);
        }

        /// <summary>
        /// p is a delta: the base move runs first, and then the ghost rectangle is offset by the
        /// same amount so the outline follows the drag.
        /// </summary>
        public override void Move(Point p)
        {
            base.Move(p);
            this.ghostRect.X += p.X;
            this.ghostRect.Y += p.Y;
            UpdateData();
            isResized = true;
        }

        public override void UpdateData()
        {
        }

        /// <summary>
        /// SnapPointToGrid returns the offset that brings StartCoordinate onto the grid, and Shift
        /// applies that offset to the whole frame.
        /// </summary>
        public override void SnapToGrid()
        {
            Point mp = SnapPointToGrid(StartCoordinate);
            Shift(mp);
        }

        /// <summary>
        /// Offsets the committed rectangle and end coordinates by delta p, moves the start
        /// coordinate to the new location, and resyncs the ghost rectangle to the committed bounds,
        /// which drops any ghost drag still in progress.
        /// </summary>
        public override void Shift(Point p)
        {
            this.SelectionRectangle.X += p.X;
            this.SelectionRectangle.Y += p.Y;

            StartCoordinate = SelectionRectangle.Location;
            EndCoordinateX += p.X;
            EndCoordinateY += p.Y;

            GhostRect = new Rectangle(SelectionRectangle.Location, SelectionRectangle.Size);

            // Shifts the base connectionPoints collection by the same delta; the frame's own eight
            // handles are repositioned afterwards from the ghost rectangle.
            foreach (ConnectionPoint cp in this.connectionPoints)
            {
                cp.Shift(p);
            }

            // Runs last so the eight handles match the ghost rectangle just rebuilt.
            UpdateConnectionPoint();
        }

        /// <summary>
        /// Draws two stacked labels at the frame's top-left corner: the part name first, and below
        /// it the device name. Each label sits on a black box sized to its measured text.
        /// </summary>
        public void ShowPartNameAndScreenNo(Graphics graphics, string partName, string DeviceName)
        {
            Rectangle partNameRectangle = new Rectangle();
            Rectangle deviceRectanle = new Rectangle();
            // The label size scales with the panel zoom (7.5 points times ScaleZoom). The using
            // blocks dispose the font and brush even if drawing throws.
            using (Font labelFont = new Font(ConfigurationDataBase.Default.FontNameForShowHide, 7.5f * DrawingSite.ScaleZoom))
            using (SolidBrush backBrush = new SolidBrush(Color.Black))
            {
                // Size.Ceiling rounds the measured size up, so the black box is never narrower
                // than the text.
                partNameRectangle = new Rectangle(new Point(SelectionRectangle.Left, SelectionRectangle.Top), Size.Ceiling(graphics.MeasureString(partName, labelFont)));

                graphics.FillRectangle(backBrush, partNameRectangle);
                graphics.DrawString(partName.ToString(), labelFont, SolidBrush, partNameRectangle);

                string screenText = string.Empty;

                // A null or empty device name is shown as a fixed placeholder, so the second label
                // always has text and a box.
                if (string.IsNullOrEmpty(DeviceName))
                {
                    screenText = "???";
                }
                else
                {
                    screenText = DeviceName;
                }

                // The second label starts directly under the first, offset by the first label's
                // measured height.
                deviceRectanle = new Rectangle(new Point(SelectionRectangle.Left, SelectionRectangle.Top + partNameRectangle.Height), Size.Ceiling(graphics.MeasureString(screenText, labelFont)));
                graphics.FillRectangle(backBrush, deviceRectanle);
                graphics.DrawString(screenText, labelFont, SolidBrush, deviceRectanle);
            }

        }
    }
}
