/*
 * Draws and lays out simple shapes for a drawing panel: lines, rectangles, ellipses, arcs, pies
 * and regular polygons. The constructors turn two points into SelectionRectangle. A line keeps
 * FROM and TO connection points and a sorted bounding box, while every other type gets eight
 * connection points on its box. The polygon constructor then either keeps the given vertices or
 * squares the box and generates vertices by rotating a start vertex about the centre. rectWall
 * records which side of the box holds that start vertex, and GetPolygonStartPoint and
 * ResizePolyList use it to rebuild the vertices for a new box. Paint chooses a branch from the
 * data component's ComponentType, draws outlines and brush fills, and logs any exception instead
 * of letting it escape.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using WindOINV3.CDC;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindOINV3.ProjectDB;
using WindLDR.Globals.Enums;

namespace WindOINV3.Drawing.DrawObjects
{
    // This class is used for drawing line, rectangle, circle, arc, pie, triangle, pentagon, hexagon, octagon, diamond on the Drawing Panel.
    public partial class DrawShape : DrawComponent
    {
        // Draw Shape Integers
        private Point centerPolygonPoint;
        private Point tempCenterPointForMovingPolygons;
        private Point tempStartPointEquiPolygonForMoving;

        // Holding the free hand ponts for Polygon drawing
        public Point[] arrayForFreeHandshape;

        /// <summary>
        /// Exposes the same array object held in arrayForFreeHandshape; neither accessor copies it,
        /// so a caller that changes elements changes the stored points.
        /// </summary>
        public Point[] ArrayForFreeHandShape
        {
            get { return arrayForFreeHandshape; }
            set { arrayForFreeHandshape = value; }
        }

        private Point temReshapeStartPoint;
        private Point temReshapeEndPoint;

        /// <summary>
        /// Default angles in degrees for the arc and pie branches of Paint. GDI+ measures clockwise
        /// from the positive x-axis, so 270 starts at the top of the ellipse and a 90-degree sweep
        /// ends at its right side, giving the upper-right quarter. Paint calls SetStartAngle just
        /// before using them.
        /// </summary>
        private float startAngle = 270.0f;
        private float sweepAngle = 90.0f;
        /// <summary>
        /// Angles for the MediumPurple preview pie that Paint draws over a pie while reshape mode
        /// is active and a connection point has been hit.
        /// </summary>
        private float tempStartAngle;
        private float tempSweepAngle;

        public bool isReshapeComponent;

        /// <summary>
        /// Read from the configuration database as a field initializer, so it runs before the body
        /// of either constructor.
        /// </summary>
        protected ColorInfoCDC TMCColor = ConfigurationDataBase.Default.OItypeData.GetColorTMC();
        /// <summary>
        /// First vertex of a regular polygon. Every other vertex is produced by rotating this point
        /// about the box centre, so moving it turns the whole shape.
        /// </summary>
        public Point startPointEquiPolygon;

        /// <summary>
        /// Hands out the live list rather than a copy. UpdatePolygon swaps in a new list, so a
        /// reference taken earlier from this getter stops following the drawn shape after that
        /// call.
        /// </summary>
        public List<PointF> PolyList
        {
            get { return polyList; }
            set { polyList = value; }
        }

        /// <summary>
        /// Vertices of a triangle, diamond, pentagon, hexagon or octagon, in drawing order; Paint
        /// draws nothing for those types while it is empty.
        /// </summary>
        protected List<PointF> polyList = new List<PointF>();
        private List<PointF> TempPolyListForMovingPolygons = new List<PointF>();

        /// <summary>
        /// Temproary temPolyListForMovingPolygons wor move polyLIst
        /// </summary>
        protected List<PointF> tempPolyListForMovingPolygons
        {
            get { return TempPolyListForMovingPolygons; }
            set { TempPolyListForMovingPolygons = value; }
        }
        // Draw Shape integers from tjat point will decide when straing point will come while drawing

        public Point tempMoveStartPoint
        {
            get; set;
        }

        /// <summary>
        /// Set together with tempMoveStartPoint only by the line branch of the constructor, which
        /// stores the raw from and to points there.
        /// </summary>
        public Point tempMoveEndPoint
        {
            get; set;
        }
        // On Which rectangle wall the point got hit
        private int rectWall;

        private bool rightMouseClicked;

        public float StartAngle
        {
            get { return startAngle; }
            set { startAngle = value; }
        }

        public float SweepAngle
        {
            get { return sweepAngle; }
            set { sweepAngle = value; }
        }

        public bool IsUpdateSnapStartPoint
        {
            get; set;
        }

        public bool IsUpdateSnapAllPoint
        {
            get; set;
        }

        public bool RightMouseClicked
        {
            get { return rightMouseClicked; }
            set { rightMouseClicked = value; }
        }

        public string SelectedConnector = string.Empty;

        /// <summary>
        /// Paint reads the Name of this object and draws the reshape preview pie only when that
        /// Name is neither null nor empty.
        /// </summary>
        public ConnectionPoint ConnectionPointHit = new ConnectionPoint();

        /// <summary>
        /// Leaves SelectionRectangle at its default and polyList empty; no connection points are
        /// built here.
        /// </summary>
        public DrawShape()
        {
        }

        /// <summary>
        /// Takes from or to drawn object depending on the object Type
        /// </summary>
        //start draw shape from to  and type of shape
        public DrawShape(Point from, Point to, DrawingPanel site, string ComponentTypeName)
        {
            // The site is set first because the line branch passes it into each ConnectionPoint it
            // creates.
            DrawingSite = site;
            type = ComponentTypeName;
            // String.Equals here is ordinal and case-sensitive, so "line" takes the non-line
            // branch, and a null type name throws at this call.
            if (type.Equals("LINE"))
            {
                // A line keeps its two ends as named FROM and TO connection points instead of the
                // eight rectangle points.
                From = new ConnectionPoint(from, site);
                From.Name = "FROM";

                To = new ConnectionPoint(to, site);
                To.Name = "TO";

                tempMoveStartPoint = from;
                tempMoveEndPoint = to;

                Point linePointOneSelectionRectangle = new Point(From.PointX, From.PointY);
                Point linePointTwoSelectionRectangle = new Point(To.PointX, To.PointY);

                // Exchage values to create a correct selecton rectangle
                Point tempLinePoint = linePointOneSelectionRectangle;
                // The two ifs sort the corners so point one becomes the top-left of the bounding
                // box. tempLinePoint is a copy of the original point one, since Point is a value
                // type, so the second if still sees the original Y. Example: from (50,10) and to
                // (20,40) swaps only X, giving corners (20,10) and (50,40).
                if (linePointTwoSelectionRectangle.X < linePointOneSelectionRectangle.X)
                {
                    linePointOneSelectionRectangle.X = linePointTwoSelectionRectangle.X;
                    linePointTwoSelectionRectangle.X = tempLinePoint.X;
                }
                if (linePointTwoSelectionRectangle.Y < linePointOneSelectionRectangle.Y)
                {
                    linePointOneSelectionRectangle.Y = linePointTwoSelectionRectangle.Y;
                    linePointTwoSelectionRectangle.Y = tempLinePoint.Y;
                }

                // When both ends coincide the box would have zero width and height, so the far X
                // is pushed 19 pixels right; from = to = (5,5) gives a box of (5,5,19,0).
                if (linePointOneSelectionRectangle.X == linePointTwoSelectionRectangle.X && linePointTwoSelectionRectangle.Y == linePointOneSelectionRectangle.Y)
                {
                    linePointTwoSelectionRectangle.X = linePointOneSelectionRectangle.X + 20 - 1;
                }

                // After sorting, the two conditionals yield the non-negative differences; the
                // example above becomes the box (20,10,30,30).
                SelectionRectangle = new Rectangle((int)linePointOneSelectionRectangle.X, (int)linePointOneSelectionRectangle.Y,
                                                   linePointOneSelectionRectangle.X > linePointTwoSelectionRectangle.X ? linePointOneSelectionRectangle.X - linePointTwoSelectionRectangle.X : linePointTwoSelectionRectangle.X - linePointOneSelectionRectangle.X,
                                                   linePointOneSelectionRectangle.Y > linePointTwoSelectionRectangle.Y ? linePointOneSelectionRectangle.Y - linePointTwoSelectionRectangle.Y : linePointTwoSelectionRectangle.Y - linePointOneSelectionRectangle.Y);
                // The ghost rectangle and ghost ends start equal to the real geometry.
                GhostRect = SelectionRectangle;

                ghostFrom = From.Point;
                ghostTo = To.Point;
                Width = SelectionRectangle.Width;
                Height = SelectionRectangle.Height;
            }
            else
            {
                // For every other type the box starts at from even when to lies above or left of
                // it, and takes the absolute differences as its size; from (100,80) and to (40,20)
                // give (100,80,60,60), so the box covers the mirror of the dragged area.
                SelectionRectangle = new Rectangle((int)from.X, (int)from.Y,
                                                      from.X > to.X ? (int)from.X - (int)to.X : (int)to.X - (int)from.X,
                                                      from.Y > to.Y ? (int)from.Y - (int)to.Y : (int)to.Y - (int)from.Y);
                GhostRect = SelectionRectangle;

                // Must follow the SelectionRectangle assignment, since ResetConnectionPoints reads
                // it to place all eight points.
                ResetConnectionPoints();
                StartCoordinate = from;
                EndCoordinate = to;

                // Width and height are read back from the corner points just built; because those
                // corners come from the same rectangle, the sizes match the ones computed above.
                SelectionRectangle.Width = TopLeft.Point.X > TopRight.Point.X ? TopLeft.Point.X - TopRight.Point.X : TopRight.Point.X - TopLeft.Point.X;
                SelectionRectangle.Height = TopLeft.Point.Y > BottomLeft.Point.Y ? TopLeft.Point.Y - BottomLeft.Point.Y : BottomLeft.Point.Y - TopLeft.Point.Y;
                Height = SelectionRectangle.Height;
                Width = SelectionRectangle.Width;
            }
        }

        //Draw shape from to for polygon type of shape
        public DrawShape(Point from, Point to, DrawingPanel site, string ComponentTypeName, Point[] PolyPoints)
            : this(from, to, site, ComponentTypeName)
        {
            // The chained constructor has already set the box and connection points. A null
            // PolyPoints throws in this loop, and an empty array means a regular polygon is
            // generated below.
            foreach (Point polyPoint in PolyPoints)
            {
                polyList.Add(polyPoint);
            }

            // Only the five listed type names get generated vertices; any other name with no
            // points leaves polyList empty. SetPolygonValues squares the box, so the size stored
            // at the end may differ from the dragged size.
            if (polyList.Count == 0)
            {
                if (type.Equals("TRIANGLE"))
                {
                    SetPolygonValues(3, 90.0f);
                }
                else if (type.Equals("DIAMOND"))
                {
                    SetPolygonValues(4, 90.0f);
                }
                else if (type.Equals("PENTAGON"))
                {
                    SetPolygonValues(5, 90.0f);
                }
                else if (type.Equals("HEXAGON"))
                {
                    SetPolygonValues(6, 90.0f);
                }
                else if (type.Equals("OCTAGON"))
                {
                    SetPolygonValues(8, 90.0f);
                }
            }
            else
            {
                // With supplied points the first one is taken as the start vertex, truncated to
                // integers, and its side of the box is stored so later rebuilds keep that vertex
                // on the same side.
                startPointEquiPolygon = new Point((int)polyList[0].X, (int)polyList[0].Y);
                rectWall = FindRectWallHitByStartPointOfEquiPolygon(startPointEquiPolygon);
            }
            // Runs after the box may have been squared, so the connection points, start and end
            // coordinates and size all follow the final rectangle.
            UpdateConnectionPointsWithSelectionRectangle();
            StartCoordinate = new Point(SelectionRectangle.X, SelectionRectangle.Y);
            EndCoordinate = new Point(SelectionRectangle.Right, SelectionRectangle.Bottom);
            Width = SelectionRectangle.Width;
            Height = SelectionRectangle.Height;
        }

        /// <summary>
        /// This method updates the connection points
        /// </summary>
        protected void UpdateConnectionPointsWithSelectionRectangle()
        {
            // Lines are skipped because they use From and To. For other types this moves the
            // existing eight points in place rather than replacing them as ResetConnectionPoints
            // does. The middle points use integer halving, so a width of 25 puts TopMiddle 12
            // pixels from the left edge.
            if (!type.Equals("LINE"))
            {
                TopLeft.Update((int)this.SelectionRectangle.Left, (int)this.SelectionRectangle.Top);
                TopRight.Update((int)this.SelectionRectangle.Right, (int)this.SelectionRectangle.Top);
                BottomLeft.Update((int)this.SelectionRectangle.Left, (int)this.SelectionRectangle.Bottom);
                BottomRight.Update((int)this.SelectionRectangle.Right, (int)this.SelectionRectangle.Bottom);
                LeftMiddle.Update((int)this.SelectionRectangle.Left, (int)this.SelectionRectangle.Top + (int)this.SelectionRectangle.Height / 2);
                RightMiddle.Update((int)this.SelectionRectangle.Right, (int)this.SelectionRectangle.Top + (int)this.SelectionRectangle.Height / 2);
                BottomMiddle.Update((int)this.SelectionRectangle.Left + (int)this.SelectionRectangle.Width / 2, (int)this.SelectionRectangle.Bottom);
                TopMiddle.Update((int)SelectionRectangle.Left + (int)SelectionRectangle.Width / 2, (int)SelectionRectangle.Top);

            }
        }

        /// <summary>
        /// This method update the cconnection points
        /// </summary>
        protected void ResetConnectionPoints()
        {
            // Discards the old points and builds new objects, so anything still holding a previous
            // TopLeft or similar will not see later updates. The add order, corners first and then
            // middles, is the order of connectionPoints.
            this.connectionPoints.Clear();
            this.TopLeft = new ConnectionPoint(new Point((int)this.SelectionRectangle.Left, (int)this.SelectionRectangle.Top), false);
            this.TopLeft.Name = "TOPLEFT";
            this.connectionPoints.Add(this.TopLeft);


            this.BottomRight = new ConnectionPoint(new Point((int)this.SelectionRectangle.Right, (int)this.SelectionRectangle.Bottom), false);
            this.BottomRight.Name = "BOTTOMRIGHT";
            this.connectionPoints.Add(this.BottomRight);

            this.TopRight = new ConnectionPoint(new Point((int)this.SelectionRectangle.Right, (int)this.SelectionRectangle.Top), false);
            this.TopRight.Name = "TOPRIGHT";
            this.connectionPoints.Add(this.TopRight);

            this.BottomLeft = new ConnectionPoint(new Point((int)this.SelectionRectangle.Left, (int)this.SelectionRectangle.Bottom), false);
            this.BottomLeft.Name = "BOTTOMLEFT";
            this.connectionPoints.Add(this.BottomLeft);

            TopMiddle = new ConnectionPoint(new Point((int)SelectionRectangle.Left + (int)SelectionRectangle.Width / 2, (int)SelectionRectangle.Top), false);
            TopMiddle.Name = "TOPMIDDLE";
            connectionPoints.Add(TopMiddle);

            this.BottomMiddle = new ConnectionPoint(new Point((int)this.SelectionRectangle.Left + (int)this.SelectionRectangle.Width / 2, (int)this.SelectionRectangle.Bottom), false);
            this.BottomMiddle.Name = "BOTTOMMIDDLE";
            this.connectionPoints.Add(this.BottomMiddle);

            this.LeftMiddle = new ConnectionPoint(new Point((int)this.SelectionRectangle.Left, (int)this.SelectionRectangle.Top + (int)this.SelectionRectangle.Height / 2), false);
            this.LeftMiddle.Name = "LEFTMIDDLE";
            this.connectionPoints.Add(this.LeftMiddle);

            this.RightMiddle = new ConnectionPoint(new Point((int)this.SelectionRectangle.Right, (int)this.SelectionRectangle.Top + (int)this.SelectionRectangle.Height / 2), false);
            this.RightMiddle.Name = "RIGHTMIDDLE";
            this.connectionPoints.Add(this.RightMiddle);
        }

        /// <summary>
        /// This method will return the wall(of the Rectangle) hit by the starting point of  equilateral polygon(like Triangle,Octagon etc)
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        private int FindRectWallHitByStartPointOfEquiPolygon(Point pt)
        {
            // Returns 1 for top, 2 for right, 3 for bottom, 4 for left and 0 when the point is
            // near no side. Each side becomes a band by widening it with a 10-pixel pen, so a
            // point a few pixels off a side still counts. Sides are tested in that order, so a
            // corner near both top and right reports 1. Example: for box (0,0,100,100), (50,2)
            // gives 1 and (98,50) gives 2.
            int wallHit;

            bool isWidthAndHeightZero = false;
            // A box with neither width nor height has no sides to test and reports the top side; a
            // box flat in only one direction still goes through the band tests.
            if ((SelectionRectangle.X == SelectionRectangle.Right) && (SelectionRectangle.Y == SelectionRectangle.Bottom))
            {
                isWidthAndHeightZero = true;
            }

            if (!isWidthAndHeightZero)
            {
                Point topLeft = new Point(SelectionRectangle.X, SelectionRectangle.Y);
                Point topRight = new Point(SelectionRectangle.Right, SelectionRectangle.Y);
                Point bottomRight = new Point(SelectionRectangle.Right, SelectionRectangle.Bottom);
                Point bottomLeft = new Point(SelectionRectangle.X, SelectionRectangle.Bottom);

                GraphicsPath topLine1 = new GraphicsPath();
                topLine1.AddLine(topLeft, topRight);
                // Only the pen width matters to Widen, so its colour has no effect; the pen is
                // disposed once all four bands are built.
                Pen widenPen = new Pen(Color.Transparent, 10);
                topLine1.Widen(widenPen);

                GraphicsPath rightLine2 = new GraphicsPath();
                rightLine2.AddLine(topRight, bottomRight);
                rightLine2.Widen(widenPen);

                GraphicsPath bottomLine3 = new GraphicsPath();
                bottomLine3.AddLine(bottomRight, bottomLeft);
                bottomLine3.Widen(widenPen);

                GraphicsPath leftLine4 = new GraphicsPath();
                leftLine4.AddLine(topLeft, bottomLeft);
                leftLine4.Widen(widenPen);
                widenPen.Dispose();

                if (topLine1.IsVisible(pt))
                {
                    wallHit = 1;
                }
                else if (rightLine2.IsVisible(pt))
                {
                    wallHit = 2;
                }
                else if (bottomLine3.IsVisible(pt))
                {
                    wallHit = 3;
                }
                else if (leftLine4.IsVisible(pt))
                {
                    wallHit = 4;
                }
                else
                {
                    wallHit = 0;
                }

                // The paths wrap native GDI+ objects and are released once the hit test is done.
                topLine1.Dispose();
                rightLine2.Dispose();
                bottomLine3.Dispose();
                leftLine4.Dispose();
            }
            else
            {
                wallHit = 1;
            }

            return wallHit;
        }

        /// <summary>
        /// This method sets the value for regualr polygon type shape
        /// </summary>
        /// <param name="sides"></param>
        /// <param name="angle"></param>
        public void SetPolygonValues(int sides, float angle)
        {
            // either both height or width, whichevr is max, we assign to shortest length
            if (SelectionRectangle.Height > SelectionRectangle.Width)
            {
                // The shorter side is stretched to match the longer one while X and Y stay fixed,
                // so a 40 by 100 box becomes 100 by 100 and grows to the right. The regular
                // polygon is then generated inside that square.
                SelectionRectangle.Width = SelectionRectangle.Height;
            }
            else if (SelectionRectangle.Width > SelectionRectangle.Height)
            {
                SelectionRectangle.Height = SelectionRectangle.Width;
            }
            // The ghost rectangle follows the squared box before the vertices are built.
            ghostRect = SelectionRectangle;

            CreatePolygon(sides, angle);
        }

        /// <summary>
        /// This method create the polygon
        /// </summary>
        /// <param name="sides"></param>
        /// <param name="angle"></param>
        private void CreatePolygon(int sides, float angle)
        {
            polyList.Clear();
            // The centre uses integer halving, so a box at (0,0,101,101) centres on (50,50).
            centerPolygonPoint.X = SelectionRectangle.X + SelectionRectangle.Width / 2;
            centerPolygonPoint.Y = SelectionRectangle.Y + SelectionRectangle.Height / 2;

            // The start vertex is placed at the middle of the top side, and rectWall is set to 1
            // to match.
            startPointEquiPolygon.X = centerPolygonPoint.X;
            startPointEquiPolygon.Y = SelectionRectangle.Y;
            rectWall = 1;
            polyList.Add(startPointEquiPolygon);

            // The step is the whole-degree angle between vertices: 120 for 3 sides, 90 for 4, 72
            // for 5, 60 for 6 and 45 for 8. The loop yields exactly sides vertices only when sides
            // divides 360, which holds for these five counts.
            int addAngle = (int)(360.0 / sides);
            for (int i = addAngle; i < 360; i += addAngle)
            {
                // Each vertex is the start vertex rotated by a negative multiple of the step; for
                // a triangle in box (0,0,100,100) that is (50,0) rotated by -120 and -240 degrees
                // around (50,50).
                var startP = CDC.Helper.RotatePoint(startPointEquiPolygon, centerPolygonPoint, -i);
                polyList.Add(startP);
            }
            // The list is passed by reference, so the helper can adjust or replace it.
            CDC.Helper.FixPolyPoints(sides, ref polyList);
        }

        /// <summary>
        /// This method will update the epolygon
        /// </summary>
        /// <param name="sides"></param>
        /// <param name="angle"></param>
        /// <param name="isAddNMFImage"></param>
        private void UpdatePolygon(int sides, float angle, bool isAddNMFImage = false)
        {
            // Only the centre is refreshed from the current rectangle; startPointEquiPolygon is
            // used as stored, so a caller resizing the shape has to move it first for the new
            // vertices to fit the new box.
            centerPolygonPoint.X = SelectionRectangle.X + SelectionRectangle.Width / 2;
            centerPolygonPoint.Y = SelectionRectangle.Y + SelectionRectangle.Height / 2;

            // With the flag set, the vertices come from the data component's stored box and are
            // scaled into the current rectangle instead of being rotated about the new centre.
            if (isAddNMFImage)
            {
                ResizePolyList(sides);
            }
            else
            {
                // The old list is cleared and a fresh list built from tempPoly replaces it, so a
                // PolyList reference taken before this call ends up empty.
                polyList.Clear();
                int Angle = (int)(360.0 / sides);
                List<PointF> tempPoly = new List<PointF>();
                tempPoly.Add(startPointEquiPolygon);
                for (int i = Angle; i < 360; i += Angle)
                {
                    tempPoly.Add(Helper.RotatePoint(startPointEquiPolygon, centerPolygonPoint, -i));
                }
                Helper.FixPolyPoints(sides, ref tempPoly);
                polyList = new List<PointF>(tempPoly);
            }

        }

        /// <summary>
        /// This method will resize the poly list..
        /// </summary>
        /// <param name="sides"></param>
        private void ResizePolyList(int sides)
        {
            Point center = new Point();
            // Works from the data component's stored box, not SelectionRectangle: it builds a
            // regular polygon there with the start vertex on the side named by rectWall, then maps
            // each vertex proportionally into the current rectangle so the shape stretches with
            // it.
            center.X = this.datacomponent.StartPoint.X + this.datacomponent.Width / 2;
            center.Y = this.datacomponent.StartPoint.Y + this.datacomponent.Height / 2;
            // Same step and loop as CreatePolygon, so the vertex count rule there applies here
            // too.
            int Angle = (int)(360.0 / sides);
            List<PointF> tempPoly = new List<PointF>();
            // GetPolygonStartPoint returns (0,0) when rectWall is 0 or the type is not a regular
            // polygon, and the rotation then starts from that point around the stored centre.
            var tempStartPoint = GetPolygonStartPoint(new Rectangle(this.datacomponent.StartPoint.X, this.datacomponent.StartPoint.Y, this.datacomponent.Width, this.datacomponent.Height));
            tempPoly.Add(tempStartPoint);
            for (int i = Angle; i < 360; i += Angle)
            {
                tempPoly.Add(Helper.RotatePoint(tempStartPoint, center, -i));
            }
            polyList.Clear();
            for (int i = 0; i < tempPoly.Count; i++)
            {
                // Each point is turned into a fraction of the stored size and then laid onto the
                // current rectangle. X is computed against the stored width and Y against the
                // stored height.
                var ratioX = Helper.CalculateRatio(this.datacomponent.Width, this.datacomponent.StartPoint.X, tempPoly[i].X);
                var ratioY = Helper.CalculateRatio(this.datacomponent.Height, this.datacomponent.StartPoint.Y, tempPoly[i].Y);
                // Placement needs only the two ratios: with ratios 0.5 and 0 and a current
                // rectangle of (200,300,50,80), the point lands at (225,300).
                polyList.Add(new PointF(this.SelectionRectangle.X + this.SelectionRectangle.Width * ratioX,
                   this.SelectionRectangle.Y + this.SelectionRectangle.Height * ratioY));

            }


        }
        /// <summary>
        /// This method will return the  Polygon StartPoint 
        /// </summary>
        /// <param name="countRectangle"></param>
        /// <returns></returns>
        public Point GetPolygonStartPoint(Rectangle countRectangle)
        {
            // Picks the middle of the side named by rectWall in countRectangle: 1 top, 2 right, 3
            // bottom, 4 left. The type check reads the data component's ComponentType, not the
            // constructor's type name. Example: (10,20,60,40) with rectWall 2 gives (70,40); any
            // other case returns (0,0).
            Point startPoint = new Point();
            if (this.datacomponent.ComponentType == "TRIANGLE" || this.datacomponent.ComponentType == "DIAMOND"
                    || this.datacomponent.ComponentType == "PENTAGON" || this.datacomponent.ComponentType == "HEXAGON"
                    || this.datacomponent.ComponentType == "OCTAGON")
            {
                if (rectWall == 1)
                {
                    startPoint.X = countRectangle.X + countRectangle.Width / 2;
                    startPoint.Y = countRectangle.Y;
                }
                else if (rectWall == 2)
                {
                    startPoint.X = countRectangle.Right;
                    startPoint.Y = countRectangle.Y + countRectangle.Height / 2;
                }
                else if (rectWall == 3)
                {
                    startPoint.X = countRectangle.X + countRectangle.Width / 2;
                    startPoint.Y = countRectangle.Bottom;
                }
                else if (rectWall == 4)
                {
                    startPoint.X = countRectangle.X;
                    startPoint.Y = countRectangle.Y + countRectangle.Height / 2;
                }
            }

            return startPoint;
        }

        #region Paint Method

        /// <summary>
        /// Paint the Shape (Arc,Pie,Triangle,Pentagon,Polygon,HexaGon etc)
        /// </summary>
        /// <param name="graphics"></param>
        public override void Paint(Graphics graphics, bool isConnectionPointsCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.BACK_LAYER, bool isDrawingOnNMF = false)
        {
            try
            {
                graphics.PageUnit = GraphicsUnit.Pixel;
                // The panel zoom becomes the page scale unless isDrawingOnNMF is set, in which
                // case the scale the caller already put on graphics stays.
                if (!isDrawingOnNMF)
                {
                    graphics.PageScale = this.DrawingSite.ScaleZoom;
                }

                // When the front layer is not selected, a shape on the front layer is deselected
                // and skipped completely, including its name label. A data component that is not a
                // ShapeComponent makes the cast throw, which lands in the catch below.
                if (this.DrawingSite.DrawObject.raccdc != null)
                {
                    if (!this.DrawingSite.DrawObject.raccdc.IsFrontLayerSelected)
                    {
                        if (((ShapeComponent)this.datacomponent).LayerOrder == LayerOrderFrontBack.FRONT_LAYER)
                        {
                            this.IsSelected = false;
                            return;
                        }
                    }
                }

                DefaultFont = this.DrawingSite.font;


                // The branch is picked from the data component's ComponentType, so it can differ
                // from the type string the constructor used.
                if (this.datacomponent.ComponentType == "LINE")
                {
                    //draws line
                    DrawLine(graphics, From.Point, To.Point, DefaultPen);
                }
                else if (this.datacomponent.ComponentType == "RECTANGLE")
                {
                    // A rectangle with no width or no height becomes one segment from its top-left
                    // to its bottom-right corner; width 0 and height 50 at (10,10) draws a
                    // vertical line from (10,10) to (10,60).
                    if (SelectionRectangle.Width == 0 && SelectionRectangle.Height == 0 || SelectionRectangle.Width == 0 || SelectionRectangle.Height == 0)
                    {
                        //draw line with  rectangle sellected rectangle 
                        DrawLine(graphics, new Point(SelectionRectangle.X, SelectionRectangle.Y), new Point(SelectionRectangle.X + SelectionRectangle.Width, SelectionRectangle.Y + SelectionRectangle.Height), DefaultPen);
                    }
                    else
                    {
                        //draw rectnagle
                        DrawRectangle(graphics);
                    }

                }
                else if (this.datacomponent.ComponentType == "CIRCLE")
                {
                    //circle start point and height and width
                    Rectangle circleRect = new Rectangle((int)SelectionRectangle.X + (int)DefaultPen.Width, (int)SelectionRectangle.Y + (int)DefaultPen.Width,
                                                    (int)SelectionRectangle.Width - (int)DefaultPen.Width, (int)SelectionRectangle.Height - (int)DefaultPen.Width);

                    // circleRect above is shifted in by the pen width at the top and left and
                    // shrunk by the same amount, so (10,10,100,100) with a pen width of 2 gives
                    // (12,12,98,98), sharing the right and bottom edges; only the shadow arcs use
                    // it. The fill happens only for a non-zero pattern, and before the outline so
                    // the outline stays on top.
                    if (((ClosedShapeComponent)this.datacomponent).SpeclPattern != 0)
                    {
                        // Brush types are tried in a fixed order, solid, hatch, linear gradient,
                        // path gradient, and the gradient brushes are rebuilt from the component
                        // before use.
                        if (UseSolidBrush())
                        {
                            graphics.FillEllipse(SolidBrush, SelectionRectangle);
                        }
                        else if (UseHatchBrush())
                        {
                            graphics.FillEllipse(HatchBrush, SelectionRectangle);
                        }
                        else if (UseLinearGradationBrush())
                        {
                            UpdateBrush((ClosedShapeComponent)this.datacomponent);
                            graphics.FillEllipse(LinearGrBrush, SelectionRectangle);
                        }
                        else if (UsePathGradationBrush())
                        {
                            UpdateBrush((ClosedShapeComponent)this.datacomponent);
                            graphics.FillEllipse(PathGrBrush, SelectionRectangle);
                        }
                    }

                    // For E_OFF_SHADOW the first arc is black and the second white; any other
                    // shadow value reverses the two colours.
                    Pen brightPen = ((ClosedShapeComponent)this.datacomponent).Shadow == (int)eShadow.E_OFF_SHADOW ? Pens.Black : Pens.White;
                    Pen darkenPen = ((ClosedShapeComponent)this.datacomponent).Shadow == (int)eShadow.E_OFF_SHADOW ? Pens.White : Pens.Black;

                    //circle no shadow and shadow
                    if (((ClosedShapeComponent)this.datacomponent).Shadow == (int)eShadow.E_NO_SHADOW)
                    {
                        graphics.DrawEllipse(DefaultPen, SelectionRectangle);
                    }
                    else
                    {
                        //draw circle with shadow arc
                        float scale = graphics.PageScale;
                        // The points at 140 and 325 degrees on circleRect split the ellipse into
                        // the two shadow halves.
                        Point upCorner = GetCoordinate(circleRect.Width / 2, circleRect.Height / 2, 140f, circleRect);
                        Point downCorner = GetCoordinate(circleRect.Width / 2, circleRect.Height / 2, 325f, circleRect);

                        // Drawing switches to GDI through the device context, which does not apply
                        // the Graphics page scale, so every coordinate and the pen width are
                        // multiplied by PageScale by hand.
                        IntPtr hdc = graphics.GetHdc();
                        IntPtr p = Win32.CreatePen(UtilityFunction.CreatePenTypes.PS_SOLID, (int)(DefaultPen.Width * scale), ColorTranslator.ToWin32(brightPen.Color));
                        IntPtr pold = Win32.SelectObject(hdc, p);
                        // The second call swaps the start and end points of the first, so the two
                        // arcs together cover the whole ellipse, one half in each colour.
                        Win32.Arc(hdc, (int)(circleRect.Left * scale), (int)(circleRect.Top * scale), (int)(circleRect.Right * scale), (int)(circleRect.Bottom * scale), (int)(downCorner.X * scale), (int)(downCorner.Y * scale), (int)(upCorner.X * scale), (int)(upCorner.Y * scale));
                        // SelectObject puts the old pen back and returns the created one, which
                        // DeleteObject then frees; without this a GDI pen would be leaked on every
                        // paint.
                        Win32.DeleteObject(Win32.SelectObject(hdc, pold));

                        p = Win32.CreatePen(UtilityFunction.CreatePenTypes.PS_SOLID, (int)(DefaultPen.Width * scale), ColorTranslator.ToWin32(darkenPen.Color));
                        pold = Win32.SelectObject(hdc, p);
                        Win32.Arc(hdc, (int)(circleRect.Left * scale), (int)(circleRect.Top * scale), (int)(circleRect.Right * scale), (int)(circleRect.Bottom * scale), (int)(upCorner.X * scale), (int)(upCorner.Y * scale), (int)(downCorner.X * scale), (int)(downCorner.Y * scale));
                        Win32.DeleteObject(Win32.SelectObject(hdc, pold));
                        // The device context has to be released before graphics is used again; the
                        // final black outline uses SelectionRectangle, not the inset circleRect.
                        graphics.ReleaseHdc();
                        graphics.DrawEllipse(Pens.Black, SelectionRectangle);
                    }
                }
                //draw arc
                else if (this.datacomponent.ComponentType == "ARC")
                {
                    // Width and height are raised to at least 1 before the arc is drawn, and this
                    // changes SelectionRectangle itself rather than a local copy.
                    if (SelectionRectangle.Size.Width < 1)
                    {
                        SelectionRectangle.Size = new Size(1, SelectionRectangle.Size.Height);
                    }
                    if (SelectionRectangle.Size.Height < 1)
                    {
                        SelectionRectangle.Size = new Size(SelectionRectangle.Size.Width, 1);
                    }


                    // The angles are refreshed right before drawing so DrawArc uses the current
                    // values.
                    SetStartAngle();
                    graphics.DrawArc(DefaultPen, SelectionRectangle, StartAngle, SweepAngle);


                }
                // pie
                else if (this.datacomponent.ComponentType == "PIE")
                {

                    SetStartAngle();
                    // Unlike the circle, the pie outline is drawn before the fill, so the fill
                    // paints over the inner part of the outline; there is no minimum size here as
                    // there is for the arc.
                    graphics.DrawPie(DefaultPen, SelectionRectangle, startAngle, sweepAngle);

                    if (((ClosedShapeComponent)this.datacomponent).SpeclPattern != 0)
                    {
                        if (UseSolidBrush())
                        {
                            graphics.FillPie(SolidBrush, SelectionRectangle, startAngle, sweepAngle);
                        }
                        else if (UseHatchBrush())
                        {
                            graphics.FillPie(HatchBrush, SelectionRectangle, startAngle, sweepAngle);
                        }
                        else if (UseLinearGradationBrush())
                        {
                            UpdateBrush((ClosedShapeComponent)this.datacomponent);
                            graphics.FillPie(LinearGrBrush, SelectionRectangle, startAngle, sweepAngle);
                        }
                        else if (UsePathGradationBrush())
                        {
                            UpdateBrush((ClosedShapeComponent)this.datacomponent);
                            graphics.FillPie(PathGrBrush, SelectionRectangle, startAngle, sweepAngle);
                        }
                    }

                    // The preview uses tempStartAngle and tempSweepAngle, so the pie those angles
                    // describe is outlined in MediumPurple over the committed one.
                    if (IsReshapeModeActive && !string.IsNullOrEmpty(ConnectionPointHit.Name))
                    {
                        graphics.DrawPie(Pens.MediumPurple, SelectionRectangle, tempStartAngle, tempSweepAngle);
                    }

                }
                //draw triangle pentagon,diamond,havaogon octagon
                else if (this.datacomponent.ComponentType == "TRIANGLE" || this.datacomponent.ComponentType == "DIAMOND"
                    || this.datacomponent.ComponentType == "PENTAGON" || this.datacomponent.ComponentType == "HEXAGON"
                    || this.datacomponent.ComponentType == "OCTAGON")
                {
                    // Nothing is drawn for these types while the vertex list is empty or RoundType
                    // is non-zero.
                    if (polyList.Count > 0)
                    {

                        if (((ClosedShapeComponent)this.datacomponent).RoundType == 0)
                        {
                            // If every vertex sits on the first one, the shape has collapsed to a
                            // point and a single 1 by 1 pixel is filled there instead of an
                            // outline; vertices all at (30,30) light only that pixel.
                            bool drawAsRectangle = true;
                            PointF firstPoint = polyList[0];
                            for (int i = 1; i < polyList.ToArray().Length; i++)
                            {
                                if (polyList[i].X == firstPoint.X && polyList[i].Y == firstPoint.Y)
                                {
                                    continue;
                                }
                                else
                                {
                                    drawAsRectangle = false;
                                    break;
                                }
                            }

                            if (drawAsRectangle)
                            {
                                graphics.FillRectangle(SolidBrush, firstPoint.X, firstPoint.Y, 1, 1);

                            }
                            else
                            {
                                // Outline vertices are truncated to whole pixels, while the fill
                                // below uses the unrounded float vertices.
                                Point[] pl = new Point[polyList.ToArray().Length];
                                for (int i = 0; i < polyList.ToArray().Length; i++)
                                {
                                    pl[i].X = (int)polyList[i].X;
                                    pl[i].Y = (int)polyList[i].Y;
                                }
                                DrawPolylines(graphics, SelectionRect, pl, DefaultPen, true);
                            }
                            // Draw Polygon
                            if (((ClosedShapeComponent)this.datacomponent).SpeclPattern != 0)
                            {
                                // Same brush order as the circle, but drawn after the outline, so
                                // here the fill lies on top of it.
                                if (UseSolidBrush())
                                {
                                    graphics.FillPolygon(SolidBrush, polyList.ToArray());
                                }
                                else if (UseHatchBrush())
                                {
                                    graphics.FillPolygon(HatchBrush, polyList.ToArray());
                                }
                                else if (UseLinearGradationBrush())
                                {
                                    UpdateBrush((ClosedShapeComponent)this.datacomponent);
                                    graphics.FillPolygon(LinearGrBrush, polyList.ToArray());
                                }
                                else if (UsePathGradationBrush())
                                {
                                    UpdateBrush((ClosedShapeComponent)this.datacomponent);
                                    graphics.FillPolygon(PathGrBrush, polyList.ToArray());
                                }
                            }
                        }
                    }
                }
                // Reached for every type, but not when the front-layer check returned early.
                ShowObjectNameInPartLib(graphics, 2);
            }
            catch (Exception ex)
            {
                // Only the message and stack trace are kept and nothing is rethrown, so Paint
                // never passes an exception to its caller and a failing shape simply stops drawing
                // at that point.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);

            }
        }

        #endregion
    }
}
