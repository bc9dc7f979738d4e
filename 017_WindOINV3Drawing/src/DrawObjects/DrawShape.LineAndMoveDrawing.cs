/*
 * Draws outlines for DrawShape: dashed polylines and polygons, normalized endpoints for straight
 * lines, and the old selection rectangle while a shape is moved. DrawPolylines draws onto a padded
 * off-screen bitmap through a GDI device context. It picks a row of the static dashStyleArray from
 * the component's LineStyle and hands each segment to DrawLines, which steps pixel by pixel and
 * alternates drawn and skipped runs. The four DrawRectangleWhileMoving methods read the inherited
 * SelectionRectangle, datacomponent and DefaultPen, seed a list with the new rectangle's edges,
 * and draw only the old edges that CheckHasCoincide does not match.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.GlobalLibrary;
using WNVGlobalHelper = WindOINV3.GlobalLibrary.WNVGlobalHelper;

namespace WindOINV3.Drawing.DrawObjects
{
    /// <summary>
    /// wrapper for DrawComponent, Needs only to function like Draw Rectangle is called to draw all types of Shape
    /// </summary>
    public partial class DrawShape : DrawComponent
    {
        /// <summary>
        /// Dash patterns indexed by line style and read by DrawLines: the last entry of a row is
        /// the cycle length, even-indexed entries are drawn run lengths in pixels and odd-indexed
        /// ones are gap lengths. Row {2,2,2,2,0,0,4} cycles over its first four entries: 2 drawn, 2
        /// skipped, 2 drawn, 2 skipped. Row {8,2,1,2,1,2,6} cycles over six entries. Row 0 is all
        /// zeros, so its cycle length is 0 and DrawLines draws a plain solid segment.
        /// </summary>
        private static int[][] dashStyleArray = new int[][]
        {
            new int[7],
            new int[] { 2, 2, 2, 2, 0, 0, 4 },
            new int[] { 8, 8, 8, 8, 0, 0, 4 },
            new int[] { 6, 2, 6, 2, 0, 0, 4 },
            new int[] { 11, 2, 1, 2, 0, 0, 4 },
            new int[] { 8, 2, 1, 2, 1, 2, 6 }
        };

        #region Draw Shapes

        /// <summary>
        /// Draw polylines
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="rectangle"></param>
        /// <param name="arrayForFreeHandShape"></param>
        /// <param name="linepen"></param>
        /// <param name="isPolygon"></param>
        public void DrawPolylines(Graphics graphics, Rectangle rectangle, Point[] arrayForFreeHandShape, Pen linepen, bool isPolygon)
        {
            // The rectangle origin is kept because the bitmap is drawn back 5 pixels up and left
            // of it at the end.
            Point trueLocationPoint = new Point(rectangle.X, rectangle.Y);
            // Points are shifted on a copy, so the caller's array stays unchanged.
            Point[] trueArrayForFreeHandShape = (Point[])arrayForFreeHandShape.Clone();
            // The bitmap is 10 pixels larger than the rectangle, leaving a 5-pixel margin on every
            // side for strokes on the border.
            Bitmap bitmap = new Bitmap(rectangle.Width + 10, rectangle.Height + 10);
            Graphics bitmapGraphic = Graphics.FromImage(bitmap);
            // All GDI drawing below goes through this HDC, which is released before the Graphics
            // is disposed and the bitmap is drawn.
            IntPtr hdc = bitmapGraphic.GetHdc();

            // A 2-pixel pen becomes a 1-pixel GDI pen, matching the width-2 branch below. Any
            // other width is truncated, so 3.7 becomes 3.
            int penWidth = linepen.Width == 2 ? 1 : (int)linepen.Width;
            // The GDI pen is always solid; dashes come from how the segments are drawn, not from
            // the pen style.
            IntPtr linePen1 = WNVGlobalHelper.Win32.CreatePen((int)DashStyle.Solid, penWidth, ColorTranslator.ToWin32(linepen.Color));
            // SelectObject returns the pen it replaces, which is kept so it can be restored before
            // the created pen is deleted.
            IntPtr oldPen = WNVGlobalHelper.Win32.SelectObject(hdc, linePen1);
            // Segments drawn between BeginPath and EndPath are collected into a path and only
            // appear when StrokePath strokes it.
            WNVGlobalHelper.Win32.BeginPath(hdc);

            // Example: with the rectangle at (100, 50), the point (120, 70) becomes (25, 25) in
            // bitmap coordinates.
            for (int i = 0; i < trueArrayForFreeHandShape.Length; i++)
            {
                trueArrayForFreeHandShape[i].X = trueArrayForFreeHandShape[i].X - rectangle.X + 5;
                trueArrayForFreeHandShape[i].Y = trueArrayForFreeHandShape[i].Y - rectangle.Y + 5;
            }

            if (linepen.Width == 2)
            {
                // A line style past the dash rows draws with row 0.
                int lineStyle = (int)((ShapeComponent)GetComponent()).LineStyle;
                int[] dashStyle = dashStyleArray[lineStyle < dashStyleArray.Length ? lineStyle : 0];
                //for drawing rectangle
                for (int i = 0; i < arrayForFreeHandShape.Length - 1; i++)
                {
                    // Each consecutive pair of points forms one segment; the bound comes from the
                    // original array, which has the same length as the shifted copy.
                    Draw2DotsLine(hdc, trueArrayForFreeHandShape[i], trueArrayForFreeHandShape[i + 1],
                        dashStyle, linepen.Color);
                }

                // A polygon joins its last point back to the first; this reads index Length - 1,
                // so at least one point is needed.
                if (isPolygon)
                {
                    Draw2DotsLine(hdc, trueArrayForFreeHandShape[trueArrayForFreeHandShape.Length - 1], trueArrayForFreeHandShape[0],
                        dashStyle, linepen.Color);
                }
            }
            else
            {
                // LineStyle values below 6 index dashStyleArray directly; from 6 up, segments get
                // an empty pattern and are drawn solid.
                if ((int)((ShapeComponent)GetComponent()).LineStyle < 6)
                {
                    //for drawing rectangle
                    for (int i = 0; i < arrayForFreeHandShape.Length - 1; i++)
                    {
                        DrawLines(hdc, trueArrayForFreeHandShape[i], trueArrayForFreeHandShape[i + 1], dashStyleArray[(int)((ShapeComponent)GetComponent()).LineStyle]);
                    }
                    if (isPolygon)
                    {
                        DrawLines(hdc, trueArrayForFreeHandShape[trueArrayForFreeHandShape.Length - 1], trueArrayForFreeHandShape[0], dashStyleArray[(int)((ShapeComponent)GetComponent()).LineStyle]);
                    }
                }
                else
                {
                    for (int i = 0; i < arrayForFreeHandShape.Length - 1; i++)
                    {
                        // An empty pattern sends DrawLines to its plain MoveToEx and LineTo
                        // branch.
                        DrawLines(hdc, trueArrayForFreeHandShape[i], trueArrayForFreeHandShape[i + 1], new int[] { });
                    }
                    if (isPolygon)
                    {
                        DrawLines(hdc, trueArrayForFreeHandShape[0], trueArrayForFreeHandShape[trueArrayForFreeHandShape.Length - 1], new int[] { });
                    }
                }
            }


            // Ending and stroking the path paints every collected segment at once with the solid
            // pen selected above.
            WNVGlobalHelper.Win32.EndPath(hdc);
            WNVGlobalHelper.Win32.StrokePath(hdc);
            // Restores the old pen and deletes the created one in one call, because SelectObject
            // hands back the pen it replaces.
            WNVGlobalHelper.Win32.DeleteObject(WNVGlobalHelper.Win32.SelectObject(hdc, oldPen));

            bitmapGraphic.ReleaseHdc();
            bitmapGraphic.Dispose();

            // Nearest-neighbor is set only for this copy, and the caller's mode is restored
            // afterwards.
            InterpolationMode mode = graphics.InterpolationMode;
            graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
            // Subtracting 5 cancels the margin: bitmap point (25, 25) lands back on (120, 70) from
            // the earlier example.
            graphics.DrawImage(bitmap, trueLocationPoint.X - 5, trueLocationPoint.Y - 5, bitmap.Width, bitmap.Height);
            graphics.InterpolationMode = mode;
            bitmap.Dispose();
        }

        /// <summary>
        /// DrawLines
        /// </summary>
        /// <param name="hdc"></param>
        /// <param name="startPoint"></param>
        /// <param name="endPoint"></param>
        /// <param name="styleArray"></param>
        private void DrawLines(IntPtr hdc, Point startPoint, Point endPoint, int[] styleArray)
        {
            // Any exception while drawing is logged through ErrorLogHandler and not rethrown.
            try
            {
                // A pattern is used only when it is non-empty and its last entry, the cycle
                // length, is positive; otherwise the segment is drawn solid.
                if (styleArray.Length != 0 && styleArray[styleArray.Length - 1] > 0)
                {
                    // penLength counts the pixels left in the current run, starting with the first
                    // drawn run; penLegth0 is the cycle length and penlineCount the current run
                    // index.
                    int penLength = styleArray[0];
                    int penLegth0 = styleArray[styleArray.Length - 1];
                    int penlineCount = 0;
                    var tempPoint = startPoint;

                    // Bresenham-style stepping: the axis with the larger delta is the major axis
                    // and advances one pixel per iteration, MaxPixels times.
                    int DeltaX = Math.Abs(endPoint.X - tempPoint.X);
                    int DeltaY = Math.Abs(endPoint.Y - tempPoint.Y);
                    int MaxPixels = Math.Max(DeltaX, DeltaY);
                    int DeltaMisor = Math.Min(DeltaX, DeltaY);
                    int Mul1, Mul2;
                    // Mul1 is the direction on the major axis and Mul2 the direction on the minor
                    // axis; when the deltas are equal, X is the major axis.
                    if (DeltaX >= DeltaY)
                    {
                        Mul1 = (endPoint.X >= tempPoint.X) ? 1 : -1;
                        Mul2 = (endPoint.Y >= tempPoint.Y) ? 1 : -1;
                    }
                    else
                    {
                        Mul2 = (endPoint.X >= tempPoint.X) ? 1 : -1;
                        Mul1 = (endPoint.Y >= tempPoint.Y) ? 1 : -1;
                    }
                    // Error loses DeltaMisor each step; at zero or below, the minor axis moves one
                    // pixel and MaxPixels is added back. From (0,0) to (4,2) the visited points
                    // are (1,0), (2,1), (3,1) and (4,2).
                    int Error = MaxPixels;
                    WNVGlobalHelper.Win32.MoveToEx(hdc, tempPoint.X, tempPoint.Y, ref startPoint);
                    for (int i = 0; i < MaxPixels; i++)
                    {
                        Error -= DeltaMisor;
                        if (Error <= 0)
                        {
                            if (DeltaX >= DeltaY)
                            {
                                tempPoint.Y += Mul2;
                            }
                            else
                            {
                                tempPoint.X += Mul2;
                            }
                            Error += MaxPixels;
                        }
                        if (DeltaX >= DeltaY)
                        {
                            tempPoint.X += Mul1;
                        }
                        else
                        {
                            tempPoint.Y += Mul1;
                        }
                        penLength--;
                        if (penLength <= 0)
                        {
                            // When a run ends, the index advances modulo the cycle length.
                            // Reaching an odd index means a drawn run just ended, so LineTo draws
                            // it. Reaching an even index means a gap ended, so MoveToEx jumps
                            // without drawing.
                            penlineCount = (++penlineCount) % penLegth0;
                            penLength = styleArray[penlineCount];
                            if (penlineCount % 2 > 0)
                                WNVGlobalHelper.Win32.LineTo(hdc, tempPoint.X, tempPoint.Y);
                            else
                                WNVGlobalHelper.Win32.MoveToEx(hdc, tempPoint.X, tempPoint.Y, ref startPoint);
                            // If a run ends on the last pixel, the segment is finished here and
                            // the trailing LineTo is skipped.
                            if (i == (MaxPixels - 1)) return;
                        }
                    }
                    // An even index after the loop means the segment ended inside a drawn run, so
                    // that partial run is drawn up to the end point.
                    if (penlineCount % 2 <= 0)
                        WNVGlobalHelper.Win32.LineTo(hdc, tempPoint.X, tempPoint.Y);
                }
                else
                {
                    WNVGlobalHelper.Win32.MoveToEx(hdc, startPoint.X, startPoint.Y, ref startPoint);
                    WNVGlobalHelper.Win32.LineTo(hdc, endPoint.X, endPoint.Y);
                }
            }
            catch (Exception ex)
            {
                var errlog = new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(errlog);
            }
        }
        /// <summary>
        /// Reorders a line's ends in place and returns the line's ends in a local frame with a
        /// 5-pixel margin through scaleStartPoint and scaleEndPoint.
        /// </summary>
        public void SetFromToForGDIDrawingLine(ref Point from, ref Point to, ref Point scaleStartPoint, ref Point scaleEndPoint)
        {
            Point trueFrom = from;
            Point trueTo = to;
            // Covers lines whose X and Y grow together, horizontal lines and zero-length lines.
            // from becomes the end with the smaller X, and the local line runs down-right from (5,
            // 5). Example: from (30, 40), to (10, 20) gives from (10, 20), to (30, 40), scale
            // points (5, 5) and (25, 25).
            if (((to.X - from.X) * (to.Y - from.Y) > 0) || to.Y == from.Y)
            {
                trueFrom = to.X > from.X ? from : to;
                trueTo = to.X < from.X ? from : to;
                scaleStartPoint = new Point(5, 5);
                scaleEndPoint = new Point(Math.Abs(to.X - from.X) + 5, Math.Abs(to.Y - from.Y) + 5);
            }
            else if ((to.X - from.X) * (to.Y - from.Y) < 0 || to.X == from.X)
            {
                // Covers lines where one coordinate falls as the other grows, plus vertical lines.
                // from and to become the bounding box's top-left and bottom-right corners, and the
                // local line runs from top-right to bottom-left. Example: from (10, 40), to (30,
                // 20) gives from (10, 20), to (30, 40), scale points (25, 5) and (5, 25).
                trueFrom.X = to.X > from.X ? from.X : to.X;
                trueFrom.Y = to.Y > from.Y ? from.Y : to.Y;
                trueTo.X = to.X < from.X ? from.X : to.X;
                trueTo.Y = to.Y < from.Y ? from.Y : to.Y;

                scaleStartPoint = new Point(Math.Abs(to.X - from.X) + 5, 5);
                scaleEndPoint = new Point(5, Math.Abs(to.Y - from.Y) + 5);
            }

            from = trueFrom;
            to = trueTo;
        }

        /// <summary>
        /// Draws the outline left at the old SelectionRectangle while the shape moves to rect,
        /// skipping old edges that CheckHasCoincide matches.
        /// </summary>
        private void DrawRectangleWhileMovingForNone(Graphics graphics, Rectangle rect)
        {
            // Entries 0 to 3 are the new rectangle's edges and only serve as comparison targets;
            // only entries added after them are drawn.
            List<Point[]> paintedLineList = new List<Point[]>();
            Point newLeftTop = new Point(rect.Left, rect.Top);
            Point newLeftBottom = new Point(rect.Left, rect.Bottom);
            Point newRightTop = new Point(rect.Right, rect.Top);
            Point newRightBottom = new Point(rect.Right, rect.Bottom);

            Point oldLeftTop = new Point(SelectionRectangle.Left, SelectionRectangle.Top);
            Point oldLeftBottom = new Point(SelectionRectangle.Left, SelectionRectangle.Bottom);
            Point oldRightTop = new Point(SelectionRectangle.Right, SelectionRectangle.Top);
            Point oldRightBottom = new Point(SelectionRectangle.Right, SelectionRectangle.Bottom);

            paintedLineList.Add(new Point[] { newLeftTop, newLeftBottom });
            paintedLineList.Add(new Point[] { newLeftTop, newRightTop });
            paintedLineList.Add(new Point[] { newRightTop, newRightBottom });
            paintedLineList.Add(new Point[] { newLeftBottom, newRightBottom });

            // Each old edge is tested against the list as it grows, so later checks also see old
            // edges added earlier.
            if (!CheckHasCoincide(oldLeftTop, oldLeftBottom, paintedLineList))
            {
                paintedLineList.Add(new Point[] { oldLeftTop, oldLeftBottom });
            }
            if (!CheckHasCoincide(oldLeftTop, oldRightTop, paintedLineList))
            {
                paintedLineList.Add(new Point[] { oldLeftTop, oldRightTop });
            }
            if (!CheckHasCoincide(oldRightTop, oldRightBottom, paintedLineList))
            {
                paintedLineList.Add(new Point[] { oldRightTop, oldRightBottom });
            }
            if (!CheckHasCoincide(oldLeftBottom, oldRightBottom, paintedLineList))
            {
                paintedLineList.Add(new Point[] { oldLeftBottom, oldRightBottom });
            }

            // The clone can take a new color without changing DefaultPen, and is disposed at the
            // end.
            var realPen = (Pen)DefaultPen.Clone();
            // Shadow values 1 and 2 draw the old outline in black; any other value keeps the
            // default color.
            if (((ClosedShapeComponent)datacomponent).Shadow == 2 || ((ClosedShapeComponent)datacomponent).Shadow == 1)
            {
                realPen.Color = Color.Black;
            }
            // If no old edge was added, the whole SelectionRectangle is drawn instead.
            if (paintedLineList.Count > 4)
            {
                for (int i = 4; i < paintedLineList.Count; i++)
                {
                    graphics.DrawLine(realPen, paintedLineList[i][0], paintedLineList[i][1]);
                }
            }
            else
            {
                graphics.DrawRectangle(realPen, SelectionRectangle);
            }
            realPen.Dispose();
        }

        /// <summary>
        /// Same edge-skipping for rounded or chamfered corners: each straight part of the old
        /// outline stops RoundRadius pixels short of the corners.
        /// </summary>
        private void DrawRectangleWhileMovingForCurveStraight(Graphics graphics, GraphicsPath graphicPath, Rectangle rect)
        {
            List<Point[]> paintedLineList = new List<Point[]>();
            Point newLeftTop = new Point(rect.Left, rect.Top);
            Point newLeftBottom = new Point(rect.Left, rect.Bottom);
            Point newRightTop = new Point(rect.Right, rect.Top);
            Point newRightBottom = new Point(rect.Right, rect.Bottom);

            paintedLineList.Add(new Point[] { newLeftTop, newLeftBottom });
            paintedLineList.Add(new Point[] { newLeftTop, newRightTop });
            paintedLineList.Add(new Point[] { newRightTop, newRightBottom });
            paintedLineList.Add(new Point[] { newLeftBottom, newRightBottom });

            int round = ((ClosedShapeComponent)datacomponent).RoundRadius;

            // With Shadow 0 the old outline is SelectionRectangle itself; otherwise it is inset by
            // 1 pixel on every side.
            Rectangle oldRectangle = new Rectangle(SelectionRectangle.X + 1, SelectionRectangle.Y + 1, SelectionRectangle.Width - 2, SelectionRectangle.Height - 2);
            Rectangle realOldRectangle = ((ClosedShapeComponent)datacomponent).Shadow == 0 ? SelectionRectangle : oldRectangle;

            // Two points per corner, each round pixels from it along one edge. For an old
            // rectangle at (10, 10), size 100 x 50 and round 8, the left part runs from (10, 18)
            // to (10, 52) and the top part from (18, 10) to (102, 10).
            Point oldLeftTopStraightLeftPoint = new Point(realOldRectangle.X, realOldRectangle.Y + round);
            Point oldLeftTopStraightTopPoint = new Point(realOldRectangle.X + round, realOldRectangle.Y);

            Point oldRightTopStraightLeftPoint = new Point(realOldRectangle.Right - round, realOldRectangle.Y);
            Point oldRightTopStraightRightPoint = new Point(realOldRectangle.Right, realOldRectangle.Y + round);

            Point oldRightBottomStraightUpPoint = new Point(realOldRectangle.Right, realOldRectangle.Bottom - round);
            Point oldRightBottomStraightLeftPoint = new Point(realOldRectangle.Right - round, realOldRectangle.Bottom);

            Point oldLeftBottomStraightRightPoint = new Point(realOldRectangle.X + round, realOldRectangle.Bottom);
            Point oldLeftBottomStraightUpPoint = new Point(realOldRectangle.X, realOldRectangle.Bottom - round);

            var realPen = (Pen)DefaultPen.Clone();
            if (((ClosedShapeComponent)datacomponent).Shadow == 2 || ((ClosedShapeComponent)datacomponent).Shadow == 1)
            {
                realPen.Color = Color.Black;
            }
            // RoundType 2 draws a 90-degree arc in a 2 * round square at each corner, starting at
            // 180, 270, 0 and 90 degrees. The arcs are drawn directly, not through the list.
            if (((ClosedShapeComponent)datacomponent).RoundType == 2)
            {
                graphics.DrawArc(realPen, new Rectangle(realOldRectangle.X, realOldRectangle.Y, 2 * round, 2 * round), 180, 90);
                graphics.DrawArc(realPen, new Rectangle(realOldRectangle.Right - 2 * round, realOldRectangle.Y, 2 * round, 2 * round), 270, 90);
                graphics.DrawArc(realPen, new Rectangle(realOldRectangle.Right - 2 * round, realOldRectangle.Bottom - 2 * round, 2 * round, 2 * round), 0, 90);
                graphics.DrawArc(realPen, new Rectangle(realOldRectangle.X, realOldRectangle.Bottom - 2 * round, 2 * round, 2 * round), 90, 90);
            }
            else if (((ClosedShapeComponent)datacomponent).RoundType == 1)
            {
                // RoundType 1 adds a diagonal across each corner. These always sit past entry 3
                // and are drawn, so the whole-rectangle fallback is never reached for this type.
                paintedLineList.Add(new Point[] { oldLeftTopStraightLeftPoint, oldLeftTopStraightTopPoint });
                paintedLineList.Add(new Point[] { oldRightTopStraightLeftPoint, oldRightTopStraightRightPoint });
                paintedLineList.Add(new Point[] { oldRightBottomStraightUpPoint, oldRightBottomStraightLeftPoint });
                paintedLineList.Add(new Point[] { oldLeftBottomStraightRightPoint, oldLeftBottomStraightUpPoint });
            }

            if (!CheckHasCoincide(oldLeftTopStraightLeftPoint, oldLeftBottomStraightUpPoint, paintedLineList))
            {
                paintedLineList.Add(new Point[] { oldLeftTopStraightLeftPoint, oldLeftBottomStraightUpPoint });
            }
            if (!CheckHasCoincide(oldLeftTopStraightTopPoint, oldRightTopStraightLeftPoint, paintedLineList))
            {
                paintedLineList.Add(new Point[] { oldLeftTopStraightTopPoint, oldRightTopStraightLeftPoint });
            }
            if (!CheckHasCoincide(oldRightTopStraightRightPoint, oldRightBottomStraightUpPoint, paintedLineList))
            {
                paintedLineList.Add(new Point[] { oldRightTopStraightRightPoint, oldRightBottomStraightUpPoint });
            }
            if (!CheckHasCoincide(oldRightBottomStraightLeftPoint, oldLeftBottomStraightRightPoint, paintedLineList))
            {
                paintedLineList.Add(new Point[] { oldRightBottomStraightLeftPoint, oldLeftBottomStraightRightPoint });
            }

            if (((ClosedShapeComponent)datacomponent).Shadow == 2 || ((ClosedShapeComponent)datacomponent).Shadow == 1)
            {
                realPen.Color = Color.Black;
            }

            // For other round types, if every straight part matched, the plain SelectionRectangle
            // is drawn instead.
            if (paintedLineList.Count > 4)
            {
                for (int i = 4; i < paintedLineList.Count; i++)
                {
                    graphics.DrawLine(realPen, paintedLineList[i][0], paintedLineList[i][1]);
                }
            }
            else
            {
                graphics.DrawRectangle(realPen, SelectionRectangle);
            }
            realPen.Dispose();
        }

        /// <summary>
        /// Draws the old outline of a shadowed rectangle in two tones, left and top in one color
        /// and right and bottom in the other, skipping edges that match the new rectangle.
        /// </summary>
        private void DrawRectangleWhileMovingForNoneShadow(Graphics graphics, Rectangle rect)
        {
            List<Point[]> paintedLine3DList = new List<Point[]>();
            List<Point[]> paintedLine2DList = new List<Point[]>();
            // Shadow 2 draws left and top in black and right and bottom in white; any other value
            // swaps the colors. These are shared system pens and are not disposed.
            Pen realPen = ((ClosedShapeComponent)datacomponent).Shadow == 2 ? Pens.Black : Pens.White;
            Pen reversePen = ((ClosedShapeComponent)datacomponent).Shadow == 2 ? Pens.White : Pens.Black;

            Point newLeftTop = new Point(rect.Left, rect.Top);
            Point newLeftBottom = new Point(rect.Left, rect.Bottom);
            Point newRightTop = new Point(rect.Right, rect.Top);
            Point newRightBottom = new Point(rect.Right, rect.Bottom);

            // The old edges are inset from SelectionRectangle by the default pen width, truncated
            // to an int.
            Point lineLeftTop = new Point(SelectionRectangle.Left + (int)DefaultPen.Width, SelectionRectangle.Top + (int)DefaultPen.Width);
            Point lineLeftBottom = new Point(SelectionRectangle.Left + (int)DefaultPen.Width, SelectionRectangle.Bottom - (int)DefaultPen.Width);
            Point lineRightTop = new Point(SelectionRectangle.Right - (int)DefaultPen.Width, SelectionRectangle.Top + (int)DefaultPen.Width);
            Point lineRightBottom = new Point(SelectionRectangle.Right - (int)DefaultPen.Width, SelectionRectangle.Bottom - (int)DefaultPen.Width);

            // Both lists start with the same new-rectangle edges. Left and top are checked against
            // the first list and right and bottom against the second, so each check sees only its
            // own list's additions.
            paintedLine3DList.Add(new Point[] { newLeftTop, newLeftBottom });
            paintedLine3DList.Add(new Point[] { newLeftTop, newRightTop });
            paintedLine3DList.Add(new Point[] { newRightTop, newRightBottom });
            paintedLine3DList.Add(new Point[] { newLeftBottom, newRightBottom });

            paintedLine2DList.Add(new Point[] { newLeftTop, newLeftBottom });
            paintedLine2DList.Add(new Point[] { newLeftTop, newRightTop });
            paintedLine2DList.Add(new Point[] { newRightTop, newRightBottom });
            paintedLine2DList.Add(new Point[] { newLeftBottom, newRightBottom });

            if (!CheckHasCoincide(lineLeftTop, lineLeftBottom, paintedLine3DList))
            {
                paintedLine3DList.Add(new Point[] { lineLeftTop, lineLeftBottom });
            }
            if (!CheckHasCoincide(lineLeftTop, lineRightTop, paintedLine3DList))
            {
                paintedLine3DList.Add(new Point[] { lineLeftTop, lineRightTop });
            }
            if (!CheckHasCoincide(lineRightTop, lineRightBottom, paintedLine2DList))
            {
                paintedLine2DList.Add(new Point[] { lineRightTop, lineRightBottom });
            }
            if (!CheckHasCoincide(lineLeftBottom, lineRightBottom, paintedLine2DList))
            {
                paintedLine2DList.Add(new Point[] { lineLeftBottom, lineRightBottom });
            }

            // If either list grew, only the added edges are drawn, so a matched edge stays
            // undrawn.
            if (paintedLine3DList.Count > 4 || paintedLine2DList.Count > 4)
            {
                for (int i = 4; i < paintedLine3DList.Count; i++)
                {
                    graphics.DrawLine(realPen, paintedLine3DList[i][0], paintedLine3DList[i][1]);
                }
                for (int i = 4; i < paintedLine2DList.Count; i++)
                {
                    graphics.DrawLine(reversePen, paintedLine2DList[i][0], paintedLine2DList[i][1]);
                }
            }
            else
            {
                // Fallback draws all four inset edges. The bottom edge starts realPen.Width to the
                // right and the right edge realPen.Width lower, keeping off the ends of the left
                // and top edges.
                graphics.DrawLine(reversePen, (lineLeftBottom.X + realPen.Width), lineLeftBottom.Y, lineRightBottom.X, lineRightBottom.Y);
                graphics.DrawLine(reversePen, lineRightTop.X, lineRightTop.Y + realPen.Width, lineRightBottom.X, lineRightBottom.Y);
                graphics.DrawLine(realPen, lineLeftTop.X, lineLeftTop.Y, lineRightTop.X, lineRightTop.Y);
                graphics.DrawLine(realPen, lineLeftTop.X, lineLeftTop.Y, lineLeftBottom.X, lineLeftBottom.Y);

            }
        }

        /// <summary>
        /// Two-tone variant for rounded or chamfered outlines. shadowPoints must hold at least
        /// eight points in the corner order of DrawRectangleWhileMovingForCurveStraight, starting
        /// with the top-left corner's left-edge point.
        /// </summary>
        private void DrawRectangleWhileMovingForCurveStraightShadow(Graphics graphics, GraphicsPath graphicPath, Point[] shadowPoints, Rectangle rect)
        {
            List<Point[]> paintedLine3DList = new List<Point[]>();
            List<Point[]> paintedLine2DList = new List<Point[]>();
            Pen realPen = ((ClosedShapeComponent)datacomponent).Shadow == 2 ? Pens.Black : Pens.White;
            Pen reversePen = ((ClosedShapeComponent)datacomponent).Shadow == 2 ? Pens.White : Pens.Black;

            Point newLeftTop = new Point(rect.Left, rect.Top);
            Point newLeftBottom = new Point(rect.Left, rect.Bottom);
            Point newRightTop = new Point(rect.Right, rect.Top);
            Point newRightBottom = new Point(rect.Right, rect.Bottom);

            paintedLine3DList.Add(new Point[] { newLeftTop, newLeftBottom });
            paintedLine3DList.Add(new Point[] { newLeftTop, newRightTop });
            paintedLine3DList.Add(new Point[] { newRightTop, newRightBottom });
            paintedLine3DList.Add(new Point[] { newLeftBottom, newRightBottom });

            paintedLine2DList.Add(new Point[] { newLeftTop, newLeftBottom });
            paintedLine2DList.Add(new Point[] { newLeftTop, newRightTop });
            paintedLine2DList.Add(new Point[] { newRightTop, newRightBottom });
            paintedLine2DList.Add(new Point[] { newLeftBottom, newRightBottom });

            int round = ((ClosedShapeComponent)datacomponent).RoundRadius;

            Point lineLeftTopLeftPoint = shadowPoints[0];
            Point lineLeftTopTopPoint = shadowPoints[1];
            Point lineRightTopLeftPoint = shadowPoints[2];
            Point lineRightTopRightPoint = shadowPoints[3];
            Point lineRightBottomUpPoint = shadowPoints[4];
            Point lineRightBottomLeftPoint = shadowPoints[5];
            Point lineLeftBottomRightPoint = shadowPoints[6];
            Point lineLeftBottomUpPoint = shadowPoints[7];

            // Left and top straight parts go to the first list and are drawn with realPen; right
            // and bottom parts go to the second list with reversePen.
            if (!CheckHasCoincide(lineLeftTopLeftPoint, lineLeftBottomUpPoint, paintedLine3DList))
            {
                paintedLine3DList.Add(new Point[] { lineLeftTopLeftPoint, lineLeftBottomUpPoint });
            }

            if (!CheckHasCoincide(lineLeftTopTopPoint, lineRightTopLeftPoint, paintedLine3DList))
            {
                paintedLine3DList.Add(new Point[] { lineLeftTopTopPoint, lineRightTopLeftPoint });
            }

            if (!CheckHasCoincide(lineRightTopRightPoint, lineRightBottomUpPoint, paintedLine2DList))
            {
                paintedLine2DList.Add(new Point[] { lineRightTopRightPoint, lineRightBottomUpPoint });
            }

            if (!CheckHasCoincide(lineRightBottomLeftPoint, lineLeftBottomRightPoint, paintedLine2DList))
            {
                paintedLine2DList.Add(new Point[] { lineRightBottomLeftPoint, lineLeftBottomRightPoint });
            }

            if (paintedLine3DList.Count > 4 || paintedLine2DList.Count > 4)
            {
                for (int i = 4; i < paintedLine3DList.Count; i++)
                {
                    graphics.DrawLine(realPen, paintedLine3DList[i][0], paintedLine3DList[i][1]);
                }
                for (int i = 4; i < paintedLine2DList.Count; i++)
                {
                    graphics.DrawLine(reversePen, paintedLine2DList[i][0], paintedLine2DList[i][1]);
                }
            }
            else
            {
                // Unlike the square variant, this fallback draws the four straight parts without
                // shifted starts.
                graphics.DrawLine(reversePen, lineRightTopRightPoint.X, lineRightTopRightPoint.Y, lineRightBottomUpPoint.X, lineRightBottomUpPoint.Y);
                graphics.DrawLine(reversePen, lineRightBottomLeftPoint.X, lineRightBottomLeftPoint.Y, lineLeftBottomRightPoint.X, lineLeftBottomRightPoint.Y);
                graphics.DrawLine(realPen, lineLeftTopLeftPoint.X, lineLeftTopLeftPoint.Y, lineLeftBottomUpPoint.X, lineLeftBottomUpPoint.Y);
                graphics.DrawLine(realPen, lineLeftTopTopPoint.X, lineLeftTopTopPoint.Y, lineRightTopLeftPoint.X, lineRightTopLeftPoint.Y);
            }
        }


        #endregion

        #region 图片处理


        /// <summary>
        /// Check and Add Pictures to Picture Manager
        /// </summary>
        /// <param name="partLabelCDC"></param>
        /// <param name="image"></param>
        /// <param name="pictureFileType"></param>
        protected virtual ePictureFileType CheckAndAddPicturesToPictureManager(PartLabelCDC partLabelCDC, eImage image, ePictureFileType pictureFileType)
        {
            // The base hook returns pictureFileType unchanged, so callers get their input back
            // unless an override changes it.
            return pictureFileType;
        }

        /// <summary>
        /// check and add pictures to PicturemManager
        /// </summary>
        /// <param name="pDBitmapCDC"></param>
        /// <param name="image"></param>
        protected virtual void CheckAndAddPicturesToPictureManager(PDBitmapCDC pDBitmapCDC, eImage image, ePictureFileType pictureFileType)
        {
        }
        #endregion

    }

}
