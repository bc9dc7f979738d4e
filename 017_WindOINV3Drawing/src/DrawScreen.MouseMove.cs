/*
 * Handles mouse movement over the drawing surface of a screen editor. Each event is converted to
 * zoom-adjusted drawing coordinates, and then state fields set elsewhere decide the work:
 * rubber-band selection, trail drawing of a new shape, hover tooltips, or resizing, reshaping and
 * moving the selected components. The field refp holds the previous pointer position, and most
 * moves are applied as the delta from it. The private helpers clamp a new shape's size to the
 * grid, turn the pointer into a ghost offset that can be locked to one axis and kept inside the
 * scrollable area, and build bounding boxes of selections. Exceptions are written to the error log
 * instead of escaping the event handler.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using DevComponents.DotNetBar;


using WindOINV3.CDC;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing.Collections;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Interfaces;

using WindLDR.Globals;
using WindOINV3.Common;
using WindOINV3.Common.Enums;
using WindOINV3.Global;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using ErrorType = WindLDR.Globals.Enums.ErrorType;

namespace WindOINV3.Drawing
{
    public partial class DrawScreen : IObserver, IDrawScreen
    {
        /// <summary>
        /// Runs top to bottom on every move. The selection rectangle, the trail and the hover work
        /// come first, then the move or resize of selected items, then the scroll event and the
        /// refp update, and a redraw last. Several branches can run in one event. For example, a
        /// left drag with rubber-band mode on and nothing selected updates MultiSelectRect and then
        /// reaches the final redraw.
        /// </summary>
        public void OnMouseMove(object sender, MouseEventArgs e)
        {
            // Everything below shares one catch, so a failing step also skips the later steps of
            // the same event, including the refp update.
            try
            {
                // limit how fast mouse movement events are handled after a MouseDown event
                // fixes problem with mouse click also registered as slight mouse movement (there is no need to update) 
                if (isMouseDownClicked && sw.ElapsedMilliseconds < 150)
                    return;
                // Once 150 ms have passed, the flag is cleared and the stopwatch stopped, so later
                // moves are not throttled until isMouseDownClicked is set again.
                isMouseDownClicked = false;
                sw.Stop();

                // Keeps the latest event arguments in a field, so other members can read the last
                // mouse state.
                mouseArg = e;
                // The drawing-space point that every branch below uses, unless the trail branch
                // replaces it.
                tempPoint = TransformPointsWithZoom(new Point(e.X, e.Y));
                #region 範囲選択時の図形の座標作り

                // Rubber-band selection runs only while the left button is held, nothing is
                // selected and no shape tool is active.
                if (SelectedEntity == null && e.Button == MouseButtons.Left && Rubberbandselection &&
                    string.IsNullOrEmpty(selectedShapeButton))
                {
                    // Normalises the rectangle so its width and height never go negative. For
                    // example, a start of (100,50) and a pointer at (40,80) give X=40, Y=50,
                    // Width=60, Height=30.
                    MultiSelectRect.X = TempStartMultiSelect.X < tempPoint.X
                        ? TempStartMultiSelect.X
                        : tempPoint.X;
                    MultiSelectRect.Y = TempStartMultiSelect.Y < tempPoint.Y
                        ? TempStartMultiSelect.Y
                        : tempPoint.Y;
                    MultiSelectRect.Width = TempStartMultiSelect.X < tempPoint.X
                        ? tempPoint.X - TempStartMultiSelect.X
                        : TempStartMultiSelect.X - tempPoint.X;
                    MultiSelectRect.Height = TempStartMultiSelect.Y < tempPoint.Y
                        ? tempPoint.Y - TempStartMultiSelect.Y
                        : TempStartMultiSelect.Y - tempPoint.Y;
                }


                #endregion

                #region 図形を描くときのクリック中の座標作り

                // Trail drawing: the left button is held while a shape tool is active, so the
                // preview rectangle follows the pointer.
                if (SelectedEntity == null && e.Button == MouseButtons.Left &&
                    Trailselection && !string.IsNullOrEmpty(selectedShapeButton))
                {
                    // Starts again from the raw mouse coordinates and passes them through
                    // LimitDrawingEndPoint. The result becomes tempPoint for the rest of this
                    // event, including the final refp assignment.
                    tempPoint = LimitDrawingEndPoint(new Point(e.X, e.Y), false);
                    #region Up,DownとLeft,Rightの変化を追い続ける変数
                    // Drawing Down or UP side
                    bool isDowndrawing = true;
                    // Drawing Right or Left side
                    bool isRightdrawing = true;
                    #endregion
                    // The end point follows the pointer, while TrailStartPoint stays at the anchor
                    // where the drag began.
                    TrailEndPoint.X = tempPoint.X;
                    TrailEndPoint.Y = tempPoint.Y;

                    #region Drawing Rect
                    // Builds a positive-size rectangle and records the drag direction. For
                    // example, a start of (100,100) and an end of (60,130) give Width 40, X 60 and
                    // isRightdrawing false. Y stays 100, isDowndrawing stays true and Height is
                    // 30.
                    TrailRect.Width = TrailStartPoint.X > TrailEndPoint.X
                        ? TrailStartPoint.X - TrailEndPoint.X
                        : TrailEndPoint.X - TrailStartPoint.X;
                    TrailRect.Location = TrailStartPoint;
                    if (TrailEndPoint.X < TrailStartPoint.X)
                    {
                        TrailRect.X = TrailEndPoint.X;
                        isRightdrawing = false;
                    }
                    if (TrailEndPoint.Y < TrailStartPoint.Y)
                    {
                        TrailRect.Y = TrailEndPoint.Y;
                        isDowndrawing = false;
                    }
                    TrailRect.Height = TrailStartPoint.Y > TrailEndPoint.Y
                        ? TrailStartPoint.Y - TrailEndPoint.Y
                        : TrailEndPoint.Y - TrailStartPoint.Y;

                    // Top-left and bottom-right corners of the normalised rectangle, which
                    // UpdateLimitRect may move.
                    Point startPoint = new Point(TrailRect.X, TrailRect.Y);
                    Point endPoint = new Point(TrailRect.X + TrailRect.Width, TrailRect.Y + TrailRect.Height);

                    // Clamps the size to the grid while keeping the corner at the drag anchor
                    // fixed, so the free side is the one that shrinks.
                    UpdateLimitRect(isDowndrawing, isRightdrawing, ref startPoint, ref endPoint);

                    // Rebuilds the rectangle from the possibly clamped corners, so the preview
                    // never exceeds the limit.
                    TrailRect = new Rectangle(
                        startPoint.X,
                        startPoint.Y,
                        endPoint.X - startPoint.X,
                        endPoint.Y - startPoint.Y);

                    // Regular polygons are rebuilt from the trail rectangle after the size limit
                    // is applied. The vertex list therefore reflects the clamped drag.
                    if (selectedShapeButton == "TRIANGLE")
                        UpdatePolygon(3, 90f);
                    else if (selectedShapeButton == "DIAMOND")
                        UpdatePolygon(4, 90f);
                    else if (selectedShapeButton == "PENTAGON")
                        UpdatePolygon(5, 90f);
                    else if (selectedShapeButton == "HEXAGON")
                        UpdatePolygon(6, 90f);
                    else if (selectedShapeButton == "OCTAGON")
                        UpdatePolygon(8, 90f);

                    #endregion

                }
                // With no button held and a shape tool active, only the polygon and polyline tools
                // do work here: a vertex preview that follows the pointer between clicks.
                if (SelectedEntity == null && e.Button == MouseButtons.None && Trailselection &&
                    !string.IsNullOrEmpty(selectedShapeButton))
                {
                    if (selectedShapeButton == "POLYGON" ||
                        selectedShapeButton == "POLYLINE")
                    {
                        #region POLYGON作成時　頂点数が上限を超えたらスクリーンに表示
                        // This check runs before the new point is added. Once the list holds more
                        // than MAX_APEX_COUNT points, the shape is created from the points
                        // gathered so far, and the vertex buffers, the counter and the active tool
                        // are reset.
                        if (TrailPointsForPolyPoints.Count > MAX_APEX_COUNT)
                        {
                            DrawingPanel.Cursor = Cursors.Default;
                            CalculateBoundary();
                            componentview = CreateDrawComponent(Start, End, selectedShapeButton);
                            Array.Clear(polypoints, 0, polypoints.Length);
                            TrailPointsForPolyPoints.Clear();
                            countforpolypoints = 0;
                            SelectedShapeButton = string.Empty;

                            // Returns at once, so this event skips the selection handling, the
                            // refp update and the redraw below.
                            return;
                        }
                        // Appends the current pointer as the floating last vertex.
                        TrailPointsForPolyPoints.Add(tempPoint);
                        // Keeps the committed vertices plus one floating point. For example, with
                        // countforpolypoints 3 and five entries, RemoveRange(3, 1) drops the
                        // previous floating point, and the newly added one remains at index 3.
                        if (TrailPointsForPolyPoints.Count > countforpolypoints + 1)
                        {
                            // REMOVE EXTRA POINTS
                            TrailPointsForPolyPoints.RemoveRange(countforpolypoints, TrailPointsForPolyPoints.Count - (countforpolypoints + 1));
                        }
                        #endregion
                    }
                }
                else if (e.Button == MouseButtons.None)
                {
                    // Hover hit test over all components, used only to drive the tooltip.
                    bool hit = false;
                    // Walks the list from the end, so later entries are tested first and the first
                    // ShapeComponent hit wins.
                    for (int i = Components.Count - 1; i > -1; i--)
                    {
                        Components[i].GetComponent();
                        // HitComponent returns the component under the point, or null when there
                        // is none.
                        IDrawComponent hitcomp = Components[i].HitComponent(tempPoint);
                        if (hitcomp != null)
                        {
                            // A hit whose data is not a ShapeComponent does not count, and the
                            // scan goes on to earlier entries.
                            var tempComponent = hitcomp.GetComponent() as ShapeComponent;
                            if (tempComponent != null)
                            {
                                if (tempComponent.partDataCDC != null)
                                {
                                    // The no-hit path below disposes the tooltip, so it must be
                                    // recreated before it can be shown again.
                                    if (ToolTip.IsDisposed)
                                    {
                                        ToolTip = new DevComponents.DotNetBar.ToolTip();
                                    }
                                    // Sets the text and shows the tooltip only when the comment
                                    // differs from the last one, so moving within the same part
                                    // does not re-show it on each event.
                                    if (toolTipText != tempComponent.partDataCDC.Comment)
                                    {
                                        toolTipText = tempComponent.partDataCDC.Comment;
                                        ToolTip.Text = toolTipText;
                                        ToolTip.ShowToolTip();
                                    }
                                    ToolTip.Visible = true;
                                }
                                // A shape without part data still counts as a hit. The tooltip is
                                // then left as it was rather than hidden.
                                hit = true;
                                break;
                            }
                        }
                    }
                    #region tooltip
                    if (!hit)
                    {
                        // Clearing the cached text means the next hit differs from it, so the
                        // tooltip is shown again.
                        toolTipText = string.Empty;
                        ToolTip.Hide();
                        this.ToolTip.Dispose();
                    }
                    #endregion
                }
                #endregion

                #region 図形の移動中処理
                // Component移動
                // 選択された図形をクリックしたままの状態で選択で動かす時は図形が動く
                if (SelectedComponents.Count > 0 && e.Button == MouseButtons.Left ||
                    (SelectedEntity is PopUpScreenFrame &&
                     (SelectedEntity as PopUpScreenFrame).IsSelectedPopUpFrame && e.Button == MouseButtons.Left))
                {
                    // Reached when the left button is held and either at least one component is
                    // selected or a pop-up frame is selected. The && operators bind before the ||.
                    try
                    {
                        // A drag that starts off every selected component drops the rubber-band
                        // state.
                        if (!SelectedComponents.IsSomeComponentHit(tempPoint))
                        {
                            ResetRubberBandSelection();
                        }
                        // Path for a single selection, where a selected pop-up frame counts as
                        // single.
                        if (SelectedComponents.Count == 1 ||
                            (SelectedEntity is PopUpScreenFrame &&
                             (SelectedEntity as PopUpScreenFrame).IsSelectedPopUpFrame))
                        {
                            // Resize mode. The deltas here use refp, which this branch advances
                            // itself because the refp update at the end of the method is skipped
                            // while resizing.
                            if (isResizeComponent)
                            {
                                UpdateScroll_Resize(tempPoint, e);
                                // With Shift held, a line snaps both its current and reference
                                // points, so the delta between them stays consistent. Other shapes
                                // snap only the current point.
                                if (isShiftKeyPressed)
                                {
                                    if (SelectedComponents[0].GetComponent().ComponentType == "LINE")
                                    {
                                        setPointForShiftResize(ref tempPoint);
                                        setPointForShiftResize(ref refp);
                                    }
                                    else
                                    {
                                        setPointForShiftResize(ref tempPoint);
                                    }
                                }
                                // ポップアップのサイズ拡大
                                if (SelectedEntity is PopUpScreenFrame &&
                                    (SelectedEntity as PopUpScreenFrame).IsSelectedPopUpFrame)
                                {
                                    (SelectedEntity as PopUpScreenFrame).ProcessResize(tempPoint, refp);
                                    // Advances the reference point, so the next resize step
                                    // measures only the new movement.
                                    refp.X = tempPoint.X;
                                    refp.Y = tempPoint.Y;
                                }
                                else
                                {
                                    // The cursor is changed only for drawn components, not for the
                                    // pop-up frame.
                                    DrawingPanel.Cursor = ChangeMousePointer();
                                    // 描画図形のサイズ拡大

                                    if (SelectedComponents[0].GetComponent().ComponentType == "LINE")
                                    {
                                        // A line is resized by moving its hit endpoint by the
                                        // pointer delta, and refp is advanced so deltas do not add
                                        // up twice.
                                        SelectedComponents[0].SetHitPoint(tempPoint);
                                        (SelectedComponents[0] as DrawComponent).ProcessMove(
                                            new Point(tempPoint.X - refp.X, tempPoint.Y - refp.Y));
                                        refp.X = tempPoint.X;
                                        refp.Y = tempPoint.Y;

                                    }
                                    else
                                    {
                                        #region Snapline display
                                        // Marks the regular polygons. Only they get
                                        // IsUpdateSnapAllPoint when a drag crosses the opposite
                                        // edge.
                                        bool drawshape = false;
                                        if (SelectedComponents[0].GetComponent().ComponentType == "TRIANGLE" ||
                                            SelectedComponents[0].GetComponent().ComponentType == "DIAMOND" ||
                                            SelectedComponents[0].GetComponent().ComponentType == "PENTAGON" ||
                                            SelectedComponents[0].GetComponent().ComponentType == "HEXAGON" ||
                                            SelectedComponents[0].GetComponent().ComponentType == "OCTAGON")
                                        {
                                            drawshape = true;
                                        }
                                        // Sets the snap flags from where the dragged handle lies
                                        // compared with the opposite edge. IsUpdateSnapStartPoint
                                        // ends up true exactly when the pointer lies on the top or
                                        // left side of that edge. IsUpdateSnapAllPoint is true
                                        // only for a regular polygon whose handle has crossed. Any
                                        // other connector name leaves both flags unchanged.
                                        switch (SelectedConnector)
                                        {
                                            // The top handle has crossed once the pointer is
                                            // strictly below EndY. Then the start point is no
                                            // longer updated.
                                            case "TOPMIDDLE":
                                                {
                                                    if (tempPoint.Y > SelectedComponents[0].GetComponent().EndY)
                                                    {
                                                        if (drawshape)
                                                            (SelectedComponents[0] as DrawShape).IsUpdateSnapAllPoint = true;
                                                        else
                                                            (SelectedComponents[0] as DrawShape).IsUpdateSnapAllPoint = false;
                                                        (SelectedComponents[0] as DrawShape).IsUpdateSnapStartPoint = false;
                                                    }
                                                    else
                                                    {
                                                        (SelectedComponents[0] as DrawShape).IsUpdateSnapAllPoint = false;
                                                        (SelectedComponents[0] as DrawShape).IsUpdateSnapStartPoint = true;
                                                    }
                                                }
                                                break;

                                            // This case uses >=, so a pointer exactly on StartY
                                            // still counts as not crossed, and both flags are
                                            // cleared.
                                            case "BOTTOMMIDDLE":
                                                {
                                                    if (tempPoint.Y >= SelectedComponents[0].GetComponent().StartY)
                                                    {
                                                        (SelectedComponents[0] as DrawShape).IsUpdateSnapAllPoint = false;
                                                        (SelectedComponents[0] as DrawShape).IsUpdateSnapStartPoint = false;
                                                    }
                                                    else
                                                    {
                                                        if (drawshape)
                                                            (SelectedComponents[0] as DrawShape).IsUpdateSnapAllPoint = true;
                                                        else
                                                            (SelectedComponents[0] as DrawShape).IsUpdateSnapAllPoint = false;
                                                        (SelectedComponents[0] as DrawShape).IsUpdateSnapStartPoint = true;
                                                    }
                                                }
                                                break;

                                            // The left handle has crossed once the pointer is
                                            // strictly right of EndX.
                                            case "LEFTMIDDLE":
                                                {
                                                    if (tempPoint.X > SelectedComponents[0].GetComponent().EndX)
                                                    {
                                                        if (drawshape)
                                                            (SelectedComponents[0] as DrawShape).IsUpdateSnapAllPoint = true;
                                                        else
                                                            (SelectedComponents[0] as DrawShape).IsUpdateSnapAllPoint = false;
                                                        (SelectedComponents[0] as DrawShape).IsUpdateSnapStartPoint = false;
                                                    }
                                                    else
                                                    {
                                                        (SelectedComponents[0] as DrawShape).IsUpdateSnapAllPoint = false;
                                                        (SelectedComponents[0] as DrawShape).IsUpdateSnapStartPoint = true;
                                                    }
                                                }
                                                break;

                                            // The right handle has crossed once the pointer is
                                            // strictly left of StartX. The start point is then the
                                            // one that moves.
                                            case "RIGHTMIDDLE":
                                                {
                                                    if (tempPoint.X < SelectedComponents[0].GetComponent().StartX)
                                                    {
                                                        if (drawshape)
                                                            (SelectedComponents[0] as DrawShape).IsUpdateSnapAllPoint = true;
                                                        else
                                                            (SelectedComponents[0] as DrawShape).IsUpdateSnapAllPoint = false;
                                                        (SelectedComponents[0] as DrawShape).IsUpdateSnapStartPoint = true;
                                                    }
                                                    else
                                                    {
                                                        (SelectedComponents[0] as DrawShape).IsUpdateSnapAllPoint = false;
                                                        (SelectedComponents[0] as DrawShape).IsUpdateSnapStartPoint = false;
                                                    }
                                                }
                                                break;
                                        }
                                        #endregion
                                        (SelectedComponents[0] as DrawComponent).ProcessResize(tempPoint, refp);
                                    }
                                }
                                // Called after every resize step, for the pop-up frame as well as
                                // for components.
                                CreateMoveCommand(sender, e);
                            }
                            else if (reshapComponent)
                            {
                                #region Reshaping Comps
                                // A move that follows a right click is ignored once. The flag is
                                // cleared after this block either way.
                                if (!(SelectedComponents[0] as DrawShape).RightMouseClicked)
                                {
                                    CreateMoveCommand(sender, e);
                                    if (SelectedComponents[0] is DrawGroupComponent)
                                    {
                                        // A group under reshape is shifted as a whole by the
                                        // pointer delta and marked as being moved.
                                        isComponentBeingMoved = true;
                                        (SelectedComponents[0] as DrawGroupComponent).ProcessShift(new Point(
                                            tempPoint.X - refp.X, tempPoint.Y - refp.Y));
                                    }
                                    else
                                    {
                                        // When a connection point is grabbed, that point is
                                        // dragged. Otherwise the drag inserts a new vertex into
                                        // the free-hand shape.
                                        if (!string.IsNullOrEmpty(((DrawShape)SelectedComponents[0]).ConnectionPointHit.Name))
                                        {
                                            (SelectedComponents[0] as DrawComponent).ProcessReshape(tempPoint);
                                        }
                                        else
                                        {
                                            // Stops adding vertices at the apex limit. The early
                                            // return skips the RightMouseClicked reset, the redraw
                                            // and the refp update.
                                            if (IsExceedMaxApexCount((SelectedComponents[0] as DrawShape).ArrayForFreeHandShape))
                                            {
                                                return;
                                            }

                                            ((DrawFreeHandShapes)SelectedComponents[0]).AddPoint();
                                            ((DrawFreeHandShapes)SelectedComponents[0]).InsertedPointIndex = -1;

                                            // After inserting a vertex, the hit test is repeated
                                            // at HitPoint. The connector found there becomes
                                            // ConnectionPointHit, so later moves in this drag
                                            // reshape the new vertex.
                                            var tempComponent = (SelectedComponents[0]);
                                            var newConnPt = tempComponent.HitReshapeConnector(((DrawShape)tempComponent).HitPoint);
                                            ((DrawShape)SelectedComponents[0]).ConnectionPointHit = (ConnectionPoint)newConnPt;

                                            ((DrawShape)SelectedComponents[0]).InitializeReshapePointArray();
                                        }
                                    }
                                }
                                ((DrawShape)SelectedComponents[0]).RightMouseClicked = false;
                                #endregion Reshaping Comps
                            }
                            else if ((string.IsNullOrEmpty(selectedShapeButton) ||
                                      (SelectedEntity is PopUpScreenFrame &&
                                       (SelectedEntity as PopUpScreenFrame).IsSelectedPopUpFrame))
                                     && isComponentSelected)
                            {
                                #region If existing comp is moved
                                // ポップアップの移動処理
                                if (SelectedEntity is PopUpScreenFrame &&
                                    (SelectedEntity as PopUpScreenFrame).IsSelectedPopUpFrame &&
                                    (SelectedEntity as PopUpScreenFrame).IsMoving &&
                                    e.Button == MouseButtons.Left)
                                {
                                    // A move that follows a right click is consumed once. The flag
                                    // is cleared so the next move drags the frame.
                                    if (!isFromRightClick)
                                    {
                                        CreateMoveCommand(sender, e);
                                        // The frame is wrapped in a one-item list so the
                                        // multi-component bounding helpers can be reused for it.
                                        DrawList<IDrawComponent> singComps =
                                            new DrawList<IDrawComponent>();
                                        singComps.Add(SelectedEntity);
                                        // Bounds of the frame's ghost outline. They drive the
                                        // scroll and are the reference that the returned shift is
                                        // measured from.
                                        Rectangle ghostRect = GetMultiCompGhostRectangle(singComps);
                                        // Scrolls the view if the ghost nears the edge before the
                                        // frame is moved.
                                        UpdateScroll_Move(ghostRect);
                                        (SelectedEntity as PopUpScreenFrame).Move(
                                            GetObjectShiftPoint(tempPoint,
                                                GetMultiCompSelectionRectangle(singComps),
                                                ghostRect,
                                                Start,
                                                IsShiftKeyPressed));
                                        (SelectedEntity as PopUpScreenFrame).SetHitPoint(tempPoint);
                                    }
                                    else
                                    {
                                        isFromRightClick = false;
                                    }
                                }
                                else if (!cancelLeftClickOnRightClick)
                                {
                                    // Moving a single component, or anything that is not handled
                                    // above.
                                    isComponentBeingMoved = true;
                                    // Uses e.Location in panel pixels, not the zoomed tempPoint,
                                    // because the test is against the control's client area.
                                    ChangeMovingMousePointer(e.Location);
                                    // A single non-group component is moved directly. A group, or
                                    // a case where selectedComponents is empty, takes the clamped
                                    // shift path in the else branch.
                                    if (selectedComponents.Count > 0 && selectedComponents[0].GetComponent().ComponentType != "GROUP")
                                    {
                                        CreateMoveCommand(sender, e);
                                        // Closed shapes always go through ProcessShift. Other
                                        // shapes use ProcessMove when Shift is not held.
                                        if (SelectedComponents[0].GetComponent() is ClosedShapeComponent)
                                        {
                                            if ((SelectedComponents[0].GetComponent() as ClosedShapeComponent).SpeclPattern != SpecialPattern.NONE)
                                            {
                                                // With Shift held, the default isShiftMove of true
                                                // in GetObjectShiftPoint locks the move to the
                                                // dominant axis.
                                                if (IsShiftKeyPressed)
                                                {
                                                    (SelectedComponents[0] as DrawComponent).ProcessShift(
                                                        GetObjectShiftPoint(tempPoint,
                                                            GetMultiCompSelectionRectangle(SelectedComponents),
                                                            GetMultiCompGhostRectangle(SelectedComponents),
                                                            Start));
                                                }
                                                else
                                                {
                                                    (SelectedComponents[0] as DrawComponent).ProcessShift(
                                                        new Point(tempPoint.X - refp.X, tempPoint.Y - refp.Y));
                                                }
                                            }
                                            else
                                            {
                                                if (IsShiftKeyPressed)
                                                {
                                                    (SelectedComponents[0] as DrawComponent).ProcessShift(
                                                        GetObjectShiftPoint(tempPoint,
                                                            GetMultiCompSelectionRectangle(SelectedComponents),
                                                            GetMultiCompGhostRectangle(SelectedComponents),
                                                            Start));
                                                }
                                                else
                                                {
                                                    (SelectedComponents[0] as DrawComponent).ProcessShift(
                                                        new Point(tempPoint.X - refp.X, tempPoint.Y - refp.Y));
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Non-closed shapes follow the same rule: an
                                            // axis-locked shift when Shift is held, otherwise a
                                            // raw pointer delta.
                                            if (IsShiftKeyPressed)
                                            {
                                                (SelectedComponents[0] as DrawComponent).ProcessShift(
                                                    GetObjectShiftPoint(tempPoint,
                                                        GetMultiCompSelectionRectangle(SelectedComponents),
                                                        GetMultiCompGhostRectangle(SelectedComponents),
                                                        Start));
                                            }
                                            else
                                            {
                                                (SelectedComponents[0] as DrawComponent).ProcessMove(
                                                    new Point(tempPoint.X - refp.X, tempPoint.Y - refp.Y));
                                            }
                                        }
                                        // Records the latest hit point so the component can track
                                        // where it is being dragged.
                                        SelectedComponents[0].SetHitPoint(tempPoint);
                                    }
                                    else
                                    {
                                        // Group path. Here the Shift key only decides whether the
                                        // axis lock applies, and the offset is always clamped to
                                        // the scroll bounds.
                                        Point pShift =
                                            GetObjectShiftPoint(tempPoint,
                                                GetMultiCompSelectionRectangle(SelectedComponents),
                                                GetMultiCompGhostRectangle(SelectedComponents),
                                                Start,
                                                IsShiftKeyPressed);
                                        // Both axis flags start false and are filled in by
                                        // moveSelectedCompRect through its ref arguments.
                                        XcoordChanged = false;
                                        YcoordChanged = false;
                                        // Starts from the first component's ghost rectangle, which
                                        // moveSelectedCompRect may move along with pShift.
                                        if (selectedComponents.Count > 0)
                                            selectedCompRect = (selectedComponents[0] as DrawComponent).GhostRect;
                                        moveSelectedCompRect(ref pShift, ref xcoordChanged, ref ycoordChanged, ref selectedCompRect);
                                        if (selectedComponents.Count > 0)
                                        {
                                            Rectangle compRect = (selectedComponents[0] as DrawComponent).GetWorkingAreaRectangle();
                                            // A changed axis is kept only while the working area's
                                            // far edge still reaches the moved rectangle. For
                                            // example, with a working-area Right of 800 and a
                                            // moved Right of 810, XcoordChanged becomes false and
                                            // no X shift is applied.
                                            XcoordChanged = XcoordChanged ? compRect.Right >= selectedCompRect.Right : XcoordChanged;
                                            YcoordChanged = YcoordChanged ? compRect.Bottom >= selectedCompRect.Bottom : YcoordChanged;
                                            // Shifts every selected component by the same offset,
                                            // limited to the axes still flagged.
                                            if (XcoordChanged || YcoordChanged)
                                            {
                                                for (int i = 0; i < SelectedComponents.Count; i++)
                                                {
                                                    (SelectedComponents[i] as DrawComponent).ProcessShift(pShift, XcoordChanged, YcoordChanged);
                                                }
                                            }
                                            // Runs once for each group move event, whether or not
                                            // any axis moved.
                                            CreateMoveCommand(sender, e);
                                        }
                                    }
                                }

                                #endregion If existing comp is moved
                            }
                        }
                        else if (isComponentSelected)
                        {
                            // Multi-selection path: every selected component moves together.
                            isComponentBeingMoved = true;
                            // Multiple selection
                            Point pShift;
                            if (IsShiftKeyPressed)
                            {
                                // With Shift held, the offset comes from the combined selection
                                // and ghost bounds, locked to one axis and clamped.
                                pShift = GetObjectShiftPoint(tempPoint,
                                    GetMultiCompSelectionRectangle(SelectedComponents),
                                    GetMultiCompGhostRectangle(SelectedComponents),
                                    Start,
                                    IsShiftKeyPressed);
                            }
                            else
                            {
                                // Without Shift, the offset is the raw pointer delta from the last
                                // event and is not clamped here.
                                pShift = new Point(tempPoint.X - refp.X, tempPoint.Y - refp.Y);
                            }
                            ChangeMovingMousePointer(e.Location);
                            XcoordChanged = false;
                            YcoordChanged = false;
                            // The union of all ghost outlines is the rectangle that
                            // moveSelectedCompRect moves and checks.
                            Rectangle compRect = GetMultiCompGhostRectangle(SelectedComponents);
                            moveSelectedCompRect(ref pShift, ref xcoordChanged, ref ycoordChanged, ref compRect);
                            if (selectedComponents.Count > 0)
                            {
                                // The first component's working area serves as the bound for the
                                // whole selection.
                                Rectangle mulCompRect = (selectedComponents[0] as DrawComponent).GetWorkingAreaRectangle();
                                // Same rule as the single-group path: an axis is applied only
                                // while the union's far edge stays within the working area.
                                XcoordChanged = XcoordChanged ? mulCompRect.Right >= compRect.Right : XcoordChanged;
                                YcoordChanged = YcoordChanged ? mulCompRect.Bottom >= compRect.Bottom : YcoordChanged;

                                if (XcoordChanged || YcoordChanged)
                                {
                                    for (int i = 0; i < SelectedComponents.Count; i++)
                                    {
                                        (SelectedComponents[i] as DrawComponent).ProcessShift(pShift, XcoordChanged, YcoordChanged);
                                    }
                                }
                                CreateMoveCommand(sender, e);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure during a move is logged, and the redraw below still runs.
                        ErrorLogHandler.Instance.AddErrorLog(
                            new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                    }

                    // Redraws after every move or resize attempt, so ghosts and handles follow the
                    // pointer.
                    DrawingPanel.ReDrawActiveScreen(false);
                }

                #endregion 図形の移動中処理


                #region マウススクロールの処理
                // Lets subscribers, such as the scrolling logic, react to the same mouse event.
                if (OnMoveComponenMouseMove != null)
                    OnMoveComponenMouseMove.Invoke(sender, e);
                #endregion 

                // Updating refp here makes the next event's delta relative to this one. Resizing
                // is excluded because those branches advance refp themselves.
                if (!isResizeComponent)
                {
                    refp = tempPoint;
                }

                // Updates the cursor for the new pointer state after all the changes above.
                ProcessChangeMousePointer();
                // Repaints the rubber band or the trail preview on every move while either mode is
                // active.
                if (Rubberbandselection || Trailselection)
                {
                    DrawingPanel.ReDrawActiveScreen(false);
                }
            }
            catch (Exception emx)
            {
                // Any failure in the handler is logged and swallowed, so mouse handling continues
                // on the next event.
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(emx.Message, emx.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Limits a new shape to the grid size along each axis. startPoint is the top-left corner
        /// and endPoint the bottom-right one, and the two flags name the drag direction, so the
        /// corner at the drag anchor stays fixed. For example, with a limit of 480 and a drag left
        /// from (500,400) to (0,0), the corners are (0,0) and (500,400). The X span of 500 exceeds
        /// the limit, so startPoint.X becomes 20.
        /// </summary>
        private void UpdateLimitRect(bool downside, bool rightside, ref Point startPoint, ref Point endPoint)
        {
            int limitX = DrawSite.GridRect.Width;
            int limitY = DrawSite.GridRect.Height;

            if (selectedShapeButton == "QRCODEDISPLAY" ||
                selectedShapeButton == "TRIANGLE" ||
                selectedShapeButton == "DIAMOND" ||
                selectedShapeButton == "PENTAGON" ||
                selectedShapeButton == "HEXAGON" ||
                selectedShapeButton == "OCTAGON")
            {
                // These shapes get a square bound equal to the smaller side. For example, an
                // 800x480 grid gives a limit of 480 on both axes. Each axis is still clamped
                // separately, so the drawn rectangle need not be square.
                var temp = limitX > limitY ? limitY : limitX;
                limitY = temp;
                limitX = temp;
            }
            // Dragging right and down means the anchor is top-left, so only the end corner moves.
            if (downside && rightside)
            {
                if (endPoint.X - startPoint.X > limitX)
                {
                    endPoint.X = startPoint.X + limitX;
                }
                if (endPoint.Y - startPoint.Y > limitY)
                {
                    endPoint.Y = startPoint.Y + limitY;
                }
            }
            else if (!downside && rightside)
            {
                // Dragging right and up: X is clamped at the right, and Y is clamped by raising
                // the top edge, because the anchor sits at the bottom.
                if (endPoint.X - startPoint.X > limitX)
                {
                    endPoint.X = startPoint.X + limitX;
                }
                if (endPoint.Y - startPoint.Y > limitY)
                {
                    startPoint.Y = endPoint.Y - limitY;
                }
            }
            else if (downside && !rightside)
            {
                // Dragging left and down: the left edge moves right to respect the X limit, and
                // the bottom edge moves up for Y.
                if (endPoint.X - startPoint.X > limitX)
                {
                    startPoint.X = endPoint.X - limitX;
                }
                if (endPoint.Y - startPoint.Y > limitY)
                {
                    endPoint.Y = startPoint.Y + limitY;
                }
            }
            else
            {
                // Dragging left and up: the anchor is bottom-right, so both limits move the
                // top-left corner.
                if (endPoint.X - startPoint.X > limitX)
                {
                    startPoint.X = endPoint.X - limitX;
                }
                if (endPoint.Y - startPoint.Y > limitY)
                {
                    startPoint.Y = endPoint.Y - limitY;
                }
            }
        }

        /// <summary>
        /// Picks the cursor for a drag that is in progress. Inside the editing area it can show the
        /// copy cursor. Otherwise the choice is left to the range events.
        /// </summary>
        private void ChangeMovingMousePointer(Point point)
        {
            // The part library's screen asks its library, which tells a move inside it from a drag onto the edited screen.
            if (IsLibScreen && OnCursorChange_LibScreen != null)
            {
                OnCursorChange_LibScreen();
            }
            else if (DrawSite.ClientRectangle.Contains(point))
            {
                // Inside the client area, Ctrl shows the copy cursor. Otherwise any
                // OnCursorChangeInRange subscriber sets the cursor.
                if (isCtrlKeyPressed)
                {
                    DrawSite.Cursor = Helper.GetCopyCursor();
                }
                else
                {
                    if (OnCursorChangeInRange != null)
                        OnCursorChangeInRange.Invoke();
                }
            }
            else
            {
                // Outside the client area, any OnCursorChangeOutRange subscriber decides the
                // cursor.
                if (OnCursorChangeOutRange != null)
                    OnCursorChangeOutRange.Invoke();
            }

        }

        /// <summary>
        /// Returns how far to move the ghost so the object's top-left follows the pointer with the
        /// same grab offset as at drag start. For example, with start (120,80), top-left (100,60)
        /// and pointer (200,90), the new top-left is (180,70). Under Shift the diff is (80,10), so
        /// Y locks to 60. For a ghost at (150,60) the result is (30,0).
        /// </summary>
        private Point GetObjectShiftPoint(Point currentMousePoint, Rectangle objectPosition, Rectangle ghostPosition, Point startMousePoint, bool isShiftMove = true)
        {
            Point pShift = new Point();

            // Offset between the point first pressed and the object's corner, kept constant
            // throughout the drag.
            int xDiff = startMousePoint.X - objectPosition.Left;
            int yDiff = startMousePoint.Y - objectPosition.Top;
            Point currentRectLeftTop = new Point(currentMousePoint.X - xDiff, currentMousePoint.Y - yDiff);
            if (isShiftMove)
            {
                Point diff = new Point(currentMousePoint.X - startMousePoint.X, currentMousePoint.Y - startMousePoint.Y);
                // Locks to the axis with the larger movement. In float division a zero Y gives
                // Infinity, which locks horizontally. When both values are zero the result is NaN,
                // the test fails, and the lock is vertical.
                if ((float)Math.Abs(diff.X) / (float)Math.Abs(diff.Y) >= 1)
                {
                    currentRectLeftTop.Y = objectPosition.Top;
                }
                else
                {
                    currentRectLeftTop.X = objectPosition.Left;
                }
            }

            // Keeps the moved outline inside the scrollable drawing area before the delta is
            // taken.
            currentRectLeftTop = OverFlowCheck(currentRectLeftTop, ghostPosition);

            // The delta is measured from the ghost outline, not from the object, so it adds to
            // wherever the ghost already is.
            pShift.X = currentRectLeftTop.X - ghostPosition.Left;
            pShift.Y = currentRectLeftTop.Y - ghostPosition.Top;
            return pShift;
        }

        /// <summary>
        /// Clamps a proposed top-left so it is not negative and the ghost's far edges stay within
        /// the scroll maximum, or within the client size when there is no scroll bar. The upper
        /// clamp runs last, so it wins over the zero clamp.
        /// </summary>
        public Point OverFlowCheck(Point currentRectLeftTop, Rectangle ghostPosition)
        {
            if (currentRectLeftTop.X < 0)
                currentRectLeftTop.X = 0;
            if (currentRectLeftTop.Y < 0)
                currentRectLeftTop.Y = 0;

            // +1 for Ghost boundary line
            int boundaryX = (DrawSite.HorizontalScroll.Visible ? DrawSite.HorizontalScroll.Maximum : DrawSite.ClientRectangle.Width) + 1;
            int boundaryY = (DrawSite.VerticalScroll.Visible ? DrawSite.VerticalScroll.Maximum : DrawSite.ClientRectangle.Height) + 1;

            // Brings the pixel boundary into the same zoomed coordinate space as the pointer and
            // the ghost.
            Point boundaryMax = TransformPointsWithZoom(new Point(boundaryX, boundaryY));
            if (currentRectLeftTop.X + ghostPosition.Width > boundaryMax.X)
                currentRectLeftTop.X = boundaryMax.X - ghostPosition.Width;
            if (currentRectLeftTop.Y + ghostPosition.Height > boundaryMax.Y)
                currentRectLeftTop.Y = boundaryMax.Y - ghostPosition.Height;

            return currentRectLeftTop;
        }

        /// <summary>
        /// Bounding box of the SelectionRect of every component in the list. Each rectangle's
        /// top-left and bottom-right corners are fed to Helper.CalculateBorder with the four
        /// accumulators. Every item is cast to DrawComponent. With an empty list the accumulators
        /// keep their start values, and in the default unchecked context the width and height wrap
        /// to 1.
        /// </summary>
        public Rectangle GetMultiCompSelectionRectangle(DrawList<IDrawComponent> comps)
        {
            int left = int.MaxValue; int right = int.MinValue;
            int top = int.MaxValue; int bottom = int.MinValue;
            for (int i = 0; i < comps.Count; i++)
            {
                DrawComponent dc = (DrawComponent)comps[i];
                Helper.CalculateBorder(dc.SelectionRect.Location, ref left, ref right, ref top, ref bottom);
                Helper.CalculateBorder(new Point(dc.SelectionRect.Right, dc.SelectionRect.Bottom), ref left, ref right, ref top, ref bottom);
            }

            return new Rectangle(left, top, right - left, bottom - top);
        }

        /// <summary>
        /// Same accumulation over the ghost outlines, which show where a dragged item will land.
        /// </summary>
        private Rectangle GetMultiCompGhostRectangle(DrawList<IDrawComponent> comps)
        {
            int left = int.MaxValue; int right = int.MinValue;
            int top = int.MaxValue; int bottom = int.MinValue;
            for (int i = 0; i < comps.Count; i++)
            {
                DrawComponent dc = (DrawComponent)comps[i];
                // A line uses its two ghost endpoints, since its outline is defined by them.
                // Pop-up frames always use GhostRect, even when they are of type line.
                if (dc is PopUpScreenFrame == false && dc.GetComponent().ComponentType == "LINE")
                {
                    Helper.CalculateBorder(dc.ghostFrom, ref left, ref right, ref top, ref bottom);
                    Helper.CalculateBorder(dc.ghostTo, ref left, ref right, ref top, ref bottom);
                }
                else
                {
                    Helper.CalculateBorder(dc.GhostRect.Location, ref left, ref right, ref top, ref bottom);
                    Helper.CalculateBorder(new Point(dc.GhostRect.Right, dc.GhostRect.Bottom), ref left, ref right, ref top, ref bottom);
                }
            }

            return new Rectangle(left, top, right - left, bottom - top);
        }
    }
}
