/*
 * Handles a mouse press on the drawing surface. OnMouseDown converts the press to zoomed
 * coordinates in the shared tempPoint field and records the modifier keys. It then resizes or
 * reshapes a single selected component, toggles selection with Shift, picks the component under
 * the pointer, or falls back to a rubber-band selection. Popup screen frames attached to
 * go-to-screen and input components are selected through SetSelectionOfPopupFrameForComponent,
 * SetSelectionForPopupFrame and GetComponentForPopupScreenFrame, which read tempPoint and so
 * depend on OnMouseDown having set it. DrawShapesUsingGDI draws the outline of a shape being
 * placed directly on the device context.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Common;
using Exception = System.Exception;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Data;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using System.Drawing.Drawing2D;
using DevComponents.DotNetBar;
using WindOINV3.Drawing.Collections;
using System.Windows.Forms.VisualStyles;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Interfaces;

namespace WindOINV3.Drawing
{
    public partial class DrawScreen : IObserver, IDrawScreen
    {
        #region IBaseForm Interface Members Or Event Invokes

        /// <summary>
        /// Draws with raw GDI on the HDC taken from g, so each coordinate is converted to device
        /// pixels by hand: multiply by PageScale, then subtract the scroll offset. For example,
        /// start.X = 100, scale 1.5 and AutoScrollPosition.X = -40 give scrollX = 40 and a device X
        /// of 150 - 40 = 110. The polyline and polygon cases pass arrayForFreeHandShape as given.
        /// </summary>
        public void DrawShapesUsingGDI(Graphics g, string selectedShapeButton, Rectangle rect, Point start, Point end, Point[] arrayForFreeHandShape)
        {
            // AutoScrollPosition is negative once the panel is scrolled, so negating it gives a
            // positive offset to subtract.
            int scrollX = -DrawingPanel.AutoScrollPosition.X;
            int scrollY = -DrawingPanel.AutoScrollPosition.Y;
            float scale = g.PageScale;
            // While the HDC is held, the Graphics object cannot be used for its own drawing, so
            // ReleaseHdc at the end must be reached before g is used again.
            IntPtr dhdc = g.GetHdc();
            // The previous brush and raster mode are kept so they can be put back after drawing,
            // in reverse order of selection.
            IntPtr oldBrush = Win32.SelectObject(dhdc, Win32.GetStockObject(5));
            int oldrop2 = Win32.SetROP2(dhdc, 6);
            // A shape name that matches no case draws nothing, but the device context is still
            // restored.
            switch (selectedShapeButton)
            {
                case "LINE":
                    {
                        // MoveToEx writes the previous current position into the local copy of
                        // start. Its arguments are evaluated first, so the scaled start is used
                        // before it is overwritten.
                        Win32.MoveToEx(dhdc, (int)(start.X * scale - scrollX), (int)(start.Y * scale - scrollY), ref start);
                        Win32.LineTo(dhdc, (int)(end.X * scale - scrollX), (int)(end.Y * scale - scrollY));
                    }
                    break;
                // Every component type in this group is previewed as its bounding rectangle.
                case "RECTANGLE":
                case "BITBUTTON":
                case "KEYBUTTON":
                case "PILOTLAMP":
                case "LINECHART":
                case "MESSAGEDISPLAY":
                case "MULTISTATELAMP":
                case "CHARACTERINPUT":
                case "NUMERICALINPUT":
                case "PICTUREDISPLAY":
                case "SELECTORSWITCH":
                case "DATALOGDISPLAY":
                case "MESSAGESWITCHINGDISPLAY":
                case "NUMERICALDISPLAY":
                case "GOTOSCREENBUTTON":
                case "ALARMLISTDISPLAY":
                case "PICTURECOMPONENT":
                case "WORDBUTTON":
                case "MULTIBUTTON":
                case "PRINTBUTTON":
                case "MULTICOMMAND":
                case "VIDEODISPLAY":
                case "KEYPAD":
                case "METER":
                case "ALARMLOGDISPLAY":
                case "CALENDAR":
                case "BARCHART":
                case "PIECHART":
                case "POTENTIOMETER":
                case "TEXTCOMPONENT":
                case "QRCODEDISPLAY":
                    {
                        Win32.Rectangle(dhdc, (int)(rect.Left * scale - scrollX), (int)(rect.Top * scale - scrollY), (int)(rect.Right * scale - scrollX), (int)(rect.Bottom * scale - scrollY));
                    }
                    break;
                case "CIRCLE":
                    Win32.Ellipse(dhdc, (int)(rect.Left * scale - scrollX), (int)(rect.Top * scale - scrollY), (int)(rect.Right * scale - scrollX), (int)(rect.Bottom * scale - scrollY));
                    break;
                case "ARC":
                    // Shapes with zero width or height are skipped. The arc starts at the middle
                    // of the right edge and ends at the middle of the top edge. For Left 10, Top
                    // 20, Width 40 and Height 30, those unscaled points are (50, 35) and (30, 20),
                    // with integer halving. In GDI's default counterclockwise direction this is
                    // the upper-right quarter.
                    if (rect.Height > 0 && rect.Width > 0)
                        Win32.Arc(dhdc, (int)(rect.Left * scale - scrollX), (int)(rect.Top * scale - scrollY), (int)(rect.Right * scale - scrollX), (int)(rect.Bottom * scale - scrollY),
                            (int)(rect.Right * scale - scrollX), (int)((rect.Top + rect.Height / 2) * scale - scrollY),
                            (int)((rect.Left + rect.Width / 2) * scale - scrollX), (int)(rect.Top * scale - scrollY));
                    break;
                case "PIE":
                    // Uses the same start and end points as the arc, closed into a wedge at the
                    // centre.
                    if (rect.Height > 0 && rect.Width > 0)
                        Win32.Pie(dhdc, (int)(rect.Left * scale - scrollX), (int)(rect.Top * scale - scrollY), (int)(rect.Right * scale - scrollX), (int)(rect.Bottom * scale - scrollY),
                            (int)(rect.Right * scale - scrollX), (int)((rect.Top + rect.Height / 2) * scale - scrollY),
                            (int)((rect.Left + rect.Width / 2) * scale - scrollX), (int)(rect.Top * scale - scrollY));
                    break;
                case "POLYLINE":
                    // A null or empty point array draws nothing.
                    if (arrayForFreeHandShape != null)
                        if (arrayForFreeHandShape.Length > 0) Win32.Polyline(dhdc, arrayForFreeHandShape, arrayForFreeHandShape.Length);
                    break;
                case "TRIANGLE":
                case "PENTAGON":
                case "POLYGON":
                case "DIAMOND":
                case "HEXAGON":
                case "OCTAGON":
                    if (arrayForFreeHandShape != null)
                        if (arrayForFreeHandShape.Length > 0) Win32.Polygon(dhdc, arrayForFreeHandShape, arrayForFreeHandShape.Length);
                    break;
            }

            Win32.SetROP2(dhdc, oldrop2);
            Win32.SelectObject(dhdc, oldBrush);
            g.ReleaseHdc();
        }

        /// <summary>
        /// Returns a border colour and, through the ref parameter, the screen number to show. The
        /// base screen order gives -1, and overlay order n gives the ScreenNo of
        /// overlayScreenList[n - 1], so the list must hold at least n entries. An enum value
        /// matching no case leaves screenOrderNoToDisplay unchanged.
        /// </summary>
        private Color GetColorAndDisplayOrderNo(eDisplayScreenOrder ScreenOrder, ref int screenOrderNoToDisplay, Dictionary<int, IDrawScreen> baseScreenDict, List<Data.DataObjects.Screen.OverlayScreens> overlayScreenList)
        {
            // A new Color is Color.Empty, which is returned when no case assigns a colour.
            Color overlayScrrenBorderColor = new Color();
            switch (ScreenOrder)
            {
                case eDisplayScreenOrder.E_AS_BASE_SCREEN:
                    screenOrderNoToDisplay = -1;
                    break;
                case eDisplayScreenOrder.E_DISPLAY_OVER_OVERLAY_1:
                    screenOrderNoToDisplay = overlayScreenList[0].ScreenNo;
                    break;
                case eDisplayScreenOrder.E_DISPLAY_OVER_OVERLAY_2:
                    screenOrderNoToDisplay = overlayScreenList[1].ScreenNo;
                    // Layers 2 to 5 take their border colour from the back colour of the first
                    // overlay screen, and only when that screen is in baseScreenDict. Otherwise
                    // the colour stays the default empty Color, which is also what the base screen order and
                    // the first overlay return.
                    if (baseScreenDict.ContainsKey(overlayScreenList[0].ScreenNo))
                    {
                        overlayScrrenBorderColor = baseScreenDict[overlayScreenList[0].ScreenNo].GetComponent().BackColor;
                    }
                    break;
                case eDisplayScreenOrder.E_DISPLAY_OVER_OVERLAY_3:
                    screenOrderNoToDisplay = overlayScreenList[2].ScreenNo;
                    if (baseScreenDict.ContainsKey(overlayScreenList[0].ScreenNo))
                    {
                        overlayScrrenBorderColor = baseScreenDict[overlayScreenList[0].ScreenNo].GetComponent().BackColor;
                    }
                    break;
                case eDisplayScreenOrder.E_DISPLAY_OVER_OVERLAY_4:
                    screenOrderNoToDisplay = overlayScreenList[3].ScreenNo;
                    if (baseScreenDict.ContainsKey(overlayScreenList[0].ScreenNo))
                    {
                        overlayScrrenBorderColor = baseScreenDict[overlayScreenList[0].ScreenNo].GetComponent().BackColor;
                    }
                    break;
                case eDisplayScreenOrder.E_DISPLAY_OVER_OVERLAY_5:
                    screenOrderNoToDisplay = overlayScreenList[4].ScreenNo;
                    if (baseScreenDict.ContainsKey(overlayScreenList[0].ScreenNo))
                    {
                        overlayScrrenBorderColor = baseScreenDict[overlayScreenList[0].ScreenNo].GetComponent().BackColor;
                    }
                    break;

            }

            return overlayScrrenBorderColor;
        }

        /// <summary>
        /// Walks every component without stopping at the first match. SelectedEntity ends up as the
        /// last component, in list order, that is both under the point and already selected. The
        /// result is true if any such component exists.
        /// </summary>
        public bool IsSomeComponentHit(Point tempPoint)
        {
            bool found = false;
            foreach (var component in Components.List)
            {
                if (component.Hit(tempPoint))
                {
                    if (component.IsSelected)
                    {
                        SelectedEntity = component;
                        found = true;
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Errors anywhere in this handler are logged and swallowed, so any flags already changed
        /// before the failure keep their new values.
        /// </summary>
        protected void OnMouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                ToolTip.Hide();
                ToolTip.Dispose();
                toolTipText = String.Empty;
                // TrailRect is emptied so the new press starts from a zero-sized trail rectangle.
                TrailRect = new Rectangle();

                // tempPoint is a field, and the popup frame helpers below read it instead of
                // taking the point as a parameter.
                tempPoint = TransformPointsWithZoom(new Point(e.X, e.Y));
                Start = tempPoint;

                // With a shape tool chosen, the trail start may be adjusted in place by the
                // optional OnStartOrEndPointCalculation handler before trail mode is switched on.
                if (!string.IsNullOrEmpty(SelectedShapeButton))
                {
                    TrailStartPoint = tempPoint;
                    if (OnStartOrEndPointCalculation != null) OnStartOrEndPointCalculation(ref TrailStartPoint);
                    Trailselection = true;
                }

                // The modifier state is read from Control.ModifierKeys at this moment, not from
                // the event arguments.
                if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    IsShiftKeyPressed = true;
                }
                else
                {
                    IsShiftKeyPressed = false;
                }

                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    IsCtrlKeyPressed = true;
                }
                else
                {
                    IsCtrlKeyPressed = false;
                }

                // isFromRightClick is only set here, never cleared, within this method.
                if (e.Button == MouseButtons.Right)
                {
                    isFromRightClick = true;
                }

                //when shift is not presse but user click MouseDown on some component which is one of the selected component, do nothing.
                if (!IsShiftKeyPressed && SelectedComponents.Count > 1 && IsSomeComponentHit(tempPoint))
                {
                    // This return and the later early returns skip the rubber-band start point,
                    // isMouseDownClicked and the stopwatch restart at the end of the method.
                    isComponentSelected = true;
                    return;
                }

                // Reshape mode only applies while exactly one component is selected.
                if (selectedComponents.Count != 1)
                {
                    isReshapeModeActive = false;
                }

                // textAreaCheck becomes true only when the single selection is a drawing text
                // whose UseTextArea is unchecked. Such text skips the handle tests below and goes
                // straight to normal selection.
                bool textAreaCheck = false;
                if (selectedComponents.Count == 1 && selectedComponents[0] is DrawDrawingText)
                {
                    var drawingText = selectedComponents[0].GetComponent() as TextComponent;
                    textAreaCheck = drawingText != null && drawingText.TextCDC.UseTextArea == eCheckState.E_UNCHECKED;
                }

                //this statement is used for Horizontal, Vertical scrollBars, frame disappear while clicking
                //on DrawText Object
                if (textAreaCheck == false && SelectedComponents.Count == 1 ||
                    (SelectedEntity != null && (SelectedEntity is PopUpScreenFrame) && ((PopUpScreenFrame)SelectedEntity).IsSelectedPopUpFrame == true))
                {
                    IDrawObject hitConnectPoint = null;

                    // Handles a selected popup screen frame. Grabbing one of its connectors marks
                    // the click as a resize of that frame.
                    if (SelectedComponents.Count == 0 || (SelectedEntity != null && (SelectedEntity is PopUpScreenFrame) && ((PopUpScreenFrame)SelectedEntity).IsSelectedPopUpFrame == true))
                    {
                        hitConnectPoint = ((PopUpScreenFrame)SelectedEntity).HitConnector(tempPoint);
                        if (hitConnectPoint != null)
                        {
                            this.isResizeComponent = true;
                            this.isPopupScreenFrameConnectorHit = true;
                        }
                    }
                    else if ((SelectedComponents[0]).IsReshapeModeActive)
                    {
                        this.isReshapeModeActive = true;
                        if (SelectedComponents[0] is DrawGroupComponent)
                        {
                            if (e.Button == MouseButtons.Right)
                            {
                                ((DrawShape)SelectedComponents[0]).RightMouseClicked = true;
                            }
                            else
                            {
                                ((DrawShape)SelectedComponents[0]).RightMouseClicked = false;
                            }

                            SelectedComponents[0].SetHitPoint(tempPoint); //resizing and reshaping for increasing line width for grouped objects
                            refp = tempPoint;
                            this.reshapComponent = true;
                            ProcessChangeMousePointer();
                            return;
                        }
                        else
                        {
                            // A hit connector is stored on the shape and its reshape point array
                            // is prepared before reshaping is flagged.
                            hitConnectPoint = SelectedComponents[0].HitReshapeConnector(tempPoint);
                            if (hitConnectPoint != null)
                            {
                                if (e.Button == MouseButtons.Right)
                                {
                                    ((DrawShape)SelectedComponents[0]).RightMouseClicked = true;
                                }
                                else
                                {
                                    ((DrawShape)SelectedComponents[0]).RightMouseClicked = false;
                                }

                                ((DrawShape)SelectedComponents[0]).ConnectionPointHit = (ConnectionPoint)hitConnectPoint;
                                ((DrawShape)SelectedComponents[0]).InitializeReshapePointArray();
                                this.reshapComponent = true; //resizing and reshaping
                                return;
                            }

                            //here, we are allowing to reshape the whole side of the drawshape to adjust line width only (linewidth is increased by reshaping)
                            if (((DrawShape)selectedComponents[0]).HitSides(tempPoint))
                            {
                                ((DrawShape)SelectedComponents[0]).HitPoint = tempPoint;
                                reshapComponent = true;
                                return;
                            }
                        }
                    }
                    else
                    {
                        isReshapeModeActive = false; //resizing and reshaping
                        // hitConnectPointForResize is overwritten on every pass through here,
                        // including with null when no handle is hit.
                        hitConnectPoint = SelectedComponents[0].HitConnector(tempPoint);
                        hitConnectPointForResize = hitConnectPoint;
                        // A right click on a handle does not start a resize. It falls through to
                        // the selection code instead.
                        if (hitConnectPoint != null && e.Button!=MouseButtons.Right) //it is connection point
                        {
                            // Command-type components and free text get isResizeComponent false.
                            // The method still returns, so a click on their handle ends here
                            // without selecting anything else. LINE also records the hit point for
                            // its resize.
                            switch (SelectedComponents[0].GetComponent().ComponentType)
                            {
                                case "BITCOMMAND":
                                case "WORDCOMMAND":
                                case "TIMER":
                                case "GOTOSCREENCOMMAND":
                                case "SCRIPTCOMMAND":
                                case "PRINTCOMMAND":
                                case "MULTICOMMAND":
                                    isResizeComponent = false;
                                    break;
                                case "TEXTCOMPONENT":
                                    if (((TextComponent)SelectedComponents[0].GetComponent()).TextCDC.UseTextArea == eCheckState.E_UNCHECKED)
                                        isResizeComponent = false;
                                    else
                                        isResizeComponent = true;
                                    break;
                                case "LINE":
                                    SelectedComponents[0].SetHitPoint(tempPoint);  //resizing and reshaping
                                    isResizeComponent = true;
                                    break;
                                default:
                                    isResizeComponent = true;
                                    break;
                            }

                            return;
                        }
                    }

                }

                // The Shift branch scans this list from the last index down. The plain branch
                // scans it from index 0 up.
                var sortedCompList = SortComponentsListByLayer();

                // The index is taken before SelectedEntity is cleared, so the plain branch can
                // tell whether the click hit the entity that was selected before. It is -1 when
                // there was none.
                int selectedEntityIndex = sortedCompList.IndexOf(SelectedEntity);
                // SelectedEntity survives only when a reshape is under way.
                if (!reshapComponent && !isReshapeModeActive) SelectedEntity = null;

                //make rubber band selection, this could be either realized on MouseDown or MouseUp.
                ResetRubberBandSelection();

                //start selecting object if there is no object beneath the mouse pointer if mouse button == md, or beneath the pointer not done selecting if mouse button == m.
                Rubberbandselection = true;

                //true SelectedComponentsUpdated indicates that selectedcomponents have been changed as result of this method
                var selectionUpdated = false;
                // Shift toggles the first visible component hit, then stops. If no component is
                // hit, a go-to-screen component's popup frame under the pointer is selected
                // instead. This only happens when no shape tool is chosen.
                if (IsShiftKeyPressed)
                {
                    if (string.IsNullOrEmpty(selectedShapeButton))
                    {
                        for (int i = sortedCompList.Count - 1; i >= 0; i--)
                        {
                            // The object returned by HitComponent is toggled, rather than the list
                            // entry that was tested.
                            var drawObject = sortedCompList[i].HitComponent(tempPoint); // if mouseDown on object 
                            if (drawObject != null)
                            {
                                // Hidden components are passed over, so a visible component below
                                // them can take the click.
                                if (IsComponentVisible(drawObject.GetComponent()) == false)
                                    continue;

                                //we should not do rubber band selection if some componet is selected.
                                Rubberbandselection = false;

                                if (selectedComponents.List.Contains(drawObject))
                                {
                                    drawObject.SetSelected(false);
                                }
                                else
                                {
                                    drawObject.SetSelected(true);
                                    SelectedEntity = drawObject;
                                }
                                // selectionUpdated can only change from false to true, so one
                                // reported change is enough to trigger the list refresh at the
                                // end.
                                selectionUpdated = this.DrawingPanel.SelectedComponentsUpdated ? true : selectionUpdated;

                                break;
                            }

                            //Handling for Gotoscreen and Popupscreenframe to select when shiftkey is pressed 
                            else
                            {
                                // Reached for entries not hit directly, where only go-to-screen
                                // buttons and commands are checked for a popup frame under the
                                // pointer.
                                var compPartObject = sortedCompList[i];
                                if (compPartObject.GetComponent().ComponentType == "GOTOSCREENBUTTON" || compPartObject.GetComponent().ComponentType == "GOTOSCREENCOMMAND")
                                {
                                    IDrawComponent drawComponent = null;

                                    if (compPartObject.GetComponent().ComponentType == "GOTOSCREENBUTTON")
                                    {
                                        if (((DrawGOTOScreenButton)compPartObject).ObjPopUpScreenFrame != null && compPartObject.GetComponent().ComponentType == "GOTOSCREENBUTTON")
                                        {
                                            drawComponent = GetComponentForPopupScreenFrame(((DrawGOTOScreenButton)compPartObject).ObjPopUpScreenFrame, false);
                                        }
                                    }
                                    else if (compPartObject.GetComponent().ComponentType == "GOTOSCREENCOMMAND")
                                    {
                                        if (((DrawGOTOScreenCommand)compPartObject).ObjPopUpScreenFrame != null && compPartObject.GetComponent().ComponentType == "GOTOSCREENCOMMAND")
                                        {
                                            drawComponent = GetComponentForPopupScreenFrame(((DrawGOTOScreenCommand)compPartObject).ObjPopUpScreenFrame, false);
                                        }
                                    }

                                    if (drawComponent != null)
                                    {
                                        this.Rubberbandselection = false;
                                        SelectedEntity = drawComponent;

                                        // Only the left button selects the frame. A right click
                                        // still sets SelectedEntity and its hit point, but changes
                                        // no selection.
                                        if (e.Button == MouseButtons.Left)
                                        {
                                            if (SelectedEntity != null && SelectedEntity is PopUpScreenFrame)
                                            {
                                                SelectedEntity.SetSelected(true);
                                                ((PopUpScreenFrame)SelectedEntity).IsSelectedPopUpFrame = true;
                                                // Dragging the frame is allowed only when the press
                                                // lands inside it and CheckUseRefDeviceX is
                                                // unchecked.
                                                if (((PopUpScreenFrame)SelectedEntity).Hit(tempPoint) &&
                                                    ((GotoScreenButtonCDC)(((ShapeComponent)compPartObject.GetComponent()).partDataCDC)).CheckUseRefDeviceX == eCheckState.E_UNCHECKED)
                                                {
                                                    ((PopUpScreenFrame)SelectedEntity).IsMoving = true;
                                                }
                                            }
                                            else
                                            {
                                                // When the lookup gives something other than the
                                                // frame itself, the go-to-screen component is
                                                // deselected.
                                                compPartObject.SetSelected(false);
                                            }
                                            selectionUpdated = this.DrawingPanel.SelectedComponentsUpdated ? true : selectionUpdated;
                                        }

                                        // refp and the entity's hit point record where the press
                                        // started, as the reference point for a drag.
                                        if (SelectedEntity != null)
                                        {
                                            this.refp = tempPoint;
                                            SelectedEntity.SetHitPoint(tempPoint);
                                        }

                                        break;
                                    }
                                }

                            }
                        }
                    }
                }
                else if (string.IsNullOrEmpty(selectedShapeButton))
                {
                    // shouldNotResetSelection starts true. It turns false after a plain click on
                    // the entity that was already selected, and from then on later hits in the
                    // loop no longer change the selection.
                    bool shouldNotResetSelection = true;
                    bool foundHit = false;
                    //found the position where the mouse is down on object, make it the One ans
                    if (!isReshapeModeActive)
                    {
                        // The loop does not stop at a hit, except in the Ctrl case. It keeps going
                        // so that a left click deselects every entry that was not hit.
                        for (int i = 0; i < sortedCompList.Count; i++)
                        {
                            var drawObject = sortedCompList[i].HitComponent(tempPoint);
                            if (drawObject != null)
                            {
                                if (IsComponentVisible(drawObject.GetComponent()) == false)
                                    continue;

                                Rubberbandselection = false;
                                isComponentSelected = true;

                                if (shouldNotResetSelection && !isPopupScreenFrameConnectorHit)
                                {
                                    // Say the previous SelectedEntity sat at index 2. If a plain
                                    // click hits index 2 again, that entity is reselected and then
                                    // locked in by clearing shouldNotResetSelection. With Ctrl
                                    // held and a non-null GetOriginSelectedEntity, the hit object
                                    // is deselected and the scan ends.
                                    if (selectedEntityIndex == i)
                                    {
                                        //Select if you press ctrl key while dragging component,mouse move will do some other selection
                                        if (isCtrlKeyPressed)
                                        {
                                            if ((GetOriginSelectedEntity != null))
                                            {
                                                drawObject.SetSelected(false);
                                                break;
                                            }

                                        }
                                        else
                                        {
                                            //dont' reset selection, if there is an object beneath the MouseDown location, and if the object is 
                                            //selected currently.
                                            shouldNotResetSelection = false;
                                        }
                                    }

                                    // The entity chosen earlier is deselected before it is
                                    // replaced by the object just hit.
                                    if (GetOriginSelectedEntity != null)
                                    {
                                        SelectedEntity.SetSelected(false);//deselect the one which was obtained on MD
                                    }

                                    SelectedEntity = drawObject;

                                    // A right click makes the hit object SelectedEntity without
                                    // marking it selected.
                                    if (e.Button == MouseButtons.Left)
                                        SelectedEntity.SetSelected(true);

                                    this.refp = tempPoint;
                                    SelectedEntity.SetHitPoint(tempPoint);
                                    foundHit = true;

                                    selectionUpdated = this.DrawingPanel.SelectedComponentsUpdated ? true : selectionUpdated;
                                }
                            }
                            else
                            {
                                //do conditional check because popupscreen frame swtitch or drawlist to batch update mouse down will cause e button never gets back to left ? rare ?
                                if (e.Button == MouseButtons.Left)
                                    sortedCompList[i].SetSelected(false);

                                selectionUpdated = this.DrawingPanel.SelectedComponentsUpdated ? true : selectionUpdated;
                            }
                        }
                    }

                    // Popup frames are tried only when no component took the click. Components are
                    // scanned from the last index, and the first success stops the scan.
                    if (!foundHit)
                    {
                        for (int i = Components.Count - 1; i >= 0; i--)
                        {
                            if (SetSelectionOfPopupFrameForComponent(Components[i], e, ref selectionUpdated))
                            {
                                isComponentSelected = true;
                                break;
                            }
                        }
                    }
                }

                // Records the corner from which a rubber-band rectangle is measured.
                this.TempStartMultiSelect.X = tempPoint.X;
                this.TempStartMultiSelect.Y = tempPoint.Y;

                // The selection list is refreshed once, with the whole component list, and only if
                // some SetSelected call reported a change.
                if (selectionUpdated)
                {
                    OnSetSelectionOfObjectList(Components.List);
                }

                // The stopwatch is restarted so its elapsed time counts from this press.
                isMouseDownClicked = true;
                sw.Restart();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Checks whether the press selects a popup frame linked to this component. Go-to-screen
        /// parts qualify only when their command opens a popup screen. Numerical and character
        /// inputs qualify only when their keypad location is a popup screen. Each case also needs
        /// raccdc.ShowPopupScreenFrame. Groups are searched recursively. The casts assume
        /// partDataCDC matches the component type; any other type throws, and OnMouseDown logs the
        /// error.
        /// </summary>
        private bool SetSelectionOfPopupFrameForComponent(IDrawComponent compPartObject, MouseEventArgs e, ref bool selectionUpdated)
        {
            bool foundHit = false;
            if (compPartObject.GetComponent().ComponentType == "GOTOSCREENBUTTON" || compPartObject.GetComponent().ComponentType == "GOTOSCREENCOMMAND")
            {
                if (((GotoScreenButtonCDC)(((ShapeComponent)compPartObject.GetComponent()).partDataCDC)).ScreenCommand == eScreenCommand.E_OPEN_POPUP_SCREEN && raccdc.ShowPopupScreenFrame)
                {
                    IDrawComponent drawComponent = null;
                    if (compPartObject.GetComponent().ComponentType == "GOTOSCREENBUTTON")
                    {
                        if (((DrawGOTOScreenButton)compPartObject).ObjPopUpScreenFrame != null && compPartObject.GetComponent().ComponentType == "GOTOSCREENBUTTON")
                        {
                            drawComponent = GetComponentForPopupScreenFrame(((DrawGOTOScreenButton)compPartObject).ObjPopUpScreenFrame, false);
                        }
                    }
                    else if (compPartObject.GetComponent().ComponentType == "GOTOSCREENCOMMAND")
                    {
                        if (((DrawGOTOScreenCommand)compPartObject).ObjPopUpScreenFrame != null && compPartObject.GetComponent().ComponentType == "GOTOSCREENCOMMAND")
                        {
                            drawComponent = GetComponentForPopupScreenFrame(((DrawGOTOScreenCommand)compPartObject).ObjPopUpScreenFrame, false);
                        }
                    }

                    // Go-to-screen frames may be dragged only when CheckUseRefDeviceX is
                    // unchecked, while input-component frames always pass canMove as true.
                    foundHit = SetSelectionForPopupFrame(drawComponent, compPartObject, e, ((GotoScreenButtonCDC)(((ShapeComponent)compPartObject.GetComponent()).partDataCDC)).CheckUseRefDeviceX == eCheckState.E_UNCHECKED);
                    // This runs even when no frame was found under the pointer, because
                    // SetSelectionForPopupFrame may still have deselected the part.
                    selectionUpdated = this.DrawingPanel.SelectedComponentsUpdated ? true : selectionUpdated;
                }
            }
            else if (compPartObject.GetComponent().ComponentType == "NUMERICALINPUT" && ((NumericalInputCDC)(((ShapeComponent)compPartObject.GetComponent()).partDataCDC)).StNumericalCharacterInputFormatPageStruct.eLocationType == eKeyPadLocationType.E_KPD_POPUP_SCREEN && raccdc.ShowPopupScreenFrame)
            {
                IDrawComponent drawComponent = null;
                if (((DrawNumericalInput)compPartObject).ObjPopUpScreenFrame != null)
                {
                    drawComponent = GetComponentForPopupScreenFrame(((DrawNumericalInput)compPartObject).ObjPopUpScreenFrame, false);
                }

                foundHit = SetSelectionForPopupFrame(drawComponent, compPartObject, e, true);
                selectionUpdated = this.DrawingPanel.SelectedComponentsUpdated ? true : selectionUpdated;
            }
            else if (compPartObject.GetComponent().ComponentType == "CHARACTERINPUT" && ((CharacterInputCDC)(((ShapeComponent)compPartObject.GetComponent()).partDataCDC)).StNumericalCharacterInputFormatPageStruct.eLocationType == eKeyPadLocationType.E_KPD_POPUP_SCREEN && raccdc.ShowPopupScreenFrame)
            {

                IDrawComponent drawComponent = null;
                if (((DrawCharacterInput)compPartObject).ObjPopUpScreenFrame != null)
                {
                    drawComponent = GetComponentForPopupScreenFrame(((DrawCharacterInput)compPartObject).ObjPopUpScreenFrame, false);
                }

                foundHit = SetSelectionForPopupFrame(drawComponent, compPartObject, e, true);
                selectionUpdated = this.DrawingPanel.SelectedComponentsUpdated ? true : selectionUpdated;
            }
            else if (compPartObject.GetComponent().ComponentType == "GROUP")
            {
                // Children are visited from last to first. Because || short-circuits, no remaining
                // child is visited once one returns true.
                for (int i = ((DrawGroupComponent)compPartObject).DrawComponentList.Count - 1; i >= 0; i--)
                {
                    foundHit = foundHit || SetSelectionOfPopupFrameForComponent(((DrawGroupComponent)compPartObject).DrawComponentList[i], e, ref selectionUpdated);
                }
            }

            return foundHit;
        }
        /// <summary>
        /// Returns true only for a left click that resolves to a PopUpScreenFrame, which becomes
        /// the single selected entity. A null frame deselects the part. A right click with a frame
        /// found only turns off rubber-band selection and returns false.
        /// </summary>
        private bool SetSelectionForPopupFrame(IDrawComponent compPopupFrame, IDrawComponent compPartObject, MouseEventArgs e, bool canMove)
        {
            if (compPopupFrame != null)
            {
                this.Rubberbandselection = false;
                if (e.Button == MouseButtons.Left)
                {
                    SelectedEntity = compPopupFrame;
                    if (SelectedEntity != null && SelectedEntity is PopUpScreenFrame)
                    {
                        SelectedEntity.SetSelected(true);
                        // The frame is made the only selected object before it is flagged, and
                        // then moving is decided from where the press landed.
                        OnSetSingleSelectionOfObjectList(SelectedEntity);
                        ((PopUpScreenFrame)SelectedEntity).IsSelectedPopUpFrame = true;
                        if (((PopUpScreenFrame)SelectedEntity).Hit(tempPoint))
                        {
                            ((PopUpScreenFrame)SelectedEntity).IsMoving = canMove;
                        }
                        return true;
                    }
                    else
                    {
                        // The lookup returned an object hit inside the frame, not the frame
                        // itself, so the part is deselected and the connector flag is cleared.
                        compPartObject.SetSelected(false);
                        isPopupScreenFrameConnectorHit = false;
                    }
                }
            }
            else
            {
                compPartObject.SetSelected(false);
            }

            return false;
        }
        /// <summary>
        /// Acts only when exactly one component is selected and visible. A popup frame is marked
        /// selected through its own flag and left not moving. Any other component is selected
        /// through SetSelected.
        /// </summary>
        public void UpdateSelectedEntity()
        {
            //with popup frame for goto screens, we want atleast 2 object (popup frame + another object). but
            //we limit user to select multiple only we have atleast one object beneath the popup frame for 
            //convenience.
            if (SelectedComponents.Count > 1 || SelectedComponents == null || SelectedComponents.Count == 0)
            {
                return;
            }

            if (IsComponentVisible(SelectedComponents[0].GetComponent()))
            {
                //Select only when the component is visible in the screen.
                SelectedEntity = SelectedComponents[0];
                
                if (SelectedEntity != null && SelectedEntity is PopUpScreenFrame)
                {
                    ((PopUpScreenFrame)SelectedEntity).IsMoving = false;
                    ((PopUpScreenFrame)SelectedEntity).IsSelectedPopUpFrame = true;
                }
                else
                {
                    SelectedEntity.SetSelected(true);
                }
            }
        }

        /// <summary>
        /// Reads the tempPoint field, so it gives meaningful results only after OnMouseDown has
        /// stored the press position. insideFlag chooses HitInsideComponent over HitComponent. If
        /// no component is hit but a frame connector is, the frame itself is returned. Otherwise
        /// the result is null. Every call in this file passes false.
        /// </summary>
        public IDrawComponent GetComponentForPopupScreenFrame(PopUpScreenFrame popUpScreenFrame, bool insideFlag = false)
        {
            IDrawComponent drawComponent = null;
            if (insideFlag)
                drawComponent = popUpScreenFrame.HitInsideComponent(this.tempPoint);
            else
                drawComponent = popUpScreenFrame.HitComponent(this.tempPoint);

            if (drawComponent == null && popUpScreenFrame.HitConnector(this.tempPoint) != null)
            {
                drawComponent = popUpScreenFrame;
            }

            return drawComponent;
        }

        /// <summary>
        /// Zeroes the rubber-band rectangle member by member. This compiles only because
        /// MultiSelectRect is a field; a property returning the struct could not be assigned this
        /// way.
        /// </summary>
        private void ResetRubberBandSelection()
        {
            MultiSelectRect.X = 0;
            MultiSelectRect.Y = 0;
            MultiSelectRect.Height = 0;
            MultiSelectRect.Width = 0;
        }
        #endregion
    }
}
