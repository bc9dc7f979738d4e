/*
 * Draws a closed rectangle shape, whether plain, with curved corners or with straight-cut corners,
 * and draws the ghost outline of any selected shape while it is being moved or resized.
 * DrawRectangle first asks for a corner path, then fills it through
 * DrawSpecialPatternForRectangle, then strokes the outline or its shadow edges over the fill.
 * DrawGhostShapeWhileMoving draws ellipses and arcs straight onto the device context and collects
 * every other edge as a point pair. AddGhostLines merges those pairs into the shared
 * WNVHelperFunction.GhostLines list, and CheckHasCoincide with IsPointOnSameLine skips or trims
 * segments that overlap ones already stored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using WindOINV3.CDC;
using WindOINV3.Common.Enums;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.GlobalLibrary;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;

namespace WindOINV3.Drawing.DrawObjects
{
    public partial class DrawShape : DrawComponent
    {
        #region #Handler drawing rectangle
        void DrawRectangle(Graphics graphics)
        {
            // The path is filled only for the curve or straight round types below, and is disposed
            // at the end of the method on every branch that returns normally.
            GraphicsPath graphicPath = new GraphicsPath();
            int roundRadius = ((ClosedShapeComponent)(this.datacomponent)).RoundRadius;
            if (((ClosedShapeComponent)(this.datacomponent)).RoundType == ShapeRoundType.E_CURVE)
            {
                // Builds the rounded-corner outline into graphicPath, which both the fill and the
                // outline strokes below reuse.
                GetGraphicsPathForRectangleCURVE(ref graphicPath);
            }
            else if (((ClosedShapeComponent)(this.datacomponent)).RoundType == ShapeRoundType.E_STRAIGHT)
            {
                GetGraphicsPathForRectangleSTRAIGHT(ref graphicPath);
            }
            // The fill is painted before any outline so that the edges and shadow lines drawn
            // afterwards stay visible on top of it.
            DrawSpecialPatternForRectangle(graphics, graphicPath);

            // The two pens swap with the shadow mode: with E_OFF_SHADOW the top and left edges go
            // black and the bottom and right go white, and any other mode reverses this, which
            // gives a raised or sunken look.
            Pen shdwCol = ((ClosedShapeComponent)(this.datacomponent)).Shadow == (int)eShadow.E_OFF_SHADOW ? Pens.Black : Pens.White;
            Pen shdwCol1 = ((ClosedShapeComponent)(this.datacomponent)).Shadow == (int)eShadow.E_OFF_SHADOW ? Pens.White : Pens.Black;
            Rectangle ghostRect1 = ghostRect;
            // While a group is selected the ghost follows the group's bounds rather than this
            // shape's own ghostRect.
            if (WNVHelperFunction.IsGroupedObject)
            {
                ghostRect1 = WNVHelperFunction.GroupRectangle;
            }
            // With RoundType 0 the outline comes straight from SelectionRectangle and graphicPath
            // plays no part in the stroke.
            if (((ClosedShapeComponent)(this.datacomponent)).RoundType == 0)
            {
                if (((ClosedShapeComponent)(this.datacomponent)).Shadow == (int)eShadow.E_NO_SHADOW)
                {
                    // Only a selected shape that is being resized with a one-pixel pen draws the
                    // ghost outline instead of its real edge; every other case draws the real
                    // outline.
                    if (DrawingSite.DrawObject.isResizeComponent && IsSelected && DefaultPen.Width == 1)
                    {
                        DrawRectangleWhileMovingForNone(graphics, ghostRect1);
                    }
                    else
                    {
                        graphics.DrawRectangle(DefaultPen, SelectionRectangle);
                    }
                }
                else if (((ClosedShapeComponent)(this.datacomponent)).Shadow == (int)eShadow.E_OFF_SHADOW
                    || ((ClosedShapeComponent)(this.datacomponent)).Shadow == (int)eShadow.E_ON_SHADOW)
                {
                    if (DrawingSite.DrawObject.isResizeComponent && IsSelected && DefaultPen.Width == 1)
                    {
                        DrawRectangleWhileMovingForNoneShadow(graphics, ghostRect1);
                        // The shadow ghost is drawn before the plain ghost, so the plain outline
                        // ends up on top.
                        DrawRectangleWhileMovingForNone(graphics, ghostRect1);
                    }
                    else
                    {
                        // The bottom shadow edge is inset by the pen width and starts a further
                        // shdwCol.Width in from the left, so it does not overlap the top-left
                        // corner pixels. Example: X=10, Bottom=70, Right=110 with both widths 1
                        // draws from (12,69) to (109,69).
                        graphics.DrawLine(shdwCol1, SelectionRectangle.X + (int)DefaultPen.Width + shdwCol.Width, (SelectionRectangle.Bottom - (int)DefaultPen.Width), (SelectionRectangle.Right - (int)DefaultPen.Width), (SelectionRectangle.Bottom - (int)DefaultPen.Width));
                        graphics.DrawLine(shdwCol1, (SelectionRectangle.Right - (int)DefaultPen.Width), SelectionRectangle.Y + (int)DefaultPen.Width + shdwCol.Width, (SelectionRectangle.Right - (int)DefaultPen.Width), (SelectionRectangle.Bottom - (int)DefaultPen.Width));

                        // Top and left edges sit one pen width inside the rectangle and use
                        // shdwCol, the opposite colour to the bottom and right edges drawn just
                        // above.
                        graphics.DrawLine(shdwCol, SelectionRectangle.X + (int)DefaultPen.Width, SelectionRectangle.Y + (int)DefaultPen.Width, SelectionRectangle.Right - (int)DefaultPen.Width, SelectionRectangle.Y + (int)DefaultPen.Width);
                        graphics.DrawLine(shdwCol, SelectionRectangle.X + (int)DefaultPen.Width, SelectionRectangle.Y + (int)DefaultPen.Width, SelectionRectangle.X + (int)DefaultPen.Width, SelectionRectangle.Bottom - (int)DefaultPen.Width);
                        // A black frame on the exact SelectionRectangle is drawn last, around the
                        // inset shadow lines.
                        graphics.DrawRectangle(System.Drawing.Pens.Black, SelectionRectangle);
                    }
                }
            }
            else if (((ClosedShapeComponent)(this.datacomponent)).RoundType == ShapeRoundType.E_CURVE)
            {
                // The outline is inset twice by one pixel on each side. Example:
                // SelectionRectangle (10,10,100,60) gives rectangle1 (11,11,98,58) and rectangle2
                // (12,12,96,56), with Right 108 and Bottom 68.
                Rectangle rectangle1 = new Rectangle(SelectionRectangle.X + 1, SelectionRectangle.Y + 1, SelectionRectangle.Width - 2, SelectionRectangle.Height - 2);
                Rectangle rectangle2 = new Rectangle(rectangle1.X + 1, rectangle1.Y + 1, rectangle1.Width - 2, rectangle1.Height - 2);
                // The eight points are where the straight edges meet the corners, roundRadius-1
                // pixels in from each corner. Example with the rectangle above and radius 8: p1
                // (12,19), p2 (19,12), p3 (101,12), p4 (108,19), p5 (108,61), p6 (101,68), p7
                // (19,68), p8 (12,61).
                Point p1 = new Point(rectangle2.X, rectangle2.Y + roundRadius - 1); //Left,V1
                Point p2 = new Point(rectangle2.X + roundRadius - 1, rectangle2.Y); //H1,Top
                Point p3 = new Point(rectangle2.Right - roundRadius + 1, rectangle2.Y); //H2,Right
                Point p4 = new Point(rectangle2.Right, rectangle2.Y + roundRadius - 1);//V2,Bottom
                Point p5 = new Point(rectangle2.Right, rectangle2.Bottom - roundRadius + 1);
                Point p6 = new Point(rectangle2.Right - roundRadius + 1, rectangle2.Bottom); //H3
                Point p7 = new Point(rectangle2.X + roundRadius - 1, rectangle2.Bottom); //H4
                Point p8 = new Point(rectangle2.X, rectangle2.Bottom - roundRadius + 1);//V3

                // The array is passed to the shadow ghost helper so it can use the same corner
                // points.
                Point[] points = new Point[8];
                points[0] = p1;
                points[1] = p2;
                points[2] = p3;
                points[3] = p4;
                points[4] = p5;
                points[5] = p6;
                points[6] = p7;
                points[7] = p8;
                if (((ClosedShapeComponent)(this.datacomponent)).Shadow == (int)eShadow.E_OFF_SHADOW || ((ClosedShapeComponent)(this.datacomponent)).Shadow == (int)eShadow.E_ON_SHADOW)
                {
                    // A radius of 1 or less would give an arc box of zero or negative size, so no
                    // arcs are drawn then.
                    if (roundRadius > 1)
                    {
                        // Each arc box is 2*radius-2 wide, so its ends land exactly on the corner
                        // points. Example: radius 8 gives a 14-pixel box at (12,12) centred at
                        // (19,19), which runs from p1 (12,19) at 180 degrees to p2 (19,12) at 270
                        // degrees.
                        graphics.DrawArc(shdwCol, rectangle2.X, rectangle2.Y, (2 * roundRadius) - 2, (2 * roundRadius) - 2, 180, 90);
                        graphics.DrawArc(shdwCol, rectangle2.X, rectangle2.Bottom - (2 * roundRadius) + 2, (2 * roundRadius) - 2, (2 * roundRadius) - 2, 90, 90);
                        // The right-hand arcs use shdwCol1 to match the right and bottom edges,
                        // while the left-hand arcs use shdwCol to match the top and left.
                        graphics.DrawArc(shdwCol1, rectangle2.Right - (2 * roundRadius) + 2, rectangle2.Y, (2 * roundRadius) - 2, (2 * roundRadius) - 2, 270, 90);
                        graphics.DrawArc(shdwCol1, rectangle2.Right - (2 * roundRadius) + 2, rectangle2.Bottom - (2 * roundRadius) + 2, (2 * roundRadius) - 2, (2 * roundRadius) - 2, 0, 90);
                    }

                    if (DrawingSite.DrawObject.isResizeComponent && IsSelected && DefaultPen.Width == 1)
                    {
                        DrawRectangleWhileMovingForCurveStraightShadow(graphics, graphicPath, points, ghostRect1);
                        DrawRectangleWhileMovingForCurveStraight(graphics, graphicPath, ghostRect1);
                    }
                    else
                    {
                        // These four straight edges join the arcs drawn above: the left edge is p8
                        // to p1, the top p2 to p3, the right p4 to p5 and the bottom p6 to p7.
                        graphics.DrawLine(shdwCol, p8.X, p8.Y, p1.X, p1.Y);
                        graphics.DrawLine(shdwCol, p2.X, p2.Y, p3.X, p3.Y);
                        graphics.DrawLine(shdwCol1, p4.X, p4.Y, p5.X, p5.Y);
                        graphics.DrawLine(shdwCol1, p6.X, p6.Y, p7.X, p7.Y);

                        // The full corner path is stroked in black over the shadow edges, as the
                        // plain-rectangle branch does with its black frame.
                        graphics.DrawPath(System.Drawing.Pens.Black, graphicPath);
                    }
                }
                else
                {
                    if (DrawingSite.DrawObject.isResizeComponent && IsSelected && DefaultPen.Width == 1)
                    {
                        DrawRectangleWhileMovingForCurveStraight(graphics, graphicPath, ghostRect1);
                    }
                    else
                    {
                        // Without a shadow only the corner path is stroked, using the shape's own
                        // pen.
                        graphics.DrawPath(DefaultPen, graphicPath);
                    }

                }
            }
            else if (((ClosedShapeComponent)(this.datacomponent)).RoundType == ShapeRoundType.E_STRAIGHT)
            {
                // The same two one-pixel insets and the same eight corner points as the curve
                // branch, here joined by straight diagonal cuts instead of arcs.
                Rectangle rectangle1 = new Rectangle(SelectionRectangle.X + 1, SelectionRectangle.Y + 1, SelectionRectangle.Width - 2, SelectionRectangle.Height - 2);
                Rectangle rectangle2 = new Rectangle(rectangle1.X + 1, rectangle1.Y + 1, rectangle1.Width - 2, rectangle1.Height - 2);

                Point p1 = new Point(rectangle2.X, rectangle2.Y + roundRadius - 1); //Left,V1
                Point p2 = new Point(rectangle2.X + roundRadius - 1, rectangle2.Y); //H1,Top
                Point p3 = new Point(rectangle2.Right - roundRadius + 1, rectangle2.Y); //H2,Right
                Point p4 = new Point(rectangle2.Right, rectangle2.Y + roundRadius - 1);//V2,Bottom
                Point p5 = new Point(rectangle2.Right, rectangle2.Bottom - roundRadius + 1);
                Point p6 = new Point(rectangle2.Right - roundRadius + 1, rectangle2.Bottom); //H3
                Point p7 = new Point(rectangle2.X + roundRadius - 1, rectangle2.Bottom); //H4
                Point p8 = new Point(rectangle2.X, rectangle2.Bottom - roundRadius + 1);//V3

                Point[] points = new Point[8];
                points[0] = p1;
                points[1] = p2;
                points[2] = p3;
                points[3] = p4;
                points[4] = p5;
                points[5] = p6;
                points[6] = p7;
                points[7] = p8;

                if (((ClosedShapeComponent)(this.datacomponent)).Shadow == (int)eShadow.E_OFF_SHADOW || ((ClosedShapeComponent)(this.datacomponent)).Shadow == (int)eShadow.E_ON_SHADOW)
                {
                    // The four diagonal corner cuts are drawn before the check for a resize, so
                    // they appear even when the ghost outline replaces the edges.
                    graphics.DrawLine(shdwCol, p7.X, p7.Y, p8.X, p8.Y);
                    graphics.DrawLine(shdwCol, p1.X, p1.Y, p2.X, p2.Y);
                    graphics.DrawLine(shdwCol1, p3.X, p3.Y, p4.X, p4.Y);
                    graphics.DrawLine(shdwCol1, p5.X, p5.Y, p6.X, p6.Y);
                    if (DrawingSite.DrawObject.isResizeComponent && IsSelected && DefaultPen.Width == 1)
                    {
                        // Here the plain ghost is drawn before the shadow ghost, which is the
                        // reverse of the curve branch.
                        DrawRectangleWhileMovingForCurveStraight(graphics, graphicPath, ghostRect1);
                        DrawRectangleWhileMovingForCurveStraightShadow(graphics, graphicPath, points, ghostRect1);
                    }
                    else
                    {
                        // The same edge pairs as the curve branch, joining the diagonal cuts drawn
                        // above into a closed outline.
                        graphics.DrawLine(shdwCol, p8.X, p8.Y, p1.X, p1.Y);
                        graphics.DrawLine(shdwCol, p2.X, p2.Y, p3.X, p3.Y);
                        graphics.DrawLine(shdwCol1, p4.X, p4.Y, p5.X, p5.Y);
                        graphics.DrawLine(shdwCol1, p6.X, p6.Y, p7.X, p7.Y);

                        graphics.DrawPath(System.Drawing.Pens.Black, graphicPath);
                    }
                }
                else
                {
                    if (DrawingSite.DrawObject.isResizeComponent && IsSelected && DefaultPen.Width == 1)
                    {
                        DrawRectangleWhileMovingForCurveStraight(graphics, graphicPath, ghostRect1);
                    }
                    else
                    {
                        graphics.DrawPath(DefaultPen, graphicPath);
                    }
                }
            }
            graphicPath.Dispose();
        }

        /// <summary>
        /// Fills the rectangle with its special pattern
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="graphicPath"></param>
        private void DrawSpecialPatternForRectangle(Graphics graphics, GraphicsPath graphicPath)
        {
            // Nothing is filled when the pattern is E_NONE, so the shape stays transparent inside
            // its outline.
            if ((((ClosedShapeComponent)(this.datacomponent)).SpeclPattern != (int)ePattern.E_NONE))
            {
                // With no rounding the fill covers SelectionRectangle directly; the other round
                // types fill graphicPath so the fill does not show past the cut or curved corners.
                if (((ClosedShapeComponent)(this.datacomponent)).RoundType == (int)eRoundRectType.E_ROUNDRECT_NONE)
                {
                    // The brush checks run in a fixed order (solid, hatch, linear gradient, path
                    // gradient) and only the first that matches is used.
                    if (UseSolidBrush())
                    {
                        graphics.FillRectangle(SolidBrush, SelectionRectangle);
                    }
                    else if (UseHatchBrush())
                    {
                        graphics.FillRectangle(HatchBrush, SelectionRectangle);
                    }
                    else if (UseLinearGradationBrush())
                    {
                        // The gradient brushes are refreshed from the component before filling, so
                        // they match the current rectangle and colours; the solid and hatch
                        // brushes are used as they are.
                        UpdateBrush((ClosedShapeComponent)(this.datacomponent));
                        graphics.FillRectangle(LinearGrBrush, SelectionRectangle);
                    }
                    else if (UsePathGradationBrush())
                    {
                        UpdateBrush((ClosedShapeComponent)(this.datacomponent));
                        graphics.FillRectangle(PathGrBrush, SelectionRectangle);
                    }
                }
                else
                {
                    if (UseSolidBrush())
                    {
                        graphics.FillPath(SolidBrush, graphicPath);
                    }
                    else if (UseHatchBrush())
                    {
                        graphics.FillPath(HatchBrush, graphicPath);
                    }
                    else if (UseLinearGradationBrush())
                    {
                        UpdateBrush((ClosedShapeComponent)(this.datacomponent));
                        graphics.FillPath(LinearGrBrush, graphicPath);
                    }
                    else if (UsePathGradationBrush())
                    {
                        UpdateBrush((ClosedShapeComponent)(this.datacomponent));
                        graphics.FillPath(PathGrBrush, graphicPath);
                    }
                }
            }
        }
        #endregion

        #region #Handler drawing ghost moving Shape
        public override void DrawGhostShapeWhileMoving(Graphics graphics)
        {
            // AutoScrollPosition is negative once the view is scrolled, so negating it gives the
            // scroll distance. Example: scrolled 50 pixels right gives viewLeft 50, and a ghost
            // left edge of 100 at scale 1 lands at device x 50.
            int viewLeft = -DrawingSite.AutoScrollPosition.X;
            int viewTop = -DrawingSite.AutoScrollPosition.Y;
            // Only a selected shape that is being resized or moved draws a ghost; otherwise the
            // method does nothing.
            if ((DrawingSite.DrawObject.isResizeComponent && IsSelected) || (DrawingSite.DrawObject.isComponentBeingMoved && IsSelected))
            {
                // Edges collected here are drawn together after the switch through the shared
                // ghost line list, not one by one.
                List<Point[]> Lines = new List<Point[]>();

                // Coordinates are multiplied by the page scale by hand because the drawing below
                // goes through the raw device context rather than through Graphics.
                float ScaleFactor = graphics.PageScale;
                // While the HDC is held the Graphics object can't be drawn on; it is released at
                // the end only after the earlier device context state has been put back.
                IntPtr HDC1 = graphics.GetHdc();
                // The previous object and the previous mix mode are kept so that both can be
                // restored in reverse order once the ghost is drawn.
                IntPtr hold = Win32.SelectObject(HDC1, Win32.GetStockObject(5));
                int mode = Win32.SetROP2(HDC1, 6);
                switch (this.datacomponent.ComponentType)
                {
                    case "LINE":
                        // Points added to Lines are scaled but not shifted by viewLeft or viewTop,
                        // unlike the coordinates passed directly to the Win32 calls.
                        Point p1 = new Point((int)(ghostFrom.X * ScaleFactor), (int)(ghostFrom.Y * ScaleFactor));
                        Point p2 = new Point((int)(ghostTo.X * ScaleFactor), (int)(ghostTo.Y * ScaleFactor));
                        Lines.Add(new Point[] { p1, p2 });
                        break;
                    case "CIRCLE":
                        Win32.Ellipse(HDC1, (int)(ghostRect.Left * ScaleFactor - viewLeft), (int)(ghostRect.Top * ScaleFactor - viewTop), (int)(ghostRect.Right * ScaleFactor - viewLeft), (int)(ghostRect.Bottom * ScaleFactor - viewTop));
                        break;
                    case "ARC":
                        // An empty or inverted ghost rectangle draws no arc, which also avoids
                        // computing angle points on a zero-size ellipse.
                        if (ghostRect.Height > 0 && ghostRect.Width > 0)
                        {
                            // The end angle wraps modulo 360, so start 300 with sweep 90 gives 30.
                            // The end-angle point is passed to Arc before the start-angle point.
                            var output1 = GetCoordinate(ghostRect.Width / 2, ghostRect.Height / 2, (this.StartAngle + this.SweepAngle) % 360, ghostRect);
                            var output = GetCoordinate(ghostRect.Width / 2, ghostRect.Height / 2, this.StartAngle, ghostRect);
                            Win32.Arc(HDC1, (int)(ghostRect.Left * ScaleFactor - viewLeft), (int)(ghostRect.Top * ScaleFactor - viewTop),
                                (int)(ghostRect.Right * ScaleFactor - viewLeft), (int)(ghostRect.Bottom * ScaleFactor - viewTop), (int)(output1.X * ScaleFactor - viewLeft), (int)(output1.Y * ScaleFactor - viewTop),
                                (int)(output.X * ScaleFactor - viewLeft), (int)(output.Y * ScaleFactor - viewTop));
                        }
                        break;
                    case "PIE":
                        if (ghostRect.Height > 0 && ghostRect.Width > 0)
                        {
                            var output2 = GetCoordinate(ghostRect.Width / 2, ghostRect.Height / 2, (this.StartAngle + this.SweepAngle) % 360, ghostRect);
                            var output3 = GetCoordinate(ghostRect.Width / 2, ghostRect.Height / 2, this.StartAngle, ghostRect);
                            Win32.Arc(HDC1, (int)(ghostRect.Left * ScaleFactor - viewLeft), (int)(ghostRect.Top * ScaleFactor - viewTop),
                                (int)(ghostRect.Right * ScaleFactor - viewLeft), (int)(ghostRect.Bottom * ScaleFactor - viewTop), (int)(output2.X * ScaleFactor - viewLeft), (int)(output2.Y * ScaleFactor - viewTop),
                                (int)(output3.X * ScaleFactor - viewLeft), (int)(output3.Y * ScaleFactor - viewTop));
                            // Besides the arc, the pie ghost gets two radius lines from each arc
                            // end point to the centre c of ghostRect.
                            Point a = new Point((int)(output2.X * ScaleFactor), (int)(output2.Y * ScaleFactor));
                            Point b = new Point((int)(output3.X * ScaleFactor), (int)(output3.Y * ScaleFactor));
                            Point c = new Point((int)((ghostRect.Left + ghostRect.Width / 2) * ScaleFactor), (int)((ghostRect.Top + ghostRect.Height / 2) * ScaleFactor));
                            Lines.Add(new Point[] { a, c });
                            Lines.Add(new Point[] { b, c });
                        }
                        break;
                    case "TRIANGLE":
                    case "PENTAGON":
                    case "DIAMOND":
                    case "HEXAGON":
                    case "OCTAGON":
                        // This call must come first because it sets
                        // tempStartPointEquiPolygonForMoving, the vertex that
                        // UpdateTempPolyListForMovingPolygons rotates to build the other vertices.
                        getTempStartPointEquiPolygonForMoving(ghostRect);
                        int newValue = Helper.GetPolygonSides(this.datacomponent.ComponentType);
                        UpdateTempPolyListForMovingPolygons(ghostRect, newValue);

                        // The closing edge from the last vertex back to the first is added first,
                        // then one edge for each pair of consecutive vertices, so n vertices give
                        // n edges.
                        if (ghostRect.Height > 0 && ghostRect.Width > 0 && tempPolyListForMovingPolygons.Count > 0)
                        {
                            var last = tempPolyListForMovingPolygons[tempPolyListForMovingPolygons.Count - 1];
                            var first = tempPolyListForMovingPolygons[0];
                            Lines.Add(new Point[] { new Point((int)(last.X * ScaleFactor), (int)(last.Y * ScaleFactor)), new Point((int)(first.X * ScaleFactor), (int)(first.Y * ScaleFactor)) });

                            for (int i = 1; i < tempPolyListForMovingPolygons.Count; i++)
                            {
                                var last1 = tempPolyListForMovingPolygons[i - 1];
                                var first1 = tempPolyListForMovingPolygons[i];
                                Lines.Add(new Point[] { new Point((int)(last1.X * ScaleFactor), (int)(last1.Y * ScaleFactor)), new Point((int)(first1.X * ScaleFactor), (int)(first1.Y * ScaleFactor)) });
                            }
                        }
                        break;

                    default:

                        // Any other component type is ghosted as the four edges of ghostRect.
                        Lines.Add(new Point[] {  // Top line
                        new Point((int)(ghostRect.Left * ScaleFactor),(int)(ghostRect.Top * ScaleFactor)),
                        new Point((int)(ghostRect.Right * ScaleFactor),(int)(ghostRect.Top * ScaleFactor))});

                        Lines.Add(new Point[] {  // Left line
                        new Point((int)(ghostRect.Left * ScaleFactor),(int)(ghostRect.Top * ScaleFactor)),
                        new Point((int)(ghostRect.Left * ScaleFactor),(int)(ghostRect.Bottom * ScaleFactor))});

                        Lines.Add(new Point[] {  // Bottom line
                        new Point((int)(ghostRect.Left * ScaleFactor),(int)(ghostRect.Bottom * ScaleFactor)),
                        new Point((int)(ghostRect.Right * ScaleFactor),(int)(ghostRect.Bottom * ScaleFactor))});

                        Lines.Add(new Point[] {  // Right line
                        new Point((int)(ghostRect.Right * ScaleFactor),(int)(ghostRect.Bottom * ScaleFactor)),
                        new Point((int)(ghostRect.Right * ScaleFactor),(int)(ghostRect.Top * ScaleFactor))});
                        break;
                }
                // The new edges are merged into the shared list before drawing, so overlapping
                // edges from several selected shapes are stored only once.
                AddGhostLines(Lines);
                DrawGhostLines(HDC1);
                Win32.SetROP2(HDC1, mode);
                Win32.SelectObject(HDC1, hold);
                graphics.ReleaseHdc();
            }
        }

        /// <summary>
        /// When the shared list is empty every pair is copied in as it is; otherwise each pair is
        /// added only if CheckHasCoincide finds no overlap. That check may itself add trimmed
        /// leftover pieces to the list. Each stored entry is a new two-point array made from the
        /// first two points of the input.
        /// </summary>
        public void AddGhostLines(List<Point[]> linePoints)
        {
            if (WNVHelperFunction.GhostLines.Count == 0)
            {
                foreach (var item in linePoints)
                {
                    WNVHelperFunction.GhostLines.Add(new Point[] { item[0], item[1] });
                }
            }
            else
            {
                foreach (var item in linePoints)
                {
                    if (!CheckHasCoincide(item[0], item[1], WNVHelperFunction.GhostLines))
                    {
                        WNVHelperFunction.GhostLines.Add(new Point[] { item[0], item[1] });
                    }
                }
            }
        }

        /// <summary>
        /// Check Has coincide
        /// </summary>
        /// <param name="start1"></param>
        /// <param name="end1"></param>
        /// <param name="polyLines"></param>
        /// <returns></returns>
        public bool CheckHasCoincide(Point start1, Point end1, List<Point[]> polyLines)
        {
            // Walks every stored line and returns true if the new segment start1 to end1 overlaps
            // any of them. On a partial overlap the part of the new segment that sticks out is
            // appended to polyLines, and true is still returned, so the caller does not add the
            // whole segment.
            bool isCoincide = false;
            // The count is read once, so lines appended during this call are not compared in the
            // same loop; the recursive calls do see them.
            int count = polyLines.Count;
            for (int i = 0; i < count; i++)
            {
                Point start_2 = polyLines[i][0];
                Point end_2 = polyLines[i][1];
                bool isEqual = false;
                //1.Simple check - Parallel
                if (start1.X == end1.X)
                {
                    if (start_2.X == end_2.X && start1.X == start_2.X)
                    {
                        isEqual = true;
                    }
                }
                else if (start1.Y == end1.Y)
                {
                    if (start_2.Y == end_2.Y && start1.Y == start_2.Y)
                    {
                        isEqual = true;
                    }
                }
                else
                {
                    // Slanted segments are matched by integer slope, so the division truncates.
                    // Example: rise 5 over run 4 and rise 3 over run 2 both give 1 and count as
                    // parallel here. The real collinearity tests follow below.
                    int gradient1 = (Math.Abs(start1.Y - end1.Y)) / (Math.Abs(start1.X - end1.X));
                    if (start_2.X != end_2.X && start_2.Y != end_2.Y)
                    {
                        int gradient2 = (Math.Abs(start_2.Y - end_2.Y)) / (Math.Abs(start_2.X - end_2.X));
                        if (gradient1 == gradient2)
                        {
                            isEqual = true;
                        }
                    }
                }
                if (isEqual)
                {
                    // Both new endpoints lie strictly inside the stored segment, so the new
                    // segment is already covered.
                    if (IsPointOnSameLine(start1, start_2, end_2) && IsPointOnSameLine(end1, start_2, end_2))
                    {
                        isCoincide = true;//1. A(DIY) 在B上面
                    }
                    else if ((start1 == start_2 || start1 == end_2) && IsPointOnSameLine(end1, start_2, end_2))
                    {
                        isCoincide = true;
                    }
                    else if ((end1 == start_2 || end1 == end_2) && IsPointOnSameLine(start1, start_2, end_2))
                    {
                        isCoincide = true;
                    }
                    else if ((start1 == start_2 && end1 == end_2) || (start1 == end_2 && end1 == start_2))
                    {
                        isCoincide = true;
                    }
                    else if (IsPointOnSameLine(start_2, start1, end1) && (start1 == end_2 || end1 == end_2))
                    {
                        if (start1 == end_2)
                        {
                            // Each leftover piece goes through the same check before being added,
                            // so it is not stored twice.
                            if (!CheckHasCoincide(start_2, end1, polyLines))
                            {
                                polyLines.Add(new Point[] { start_2, end1 });
                            }
                        }
                        else if (end1 == end_2)
                        {
                            if (!CheckHasCoincide(start1, start_2, polyLines))
                            {
                                polyLines.Add(new Point[] { start1, start_2 });
                            }
                        }
                        isCoincide = true;
                    }

                    //Reverse
                    else if (IsPointOnSameLine(end_2, start1, end1) && (start1 == start_2 || end1 == start_2))
                    {
                        if (start1 == start_2)
                        {
                            if (!CheckHasCoincide(end1, end_2, polyLines))
                            {
                                polyLines.Add(new Point[] { end1, end_2 });
                            }
                        }
                        else if (end1 == start_2)
                        {
                            if (!CheckHasCoincide(start1, end_2, polyLines))
                            {
                                polyLines.Add(new Point[] { start1, end_2 });
                            }
                        }
                        isCoincide = true;
                    }
                    else
                    {
                        // The stored segment lies entirely inside the new one, so the two outer
                        // pieces are added. Example: stored (2,0)-(4,0) and new (0,0)-(6,0) add
                        // (0,0)-(2,0) and (6,0)-(4,0).
                        if (IsPointOnSameLine(start_2, start1, end1) && IsPointOnSameLine(end_2, start1, end1)) //2.Default
                        {
                            // This test works out which stored endpoint lies nearer start1, so
                            // each outer piece joins a new endpoint to the nearer stored endpoint.
                            if (IsPointOnSameLine(start_2, start1, end_2))
                            {
                                // start_2 ---> end_2
                                if (!CheckHasCoincide(start1, start_2, polyLines))
                                {
                                    polyLines.Add(new Point[] { start1, start_2 });
                                }
                                if (!CheckHasCoincide(end1, end_2, polyLines))
                                {
                                    polyLines.Add(new Point[] { end1, end_2 });
                                }
                                isCoincide = true;
                            }
                            else if (IsPointOnSameLine(end_2, start1, start_2))
                            {
                                // end_2 ---> start_2
                                if (!CheckHasCoincide(start1, end_2, polyLines))
                                {
                                    polyLines.Add(new Point[] { start1, end_2 });
                                }
                                if (!CheckHasCoincide(end1, start_2, polyLines))
                                {
                                    polyLines.Add(new Point[] { end1, start_2 });
                                }
                                isCoincide = true;
                            }
                        }
                        else if (IsPointOnSameLine(start1, start_2, end_2) && !IsPointOnSameLine(end1, start_2, end_2)) // 3.Default
                        {
                            if (IsPointOnSameLine(end_2, start1, end1))
                            {
                                // start_1 ---> end_2
                                if (!CheckHasCoincide(end1, end_2, polyLines))
                                {
                                    polyLines.Add(new Point[] { end1, end_2 });
                                }
                                isCoincide = true;
                            }
                            else if (IsPointOnSameLine(start_2, start1, end1))
                            {
                                // start_1 --- > start_2
                                if (!CheckHasCoincide(end1, start_2, polyLines))
                                {
                                    polyLines.Add(new Point[] { end1, start_2 });
                                }
                                isCoincide = true;
                            }
                        }
                        else if (!IsPointOnSameLine(start1, start_2, end_2) && IsPointOnSameLine(end1, start_2, end_2)) // 4.Default
                        {
                            if (IsPointOnSameLine(end_2, start1, end1))
                            {
                                // start_1 ---> end_2
                                if (!CheckHasCoincide(start1, end_2, polyLines))
                                {
                                    polyLines.Add(new Point[] { start1, end_2 });
                                }
                                isCoincide = true;
                            }
                            else if (IsPointOnSameLine(start_2, start1, end1))
                            {
                                // start_1 --- > start_2
                                if (!CheckHasCoincide(start1, start_2, polyLines))
                                {
                                    polyLines.Add(new Point[] { start1, start_2 });
                                }
                                isCoincide = true;
                            }
                        }
                    }
                }
            }
            // False means no stored line overlapped, and the caller then adds the whole segment.
            return isCoincide;
        }

        /// <summary>
        /// Helper function for check two points have same point on line
        /// </summary>
        /// <param name="p"></param>
        /// <param name="frompoint"></param>
        /// <param name="topoint"></param>
        /// <returns></returns>
        private bool IsPointOnSameLine(Point p, Point frompoint, Point topoint)
        {
            // Returns true only if p lies strictly between the two endpoints and exactly on the
            // segment; the endpoints themselves and a zero-length segment give false.
            bool check = false;
            bool isPointOnLine = false;
            // Betweenness is tested on X unless the segment is vertical, in which case Y is used.
            if ((Math.Abs(frompoint.X - topoint.X)) > 0)
            {
                if ((p.X > frompoint.X && p.X < topoint.X) || (p.X < frompoint.X && p.X > topoint.X))
                {
                    isPointOnLine = true;
                }
            }
            else if ((Math.Abs(frompoint.Y - topoint.Y) > 0))
            {
                if (((p.Y > frompoint.Y && p.Y < topoint.Y) || (p.Y < frompoint.Y && p.Y > topoint.Y)))
                {
                    isPointOnLine = true;
                }
            }
            if (isPointOnLine)
            {
                int distancePTLine = Math.Abs(frompoint.X - topoint.X);
                int distancePTLine1 = Math.Abs(frompoint.Y - topoint.Y);
                int distanceFtoPo = Math.Abs(frompoint.X - p.X);
                int distanceFtoPo1 = Math.Abs(frompoint.Y - p.Y);
                int distancePtoT = Math.Abs(topoint.X - p.X);
                int distancePtoT1 = Math.Abs(topoint.Y - p.Y);
                // The point is on the segment when the two partial lengths add up exactly to its
                // full length, compared as doubles without a tolerance. Example: (0,0)-(4,0) with
                // p (2,0) gives 2+2=4, true; p (2,1) gives about 4.47, false.
                check = ((Math.Sqrt((distanceFtoPo * distanceFtoPo) + (distanceFtoPo1 * distanceFtoPo1)) + Math.Sqrt((distancePtoT * distancePtoT) + (distancePtoT1 * distancePtoT1))) == Math.Sqrt((distancePTLine * distancePTLine) + (distancePTLine1 * distancePTLine1)));
            }
            return check;
        }

        private void UpdateTempPolyListForMovingPolygons(Rectangle ghostRectangle, int sides)
        {
            // The vertex list is rebuilt from scratch on every call, so no vertices from the
            // previous ghost frame are kept.
            tempPolyListForMovingPolygons.Clear();
            // While resizing, the centre is taken from the ghost rectangle along one axis and from
            // the selection bounds along the other, chosen by the dragged connector. If no
            // connector name matches, the centre keeps its earlier value.
            if (SelectionRect.Size != ghostRectangle.Size)
            {
                if (SelectedConnector == "BOTTOMRIGHT" || SelectedConnector == "BOTTOMLEFT" || SelectedConnector == "RIGHTMIDDLE")
                {
                    tempCenterPointForMovingPolygons.X = (ghostRectangle.X + ghostRectangle.Width / 2);
                    tempCenterPointForMovingPolygons.Y = (SelectionRect.Y + ghostRectangle.Width / 2);
                }
                else if (SelectedConnector == "BOTTOMMIDDLE")
                {
                    tempCenterPointForMovingPolygons.X = (SelectionRectangle.X + ghostRectangle.Height / 2);
                    tempCenterPointForMovingPolygons.Y = (ghostRectangle.Y + ghostRectangle.Height / 2);
                }
                else if (SelectedConnector == "TOPRIGHT" || SelectedConnector == "TOPLEFT" || SelectedConnector == "LEFTMIDDLE")
                {
                    tempCenterPointForMovingPolygons.X = (ghostRectangle.X + ghostRectangle.Width / 2);
                    tempCenterPointForMovingPolygons.Y = (SelectionRect.Bottom - ghostRectangle.Width / 2);
                }
                else if (SelectedConnector == "TOPMIDDLE")
                {
                    tempCenterPointForMovingPolygons.X = (SelectionRectangle.Right - ghostRectangle.Height / 2);
                    tempCenterPointForMovingPolygons.Y = (ghostRectangle.Y + ghostRectangle.Height / 2);
                }
            }
            else
            {
                // When the size has not changed the shape is being moved, so the centre is simply
                // the middle of the ghost rectangle.
                tempCenterPointForMovingPolygons.X = (ghostRectangle.X + ghostRectangle.Width / 2);
                tempCenterPointForMovingPolygons.Y = (ghostRectangle.Y + ghostRectangle.Height / 2);
            }

            // The step is truncated to whole degrees, and the loop adds one rotated copy of the
            // start vertex per step. Example: 6 sides give 60 and rotations at 60 to 300, which
            // with the start makes 6 vertices; 5 sides give 72 and 5 vertices.
            int stepAngle = (int)(360.0 / sides);
            List<PointF> points = new List<PointF>();
            points.Add(tempStartPointEquiPolygonForMoving);
            for (int i = stepAngle; i < 360; i += stepAngle)
            {
                // The angle is negated for each rotation of the start vertex about the centre.
                points.Add(Helper.RotatePoint(tempStartPointEquiPolygonForMoving, tempCenterPointForMovingPolygons, -i));
            }
            // The points are passed to FixPolyPoints by reference before the result is copied into
            // the list the ghost edges are read from.
            Helper.FixPolyPoints(sides, ref points);
            tempPolyListForMovingPolygons = new List<PointF>(points);
        }

        private void getTempStartPointEquiPolygonForMoving(Rectangle ghostRectangle)
        {
            // Both points start at (0,0); when the size is unchanged, or no connector name
            // matches, initialPoint stays there and only the plain rectangle values below are
            // used.
            Point initialPoint = new Point();
            Point centerPoint = new Point();
            bool isChangedSize = true;
            if (SelectionRectangle.Size != ghostRectangle.Size)
            {
                if (SelectedConnector == "BOTTOMRIGHT" || SelectedConnector == "BOTTOMLEFT" || SelectedConnector == "RIGHTMIDDLE")
                {
                    initialPoint.X = (ghostRectangle.X + ghostRectangle.Width / 2);
                    initialPoint.Y = SelectionRectangle.Y;
                }
                else if (SelectedConnector == "BOTTOMMIDDLE")
                {
                    initialPoint.X = (SelectionRectangle.X + ghostRectangle.Height / 2);
                    initialPoint.Y = (ghostRectangle.Y);
                }
                else if (SelectedConnector == "TOPRIGHT" || SelectedConnector == "TOPLEFT" || SelectedConnector == "LEFTMIDDLE")
                {
                    initialPoint.X = (ghostRectangle.X + ghostRectangle.Width / 2);
                    initialPoint.Y = (SelectionRect.Bottom - ghostRectangle.Width);
                }
                else if (SelectedConnector == "TOPMIDDLE")
                {
                    initialPoint.X = (SelectionRectangle.Right - ghostRectangle.Height / 2);
                    initialPoint.Y = ghostRectangle.Y;
                }
            }
            else
            {
                isChangedSize = false;
            }
            centerPoint.X = initialPoint.X;
            // centerPoint is found by moving down from initialPoint, by half the ghost height for
            // TOPMIDDLE and otherwise by initialPoint.X minus ghostRectangle.X.
            centerPoint.Y = initialPoint.Y + ((SelectedConnector == "TOPMIDDLE") ? (ghostRectangle.Height / 2) : (int)(initialPoint.X - ghostRectangle.X));

            // rectWall picks which side of the rectangle the start vertex sits on. Unchanged size
            // uses that side's midpoint; during a resize initialPoint is rotated about centerPoint
            // by 0, 90, 180 or 270 degrees. Example: unchanged size, rectWall 2 and ghost
            // (10,20,40,30) give (50,35). Any other rectWall leaves the start vertex as it was.
            if (rectWall == 1)
            {
                tempStartPointEquiPolygonForMoving.X = isChangedSize ? initialPoint.X : (ghostRectangle.X + ghostRectangle.Width / 2);
                tempStartPointEquiPolygonForMoving.Y = isChangedSize ? initialPoint.Y : ghostRectangle.Y;
            }
            else if (rectWall == 2)
            {
                tempStartPointEquiPolygonForMoving.X = isChangedSize ? Helper.RotatePoint(initialPoint, centerPoint, 90).X : ghostRectangle.Right;
                tempStartPointEquiPolygonForMoving.Y = isChangedSize ? Helper.RotatePoint(initialPoint, centerPoint, 90).Y : (ghostRectangle.Y + ghostRectangle.Height / 2);
            }
            else if (rectWall == 3)
            {
                tempStartPointEquiPolygonForMoving.X = isChangedSize ? Helper.RotatePoint(initialPoint, centerPoint, 180).X : (ghostRectangle.X + ghostRectangle.Width / 2);
                tempStartPointEquiPolygonForMoving.Y = isChangedSize ? Helper.RotatePoint(initialPoint, centerPoint, 180).Y : ghostRectangle.Bottom;
            }
            else if (rectWall == 4)
            {
                tempStartPointEquiPolygonForMoving.X = isChangedSize ? Helper.RotatePoint(initialPoint, centerPoint, 270).X : ghostRectangle.X;
                tempStartPointEquiPolygonForMoving.Y = isChangedSize ? Helper.RotatePoint(initialPoint, centerPoint, 270).Y : ghostRectangle.Y + ghostRectangle.Height / 2;
            }
        }
        #endregion

        public bool UseSolidBrush()
        {
            // Only the two full-strength patterns, E_FORE100 and E_BACK100, fill with the solid
            // brush.
            if (((ClosedShapeComponent)(this.datacomponent)).SpeclPattern == (int)ePattern.E_FORE100
                || ((ClosedShapeComponent)(this.datacomponent)).SpeclPattern == (int)ePattern.E_BACK100)
            {
                return true;
            }
            return false;
        }
    }
}
