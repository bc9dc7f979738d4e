/*
 * Builds and draws the path of a wire from a source connector's end position to a target
 * connector's start position, then keeps that path for hit testing and selection handles. Draw
 * picks one of three orthogonal routes: a five-segment detour when the target lies at or left of
 * the source, a three-segment step around a movable middle X when the heights differ, or a
 * straight line. It colors the pen through FBDGraphicsSettings, overrides the color in Edit mode
 * for selection, draws yellow rhombus handles and blue end boxes for a selected wire, and copies
 * the path points into the wire model. IsHit and IsMousePointOnEndBlueRectangle read the path and
 * end boxes left by the last Draw, so they find nothing before Draw has run.
 */
using FBCommonInterfaces;
using static FBD.FBDGlobal;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using WindLDR.Globals.Enums;

namespace FBDScreenManager.Wire
{
    public class WireView : DrawingView
    {
        /// <summary>
        /// Graphics from the last Draw call; DoLinesIntersect draws on it, so it stays null until
        /// Draw has run.
        /// </summary>
        protected Graphics graphicsObject;
        /// <summary>
        /// Rebuilt on every Draw and read by IsHit, DrawSelectedMarks and GetWirePath;
        /// NonSerialized leaves it out of serialized data.
        /// </summary>
        [NonSerialized]
        GraphicsPath wirePath = new GraphicsPath();
        /// <summary>
        /// Ten-by-ten boxes around the path's first and last points, set only while selection marks
        /// are drawn and reset to Empty at the start of every Draw; an Empty rectangle contains no
        /// point, so hover tests fail for an unselected wire.
        /// </summary>
        private Rectangle rectEnd;
        private Rectangle rectStart;
        protected bool isAnyTerminalHovered = false;

        public WireView(IFBEntity entity)
            : base(entity)
        {
        }


        public override void Draw(FBDGraphicsSettings graphicsObject, Rectangle clientRectangle, Point currentPosition)
        {
            this.graphicsObject = graphicsObject.Graphics;

            IWire wire = this.DrawEntity as IWire;
            IFBConnector pt1 = wire.SourceConnector;
            IFBConnector pt2 = wire.EndConnector;
            // The wire runs from where the source connector ends to where the target connector
            // starts.
            int line1EndPointX = pt1.EndPosition.X;
            int line1EndPointY = pt1.EndPosition.Y;
            Point line1EndPoint = new Point(line1EndPointX, line1EndPointY);
            int line2StartPointX = pt2.StartPosition.X;
            int line2StartPointY = pt2.StartPosition.Y;
            Point line2StartPoint = new Point(line2StartPointX, line2StartPointY);

            Point displacement = wire.Displacement;
            // Middle X for the three-segment route: halfway between the ends plus the wire's
            // stored displacement, e.g. source X 100, target X 300 and displacement X 20 give 220.
            // Both points share this X and differ only in Y, so they are equal exactly when both
            // ends sit at the same height.
            Point line2EndPoint = new Point(line1EndPointX + (line2StartPointX - line1EndPointX) / 2 + displacement.X, line1EndPointY);
            Point line3StartPoint = new Point(line1EndPointX + (line2StartPointX - line1EndPointX) / 2 + displacement.X, line2StartPointY);

            // The previous path is disposed and a new one built, so a GraphicsPath obtained from
            // GetWirePath before this call cannot be used afterwards.
            wirePath.Dispose();
            wirePath = new System.Drawing.Drawing2D.GraphicsPath();
            wirePath.Reset();
            wirePath.ClearMarkers();

            // Target at or left of the source end: the wire loops right of the source, drops
            // below, runs back left and comes up into the target.
            if (line1EndPoint.X - line2StartPoint.X >= 0)
            {
                // Indexes 0, 1 and 2 of DisplacementPoints are read below, so the list must hold
                // at least three entries or the indexing throws.
                List<Point> displacementPoints = wire.DisplacementPoints;
                int lineAdjuster = 5;
                int widthAdjuster = 10;
                int pages = Globals.FBD.FBDGlobalSettings.Settings.HorizontalPages;
                int verticalPages = Globals.FBD.FBDGlobalSettings.Settings.VerticlePages;
                // The drawable area is the page print area times the number of pages in each
                // direction; it bounds every corner point through AdjustWieMovement.
                int width = Globals.FBD.FBDGlobalSettings.Settings.PagePrintAreaWidth * pages;
                int height = Globals.FBD.FBDGlobalSettings.Settings.PagePrintAreaHeight * verticalPages;

                Size autoScrollMinSizeFor100Zoom = new Size((int)(width * 1.0f), (int)(height * 1.0f));
                // First corner: one block width plus 10 right of the source end, moved by the X of
                // displacement index 2, and never left of the source end.
                Point Line2EndPoint = new Point(line1EndPointX + ScreenConstants.FunctionalBlockWidth + widthAdjuster + displacementPoints[2].X, line1EndPoint.Y);
                if (Line2EndPoint.X < line1EndPoint.X)
                    Line2EndPoint.X = line1EndPoint.X;

                AdjustWieMovement(lineAdjuster, widthAdjuster, ref autoScrollMinSizeFor100Zoom, ref Line2EndPoint);

                /* change end position of line 3 . line3 is in the middle of thrid block */
                Point Line3StartPoint = new Point(Line2EndPoint.X, Line2EndPoint.Y + ScreenConstants.FunctionBlockHeight + lineAdjuster + (line2StartPointY - line1EndPointY) + displacementPoints[0].Y);

                // The drop ends one block height plus 5 below the first corner's level shifted by
                // the height difference of the ends, plus the Y of displacement index 0, so the
                // return run passes under the target's height.
                AdjustWieMovement(lineAdjuster, widthAdjuster, ref autoScrollMinSizeFor100Zoom, ref Line3StartPoint);

                // Return column: one block width left of the target start, moved by the X of
                // displacement index 1.
                Point line4StartPoint = new Point(line2StartPoint.X - ScreenConstants.FunctionalBlockWidth + displacementPoints[1].X, line2StartPoint.Y);
                AdjustWieMovement(lineAdjuster, widthAdjuster, ref autoScrollMinSizeFor100Zoom, ref line4StartPoint);

                //end position of line 4. line 4 is in the middle of span between second block and third block
                Point line4EndPoint = new Point(line4StartPoint.X, Line3StartPoint.Y);
                AdjustWieMovement(lineAdjuster, widthAdjuster, ref autoScrollMinSizeFor100Zoom, ref line4EndPoint);

                // Starts as a copy of the return column at the target's height, so the fourth
                // segment is vertical and the fifth runs straight into the target.
                Point line5StartPoint = new Point(line4StartPoint.X, line4StartPoint.Y);
                AdjustWieMovement(lineAdjuster, widthAdjuster, ref autoScrollMinSizeFor100Zoom, ref line5StartPoint);

                // Keeps the return column from lying right of the target start; both points move
                // together so the fourth segment stays vertical.
                if (line4EndPoint.X > line2StartPoint.X)
                {
                    line4EndPoint.X = line2StartPoint.X;
                    line5StartPoint.X = line2StartPoint.X;
                }

                //start drawing the wire
                wirePath.AddLine(line1EndPoint, Line2EndPoint);
                // A marker is set after each segment, recording segment boundaries in the path.
                wirePath.SetMarkers();
                wirePath.AddLine(Line2EndPoint, Line3StartPoint);
                wirePath.SetMarkers();
                wirePath.AddLine(Line3StartPoint, line4EndPoint);
                wirePath.SetMarkers();
                wirePath.AddLine(line4EndPoint, line5StartPoint);
                wirePath.SetMarkers();
                wirePath.AddLine(line5StartPoint, line2StartPoint);
                wirePath.SetMarkers();
            }
            else if (!line2EndPoint.Equals(line3StartPoint))
            {
                // Clamps the middle X into the span between the ends; e.g. source 100, target 300
                // and displacement -150 give 50, which becomes 100, and any value at or past 300
                // becomes 300.
                if (line2EndPoint.X < line1EndPoint.X)
                {
                    line2EndPoint.X = line1EndPoint.X;
                    line3StartPoint.X = line1EndPoint.X;
                }
                else if (line3StartPoint.X >= line2StartPoint.X)
                {
                    line2EndPoint.X = line2StartPoint.X;
                    line3StartPoint.X = line2StartPoint.X;
                }

                wirePath.AddLine(line1EndPoint, line2EndPoint);
                wirePath.SetMarkers();
                wirePath.AddLine(line2EndPoint, line3StartPoint);
                wirePath.SetMarkers();
                wirePath.AddLine(line3StartPoint, line2StartPoint);
                wirePath.SetMarkers();
            }
            else
            {
                // Same height at both ends: one straight segment, whatever the displacement.
                wirePath.AddLine(line1EndPoint, line2StartPoint);
                wirePath.SetMarkers();
            }


            // Usually one of the shared settings pens, so the width and color changes below affect
            // it directly, which is why the steps after drawing restore it.
            Pen tmpTagLinePen = graphicsObject.GetDrawingPen(this.DrawEntity as IWire);
            tmpTagLinePen.Width = GetLineWidth(graphicsObject);
            // The mode is read from the global Settings instance, not the settings object passed
            // in; in Edit mode a selected wire draws red, or transparent when IsWireTransparent is
            // set, and an unselected one black, while other modes keep the state-based color.
            if (FBDGraphicsSettings.Settings.EditMode ==
                EnumEditorMode.Edit)
            {
                if (IsSelected)
                {
                    if (IsWireTransparent)
                    {
                        tmpTagLinePen.Color = Color.Transparent;
                    }
                    else
                    {
                        tmpTagLinePen.Color = Color.Red;
                    }
                }
                else
                {
                    tmpTagLinePen.Color = Color.Black;
                }
            }


            graphicsObject.Graphics.DrawPath(tmpTagLinePen, wirePath);

            // Cleared before the marks may set them again, so the end boxes always belong to the
            // latest drawing.
            rectStart = Rectangle.Empty;
            rectEnd = Rectangle.Empty;
            if (!IsWireTransparent)
            {
                // Selection marks appear only in Edit mode on a selected wire that is not
                // transparent.
                if (IsSelected)
                {
                    if (FBDGraphicsSettings.Settings.EditMode ==
                        EnumEditorMode.Edit)
                    {
                        DrawSelectedMarks(graphicsObject.Graphics, clientRectangle, currentPosition, ref wire);
                    }
                }
            }
            if (FBDGraphicsSettings.Settings.EditMode ==
                EnumEditorMode.Edit)
            {
                // Puts the shared pen back to black after the selection color was applied.
                tmpTagLinePen.Color = Color.Black;
            }
            else if (FBDGraphicsSettings.Settings.EditMode ==
                EnumEditorMode.Monitor || FBDGraphicsSettings.Settings.EditMode ==
                EnumEditorMode.Simulation
                )
            {
                // In Monitor and Simulation the three shared pens are disposed and replaced with
                // default pens, undoing the width set above before the next block or wire asks for
                // one.
                graphicsObject.NormalPen?.Dispose();
                graphicsObject.SimulationPen?.Dispose();
                graphicsObject.ExecutionOnPen?.Dispose();
                graphicsObject.NormalPen = new Pen(Brushes.Black, 1.5f);
                graphicsObject.SimulationPen = new Pen(Brushes.Blue);
                graphicsObject.ExecutionOnPen = new Pen(Brushes.Red);
            }
            // A new list is filled on each draw, so the wire model holds the route that was just
            // drawn.
            wire.WirePath = new List<PointF>();
            wire.WirePath.AddRange(wirePath.PathPoints);
        }

        /// <summary>
        /// Draws a filled black dot, 10 by 10, centered on the given point, on the Graphics kept
        /// from the last Draw.
        /// </summary>
        public void DoLinesIntersect(PointF pt)
        {
            Pen blackPen = new Pen(Brushes.Black, ScreenConstants.PenWidth / 2F);

            int x = (int)pt.X;
            int y = (int)pt.Y;

            Rectangle rectangle1 = new Rectangle(new Point(x, y), new Size());

            rectangle1.Inflate(5, 5);

            graphicsObject.DrawEllipse(blackPen, rectangle1);

            graphicsObject.FillEllipse(Brushes.Black, rectangle1);
            blackPen.Dispose();
        }

        private void DrawSelectedMarks(Graphics graphicsObject, Rectangle clientRectangle, Point currentPosition, ref IWire wire)
        {
            Point[] polygonPoints = new Point[4];
            // RombusPoint is rebuilt on each call from the rhombus handles drawn here.
            wire.RombusPoint = new List<Point[]>();

            PointF[] points = wirePath.PathPoints;
            Pen magentaPen = new Pen(Brushes.Black, ScreenConstants.PenWidth / 2F);
            int length;
            length = wirePath.PointCount;
            Rectangle rectangle1;
            // Blue squares go on the first and last path points and also set the hover boxes;
            // rhombus handles go on segment midpoints found from the middle index.
            for (int i = 0; i < length; i++)
            {
                rectangle1 = new Rectangle(new Point((int)points[i].X, (int)points[i].Y), new Size());

                rectangle1.Inflate(5, 5);
                if (i == 0 || i == length - 1)
                {
                    graphicsObject.DrawRectangle(magentaPen, rectangle1);
                    graphicsObject.FillRectangle(Brushes.Blue, rectangle1);
                    rectStart = new Rectangle(new Point((int)points[0].X, (int)points[0].Y), new Size());
                    rectStart.Inflate(5, 5);
                    rectEnd = new Rectangle(new Point((int)points[length - 1].X, (int)points[length - 1].Y), new Size());
                    rectEnd.Inflate(5, 5);
                }
                if (i > 0)
                {
                    // middle is half the point count, rounded down, and the first rhombus sits
                    // halfway between points middle - 1 and middle. These handles are redrawn at
                    // the same places on every pass with i above 0; the ones guarded by i == 1 are
                    // stored in RombusPoint only once.
                    int middle = length / 2, secondValue;
                    rectangle1 = new Rectangle(new Point((int)(points[middle].X + points[middle - 1].X) / 2, (int)(points[middle].Y + points[middle - 1].Y) / 2), new Size());
                    rectangle1.Inflate(10, 10);
                    GetAndFillRombhus(graphicsObject, magentaPen, rectangle1, ref polygonPoints);
                    if (i == 1)
                        wire.RombusPoint.Add(polygonPoints);
                    // When middle is 4, another handle goes halfway between points 5 and 6, built
                    // on a 10 by 10 box instead of 20 by 20.
                    if (middle == 4)
                    {
                        rectangle1 = new Rectangle(new Point((int)(points[middle + 1].X + points[middle + 2].X) / 2, (int)(points[middle + 1].Y + points[middle + 2].Y) / 2), new Size());
                        rectangle1.Inflate(5, 5);
                        GetAndFillRombhus(graphicsObject, magentaPen, rectangle1, ref polygonPoints);
                        wire.RombusPoint.Add(polygonPoints);
                    }
                    if (middle == 3)
                    {
                        rectangle1 = new Rectangle(new Point((int)(points[middle].X + points[middle + 1].X) / 2, (int)(points[middle].Y + points[middle + 1].Y) / 2), new Size());
                        rectangle1.Inflate(10, 10);
                        GetAndFillRombhus(graphicsObject, magentaPen, rectangle1, ref polygonPoints);
                        if (i == 1)
                            wire.RombusPoint.Add(polygonPoints);
                    }
                    // A further handle goes on the segment starting at middle - 2; excluding 0 and
                    // -1 means it appears only when middle is 3 or more.
                    secondValue = middle - 2;
                    if (secondValue != 0 && secondValue != -1)
                    {
                        rectangle1 = new Rectangle(new Point((int)(points[secondValue].X + points[secondValue + 1].X) / 2, (int)(points[secondValue].Y + points[secondValue + 1].Y) / 2), new Size());
                        rectangle1.Inflate(10, 10);
                        GetAndFillRombhus(graphicsObject, magentaPen, rectangle1, ref polygonPoints);
                        if (i == 1)
                            wire.RombusPoint.Add(polygonPoints);
                    }
                }
            }
            magentaPen.Dispose();
        }
        /// <summary>
        /// This method will check mouse hover on the wire's blue rectangle
        /// </summary>
        /// <param name="currentPosition"></param>
        public override void IsMousePointOnEndBlueRectangle(Point currentPosition)
        {
            // Hovering one end box records the opposite end's box as HoveredRectEndWireConnector,
            // e.g. hovering the start stores rectEnd.
            if (rectStart.Contains(currentPosition) ||
                        rectEnd.Contains(currentPosition))
            {
                this.IsWireEndRectConnectorHovered = true;
                if (rectStart.Contains(currentPosition))
                {
                    this.HoveredRectEndWireConnector = rectEnd;
                }
                else if (rectEnd.Contains(currentPosition))
                {
                    this.HoveredRectEndWireConnector = rectStart;
                }
            }
            else
            {
                // Outside both boxes the hover flag is cleared and the stored box set to zero
                // size.
                this.IsWireEndRectConnectorHovered = false;
                this.HoveredRectEndWireConnector = new Rectangle(0, 0, 0, 0);
            }

        }
        private void GetAndFillRombhus(Graphics graphicsObject, Pen pen, Rectangle rect, ref Point[] polygonPoints)
        {
            // Left and right points sit at mid-height, top and bottom points a sixth of the height
            // in from the edges and 10 in from the left and right sides. For a 20 by 20 box that
            // puts top and bottom at the center X, giving a diamond 20 wide and 14 tall; the same
            // array is returned through polygonPoints.
            Point l = new Point(rect.Left, rect.Top + rect.Height / 2);
            Point t = new Point(rect.Left + 10, rect.Top + rect.Height / 6);
            Point r = new Point(rect.Right, rect.Top + rect.Height / 2);
            Point b = new Point(rect.Right - 10, rect.Bottom - rect.Height / 6);
            Point[] points = { l, t, r, b };
            graphicsObject.DrawPolygon(pen, points);
            graphicsObject.FillPolygon(Brushes.Yellow, points);
            polygonPoints = points;
        }

        public override bool IsHit(int xValue, int yValue)
        {
            // A point hits when it lies within 5 of a segment's line and inside its extent: the
            // horizontal test uses the first point's Y, the vertical test its X, which fits the
            // axis-aligned segments Draw builds. Example: for segment (100,50)-(200,50), (150,53)
            // hits, while (205,50) misses because the extent is not widened.
            int adjustmentValue = 5;
            for (int i = 0; i < wirePath.PointCount - 1; i++)
            {
                //Horizontal hit testing
                if (Math.Abs(wirePath.PathData.Points[i].Y - yValue) <= adjustmentValue)
                {
                    int minValue = Math.Min((int)wirePath.PathData.Points[i].X, (int)wirePath.PathData.Points[i + 1].X);
                    int maxValue = Math.Max((int)wirePath.PathData.Points[i + 1].X, (int)wirePath.PathData.Points[i].X);
                    if (minValue <= xValue && xValue <= maxValue)
                    {
                        return true;
                    }
                }

                //Vertical hit testing
                if (Math.Abs(wirePath.PathData.Points[i].X - xValue) <= adjustmentValue)
                {
                    int minValue = Math.Min((int)wirePath.PathData.Points[i].Y, (int)wirePath.PathData.Points[i + 1].Y);
                    int maxValue = Math.Max((int)wirePath.PathData.Points[i + 1].Y, (int)wirePath.PathData.Points[i].Y);
                    if (minValue <= yValue && yValue <= maxValue)
                    {
                        return true;
                    }
                }
            }
            // The end-box hover state is updated only when no segment was hit, and a hovered end
            // box also counts as a hit.
            this.IsMousePointOnEndBlueRectangle(new Point(xValue, yValue));
            if (isWireEndRectConnectorHovered)
            {
                return true;
            }
            return false;
        }
        public override bool IsHit(Point point)
        {
            return this.IsHit(point.X, point.Y);
        }

        /// <summary>
        /// Gets the width of the line according to the monitor DPI
        /// </summary>
        private float GetLineWidth(FBDGraphicsSettings gs)
        {
            // Uses the source block's output width, the same value OutputConnectorView uses, so
            // the wire matches the output line it starts from after DPI scaling.
            return (DrawEntity as IWire).SourceConnector.FunctionBlock.GetDrawingLineWidthOfOutConnenctor()
                * gs.Graphics.DpiX / gs.Graphics.DpiY;
        }

        /// <summary>
        /// Clamps one point into the drawable area, changing at most one coordinate per call:
        /// negative X becomes 10, else negative Y becomes 10, else X above width - 2 ×
        /// lineAdjuster, or failing that Y above height - 2 × widthAdjuster, is cut to that limit.
        /// Example: width 2000 and lineAdjuster 5 turn X 2100 into 1990. A point out of range on
        /// both axes keeps one of them.
        /// </summary>
        private static void AdjustWieMovement(int lineAdjuster, int widthAdjuster, ref Size autoScrollMinSizeFor100Zoom,
            ref Point line1EndPoint)
        {
            if (line1EndPoint.X < 0)
            {
                line1EndPoint = new Point(10, line1EndPoint.Y);
            }
            else if (line1EndPoint.Y < 0)
            {
                line1EndPoint = new Point(line1EndPoint.X, 10);
            }
            else
            {
                int maxX = autoScrollMinSizeFor100Zoom.Width - lineAdjuster * 2;
                int maxY = autoScrollMinSizeFor100Zoom.Height - widthAdjuster * 2;
                if (line1EndPoint.X > maxX)
                {
                    line1EndPoint = new Point(maxX, line1EndPoint.Y);
                }
                else if (line1EndPoint.Y > maxY)
                {
                    line1EndPoint = new Point(line1EndPoint.X, maxY);
                }
            }
        }

        /// <summary>
        /// Exposes the current path; Draw disposes whatever path this holds, including one assigned
        /// here, and replaces it.
        /// </summary>
        public GraphicsPath GetWirePath
        {
            get { return wirePath; }
            set { wirePath = value; }
        }
    }
}
