/*
 * Moves the selected drawing components, or a selected popup screen frame and the components
 * linked to it, in response to arrow keys. Each key press moves them one logical pixel, or snaps
 * them to the grid when the grid setting is on. OnKeyBoardKeyDown picks the selection and its
 * bounding rectangle, checks it against the visible area and the scroll bars, raises the
 * before-move undo event and calls MovePopupFrameOrComponet. That method moves the items,
 * refreshes linked popup coordinates, raises the after-move undo event and redraws. The shared
 * flag isPopupFrameSelected is cleared at the start and at the end of each key press. The
 * remaining methods handle Escape while drawing a polygon or polyline, leaving reshape mode,
 * copying popup frame positions into component settings, and layer- and security-based visibility
 * and ordering.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindOINV3.Common;
using System.Drawing;
using WindOINV3.Common.Collections;
using WindOINV3.Drawing.DrawObjects;
using CDCHelper = WindOINV3.CDC.Helper;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Drawing.Collections;
using WindOINV3.Data;
using Globals;

namespace WindOINV3.Drawing
{
    public partial class DrawScreen : IObserver, IDrawScreen
    {
        /// <summary>
        /// Applies one arrow-key step to the given list. With the grid on, the whole list is
        /// snapped as a group and compSurroundRect is left unchanged. Without the grid, each item
        /// moves by one logical pixel, and compSurroundRect is moved once per item, so with three
        /// items it moves three pixels. Afterwards it updates popup-linked coordinates, raises the
        /// after-move undo event, redraws and flags the data as modified, in that order.
        /// </summary>
        private void MovePopupFrameOrComponet(DrawList<IDrawComponent> selectedPopupFrameOrComponentList, ref Rectangle compSurroundRect, Keys key, DrawList<IDrawComponent> componentListForIsPopUpScreenFrameSelected)
        {
            if (this.getGridSettingsStatus())
            {
                #region Grid Snap Condition

                // The popup flag tells the snap code to read StartCoordinate and EndCoordinate
                // from PopUpScreenFrame items instead of the data component's points; every item
                // must then be a PopUpScreenFrame, or the cast throws.
                SnapComponentsToGrid(selectedPopupFrameOrComponentList.List, key, this.DrawSite, this.isPopupFrameSelected);
                #endregion
            }
            else
            {
                for (int i = 0; i < selectedPopupFrameOrComponentList.Count; i++)
                {
                    #region Shift Components
                    if (key == Keys.Up)
                    {
                        // Screen coordinates grow downward, so Up is a negative Y step and Down a
                        // positive one.
                        selectedPopupFrameOrComponentList[i].Shift(new Point(0, -1));
                        compSurroundRect.Y += -1;
                    }
                    else if (key == Keys.Down)
                    {
                        selectedPopupFrameOrComponentList[i].Shift(new Point(0, 1));
                        compSurroundRect.Y += +1;
                    }
                    else if (key == Keys.Left)
                    {
                        selectedPopupFrameOrComponentList[i].Shift(new Point(-1, 0));
                        compSurroundRect.X += -1;
                    }
                    else if (key == Keys.Right)
                    {
                        selectedPopupFrameOrComponentList[i].Shift(new Point(1, 0));
                        compSurroundRect.X += +1;
                    }

                    #endregion
                }

            }

            // Only when a popup frame was the selection are the components whose
            // ObjPopUpScreenFrame refers to a frame updated; this runs after the move so that they
            // read the frame's moved SelectionRect.
            if (this.isPopupFrameSelected)
            {
                for (int i = 0; i < componentListForIsPopUpScreenFrameSelected.Count; i++)
                {
                    SetCoordinatesForRelatedObject(componentListForIsPopUpScreenFrameSelected[i]);
                }

            }
            this.selectedPopupFrameofComponentListForUndoRedo = componentListForIsPopUpScreenFrameSelected;
            // The after-move event pairs with the before-move event raised in OnKeyBoardKeyDown;
            // the popup variant passes the popup undo list's data components instead of all data
            // components.
            if (!this.isPopupFrameSelected)
            {
                this.OnKeyboardKeysMovementUndoRedo();
            }
            else
            {
                this.OnKeyboardKeysMovementUndoRedo(true);
            }
            // The redraw and the modified flag come last, so both reflect the completed move.
            DrawSite.ReDrawActiveScreen(true);
            this.datacomponent.IsModified = true;
        }
        
        /// <summary>
        /// Handles a key press on the drawing panel. Arrow keys act only when something is selected
        /// or the popup flag is set. Each arrow branch records undo state, then either moves within
        /// the visible area, or scrolls one step and moves only if the selection is still inside
        /// the board. Escape is handled only when nothing is selected, because it sits in the else
        /// branch.
        /// </summary>
        public void OnKeyBoardKeyDown(Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Cleared before GetSelectedList runs and read only after it, so this key press does
            // not inherit the flag from an earlier one.
            this.isPopupFrameSelected = false;//PopUpScreen
            DrawList<IDrawComponent> componentListForIsPopUpScreenFrameSelected = new DrawList<IDrawComponent>();
            DrawList<IDrawComponent> selectedComponentList = new DrawList<IDrawComponent>();
            // selectedComponentList is used only when SelectedComponents is empty;
            // componentListForIsPopUpScreenFrameSelected is passed to every move so that linked
            // objects can be updated when a popup frame is selected.
            GetSelectedList(Components.List, selectedComponentList, componentListForIsPopUpScreenFrameSelected,false);
            DrawList<IDrawComponent> selectedPopupFrameOrComponentList = new DrawList<IDrawComponent>();
            this.selectedPopupFrameofComponentListForUndoRedo = new DrawList<IDrawComponent>();
            // Arrow handling runs when there is an ordinary selection or when the popup flag is
            // set after GetSelectedList; otherwise only Escape is considered.
            if (SelectedComponents.Count > 0 || this.isPopupFrameSelected)
            {
                #region If some components are selected        
                Rectangle compSurroundRect;
                // With no ordinary selection, the items to move and the bounding rectangle come
                // from the list GetSelectedList built, and the frame-related list is also kept for
                // undo.
                if (SelectedComponents.Count == 0)
                {
                    // The bound tests below treat this rectangle as unzoomed: they multiply it, or
                    // divide panel edges, by ScaleZoom to compare it with panel pixels.
                    compSurroundRect = this.GetMultiCompSelectionRectangle(selectedComponentList);
                    selectedPopupFrameOrComponentList = selectedComponentList;
                    this.selectedPopupFrameofComponentListForUndoRedo = componentListForIsPopUpScreenFrameSelected;
                }
                else
                {
                    // An ordinary selection takes precedence over the popup path when both are
                    // present.
                    compSurroundRect = this.GetMultiCompSelectionRectangle(SelectedComponents);
                    selectedPopupFrameOrComponentList = SelectedComponents;
                }
                // Up moves when the zoomed top edge is below the top of the visible area. For
                // example, Top 50 at zoom 2 is 100, which exceeds a scroll offset of 80.
                // Otherwise, if the view can scroll up, it scrolls one step and moves only while
                // Top is greater than the scroll bar minimum, so the selection stops at the board
                // edge.
                if (e.KeyCode == Keys.Up)
                {
                    // The before-move undo state is raised even when the bound tests below end up
                    // moving nothing.
                    if (!this.isPopupFrameSelected)
                    {
                        this.OnKeyboardKeysMovementUndoRedoForSetState();
                    }
                    else
                    {
                        this.OnKeyboardKeysMovementUndoRedoForSetState(true);
                    }
                    #region Key-Up
                    //Condition checks if the Top of higlighted components is in View on the draw screen or not
                    if (((compSurroundRect.Top * DrawSite.ScaleZoom) > (DrawSite.ClientRectangle.Top + DrawSite.VerticalScroll.Value)))
                    {
                        //it enter here if component selection rectangle is not at draw screen top. 

                        //restrcits compoments from going of the board.
                        MovePopupFrameOrComponet(selectedPopupFrameOrComponentList, ref compSurroundRect, Keys.Up, componentListForIsPopUpScreenFrameSelected);

                    }
                    //Condition checks if the Vertical Scroll value is greater than its default minimum value . 
                    else if (DrawSite.VerticalScroll.Value > DrawSite.VerticalScroll.Minimum)
                    {
                        ////Decrease the value of Vertical Scroll by its scroll setp value 
                        DecreaseVerticalScrollValue();
                        //This part is executed when Vertical scroll bar is not at the top and you select some components and press up arrow key
                        if (compSurroundRect.Top > DrawSite.VerticalScroll.Minimum)
                        {
                            //restrcits compoments from going of the board.
                            MovePopupFrameOrComponet(selectedPopupFrameOrComponentList, ref compSurroundRect, Keys.Up, componentListForIsPopUpScreenFrameSelected);

                        }
                    }
                    #endregion
                }
                else if (e.KeyCode == Keys.Down)
                {
                    // Down moves while the bottom edge is less than the client bottom divided by
                    // the zoom; for example, client bottom 600 at zoom 2 gives 300, so bottom 299
                    // moves. A popup frame may also move when it sits exactly on that line. This
                    // test adds no scroll offset. When it fails and the vertical bar is visible
                    // and below its maximum, the view scrolls one step and the limit becomes the
                    // scroll maximum divided by the zoom.
                    if (!this.isPopupFrameSelected)
                    {
                        this.OnKeyboardKeysMovementUndoRedoForSetState();
                    }
                    else
                    {
                        this.OnKeyboardKeysMovementUndoRedoForSetState(true);
                    }
                    #region Key-Down
                    //Condition checks if the bottom of higlighted components is in View on the draw screen or not
                    if (compSurroundRect.Bottom < (DrawSite.ClientRectangle.Bottom / DrawSite.ScaleZoom) || (compSurroundRect.Bottom <= (DrawSite.ClientRectangle.Bottom / DrawSite.ScaleZoom) && this.isPopupFrameSelected))
                    {
                        //it enter here if component selection rectangle is not at draw screen bottom.
                        MovePopupFrameOrComponet(selectedPopupFrameOrComponentList, ref compSurroundRect, Keys.Down, componentListForIsPopUpScreenFrameSelected);
                    }
                    //if bottom of components rectangle is below the draw area bottom and scroll bar is visible/not at bottom
                    //.Condition checks if the Vertical Scroll value is less than its default maximum value and visible
                    else if (DrawSite.VerticalScroll.Visible && DrawSite.VerticalScroll.Value < DrawSite.VerticalScroll.Maximum)
                    {
                        ////Increase the value of Vertical Scroll by its scroll setp value
                        IncreaseVerticalScrollValue();

                        //This part is executed when Veritical scroll bar is not at bottom and you select some components and press down arrow key
                        if (compSurroundRect.Bottom < Convert.ToInt32(DrawSite.VerticalScroll.Maximum / DrawSite.ScaleZoom) || (compSurroundRect.Bottom <= (Convert.ToInt32(DrawSite.VerticalScroll.Maximum / DrawSite.ScaleZoom)) && this.isPopupFrameSelected))
                        {
                            //restrcits compoments from going of the board.
                            MovePopupFrameOrComponet(selectedPopupFrameOrComponentList, ref compSurroundRect, Keys.Down, componentListForIsPopUpScreenFrameSelected);

                        }
                    }
                    #endregion
                }
                else if (e.KeyCode == Keys.Left)
                {
                    // Left mirrors Up using the horizontal scroll bar: it moves while the zoomed
                    // left edge lies right of the visible left side; otherwise it scrolls left one
                    // step and moves only while Left is greater than the bar's minimum.
                    if (!this.isPopupFrameSelected)
                    {
                        this.OnKeyboardKeysMovementUndoRedoForSetState();
                    }
                    else
                    {
                        this.OnKeyboardKeysMovementUndoRedoForSetState(true);
                    }
                    #region Key-Left
                    //Condition checks if the left of higlighted components is in View on the draw screen or not
                    if ((compSurroundRect.Left * DrawSite.ScaleZoom) > (DrawSite.ClientRectangle.Left + DrawSite.HorizontalScroll.Value))
                    {
                        //it enter here if component selection rectangle is not at draw screen left.
                        //restrcits compoments from going of the board.
                        MovePopupFrameOrComponet(selectedPopupFrameOrComponentList, ref compSurroundRect, Keys.Left, componentListForIsPopUpScreenFrameSelected);

                    }
                    //.Condition checks if the Horizontal Scroll value is greater than its default minimum value.
                    else if (DrawSite.HorizontalScroll.Value > DrawSite.HorizontalScroll.Minimum)
                    {
                        ////Decrease the value of Horzontal Scroll by its scroll setp value
                        DecreaseHorizontalScrollValue();
                        //This part is executed when Horizontal scroll bar is not at left and you select some components and press left arrow key
                        if (compSurroundRect.Left > DrawSite.HorizontalScroll.Minimum)
                        {
                            ////restrcits compoments from going of the board.
                            MovePopupFrameOrComponet(selectedPopupFrameOrComponentList, ref compSurroundRect, Keys.Left, componentListForIsPopUpScreenFrameSelected);

                        }
                    }
                    #endregion
                }
                else if (e.KeyCode == Keys.Right)
                {
                    // Right mirrors Down. The limit is the client right edge or, after scrolling
                    // one step, the horizontal maximum, each divided by the zoom and converted
                    // with Convert.ToInt32. A popup frame may also move when its right edge equals
                    // the limit.
                    if (!this.isPopupFrameSelected)
                    {
                        this.OnKeyboardKeysMovementUndoRedoForSetState();
                    }
                    else
                    {
                        this.OnKeyboardKeysMovementUndoRedoForSetState(true);
                    }
                    #region Key-Right
                    //Condition checks if the Right of higlighted components is in View on the draw screen or not
                    if (compSurroundRect.Right < Convert.ToInt32(DrawSite.ClientRectangle.Right / DrawSite.ScaleZoom) || (compSurroundRect.Right <= Convert.ToInt32(DrawSite.ClientRectangle.Right / DrawSite.ScaleZoom) && this.isPopupFrameSelected))
                    {
                        //it enter here if component selection rectangle is not at draw screen right. 

                        //restrcits compoments from going of the board.
                        MovePopupFrameOrComponet(selectedPopupFrameOrComponentList, ref compSurroundRect, Keys.Right, componentListForIsPopUpScreenFrameSelected);

                    }
                    //.Condition checks if the Horizontal Scroll value is less than its default maximum value and visiblity.
                    else if (DrawSite.HorizontalScroll.Visible && DrawSite.HorizontalScroll.Value < DrawSite.HorizontalScroll.Maximum)
                    {
                        ////Increase the value of Horzontal Scroll by its scroll setp value
                        IncreaseHorizontalScrollValue();

                        //This part is executed when Horizontal scroll bar is not at right and you select some components and press right arrow key
                        if (compSurroundRect.Right < Convert.ToInt32(DrawSite.HorizontalScroll.Maximum / DrawSite.ScaleZoom) || (compSurroundRect.Right <= Convert.ToInt32((DrawSite.HorizontalScroll.Maximum / DrawSite.ScaleZoom)) && this.isPopupFrameSelected))
                        {
                            //restrcits compoments from going of the board.
                            MovePopupFrameOrComponet(selectedPopupFrameOrComponentList, ref compSurroundRect, Keys.Right, componentListForIsPopUpScreenFrameSelected);

                        }
                    }
                    #endregion
                }

                // This method only ever sets these flags to true, and it does so for any key that
                // reaches this block, not only for arrows.
                if (e.Shift)
                {
                    this.IsShiftKeyPressed = true;
                }
                if (e.Control)
                {
                    this.IsCtrlKeyPressed = true;
                }
                // When neither modifier flag is set, each selected component's GhostRect is synced
                // to its new SelectionRect; every item in SelectedComponents must be a
                // DrawComponent, or the cast throws.
                if (!this.IsShiftKeyPressed && !this.IsCtrlKeyPressed)
                {
                    for (int i = 0; i < this.SelectedComponents.Count; i++)
                    {
                        ((DrawComponent)SelectedComponents[i]).GhostRect = ((DrawComponent)SelectedComponents[i]).SelectionRect;
                    }
                }
                // Recomputed after the move, so the stored selection rectangle matches the new
                // positions before UpdateData runs.
                this.SelectedCompRect = this.getSelectedCompRect();
                UpdateData();
                // Cleared again, so the flag marks a popup selection only while this handler runs.
                this.isPopupFrameSelected = false;//PopUp
                #endregion
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape reaches here only when there was neither a selection nor a popup frame.
                this.OnKeyBoardKeyDown_Escape();
            }
        }

        /// <summary>
        /// Snaps a group of components to the grid for one arrow key, or without a directional
        /// nudge for Keys.LButton. The first item is the anchor. It is nudged by PrepareToSnap and
        /// snapped, and its change of start point becomes the offset, which is clamped to the board
        /// and applied to the other items so the group keeps its layout. An empty list does
        /// nothing.
        /// </summary>
        public static void SnapComponentsToGrid(List<IDrawComponent> componentList, Keys key, DrawingPanel drawSite, bool isPopupFrameSelected = false)
        {
            if (componentList.Count > 0)
            {
                
                Point initDrawComponentstartPoint = new Point();
                Point initDrawComponentendPoint = new Point();
                // With the popup flag, every item is cast to PopUpScreenFrame and its own
                // coordinates are read; otherwise the data component's StartPoint and EndPoint are
                // used.
                if (isPopupFrameSelected)
                {
                    initDrawComponentstartPoint = ((PopUpScreenFrame) componentList[0]).StartCoordinate;
                    initDrawComponentendPoint = ((PopUpScreenFrame) componentList[0]).EndCoordinate;
                }
                else
                {
                    initDrawComponentstartPoint = componentList[0].GetComponent().StartPoint;
                    initDrawComponentendPoint = componentList[0].GetComponent().EndPoint;
                }

                // The bounding box starts as the first item's start and end points; the loop from
                // index 1 widens it, taking minimums from start points and maximums from end
                // points.
                int minX = initDrawComponentstartPoint.X;
                int minY = initDrawComponentstartPoint.Y;
                int maxX = initDrawComponentendPoint.X;
                int maxY = initDrawComponentendPoint.Y;

                Point tmp, tmp1;
                int boardWith, boardHeight;
                for (int i = 1; i < componentList.Count; i++)
                {
                    if (isPopupFrameSelected)
                    {
                        tmp  = ((PopUpScreenFrame)componentList[i]).StartCoordinate;
                        tmp1 = ((PopUpScreenFrame)componentList[i]).EndCoordinate;
                    }
                    else
                    {
                        tmp = componentList[i].GetComponent().StartPoint;
                        tmp1 = componentList[i].GetComponent().EndPoint;
                    }                    
                    minX = tmp.X < minX ? tmp.X : minX;
                    minY = tmp.Y < minY ? tmp.Y : minY;
                    maxX = tmp1.X > maxX ? tmp1.X : maxX;
                    maxY = tmp1.Y > maxY ? tmp1.Y : maxY;
                }

                // Board size in logical units is the scroll maximum when that bar is visible, else
                // the client edge, divided by the zoom, rounded, plus one; for example, a maximum
                // of 1200 at zoom 2 gives 601. The group moves only if it is not already at the
                // edge it heads for, and LButton always passes.
                boardWith = CDCHelper.MathRound((drawSite.HorizontalScroll.Visible ? drawSite.HorizontalScroll.Maximum : drawSite.ClientRectangle.Right) / drawSite.ScaleZoom) + 1;
                boardHeight = CDCHelper.MathRound((drawSite.VerticalScroll.Visible ? drawSite.VerticalScroll.Maximum : drawSite.ClientRectangle.Bottom) / drawSite.ScaleZoom) + 1;
                //first check if its possible
                if ((key == Keys.Up && minY > 0) ||
                    (key == Keys.Left && minX > 0) ||
                    (key == Keys.Down && maxY < boardHeight) ||
                    (key == Keys.Right && maxX < boardWith) ||
                    (key == Keys.LButton))
                {
                    //we prepare the first component so after snap we can that X,Y
                    PrepareToSnap(componentList[0], key, drawSite);
                    //we snap
                    componentList[0].SnapToGrid();
                    // Holds the anchor's start point after snapping; the offset for the whole
                    // group is derived from it.
                    Point tmpe;
                    if (isPopupFrameSelected)
                    {
                        tmpe = ((PopUpScreenFrame)componentList[0]).StartCoordinate;
                    }
                    else
                    {
                        tmpe = componentList[0].GetComponent().StartPoint;
                    }
                    //just in case, this may never be happened
                    if (tmpe.X % drawSite.GridSize.Width != 0 || tmpe.Y % drawSite.GridSize.Height != 0)
                    {
                        // If the snapped start is still off the grid on an axis, the anchor is
                        // pulled back by half a grid step on that axis and snapped again. A grid
                        // width of 10 shifts X by -5; integer division rounds toward zero, so a
                        // width of 7 gives -3.
                        componentList[0].Shift(new Point(tmpe.X % drawSite.GridSize.Width != 0 ? (-drawSite.GridSize.Width) / 2 : 0,
                            tmpe.Y % drawSite.GridSize.Height != 0 ? (-drawSite.GridSize.Height) / 2 : 0));
                        componentList[0].SnapToGrid();
                        if (isPopupFrameSelected)
                        {
                            tmpe = ((PopUpScreenFrame)componentList[0]).StartCoordinate;
                        }
                        else
                        {
                            tmpe =  componentList[0].GetComponent().StartPoint;
                        }
                    }
                    // The anchor's total move from its original start; for example, start (43, 20)
                    // snapped to (50, 20) gives (7, 0).
                    Point delta = new Point(tmpe.X - initDrawComponentstartPoint.X, tmpe.Y - initDrawComponentstartPoint.Y);

                    // With no change there is nothing to pass on, so the other items stay where
                    // they are.
                    if (delta.X != 0 || delta.Y != 0)
                    {
                        Point shift = new Point();
                        // First clamp: if the group's left or top edge would go below zero, the
                        // shift is cut to -minX or -minY, which places that edge at zero. For
                        // example, minX 3 with delta.X -10 gives shift.X -3.
                        shift.X = minX + delta.X >= 0 ? delta.X : -minX;
                        shift.Y = minY + delta.Y >= 0 ? delta.Y : -minY;//check boundries
                        // Second clamp: if the right or bottom edge would pass the board size, the
                        // shift becomes (-tmpe + shift) modulo the grid step. When the first clamp
                        // left shift equal to delta, this equals minus the original start modulo
                        // the grid, which in C# is zero or negative; for example, original X 103
                        // with grid 10 gives -3.
                        shift.X = (maxX + shift.X) <= boardWith ? shift.X : ((-tmpe.X + shift.X) % drawSite.GridSize.Width);
                        shift.Y = (maxY + shift.Y) <= boardHeight ? shift.Y : ((-tmpe.Y + shift.Y) % drawSite.GridSize.Height);


                        #region Based on Popup Frame
                        // The anchor has already moved by delta, so it gets the difference shift
                        // minus delta; afterwards it, like every other item, has moved by exactly
                        // shift from where it began.
                        if (delta != shift)
                        {
                            //shift the first component
                            componentList[0].Shift(new Point(shift.X - delta.X, shift.Y - delta.Y));
                        }
                        //shift others
                        for (int i = 1; i < componentList.Count; i++)
                        {
                            // Every other item gets the same shift, which keeps the group's
                            // relative layout.
                            componentList[i].Shift(shift);
                        }
                        #endregion
                    }                    
                }                
            }
        }

        /// <summary>
        /// Nudges the anchor toward the key's direction before SnapToGrid. It moves a full grid
        /// step if its start is already on that axis's grid line, otherwise half a step rounded up.
        /// For example, with grid height 10 and Up, Y 40 moves to 30 and Y 43 moves by -5 to 38.
        /// Keys other than the four arrows, such as LButton, leave it unmoved.
        /// </summary>
        private static void PrepareToSnap(IDrawComponent component, Keys key, DrawingPanel drawSite)
        {
            Point startPoint = new Point();
            // The popup case here is chosen by the object's runtime type, not by the caller's
            // flag.
            if (component is PopUpScreenFrame)
            {
                startPoint = ((PopUpScreenFrame)component).StartCoordinate;
            }
            else
            {
                startPoint = component.GetComponent(). StartPoint;
            }
            switch (key)
            {
                case Keys.Up:
                    if (startPoint.Y % drawSite.GridSize.Height == 0)
                    {
                        component.Shift(new Point(0, -drawSite.GridSize.Height));
                    }
                    else
                    {
                        component.Shift(new Point(0, -(int) Math.Ceiling(drawSite.GridSize.Height / 2.0)));
                    }
                    break;
                case Keys.Down:
                    if (startPoint.Y % drawSite.GridSize.Height == 0)
                    {
                        component.Shift(new Point(0, drawSite.GridSize.Height));
                    }
                    else
                    {
                        component.Shift(new Point(0, (int) Math.Ceiling(drawSite.GridSize.Height / 2.0)));
                    }
                    break;
                case Keys.Left:
                    if (startPoint.X % drawSite.GridSize.Width == 0)
                    {
                        component.Shift(new Point(-drawSite.GridSize.Width, 0));
                    }
                    else
                    {
                        component.Shift(new Point(-(int) Math.Ceiling(drawSite.GridSize.Width / 2.0), 0));
                    }
                    break;
                case Keys.Right:
                    if (startPoint.X % drawSite.GridSize.Width == 0)
                    {
                        component.Shift(new Point(drawSite.GridSize.Width, 0));
                    }
                    else
                    {
                        component.Shift(new Point((int) Math.Ceiling(drawSite.GridSize.Width / 2.0), 0));
                    }
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Raises the before-move undo event when a handler is subscribed; with no handler, nothing
        /// is recorded. The synthetic arguments carry the left button, one click, position (0, 0)
        /// and delta -1, and the after-move counterpart differs only in using no button. With the
        /// popup flag, the popup undo list's data components are passed instead of all data
        /// components.
        /// </summary>
        private void OnKeyboardKeysMovementUndoRedoForSetState(bool isMoveOrResizePopupFrame = false)
        {
            if (this.OnMoveComponenMouseUpSetState != null)
            {
                if (!isMoveOrResizePopupFrame)
                    this.OnMoveComponenMouseUpSetState(this.DataComponents, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, -1));
                else
                    this.OnMoveComponenMouseUpSetState(this.SelectedPopupFrameofComponentListForUndoRedo.DataComponents, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, -1));
            }
        }

        /// <summary>
        /// Raises the after-move undo event at the end of MovePopupFrameOrComponet; like the
        /// before-move event, it does nothing when no handler is attached.
        /// </summary>
        private void OnKeyboardKeysMovementUndoRedo(bool isMoveOrResizePopupFrame = false)
        {
            if (this.OnMoveComponenMouseUp != null)
            {
                if (!isMoveOrResizePopupFrame)
                    this.OnMoveComponenMouseUp(this.DataComponents, new MouseEventArgs(MouseButtons.None, 1, 0, 0, -1));
                else
                    this.OnMoveComponenMouseUp(this.SelectedPopupFrameofComponentListForUndoRedo.DataComponents, new MouseEventArgs(MouseButtons.None, 1, 0, 0, -1));
            }
        }

        /// <summary>
        /// Cancels a polygon or polyline in progress when Escape is pressed; any other shape
        /// button, an empty button name or a null mouseArg leaves everything as it is.
        /// </summary>
        public void OnKeyBoardKeyDown_Escape()
        {
            #region if you are reshaping
            if (!string.IsNullOrEmpty(this.selectedShapeButton))
            {
                if (this.selectedShapeButton == "POLYGON" || this.selectedShapeButton == "POLYLINE")
                {
                    if (mouseArg != null)
                    {
                        // When the trail point count differs from countforpolypoints, the last
                        // trail point is dropped before the shape is finished.
                        int tempCount = this.TrailPointsForPolyPoints.Count;
                        if (tempCount != this.countforpolypoints)
                        {
                            this.TrailPointsForPolyPoints.RemoveAt(tempCount - 1);
                        }

                        // The shape is completed at its last stored vertex, using the recorded
                        // button, clicks and delta; this has to happen before polypoints is
                        // cleared below.
                        if (this.polypoints.Length != 0)
                        {
                            Point tmpe = this.polypoints[polypoints.Length - 1];
                            this.ExitDrawingPolyline(new MouseEventArgs(mouseArg.Button, mouseArg.Clicks, tmpe.X, tmpe.Y, mouseArg.Delta));
                        }
                        // Reset after finishing, so the next mouse action starts with no shape
                        // tool, no vertices and no stored mouse event.
                        this.DrawingPanel.Cursor = Cursors.Default;
                        this.selectedShapeButton = string.Empty;
                        this.polypoints = new Point[0];
                        mouseArg = null;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Leaves reshape mode. Both screen flags are cleared, then only the first component found
        /// in reshape mode is switched off and has its selection rectangle and reshape points
        /// rebuilt, and the loop stops there. The mouse pointer is refreshed afterward.
        /// </summary>
        public void QuitReshape()
        {
            #region if you are reshaping

            this.reshapComponent = false;
            this.isReshapeModeActive = false;

            foreach (IDrawComponent comp in this.Components.List)
            {
                if (comp.IsReshapeModeActive == true)//if any componnet is in reshape mode
                {
                    // For a group, the data-side selection rectangle is recomputed before reshape
                    // mode is turned off.
                    if (comp is DrawGroupComponent)
                    {
                        ((WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent)comp.GetComponent()).SetSelectionRectangle();
                    }
                    // The component found must be a DrawShape, because it is cast to one below.
                    comp.SetReshapeMode(false);
                    comp.IsReshapeModeActive = false;
                    this.reshapComponent = false;

                    ((DrawShape)comp).UpdateSelectionRectangle();
                    ((DrawShape)comp).ReInitializeReshapePointArray();
                    break;
                }
            }

            ProcessChangeMousePointer();
            #endregion
        }

        /// <summary>
        /// Copies a popup frame's position, and its size when changed, into the settings object of
        /// the component linked to that frame. Groups recurse into their children; other component
        /// types, or a missing frame, are ignored.
        /// </summary>
        private void SetCoordinatesForRelatedObject(IDrawComponent comp)
        {
            if (comp is DrawGOTOScreenCommand || comp is DrawGOTOScreenButton)
            {
                PopUpScreenFrame screenFrame = null;

                if (comp is DrawGOTOScreenCommand)
                {
                    screenFrame = ((DrawGOTOScreenCommand)comp).ObjPopUpScreenFrame;
                }
                else if (comp is DrawGOTOScreenButton)
                {
                    screenFrame = ((DrawGOTOScreenButton)comp).ObjPopUpScreenFrame;
                }
                else
                    return;

                if (screenFrame != null)
                {
                    // Both the goto command and the goto button keep their settings as
                    // GotoScreenButtonCDC.
                    WindOINV3.CDC.GotoScreenButtonCDC gotoScreenCommand = (WindOINV3.CDC.GotoScreenButtonCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)comp.GetComponent()).partDataCDC;
                    // UpdateCoordForDotFrame gets this screen component's Width and the frame's
                    // width. When it returns true, the selected entity's ghost rectangle moves to
                    // the coordinates held in the settings and keeps its size, and SelectedEntity
                    // must then be a PopUpScreenFrame. Otherwise the frame's location is copied in
                    // directly.
                    if (CDCHelper.UpdateCoordForDotFrame(gotoScreenCommand, this.GetComponent().Width, screenFrame.SelectionRect.Width))
                    {
                        ((PopUpScreenFrame)this.SelectedEntity).GhostRect = new Rectangle(gotoScreenCommand.CoordX, 
                            gotoScreenCommand.CoordY, ((PopUpScreenFrame)this.SelectedEntity).GhostRect.Width, 
                            ((PopUpScreenFrame)this.SelectedEntity).GhostRect.Height);
                    }

                    else
                    {
                        // Coordinates are narrowed to short, so values outside that range do not
                        // carry over as they are.
                        gotoScreenCommand.CoordX = (short)screenFrame.SelectionRect.Location.X;
                        gotoScreenCommand.CoordY = (short)screenFrame.SelectionRect.Location.Y;
                    }
                        
                    // Width and height are copied only when the frame reports a size change; a
                    // plain move leaves the stored size alone.
                    if(screenFrame.IsSizeModified)
                    {
                        gotoScreenCommand.PopUpScreenWidth = screenFrame.Width;
                        gotoScreenCommand.PopUpScreenHeight = screenFrame.Height;
                    }
                }

            }
            else if (comp is DrawNumericalInput)
            {
                PopUpScreenFrame screenFrame = null;
                screenFrame = ((DrawNumericalInput)comp).ObjPopUpScreenFrame;

                if (screenFrame != null)
                {
                    // Numerical input copies the frame location directly, with no
                    // UpdateCoordForDotFrame step as in the goto case.
                    WindOINV3.CDC.NumericalInputCDC numericalInput = (WindOINV3.CDC.NumericalInputCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)comp.GetComponent()).partDataCDC;
                    numericalInput.CoordX = (short)screenFrame.SelectionRect.Location.X;
                    numericalInput.CoordY = (short)screenFrame.SelectionRect.Location.Y;
                    if (screenFrame.IsSizeModified)
                    {
                        numericalInput.PopUpScreenWidth = screenFrame.Width;
                        numericalInput.PopUpScreenHeight = screenFrame.Height;
                    }
                }
            }
            else if (comp is DrawCharacterInput)
            {
                PopUpScreenFrame screenFrame = null;
                screenFrame = ((DrawCharacterInput)comp).ObjPopUpScreenFrame;

                if (screenFrame != null)
                {
                    // Character input follows the same rule as numerical input: location always,
                    // size only after a size change.
                    WindOINV3.CDC.CharacterInputCDC characterInput = (WindOINV3.CDC.CharacterInputCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)comp.GetComponent()).partDataCDC;
                    characterInput.CoordX = (short)screenFrame.SelectionRect.Location.X;
                    characterInput.CoordY = (short)screenFrame.SelectionRect.Location.Y;
                    if (screenFrame.IsSizeModified)
                    {
                        characterInput.PopUpScreenWidth = screenFrame.Width;
                        characterInput.PopUpScreenHeight = screenFrame.Height;
                    }
                }
            }
            else if (comp is DrawGroupComponent)
            {
                // Groups are walked recursively, so linked components nested at any depth are
                // updated.
                foreach (IDrawComponent childComp in ((DrawGroupComponent)comp).DrawComponentList)
                {
                    SetCoordinatesForRelatedObject(childComp);
                }
            }
        }

        /// <summary>
        /// Refreshes linked popup coordinates for each top-level component; nested ones are reached
        /// through the group recursion.
        /// </summary>
        private void SetCoordinatesForGotoScreenCommand()
        {
            for (int i = 0; i < this.Components.Count; i++)
            {
                SetCoordinatesForRelatedObject(this.Components[i]);
            }
        }

        #region Component Visibility

        /// <summary>
        /// Checks whether the given component is visible or not.
        /// </summary>
        /// <param name="component">Component.</param>
        /// <returns>True or False</returns>
        private bool CheckComponentVisable(IComponent component)
        {
            // Visible unless a rule below says otherwise; components that are not a ShapeComponent
            // always pass this check.
            bool isVisible = true;
            if (component is WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)
            {
                // A front-layer component is hidden whenever the front layer is not selected,
                // before any display security is checked.
                if (!screenraccdc.IsFrontLayerSelected &&
                       ((WindOINV3.Data.DataObjects.Component)(WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)component).LayerOrder ==
                                                        WindOINV3.CDC.LayerOrderFrontBack.FRONT_LAYER)
                {
                    // Component Layer Security
                    isVisible = false;
                }
                else if ((((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)(component)).partDataCDC) != null)
                {
                    // A non-group component uses its own DisplaySecurity, while a group is judged
                    // through a new DrawGroupComponent given the data component. Without settings
                    // data, the component stays visible.
                    if (component.ComponentType != "GROUP")
                    {
                        // Component Display Security
                        isVisible = CDCHelper.GetDisplayAuthorityForComponant(((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)(component)).partDataCDC.DisplaySecurity);
                    }
                    else
                    {
                        DrawGroupComponent groupComponent = new DrawGroupComponent();
                        isVisible = groupComponent.GetDisplayAuthorityForGroupComponant(component);
                    }
                }
            }

            return isVisible;
        }


        /// <summary>
        /// Sorts the List according to the Layer order of the Components.
        /// Back layer components first
        /// Front layer components
        /// </summary>
        private List<IDrawComponent> SortComponentsListByLayer()
        {
            // Partitions by layer while keeping order: front-layer items are appended, and all
            // others are inserted at a moving index so they stay ahead in their original order.
            // For example, [F1, B1, F2, B2] becomes [B1, B2, F1, F2].
            List<IDrawComponent> sortedList = new List<IDrawComponent>();

            int iterator = 0;

            for (int i = 0; i < Components.Count; i++)
            {
                if ((int)Components[i].GetComponent().LayerOrder == (int)CDC.LayerOrderFrontBack.FRONT_LAYER)
                {
                    sortedList.Add(Components[i]);
                }
                else
                {
                    sortedList.Insert(iterator, Components[i]);
                    iterator++;
                }

            }
            return sortedList;
        }

        /// <summary>
        /// This method is checking the visibility of the component
        /// </summary>
        /// <param name="comp">Component.</param>
        public bool IsComponentVisible(IComponent comp)
        {
            // Combines the layer and security check with a second rule: the seven command-like
            // types (bit, word, goto screen, script, multi command, timer and print) are hidden
            // when raccdc.DrawCommandObject is false.
            bool isVisible = true;

            if (!CheckComponentVisable(comp))
                isVisible = false;

            if (isVisible)
            {
                if (comp.ComponentType == "BITCOMMAND" || comp.ComponentType == "WORDCOMMAND"
                    || comp.ComponentType == "GOTOSCREENCOMMAND" || comp.ComponentType == "SCRIPTCOMMAND"
                    || comp.ComponentType == "MULTICOMMAND" || comp.ComponentType == "TIMER" || comp.ComponentType == "PRINTCOMMAND")
                {
                    if (!raccdc.DrawCommandObject)
                    {
                        isVisible = false;
                    }
                }
                
            }
           
            return isVisible;
        }
        #endregion


    }
}
