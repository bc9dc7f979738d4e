/*
 * Finishes a pointer gesture on the drawing screen using state flags set before the button came
 * up: resizing or reshaping a selected component, resizing a pop-up screen frame, moving
 * components (including Ctrl-copy and drags to or from the part library), or creating a new item
 * from the armed toolbar button. Shared fields such as isComponentBeingMoved, isResizeComponent,
 * reshapComponent, StartMove and selectedShapeButton are read, acted on and cleared in a fixed
 * order. A local DrawScreenStatus decides how much is repainted at the end. Creation normalizes
 * Start and End, applies per-type default and minimum sizes through GetValueFromRepresentation and
 * GetStartAndEndPointByMinimumSize, builds the component and hands it to
 * SetSelectionAfterAddComponentMouseUp. Undo/redo is recorded through the move and
 * keyboard-movement callbacks, and any exception is logged rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing.Collections;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Global;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV3.TriggerConditionManager;

namespace WindOINV3.Drawing
{
    public partial class DrawScreen : IObserver, IDrawScreen
    {
        /// <summary>
        /// The regions run in a set order over shared fields. Resize and reshape come before move,
        /// a right-button release leaves right after the move handling, and creation runs last. The
        /// local isDrawingLayerDirty starts at PaintSelection and is raised to PaintAll by any
        /// resize, reshape or real move. It is set to NotPaint once a component is created, and at
        /// the end it chooses between a full redraw, a selection-only redraw or none.
        /// </summary>
        protected void OnMouseUp(object sender, MouseEventArgs e)
            {
            try
            {
                // Filled by GetSelectedListForMouseMovePopupFrame when a pop-up frame is released.
                // The field copy keeps that list for the undo/redo step further down.
                DrawList<IDrawComponent> selectedPopupFrameofComponentList = new DrawList<IDrawComponent>();
                // Replaced on every mouse-up, so a list gathered for an earlier frame is never
                // passed to undo/redo.
                selectedPopupFrameofComponentListForUndoRedo = new DrawList<IDrawComponent>();
                isMouseDownClicked = false;

                sw.Stop();

                isMouseUp = true;
                isComponentSelected = false;

                DrawScreenStatus isDrawingLayerDirty = DrawScreenStatus.PaintSelection;
                // When the pointer comes up exactly where it went down, the move was only a click
                // on a selected component. Clearing both move flags keeps the move, group-move and
                // undo/redo steps below from running and leaves the repaint at PaintSelection.
                if (isComponentBeingMoved)
                {
                    //this is just an offset jitter while component is selected
                    if ((Start.X == e.Location.X) && (Start.Y == e.Location.Y))
                    {
                        isComponentBeingMoved = false;
                        StartMove = false;
                    }
                }

                // A real move changes component positions, so the whole drawing layer is repainted
                // and not just the selection.
                if (isComponentBeingMoved)
                {
                    isDrawingLayerDirty = DrawScreenStatus.PaintAll;
                }

                // The mouse position is converted through the screen zoom so resize, reshape and
                // move work in drawing coordinates. e.Location stays untransformed for the jitter
                // check above and the ClientRectangle test below.
                Point point = this.TransformPointsWithZoom(new Point(e.X, e.Y)); //Issue in resizing a component with Screen Zoom ON if the screen zoom value is not 100.

                #region ResizeComponent

                // Resize always acts on the first selected component only. CreateMoveCommand runs
                // before ResizeEntity changes its geometry, and OnComponentResized is raised only
                // when a handler is attached.
                if (isResizeComponent && SelectedEntity != null && SelectedComponents.Count > 0)
                {
                    CreateMoveCommand(sender, e);

                    ((DrawComponent)SelectedComponents[0]).ResizeEntity(point);
                    if (OnComponentResized != null)
                    {
                        OnComponentResized(selectedComponents[0], new EventArgs());
                    }
                    isDrawingLayerDirty = DrawScreenStatus.PaintAll;
                }

                #endregion

                #region ResizePopUpFrame

                // isMemento records whether the frame's top-left corner changed during this
                // release. The undo/redo block reads it, so a frame that was only clicked adds no
                // undo entry unless its size was modified.
                bool isMemento = false;
                if (SelectedEntity != null && SelectedEntity is PopUpScreenFrame && ((PopUpScreenFrame)SelectedEntity).IsSelectedPopUpFrame)
                {
                    // The corner is captured before ResizeEntity so it can be compared with the
                    // frame's position afterwards.
                    Point oldPopupLocation = new Point(((PopUpScreenFrame)SelectedEntity).SelectionRect.X, ((PopUpScreenFrame)SelectedEntity).SelectionRect.Y);
                    ((PopUpScreenFrame)SelectedEntity).IsMoving = false;
                    // The frame's component list is gathered from Components.List and kept for
                    // undo/redo. OnKeyboardKeysMovementUndoRedoForSetState(true) is called before
                    // ResizeEntity, so it runs while the frame still has its old geometry.
                    GetSelectedListForMouseMovePopupFrame(Components.List, selectedPopupFrameofComponentList, false);
                    selectedPopupFrameofComponentListForUndoRedo = selectedPopupFrameofComponentList;
                    
                    OnKeyboardKeysMovementUndoRedoForSetState(true);
                    ((PopUpScreenFrame)SelectedEntity).ResizeEntity(point);

                    #region Undo_Redo
                    isPopupScreenFrameConnectorHit = false;
                    this.SetCoordinatesForGotoScreenCommand();

                    #endregion

                    isMemento = oldPopupLocation.X != ((PopUpScreenFrame)SelectedEntity).SelectionRect.X ||
                                oldPopupLocation.Y != ((PopUpScreenFrame)SelectedEntity).SelectionRect.Y;

                    // modifiedPopUpScreenFrame holds the frame only when its size changed and is
                    // cleared otherwise, so it never refers to a frame from an earlier gesture.
                    if (((PopUpScreenFrame)SelectedEntity).IsSizeModified)
                    {
                        modifiedPopUpScreenFrame = (PopUpScreenFrame)SelectedEntity;
                    }
                    else
                    {
                        modifiedPopUpScreenFrame = null;
                    }

                    isDrawingLayerDirty = DrawScreenStatus.PaintAll;
                }
                // Cleared whether or not a resize ran, so the next mouse-up starts without a
                // pending resize.
                isResizeComponent = false;
                #endregion //ResizePopUpFrame

                #region ReshapeComponent
                // Reshape requires exactly one selected component, which is cast to DrawShape.
                // Reshape is applied only when a connection point was hit, meaning its Name is not
                // empty. A left release then replaces the hit point with an empty ConnectionPoint,
                // while a right release keeps it.
                if (reshapComponent && SelectedEntity != null && SelectedComponents.Count == 1)
                {
                    if (!String.IsNullOrEmpty(((DrawShape)SelectedComponents[0]).ConnectionPointHit.Name))
                    {
                        ((DrawComponent)SelectedComponents[0]).Reshape(point);
                    }
                    if (e.Button == MouseButtons.Left)
                    {
                        ((DrawShape)SelectedComponents[0]).ConnectionPointHit = new ConnectionPoint();
                    }
                    isDrawingLayerDirty = DrawScreenStatus.PaintAll;
                }
                else if (!reshapComponent && SelectedEntity != null && SelectedComponents.Count == 1 && SelectedEntity.IsReshapeModeActive)
                {
                    ((DrawShape)SelectedComponents[0]).ConnectionPointHit = new ConnectionPoint();
                    // Outside a reshape drag, a single shape still in reshape mode also has its
                    // hit point cleared and is fully repainted.
                    isDrawingLayerDirty = DrawScreenStatus.PaintAll;
                }
                // cancelLeftClickOnRightClick reflects only the latest release: it is set by a
                // right release during a reshape and cleared by anything else.
                if (reshapComponent && e.Button == MouseButtons.Right)
                {
                    cancelLeftClickOnRightClick = true;
                }
                else
                {
                    cancelLeftClickOnRightClick = false;
                }

                reshapComponent = false;
                #endregion
                #region MoveComponent

                // Moves run only when no toolbar button is armed. With Ctrl held, copies are
                // pasted at the shifted position, and only if the pointer is still inside the
                // drawing site; otherwise the selected components themselves are moved.
                if (isComponentBeingMoved && SelectedComponents.Count > 0 && SelectedShapeButton == "")
                {
                    if (isCtrlKeyPressed)
                    {
                        if (DrawSite.ClientRectangle.Contains(e.Location))
                        {
                            //Adding Components via CTRL +C / CTRL + V           
                            Rectangle selRect = GetMultiCompSelectionRectangle(SelectedComponents);
                            // GetObjectShiftPoint receives the same selection rectangle for both
                            // rectangle arguments, together with the drag start and the Shift
                            // state.
                            Point shiftPoint = GetObjectShiftPoint(point, selRect, selRect, Start, IsShiftKeyPressed);
                            OnControlMouseUp(shiftPoint);
                        }
                    }
                    else
                    {
                        // After a drag from the edited screen into the part library, or from the
                        // library into the screen, point is replaced with (-1, -1). The Move loop
                        // below then receives that value instead of the drop position. Each drag
                        // flag is cleared so the next drag is an ordinary move.
                        if (IsCanDragFromProjectToPartLib)
                        {
                            #region UndoModIssue_ShiftScreenSettings

                            OnMouseUp_FromEditScreenIntoPartLib(Start, false);

                            point = new Point(-1, -1);
                            IsCanDragFromProjectToPartLib = false;
                            #endregion
                        }
                        else if (IsDragFromLibIntoProject)
                        {
                            // Dropped on the edited screen from the part library: copied there, and left where they are here.
                            OnMouseUp_FromPartLibIntoEditScreen(Start);
                            point = new Point(-1, -1);
                            IsDragFromLibIntoProject = false;
                        }
                        // Every selected component receives the same point.
                        for (int i= 0; i< selectedComponents.Count; i++)
                        {
                            selectedComponents[i].Move(point);
                        }
                    }
                }
                isComponentBeingMoved = false;

                // A group component raises its move notification here when StartMove is set.
                // Clearing StartMove afterwards keeps the undo/redo block below from raising
                // OnMoveComponenMouseUp a second time. The group's view state is then set from its
                // own component.
                if (SelectedComponents.Count > 0 && SelectedComponents[0] is DrawGroupComponent)
                {
                    if (StartMove && OnMoveComponenMouseUp != null)
                    {
                        OnMoveComponenMouseUp(sender, e);
                        StartMove = false;
                    }
                    SelectedComponents[0].SetViewState(SelectedComponents[0].GetComponent());
                }
                #endregion
                // A right-button release ends here after a full redraw. Focus order, creation,
                // undo/redo, rubber-band selection and cursor reset are all skipped, and
                // selectedShapeButton keeps its value.
                if (e.Button == MouseButtons.Right)
                {
                    this.DrawingPanel.ReDrawActiveScreen(true);
                    return;
                }

                #region OrderChange

                // changeFocusOrder can change the repaint level through the ref argument.
                this.changeFocusOrder(e, ref isDrawingLayerDirty);

                #endregion

                #region FillMode

                // When a toolbar button is armed, tempPoint is overwritten just below with the
                // limited end point.
                tempPoint = this.TransformPointsWithZoom(e.Location);

                #endregion

                #region CreateComponent
                // Creation path, taken whenever a toolbar button is armed, whether the user
                // dragged or only clicked.
                if (!string.IsNullOrEmpty(selectedShapeButton))
                {
                    #region End

                    // LimitDrawingEndPoint receives the untransformed mouse position, and its
                    // result becomes End.
                    tempPoint = this.LimitDrawingEndPoint(new System.Drawing.Point(e.X, e.Y), true);
                    this.End = tempPoint;
                    // For every shape except a line, each axis is swapped so that Start is the
                    // top-left corner. For example, dragging from (50,40) to (10,60) gives Start
                    // (10,40) and End (50,60), with setX false and setY true passed to
                    // UpdateLimitRect. Lines keep their drawn direction.
                    if (selectedShapeButton != "LINE")
                    {
                        Point p1 = new Point(Start.X, Start.Y);
                        bool setY = true;
                        bool setX = true;

                        if (End.X < Start.X)
                        {
                            Start.X = End.X;
                            End.X = p1.X;
                            setX = false;
                        }

                        if (End.Y < Start.Y)
                        {
                            Start.Y = End.Y;
                            End.Y = p1.Y;
                            setY = false;
                        }

                        UpdateLimitRect(setY, setX, ref Start, ref End);
                    }
                    #endregion

                    #region PolyGonPolyLine
                    // Each release adds one vertex. If the trail count differs from
                    // countforpolypoints, the last trail point is dropped before End is appended,
                    // and the new count is stored. polypoints grows by one only while
                    // IsExceedMaxApexCount is false.
                    if (selectedShapeButton == "POLYGON" || selectedShapeButton == "POLYLINE")
                    {

                        int count = TrailPointsForPolyPoints.Count;

                        if (count != countforpolypoints)
                        {
                            TrailPointsForPolyPoints.RemoveAt(count - 1);
                        }
                        // Tag : Address the issue of ratio calculation for point when the mouse down right point is modified.
                        if (OnStartOrEndPointCalculation != null)
                        {
                            // The callback can adjust End through the ref argument before it is
                            // stored as a vertex.
                            OnStartOrEndPointCalculation(ref End);
                        }
                        TrailPointsForPolyPoints.Add(End);
                        countforpolypoints = TrailPointsForPolyPoints.Count;
                        if (!IsExceedMaxApexCount(TrailPointsForPolyPoints.ToArray()))
                        {
                            System.Array.Resize(ref polypoints, polypoints.Length + 1);
                            polypoints.SetValue(End, polypoints.Length - 1);
                        }
                        // Returning here creates no component, skips the repaint and keeps the
                        // button armed for the next vertex.
                        return;
                    }
                    #endregion

                    #region Line
                    else if (selectedShapeButton == "LINE")
                    {
                        if (Start == End)
                        {
                            if (OnStartOrEndPointCalculation != null)
                            {
                                OnStartOrEndPointCalculation(ref Start);
                            }
                            End = new System.Drawing.Point((Start.X + 20) - 1, Start.Y);
                        }
                        else
                        {
                            if (OnStartOrEndPointCalculation != null)
                            {
                                OnStartOrEndPointCalculation(ref Start);
                                OnStartOrEndPointCalculation(ref End);
                            }
                        }
                    }
                    #endregion
                    #region Rect,Circle, Ellipse. Triangle
                    else if (selectedShapeButton == "LINE" || selectedShapeButton == "RECTANGLE" || selectedShapeButton == "CIRCLE" || selectedShapeButton == "ARC" || selectedShapeButton == "PIE" ||
                      selectedShapeButton == "TRIANGLE" || selectedShapeButton == "DIAMOND" || selectedShapeButton == "PENTAGON" || selectedShapeButton == "HEXAGON" || selectedShapeButton == "OCTAGON")
                    {
                        // Shift forces a square only for CIRCLE and RECTANGLE. GetSquareRectangle
                        // receives the inclusive drag size, which is the absolute difference plus
                        // one, measured from the zoom-transformed point to Start. End becomes the
                        // square's far corner.
                        if (isShiftKeyPressed)
                        {
                            if (selectedShapeButton == "CIRCLE" || selectedShapeButton == "RECTANGLE")
                            {
                                Rectangle rect = GetSquareRectangle(Math.Abs(point.X - Start.X) + 1, Math.Abs(point.Y - Start.Y) + 1, Start.X, Start.Y);
                                End = new Point((rect.X + rect.Width), (rect.Y + rect.Height));
                            }
                        }
                        if (Start == End)
                        {
                            if (OnStartOrEndPointCalculation != null)
                            {
                                OnStartOrEndPointCalculation(ref Start);
                            }
                            // A click without a drag gives a 20 by 20 default: Start (100,50)
                            // gives End (119,69).
                            End = new Point((Start.X + 20) - 1, (Start.Y + 20) - 1);
                        }
                        else
                        {
                            if (OnStartOrEndPointCalculation != null)
                            {
                                OnStartOrEndPointCalculation(ref Start);
                                OnStartOrEndPointCalculation(ref End);
                            }
                        }

                    }
                    #endregion
                    #region Fill
                    else if (selectedShapeButton == "FILL")
                    {
                        // Snapping acts on the fillingPoint field. The snapped value is what
                        // FillPointsList and the fill selection rectangle list receive.
                        FillingPoint = End;
                        SnapPoint(ref fillingPoint);
                        FillPointsList.Add(FillingPoint);
                        FillPointsSelectionRect.Add(this.getFillRectFromPoint(FillingPoint));
                        DrawingPanel.Cursor = Cursors.Default;
                    }
                    #endregion
                    #region PartObjects
                    else if (selectedShapeButton == "BITBUTTON" || selectedShapeButton == "WORDBUTTON" || selectedShapeButton == "MULTISTATELAMP" || selectedShapeButton == "GOTOSCREENBUTTON" || selectedShapeButton == "MESSAGEDISPLAY" || selectedShapeButton == "MESSAGESWITCHINGDISPLAY"
                        || selectedShapeButton == "PILOTLAMP" || selectedShapeButton == "KEYBUTTON" || selectedShapeButton == "MULTISTATELAMP" || selectedShapeButton == "MULTIBUTTON"
                        || selectedShapeButton == "CHARACTERINPUT" || selectedShapeButton == "KEYPAD" || selectedShapeButton == "NUMERICALDISPLAY" || selectedShapeButton == "NUMERICALINPUT"
                        || selectedShapeButton == "METER" || selectedShapeButton == "PRINTBUTTON" || selectedShapeButton == "ALARMLOGDISPLAY" || selectedShapeButton == "PIECHART" || selectedShapeButton == "CALENDAR"
                        || selectedShapeButton == "BARCHART" || selectedShapeButton == "SELECTORSWITCH" || selectedShapeButton == "POTENTIOMETER" || SelectedShapeButton == "LINECHART" || SelectedShapeButton == "ALARMLISTDISPLAY" || selectedShapeButton == "PICTUREDISPLAY" || selectedShapeButton == "VIDEODISPLAY" || selectedShapeButton == "DATALOGDISPLAY" || selectedShapeButton == "QRCODEDISPLAY")
                    {
                        // startPoint keeps Start from before the callback adjusts it. The
                        // click-without-drag test below compares that unadjusted value with End.
                        Point startPoint = Start;
                        if (OnStartOrEndPointCalculation != null)
                        {
                            OnStartOrEndPointCalculation(ref Start);
                        }

                        if (startPoint == End)
                        {
                            // Called here for its side effect of setting the representation
                            // manager's current part name, which the bounding-rectangle lookup
                            // below reads.
                            int representationConstantValue; bool isComplexRep, hasMinSize;
                            GetValueFromRepresentation(out representationConstantValue, out isComplexRep, out hasMinSize, selectedShapeButton);

                            eEntityType entityType;
                            int[] editRepIDAndPicID = getLastSelelctedRepresentationID(
                                selectedShapeButton.ToUpperInvariant(), out entityType);

                            Size minRepSize;
                            // The second element of the returned array selects a picture-based
                            // default size, looked up for the part type. If that type has no
                            // entry, the return abandons the whole mouse-up and leaves
                            // selectedShapeButton armed.
                            if (editRepIDAndPicID[1] == 1)
                            {
                                string part = Helper.GetPartType(entityType);
                                if (!Helper.PicDefaultSizeDic.ContainsKey(part))
                                    return;

                                Helper.PicDefaultSizeDic.TryGetValue(part, out minRepSize);
                            }
                            else
                            {
                                // A representation ID of 0 is replaced by the one
                                // RestRepresentationID returns for the entity type before it is
                                // used for the bounding rectangle.
                                if (editRepIDAndPicID[0] == 0)
                                {
                                    ushort repID = RepresentationManager.Default.RestRepresentationID(entityType);
                                    editRepIDAndPicID[0] = repID;
                                }
                                // On a plain click the default size comes from the colour or
                                // monochrome LCD table for the button name, depending on the
                                // current OI type. Only when that table has no entry is the
                                // representation's bounding rectangle used.
                                if (Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor() &&
                                    WindOINV4OptionsCDC.Instance.ColorLCDDefObjSizeDic.ContainsKey(selectedShapeButton))
                                {
                                    minRepSize = new Size(WindOINV4OptionsCDC.Instance.ColorLCDDefObjSizeDic[selectedShapeButton].Width,
                                        WindOINV4OptionsCDC.Instance.ColorLCDDefObjSizeDic[selectedShapeButton].Height);
                                }
                                else if (!Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor() &&
                                         WindOINV4OptionsCDC.Instance.MonoLCDDefObjSizeDic.ContainsKey(selectedShapeButton))
                                {
                                    minRepSize = new Size(WindOINV4OptionsCDC.Instance.MonoLCDDefObjSizeDic[selectedShapeButton].Width,
                                        WindOINV4OptionsCDC.Instance.MonoLCDDefObjSizeDic[selectedShapeButton].Height);
                                }
                                else
                                {
                                    int x, y, width, height;
                                    RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(
                                        RepresentationManager.Default.GetPartCurrentName(), editRepIDAndPicID[0]).GetBoundingRect(out x, out y, out width, out height);

                                    // The third and fourth outputs are treated as far coordinates,
                                    // so the size is inclusive: x 2 and width 81 give a width of
                                    // 80.
                                    minRepSize = new Size(width - x + 1, height - y + 1);
                                }
                            }

                            // The default size is capped at the base screen size plus one. For
                            // QRCODEDISPLAY the screen is first reduced to a square of its shorter
                            // side, so 800 by 480 becomes 480 by 480 and both sides are capped at
                            // 481.
                            Size presentTemplateScreenSize = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen");
                            if (selectedShapeButton == "QRCODEDISPLAY")
                            {
                                int w = presentTemplateScreenSize.Width > presentTemplateScreenSize.Height ? presentTemplateScreenSize.Height : presentTemplateScreenSize.Width;
                                presentTemplateScreenSize = new Size(w, w);
                            }

                            int width1 = minRepSize.Width;
                            int height1 = minRepSize.Height;

                            if (minRepSize.Width > presentTemplateScreenSize.Width + 1)
                            {
                                width1 = presentTemplateScreenSize.Width + 1;
                            }

                            if (minRepSize.Height > presentTemplateScreenSize.Height + 1)
                            {
                                height1 = presentTemplateScreenSize.Height + 1;
                            }
                            // End is inclusive: Start (10,10) with a 40 by 30 size gives End
                            // (49,39).
                            End = new Point(Start.X + width1 - 1, Start.Y + height1 - 1);

                        }
                        else
                        {
                            // After a real drag only End goes through the callback here, because
                            // Start was already adjusted above.
                            if (OnStartOrEndPointCalculation != null)
                            {
                                OnStartOrEndPointCalculation(ref End);
                            }
                        }
                    }
                    else if (selectedShapeButton == "MULTICOMMAND" || selectedShapeButton == "BITCOMMAND" || selectedShapeButton == "WORDCOMMAND" || selectedShapeButton == "GOTOSCREENCOMMAND" || selectedShapeButton == "PRINTCOMMAND" || selectedShapeButton == "SCRIPTCOMMAND" || selectedShapeButton == "TIMER")
                    {
                        // Command and timer items adjust only Start; End stays the limited mouse
                        // position.
                        if (OnStartOrEndPointCalculation != null)
                        {
                            OnStartOrEndPointCalculation(ref Start);
                        }
                    }
                    #endregion
                    else
                    {
                        // Any other button, including PICTURECOMPONENT and TEXTCOMPONENT, only
                        // resets the cursor here. Those two adjust Start later in their own
                        // branches.
                        DrawingPanel.Cursor = Cursors.Default;
                    }
                    #region END
                    // When the callback is attached, a drag wider or taller than the grid
                    // rectangle is pulled back by one grid cell on that axis.
                    if (OnStartOrEndPointCalculation != null)
                    {
                        if ((End.X - Start.X) > DrawSite.GridRect.Width)
                        {
                            End.X = End.X - DrawSite.GridSize.Width;
                        }
                        if ((End.Y - Start.Y) > DrawSite.GridRect.Height)
                        {
                            End.Y = End.Y - DrawSite.GridSize.Height;
                        }
                    }

                    #endregion
                    #region Size minimization
                    // The 20-unit defaults are applied again after the grid trim, so a line or one
                    // of these five shapes never leaves here with Start equal to End.
                    if (selectedShapeButton == "LINE")
                    {
                        if (Start == End)
                        {
                            End = new Point((Start.X + 20) - 1, Start.Y);
                        }
                    }
                    else if (selectedShapeButton == "RECTANGLE" || selectedShapeButton == "CIRCLE" || selectedShapeButton == "ARC" || selectedShapeButton == "PIE" ||
                        selectedShapeButton == "TRIANGLE")
                    {
                        if (Start == End)
                        {
                            End = new Point((Start.X + 20) - 1, (Start.Y + 20) - 1);
                        }
                    }

                    // Part types whose representation has a minimum size are grown to it; other
                    // types pass through unchanged.
                    GetStartAndEndPointByMinimumSize(ref Start,ref End, selectedShapeButton);
                    #endregion
                    if (selectedShapeButton == "FILL")
                    {
                        // A fill is created at the single snapped filling point and not from Start
                        // and End.
                        componentview = CreateDrawComponent(FillingPoint, FillingPoint, selectedShapeButton);
                        if (OnAddComponenMouseUp != null)
                        {
                            OnAddComponenMouseUp(sender, e);
                        }
                    }
                    else if (selectedShapeButton == "PICTURECOMPONENT")
                    {
                        if (OnStartOrEndPointCalculation != null)
                        {
                            OnStartOrEndPointCalculation(ref Start);
                        }
                        // The picture is created only when the dialog returns OK. If the picture's
                        // size is known, End is set so the component matches it exactly; otherwise
                        // the drawn size is kept. The selected picture's ID and name are copied
                        // onto the new component and registered with the picture manager.
                        // OnAddComponenMouseUp is raised even when CreateDrawComponent returned
                        // null.
                        if (PictureManager.PictureManager.Default.InvokePictureManagerDlg(true, false) == DialogResult.OK)
                        {
                            {
                                Size pictureSize;
                                if (PictureManager.PictureManager.Default.TryGetPictureSize(PictureManager.PictureManager.Default.PictureBrowserCDC.SelectedPictureID, out pictureSize))
                                {
                                    End = new Point(Start.X + pictureSize.Width - 1, Start.Y + pictureSize.Height - 1);
                                }

                                componentview = CreateDrawComponent(Start, End, selectedShapeButton);
                                if (componentview != null)
                                {
                                    ((PictureComponent)componentview.GetComponent()).PDBitmapCDC.PictureID = (ulong)PictureManager.PictureManager.Default.PictureBrowserCDC.SelectedPictureID;
                                    ((PictureComponent)componentview.GetComponent()).PDBitmapCDC.PictureName = PictureManager.PictureManager.Default.PictureBrowserCDC.SelectedPictureName;

                                    PictureManager.PictureManager.Default.RegisterPicture(((PictureComponent)componentview.GetComponent()).PDBitmapCDC,
                                        PictureManager.PictureManager.Default.PictureBrowserCDC.SelectedPictureID);
                                }

                                if (OnAddComponenMouseUp != null)
                                {
                                    OnAddComponenMouseUp(sender, e);
                                }
                            }
                        }
                    }
                    else if (selectedShapeButton == "TEXTCOMPONENT")
                    {
                        if (OnStartOrEndPointCalculation != null)
                        {
                            OnStartOrEndPointCalculation(ref Start);
                        }
                        // The text dialog receives the current corners in a TextCDC and may change
                        // them, so Start and End are read back from it before the component is
                        // built.
                        TextCDC drawingText = new TextCDC();
                        drawingText.ptStart = Start;
                        drawingText.ptEnd = End;

                        if (OnInvokeDrawingTextDlg(ref drawingText) == DialogResult.OK)
                        {

                            Start = drawingText.ptStart;
                            End.X = drawingText.ptEnd.X; End.Y = drawingText.ptEnd.Y;

                            componentview = CreateDrawComponent(Start, End, selectedShapeButton);
                            ((TextComponent)componentview.GetComponent()).TextCDC = drawingText;
                            if (OnAddComponenMouseUp != null)
                            {
                                OnAddComponenMouseUp(sender, e);
                            }
                            // The layer order chosen in the dialog is applied after
                            // OnAddComponenMouseUp has been raised.
                            componentview.GetComponent().LayerOrder = drawingText.LayerOrder;
                        }
                    }
                    else
                    {
                        // Every other type is built directly from the normalized Start and End.
                        componentview = CreateDrawComponent(Start, End, selectedShapeButton);
                        if (OnAddComponenMouseUp != null)
                        {
                            OnAddComponenMouseUp(sender, e);
                        }
                    }

                    // Selection moves to the new or last component even when a picture or text
                    // dialog was cancelled. NotPaint then suppresses the final redraw and the
                    // rubber-band step below.
                    SetSelectionAfterAddComponentMouseUp();

                   
                    isDrawingLayerDirty = DrawScreenStatus.NotPaint;
                }
                else
                {
                    // With no armed button, the polygon vertex array is emptied.
                    polypoints = new Point[] { };

                }
                #endregion

                #region UndoRedo

                // Undo/redo is recorded only after a move actually started and while the cursor is
                // not the No cursor. A pop-up frame records through the keyboard-movement path,
                // and only if its position changed or its size was modified, gathering its
                // component list again. Otherwise the move handler is raised only when components
                // are selected. StartMove is cleared in every case.
                if (StartMove && OnMoveComponenMouseUp != null && DrawSite.Cursor != Cursors.No)
                {
                    if (SelectedEntity != null && SelectedEntity is PopUpScreenFrame)
                    {
                        if (((PopUpScreenFrame)SelectedEntity).IsSelectedPopUpFrame && (isMemento || ((PopUpScreenFrame)SelectedEntity).IsSizeModified))
                        {
                            GetSelectedListForMouseMovePopupFrame(Components.List, selectedPopupFrameofComponentList, false);
                            selectedPopupFrameofComponentListForUndoRedo = selectedPopupFrameofComponentList;
                            
                            OnKeyboardKeysMovementUndoRedo(true);
                        }
                    }
                    else if (selectedComponents.Count>0)
                    {
                        OnMoveComponenMouseUp(sender, e);
                    }
                    StartMove = false;
                }

                #endregion
                // Only visible components whose rectangle lies entirely inside MultiSelectRect are
                // selected, so partial overlap selects nothing. The step is skipped after a
                // component was created.
                if (Rubberbandselection && isDrawingLayerDirty != DrawScreenStatus.NotPaint)
                {
                    for (int index = 0; index < Components.Count; index++)
                    {
                        if (IsComponentVisible(Components[index].GetComponent()) && MultiSelectRect.Contains(Components[index].GetRect()))
                        {
                            Components[index].SetSelected( true);
                        }
                    }
                    if (DrawingPanel.SelectedComponentsUpdated)
                    {
                        OnSetSelectionOfObjectList(Components.List);
                    }
                    // If the band selected nothing, it is reset.
                    if (SelectedComponents.Count == 0)
                    {
                        ResetRubberBandSelection();
                    }
                    Rubberbandselection = false;
                }
                #region trail selection

                Trailselection = false;

                #endregion

                #region MouseL
                if (SelectedComponents.Count > 0)
                {
                    // Refreshed only when something is selected; otherwise SelectedCompRect keeps
                    // its earlier value.
                    SelectedCompRect = getSelectedCompRect();
                }

                shiftRatio = 0.0f;
                DrawingPanel.Cursor = System.Windows.Forms.Cursors.Default;
                // POLYGON stays armed so that further clicks keep adding vertices; any other
                // button is disarmed.
                if (selectedShapeButton != "POLYGON")
                {
                    selectedShapeButton = string.Empty;
                }
                #endregion

                // PaintAll forces a full redraw, PaintSelection a lighter one, and NotPaint none.
                if (isDrawingLayerDirty != DrawScreenStatus.NotPaint)
                {
                    DrawingPanel.ReDrawActiveScreen(isDrawingLayerDirty == DrawScreenStatus.PaintAll);// force repaint
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with its message and stack trace and not rethrown. Flags
                // already changed by earlier steps keep their new values.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// When the Components list is empty, nothing is selected. If componentview is a part
        /// object, the last entry of Components is selected. Otherwise the last entry that is not a
        /// part object is selected, and if no such entry exists the index is -1 and nothing is
        /// selected. When a picture or text dialog was cancelled, componentview still holds
        /// whatever it held before this mouse-up.
        /// </summary>
        private void SetSelectionAfterAddComponentMouseUp()
        {
            if (Components.Count > 0)
            {
                int selectedComponencIndex = -1;
                int otherTypeCompIndex = Components.List.IndexOf(Components.List.FindLast(a => !(a is DrawPartObject)));
                
                
                if (componentview is DrawPartObject)
                {
                    selectedComponencIndex = Components.Count - 1;
                }
                else
                {
                    selectedComponencIndex = otherTypeCompIndex;
                }

                if (selectedComponencIndex >= 0)
                {
                    Components[selectedComponencIndex].SetSelected(true);
                    SelectedEntity = Components[selectedComponencIndex];
                    SelectedEntity.SetSelected(true);
                    OnSetSingleSelectionOfObjectList(SelectedEntity);
                }
            }
        }

        /// <summary>
        /// Only endPoint is moved, and only on an axis where the drawn size is below the
        /// representation's minimum. GetValueFromRepresentation also sets the current part name
        /// that GetParticularRepresentation reads here. Simple representations use MinSize, and
        /// complex ones use one of three type-specific methods. For example, Start (10,10) and End
        /// (30,20) against a 40 by 30 minimum give a size of 20 by 10, and End becomes (49,39).
        /// </summary>
        public void GetStartAndEndPointByMinimumSize(ref Point startPoint, ref Point endPoint, string selectedComponentType)
        {
            int representationConstantValue;
            bool isComplexRep, hasMinSize;
            GetValueFromRepresentation(out representationConstantValue, out isComplexRep, out hasMinSize, selectedComponentType);
            // Types without a case in GetValueFromRepresentation, such as PICTUREDISPLAY and
            // QRCODEDISPLAY, get no minimum-size adjustment.
            if (!hasMinSize)
            {
                return;
            }
            var rep = RepresentationManager.Default.GetDefaultRepresentation(representationConstantValue);
            var particularRep = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(
                                    RepresentationManager.Default.GetPartCurrentName(), (int)rep.Id);

            Size resizeStopMinSize;
            if (!isComplexRep)
            {
                resizeStopMinSize = particularRep.MinSize;
            }
            else if (selectedComponentType.ToUpperInvariant() == "KEYPAD")
            {
                resizeStopMinSize = ((ComplexRepresentation)particularRep).GetMinSizeForKeyPadRepresentation();
            }
            else if (selectedComponentType.ToUpperInvariant() == "ALARMLISTDISPLAY" ||
                     selectedComponentType.ToUpperInvariant() == "ALARMLOGDISPLAY" ||
                     selectedComponentType.ToUpperInvariant() == "VIDEODISPLAY" ||
                     selectedComponentType.ToUpperInvariant() == "DATALOGDISPLAY" ||
                     selectedComponentType.ToUpperInvariant() == "LINECHART")
            {
                resizeStopMinSize = ((ComplexRepresentation)particularRep).GetMinSizeForComplexRepresentation();
            }
            else //SLP, SS, POT
            {
                resizeStopMinSize = ((ComplexRepresentation)particularRep).GetMinSizeForSelectorSwitchPotentioMeter();
            }

            Size componentSize = new Size(Math.Abs(endPoint.X - startPoint.X), Math.Abs(endPoint.Y - startPoint.Y));
            if (componentSize.Width < resizeStopMinSize.Width)
            {
                endPoint = new Point(startPoint.X + resizeStopMinSize.Width - 1, endPoint.Y);
            }
            if (componentSize.Height < resizeStopMinSize.Height)
            {
                endPoint = new Point(endPoint.X, startPoint.Y + resizeStopMinSize.Height - 1);
            }
        }

        /// <summary>
        /// Maps the upper-cased button name to a default-representation constant and a complexity
        /// flag. For every known name it also sets the representation manager's current part name,
        /// which later GetPartCurrentName lookups depend on. Unknown names produce 0, not complex
        /// and hasMinSize false, and leave the current part name unchanged. Eight types are marked
        /// complex, and those decide which minimum-size method GetStartAndEndPointByMinimumSize
        /// calls.
        /// </summary>
        private void GetValueFromRepresentation(out int representationConstantValue, out bool isComplexRepresentation, out bool hasMinSize, string selectedComponentType)
        {
            isComplexRepresentation = false;
            hasMinSize = true;
            switch (selectedComponentType.ToUpperInvariant())
            {
                case "BITBUTTON":
                    RepresentationManager.Default.SetPartCurrentName(eEntityType.E_BITBUTTON);
                    representationConstantValue = 1;
                    break;
                case "WORDBUTTON":
                    RepresentationManager.Default.SetPartCurrentName(eEntityType.E_WORDBUTTON);

                    representationConstantValue = 1;
                    break;
                case "KEYBUTTON":
                    RepresentationManager.Default.SetPartCurrentName(eEntityType.E_KEYBUTTON);

                    representationConstantValue = 1;
                    break;
                case "MULTISTATELAMP":
                    RepresentationManager.Default.SetPartCurrentName(eEntityType.E_MULTISTATE_LAMP);

                    representationConstantValue = 1;
                    break;
                case "GOTOSCREENBUTTON":
                    RepresentationManager.Default.SetPartCurrentName(eEntityType.E_GOTOSCREENBUTTON);
                    representationConstantValue = 1;
                    break;
                case "MESSAGEDISPLAY":
                    RepresentationManager.Default.SetPartCurrentName(eEntityType.E_MESSAGEDISPLAY);

                    representationConstantValue = 4;
                    break;
                case "MESSAGESWITCHINGDISPLAY":
                    RepresentationManager.Default.SetPartCurrentName(eEntityType.E_MESSAGESWITCHINGDISPLAY);
                    representationConstantValue = 4;
                    break;
                case "NUMERICALDISPLAY":
                    RepresentationManager.Default.SetPartCurrentName(eEntityType.E_NUMERICALDISPLAY);
                    representationConstantValue = 4;
                    break;
                case "PILOTLAMP":
                    RepresentationManager.Default.SetPartCurrentName(eEntityType.E_PILOTLAMP);

                    representationConstantValue = 1;
                    break;
                case "MULTIBUTTON":
                    RepresentationManager.Default.SetPartCurrentName(eEntityType.E_MULTIFUNCTION_BUTTON);

                    representationConstantValue = 1;
                    break;
                // KEYPAD is the only complex type whose minimum size comes from
                // GetMinSizeForKeyPadRepresentation.
                case "KEYPAD":
                    RepresentationManager.Default.SetPartCurrentName(eEntityType.E_KEYPAD);

                    representationConstantValue = 8;
                    isComplexRepresentation = true;
                    break;
                case "CHARACTERINPUT":
                    RepresentationManager.Default.SetPartCurrentName(eEntityType.E_CHARACTERINPUT);
                    representationConstantValue = 4;
                    break;
                case "NUMERICALINPUT":
                    RepresentationManager.Default.SetPartCurrentName(eEntityType.E_NUMERICINPUT);
                    representationConstantValue = 4;
                    break;
                case "METER":
                    RepresentationManager.Default.SetPartCurrentName(eEntityType.E_METER);
                    representationConstantValue = 4;
                    break;
                case "ALARMLOGDISPLAY":
                    RepresentationManager.Default.SetPartCurrentName(eEntityType.E_ALARMLOGDISPLAY);
                    representationConstantValue = 4;
                    isComplexRepresentation = true;
                    break;
                case "CALENDAR":
                    RepresentationManager.Default.SetPartCurrentName(eEntityType.E_CALENDAR);
                    representationConstantValue = 4;
                    break;
                case "PRINTBUTTON":
                    RepresentationManager.Default.SetPartCurrentName(eEntityType.E_PRINTBUTTON);
                    representationConstantValue = 1;
                    break;
                case "PIECHART":
                    RepresentationManager.Default.SetPartCurrentName(eEntityType.E_PIECHART);
                    representationConstantValue = 4;
                    break;
                case "BARCHART":
                    RepresentationManager.Default.SetPartCurrentName(eEntityType.E_BARCHART);
                    representationConstantValue = 4;
                    break;
                case "POTENTIOMETER":
                    RepresentationManager.Default.SetPartCurrentName(eEntityType.E_POTENTIOMETER);
                    representationConstantValue = 6;
                    isComplexRepresentation = true;
                    break;
                case "LINECHART":
                    RepresentationManager.Default.SetPartCurrentName(eEntityType.E_LINECHART);
                    representationConstantValue = 4;
                    isComplexRepresentation = true;
                    break;
                case "ALARMLISTDISPLAY":
                    RepresentationManager.Default.SetPartCurrentName(eEntityType.E_ALARMLISTDISPLAY);
                    representationConstantValue = 4;
                    isComplexRepresentation = true;
                    break;
                case "SELECTORSWITCH":
                    RepresentationManager.Default.SetPartCurrentName(eEntityType.E_SELECTORSWITCH);
                    representationConstantValue = 4;
                    isComplexRepresentation = true;
                    break;

                case "VIDEODISPLAY":
                    RepresentationManager.Default.SetPartCurrentName(eEntityType.E_VIDEODISPLAY);
                    representationConstantValue = 4;
                    isComplexRepresentation = true;
                    break;
                case "DATALOGDISPLAY":
                    RepresentationManager.Default.SetPartCurrentName(eEntityType.E_DATALOGDISPLAY);
                    representationConstantValue = 4;
                    isComplexRepresentation = true;
                    break;

                // Any name without a case, including picture, QR code, command and plain shape
                // buttons, lands here, and its minimum-size adjustment is skipped.
                default:
                    representationConstantValue = 0;
                    isComplexRepresentation = false;
                    hasMinSize = false;
                    break;

            }
        }
    }
}
