/*
 * Rotates and mirrors shapes in place, converts between arc angles and arc end points, and draws
 * single lines through Win32 GDI. Rotate, FlipVertical and FlipHorizontal pick a helper from the
 * shape's type string, and that helper works about the shape's own center. RotateForGroup,
 * FlipVerticalForGroup and FlipHorizontalForGroup pass in a shared pivot or axis, so every member
 * of a group moves about the same point. Each helper rewrites the geometry fields (end points,
 * SelectionRectangle, the free-hand point array or the angles), copies the result into the ghost
 * fields and then calls the update methods that refresh connection points and data. DrawLine
 * renders through a GDI pen into a temporary bitmap and then copies that bitmap onto the target
 * Graphics.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using CDC = WindOINV3.CDC;
using GlobalHelper = WindOINV3.GlobalLibrary.WNVGlobalHelper;
namespace WindOINV3.Drawing.DrawObjects
{
    public partial class DrawShape : DrawComponent
    {
            /// <summary>
            /// Rotates the shape by angle degrees about its own center; the empty PointF is ignored
            /// because isGroup is false. GROUP is rotated as a rectangle, so only its bounds turn,
            /// and a type that matches none of the lists is left unchanged.
            /// </summary>
            public override void Rotate(int angle)
            {
                if (this.type == "LINE")
                {
                    RotateForLine(angle, new PointF(),false);
                }
                else if (this.type == "RECTANGLE" || this.type == "CIRCLE" || this.type=="GROUP")
                {
                    RotateForRectangle(angle, new PointF(),false);
                }
                else if (this.type == "PIE" || this.type == "ARC")
                {
                    RotateForArcPie(angle, new PointF(), false);
                }
                else if (this.type == "TRIANGLE" || this.type == "DIAMOND" || this.type == "PENTAGON" || this.type == "HEXAGON" || this.type == "OCTAGON")
                {
                    RotateForIsogon(angle, new PointF(), false);
                }
                else if (this.type == "POLYGON" || this.type=="POLYLINE")
                {
                    RotateForPolygon(angle, new PointF(), false);
                }
            }
        

        /// <summary>
        /// Uses the same dispatch as Rotate, but every helper turns about centerOfRotation, which
        /// the caller supplies so that all members of a group share one pivot. GROUP is not among
        /// the types handled here.
        /// </summary>
        public virtual void RotateForGroup(int angle, PointF centerOfRotation)
        {
            if (this.type == "LINE")
            {
                RotateForLine(angle, centerOfRotation, true);
            }
            else if (this.type == "RECTANGLE" || this.type == "CIRCLE")
            {
                RotateForRectangle(angle, centerOfRotation, true);
            }
            else if (this.type == "PIE" || this.type == "ARC")
            {
                RotateForArcPie(angle,centerOfRotation, true);
            }
            else if (this.type == "TRIANGLE" || this.type == "DIAMOND" || this.type == "PENTAGON" || this.type == "HEXAGON" || this.type == "OCTAGON")
            {
                RotateForIsogon(angle,centerOfRotation, true);
            }
            else if (this.type == "POLYGON" || this.type=="POLYLINE")
            {
                RotateForPolygon(angle, centerOfRotation, true);
            }
        }

        /// <summary>
        /// Mirrors the shape top to bottom about its own horizontal center line. The 0 passed as
        /// yMiddle is replaced inside each helper because isGroup is false, and the arc and pie
        /// helper does not read it at all in that case. Only the listed types are handled; any
        /// other type, including RECTANGLE and CIRCLE, is left as it is.
        /// </summary>
        public override void FlipVertical()
        {
            if (this.type == "LINE")
            {
                FlipLineVertical(0,false);
            }
            else if (this.type == "TRIANGLE" || this.type == "PENTAGON")
            {
                FilpIsogonVertical(0, false);
            }
            else if (this.type == "ARC" || this.type == "PIE" )
            {
                FlipArcPieVertical(0,false);
            }
            else if (this.type == "POLYGON" || this.type=="POLYLINE")
            {
                FlipPolygonVertical(0,false);
            }
        }

        /// <summary>
        /// Mirrors left to right about the shape's own vertical center line. The dispatch matches
        /// FlipVertical, except that all five regular-polygon types are sent to the isogon helper.
        /// </summary>
        public override void FlipHorizontal()
        {
            if (this.type == "LINE")
            {
                FlipLineHorizontal(0,false);
            }
            else if (this.type == "TRIANGLE" || this.type == "DIAMOND" || this.type == "PENTAGON" || this.type == "HEXAGON" || this.type == "OCTAGON")
            {
                FlipIsogonHorizontal(0,false);
            }
            else if (this.type == "ARC" || this.type == "PIE")
            {
                FlipArcPieHorizontal(0,false);
            }
            else if (this.type == "POLYGON" || this.type == "POLYLINE")
            {
                FlipPolygonHorizontal(0, false);
            }
        }

        #region FlipPublicMethod

        #region FlipVertical
        /// <summary>
        /// Reflects both end points across the line y = yMiddle using y' = 2·yMiddle − y. Outside a
        /// group the axis is the midpoint of the two ends, so the ends swap heights. Example: From
        /// (0,10) and To (20,30) give yMiddle 20, so From becomes (0,30) and To becomes (20,10).
        /// </summary>
        private void FlipLineVertical(float yMiddle, bool isGroup)
        {
            if (!isGroup)
                yMiddle = WindOINV3.CDC.Helper.GetCenterPointF(new Point[] { this.From.Point, this.To.Point }).Y;

            this.From.Point = new Point(this.From.Point.X, WindOINV3.CDC.Helper.MathRound(yMiddle + (yMiddle - this.From.Point.Y)));
            this.To.Point = new Point(this.To.Point.X, WindOINV3.CDC.Helper.MathRound(yMiddle + (yMiddle - this.To.Point.Y)));

            // The ghost end points are set to the flipped points so that they agree with From and
            // To before UpdateData runs.
            this.ghostFrom = this.From.Point;
            this.ghostTo = this.To.Point;

            UpdateData();
        }

        /// <summary>
        /// Moves the rectangle across the axis y = yMiddle. Outside a group the axis is the
        /// rectangle's own center, which leaves the rectangle where it was.
        /// </summary>
        private void FlipRectangleVertical(float yMiddle, bool isGroup)
        {
            if (!isGroup)
                yMiddle = WindOINV3.CDC.Helper.GetCenterPointF(this.SelectionRectangle).Y;

            // Reflecting the old top edge gives the new bottom edge, so the height is subtracted
            // to get the new top. Example: yMiddle 50, top 20 and height 10 give 2·50 − 20 = 80 as
            // the new bottom and 70 as the new top, which is the mirror of the span 20–30.
            this.SelectionRectangle.Location = new Point(this.SelectionRectangle.Location.X, WindOINV3.CDC.Helper.MathRound(yMiddle + (yMiddle - this.SelectionRectangle.Location.Y)) - this.SelectionRectangle.Height);
            this.EndCoordinate = new Point(this.SelectionRectangle.Right, this.SelectionRectangle.Bottom);
            this.ghostRect = this.SelectionRectangle;

            UpdateConnectionPoint();
            UpdateData();
        }

        /// <summary>
        /// Flips a regular polygon whose drawing is anchored by startPointEquiPolygon on the wall
        /// numbered rectWall. The switch below shows that 1 is the top edge, 2 the right, 3 the
        /// bottom and 4 the left, each at its midpoint.
        /// </summary>
        private void FilpIsogonVertical(float yMiddle,bool isGroup)
        {
            if (!isGroup)
                yMiddle = WindOINV3.CDC.Helper.GetCenterPointF(this.SelectionRectangle).Y;

            // For TRIANGLE and PENTAGON, a start point on the top or bottom wall is turned 180
            // degrees about the rectangle's center so that it lands on the opposite wall, and
            // rectWall is recomputed from the new point. A start point on the left or right wall
            // keeps its wall under a vertical flip, and the other polygon types keep rectWall
            // unchanged.
            if (this.type == "TRIANGLE" || this.type == "PENTAGON")
            {
                if (this.rectWall == 1 || this.rectWall == 3)
                {
                    centerPolygonPoint.X = SelectionRectangle.X + SelectionRectangle.Width / 2;
                    centerPolygonPoint.Y = SelectionRectangle.Y + SelectionRectangle.Height / 2;
                    startPointEquiPolygon = CDC.Helper.RotatePoint(startPointEquiPolygon, centerPolygonPoint, 180);
                    rectWall = FindRectWallHitByStartPointOfEquiPolygon(startPointEquiPolygon);
                }
            }

            // The rectangle is moved across the axis with the same rule as FlipRectangleVertical,
            // subtracting the height from the reflected top.
            this.SelectionRectangle.Location = new Point(this.SelectionRectangle.Location.X, WindOINV3.CDC.Helper.MathRound(yMiddle + (yMiddle - this.SelectionRectangle.Location.Y)) - this.SelectionRectangle.Height);
            this.EndCoordinate = new Point(this.SelectionRectangle.Right, this.SelectionRectangle.Bottom);
            this.ghostRect = this.SelectionRectangle;
            // After the move, the start point is rebuilt as the midpoint of its wall on the new
            // rectangle, so it stays on the edge even though the rectangle has shifted. A rectWall
            // outside 1–4 leaves the old start point in place.
            switch (this.rectWall)
            {
                case 1:
                    this.startPointEquiPolygon = new Point(this.SelectionRectangle.X + this.SelectionRectangle.Width / 2, this.SelectionRectangle.Y);
                    break;
                case 2:
                    this.startPointEquiPolygon = new Point(this.SelectionRectangle.Right, this.SelectionRectangle.Y + this.SelectionRectangle.Height / 2);
                    break;
                case 3:
                    this.startPointEquiPolygon = new Point(this.SelectionRectangle.X + this.SelectionRectangle.Width / 2, this.SelectionRectangle.Bottom);
                    break;
                case 4:
                    this.startPointEquiPolygon = new Point(this.SelectionRectangle.X, this.SelectionRectangle.Y + this.SelectionRectangle.Height / 2);
                    break;
                default:
                    break;
            }
            UpdatePolygon(false);
            UpdateConnectionPoint();
            UpdateData();
        }

        /// <summary>
        /// Mirrors every free-hand vertex across y = yMiddle and rounds with MathRound. Outside a
        /// group the axis is the center of SelectionRectangle as it was before the flip. An empty
        /// point array changes no points, but the update calls still run.
        /// </summary>
        private void FlipPolygonVertical(float yMiddle, bool isGroup)
        {
            if (!isGroup)
                yMiddle = WindOINV3.CDC.Helper.GetCenterPointF(this.SelectionRectangle).Y;

            for (int i = 0; i < this.arrayForFreeHandshape.Length; i++)
            {
                arrayForFreeHandshape[i] = new Point(arrayForFreeHandshape[i].X, WindOINV3.CDC.Helper.MathRound(yMiddle + (yMiddle - arrayForFreeHandshape[i].Y)));
            }
            UpdateSelectionRectangle();
            UpdateData();
            UpdateConnectionPoint();
            UpdateReshapeConnectionPoint();
        }


        /// <summary>
        /// Outside a group, the bounding rectangle mirrored about its own center line is itself, so
        /// only the angles change. Inside a group, the rectangle is first moved across the shared
        /// axis, and StartCoordinate and EndCoordinate follow it.
        /// </summary>
        private void FlipArcPieVertical(float yMiddle,bool isGroup)
        {
            if (isGroup)
            {
                this.SelectionRectangle.Location = new Point(this.SelectionRectangle.Location.X, WindOINV3.CDC.Helper.MathRound(yMiddle + (yMiddle - this.SelectionRectangle.Location.Y)) - this.SelectionRectangle.Height);
                this.StartCoordinate = this.SelectionRectangle.Location;
                this.EndCoordinate = new Point(this.SelectionRectangle.Right, this.SelectionRectangle.Bottom);
            }
           
            // SetFlipAngle runs before UpdateArcPiePoints because the end points are recomputed
            // from StartAngle, SweepAngle and SelectionRectangle, which must already hold the
            // flipped values.
            SetFlipAngle(true);

            if (isGroup)
            {
                this.ghostRect = this.SelectionRectangle;
                UpdateConnectionPoint();
            }

            UpdateArcPiePoints();
            UpdateData();
        }

        /// <summary>
        /// Flips one member of a group across the group's shared horizontal line yMiddle. Every
        /// helper uses the passed axis instead of the shape's own center.
        /// </summary>
        public virtual void FlipVerticalForGroup(float yMiddle)
        {
            if (this.type == "LINE")
            {
                FlipLineVertical(yMiddle,true);
            }
            else if (this.type == "RECTANGLE" || this.type == "CIRCLE")
            {
                FlipRectangleVertical(yMiddle, true);
            }
            else if (this.type == "TRIANGLE" || this.type == "DIAMOND" || this.type == "PENTAGON" || this.type == "HEXAGON" || this.type == "OCTAGON")
            {
                FilpIsogonVertical(yMiddle,true);
            }
            else if (this.type == "ARC" || this.type == "PIE")
            {
                FlipArcPieVertical(yMiddle,true);
            }
            else if (this.type == "POLYGON" || this.type=="POLYLINE")
            {
                FlipPolygonVertical(yMiddle, true);
            }
        }
        #endregion FlipVertical

        #region FlipHorizontal

        /// <summary>
        /// Horizontal counterpart of FlipLineVertical, using x' = 2·xMiddle − x. Example: From
        /// (0,10) and To (20,30) give xMiddle 10, so From becomes (20,10) and To becomes (0,30).
        /// </summary>
        private void FlipLineHorizontal(float xMiddle, bool isGroup)
        {
            if (!isGroup)
                xMiddle = WindOINV3.CDC.Helper.GetCenterPointF(new Point[] { this.From.Point, this.To.Point }).X;

            this.From.Point = new Point(WindOINV3.CDC.Helper.MathRound(xMiddle + (xMiddle - this.From.Point.X)), this.From.Point.Y);
            this.To.Point = new Point(WindOINV3.CDC.Helper.MathRound(xMiddle + (xMiddle - this.To.Point.X)), this.To.Point.Y);

            this.ghostFrom = this.From.Point;
            this.ghostTo = this.To.Point;

            UpdateData();
        }

        private void FlipRectangleHorizontal(float xMiddle,bool isGroup)
        {
            if (!isGroup)
                xMiddle = WindOINV3.CDC.Helper.GetCenterPointF(this.SelectionRectangle).X;

            // Reflecting the old left edge gives the new right edge, so the width is subtracted.
            // Example: xMiddle 50, left 20 and width 10 give 80 as the new right edge and 70 as
            // the new left edge.
            this.SelectionRectangle.Location = new Point(WindOINV3.CDC.Helper.MathRound(xMiddle + (xMiddle - this.SelectionRectangle.Location.X)) - this.SelectionRectangle.Width, this.SelectionRectangle.Location.Y);
            this.EndCoordinate = new Point(this.SelectionRectangle.Right, this.SelectionRectangle.Bottom);
            this.ghostRect = this.SelectionRectangle;
            UpdateConnectionPoint();
            UpdateData();
        }

        private void FlipIsogonHorizontal(float xMiddle, bool isGroup)
        {
            if (!isGroup)
                xMiddle = WindOINV3.CDC.Helper.GetCenterPointF(this.SelectionRectangle).X;

            // For TRIANGLE and PENTAGON, a start point on the right or left wall (2 or 4) is
            // turned to the opposite wall. The top and bottom walls keep their place under a
            // horizontal flip.
            if (this.type == "TRIANGLE" || this.type == "PENTAGON")
            {
                if (this.rectWall == 2 || this.rectWall == 4)
                {
                    centerPolygonPoint.X = SelectionRectangle.X + SelectionRectangle.Width / 2;
                    centerPolygonPoint.Y = SelectionRectangle.Y + SelectionRectangle.Height / 2;
                    startPointEquiPolygon = CDC.Helper.RotatePoint(startPointEquiPolygon, centerPolygonPoint, 180);
                    rectWall = FindRectWallHitByStartPointOfEquiPolygon(startPointEquiPolygon);
                }
            }


            this.SelectionRectangle.Location = new Point(WindOINV3.CDC.Helper.MathRound(xMiddle + (xMiddle - this.SelectionRectangle.Location.X)) - this.SelectionRectangle.Width, this.SelectionRectangle.Location.Y);
            this.EndCoordinate = new Point(this.SelectionRectangle.Right, this.SelectionRectangle.Bottom);
            this.ghostRect = this.SelectionRectangle;

            // Re-anchors the start point at the midpoint of its wall on the moved rectangle, as in
            // FilpIsogonVertical.
            switch (this.rectWall)
            {
                case 1:
                    this.startPointEquiPolygon = new Point(this.SelectionRectangle.X + this.SelectionRectangle.Width / 2, this.SelectionRectangle.Y);
                    break;
                case 2:
                    this.startPointEquiPolygon = new Point(this.SelectionRectangle.Right, this.SelectionRectangle.Y + this.SelectionRectangle.Height / 2);
                    break;
                case 3:
                    this.startPointEquiPolygon = new Point(this.SelectionRectangle.X + this.SelectionRectangle.Width / 2, this.SelectionRectangle.Bottom);
                    break;
                case 4:
                    this.startPointEquiPolygon = new Point(this.SelectionRectangle.X, this.SelectionRectangle.Y + this.SelectionRectangle.Height / 2);
                    break;
                default:
                    break;
            }

            UpdatePolygon(false);
            UpdateConnectionPoint();
            UpdateData();
        }

        /// <summary>
        /// Follows the same order as FlipArcPieVertical: move the rectangle when in a group, flip
        /// the angles, then recompute the end points. The horizontal rule in SetFlipAngle is used.
        /// </summary>
        private void FlipArcPieHorizontal(float xMiddle,bool isGroup)
        {
            if (isGroup)
            {
                this.SelectionRectangle.Location = new Point(WindOINV3.CDC.Helper.MathRound(xMiddle + (xMiddle - this.SelectionRectangle.Location.X)) - this.SelectionRectangle.Width, this.SelectionRectangle.Location.Y);
                this.StartCoordinate = this.SelectionRectangle.Location;
                this.EndCoordinate = new Point(this.SelectionRectangle.Right, this.SelectionRectangle.Bottom);
            }
          
            SetFlipAngle(false);

            if (isGroup)
            {
                this.ghostRect = this.SelectionRectangle;
                UpdateConnectionPoint();
            }

            UpdateArcPiePoints();
            UpdateData();
        }

        /// <summary>
        /// Mirrors each vertex across x = xMiddle; everything else matches FlipPolygonVertical.
        /// </summary>
        private void FlipPolygonHorizontal(float xMiddle, bool isGroup)
        {
            if (!isGroup)
                xMiddle = WindOINV3.CDC.Helper.GetCenterPointF(this.SelectionRectangle).X;

            for (int i = 0; i < this.arrayForFreeHandshape.Length; i++)
            {
                arrayForFreeHandshape[i] = new Point(WindOINV3.CDC.Helper.MathRound(xMiddle + (xMiddle - arrayForFreeHandshape[i].X)), arrayForFreeHandshape[i].Y);
            }
            UpdateSelectionRectangle();
            UpdateData();
            UpdateConnectionPoint();
            UpdateReshapeConnectionPoint();
        }

        /// <summary>
        /// Flips one member of a group across the group's shared vertical line xMiddle instead of
        /// the shape's own center.
        /// </summary>
        public virtual void FlipHorizontalForGroup(float xMiddle)
        {
            if (this.type == "LINE")
            {
                FlipLineHorizontal(xMiddle, true);
            }
            else if (this.type == "RECTANGLE" || this.type == "CIRCLE")
            {
                FlipRectangleHorizontal(xMiddle, true);
            }
            else if (this.type == "TRIANGLE" || this.type == "DIAMOND" || this.type == "PENTAGON" || this.type == "HEXAGON" || this.type == "OCTAGON")
            {
                FlipIsogonHorizontal(xMiddle, true);
            }
            else if (this.type == "ARC" || this.type == "PIE")
            {
                FlipArcPieHorizontal(xMiddle, true);
            }
            else if (this.type == "POLYGON" || this.type=="POLYLINE")
            {
                FlipPolygonHorizontal(xMiddle, true);
            }
        }
        #endregion FlipHorizontal


        #endregion FlipPublicMethod




        /// <summary>
        /// Converts a rectangle that may have a negative width or height into two corners and
        /// normalizes it. Example: X 10 and Width −5 give corners 10 and 5, so the result starts at
        /// 5 with width 5.
        /// </summary>
        public static Rectangle GetNormalizedRectangle(Rectangle r)
        {
            return GetNormalizedRectangle(r.X, r.Y, r.X + r.Width, r.Y + r.Height);
        }

        /// <summary>
        /// Builds a rectangle with non-negative size from two opposite corners given in either
        /// order.
        /// </summary>
        public static Rectangle GetNormalizedRectangle(int x1, int y1, int x2, int y2)
        {
            // If the bottom-right corner is to the left of the top-left corner, swap the x coordinates.
            if (x2 < x1)
            {
                int temp = x2;
                x2 = x1;
                x1 = temp;
            }

            // If the bottom-right corner is above the top-left corner, swap the y
            // coordinates.
            if (y2 < y1)
            {
                int temp = y2;
                y2 = y1;
                y1 = temp;
            }

            // Create the new normalized Rectangle.
            return new Rectangle(x1, y1, x2 - x1, y2 - y1);
        }

        /// <summary>
        /// Recomputes the two stored arc end points from the current angles and SelectionRectangle,
        /// using half the component's width and height as the radii. Nothing happens unless the
        /// component type is ARC or PIE. Arc_PieStart is placed where the sweep ends, at
        /// (StartAngle + SweepAngle) % 360, and Arc_PieEnd at StartAngle; SetStartAngle reads them
        /// back with the same pairing. Example: StartAngle 300 and SweepAngle 90 give 390 % 360 =
        /// 30 for Arc_PieStart.
        /// </summary>
        protected void UpdateArcPiePoints()
        {
            if (this.datacomponent.ComponentType == "ARC" || this.datacomponent.ComponentType == "PIE")
            {
                ((Data.DataObjects.ShapeComponents.ShapeComponent)this.datacomponent).Arc_PieStart = GetCoordinate(((Data.DataObjects.ShapeComponents.ShapeComponent)this.datacomponent).Width / 2,
                    ((Data.DataObjects.ShapeComponents.ShapeComponent)this.datacomponent).Height / 2,
                      (this.StartAngle + this.SweepAngle) % 360, this.SelectionRectangle);

                ((Data.DataObjects.ShapeComponents.ShapeComponent)this.datacomponent).Arc_PieEnd = GetCoordinate(((Data.DataObjects.ShapeComponents.ShapeComponent)this.datacomponent).Width / 2,
                     ((Data.DataObjects.ShapeComponents.ShapeComponent)this.datacomponent).Height / 2,
                       this.StartAngle, this.SelectionRectangle);
                UpdateReshapeConnectionPoint();
            }
        }

        /// <summary>
        /// Copies the two points into snapRect as a corner and a size. No normalizing is done, so
        /// an endPoint left of or above startPoint gives a negative width or height.
        /// </summary>
        public void UpdateSnapRectangle(Point startPoint,Point endPoint)
        {
            this.snapRect.X = startPoint.X;
            this.snapRect.Y = startPoint.Y;
            this.snapRect.Width = endPoint.X - startPoint.X;
            this.snapRect.Height = endPoint.Y - startPoint.Y;
        }
        /// <summary>
        /// Works in the opposite direction from UpdateArcPiePoints, deriving StartAngle and
        /// SweepAngle from the stored end points. The center is the component's StartPoint plus
        /// half its size. The reference point is the middle of the right edge, which is the
        /// zero-angle direction.
        /// </summary>
        protected void SetStartAngle()
        {
            Point center = new Point(((Data.DataObjects.ShapeComponents.ShapeComponent)this.datacomponent).Width / 2 + ((Data.DataObjects.ShapeComponents.ShapeComponent)this.datacomponent).StartPoint.X,
                     ((Data.DataObjects.ShapeComponents.ShapeComponent)this.datacomponent).Height / 2 + ((Data.DataObjects.ShapeComponents.ShapeComponent)this.datacomponent).StartPoint.Y);
            // Reshape components keep their current angles, and nothing is recomputed for them.
            if (!this.isReshapeComponent)
            {
                // StartAngle is measured from the right-edge reference to Arc_PieEnd, which
                // UpdateArcPiePoints places at StartAngle.
                StartAngle = (float)ComputeStartAngle(new Point(((Data.DataObjects.ShapeComponents.ShapeComponent)this.datacomponent).StartPoint.X + ((Data.DataObjects.ShapeComponents.ShapeComponent)this.datacomponent).Width,
                                       ((Data.DataObjects.ShapeComponents.ShapeComponent)this.datacomponent).StartPoint.Y + ((Data.DataObjects.ShapeComponents.ShapeComponent)this.datacomponent).Height / 2), center, ((Data.DataObjects.ShapeComponents.ShapeComponent)this.datacomponent).Arc_PieEnd);

                // When the field startAngle holds 360, StartAngle is set to 0; otherwise it is
                // assigned its own value again.
                StartAngle = this.startAngle == 360 ? 0 : StartAngle;

                // SweepAngle is the angle from Arc_PieStart to Arc_PieEnd about the same center.
                SweepAngle = (float)ComputeSweepAngle(((Data.DataObjects.ShapeComponents.ShapeComponent)this.datacomponent).Arc_PieStart, center, ((Data.DataObjects.ShapeComponents.ShapeComponent)this.datacomponent).Arc_PieEnd);
            }
        }

        /// <summary>
        /// Rotates the four corners of the normalized SelectionRectangle and replaces it with their
        /// axis-aligned bounds. At 90 degrees the width and height swap, and at other angles the
        /// box grows. Example: a 40×20 rectangle at (0,0) turned 90 degrees about its center
        /// (20,10) becomes 20×40 at (10,−10).
        /// </summary>
        protected void RotateForRectangle(int angle, PointF centerOfRotation, bool isGroup)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddRectangle(GetNormalizedRectangle(SelectionRectangle));
            RectangleF selectionRect = path.GetBounds();
            Matrix mtx = new Matrix();
            // On a fresh identity matrix, RotateAt gives a pure rotation about the chosen pivot,
            // which is either the group's center or the rectangle's own center.
            mtx.RotateAt(angle, isGroup ? centerOfRotation : CDC.Helper.GetCenterPointF(selectionRect), MatrixOrder.Append);
            path.Transform(mtx);
            this.SelectionRectangle = WindOINV3.CDC.Helper.GetRectangle(path.GetBounds());
            path.Dispose();
            mtx.Dispose();
            // All stored coordinates and sizes are rewritten from the new rectangle so that they
            // agree with it before connection points and data are refreshed.
            StartCoordinateX = this.SelectionRectangle.X;
            StartCoordinateY = this.SelectionRectangle.Y;            
            EndCoordinate = new Point(this.SelectionRectangle.Right, this.SelectionRectangle.Bottom);
            EndCoordinateX = this.SelectionRectangle.Right;
            EndCoordinateY = this.SelectionRectangle.Bottom;
            Height = this.SelectionRectangle.Height;
            Width = this.SelectionRectangle.Width;
            this.ghostRect = this.SelectionRectangle;

            UpdateConnectionPoint();
            UpdateData();
        }

        /// <summary>
        /// Rotates the two end points about their midpoint, or about the group pivot, and rounds
        /// the results with MathRound back to integer points.
        /// </summary>
        protected void RotateForLine(int angle, PointF centerOfRotation, bool isGroup)
        {
           
            Point[] pts = new Point[] { FromPoint.Point, ToPoint.Point };
            // Type 1 is PathPointType.Line for each point, so the path holds exactly the two end
            // points in order, and PathPoints[0] and [1] map back to the two ends.
            byte[] types = new byte[] { 1, 1 };

            GraphicsPath path = new GraphicsPath(pts, types);
            RectangleF selectionBound = path.GetBounds();

            Matrix mtx = new Matrix();
            mtx.RotateAt(angle, isGroup ? centerOfRotation : CDC.Helper.GetCenterPointF(pts), MatrixOrder.Append);
            path.Transform(mtx);

            this.FromPoint.Point = new Point(CDC.Helper.MathRound(path.PathPoints[0].X), CDC.Helper.MathRound(path.PathPoints[0].Y));
            this.ToPoint.Point = new Point(CDC.Helper.MathRound(path.PathPoints[1].X), CDC.Helper.MathRound(path.PathPoints[1].Y));

            this.ghostFrom = this.From.Point;
            this.ghostTo = this.To.Point;

            UpdateData();
        }

        /// <summary>
        /// Rotates every free-hand vertex about the center of the vertices' bounds, or about the
        /// group pivot, and writes the results back in the same order.
        /// </summary>
        protected void RotateForPolygon(int angle, PointF centerOfRotation, bool isGroup)
        {
            // The vertices are copied into a separate array for the path, and every point is
            // marked with type 1, PathPointType.Line.
            Point[] pts = new Point[this.arrayForFreeHandshape.Length];
            
            for (int i = 0; i < this.arrayForFreeHandshape.Length; i++)
            {
                Point p = this.arrayForFreeHandshape[i];
                pts[i] = p;
            }
            byte[] types = new byte[this.arrayForFreeHandshape.Length];
            for (int i = 0; i < this.arrayForFreeHandshape.Length; i++)
            {
                types[i] = 1;
            }


            GraphicsPath path = new GraphicsPath(pts, types);
            RectangleF selectionBound = path.GetBounds();

            Matrix mtx = new Matrix();
            mtx.RotateAt(angle, isGroup ? centerOfRotation : CDC.Helper.GetCenterPointF(selectionBound), MatrixOrder.Append);
            path.Transform(mtx);
            

            // Points are read back by index, so the array keeps its length and order; each
            // coordinate is rounded with MathRound.
            for (int i = 0; i < path.PointCount; i++)
            {
                Point p = new Point(CDC.Helper.MathRound(path.PathPoints[i].X), CDC.Helper.MathRound(path.PathPoints[i].Y));
                arrayForFreeHandshape[i] = p;
            }

            UpdateSelectionRectangle();
            UpdateData();
            UpdateConnectionPoint();
            UpdateReshapeConnectionPoint(); 
        }

        /// <summary>
        /// Rotates the bounding rectangle as RotateForRectangle does, then moves the polygon's
        /// anchor wall along with it.
        /// </summary>
        protected void RotateForIsogon(int angle, PointF centerOfRotation, bool isGroup)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddRectangle(GetNormalizedRectangle(SelectionRectangle));
            RectangleF selectionRect = path.GetBounds();
            Matrix mtx = new Matrix();
            mtx.RotateAt(angle, isGroup ? centerOfRotation : CDC.Helper.GetCenterPointF(selectionRect), MatrixOrder.Append);
            path.Transform(mtx);
            this.SelectionRectangle = WindOINV3.CDC.Helper.GetRectangle(path.GetBounds());

            this.EndCoordinate = new Point(this.SelectionRectangle.Right, this.SelectionRectangle.Bottom);
            this.GhostRect = this.SelectionRectangle;

            #region  assignRectWall
            // A turn of +90 moves the anchor one wall clockwise on screen (top, right, bottom,
            // left, wrapping from 4 to 1), and −90 moves it back, wrapping from 1 to 4. Any other
            // angle keeps rectWall. Example: rectWall 2 with angle 90 becomes 3, the bottom wall.
            if (angle == 90)
            {
                if (rectWall == 4)
                {
                    rectWall = 1;
                }
                else
                {
                    rectWall++;                    
                }

            }

            if (angle == -90)
            {
                if (rectWall == 1)
                {
                    rectWall = 4;
                }
                else
                {
                    rectWall--;                    
                }
            }
            // The start point is placed at the midpoint of the new wall on the rotated rectangle.
            // A rectWall outside 1–4 leaves the start point as it was.
            switch (rectWall)
            {
                case 1:
                    this.startPointEquiPolygon = new Point(this.SelectionRectangle.X + this.SelectionRectangle.Width / 2, this.SelectionRectangle.Y);
                    break;
                case 2:
                    this.startPointEquiPolygon = new Point(this.SelectionRectangle.Right, this.SelectionRectangle.Y + this.SelectionRectangle.Height / 2);
                    break;
                case 3:
                    this.startPointEquiPolygon = new Point(this.SelectionRectangle.X + this.SelectionRectangle.Width / 2, this.SelectionRectangle.Bottom);
                    break;
                case 4:
                    this.startPointEquiPolygon = new Point(this.SelectionRectangle.X, this.SelectionRectangle.Y + this.SelectionRectangle.Height / 2);
                    break;
                default:
                    break;
            }

            #endregion

            UpdatePolygon(false);
            UpdateConnectionPoint();
            UpdateData();
        }

        /// <summary>
        /// Rotates the bounds as RotateForRectangle does, then turns StartAngle by the same amount;
        /// SweepAngle is unchanged.
        /// </summary>
        protected void RotateForArcPie(int angle, PointF centerOfRotation, bool isGroup)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddRectangle(GetNormalizedRectangle(SelectionRectangle));
            Matrix mtx = new Matrix();
            RectangleF selectionRect = path.GetBounds();
            mtx.RotateAt(angle, isGroup ? centerOfRotation : CDC.Helper.GetCenterPointF(selectionRect), MatrixOrder.Append);
            path.Transform(mtx);
            this.SelectionRectangle = WindOINV3.CDC.Helper.GetRectangle(path.GetBounds());


            // A −90 turn from a start angle below 90 would go negative, so 360 is added: 30
            // becomes 270 + 30 = 300. Other cases use (StartAngle + angle) % 360, for example 300
            // + 90 = 390 → 30, and 120 − 90 = 30.
            if (this.StartAngle < 90 && angle == -90)
            {
                this.StartAngle = 270 + this.StartAngle;
            }
            else
            {
                this.StartAngle = (this.StartAngle + angle) % 360;
            }
            StartCoordinateX = this.SelectionRectangle.X;
            StartCoordinateY = this.SelectionRectangle.Y;
            EndCoordinate = new Point(this.SelectionRectangle.Right, this.SelectionRectangle.Bottom);
            EndCoordinateX = this.SelectionRectangle.Right;
            EndCoordinateY = this.SelectionRectangle.Bottom;
            Height = this.SelectionRectangle.Height;
            Width = this.SelectionRectangle.Width;
            this.ghostRect = this.SelectionRectangle;
            // UpdateArcPiePoints comes after the angle and rectangle updates because it reads both
            // of them.
            UpdateConnectionPoint();
            UpdateArcPiePoints();
            UpdateData();

        }
       
        /// <summary>
        /// Mirrors the arc's angles while keeping SweepAngle, so the reflected old end angle
        /// becomes the new start. Vertical rule: new start = 360 − end. For example, start 30 and
        /// sweep 60 give end 90 and a new start of 270, covering 270–330, the mirror of 30–90.
        /// Horizontal rule: new start = 180 − end, plus 360 to keep it non-negative. The same arc
        /// gives (180 − 90 + 360) % 360 = 90, covering 90–150.
        /// </summary>
        protected void SetFlipAngle(bool isVertical)
        {
            if (isVertical)
            {
                this.StartAngle = (360 - (this.StartAngle + this.SweepAngle) % 360) % 360;
            }
            else
            {
                this.StartAngle = (180 - (this.StartAngle + this.SweepAngle) % 360 + 360) % 360;
            }
        }

        /// <summary>
        /// Returns labelColor unless it equals TMCColor.RGBClr and textID is positive. In that case
        /// the color of message textID − 1 in the current display text group is used, since textID
        /// counts from 1. Without a DrawingSite.DrawObject, the label color is returned as it is.
        /// </summary>
        protected Color IdentifyTMCColor(Color labelColor, int textID)
        {
            Color penColor = labelColor;
            if (DrawingSite.DrawObject!=null)
            {
                WindOINV3.CDC.MessageBrowserCDC TMC = DrawingSite.DrawObject.TextManagerCDC;
                if (labelColor.Equals(TMCColor.RGBClr))
                {
                    if (textID > 0)
                    {                        
                        penColor = TMC.GetMessageCDC(TMC.DisplayTextGroupIndex, textID - 1).MessageColor;
                    }
                }
            }
            return penColor;
        }

        /// <summary>
        /// Draws the segment, then a second copy shifted by one pixel across it, which gives a
        /// two-pixel-wide stroke from a one-pixel pen. The dash pattern is styleArray when the
        /// component's LineStyle indexes into dashStyleArray, and an empty array otherwise.
        /// </summary>
        public void Draw2DotsLine(IntPtr hdc, Point startPoint, Point endPoint, int[] styleArray, Color penColor)
        {
            if ((int)(((Data.DataObjects.ShapeComponents.ShapeComponent)this.GetComponent()).LineStyle) < dashStyleArray.Length)
            {
                DrawLines(hdc, startPoint, endPoint, styleArray);
            }
            else
            {
                DrawLines(hdc, startPoint, endPoint, new int[0]);
            }

            // Vertical lines shift right and horizontal lines shift down. Otherwise a slope of at
            // most 1 shifts down and a steeper slope shifts right. Example: (0,0)–(10,3) has slope
            // 0.3, so the second stroke runs (0,1)–(10,4). If both points are equal, 0/0 is NaN,
            // neither test passes, and the second stroke repeats the first.
            if (startPoint.X == endPoint.X && startPoint.Y != endPoint.Y)
            {
                startPoint = new Point(startPoint.X + 1, startPoint.Y);
                endPoint = new Point(endPoint.X + 1, endPoint.Y);
            }
            else if (startPoint.Y == endPoint.Y && startPoint.X != endPoint.X)
            {
                startPoint = new Point(startPoint.X , startPoint.Y+1);
                endPoint = new Point(endPoint.X , endPoint.Y+1);
            }
            else if ((double)(Math.Abs(startPoint.Y - endPoint.Y)) / (double)(Math.Abs(startPoint.X - endPoint.X)) <= 1)
            {
                startPoint = new Point(startPoint.X, startPoint.Y + 1);
                endPoint = new Point(endPoint.X, endPoint.Y + 1);
            }
            else if ((double)(Math.Abs(startPoint.Y - endPoint.Y)) / (double)(Math.Abs(startPoint.X - endPoint.X)) > 1)
            {
                startPoint = new Point(startPoint.X + 1, startPoint.Y);
                endPoint = new Point(endPoint.X + 1, endPoint.Y);
            }

            if ((int)(((Data.DataObjects.ShapeComponents.ShapeComponent)this.GetComponent()).LineStyle) < dashStyleArray.Length)
            {
                DrawLines(hdc, startPoint, endPoint, styleArray);
            }
            else
            {
                DrawLines(hdc, startPoint, endPoint, new int[0]);
            }
        }

        /// <summary>
        /// Draws the line with a GDI pen into a temporary bitmap and copies that bitmap onto
        /// graphics. SetFromToForGDIDrawingLine receives all four points by ref; the new pair is
        /// the one drawn, and the old start point positions the bitmap.
        /// </summary>
        public void DrawLine(Graphics graphics, Point startPoint, Point endPoint, Pen linePen)
        {
            Point oldStartPoint = startPoint;
            Point oldEndPoint = endPoint;
            Point newStartPoint = startPoint;
            Point newEndPoint = new Point(endPoint.X, endPoint.Y);
            SetFromToForGDIDrawingLine(ref oldStartPoint, ref oldEndPoint, ref newStartPoint, ref newEndPoint);

            // The bitmap is five times the span in each axis plus 10, so it is never smaller than
            // 10 pixels on a side. Example: a 20×0 span gives a 110×10 bitmap.
            Bitmap tempBitmap = new Bitmap((Math.Abs(endPoint.X - startPoint.X) * 5) + 10, (Math.Abs(endPoint.Y - startPoint.Y) * 5) + 10);
            Graphics graphics1 = Graphics.FromImage(tempBitmap);
            
            IntPtr hdc = graphics1.GetHdc();            
            // A width of 2 maps to a one-pixel pen because Draw2DotsLine widens such lines by
            // drawing them twice.
            int linePenWidth = (linePen.Width == 2) ? 1 : (int)linePen.Width;
            // CreatePen style 0 is the Win32 solid pen style, and the color is converted to a
            // Win32 COLORREF.
            IntPtr hPen = GlobalHelper.Win32.CreatePen(0, linePenWidth, ColorTranslator.ToWin32(linePen.Color));            
            // SelectObject returns the previously selected pen, which is kept so it can be put
            // back before the new pen is deleted.
            IntPtr hOldPen = GlobalHelper.Win32.SelectObject(hdc, hPen);
            // Drawing calls made between BeginPath and EndPath are recorded into the device
            // context's path, and StrokePath then renders that path with the selected pen.
            GlobalHelper.Win32.BeginPath(hdc);
            // A zero-length line is drawn as a square of pixels instead. For widths 3 and 5 the
            // loops start at −1 or −2 so the square is centered on the point: width 3 covers
            // offsets −1 to 1 and width 5 covers −2 to 2. Other widths start at 0 and extend right
            // and down.
            if (newStartPoint == newEndPoint)
            {
                int incrementVal = 0;
                if ((int)linePen.Width == 3)
                {
                    incrementVal = -1;
                }
                else if ((int)linePen.Width == 5)
                {
                    incrementVal = -2;
                }

                for (int i = incrementVal; i < linePen.Width - Math.Abs(incrementVal); i++)
                {
                    for (int j = incrementVal; j < (linePen.Width) - Math.Abs(incrementVal); j++)
                    {
                        GlobalHelper.Win32.SetPixel(hdc, newStartPoint.X + i, newStartPoint.Y + j, ColorTranslator.ToWin32(linePen.Color));
                    }
                }
            }
            else
            {
                // For width 2 the dash pattern is chosen here and passed in, while Draw2DotsLine
                // repeats the LineStyle check itself to pick the empty array.
                if (linePen.Width == 2)
                {
                    Draw2DotsLine(hdc, newStartPoint, newEndPoint, ((int)(((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)this.GetComponent()).LineStyle) < dashStyleArray.Length) ? dashStyleArray[(int)(((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)this.GetComponent()).LineStyle)] : new int[0],linePen.Color);
                }
                else
                {
                    if ((int)(((Data.DataObjects.ShapeComponents.ShapeComponent)this.GetComponent()).LineStyle) < dashStyleArray.Length)
                    {
                        DrawLines(hdc, newStartPoint, newEndPoint, dashStyleArray[(int)(((Data.DataObjects.ShapeComponents.ShapeComponent)this.GetComponent()).LineStyle)]);
                    }
                    else
                    {
                        DrawLines(hdc, newStartPoint, newEndPoint, new int[0]);
                    }                    
                }
            }
            GlobalHelper.Win32.EndPath(hdc);
            GlobalHelper.Win32.StrokePath(hdc);
            // Selecting the old pen back returns the created pen, which is deleted before the
            // device context is released.
            GlobalHelper.Win32.DeleteObject(GlobalHelper.Win32.SelectObject(hdc, hOldPen));
            graphics1.ReleaseHdc();
            graphics1.Dispose();
            // NearestNeighbor copies the pixels without interpolation, and the previous mode is
            // restored afterwards. The bitmap's origin lands 5 pixels left of and above
            // oldStartPoint.
            InterpolationMode im = graphics.InterpolationMode;            
            graphics.InterpolationMode = InterpolationMode.NearestNeighbor;            
            graphics.DrawImage((Image)tempBitmap,(oldStartPoint.X-5),(oldStartPoint.Y-5),tempBitmap.Width,tempBitmap.Height);
            graphics.InterpolationMode = im;            
            tempBitmap.Dispose();         
        }
    }
}
