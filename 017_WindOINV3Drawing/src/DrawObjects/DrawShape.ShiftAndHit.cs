/*
 * Moves, resizes and hit-tests a drawn shape, and copies its geometry between the shape and its
 * data component. HitConnector records the grabbed handle's name in SelectedConnector. ResizeRect,
 * ResizeEquilateralRect and ResizeRectangleForEquiPolygonsAndQRCode then read that name to decide
 * which edges follow the drag. ProcessShift advances the ghost rectangle or ghost line ends only
 * while they stay inside the working area, and Shift applies an offset to the selection rectangle,
 * handles and polygon points before UpdateData. Lines are handled apart throughout, using their
 * From and To points instead of the selection rectangle, and SetComponent and SetViewState carry
 * state to and from the data component.
 */
using System;
using System.Xml.XPath;
using System.Xml.Serialization;

using System.Drawing;
using System.Drawing.Drawing2D;

using System.ComponentModel;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Common;
using WindOINV3.Common.Enums;
using System.Linq;
using WindOINV3.Data;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace WindOINV3.Drawing.DrawObjects
{
    public partial class DrawShape : DrawComponent
    {

        /// <summary>
        /// Forces a square box for triangles, diamonds, pentagons, hexagons, octagons and QR code
        /// displays by rewriting one coordinate of the dragged points from the span on the other
        /// axis. Edge handles copy that span across and keep the far edge: with TOPMIDDLE, start
        /// (10,20) and end (50,100), the height 80 moves startPoint.X to 50 - 80 = -30, so the
        /// right edge stays. Any other type, or an empty or unknown connector, leaves both points
        /// unchanged.
        /// </summary>
        public void ResizeRectangleForEquiPolygonsAndQRCode(ref Point startPoint, ref Point endPoint)
        {

            if (datacomponent.ComponentType == "TRIANGLE" || datacomponent.ComponentType == "DIAMOND" ||
                         datacomponent.ComponentType == "PENTAGON" || datacomponent.ComponentType == "HEXAGON" ||
                         datacomponent.ComponentType == "OCTAGON" || datacomponent.ComponentType == "QRCODEDISPLAY")
            {

                // The switch reads the handle name that HitConnector stored in SelectedConnector.
                switch (this.SelectedConnector)
                {

                    case "TOPMIDDLE":
                        startPoint.X = endPoint.X - (endPoint.Y - startPoint.Y);
                        break;
                    case "BOTTOMMIDDLE":
                        endPoint.X = startPoint.X + (endPoint.Y - startPoint.Y);
                        break;

                    case "LEFTMIDDLE":
                        startPoint.Y = endPoint.Y - (endPoint.X - startPoint.X);
                        break;
                    case "RIGHTMIDDLE":
                        endPoint.Y = startPoint.Y + (endPoint.X - startPoint.X);
                        break;
                    // Top corners pin the bottom edge to the selection rectangle and derive the
                    // top from the width, so a width of 40 over a bottom of 120 gives a top of 80.
                    case "TOPLEFT":
                        endPoint.Y = this.SelectionRectangle.Bottom;
                        startPoint.Y = endPoint.Y - (endPoint.X - startPoint.X);
                        
                        break;
                    case "TOPRIGHT":
                        endPoint.Y = this.SelectionRectangle.Bottom;
                        startPoint.Y = endPoint.Y - (endPoint.X - startPoint.X);    
                        break;

                    // Bottom corners pin the top edge to the selection rectangle and grow the
                    // bottom down by the width.
                    case "BOTTOMLEFT":
                      
                        startPoint.Y =this.SelectionRectangle.Top;
                        endPoint.Y = startPoint.Y + (endPoint.X - startPoint.X);
                        break;
                    case "BOTTOMRIGHT":
                     
                        startPoint.Y =this.SelectionRectangle.Top;
                        endPoint.Y = startPoint.Y + (endPoint.X - startPoint.X);
                        break;
                   
                }
            }
            
        }
        /// <summary>
        /// Places the eight handles on the corners and edge midpoints of SelectionRectangle, so it
        /// has to run again whenever that rectangle changes. Midpoints use integer halving: Top 10
        /// with Height 25 puts the side handles at 22. Lines keep their own From and To points and
        /// are left alone.
        /// </summary>
        public void UpdateConnectionPoint()
        {
            
            if (this.type != "LINE")
            {
                this.TopLeft.Update(SelectionRectangle.Left, SelectionRectangle.Top);
                this.TopRight.Update(SelectionRectangle.Right, SelectionRectangle.Top);
                this.BottomLeft.Update(SelectionRectangle.Left, SelectionRectangle.Bottom);
                this.BottomRight.Update(SelectionRectangle.Right, SelectionRectangle.Bottom);
                this.LeftMiddle.Update(SelectionRectangle.Left, SelectionRectangle.Top + SelectionRectangle.Height / 2);
                this.RightMiddle.Update(SelectionRectangle.Right, SelectionRectangle.Top + SelectionRectangle.Height / 2);
                this.BottomMiddle.Update(SelectionRectangle.Left + SelectionRectangle.Width / 2, SelectionRectangle.Bottom);
                this.TopMiddle.Update(SelectionRectangle.Left + SelectionRectangle.Width / 2, SelectionRectangle.Top);
            }

        }
        /// <summary>
        /// Rebuilds the view state from the data component: the ghost and selection rectangles both
        /// start at the component's StartPoint with its Width and Height, and EndCoordinate is
        /// their far corner, so StartPoint (10,20) with size 30 by 40 gives (40,60).
        /// </summary>
        public void UpdatedSelectedAndGhostRect()
        {
            GhostRect = new Rectangle(this.GetComponent().StartPoint.X, this.GetComponent().StartPoint.Y,
                                       this.GetComponent().Width, this.GetComponent().Height);
          
            SelectionRectangle = new Rectangle(this.GetComponent().StartPoint.X, this.GetComponent().StartPoint.Y,
                                       this.GetComponent().Width, this.GetComponent().Height);
          
            StartCoordinate = this.GetComponent().StartPoint;
           
            EndCoordinate = new Point(this.GetComponent().StartPoint.X + this.GetComponent().Width, this.GetComponent().StartPoint.Y + this.GetComponent().Height);
           
            Height = this.GetComponent().Height;
            Width = this.GetComponent().Width;
            ArrayForFreeHandShape = this.GetComponent().PolyPoints;

            // polyList is refilled from PolyPoints only when it already holds points, so a shape
            // whose list is empty keeps it empty.
            if (this.polyList.Count > 0)
            {
                polyList.Clear();
                foreach (Point p in this.GetComponent().PolyPoints)
                {
                    polyList.Add(p);
                }
            }
        }
        /// <summary>
        /// Applies a drag delta to a copy of temprect according to the grabbed handle and returns
        /// the copy. Top and left handles move that edge and take the same amount off the size, so
        /// the opposite edge stays put. Right and bottom handles only grow the size. For TOPLEFT
        /// with width 5 and height -10 on (0,0,100,100), the result is (5,-10,95,110). An unknown
        /// or empty connector returns temprect unchanged.
        /// </summary>
        protected Rectangle ResizeRect(int width, int height, Rectangle temprect)
        {

            switch (SelectedConnector)
            {

                case "TOPMIDDLE":
                    temprect.Y += height;
                    temprect.Height -= height;

                    break;

                case "TOPLEFT":
                    temprect.Y += height;
                    temprect.Height -= height;
                    temprect.X += width;
                    temprect.Width -= width;
                    break;

                case "TOPRIGHT":
                    temprect.Y += height;
                    temprect.Height -= height;

                    temprect.Width += width;
                    break;

                case "RIGHTMIDDLE":
                    temprect.Width += width;

                    break;

                case "BOTTOMMIDDLE":
                    temprect.Height += height;
                    break;

                case "BOTTOMLEFT":
                    temprect.Height += height;
                    temprect.X += width;
                    temprect.Width -= width;
                    break;

                case "BOTTOMRIGHT":
                    temprect.Height += height;
                    temprect.Width += width;
                    break;

                case "LEFTMIDDLE":
                    temprect.X += width;
                    temprect.Width -= width;
                    break;
            }
            return temprect;
        }
        /// <summary>
        /// Like ResizeRect, but each handle feeds one delta into both width and height, so the box
        /// changes along both axes together. TOPMIDDLE, TOPLEFT, TOPRIGHT, BOTTOMMIDDLE and
        /// BOTTOMRIGHT use the height delta, while LEFTMIDDLE, RIGHTMIDDLE and BOTTOMLEFT use the
        /// width delta. For TOPMIDDLE with height -10 on (0,0,50,50), the result is
        /// (-10,-10,60,60), so the top and left edges move together.
        /// </summary>
        protected Rectangle ResizeEquilateralRect(int width, int height, Rectangle temprect)
        {

            switch (SelectedConnector)
            {

                case "TOPMIDDLE":
                    temprect.Y += height;
                    temprect.Height -= height;
                    temprect.X += height;
                    temprect.Width -= height;
                    break;

                case "TOPLEFT":
                    temprect.Y += height;
                    temprect.Height -= height;
                    temprect.X += height;
                    temprect.Width -= height;

                    break;

                // TOPRIGHT takes the vertical delta off the width, so dragging up by 10 (height
                // -10) widens the box by 10 while the left edge stays.
                case "TOPRIGHT":
                    temprect.Y += height;
                    temprect.Height -= height;

                    temprect.Width -= height;

                    break;

                case "RIGHTMIDDLE":
                    temprect.Width += width;
                    temprect.Height += width;
                    break;

                case "BOTTOMMIDDLE":
                    temprect.Height += height;
                    temprect.Width += height;
                    break;

                // BOTTOMLEFT moves the left edge by the horizontal delta and takes the same amount
                // off the height, so dragging left by 8 (width -8) adds 8 to both sizes with the
                // top fixed.
                case "BOTTOMLEFT":
                    temprect.Height -= width;
                    temprect.X += width;
                    temprect.Width -= width;

                    break;

                case "BOTTOMRIGHT":
                    temprect.Height += height;
                    temprect.Width += height;


                    break;

                case "LEFTMIDDLE":
                    temprect.X += width;
                    temprect.Width -= width;
                    temprect.Y += width;
                    temprect.Height -= width;
                    break;
            }
            return temprect;
        }


        /// <summary>
        /// Finds the handle under p on a selected shape and records its upper-case name in
        /// SelectedConnector for the resize methods. The loop does not stop at the first hit, so
        /// where handles overlap the last one in connectionPoints wins. A miss clears
        /// SelectedConnector. An unselected shape returns null and leaves SelectedConnector as it
        /// was.
        /// </summary>
        public override Interfaces.IDrawObject HitConnector(Point p)
        {

            Interfaces.IDrawObject hitConnector = null;
            if (this.IsSelected)
            {
                foreach (ConnectionPoint c in this.connectionPoints)
                {
                    if (c.Hit(p))
                    {
                        SelectedConnector = c.Name.ToUpperInvariant();

                        hitConnector = c;
                    }
                }

                // Line end points are checked after the ordinary handles, so they take over when
                // both are under p, and ToPoint beats FromPoint.
                if (this.GetComponent().ComponentType == "LINE")
                {
                    if (this.FromPoint.Hit(p))
                    {
                        SelectedConnector = this.FromPoint.Name.ToUpperInvariant();
                        hitConnector = this.FromPoint;
                    }
                    if (this.ToPoint.Hit(p))
                    {
                        SelectedConnector = this.ToPoint.Name.ToUpperInvariant();
                        hitConnector = this.ToPoint;
                    }
                }

                if (hitConnector == null)
                {
                    SelectedConnector = string.Empty;
                }
            }
            return hitConnector;
        }
        /// <summary>
        /// Moves the shape by offset p. Lines move both end points and rebuild the selection and
        /// ghost rectangles as the bounding box of the new ends: From (10,40) and To (30,20)
        /// shifted by (5,5) give (15,25,20,20). Other shapes move the rectangles, end coordinates,
        /// handles, polygon start point and freehand points.
        /// </summary>
        public override void Shift(Point p)
        {
          
           
            if (type == "LINE")
            {

                this.From.PointX += p.X;
                this.From.PointY += p.Y;
                this.To.PointX += p.X;
                this.To.PointY += p.Y;

                // The ghost ends are reset to the moved ends so that the next ProcessShift starts
                // from the new position.
                this.ghostFrom = this.From.Point;
                this.ghostTo = this.To.Point;

                tempMoveStartPoint = From.Point;
                tempMoveEndPoint = To.Point;
                Point NewLocation = new Point(tempMoveStartPoint.X > tempMoveEndPoint.X ? tempMoveEndPoint.X : tempMoveStartPoint.X,
                    tempMoveStartPoint.Y > tempMoveEndPoint.Y ? tempMoveEndPoint.Y : tempMoveStartPoint.Y);

                SelectionRectangle = new Rectangle(NewLocation.X, NewLocation.Y,
                    Math.Abs(tempMoveStartPoint.X - tempMoveEndPoint.X), Math.Abs(tempMoveStartPoint.Y - tempMoveEndPoint.Y));

                GhostRect = SelectionRectangle;

            }
            else
            {
               
                // Rectangle is a value type, so a new one is built with the shifted location and
                // the same size.
                this.SelectionRectangle = new Rectangle(this.SelectionRectangle.X + p.X,
                                                        this.SelectionRectangle.Y+ p.Y, 
                                                        SelectionRectangle.Width, SelectionRectangle.Height);

                this.StartCoordinate = this.SelectionRectangle.Location;
                this.EndCoordinateX = this.EndCoordinateX + p.X;
                this.EndCoordinateY = this.EndCoordinateY + p.Y;

               
                GhostRect = new Rectangle(this.SelectionRectangle.Location, this.SelectionRectangle.Size);




                // Handles are shifted by the same offset instead of being placed again from the
                // rectangle.
                foreach (ConnectionPoint c in this.connectionPoints)
                {
                    c.Shift(p);
                }

               
                // The equilateral polygon start point is taken from the already moved rectangle,
                // so it has to follow the rectangle update above.
                startPointEquiPolygon =  this.GetPolygonStartPoint(this.SelectionRectangle);
                this.UpdatePolygon(false);
                {
                    // Only these types shift their own point array, adding the offset to each
                    // point; a null array is skipped.
                    if (type == "SELECTORSWITCH" || type == "POTENTIOMETER" || type == "KEYBUTTON" || type == "POLYLINE" || type == "POLYGON")
                    {
                        if(this.arrayForFreeHandshape != null)
                        {
                            for (int i = 0; i < arrayForFreeHandshape.Length; i++)
                            {
                                this.arrayForFreeHandshape[i].X = this.arrayForFreeHandshape[i].X + p.X;
                                this.arrayForFreeHandshape[i].Y = this.arrayForFreeHandshape[i].Y + p.Y;
                            }
                        }

                       

                        this.UpdateReshapeConnectionPoint();
                    }
                }
            }
            // These run for lines and other shapes alike, after all geometry has moved.
            UpdateArcPiePoints();
            UpdateData();

           
        }

        /// <summary>
        /// Tries to move the ghost by offsetPoint one axis at a time and returns true when either
        /// axis moved. An axis moves only when its flag is set and both shifted ends stay inside
        /// the working area, so a blocked X move can still allow the Y move. Only the ghost changes
        /// here; the shape itself does not.
        /// </summary>
        public override bool ProcessShift(Point offsetPoint, bool XcoordChanged, bool YcoordChanged)
        {
            bool check = false;
            if (type == "LINE")
            {
                Point p1 = new Point(ghostFrom.X + offsetPoint.X,
            ghostFrom.Y + offsetPoint.Y);

                Point p2 = new Point(ghostTo.X + offsetPoint.X,
                    ghostTo.Y + offsetPoint.Y);
                // Each axis is tested on its own by probing a point whose other coordinate is 0,
                // so only the X values count here.
                if (XcoordChanged && GetWorkingAreaRectangle().Contains(new Point(p1.X, 0)) && GetWorkingAreaRectangle().Contains(new Point(p2.X, 0)))
                {
                    check = true;
                    ghostFrom.X += offsetPoint.X;
                    ghostTo.X += offsetPoint.X;

                }
                if (YcoordChanged && GetWorkingAreaRectangle().Contains(new Point(0, p1.Y)) && GetWorkingAreaRectangle().Contains(new Point(0, p2.Y)))
                {
                    check = true;
                    ghostFrom.Y += offsetPoint.Y;
                    ghostTo.Y += offsetPoint.Y;

                }
            }
            else
            {

                // p1 and p2 are the shifted top-left and bottom-right corners of the ghost.
                // Rectangle.Contains treats a point on the right or bottom edge as outside, so a
                // ghost whose far corner sits exactly on that edge fails the test.
                Point p1 = new Point(ghostRect.X + offsetPoint.X,
                                            ghostRect.Y + offsetPoint.Y);
                Point p2 = new Point(p1.X + this.ghostRect.Width,
                                           p1.Y + this.ghostRect.Height);

                if (XcoordChanged && CheckStartEndPoint(new Point(p1.X, 0), new Point(p2.X, 0)))
                {
                    check = true;
                    ghostRect.X += offsetPoint.X;
                }
                if (YcoordChanged && CheckStartEndPoint(new Point(0, p1.Y), new Point(0, p2.Y)))
                {
                    check = true;
                    ghostRect.Y += offsetPoint.Y;
                }


            }
            return check;

        }
        /// <summary>
        /// Returns true only when both points lie inside a rectangle that takes its location from
        /// DrawingSite.ClientRectangle and its size from the working area. Contains includes the
        /// left and top edges and excludes the right and bottom ones.
        /// </summary>
        public bool CheckStartEndPoint(Point start, Point end)
        {

            bool ischanged;
            Rectangle rect = this.DrawingSite.ClientRectangle;
            Rectangle workingRect = this.GetWorkingAreaRectangle();
            rect.Width = workingRect.Width ;
            rect.Height = workingRect.Height ;

            if (rect.Contains(start) && rect.Contains(end))
            {

                ischanged = true;
            }
            else
            {
                ischanged = false;
            }

            return ischanged;
        }
        /// <summary>
        /// Turns a raw drag offset into the per-axis form. GetValidatedOffSetPoint adjusts the
        /// offset first, and an axis whose validated component is zero is flagged unchanged, so
        /// ProcessShift leaves that axis of the ghost alone. The XcoordChanged and YcoordChanged
        /// flags stay set after the call, and the boolean result is dropped.
        /// </summary>
        public override void ProcessShift(Point p)
        {
            Point newp = GetValidatedOffSetPoint(p);
            if (newp.X != 0)
            {
                XcoordChanged = true;
            }
            else
            {
                XcoordChanged = false;
            }
            if (newp.Y != 0)
            {
                YcoordChanged = true;
            }
            else
            {
                YcoordChanged = false;
            }

            ProcessShift(newp, XcoordChanged, YcoordChanged);
        }
        /// <summary>
        /// Returns this shape when Hit accepts p, and null otherwise.
        /// </summary>
        public override Interfaces.IDrawComponent HitComponent(Point p)
        {
            if (Hit(p))
            {
                return this;
            }
            else return null;

        }
        /// <summary>
        /// hasOutlineTest marks shapes that have their own outline test. All other shapes, and closed shapes
        /// with a special fill pattern, hit anywhere inside the selection or ghost rectangle.
        /// </summary>
        public override bool Hit(Point p)
        {

            bool hasOutlineTest = false;
            bool isPointOnShape = false;
            Point start, end;
            // Each case either runs an outline test and sets hasOutlineTest, or leaves it false so
            // that the rectangle test at the end decides.
            switch (type)
            {
                case "LINE":
                    hasOutlineTest = true;
                    isPointOnShape = isPointOnLine(p, From.Point, To.Point);
                    break;
                case "RECTANGLE":
                    if (((ClosedShapeComponent)(this.datacomponent)).SpeclPattern == SpecialPattern.NONE)
                    {
                        isPointOnShape = isPointOnRectangle(p);
                        hasOutlineTest = true;
                    }
                    break;


                case "TRIANGLE":
                case "PENTAGON":
                case "DIAMOND":
                case "HEXAGON":
                case "OCTAGON":
                    if (((ClosedShapeComponent)(this.datacomponent)).SpeclPattern == SpecialPattern.NONE)
                    { 
                        hasOutlineTest = true;
                        // Walks the polygon edges in polyList order, joining the last vertex back
                        // to the first. Once one edge hits, the rest are skipped, and an empty
                        // polyList gives no hit.
                        for (int i = 0; i < polyList.Count; i++)
                        {
                            start = new Point((int)(this.polyList[i].X), (int)(this.polyList[i].Y));
                            if (i == polyList.Count - 1)
                            {
                                end = new Point((int)(this.polyList[0].X), (int)(this.polyList[0].Y));

                            }
                            else
                            {
                                end = new Point((int)(this.polyList[i + 1].X), (int)(this.polyList[i + 1].Y));
                            }
                            if (!isPointOnShape)
                            {
                                if (isPointOnLine(p, start, end))
                                {
                                    isPointOnShape = true;
                                }
                            }
                        }
                    }
                    break;
                case "CIRCLE":
                    if (((ClosedShapeComponent)(this.datacomponent)).SpeclPattern == SpecialPattern.NONE)
                    { 
                        isPointOnShape |= isPointOnCircle(p);
                        hasOutlineTest = true;
                    }
                    break;

                case "ARC":
                    hasOutlineTest = true;
                    isPointOnShape |= isPointOnArc(p);
                    break;

                case "PIE":
                    if (((ClosedShapeComponent)(this.datacomponent)).SpeclPattern == SpecialPattern.NONE)
                    {
                        isPointOnShape |= isPointOnPie(p);
                        hasOutlineTest = true;
                    }
                    break;

               

               
                // A group is hit when any child is hit, and the loop stops at the first such
                // child.
                case "GROUP":
                    hasOutlineTest = true;
                    {
                        DrawGroupComponent g = (DrawGroupComponent)this;
                        for (int i = 0; i < g.DrawComponentList.Count; i++)
                        {
                            isPointOnShape |= g.DrawComponentList[i].Hit(p);
                            if (isPointOnShape)
                            {
                                break;
                            }
                        }
                    }
                    break;


                default:
                    break;
            }
            // The fallback accepts any point inside either the selection rectangle or the ghost
            // rectangle.
            if (!hasOutlineTest)
            {
                if (SelectionRectangle.Contains(p) || ghostRect.Contains(p))
                {
                    isPointOnShape = true;
                }
                else
                {
                    isPointOnShape = false;
                }
            }
            return isPointOnShape;
        }
        /// <summary>
        /// Tests the four sides of the box, taking connectionPoints 0 to 3 as its corners and
        /// pairing them 0-2, 2-1, 3-1 and 0-3. It needs at least four connection points and stops
        /// at the first side that hits.
        /// </summary>
        public bool isPointOnRectangle(Point p)
        {
            Point start, end;
            bool isPointOnShape = false;
            
            end = new Point(this.connectionPoints[2].PointX, this.connectionPoints[2].PointY);
            start = new Point(this.connectionPoints[0].PointX, this.connectionPoints[0].PointY);
            if (isPointOnLine(p, start, end))
            {
                isPointOnShape = true;
            }
            if (!isPointOnShape)
            {
                start = new Point(this.connectionPoints[2].PointX, this.connectionPoints[2].PointY);
                end = new Point(this.connectionPoints[1].PointX, this.connectionPoints[1].PointY);

                if (isPointOnLine(p, start, end))
                {
                    isPointOnShape = true;
                }
            }

            if (!isPointOnShape)
            {
                start = new Point(this.connectionPoints[3].PointX, this.connectionPoints[3].PointY);
                end = new Point(this.connectionPoints[1].PointX, this.connectionPoints[1].PointY);

                if (isPointOnLine(p, start, end))
                {
                    isPointOnShape = true;
                }
            }


            if (!isPointOnShape)
            {
                start = new Point(this.connectionPoints[0].PointX, this.connectionPoints[0].PointY);
                end = new Point(this.connectionPoints[3].PointX, this.connectionPoints[3].PointY);

                if (isPointOnLine(p, start, end))
                {
                    isPointOnShape = true;
                }
            }
            return isPointOnShape;



        }
        /// <summary>
        /// Tests whether p lies near the ellipse inscribed in ghostRect. The ray from the centre
        /// through p meets the ellipse at x = sqrt(1 / (1/a² + m²/b²)), where m is the ray's slope
        /// and a and b are the half width and half height; the sign of x follows the side p is on.
        /// With ghostRect (0,0,100,50), centre (50,25) and p (100,25), m is 0 and x is 50, so the
        /// crossing is p itself and the test passes.
        /// </summary>
        public bool isPointOnCircle(Point p)
        {
            //((x - c1)^2 | (a1^2)) + ((y - c2)^2 | (b1))= 1;
            Point center = new Point(this.ghostRect.X + ghostRect.Width / 2, this.ghostRect.Y + ghostRect.Height / 2);
            double x, tempX, y, tempY;
            double m;
            int a, b;
            bool isPointOnShape = true;
            // A point straight above or below the centre would make the slope divide by zero, so
            // it is nudged one pixel to the right.
            if (p.X == center.X)
            {
                p.X++;

            }
            m = (double)(p.Y - center.Y) / (double)(p.X - center.X);
            a = ghostRect.Width / 2;
            b = ghostRect.Height / 2;
            if (p.X >= center.X)
            {


                x = Math.Sqrt(1d / (((1d / (a * a)) + (m * m / (b * b)))));
                tempX = x;
            }
            else
            {
                x = Math.Sqrt(1d / (((1d / (a * a)) + (m * m / (b * b)))));
                tempX = -x;
                x = -x;

            }
            y = x * m;
            tempY = tempX * m;
            // Inflate(3,3) turns the empty rectangle into a 6 by 6 box. Contains excludes its
            // right and bottom edges, so offsets from -3 to +2 around the truncated crossing point
            // pass.
            Rectangle r = new Rectangle((int)(tempX + center.X), (int)(tempY + center.Y), 0, 0);
            r.Inflate(3, 3);
            if (!r.Contains(p))
            {
                isPointOnShape = false;
            }

            return isPointOnShape;

        }
        /// <summary>
        /// Tests whether p lies on the arc. It finds p's angle around the centre of ghostRect in
        /// degrees, turning clockwise on screen from the positive X axis because screen Y grows
        /// downward. It then checks that angle against StartAngle and SweepAngle, and only then
        /// runs the ellipse test.
        /// </summary>
        public bool isPointOnArc(Point p)
        {
            Point center = new Point(this.ghostRect.X + ghostRect.Width / 2, this.ghostRect.Y + ghostRect.Height / 2);
            double m;
            float angle = 0;
            bool isPointOnShape = true;
            if (p.X == center.X)
            {
                p.X++;

            }
            m = (double)(p.Y - center.Y) / (double)(p.X - center.X);
            // Right of and below the centre, Atan already gives 0 to 90. Right of and on or above
            // the centre, Atan is negative and 360 is added, giving 270 to 360; a point level with
            // the centre on the right gets 360, not 0. Left of the centre, adding 180 gives 90 to
            // 270, so an up-left point with slope 1 gets 225.
            if (p.X > center.X && p.Y > center.Y)
            {
                angle = (float)(Math.Atan(m) * 180 / Math.PI);
            }
            else if ((p.X > center.X) && (p.Y <= center.Y))
            {

                angle = (float)(Math.Atan(m) * 180 / Math.PI) + 360;
            }
            else if (p.X < center.X)
            {

                angle = ((float)(Math.Atan(m) * 180 / Math.PI)) + 180;

            }
            // Both bounds are exclusive. When the sweep ends past 360 the range wraps: StartAngle
            // 300 with SweepAngle 90 accepts angles in (300,360) or (0,30).
            if ((this.StartAngle + this.SweepAngle) <= 360)
            {
                isPointOnShape = angle > StartAngle && angle < StartAngle + SweepAngle ? true : false;
            }
            else
            {
                isPointOnShape = (angle > StartAngle && angle < 360) ||
                                 (angle > 0 && angle < (StartAngle + SweepAngle) % 360) ?
                                 true : false;

            }
            // An angle inside the sweep still has to pass the ellipse distance test.
            isPointOnShape = isPointOnShape ? isPointOnCircle(p) : isPointOnShape;

            return isPointOnShape;
        }
        /// <summary>
        /// A pie is hit on either straight edge, from Arc_PieStart or Arc_PieEnd to the centre of
        /// ghostRect, or on its curved edge through isPointOnArc.
        /// </summary>
        public bool isPointOnPie(Point p)
        {
            Point center = new Point(this.ghostRect.X + ghostRect.Width / 2, this.ghostRect.Y + ghostRect.Height / 2);

            Point start, end;

            bool isPointOnShape = true;
            start = ((ShapeComponent)this.datacomponent).Arc_PieStart;

            end = center;

            isPointOnShape = isPointOnLine(p, start, end);
            if (!isPointOnShape)
            {
                start = ((ShapeComponent)this.datacomponent).Arc_PieEnd;
                isPointOnShape = isPointOnLine(p, start, end);
            }
            isPointOnShape = isPointOnShape ? isPointOnShape : isPointOnArc(p);
            return isPointOnShape;
        }


        public override void SetSelected(bool selected)
        {
            IsSelected = selected;
            if (this.type == "LINE")
            {
                this.From.IsSelected = IsSelected;
                this.To.IsSelected = IsSelected;
            }          
        }
        public virtual Common.IComponent GetComponent()
        {
            return datacomponent;
        }
        /// <summary>
        /// The casts truncate toward zero, so (2.7,-1.5) becomes (2,-1).
        /// </summary>
        public static Point PointFToPoint(PointF pf)
        {
            return new Point((int)pf.X, (int)pf.Y);
        }

        /// <summary>
        /// Writes the shape's current geometry into component and makes it this shape's data
        /// component. When polyList is not empty, it replaces PolyPoints after truncation by
        /// PointFToPoint. Lines take their ends from From and To and their size from
        /// SelectionRectangle.
        /// </summary>
        public override void SetComponent(Common.IComponent component)
        {
            this.datacomponent = component;
            if (polyList.Count > 0)
            {
                datacomponent.PolyPoints = Array.ConvertAll(polyList.ToArray(), PointFToPoint);

            }

            if (this.type == "LINE")
            {

                this.datacomponent.StartPoint = this.From.Point;
                this.datacomponent.EndPoint = this.To.Point;
                this.datacomponent.Width = this.SelectionRectangle.Width;
                this.datacomponent.Height =  this.SelectionRectangle.Height;
                            
                            
            }
            else
            {
                // Non-line shapes read the TopLeft and BottomRight handles, so those handles must
                // already match the rectangle; handles at (10,20) and (60,50) give width 50 and
                // height 30.
                this.datacomponent.StartPoint = this.TopLeft.Point;
                this.datacomponent.EndPoint = this.BottomRight.Point;
                this.datacomponent.Height = this.datacomponent.EndPoint.Y - this.datacomponent.StartPoint.Y;
                this.datacomponent.Width = this.datacomponent.EndPoint.X - this.datacomponent.StartPoint.X;
            
            
            
            }

            // For arcs and pies, start and end points that are both (0,0) are treated as unset and
            // get defaults: the start at the middle of the right edge and the end at the middle of
            // the top edge. Bounds (0,0)-(100,60) give (100,30) and (50,0). Otherwise
            // SetStartAngle works from the stored points.
            if (this.type == "ARC" || this.type == "PIE")
            {
                if ((((ShapeComponent)this.datacomponent).Arc_PieStart.X == ((ShapeComponent)this.datacomponent).Arc_PieStart.Y) &&
                (((ShapeComponent)this.datacomponent).Arc_PieEnd.X == ((ShapeComponent)this.datacomponent).Arc_PieEnd.Y) &&
                (((ShapeComponent)this.datacomponent).Arc_PieStart.X == 0 && (((ShapeComponent)this.datacomponent).Arc_PieEnd.X == 0)))
                {
                    ((ShapeComponent)this.datacomponent).Arc_PieStart.X = this.datacomponent.EndPoint.X;
                    ((ShapeComponent)this.datacomponent).Arc_PieStart.Y = this.datacomponent.StartPoint.Y + (this.datacomponent.EndPoint.Y - this.datacomponent.StartPoint.Y) / 2;

                    ((ShapeComponent)this.datacomponent).Arc_PieEnd.X = this.datacomponent.StartPoint.X + (this.datacomponent.EndPoint.X - this.datacomponent.StartPoint.X) / 2;
                   ((ShapeComponent)this.datacomponent).Arc_PieEnd.Y = this.datacomponent.StartPoint.Y;
                }
                else
                {
                      SetStartAngle();
                }
                UpdateReshapeConnectionPoint();
            }
            else if ((this.type == "POLYGON") || (this.type == "POLYLINE"))
            {
                // Polygons and polylines then take PolyPoints from ArrayForFreeHandShape,
                // replacing what polyList wrote above, and take their size from the stored Width
                // and Height instead of the handle difference.
                this.datacomponent = component;
                this.datacomponent.PolyPoints = ArrayForFreeHandShape;
                datacomponent.StartPoint = TopLeft.Point;
                datacomponent.EndPoint = BottomRight.Point;
                this.datacomponent.Height = this.Height;
                this.datacomponent.Width =  this.Width;

                if (((ClosedShapeComponent)this.datacomponent).SpeclPattern != SpecialPattern.NONE)
                {
                    if (((ClosedShapeComponent)this.datacomponent).SpeclPattern == SpecialPattern.Gradient || ((ClosedShapeComponent)this.datacomponent).SpeclPattern == SpecialPattern.VGradient)
                    {
                        ((ClosedShapeComponent)this.datacomponent).Solidbrush = ((ClosedShapeComponent)component).Solidbrush;
                    }
                    ((ClosedShapeComponent)this.datacomponent).SpeclPattern = ((ClosedShapeComponent)component).SpeclPattern;
                }
                ((ShapeComponent)this.datacomponent).LinePen = ((ShapeComponent)component).LinePen;
                
            }
          // Every component that reaches the last line must be a ShapeComponent, because the pen
          // is read and written through that cast.
          if(this.datacomponent is ClosedShapeComponent)
            {
                if (((ClosedShapeComponent)this.datacomponent).SpeclPattern != SpecialPattern.NONE)
                {
                    if (((ClosedShapeComponent)this.datacomponent).SpeclPattern == SpecialPattern.Gradient || ((ClosedShapeComponent)this.datacomponent).SpeclPattern == SpecialPattern.VGradient)
                    {
                        ((ClosedShapeComponent)this.datacomponent).Solidbrush = ((ClosedShapeComponent)component).Solidbrush;
                    }
                    ((ClosedShapeComponent)this.datacomponent).SpeclPattern = ((ClosedShapeComponent)component).SpeclPattern;
                }
                ((WindOINV3.Data.DataObjects.Component)datacomponent).BackColor = ((WindOINV3.Data.DataObjects.Component)component).BackColor;
            }
            ((ShapeComponent)this.datacomponent).LinePen = ((ShapeComponent)component).LinePen;
        }



        /// <summary>
        /// Loads the shape's view state from component, the reverse of SetComponent. Lines only
        /// move their From and To points and keep their current data component, while other shapes
        /// take the coordinates and size and adopt component as their data component. Closed shapes
        /// then refresh their brush, and every shape takes its default pen from LinePen, so
        /// component must be a ShapeComponent.
        /// </summary>
        public override void SetViewState(Common.IComponent component)
        {

            if (this.type == "LINE")
            {
                this.From.Point = component.StartPoint;
                this.To.Point = component.EndPoint;
            }
            else
            {
                this.StartCoordinate = component.StartPoint;
                this.EndCoordinate = component.EndPoint;
                this.Height = component.Height;
                this.Width = component.Width;
                this.datacomponent = component;
                // SelectionRectangle's parts are assigned one by one; the ghost rectangle and
                // handles are not updated here.
                this.SelectionRectangle.X = component.StartPoint.X;
                this.SelectionRectangle.Y = component.StartPoint.Y;
                this.SelectionRectangle.Height = component.Height;
                this.SelectionRectangle.Width = component.Width;
                      
            }
            if (component is  ClosedShapeComponent)
            {
                 UpdateBrush((ClosedShapeComponent)component);
           }
            
            this.DefaultPen = ((ShapeComponent)component).LinePen;

           
            
        }

    }
}
