/*
 * Builds GDI+ fill brushes and outline paths for a drawn shape, copies its on-screen geometry back
 * into its data component, and handles grid snapping, group resizing and arc or pie reshaping.
 * UpdateBrush turns the component's fill pattern into a solid, hatch, linear-gradient or
 * path-gradient brush, and gets the radial outline from GetGraphicsPathFromComponent.
 * ResizeEntityForGroup maps the stored position ratios into new group bounds and then runs the
 * update chain that ends in UpdateData. For reshaping, HitReshapeConnector picks a connector and
 * ProcessReshape turns the dragged point into StartAngle and SweepAngle with the cosine rule.
 * Reshape then places the arc ends with GetCoordinate and rebuilds the connectors named "0" and
 * "1", whose names both methods parse as indices.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Enums;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.PictureManager;

namespace WindOINV3.Drawing.DrawObjects
{
    public partial class DrawShape : DrawComponent
    {
        #region SetHatching Pattern

        /// <summary>
        /// Method intended to set the fill brush for the pattern of the component.
        /// </summary>
        /// <param name="component">Component whose fill pattern is used.</param>
        public void UpdateBrush(ClosedShapeComponent component)
        {
            // Works on a local copy of the selection rectangle, so the clamping and the triangle
            // trimming below never change SelectionRect itself.
            Rectangle rect = SelectionRect;
            // Each side is raised to at least 1 pixel because LinearGradientBrush rejects a
            // rectangle of zero width or height. For example, a 0 x 30 selection becomes 1 x 30.
            rect.Width = Math.Max(1, rect.Width);
            rect.Height = Math.Max(1, rect.Height);

            // Triangles have their gradient rectangle cut to the span between apex and base, so
            // the gradient covers the drawn triangle and not the whole selection.
            if (component.ComponentType == ShapeComponent.SHAPE_COMPONENT.TRIANGLE.ToString())
            {
                this.updateRectangleForTriangle(ref rect);
            }

            // Each case sets only one of SolidBrush, HatchBrush, LinearGrBrush or PathGrBrush and
            // leaves the other three as they were. A pattern with no case here goes to the default
            // and changes no brush at all.
            switch (component.SpeclPattern)
            {
                case ComponentFillPattern.SOLID:
                    {
                        // For SOLID the fill takes the line pen colour; the NONE case below uses
                        // the back colour instead.
                        this.SolidBrush = new System.Drawing.SolidBrush(((ShapeComponent)component).LinePen.Color);
                        break;
                    }
                case ComponentFillPattern.NONE:
                    {
                        this.SolidBrush = new System.Drawing.SolidBrush(component.BackColor);
                        break;
                    }
                case ComponentFillPattern.VERTICAL:
                    {
                        this.UpdateHatchBrush(System.Drawing.Drawing2D.HatchStyle.SmallGrid, component);
                        break;
                    }
                case ComponentFillPattern.TAN_HATCH:
                    {
                        this.UpdateHatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent25, component);
                        break;
                    }
                case ComponentFillPattern.TAN_DIAGONAL_CROSS:
                    {
                        this.UpdateHatchBrush(HatchStyle.Percent50, component);
                        break;
                    }
                case ComponentFillPattern.TAN_TREND_LINE:
                    {
                        this.UpdateHatchBrush(HatchStyle.LightHorizontal, component);
                        break;
                    }
                case ComponentFillPattern.TAN_STEP_LINE:
                    {
                        this.UpdateHatchBrush(HatchStyle.LightDownwardDiagonal, component);
                        break;
                    }
                case ComponentFillPattern.TAN_STEP_LINE_MIRROR:
                    {
                        this.UpdateHatchBrush(HatchStyle.LightUpwardDiagonal, component);
                        break;
                    }
                case ComponentFillPattern.TAN_VERTICAL:
                    {
                        this.UpdateHatchBrush(HatchStyle.Percent30, component);
                        break;
                    }
                case ComponentFillPattern.TAN_TREND_LINE_MIRROR:
                    {
                        this.UpdateHatchBrush(HatchStyle.LightVertical, component);
                        break;
                    }
                case ComponentFillPattern.LIN_WEST_TO_EAST:
                    {
                        // The gradient runs from BackColor to the line pen colour. The last
                        // argument is an angle in degrees, measured clockwise from the x axis, so
                        // each LIN_ case differs only in direction. The 360 used for
                        // LIN_NORTHWEST_TO_SOUTHEAST points the same way as 0.
                        this.LinearGrBrush = new LinearGradientBrush(rect, component.BackColor, ((ShapeComponent)component).LinePen.Color, 225);
                        break;
                    }
                case ComponentFillPattern.LIN_NORTH_TO_SOUTH:
                    {
                        this.LinearGrBrush = new LinearGradientBrush(rect, component.BackColor, ((ShapeComponent)component).LinePen.Color, 270);
                        break;
                    }
                case ComponentFillPattern.LIN_NORTHEAST_TO_SOUTHWEST:
                    {
                        this.LinearGrBrush = new LinearGradientBrush(rect, component.BackColor, ((ShapeComponent)component).LinePen.Color, 315);
                        break;
                    }
                case ComponentFillPattern.LIN_NORTHWEST_TO_SOUTHEAST:
                    {
                        this.LinearGrBrush = new LinearGradientBrush(rect, component.BackColor, ((ShapeComponent)component).LinePen.Color, 360);
                        break;
                    }
                case ComponentFillPattern.LIN_SOUTHWEST_TO_NORTHEAST:
                    {
                        this.LinearGrBrush = new LinearGradientBrush(rect, component.BackColor, ((ShapeComponent)component).LinePen.Color, 45);
                        break;
                    }
                case ComponentFillPattern.LIN_SOUTH_TO_NORTH:
                    {
                        this.LinearGrBrush = new LinearGradientBrush(rect, component.BackColor, ((ShapeComponent)component).LinePen.Color, 90);
                        break;
                    }
                case ComponentFillPattern.LIN_SOUTHEAST_TO_NORTHWEST:
                    {
                        this.LinearGrBrush = new LinearGradientBrush(rect, component.BackColor, ((ShapeComponent)component).LinePen.Color, 135);
                        break;
                    }
                case ComponentFillPattern.LIN_EAST_TO_WEST:
                    {
                        this.LinearGrBrush = new LinearGradientBrush(rect, component.BackColor, ((ShapeComponent)component).LinePen.Color, 180);
                        break;
                    }
                case ComponentFillPattern.RAD_CENTER_OUT:
                    {
                        // The radial brush is built from the component's outline path, not from
                        // the clamped rect. The path is only needed to create the brush, so it is
                        // disposed straight away.
                        GraphicsPath path = GetGraphicsPathFromComponent(component);
                        this.PathGrBrush = new PathGradientBrush(path);
                        path.Dispose();
                        this.PathGrBrush.CenterColor = component.BackColor;
                        this.PathGrBrush.SurroundColors = new Color[] { ((ShapeComponent)component).LinePen.Color };
                        // Integer division sets the centre. For example, X=10 and Width=25 give a
                        // centre X of 10 + 12 = 22.
                        this.PathGrBrush.CenterPoint = new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
                        // The bell focus is the only thing that differs between RAD_CENTER_OUT (0)
                        // and RAD_OUTSIDE_IN (1). It moves the peak of the blend from one end of
                        // the boundary-to-centre axis to the other.
                        this.PathGrBrush.SetSigmaBellShape(0, 1);
                        break;
                    }
                case ComponentFillPattern.RAD_OUTSIDE_IN:
                    {
                        GraphicsPath path = GetGraphicsPathFromComponent(component);
                        this.PathGrBrush = new PathGradientBrush(path);
                        path.Dispose();
                        this.PathGrBrush.CenterColor = component.BackColor;
                        this.PathGrBrush.SurroundColors = new Color[] { ((ShapeComponent)component).LinePen.Color };
                        this.PathGrBrush.CenterPoint = new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
                        this.PathGrBrush.SetSigmaBellShape(1, 1);
                        break;
                    }
                case ComponentFillPattern.VERT_WEST_PYRAMID:
                    {
                        // The four VERT_ cases use focus 0.5, which puts the peak of the end
                        // colour in the middle of the band so the colour fades the same way on
                        // both sides. WEST and EAST differ only by which colour comes first, at 0
                        // degrees. TOP and BOTTOM do the same at 90 degrees. Passing false keeps
                        // the angle from being scaled to the rectangle's aspect ratio.
                        this.LinearGrBrush = new LinearGradientBrush(rect, ((ShapeComponent)component).LinePen.Color, component.BackColor, (float)0, false);
                        this.LinearGrBrush.SetSigmaBellShape((float)0.5, 1);
                        break;
                    }
                case ComponentFillPattern.VERT_EAST_WALL:
                    {
                        this.LinearGrBrush = new LinearGradientBrush(rect, component.BackColor, ((ShapeComponent)component).LinePen.Color, (float)0, false);
                        this.LinearGrBrush.SetSigmaBellShape((float)0.5, 1);
                        break;
                    }
                case ComponentFillPattern.VERT_TOP_PYRAMID:
                    {
                        this.LinearGrBrush = new LinearGradientBrush(rect, ((ShapeComponent)component).LinePen.Color, component.BackColor, 90, false);
                        this.LinearGrBrush.SetSigmaBellShape((float)0.5, 1);
                        break;
                    }
                case ComponentFillPattern.VERT_BOTTOM_WALL:
                    {
                        this.LinearGrBrush = new LinearGradientBrush(rect, component.BackColor, ((ShapeComponent)component).LinePen.Color, 90, false);
                        this.LinearGrBrush.SetSigmaBellShape((float)0.5, 1);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Reads the first three entries of polyList as apex, base vertex and base vertex. When the
        /// base is horizontal, the rectangle's height is cut to end at the base. For example, rect
        /// Y=10, H=50, base Y=40 below the apex gives H=30. If the apex is below the base instead,
        /// with base Y=20, the top moves to 20 and the bottom stays, so H = 10 + 50 - 20 = 40. A
        /// vertical base trims the width the same way. Any other triangle leaves the rectangle
        /// unchanged.
        /// </summary>
        private void updateRectangleForTriangle(ref Rectangle tempRectangle)
        {
            if (polyList[1].Y == polyList[2].Y)
            {
                if (polyList[1].Y > polyList[0].Y)
                {
                    tempRectangle.Height = (int)polyList[1].Y - tempRectangle.Y;
                }
                else
                {
                    tempRectangle.Height = tempRectangle.Y + tempRectangle.Height - (int)polyList[1].Y;
                    tempRectangle.Y = (int)polyList[1].Y;
                }
            }
            else if (polyList[1].X == polyList[2].X)
            {
                if (polyList[1].X > polyList[0].X)
                {
                    tempRectangle.Width = (int)polyList[1].X - tempRectangle.X;
                }
                else
                {
                    tempRectangle.Width = tempRectangle.X + tempRectangle.Width - (int)polyList[1].X;
                    tempRectangle.X = (int)polyList[1].X;
                }
            }
        }

        private void UpdateHatchBrush(HatchStyle style, ClosedShapeComponent component)
        {
            // The hatch lines use the line pen colour and the space between them uses BackColor.
            this.HatchBrush = new System.Drawing.Drawing2D.HatchBrush(style, ((ShapeComponent)component).LinePen.Color, component.BackColor);
        }

        #endregion

        /// <summary>
        /// Builds a rectangle with cut corners from eight points, each corner cut back RoundRadius
        /// along both edges. For example, rect (0,0,100,50) with radius 10 gives (0,10), (10,0),
        /// (90,0), (100,10) and so on round the shape. Unlike the curved version, the radius is not
        /// clamped here.
        /// </summary>
        private void GetGraphicsPathForRectangleSTRAIGHT(ref GraphicsPath pRRPath)
        {
            Rectangle New_Rectangle = new Rectangle(SelectionRectangle.X + 1, SelectionRectangle.Y + 1, SelectionRectangle.Width - 2, SelectionRectangle.Height - 2);
            // A non-zero Shadow makes the outline 1 pixel smaller on every side, using the inset
            // rectangle built on the line above.
            Rectangle rect = (((ClosedShapeComponent)datacomponent).Shadow == 0) ? SelectionRectangle : New_Rectangle;

            Point P0 = new Point(rect.X, rect.Y + ((ClosedShapeComponent)datacomponent).RoundRadius);
            Point P1 = new Point(rect.X + ((ClosedShapeComponent)datacomponent).RoundRadius, rect.Y);

            Point P2 = new Point(rect.Right - ((ClosedShapeComponent)datacomponent).RoundRadius, rect.Y);
            Point P3 = new Point(rect.Right, rect.Y + ((ClosedShapeComponent)datacomponent).RoundRadius);

            Point P4 = new Point(rect.Right, rect.Bottom - ((ClosedShapeComponent)datacomponent).RoundRadius);
            Point P5 = new Point(rect.Right - ((ClosedShapeComponent)datacomponent).RoundRadius, rect.Bottom);

            Point P6 = new Point(rect.X + ((ClosedShapeComponent)datacomponent).RoundRadius, rect.Bottom);
            Point P7 = new Point(rect.X, rect.Bottom - ((ClosedShapeComponent)datacomponent).RoundRadius);

            Point[] pnts = new Point[] { P0, P1, P2, P3, P4, P5, P6, P7 };

            pRRPath.StartFigure();
            // CloseFigure adds the last edge from P7 back to P0, which forms the bottom-left cut.
            pRRPath.AddLines(pnts);
            pRRPath.CloseFigure();
        }
        /// <summary>
        /// Builds a rounded rectangle from four quarter arcs drawn clockwise from the top-left
        /// corner. The lines between them come from the path joining one arc to the next.
        /// </summary>
        private void GetGraphicsPathForRectangleCURVE(ref GraphicsPath pRRPath)
        {
            Rectangle New_Rectangle = new Rectangle(SelectionRectangle.X + 1, SelectionRectangle.Y + 1, SelectionRectangle.Width - 2, SelectionRectangle.Height - 2);
            Rectangle rect = (((ClosedShapeComponent)datacomponent).Shadow == 0) ? SelectionRectangle : New_Rectangle;
            int roundRadius = ((ClosedShapeComponent)datacomponent).RoundRadius;
            // The radius is capped at half the smaller side of the data component, so opposite
            // arcs never cross. For example, width 40, height 30 and radius 20 give 40 > 30, so
            // the radius becomes 15.
            if (roundRadius * 2 > Math.Min(datacomponent.Width, datacomponent.Height))
            {
                roundRadius = Math.Min(datacomponent.Width, datacomponent.Height) / 2;
            }
            pRRPath.StartFigure();
            pRRPath.AddArc(rect.X, rect.Y, 2 * roundRadius, 2 * roundRadius, 180, 90);
            pRRPath.AddArc(rect.Right - 2 * roundRadius, rect.Y, 2 * roundRadius, 2 * roundRadius, 270, 90);
            pRRPath.AddArc(rect.Right - 2 * roundRadius, rect.Bottom - 2 * roundRadius, 2 * roundRadius, 2 * roundRadius, 0, 90);
            pRRPath.AddArc(rect.X, rect.Bottom - 2 * roundRadius, 2 * roundRadius, 2 * roundRadius, 90, 90);
            pRRPath.CloseFigure();
        }

        /// <summary>
        /// Returns a new path that the caller owns and must dispose, as UpdateBrush does. A
        /// component type not listed gets an empty path.
        /// </summary>
        public GraphicsPath GetGraphicsPathFromComponent(ClosedShapeComponent comp)
        {
            GraphicsPath path = new GraphicsPath();
            switch (comp.ComponentType)
            {
                case "RECTANGLE":
                case "CIRCLE":
                case "PIE":
                case "TRIANGLE":
                case "PENTAGON":
                case "DIAMOND":
                case "HEXAGON":
                case "OCTAGON":
                    // Every shape type in this group gets a rectangle outline, plain, curved or
                    // cut, chosen by RoundType; none gets its own polygon outline here.
                    if (comp.RoundType == (int)eRoundRectType.E_ROUNDRECT_NONE)
                    {
                        path.AddRectangle(SelectionRect);
                    }
                    else if (comp.RoundType == ShapeRoundType.E_CURVE)
                    {
                        GetGraphicsPathForRectangleCURVE(ref path);
                    }
                    else
                    {
                        GetGraphicsPathForRectangleSTRAIGHT(ref path);
                    }
                    break;
                case "POLYLINE":
                case "POLYGON":
                    // Free-hand types use the points in ArrayForFreeHandShape as one closed
                    // polygon.
                    path.AddPolygon(ArrayForFreeHandShape);
                    break;
                case nameof(ShapeComponent.SHAPE_COMPONENT.BITBUTTON):
                case nameof(ShapeComponent.SHAPE_COMPONENT.KEYBUTTON):
                case nameof(ShapeComponent.SHAPE_COMPONENT.PILOTLAMP):
                case nameof(ShapeComponent.SHAPE_COMPONENT.LINECHART):
                case nameof(ShapeComponent.SHAPE_COMPONENT.KEYPAD):
                case nameof(ShapeComponent.SHAPE_COMPONENT.CALENDAR):
                case nameof(ShapeComponent.SHAPE_COMPONENT.BARCHART):
                case nameof(ShapeComponent.SHAPE_COMPONENT.PIECHART):
                case nameof(ShapeComponent.SHAPE_COMPONENT.GOTOSCREENBUTTON):
                case nameof(ShapeComponent.SHAPE_COMPONENT.NUMERICALDISPLAY):
                case nameof(ShapeComponent.SHAPE_COMPONENT.ALARMLISTDISPLAY):
                case nameof(ShapeComponent.SHAPE_COMPONENT.WORDBUTTON):
                case nameof(ShapeComponent.SHAPE_COMPONENT.BITCOMMAND):
                case nameof(ShapeComponent.SHAPE_COMPONENT.PRINTBUTTON):
                case nameof(ShapeComponent.SHAPE_COMPONENT.MULTIBUTTON):
                case nameof(ShapeComponent.SHAPE_COMPONENT.WORDCOMMAND):
                case nameof(ShapeComponent.SHAPE_COMPONENT.MULTISTATELAMP):
                case nameof(ShapeComponent.SHAPE_COMPONENT.MESSAGEDISPLAY):
                case nameof(ShapeComponent.SHAPE_COMPONENT.CHARACTERINPUT):
                case nameof(ShapeComponent.SHAPE_COMPONENT.NUMERICALINPUT):
                case nameof(ShapeComponent.SHAPE_COMPONENT.DATALOGDISPLAY):
                case nameof(ShapeComponent.SHAPE_COMPONENT.PICTUREDISPLAY):
                case nameof(ShapeComponent.SHAPE_COMPONENT.MESSAGESWITCHINGDISPLAY):
                case nameof(ShapeComponent.SHAPE_COMPONENT.METER):
                case nameof(ShapeComponent.SHAPE_COMPONENT.GROUP):
                case nameof(ShapeComponent.SHAPE_COMPONENT.TIMER):
                case nameof(ShapeComponent.SHAPE_COMPONENT.POTENTIOMETER):
                case nameof(ShapeComponent.SHAPE_COMPONENT.SCRIPTCOMMAND):
                case nameof(ShapeComponent.SHAPE_COMPONENT.QRCODEDISPLAY):
                case nameof(ShapeComponent.SHAPE_COMPONENT.ALARMLOGDISPLAY):
                case nameof(ShapeComponent.SHAPE_COMPONENT.GOTOSCREENCOMMAND):
                case nameof(ShapeComponent.SHAPE_COMPONENT.MULTICOMMAND):
                case nameof(ShapeComponent.SHAPE_COMPONENT.PRINTCOMMAND):
                    // Every control-type component is treated as a plain rectangle covering its
                    // selection area.
                    path.AddRectangle(SelectionRect);
                    break;
                default:
                    break;
            }
            return path;
        }

        #region ComponentProperties

        /// <summary>
        /// Copies the drawing-side geometry into datacomponent so the data model matches what is on
        /// screen.
        /// </summary>
        public override void UpdateData()
        {
            if (type == "LINE")
            {
                // A line stores its two connection points as start and end. Width and height are
                // absolute, so a line drawn right to left still has a positive size.
                datacomponent.StartPoint = From.Point;
                datacomponent.EndPoint = To.Point;
                datacomponent.Width = Math.Abs(To.Point.X - From.Point.X);
                datacomponent.Height = Math.Abs(To.Point.Y - From.Point.Y);
            }
            else
            {
                // Other shapes take their start from the selection rectangle and their size from
                // the signed difference of the end and start coordinates.
                datacomponent.StartPoint = SelectionRectangle.Location;
                datacomponent.EndPoint = EndCoordinate;
                datacomponent.Height = EndCoordinateY - StartCoordinateY;
                datacomponent.Width = EndCoordinateX - StartCoordinateX;
                // Text components keep a second copy of the corners in TextCDC, which must be
                // updated too or it keeps the old position.
                if (datacomponent.ComponentType == ShapeComponent.SHAPE_COMPONENT.TEXTCOMPONENT.ToString())
                {
                    ((TextComponent)datacomponent).TextCDC.ptStart = new System.Drawing.Point(datacomponent.StartPoint.X, datacomponent.StartPoint.Y);
                    ((TextComponent)datacomponent).TextCDC.ptEnd = new System.Drawing.Point(datacomponent.EndPoint.X, datacomponent.EndPoint.Y);
                }
            }
            if (polyList.Count > 0)
            {
                // Each polygon vertex is turned into an integer Point with PointFToPoint. When
                // polyList is empty, the PolyPoints stored before are kept.
                datacomponent.PolyPoints = Array.ConvertAll<PointF, Point>(polyList.ToArray(), new Converter<PointF, Point>(PointFToPoint));
            }
        }

        /// <summary>
        /// Returns true for seven types: the six command types and TIMER. ResizeEntityForGroup uses
        /// this to give these objects a fixed size.
        /// </summary>
        public bool IsCommandObjects(WindOINV3.Common.IComponent comp)
        {
            bool Output = false;
            if (comp.ComponentType == ShapeComponent.SHAPE_COMPONENT.BITCOMMAND.ToString() ||
                comp.ComponentType == ShapeComponent.SHAPE_COMPONENT.WORDCOMMAND.ToString() ||
                comp.ComponentType == ShapeComponent.SHAPE_COMPONENT.GOTOSCREENCOMMAND.ToString() ||
                comp.ComponentType == ShapeComponent.SHAPE_COMPONENT.PRINTCOMMAND.ToString() ||
                comp.ComponentType == ShapeComponent.SHAPE_COMPONENT.SCRIPTCOMMAND.ToString() ||
                comp.ComponentType == ShapeComponent.SHAPE_COMPONENT.MULTICOMMAND.ToString() ||
                comp.ComponentType == ShapeComponent.SHAPE_COMPONENT.TIMER.ToString()
                )
            {
                Output = true;
            }
            return Output;
        }

        /// <summary>
        /// The flag is ignored and the call goes to the plain UpdateData, so both overloads write
        /// the same data.
        /// </summary>
        public override void UpdateData(bool isAddNMFImage = false)
        {
            this.UpdateData();
        }

        #endregion

        #region GetRect

        /// <summary>
        /// Returns a normalised bounding box whatever the order of the two end points. For example,
        /// From (50,10) and To (20,40) give X=20, Y=10, Width=30, Height=30.
        /// </summary>
        public override Rectangle GetRect()
        {
            Rectangle outRect;
            if (type == "LINE")
            {
                outRect = new Rectangle();
                outRect.X = Math.Min(this.From.Point.X, this.To.Point.X);
                outRect.Y = Math.Min(this.From.Point.Y, this.To.Point.Y);
                outRect.Width = Math.Max(this.From.Point.X, this.To.Point.X) - outRect.X;
                outRect.Height = Math.Max(this.From.Point.Y, this.To.Point.Y) - outRect.Y;
            }
            else
            {
                outRect = new Rectangle();
                outRect.X = Math.Min(this.TopLeft.Point.X, this.BottomRight.Point.X);
                outRect.Y = Math.Min(this.TopLeft.Point.Y, this.BottomRight.Point.Y);
                outRect.Width = Math.Max(this.TopLeft.Point.X, this.BottomRight.Point.X) - outRect.X;
                outRect.Height = Math.Max(this.TopLeft.Point.Y, this.BottomRight.Point.Y) - outRect.Y;

            }
            return outRect;
        }
        #endregion

        #region SnapToGrid
        public override void SnapToGrid()
        {
            if (type == "LINE")
            {
                // SnapPointToGrid gives the offset that puts From on the grid and Move adds it, so
                // both ends shift by the same offset and the line keeps its length.
                Point snappedPoint = this.SnapPointToGrid(this.From.Point);
                this.From.Move(snappedPoint);
                this.To.Move(snappedPoint);

                // The ghost copies are set to the snapped ends so they start from the new
                // position.
                this.ghostFrom = this.From.Point;
                this.ghostTo = this.To.Point;

                this.Move(this.From.Point);
            }
            else
            {
                // A non-line shape snaps by its start corner and shifts as a whole, so its size
                // stays the same.
                Point snappedPoint = this.SnapPointToGrid(StartCoordinate);
                this.Shift(snappedPoint);
            }
        }
        #endregion


        /// <summary>
        /// Rectangle is a struct, so the caller gets a copy and changing it does not move the
        /// shape.
        /// </summary>
        public Rectangle getSelectionRect()
        {
            return this.SelectionRectangle;
        }

        /// <summary>
        /// Moves the selection by the shift values and grows it by the size values. Polygon
        /// vertices are only moved, not scaled, so a change in size does not reshape the polygon.
        /// For example, shifting by (5,-3) moves every vertex by (5,-3).
        /// </summary>
        public virtual void ShiftSelectionRect(int ptShiftX, int ptShiftY, int ptWidth, int ptHeight)
        {
            SelectionRectangle = new Rectangle(SelectionRectangle.X + ptShiftX, SelectionRectangle.Y + ptShiftY, SelectionRectangle.Width + ptWidth, SelectionRectangle.Height + ptHeight);
            if (polyList.Count > 0)
            {
                for (int i = 0; i < polyList.Count; i++)
                {
                    polyList[i] = new PointF(polyList[i].X + ptShiftX, polyList[i].Y + ptShiftY);
                }

            }
        }

        /// <summary>
        /// Rounds each coordinate to the nearest multiple of the grid step, with a remainder of
        /// half the step or more rounding up. With width 10, X=23 becomes 20, X=27 becomes 30 and
        /// X=25 becomes 30. Since intWidth/2 uses integer division, an odd step of 7 rounds up from
        /// a remainder of 3. A step of zero throws DivideByZeroException.
        /// </summary>
        public static void SnapPointToGrid(ref System.Drawing.Point point, int intHeight, int intWidth)
        {
            int intModuloX = int.MinValue;
            int intModuloY = int.MinValue;

            System.Drawing.Point snappedPoint = new System.Drawing.Point();

            int intX = point.X;
            int intY = point.Y;
            intModuloX = intX % intWidth;
            intModuloY = intY % intHeight;
            // Each loop steps one unit at a time until the remainder is zero. Once the first loop
            // has finished, the remainder is 0, so the second test on the same axis does nothing
            // for any step of 2 or more.
            if (intModuloX < (intWidth / 2))
            {
                while (!intModuloX.Equals(0))
                {
                    intModuloX = (intX) % intWidth;
                    if (!intModuloX.Equals(0))
                    {
                        intX--;
                    }
                }
            }
            if (intModuloX >= (intWidth / 2))
            {
                while (!intModuloX.Equals(0))
                {
                    intModuloX = (intX) % intWidth;
                    if (!intModuloX.Equals(0))
                    {
                        intX++;
                    }
                }
            }
            if (intModuloY < (intHeight / 2))
            {
                while (!intModuloY.Equals(0))
                {
                    intModuloY = (intY) % intHeight;
                    if (!intModuloY.Equals(0))
                    {
                        intY--;
                    }
                }
            }
            if (intModuloY >= (intHeight / 2))
            {
                while (!intModuloY.Equals(0))
                {
                    intModuloY = (intY) % intHeight;
                    if (!intModuloY.Equals(0))
                    {
                        intY++;
                    }
                }
            }

            // The rounded values are only written back when the input point is not negative. A
            // point with a negative coordinate becomes (0,0) because snappedPoint starts empty.
            if (intModuloX.Equals(0) && intModuloY.Equals(0))
            {
                if (point.X >= 0 && point.Y >= 0)
                {
                    {
                        snappedPoint.X = intX;
                        snappedPoint.Y = intY;
                    }
                }
            }

            point = snappedPoint;
        }

        public override void ResizeEntityForGroup(Point topLeft, Point rightBottom, bool isAddNMFImage = false)
        {
            // Places the start at its stored ratio inside the new group bounds. Adding 0.5 before
            // truncating rounds to the nearest pixel. For example, group X from 100 to 300 with
            // ratio 0.25 gives 100 + 50.5 = 150.5, which truncates to 150.
            StartCoordinateX = (int)(topLeft.X + (Math.Abs(topLeft.X - rightBottom.X) * (datacomponent.XStartPointRatio) + 0.5));
            StartCoordinateY = (int)(topLeft.Y + (Math.Abs(topLeft.Y - rightBottom.Y) * (datacomponent.YStartPointRatio) + 0.5));
            // Command objects ignore their end ratios and always get a 20 x 20 box from the new
            // start.
            if (IsCommandObjects(datacomponent))
            {
                EndCoordinateX = StartCoordinateX + 20;
                EndCoordinateY = StartCoordinateY + 20;
            }
            else
            {
                EndCoordinateX = (int)(topLeft.X + (Math.Abs(topLeft.X - rightBottom.X) * (datacomponent.XEndPointRatio) + 0.5));
                EndCoordinateY = (int)(topLeft.Y + (Math.Abs(topLeft.Y - rightBottom.Y) * (datacomponent.YEndPointRatio) + 0.5));
            }
            if (type == "LINE")
            {
                From = new ConnectionPoint(StartCoordinate);
                To = new ConnectionPoint(EndCoordinate);
            }
            else
            {
                SelectionRectangle.X = StartCoordinateX;
                SelectionRectangle.Y = StartCoordinateY;
                SelectionRectangle.Width = Math.Abs(StartCoordinateX - EndCoordinateX);
                SelectionRectangle.Height = Math.Abs(StartCoordinateY - EndCoordinateY);
                 // These types are forced square using the smaller side, unless the resize comes
                 // from adding an image. For example, a 60 x 40 box becomes 40 x 40.
                 if(datacomponent.ComponentType == ShapeComponent.SHAPE_COMPONENT.TRIANGLE.ToString() ||
                   datacomponent.ComponentType == ShapeComponent.SHAPE_COMPONENT.DIAMOND.ToString() ||
                   datacomponent.ComponentType == ShapeComponent.SHAPE_COMPONENT.PENTAGON.ToString() ||
                   datacomponent.ComponentType == ShapeComponent.SHAPE_COMPONENT.HEXAGON.ToString() ||
                   datacomponent.ComponentType == ShapeComponent.SHAPE_COMPONENT.OCTAGON.ToString() ||
                   datacomponent.ComponentType == ShapeComponent.SHAPE_COMPONENT.QRCODEDISPLAY.ToString())
                {
                    if (!isAddNMFImage)
                    {
                        if (SelectionRectangle.Height > SelectionRectangle.Width)
                        {
                            SelectionRectangle.Height = SelectionRectangle.Width;
                        }
                        else if (SelectionRectangle.Width > SelectionRectangle.Height)
                        {
                            SelectionRectangle.Width = SelectionRectangle.Height;
                        }
                    }
                }
                // The coordinates and size are read back from the rectangle after any squaring, so
                // the end point follows the trimmed box.
                this.ghostRect = SelectionRectangle;
                EndCoordinateX = SelectionRectangle.Right;
                EndCoordinateY = SelectionRectangle.Bottom;
                StartCoordinateX = SelectionRectangle.X;
                StartCoordinateY = SelectionRectangle.Y;
                Height = SelectionRectangle.Height;
                Width = SelectionRectangle.Width;
                startPointEquiPolygon = GetPolygonStartPoint(SelectionRectangle);
            }
            // The order matters: connectors, polygon and arc or pie points are rebuilt from the
            // new box first, and UpdateData runs last so the data component gets their final
            // values.
            this.UpdateConnectionPoint();
            this.UpdatePolygon(isAddNMFImage);
            this.UpdateArcPiePoints();
            this.UpdateData(isAddNMFImage);
        }

        /// <summary>
        /// This overload just calls the main one with the image flag set to false.
        /// </summary>
        public override void ResizeEntityForGroup(Point topLeft, Point rightBottom)
        {
            this.ResizeEntityForGroup(topLeft, rightBottom, false);
        }

        public override void ProcessReshape(Point pt)
        {
            base.ProcessReshape(pt);
            // The centre is the midpoint of the start and end coordinates, found with integer
            // halving.
            Point ptCenter = new Point((Math.Abs(StartCoordinateX - EndCoordinateX) / 2) + StartCoordinateX, (Math.Abs(StartCoordinateY - EndCoordinateY) / 2) + StartCoordinateY);
            // Connector names are parsed as indices. "0" moves the arc start and changes only the
            // sweep; "1" moves the arc end and changes both angles. A name that is not a number
            // makes int.Parse throw.
            if (int.Parse(ConnectionPointHit.Name) == 0)
            {
                temReshapeStartPoint = pt;
                SweepAngle = (float)ComputeSweepAngle(temReshapeStartPoint, ptCenter, temReshapeEndPoint);
            }
            else if (int.Parse(ConnectionPointHit.Name) == 1)
            {
                temReshapeEndPoint = pt;
                // The start angle is measured from the middle of the rectangle's right edge, which
                // is the 0-degree direction used by GetCoordinate.
                StartAngle = (float)ComputeStartAngle(new Point(SelectionRectangle.X + SelectionRectangle.Width, SelectionRectangle.Y + SelectionRectangle.Height / 2), ptCenter, temReshapeEndPoint);
                SweepAngle = (float)ComputeSweepAngle(temReshapeStartPoint, ptCenter, temReshapeEndPoint);
            }
            isReshapeComponent = true;
        }

        /// <summary>
        /// Returns the first reshape connector that contains the point, or null if none does. It
        /// also records that connector's name in upper case in SelectedConnector.
        /// </summary>
        public override IDrawObject HitReshapeConnector(Point p)
        {
            foreach (ConnectionPoint item in this.reshapeConnectionPoints)
            {
                if (item.Hit(p))
                {
                    SelectedConnector = item.Name.ToUpperInvariant();
                    return item;
                }
            }
            return null;
        }

        public override void Reshape(Point pt)
        {
            base.Reshape(pt);
            // Only arcs and pies change here; other types only get the base behaviour.
            if (type == "ARC" || type == "PIE")
            {
                if (int.Parse(ConnectionPointHit.Name) == 0)
                {
                    // Connector 0 sets Arc_PieStart at the angle where the sweep ends, StartAngle
                    // + SweepAngle, taken modulo 360 so GetCoordinate gets a value below 360.
                    // Connector 1 sets Arc_PieEnd at StartAngle.
                    Point point = GetCoordinate(SelectionRectangle.Width / 2, SelectionRectangle.Height / 2, (StartAngle + SweepAngle) % 360, this.SelectionRectangle);
                    ((ShapeComponent)datacomponent).Arc_PieStart = point;
                }
                else if (int.Parse(ConnectionPointHit.Name) == 1)
                {
                    Point point = GetCoordinate(SelectionRectangle.Width / 2, SelectionRectangle.Height / 2, StartAngle, this.SelectionRectangle);
                    ((ShapeComponent)datacomponent).Arc_PieEnd = point;
                }
                // The dragged connector is moved to the point just computed, and then the
                // connectors are rebuilt from the data, the data is written, the temporary points
                // are reset to (0,0) and the selection is updated.
                ConnectionPointHit.Point = reshapeConnectionPoints[int.Parse(ConnectionPointHit.Name)].Point;
                this.UpdateReshapeConnectionPoint();
                this.UpdateData();
                this.ReInitializeReshapePointArray();
                this.UpdateSelectionRectangle();
            }
        }

        /// <summary>
        /// Returns the point on the ellipse with half-axes a and b, centred in rect, at the given
        /// angle in degrees. Because screen Y grows downward, angles run clockwise. It uses x =
        /// ±1/sqrt(1/a² + tan²/b²) and y = x·tan, with the sign set by the quadrant. For example,
        /// rect (0,0,100,50), a=50, b=25 and 45 degrees give x = y ≈ 22.36, so the result is
        /// (72,47).
        /// </summary>
        public Point GetCoordinate(int a, int b, float rotate, Rectangle rect)
        {
            double posX = 0, posY = 0, degree = 0;

            degree = (double)System.Math.Tan(System.Math.PI * 2 * rotate / 360);
            if ((rotate < 90 && rotate > 0)
                || (rotate > 270 && rotate < 360))
            {
                posX = System.Math.Sqrt(1 / ((1.0 / (a * a)) + (degree * degree) / (b * b)));
                posY = posX * degree;
            }
            else if ((rotate > 90 && rotate < 180)
                || (rotate < 270 && rotate > 180))
            {
                posX = -System.Math.Sqrt(1 / ((1.0 / (a * a)) + (degree * degree) / (b * b)));
                posY = posX * degree;
            }
            else if (rotate == 90 || rotate == 270)
            {
                posY = (rotate == 90) ? rect.Height / 2.0 : -rect.Height / 2.0;
            }
            else if (rotate == 0 || rotate == 360 || rotate == 180)
            {
                posX = (rotate == 180) ? -rect.Width / 2.0 : +rect.Width / 2.0;
            }
            return new Point((int)(posX + rect.Width / 2.0 + rect.X), (int)(posY + rect.Height / 2.0 + rect.Y));
        }

        /// <summary>
        /// Rebuilds the two reshape connectors from the stored arc or pie ends. The names "0" and
        /// "1" are the indices that ProcessReshape and Reshape parse.
        /// </summary>
        public virtual void UpdateReshapeConnectionPoint()
        {
            this.reshapeConnectionPoints.Clear();
            ConnectionPoint block1 = new ConnectionPoint(((ShapeComponent)datacomponent).Arc_PieStart, this.DrawingSite);
            {
                block1.Name = "0";
            }
            ReshapeConnPoints.Add(block1);
            block1 = new ConnectionPoint(((ShapeComponent)datacomponent).Arc_PieEnd, this.DrawingSite);
            {
                block1.Name = "1";
            }
            ReshapeConnPoints.Add(block1);
        }

        /// <summary>
        /// Does nothing in this class; a subclass can override it to change the selection after a
        /// reshape.
        /// </summary>
        public virtual void UpdateSelectionRectangle()
        {
        }

        /// <summary>
        /// In this class no side is ever hit; a subclass can override it to test its own edges.
        /// </summary>
        public virtual bool HitSides(Point tempPoint)
        {
            return false;
        }

        /// <summary>
        /// Loads the temporary reshape points from the stored arc or pie ends. This must happen
        /// before ProcessReshape uses them as the fixed end of an angle.
        /// </summary>
        public virtual void InitializeReshapePointArray()
        {
            temReshapeStartPoint = ((ShapeComponent)datacomponent).Arc_PieStart;
            temReshapeEndPoint = ((ShapeComponent)datacomponent).Arc_PieEnd;
        }

        public virtual void ReInitializeReshapePointArray()
        {
            temReshapeStartPoint = new Point(0, 0);
            temReshapeEndPoint = new Point(0, 0);
        }
        /// <summary>
        /// Gets the angle at commonPoint between startPoint and endPoint using the cosine rule:
        /// (OA² + AB² − OB²) / (2·OA·AB) is the cosine. If either outer point equals the centre, it
        /// keeps StartAngle or uses the arc's end angle. For example, centre (50,50), reference
        /// (100,50) and end (50,100) give a cosine of 0, so the angle is 90.
        /// </summary>
        public double ComputeStartAngle(Point startPoint, Point commonPoint, Point endPoint)
        {
            double startAngle = StartAngle;
            if (startPoint == commonPoint)
            {
                startAngle = StartAngle;
            }
            else if (endPoint == commonPoint)
            {
                startAngle = (StartAngle + SweepAngle) % 360;
            }
            else
            {
                double sideOA = GetLineLength(startPoint, commonPoint);
                double sideAB = GetLineLength(commonPoint, endPoint);
                double sideOB = GetLineLength(startPoint, endPoint);

                //Using Cosine Rule
                double denominator = ((sideOA * sideOA) + (sideAB * sideAB) - (sideOB * sideOB));
                double numerator = (2 * sideOA * sideAB);

                startAngle = (float)System.Math.Acos(denominator / numerator);
                startAngle = (float)(startAngle * 180) / System.Math.PI;

                // Acos only gives 0 to 180 degrees, so an end point on or above the reference
                // point is reflected to 360 − angle. For example, end (50,0) gives 360 − 90 = 270,
                // which matches GetCoordinate's clockwise angles.
                if (endPoint.Y <= startPoint.Y)
                {
                    startAngle = 360 - startAngle;
                }
            }
            return startAngle;
        }
        /// <summary>
        /// Gets the sweep between the two arc ends around the centre. If either end equals the
        /// centre, the sweep is a full 360.
        /// </summary>
        public double ComputeSweepAngle(Point startPoint, Point commonPoint, Point endPoint)
        {
            double sweepAngle = 360;
            if (startPoint == commonPoint || endPoint == commonPoint)
            {
                sweepAngle = 360;
            }
            else
            {
                double sideOA = GetLineLength(startPoint, commonPoint);
                double sideAB = GetLineLength(commonPoint, endPoint);
                double sideOB = GetLineLength(startPoint, endPoint);

                //Using Cosine Rule
                double denominator = (sideOA * sideOA) + (sideAB * sideAB) - (sideOB * sideOB);
                double numerator = 2 * sideOA * sideAB;

                sweepAngle = (float)System.Math.Acos(denominator / numerator);
                sweepAngle = (float)(sweepAngle * 180) / System.Math.PI;

                Point Vector1 = new Point(), Vector2 = new Point();
                Vector1.X = startPoint.X - commonPoint.X;
                Vector1.Y = startPoint.Y - commonPoint.Y;
                Vector2.X = endPoint.X - commonPoint.X;
                Vector2.Y = endPoint.Y - commonPoint.Y;
                //using cross product to determine which direction the turn is
                if (Vector1.X * Vector2.Y - Vector1.Y * Vector2.X >= 0)
                {
                    sweepAngle = 360 - sweepAngle;
                }
            }
            return sweepAngle;
        }

        /// <summary>
        /// Straight-line distance between two points, with the squares worked out in integer
        /// arithmetic before the square root.
        /// </summary>
        private double GetLineLength(Point p1, Point p2)
        {
            return System.Math.Sqrt((p1.X - p2.X) * (p1.X - p2.X) + (p1.Y - p2.Y) * (p1.Y - p2.Y));
        }
    }
}
