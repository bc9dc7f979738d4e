/*
 * Edits a drawn shape interactively: it sorts the fill pattern code into hatch, linear-gradient
 * and path-gradient brush groups, handles dragging and handle-based resizing, and keeps the
 * preview state in step with the committed geometry. A move is previewed by ProcessMove, which
 * shifts ghostRect (or ghostFrom/ghostTo for a line) and copies the preview into snapRect. Move
 * then either commits the preview into SelectionRect and the data points or, when the drop point
 * is outside the working area, rolls the preview back. A resize is previewed by ResizeRectangle,
 * which leaves the unsnapped box in ghostRect and the grid-snapped box in snapRect. ResizeEntity
 * then applies whatever snapRect holds, so it depends on one of those preview calls having run
 * first.
 */
using System;
using System.Drawing;
using System.Linq;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Global;
using WindOINV3.PictureManager;

namespace WindOINV3.Drawing.DrawObjects
{
    public partial class DrawShape: DrawComponent
    {

        #region UseHatchBrush 

        /// <summary>
        /// True if the fill pattern uses a hatch brush.
        /// </summary>
        /// <returns>A bool.</returns>
        public bool UseHatchBrush()
        {
            // Checks eight pattern codes (12, 3, 4, 8, 11, 10, 13 and 9), all read from the
            // ClosedShapeComponent cast of datacomponent; a datacomponent of another type makes
            // the cast throw. The codes are disjoint from the gradient sets below, so at most one
            // of the three Use…Brush methods returns true for a given pattern.
            if (((ClosedShapeComponent)datacomponent).SpeclPattern == 12 || // Horizontal
                ((ClosedShapeComponent)datacomponent).SpeclPattern == 3 ||  // BackwardDiagonal
                ((ClosedShapeComponent)datacomponent).SpeclPattern == 4 ||  // Cross
                ((ClosedShapeComponent)datacomponent).SpeclPattern == 8 ||  // DiagonalCross
                ((ClosedShapeComponent)datacomponent).SpeclPattern == 11 || // ForwardDiagonal
                ((ClosedShapeComponent)datacomponent).SpeclPattern == 10 || // LargeGrid
                ((ClosedShapeComponent)datacomponent).SpeclPattern == 13 || // Vertical
                ((ClosedShapeComponent)datacomponent).SpeclPattern == 9)    // Percent80
            {
                // Any code outside the eight listed, including 0 and the gradient codes, falls
                // through to false.
                return true;
            }
            else
                return false;
        }

        #endregion

        #region UseLinearGradationBrush

        /// <summary>
        /// True if the fill pattern uses a linear gradient brush.
        /// </summary>
        /// <returns>A bool.</returns>
        public bool UseLinearGradationBrush()
        {
            // Covers twelve codes: 30 through 37 and 40 through 43. Codes 38 and 39 sit inside
            // that span but are left out here because UsePathGradationBrush claims them.
            if (((ClosedShapeComponent)datacomponent).SpeclPattern == 30 ||  // BackwardDiagonal_LinearGradient
                ((ClosedShapeComponent)datacomponent).SpeclPattern == 31 ||  // BottomToTopVertical_LinearGradient
                ((ClosedShapeComponent)datacomponent).SpeclPattern == 32 ||  // Diagonal_Cross_LinearGradient
                ((ClosedShapeComponent)datacomponent).SpeclPattern == 33 ||  // Diagonal_DownToDown_LinearGradient
                ((ClosedShapeComponent)datacomponent).SpeclPattern == 34 ||  // Diagonal_DownToTop_LinearGradient
                ((ClosedShapeComponent)datacomponent).SpeclPattern == 35 ||  // Diagonal_TopToDown_LinearGradient
                ((ClosedShapeComponent)datacomponent).SpeclPattern == 36 ||  // Diagonal_TopToTop_LinearGradient
                ((ClosedShapeComponent)datacomponent).SpeclPattern == 37 ||  // ForwardDiagonal_LinearGradient
                ((ClosedShapeComponent)datacomponent).SpeclPattern == 40 ||  // LeftToRightHorizontal_LinearGradient
                ((ClosedShapeComponent)datacomponent).SpeclPattern == 41 ||  // RightToLeftHorizontal_LinearGradient
                ((ClosedShapeComponent)datacomponent).SpeclPattern == 42 ||  // Toward_3_LinearGradient
                ((ClosedShapeComponent)datacomponent).SpeclPattern == 43)    // Toward_4_LinearGradient
            {
                return true;
            }
            else
                return false;
        }

        #endregion

        #region UsePathGradationBrush 

        /// <summary>
        /// True if the fill pattern uses a path gradient brush.
        /// </summary>
        /// <returns>A bool.</returns>
        public bool UsePathGradationBrush()
        {
            // Only the two codes 38 and 39 select a path gradient, so for example pattern 38 gives
            // false from the other two checks and true here.
            if (((ClosedShapeComponent)datacomponent).SpeclPattern == 39 || // DefaultPaht_PathGradient
                ((ClosedShapeComponent)datacomponent).SpeclPattern == 38)   // Path_PathGradient
            {
                return true;
            }
            else
                return false;
        }
        #endregion

        #region ProcessMove

        /// <summary>
        /// Process the move described by p.
        /// </summary>
        /// <param name="p">The Point to process.</param>
        public override void ProcessMove(System.Drawing.Point p)
        {
            // The base class runs first; the rest of this method then recomputes the ghost preview
            // for this shape from the offset p.
            base.ProcessMove(p);

            // A line is previewed through its two ghost endpoints rather than through a rectangle,
            // so it takes a separate path.
            if (type == "LINE")
            {
                // Candidate endpoints are built first so the working-area test runs before
                // anything is changed; a rejected step leaves the ghost exactly where it was.
                System.Drawing.Point pt_f = new System.Drawing.Point(ghostFrom.X + p.X, ghostFrom.Y + p.Y);
                System.Drawing.Point pt_t = new System.Drawing.Point(ghostTo.X + p.X, ghostTo.Y + p.Y);
                var wRect = GetWorkingAreaRectangle();
                bool isMove = false;
                // Dragging the From handle moves only ghostFrom, and only if its new position
                // stays inside the working area. In this branch and the To branch ghostRect is not
                // recomputed.
                if (SelectedConnector == From.Name)
                {
                    if (wRect.Contains(pt_f))
                    {
                        ghostFrom.X += p.X;
                        ghostFrom.Y += p.Y;
                        isMove = true;
                    }
                }
                else if (SelectedConnector == To.Name)
                {
                    if (wRect.Contains(pt_t))
                    {
                        ghostTo.X += p.X;
                        ghostTo.Y += p.Y;
                        isMove = true;
                    }
                }
                else
                {
                    // With no endpoint handle selected the whole line moves, but only if both
                    // shifted endpoints stay inside the working area; otherwise neither moves, so
                    // the line keeps its length.
                    if (wRect.Contains(pt_f) && wRect.Contains(pt_t))
                    {
                        ghostFrom.X += p.X;
                        ghostFrom.Y += p.Y;
                        ghostTo.X += p.X;
                        ghostTo.Y += p.Y;
                        // Rebuilds ghostRect as the bounding box of the two endpoints. Example:
                        // from (10,20) and to (50,5) give X=10, Y=5, Width=40, Height=15.
                        ghostRect.X = (ghostFrom.X <= ghostTo.X) ? ghostFrom.X : ghostTo.X;
                        ghostRect.Y = (ghostFrom.Y <= ghostTo.Y) ? ghostFrom.Y : ghostTo.Y;
                        ghostRect.Width = Math.Abs(ghostTo.X - ghostFrom.X);
                        ghostRect.Height = Math.Abs(ghostTo.Y - ghostFrom.Y);
                        isMove = true;
                    }
                }
                // The temp move points are taken from the committed From and To points, not from
                // the ghost, and only when the ghost actually moved.
                if (isMove)
                {
                    tempMoveStartPoint = From.Point;
                    tempMoveEndPoint = To.Point;
                }
            }
            else
            {
                // Every non-line shape is previewed by CalculateCoordinates using the same offset.
                CalculateCoordinates(p);
            }
            // ResizeEntity later commits snapRect, so the move preview is copied there as well as
            // kept in ghostRect.
            snapRect = ghostRect;

            UpdatePolygon();
            UpdateData();
        }
        private void resetGhostForLine(System.Drawing.Point p)
        {
            if (SelectedConnector == From.Name)
            {
            }
            else if (SelectedConnector == To.Name)
            {
                if (this.From.PointX < this.To.PointX && this.From.PointY < this.To.PointY)
                {
                    ghostRect.Width += p.X;
                    ghostRect.Height += p.Y;
                }
                else if (this.From.PointX < this.To.PointX)
                {
                    int fromY = this.From.PointY;
                    int toY = this.To.PointY;
                }
            }
        }
        /// <summary>
        /// Clamps a rectangle to the box from (0,0) to (widthMax, heightMax) without changing its
        /// size. Rectangle is a struct, so the changes are made on the parameter copy and reach the
        /// caller only through the return value.
        /// </summary>
        private Rectangle GetValidGhostRectForOverflowException(Rectangle ghost, int widthMax, int heightMax)
        {
            // The right and bottom edges are pulled in first, then the left and top edges are
            // pushed to zero. When the ghost is larger than the area, the origin ends at 0 and the
            // far edge still overflows. Example: widthMax 800, X 780, Width 50 gives X 750; Width
            // 900 gives X 0.
            if ((ghost.X + ghost.Width) > widthMax)
            {
                ghost.X = widthMax - ghost.Width;
            }
            if (ghost.X < 0)
            {
                ghost.X = 0;
            }

            if ((ghost.Y + ghost.Height) > heightMax)
            {
                ghost.Y = heightMax - ghost.Height;
            }
            if (ghost.Y < 0)
            {
                ghost.Y = 0;
            }

            return ghost;
        }

        #endregion

        #region Move

        /// <summary>
        /// Moves the p.
        /// </summary>
        /// <param name="p">The Point to process.</param>
        public override void Move(System.Drawing.Point p)
        {
            // The base class runs first. The commit then happens only when p lies inside the
            // working area; otherwise the preview is thrown away in the else branch.
            base.Move(p);
            var workingAreaRect = GetWorkingAreaRectangle();
            if (workingAreaRect.Contains(p))
            {
                if (datacomponent.ComponentType == "LINE")
                {
                    // Clamps the ghost into the working area before it is copied into
                    // SelectionRect, so a committed position never has a negative origin.
                    ResetGhostRect();

                    SelectionRect = GhostRect;
                    // A line is committed by copying the ghost endpoints into From and To; its
                    // connection points and other data are not shifted in this branch.
                    From.PointX = ghostFrom.X;
                    From.PointY = ghostFrom.Y;
                    To.PointX = ghostTo.X;
                    To.PointY = ghostTo.Y;
                }
                else
                {
                    // Clamping happens before the offset is taken, so the offset measures the
                    // clamped move and not the raw drag.
                    ResetGhostRect();

                    // 移動相對位置，參照物是Old_SelectionRect，目標物是Ghost: 
                    int xMoveOffset = GhostRect.Location.X - SelectionRect.Location.X;
                    // The offset has to be read while SelectionRect still holds the old position;
                    // once SelectionRect is overwritten on the next line, the difference becomes
                    // zero. Example: old origin (100,50) and ghost origin (130,40) give an offset
                    // of (30,-10).
                    int yMoveOffset = GhostRect.Location.Y - SelectionRect.Location.Y;

                    SelectionRect = GhostRect;

                    // The start and end coordinates are the ghost's top-left and bottom-right
                    // corners, so Width and Height below equal the ghost's size.
                    StartCoordinate = new Point(GhostRect.Left, GhostRect.Top);
                    EndCoordinate = new Point(GhostRect.Right, GhostRect.Bottom);

                    Width = GhostRect.Right - GhostRect.Left;
                    Height = GhostRect.Bottom - GhostRect.Top;

                    // Connection points are shifted by the offset instead of being recomputed, so
                    // they keep their positions relative to the shape.
                    foreach (var item in ConnPoints)
                    {
                        item.Shift(new Point(xMoveOffset, yMoveOffset));
                    }
                    // Sub-geometry that each shape kind stores by itself gets the same offset, so
                    // it stays aligned with the new SelectionRect. The casts rely on the
                    // ComponentType string matching the runtime draw class.
                    if (datacomponent.ComponentType == "POLYGON" ||
                       datacomponent.ComponentType == "POLYLINE")
                    {
                        // Shifts every free-hand vertex in place by the same offset applied to the
                        // selection.
                        for (int i = 0; i < ((DrawFreeHandShapes)this).ArrayForFreeHandShape.Length; i++)
                        {
                            ((DrawFreeHandShapes)this).ArrayForFreeHandShape[i].X += xMoveOffset;
                            ((DrawFreeHandShapes)this).ArrayForFreeHandShape[i].Y += yMoveOffset;
                        }
                    }
                    else if (datacomponent.ComponentType == "GROUP")
                    {
                        // Group members are moved by calling their own Move with the same point p
                        // instead of applying the offset. Fill shapes always move; other members
                        // move only when their IsSelected flag is set.
                        foreach (var drawComp in ((DrawGroupComponent)this).DrawComponentList)
                        {
                            if (drawComp is DrawFillShape)
                            {
                                drawComp.Move(p);
                            }
                            else if (((DrawShape)drawComp).IsSelected)
                            {
                                ((DrawShape)drawComp).Move(p);
                            }
                        }
                    }
                    else if (datacomponent.ComponentType == "KEYPAD")
                    {
                        // Each keypad sub-component's start and end points are shifted, and the
                        // same values are copied into its partDataCDC so the two copies of the
                        // coordinates agree.
                        foreach (var item in ((KeyPadComponent)this.datacomponent).subComponentsList)
                        {
                            item.StartPoint = new System.Drawing.Point(item.StartPoint.X + xMoveOffset, item.StartPoint.Y + yMoveOffset);
                            item.EndPoint = new System.Drawing.Point(item.EndPoint.X + xMoveOffset, item.EndPoint.Y + yMoveOffset);
                            ((ShapeComponent)item).partDataCDC.ptStart = item.StartPoint;
                            ((ShapeComponent)item).partDataCDC.ptEnd = item.EndPoint;
                        }
                    }
                    else if (datacomponent.ComponentType == "TEXTCOMPONENT")
                    {
                        ((TextComponent)((DrawDrawingText)this).GetComponent()).TextCDC.ptStart = new System.Drawing.Point(((TextComponent)((DrawDrawingText)this).GetComponent()).TextCDC.ptStart.X + xMoveOffset, ((TextComponent)((DrawDrawingText)this).GetComponent()).TextCDC.ptStart.Y + yMoveOffset); ;
                        ((TextComponent)((DrawDrawingText)this).GetComponent()).TextCDC.ptEnd = new System.Drawing.Point(((TextComponent)((DrawDrawingText)this).GetComponent()).TextCDC.ptEnd.X + xMoveOffset, ((TextComponent)((DrawDrawingText)this).GetComponent()).TextCDC.ptEnd.Y + yMoveOffset); ;
                    }
                    // The equilateral-polygon start point depends on SelectionRectangle, so it is
                    // recomputed after the new position is committed.
                    startPointEquiPolygon = GetPolygonStartPoint(SelectionRectangle);
                }

                // Derived geometry is rebuilt from the committed rectangle, and UpdateData runs
                // last so it sees the final values.
                UpdatePolygon();
                UpdateArcPiePoints();
                UpdateData();
            }
            else
            {
                // Drop outside the working area: the ghost state is restored from the committed
                // geometry, so the next preview starts from where the shape really is.
                if (datacomponent.ComponentType == "LINE")
                {
                    ghostFrom.X = From.PointX;
                    ghostFrom.Y = From.PointY;
                    ghostTo.X = To.PointX;
                    ghostTo.Y = To.PointY;
                }
                // GhostRect is reset for every shape type, lines included, on top of the endpoint
                // reset above.
                GhostRect = SelectionRect;
                // Group members keep their own ghosts, so each member is rolled back too: line
                // members from their From and To points, other DrawShape members from
                // SelectionRectangle, and DrawFillShape members from SelectionRect.
                if (this is DrawGroupComponent)
                    foreach (var drawComp in ((DrawGroupComponent)this).DrawComponentList)
                    {
                        if (drawComp is DrawShape)
                        {
                            if (((DrawShape)drawComp).type == "LINE")
                            {
                                ((DrawShape)drawComp).ghostFrom.X = ((DrawShape)drawComp).From.PointX;
                                ((DrawShape)drawComp).ghostFrom.Y = ((DrawShape)drawComp).From.PointY;
                                ((DrawShape)drawComp).ghostTo.X = ((DrawShape)drawComp).To.PointX;
                                ((DrawShape)drawComp).ghostTo.Y = ((DrawShape)drawComp).To.PointY;
                            }
                            else
                            {
                                ((DrawShape)drawComp).ghostRect = ((DrawShape)drawComp).SelectionRectangle;
                            }

                        }
                        else if (drawComp is DrawFillShape)
                        {
                            ((DrawFillShape)drawComp).GhostRect = ((DrawFillShape)drawComp).SelectionRect;
                        }
                    }
            }
        }
        #endregion
        #region ResetGhostRect

        /// <summary>
        /// Resets the ghost rectangle.
        /// </summary>
        public void ResetGhostRect()
        {
            // Clamps GhostRect using only the working area's width and height, so the allowed box
            // always starts at (0,0) whatever the working area's own origin is.
            var workingAreaRect = GetWorkingAreaRectangle();
            var workingHeight = workingAreaRect.Height;
            var workingWidth = workingAreaRect.Width;
            GhostRect = GetValidGhostRectForOverflowException(GhostRect, workingWidth, workingHeight);
        }

        #endregion

        #region UpdatePolygon
        /// <summary>
        /// Only shapes that have polygon points are rebuilt; for any type other than the five
        /// listed, or for an empty polyList, the call does nothing.
        /// </summary>
        public void UpdatePolygon(bool isAddNMFImage = false)
        {
            if (polyList.Count > 0)
            {
                // Each type name maps to a fixed side count (3, 4, 5, 6 and 8), and all five pass
                // the same 90.0f value and the caller's isAddNMFImage flag to the three-argument
                // overload.
                if (type == "TRIANGLE")
                {
                    UpdatePolygon(3, 90.0f, isAddNMFImage);
                }
                else if (type == "DIAMOND")
                {
                    UpdatePolygon(4, 90.0f, isAddNMFImage);
                }
                else if (type == "PENTAGON")
                {
                    UpdatePolygon(5, 90.0f, isAddNMFImage);
                }
                else if (type == "HEXAGON")
                {
                    UpdatePolygon(6, 90.0f, isAddNMFImage);
                }
                else if (type == "OCTAGON")
                {
                    UpdatePolygon(8, 90.0f, isAddNMFImage);
                }
            }
        }
        #endregion
        #region Resize

        /// <summary>
        /// Resizes the given width.
        /// </summary>
        /// <param name="width">The width to process.</param>
        /// <param name="height">The height to process.</param>
        public override void Resize(int width, int height)
        {
            // Works on a copy so a rejected size leaves SelectionRectangle unchanged.
            Rectangle rNew = new System.Drawing.Rectangle(SelectionRectangle.X, SelectionRectangle.Y, SelectionRectangle.Width, SelectionRectangle.Height);

            // Shapes with polygon points go through the equilateral resize and all others through
            // the plain one, using the same emptiness test that UpdatePolygon uses.
            if (this.polyList.Count == 0)
                rNew = ResizeRect(width, height, rNew);
            else
                rNew = ResizeEquilateralRect(width, height, rNew);

            // A size is accepted only when both its height and its width are strictly larger than
            // one grid cell. Example: with a 10×10 grid, a result 10 wide is rejected and nothing
            // is committed.
            if (rNew.Height > DrawingSite.GridSize.Height)
            {
                if (rNew.Width > DrawingSite.GridSize.Width)
                {
                    SelectionRectangle.X = rNew.X;
                    SelectionRectangle.Y = rNew.Y;
                    SelectionRectangle.Height = rNew.Height;
                    SelectionRectangle.Width = rNew.Width;

                    // Only the end coordinates are written here; the start coordinates are left
                    // untouched even though X and Y were copied from rNew.
                    EndCoordinateX = SelectionRectangle.Right;
                    EndCoordinateY = SelectionRectangle.Bottom;
                    Height = SelectionRectangle.Height;
                    Width = SelectionRectangle.Width;

                    UpdateConnectionPoint();

                    UpdateData();
                }
            }
            // The polygon is rebuilt even when the new size was rejected.
            UpdatePolygon();
        }
        #endregion
        #region ResizeEntity

        /// <summary>
        /// Resizes the entity described by @endpoint.
        /// </summary>
        /// <param name="endPoint">The EndPoint to process.</param>
        public override void ResizeEntity(System.Drawing.Point endPoint)
        {
            // System.Drawing's Rectangle.IsEmpty is true only when X, Y, Width and Height are all
            // zero, so the commit is skipped only when there is no preview or no selection at all.
            if (this.snapRect.IsEmpty || this.SelectionRectangle.IsEmpty)
                return;

            // The growth test compares the preview with the old selection, before the selection is
            // overwritten. It counts as growth if either side got bigger, even when the other side
            // shrank.
            bool sizeUp = false;
            if (snapRect.Width > SelectionRectangle.Width || snapRect.Height > SelectionRectangle.Height)
            {
                sizeUp = true;
            }
            // The snapped preview becomes both the selection and the ghost, and later steps adjust
            // both from here.
            SelectionRectangle.X = snapRect.X;
            SelectionRectangle.Y = snapRect.Y;
            SelectionRectangle.Width = snapRect.Width;
            SelectionRectangle.Height = snapRect.Height;
            GhostRect = snapRect;
            if (datacomponent.ComponentType == "TEXTCOMPONENT")
            {
                ((TextComponent)((DrawDrawingText)this).GetComponent()).TextCDC.ptStart = new System.Drawing.Point(SelectionRectangle.X, SelectionRectangle.Y);
                ((TextComponent)((DrawDrawingText)this).GetComponent()).TextCDC.ptEnd = new System.Drawing.Point(SelectionRectangle.Right, SelectionRectangle.Bottom);
            }
            // Equilateral polygons are forced into a square: when shrinking, the longer side drops
            // to the shorter; when growing, the shorter side rises to the longer. Example: old
            // 30×30 and snap 40×30 count as growth, so the height becomes 40 and the result is
            // 40×40.
            if (datacomponent.ComponentType == "TRIANGLE" ||
                datacomponent.ComponentType == "DIAMOND" ||
                datacomponent.ComponentType == "PENTAGON" ||
                datacomponent.ComponentType == "HEXAGON" ||
                datacomponent.ComponentType == "OCTAGON")
            {
                if (sizeUp == false)
                {
                    if (SelectionRectangle.Height > SelectionRectangle.Width)
                    {
                        SelectionRectangle.Height = SelectionRectangle.Width;
                    }
                    else
                    {
                        SelectionRectangle.Width = SelectionRectangle.Height;
                    }
                }
                else
                {
                    if (SelectionRectangle.Height > SelectionRectangle.Width)
                    {
                        SelectionRectangle.Width = SelectionRectangle.Height;
                    }
                    else
                    {
                        SelectionRectangle.Height = SelectionRectangle.Width;
                    }
                }
                // The ghost is synced so the next preview starts from the squared box.
                ghostRect = SelectionRectangle;
            }
            // A line is committed from its ghost endpoints, each snapped separately, and its
            // selection box is rebuilt from them. For a line, the snapRect copy above is replaced
            // here.
            if (datacomponent.ComponentType == "LINE")
            {
                System.Drawing.Point p = ghostFrom;
                System.Drawing.Point p2 = ghostTo;
                DrawingSite.DrawObject.SnapPoint(ref p);
                DrawingSite.DrawObject.SnapPoint(ref p2);
                this.From.PointX = p.X;
                this.From.PointY = p.Y;
                this.To.PointX = p2.X;
                this.To.PointY = p2.Y;
                ghostRect.X = (From.PointX <= To.PointX) ? From.PointX : To.PointX;
                ghostRect.Y = (From.PointY <= To.PointY) ? From.PointY : To.PointY;
                ghostRect.Width = Math.Abs(To.PointX - From.PointX);
                ghostRect.Height = Math.Abs(To.PointY - From.PointY);
                SelectionRectangle = ghostRect;
            }

            // Recomputed after any squaring or line rebuild, because both change
            // SelectionRectangle.
            startPointEquiPolygon = GetPolygonStartPoint(SelectionRectangle);
            if (datacomponent.ComponentType == "RECTANGLE")
            {
                // Only rounded rectangles, meaning RoundType other than 0, get the radius
                // adjustment; square-cornered rectangles skip it.
                if (((WindOINV3.Data.DataObjects.ShapeComponents.ClosedShapeComponent)(datacomponent)).RoundType != 0)
                {
                    //檢查若為圓角的話,確認圓角半徑不為零
                    int r = ((WindOINV3.Data.DataObjects.ShapeComponents.ClosedShapeComponent)(datacomponent)).RoundRadius;
                    // A corner radius needs at least 2 pixels on each side; smaller boxes are
                    // handled in the else branch.
                    if (SelectionRectangle.Width >= 2 && SelectionRectangle.Height >= 2)
                    {
                        // Example: a 20×10 box with radius 8 has 16 > 10, so the radius becomes 10
                        // / 2 = 5, which is half the shorter side using integer division.
                        if (r * 2 > SelectionRectangle.Width || r * 2 > SelectionRectangle.Height)//如果『圓的直徑』比『寬或高』長的話, 就以短邊為半徑
                        {
                            ((WindOINV3.Data.DataObjects.ShapeComponents.ClosedShapeComponent)(datacomponent)).RoundRadius =
                                SelectionRectangle.Width > SelectionRectangle.Height ? SelectionRectangle.Height / 2 : SelectionRectangle.Width / 2;
                        }
                    }
                    else
                    {
                        // Boxes under 2 pixels are widened to at least 2×2, and the radius is
                        // fixed at 1 so it still fits.
                        SelectionRectangle.Width = SelectionRectangle.Width < 2 ? 2 : SelectionRectangle.Width;
                        SelectionRectangle.Height = SelectionRectangle.Height < 2 ? 2 : SelectionRectangle.Height;
                        ghostRect = SelectionRectangle;
                        ((WindOINV3.Data.DataObjects.ShapeComponents.ClosedShapeComponent)(datacomponent)).RoundRadius = 1;
                    }
                }
            }
            // Every stored coordinate and size is rewritten from the final SelectionRectangle, so
            // they agree with each other whichever branches ran above.
            EndCoordinateX = SelectionRectangle.Right;
            EndCoordinateY = SelectionRectangle.Bottom;
            StartCoordinateX = SelectionRectangle.X;
            StartCoordinateY = SelectionRectangle.Y;
            Height = SelectionRectangle.Height;
            Width = SelectionRectangle.Width;

            // The dependent geometry is refreshed in this order, and UpdateData runs last so it
            // sees all of it.
            UpdateConnectionPoint();

            UpdatePolygon();
            UpdateArcPiePoints();
            UpdateData();
        }
        #endregion
        #region ProcessResize

        /// <summary>
        /// Process the resize described by endpt.
        /// </summary>
        /// <param name="endpt">The endpt to process.</param>
        public override void ProcessResize(System.Drawing.Point endpt, System.Drawing.Point refpoint)
        {
            // With a zero minimum size, the minimum checks in ResizeRectangle can never fire,
            // because 0 is never greater than a span plus 1.
            ResizeRectangle(endpt, refpoint, new Size(0, 0));
        }

        /// <summary>
        /// Resizes the rectangle described by endpt, refpoint and minSize.
        /// </summary>
        /// <param name="endpt">The endpt to process.</param>
        /// <param name="refpoint">The refpoint.</param>
        /// <param name="minSize">Size of the minimum.</param>
        public void ResizeRectangle(System.Drawing.Point endpt, System.Drawing.Point refpoint, Size minSize)
        {
            // Both corners start as the current selection's corners. Each handle case changes only
            // the coordinates its handle controls, and topLeft and bottomRight keep the original
            // corners for the cross-over tests.
            System.Drawing.Point pt = new System.Drawing.Point(endpt.X, endpt.Y);
            var upside = true;
            var rightside = true;
            var topLeft = new System.Drawing.Point(SelectionRectangle.X, SelectionRectangle.Y);
            var bottomRight = new System.Drawing.Point(SelectionRectangle.X + SelectionRectangle.Width,
                                                       SelectionRectangle.Y + SelectionRectangle.Height);

            var newStartPoint = new System.Drawing.Point(SelectionRectangle.X, SelectionRectangle.Y);
            var newEndPoint = new System.Drawing.Point(SelectionRectangle.X + SelectionRectangle.Width, SelectionRectangle.Y + SelectionRectangle.Height);
            var doStartPointSnap = false;
            var doEndPointSnap = false;
            var isUpdateAllSnap = false;
            // Any connector name not listed leaves both corners unchanged and sets no snap flag.
            // The previews then equal the current selection unless the later steps change it.
            switch (SelectedConnector)
            {
                case "TOPMIDDLE":
                    upside = true;
                    // The dragged top edge is mapped through CalculateYCoordinate before any
                    // limits are applied.
                    newStartPoint.Y = CalculateYCoordinate(pt.Y);
                    // The span is counted inclusively (difference plus 1). When it falls short of
                    // the minimum, the moved edge is pinned minSize-1 away from the fixed edge.
                    // Example: minimum height 20, bottom at 100, top dragged to 95: the span of 6
                    // is too small, so the top becomes 81.
                    if (minSize.Height > System.Math.Abs(newStartPoint.Y - newEndPoint.Y) + 1)
                    {
                        newStartPoint.Y = newEndPoint.Y - (minSize.Height - 1);
                    }
                    // Dragging the top edge below the bottom swaps them, so start stays above end,
                    // and upside records that the bottom is now the moving edge.
                    if (newStartPoint.Y > bottomRight.Y)
                    {
                        newEndPoint.Y = newStartPoint.Y;
                        newStartPoint.Y = bottomRight.Y;
                        upside = false;
                    }
                    // Caps the vertical span at the grid limit, trimming whichever edge upside
                    // marks as moving.
                    UpdateStartEndForUpDown(ref newStartPoint, ref newEndPoint, upside);
                    // An edge handle snaps the whole box when IsUpdateSnapAllPoint is set,
                    // otherwise only the start point when IsUpdateSnapStartPoint is set, and
                    // otherwise only the end point. Corner handles below always snap both points.
                    if (IsUpdateSnapAllPoint)
                        isUpdateAllSnap = true;
                    else if (IsUpdateSnapStartPoint)
                        doStartPointSnap = true;
                    else
                        doEndPointSnap = true;
                    break;
                case "BOTTOMMIDDLE":
                    upside = false;
                    newEndPoint.Y = CalculateYCoordinate(pt.Y);
                    if (minSize.Height > System.Math.Abs(newStartPoint.Y - newEndPoint.Y) + 1)
                    {
                        newEndPoint.Y = newStartPoint.Y + (minSize.Height - 1);
                    }
                    // The mirror of the top-edge swap: dragging the bottom above the original top
                    // makes the dragged position the new top, and the old top becomes the bottom.
                    if (newEndPoint.Y < topLeft.Y)
                    {
                        upside = true;
                        newStartPoint.Y = newEndPoint.Y;
                        newEndPoint.Y = topLeft.Y;
                    }
                    UpdateStartEndForUpDown(ref newStartPoint, ref newEndPoint, upside);
                    if (IsUpdateSnapAllPoint)
                        isUpdateAllSnap = true;
                    else if (IsUpdateSnapStartPoint)
                        doStartPointSnap = true;
                    else
                        doEndPointSnap = true;
                    break;
                case "LEFTMIDDLE":
                    rightside = false;
                    newStartPoint.X = CalculateXCoordinate(pt.X);
                    if (minSize.Width > System.Math.Abs(newStartPoint.X - newEndPoint.X) + 1)
                    {
                        newStartPoint.X = newEndPoint.X - (minSize.Width - 1);
                    }
                    // Dragging the left edge past the original right edge swaps the two, and
                    // rightside records that the right edge is now the moving one.
                    if (newStartPoint.X > bottomRight.X)
                    {
                        rightside = true;
                        newEndPoint.X = newStartPoint.X;
                        newStartPoint.X = bottomRight.X;
                    }
                    UpdateStartEndForRightLeft(ref newStartPoint, ref newEndPoint, rightside);
                    if (IsUpdateSnapAllPoint)
                        isUpdateAllSnap = true;
                    else if (IsUpdateSnapStartPoint)
                        doStartPointSnap = true;
                    else
                        doEndPointSnap = true;
                    break;
                case "RIGHTMIDDLE":
                    rightside = true;
                    newEndPoint.X = CalculateXCoordinate(pt.X);
                    if (minSize.Width > System.Math.Abs(newStartPoint.X - newEndPoint.X) + 1)
                    {
                        newEndPoint.X = newStartPoint.X + (minSize.Width - 1);
                    }
                    // Dragging the right edge past the original left edge swaps them, so start.X
                    // stays at or left of end.X.
                    if (newEndPoint.X < topLeft.X)
                    {
                        rightside = false;
                        newStartPoint.X = newEndPoint.X;
                        newEndPoint.X = topLeft.X;
                    }
                    UpdateStartEndForRightLeft(ref newStartPoint, ref newEndPoint, rightside);
                    if (IsUpdateSnapAllPoint)
                        isUpdateAllSnap = true;
                    else if (IsUpdateSnapStartPoint)
                        doStartPointSnap = true;
                    else
                        doEndPointSnap = true;
                    break;
                // For a corner, the minimum is applied on each axis first, then one of three
                // cross-over cases is chosen: crossed only to the right, crossed only downward, or
                // crossed both ways.
                case "TOPLEFT":
                    upside = true;
                    rightside = false;
                    newStartPoint.X = CalculateXCoordinate(pt.X);
                    newStartPoint.Y = CalculateYCoordinate(pt.Y);
                    if (minSize.Height > System.Math.Abs(newStartPoint.Y - newEndPoint.Y) + 1)
                    {
                        newStartPoint.Y = newEndPoint.Y - (minSize.Height - 1);
                    }
                    if (minSize.Width > System.Math.Abs(newStartPoint.X - newEndPoint.X) + 1)
                    {
                        newStartPoint.X = newEndPoint.X - (minSize.Width - 1);
                    }
                    // Only the X axis crossed, so only X is swapped and the top stays the moving
                    // edge.
                    if (newStartPoint.X > bottomRight.X && newStartPoint.Y < bottomRight.Y)
                    {
                        rightside = true;
                        upside = true;
                        newEndPoint.X = newStartPoint.X;
                        newStartPoint.X = bottomRight.X;
                    }
                    else
                    if (newStartPoint.X < bottomRight.X && newStartPoint.Y > bottomRight.Y)
                    {
                        rightside = false;
                        upside = false;
                        newEndPoint.Y = newStartPoint.Y;
                        newStartPoint.Y = bottomRight.Y;
                    }
                    else
                    if (newStartPoint.X > bottomRight.X && newStartPoint.Y >= bottomRight.Y)
                    {
                        rightside = true;
                        upside = false;
                        newEndPoint.Y = newStartPoint.Y;
                        newEndPoint.X = newStartPoint.X;
                        newStartPoint.Y = bottomRight.Y;
                        newStartPoint.X = bottomRight.X;
                    }
                    // Both axis limits run, each trimming the edge its flag marks as moving.
                    UpdateStartEndForUpDown(ref newStartPoint, ref newEndPoint, upside);
                    UpdateStartEndForRightLeft(ref newStartPoint, ref newEndPoint, rightside);
                    doStartPointSnap = doEndPointSnap = true;
                    break;
                case "TOPRIGHT":
                    upside = true;
                    rightside = true;
                    newEndPoint.X = CalculateXCoordinate(pt.X);
                    newStartPoint.Y = CalculateYCoordinate(pt.Y);
                    if (minSize.Height > System.Math.Abs(newStartPoint.Y - newEndPoint.Y) + 1)
                    {
                        newStartPoint.Y = newEndPoint.Y - (minSize.Height - 1);
                    }
                    if (minSize.Width > System.Math.Abs(newStartPoint.X - newEndPoint.X) + 1)
                    {
                        newEndPoint.X = newStartPoint.X + (minSize.Width - 1);
                    }
                    // Only the horizontal drag crossed the original left edge, so X swaps; the end
                    // Y is set back to the original bottom.
                    if (newEndPoint.X < topLeft.X && newStartPoint.Y <= bottomRight.Y)
                    {
                        upside = true;
                        rightside = false;
                        newStartPoint.X = newEndPoint.X;
                        newEndPoint.X = topLeft.X;
                        newEndPoint.Y = bottomRight.Y;
                    }
                    else
                    if (newEndPoint.X < topLeft.X && newStartPoint.Y > bottomRight.Y)
                    {
                        upside = false;
                        rightside = false;
                        newStartPoint.X = newEndPoint.X;
                        newEndPoint.Y = newStartPoint.Y;
                        newEndPoint.X = topLeft.X;
                        newStartPoint.Y = bottomRight.Y;
                    }
                    else
                    if (newEndPoint.X > topLeft.X && newStartPoint.Y > bottomRight.Y)
                    {
                        upside = false;
                        rightside = true;
                        newEndPoint.Y = newStartPoint.Y;
                        newStartPoint.X = topLeft.X;
                        newStartPoint.Y = bottomRight.Y;
                    }
                    UpdateStartEndForUpDown(ref newStartPoint, ref newEndPoint, upside);
                    UpdateStartEndForRightLeft(ref newStartPoint, ref newEndPoint, rightside);
                    doStartPointSnap = doEndPointSnap = true;
                    break;
                case "BOTTOMLEFT":
                    upside = false;
                    rightside = false;
                    newStartPoint.X = CalculateXCoordinate(pt.X);
                    newEndPoint.Y = CalculateYCoordinate(pt.Y);
                    if (minSize.Width > System.Math.Abs(newStartPoint.X - newEndPoint.X) + 1)
                    {
                        newStartPoint.X = newEndPoint.X - (minSize.Width - 1);
                    }
                    if (minSize.Height > System.Math.Abs(newStartPoint.Y - newEndPoint.Y) + 1)
                    {
                        newEndPoint.Y = newStartPoint.Y + (minSize.Height - 1);
                    }
                    // The checks use the original corners. Example: original box (0,0)-(100,100),
                    // handle dragged to (150,-20): both axes crossed, giving start (100,-20) and
                    // end (150,0).
                    if (newStartPoint.X > bottomRight.X && newEndPoint.Y < topLeft.Y)
                    {
                        rightside = true;
                        upside = true;
                        newEndPoint.X = newStartPoint.X;
                        newStartPoint.Y = newEndPoint.Y;
                        newStartPoint.X = bottomRight.X;
                        newEndPoint.Y = topLeft.Y;
                    }
                    else
                    if (newStartPoint.X < bottomRight.X && newEndPoint.Y < topLeft.Y)
                    {
                        rightside = false;
                        upside = true;
                        newStartPoint.Y = newEndPoint.Y;
                        newEndPoint.X = bottomRight.X;
                        newEndPoint.Y = topLeft.Y;
                    }
                    else
                    if (newStartPoint.X > bottomRight.X && newEndPoint.Y >= topLeft.Y)
                    {
                        rightside = true;
                        upside = false;
                        newEndPoint.X = newStartPoint.X;
                        newStartPoint.X = bottomRight.X;
                        newStartPoint.Y = topLeft.Y;
                    }
                    UpdateStartEndForUpDown(ref newStartPoint, ref newEndPoint, upside);
                    UpdateStartEndForRightLeft(ref newStartPoint, ref newEndPoint, rightside);
                    doStartPointSnap = doEndPointSnap = true;
                    break;
                case "BOTTOMRIGHT":
                    rightside = true;
                    upside = false;
                    newEndPoint.X = CalculateXCoordinate(pt.X);
                    newEndPoint.Y = CalculateYCoordinate(pt.Y);
                    if (minSize.Width > System.Math.Abs(newStartPoint.X - newEndPoint.X) + 1)
                    {
                        newEndPoint.X = newStartPoint.X + (minSize.Width - 1);
                    }
                    if (minSize.Height > System.Math.Abs(newStartPoint.Y - newEndPoint.Y) + 1)
                    {
                        newEndPoint.Y = newStartPoint.Y + (minSize.Height - 1);
                    }
                    // The BOTTOMRIGHT checks use inclusive comparisons, so landing exactly on the
                    // original top or left edge still counts as crossing.
                    if (newEndPoint.X >= topLeft.X && newEndPoint.Y <= topLeft.Y)
                    {
                        rightside = true;
                        upside = true;
                        newStartPoint.X = topLeft.X;
                        newStartPoint.Y = newEndPoint.Y;
                        newEndPoint.Y = topLeft.Y;
                    }
                    else
                    if (newEndPoint.X <= topLeft.X && newEndPoint.Y <= topLeft.Y)
                    {
                        rightside = false;
                        upside = true;
                        newStartPoint.X = newEndPoint.X;
                        newStartPoint.Y = newEndPoint.Y;
                        newEndPoint.X = topLeft.X;
                        newEndPoint.Y = topLeft.Y;
                    }
                    else
                    if (newEndPoint.X <= topLeft.X && newEndPoint.Y >= topLeft.Y)
                    {
                        rightside = false;
                        upside = false;
                        newStartPoint.X = newEndPoint.X;
                        newStartPoint.Y = topLeft.Y;
                        newEndPoint.X = topLeft.X;
                    }
                    UpdateStartEndForUpDown(ref newStartPoint, ref newEndPoint, upside);
                    UpdateStartEndForRightLeft(ref newStartPoint, ref newEndPoint, rightside);
                    doStartPointSnap = doEndPointSnap = true;
                    break;
            }
            // Type-specific adjustment for equilateral polygons and QR codes runs before either
            // preview rectangle is built.
            ResizeRectangleForEquiPolygonsAndQRCode(ref newStartPoint, ref newEndPoint);
            // ghostRect is built from the unsnapped corners, so it follows the pointer exactly.
            ghostRect = new System.Drawing.Rectangle(newStartPoint.X, newStartPoint.Y,
                                    newEndPoint.X - newStartPoint.X, newEndPoint.Y - newStartPoint.Y);

            // Snapping happens after ghostRect has been built, so only snapRect carries the
            // grid-aligned result.
            if (doStartPointSnap || isUpdateAllSnap)
                DrawingSite.DrawObject.SnapPoint(ref newStartPoint);
            if (doEndPointSnap || isUpdateAllSnap)
                DrawingSite.DrawObject.SnapPoint(ref newEndPoint);

            // The snapped corners are limited once more, because snapping can push the span past
            // the limits that were checked earlier.
            SetStartEndInScope(ref newStartPoint, ref newEndPoint, minSize);
            // snapRect is what ResizeEntity will commit.
            snapRect = new System.Drawing.Rectangle(newStartPoint.X, newStartPoint.Y,
                                    newEndPoint.X - newStartPoint.X, newEndPoint.Y - newStartPoint.Y);
        }

        /// <summary>
        /// Each axis is corrected by a single DrawingSite.GridSize step rather than clamped
        /// exactly. Example: GridRect width 800, grid width 10 and span 805: the end X drops by 10,
        /// giving a span of 795.
        /// </summary>
        public void SetStartEndInScope(ref System.Drawing.Point newStartPoint, ref System.Drawing.Point newEndPoint, Size minSize)
        {
            if (newEndPoint.X - newStartPoint.X > DrawingSite.GridRect.Width)
            {
                newEndPoint.X = newEndPoint.X - DrawingSite.GridSize.Width;
            }
            if (newEndPoint.Y - newStartPoint.Y > DrawingSite.GridRect.Height)
            {
                newEndPoint.Y = newEndPoint.Y - DrawingSite.GridSize.Height;
            }
            // Below the inclusive minimum, the end is pushed out by one grid step. A shortfall
            // larger than one step stays short.
            if (newEndPoint.X - newStartPoint.X + 1 < minSize.Width)
            {
                newEndPoint.X = newEndPoint.X + DrawingSite.GridSize.Width;
            }
            if (newEndPoint.Y - newStartPoint.Y + 1 < minSize.Height)
            {
                newEndPoint.Y = newEndPoint.Y + DrawingSite.GridSize.Height;
            }
        }
        /// <summary>
        /// Limits the vertical span. upside true trims the start (top) edge and keeps the bottom;
        /// false trims the end edge and keeps the top.
        /// </summary>
        private void UpdateStartEndForUpDown(ref System.Drawing.Point newStartPoint, ref System.Drawing.Point newEndPoint, bool upside)
        {
            int pole = 0;
            if (IsEquilateralPolygonDrawObject(datacomponent) ||
                datacomponent.ComponentType == "QRCODEDISPLAY")
            {
                // Equilateral polygons and QR codes use the shorter side of GridRect on both axes,
                // so a square box fits in both directions; other shapes use the full GridRect
                // height.
                pole = DrawingSite.GridRect.Height > DrawingSite.GridRect.Width ? DrawingSite.GridRect.Width : DrawingSite.GridRect.Height;
            }
            else
            {
                pole = DrawingSite.GridRect.Height;
            }
            // A span of up to pole+1 is allowed; beyond that it is cut to exactly pole. Example:
            // pole 600, top 0, bottom 700 and upside true move the top to 100.
            if (System.Math.Abs(newStartPoint.Y - newEndPoint.Y) > pole + 1)
            {
                if (upside)
                {
                    newStartPoint.Y = newEndPoint.Y - pole;
                }
                else
                {
                    newEndPoint.Y = newStartPoint.Y + pole;
                }
            }
        }
        /// <summary>
        /// Matches the same five type names that UpdatePolygon and ResizeEntity treat as
        /// equilateral polygons. Any other name, including an unknown one, gives false.
        /// </summary>
        public bool IsEquilateralPolygonDrawObject(IComponent comp)
        {
            if (comp.ComponentType == "TRIANGLE" ||
                comp.ComponentType == "DIAMOND" ||
                comp.ComponentType == "PENTAGON" ||
                comp.ComponentType == "HEXAGON" ||
                comp.ComponentType == "OCTAGON")
                return true;
            return false;
        }
        /// <summary>
        /// The horizontal counterpart of UpdateStartEndForUpDown: rightside true trims the end
        /// (right) edge and keeps the left; false trims the start (left) edge.
        /// </summary>
        private void UpdateStartEndForRightLeft(ref System.Drawing.Point newStartPoint, ref System.Drawing.Point newEndPoint, bool rightside)
        {
            int pole = 0;
            if (IsEquilateralPolygonDrawObject(datacomponent) ||
                datacomponent.ComponentType == "QRCODEDISPLAY")
            {
                pole = DrawingSite.GridRect.Height > DrawingSite.GridRect.Width ? DrawingSite.GridRect.Width : DrawingSite.GridRect.Height;
            }
            else
            {
                pole = DrawingSite.GridRect.Width;
            }
            // Example: pole 800, left 50, right 900 and rightside false move the left edge to 100,
            // leaving a span of exactly 800.
            if (System.Math.Abs(newStartPoint.X - newEndPoint.X) > pole + 1)
            {
                if (rightside)
                {
                    newEndPoint.X = newStartPoint.X + pole;
                }
                else
                {
                    newStartPoint.X = newEndPoint.X - pole;
                }
            }
        }
        #endregion
    }
}
