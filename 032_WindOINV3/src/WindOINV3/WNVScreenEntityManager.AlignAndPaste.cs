/*
 * Aligns, spaces, rotates and flips the selected components of the active screen, and pastes
 * components from the clipboard into it. MenuItemFormatMotion is the entry point for format
 * commands: it calls OnMoveComponenMouseUpSetState, runs the rotation, flip or
 * AlignAndSpacingMotion, then calls OnMoveComponenMouseUp and refocuses the drawing site. For
 * spacing, AlignAndSpacingMotion first asks GetSpacingForAcross or GetSpacingForVertical for the
 * gap and the leftmost or topmost edge. Both of those write the shared
 * IsHorizontalSpacingAlreadyDone flag, which the caller reads right after the call to skip a
 * layout that is already even. PasteFromClipboard deserializes the copied data and filters the
 * components. It passes them through the picture, text and script managers, adds them to the
 * screen as one undo command and then removes trigger conditions that no pasted component keeps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Command;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.Collections;
using WindOINV3.DeviceCommunication;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Global;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using WindOINV3.TriggerConditionManager;
using WindOINV3.Data.DataObjects;
using WindOINV3.Serialization;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Windows;
using TCE;
using WindLDR.Globals.Functions;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        /// <summary>
        /// Returns the equal horizontal gap that spreads the selected components between the
        /// leftmost and rightmost one, and writes the leftmost left edge into xMin. It returns 0
        /// and leaves xMin untouched when the current gaps already match. The caller passes
        /// int.MaxValue so the first component lowers it. It is used by the VerticalSpacing
        /// command.
        /// </summary>
        private int GetSpacingForAcross(ref int xMin)
        {
            // Reset first so the flag reflects only this call; AlignAndSpacingMotion reads it
            // right after this method returns.
            IsHorizontalSpacingAlreadyDone = false;
            int previousLeft = 0;
            int previousWidth = 0;
            int tempMaxRight = 0;
            int tempSpacing = 0;
            int RightMost = Int32.MaxValue;
            IComponent comp = null;
            List<IDrawComponent> SelectedCompnts = new List<IDrawComponent>();
            // Copied into a local list so the indexed pair loop below works on one fixed order of
            // the selection.
            SelectedCompnts.AddRange(WNVManager.Default.ActiveScreen.SelectedComponents.List);
            List<Point> PointsList = new List<Point>();
            foreach (IDrawComponent draw in SelectedCompnts)
            {
                // Positions come from the draw object's rectangle and widths from the
                // DrawComponent selection rectangle; the gap itself is computed later from the
                // component's StartPoint and EndPoint.
                Point location = new Point((draw as IDrawObject).GetRect().X, (draw as IDrawObject).GetRect().Y);
                PointsList.Add(location);
            }
            // There is one entry per neighbouring pair in selection-list order, not sorted by
            // position. With a single selected component the array is empty, and Array.TrueForAll
            // on an empty array returns true, so the method returns 0 without reaching the
            // division.
            int[] selectedLocationStore = new int[PointsList.Count - 1];
            for (int incrementCounter = 0; incrementCounter < PointsList.Count - 1; incrementCounter++)
            {
                int currentObjectWidth = (SelectedCompnts[incrementCounter] as WindOINV3.Drawing.DrawObjects.DrawComponent).SelectionRect.Width;
                // The value is the right edge of one component minus the left edge of the next,
                // which is the gap negated. For X 0 width 10 followed by X 30 it is 10 - 30 = -20.
                // Only equality between pairs matters, so the sign has no effect.
                int xdistance = ((PointsList[incrementCounter].X + currentObjectWidth) - PointsList[incrementCounter + 1].X);
                selectedLocationStore[incrementCounter] = xdistance;
            }

            // Every pair having the same value means the components are already evenly spaced in
            // selection order.
            IsHorizontalSpacingAlreadyDone = Array.TrueForAll(selectedLocationStore, element => element == selectedLocationStore[0]);

            if (!IsHorizontalSpacingAlreadyDone)
            {
                foreach (IDrawComponent drw in SelectedCompnts)
                {
                    comp = null;
                    // The left edge is the smaller X of StartPoint and EndPoint, because either
                    // point may lie on the left.
                    comp = drw.GetComponent().Clone() as IComponent;
                    int left = comp.StartPoint.X < comp.EndPoint.X ? comp.StartPoint.X : comp.EndPoint.X;
                    // Calculates minimum right edge of all components 
                    if (RightMost > left + comp.Width)
                        RightMost = left + comp.Width;
                    // Calculates leftmost x of all components and width
                    if (xMin > left)
                    {
                        xMin = left;
                        previousLeft = comp.Width;
                    }
                    //Calculates rightmost point of all components and width
                    if (tempMaxRight < left)
                    {
                        tempMaxRight = left;
                        previousWidth = comp.Width;
                    }
                    //Calculates width of all components
                    tempSpacing += comp.Width;
                }
                // Takes the free space between the smallest right edge and the largest left edge,
                // minus the widths of every component except the leftmost and rightmost
                // (previousLeft and previousWidth hold those two widths). That space is split over
                // Count - 1 gaps with integer division. Example: A at 0 width 10, B at 30 width 20
                // and C at 100 width 10 give RightMost 10, tempMaxRight 100 and total width 40, so
                // (100 - 10 - (40 - 20)) / 2 = 35.
                return (tempMaxRight - RightMost -
                        (tempSpacing - (previousLeft + previousWidth))) /
                        (WNVManager.Default.ActiveScreen.SelectedComponents.List.Count - 1);
            }
            else
            {
                // 0 means no change; the caller also skips moving anything because the flag is now
                // true.
                return 0;
            }
        }

        /// <summary>
        /// Written by both GetSpacingForAcross and GetSpacingForVertical. It is true when the
        /// neighbouring gaps along the axis last measured were already equal.
        /// </summary>
        public bool IsHorizontalSpacingAlreadyDone
        {
            get
            {
                return isHorizontalSpacingAlreadyDone;
            }
            set
            {
                isHorizontalSpacingAlreadyDone = value;
            }
        }

        /// <summary>
        /// Vertical counterpart of GetSpacingForAcross. It returns the equal vertical gap between
        /// the topmost and bottommost components and writes the topmost top edge into yMin, or
        /// returns 0 when the current vertical gaps already match. It is used by the AcrossSpacing
        /// command.
        /// </summary>
        private int GetSpacingForVertical(ref int yMin)
        {
            IsHorizontalSpacingAlreadyDone = false;
            IComponent comp = null;
            int previousTop = 0;
            int previousHeight = 0;
            int tempMaxBottom = 0;
            int tempSpacing = 0;
            int bottomMost = Int32.MaxValue;
            List<IDrawComponent> SelectedCompnts = new List<IDrawComponent>();
            SelectedCompnts.AddRange(WNVManager.Default.ActiveScreen.SelectedComponents.List);
            List<Point> PointsList = new List<Point>();

            foreach (IDrawComponent draw in SelectedCompnts)
            {
                Point location = new Point((draw as IDrawObject).GetRect().X, (draw as IDrawObject).GetRect().Y);
                PointsList.Add(location);
            }
            int[] selectedLocationStore = new int[PointsList.Count - 1];
            for (int incrementCounter = 0; incrementCounter < PointsList.Count - 1; incrementCounter++)
            {
                int currentObjectHeight = (SelectedCompnts[incrementCounter] as WindOINV3.Drawing.DrawObjects.DrawComponent).SelectionRect.Height;
                int ydistance = ((PointsList[incrementCounter].Y + currentObjectHeight) - PointsList[incrementCounter + 1].Y);
                selectedLocationStore[incrementCounter] = ydistance;
            }
            // This writes the same flag as the horizontal method, so a caller must read it right
            // after this call and before calling the other method.
            IsHorizontalSpacingAlreadyDone = Array.TrueForAll(selectedLocationStore, element => element == selectedLocationStore[0]);
            if (!IsHorizontalSpacingAlreadyDone)
            {
                foreach (IDrawComponent drw in SelectedCompnts)
                {
                    comp = null;
                    comp = drw.GetComponent().Clone() as IComponent;
                    int top = comp.StartPoint.Y < comp.EndPoint.Y ? comp.StartPoint.Y : comp.EndPoint.Y;
                    // Calculates minimum bottom of all components 
                    if (bottomMost > top + comp.Height)
                        bottomMost = top + comp.Height;
                    // Calculates topmost y of all components and height
                    if (yMin > top)
                    {
                        yMin = top;
                        previousTop = comp.Height;
                    }
                    //Calculates bottommost point of all components and height
                    if (tempMaxBottom < top)
                    {
                        tempMaxBottom = top;
                        previousHeight = comp.Height;
                    }
                    //Calculates height of all components
                    tempSpacing += comp.Height;
                }
                // Same formula as the horizontal case on the Y axis: largest top minus smallest
                // bottom, minus the heights of all but the topmost and bottommost components,
                // divided by Count - 1 with truncation. Example: tops 0, 50 and 120 with heights
                // 20, 10 and 30 give (120 - 20 - (60 - 50)) / 2 = 45.
                return (tempMaxBottom - bottomMost -
                       (tempSpacing - (previousTop + previousHeight))) /
                       (WNVManager.Default.ActiveScreen.SelectedComponents.List.Count - 1);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Update the PolyPoints of a Polygon, after an Align operations or VAlign operations are performed on the polygon IComponent
        /// </summary>
        /// <param name="selectedComponent">The Selected PolygoN IComponent</param>
        /// <param name="startPos">The startPos for align or VAlign (x-pos for align, y-pos for vAlign)</param>
        private static void UpdatePolyPointsForPolygons(IComponent selectedComponent, int startPos,
            IDrawComponent SelectedDrawComp, bool IsHorizontalSpacing)
        {
            // The bounds before the move are captured so each polygon point can be shifted by the
            // same offset as the component.
            Rectangle compORect = new Rectangle(selectedComponent.StartPoint.X,
                        selectedComponent.StartPoint.Y,
                        selectedComponent.Width,
                        selectedComponent.Height);

            // Only the aligned axis changes; the other coordinate of StartPoint and EndPoint is
            // kept, and EndPoint is placed Width or Height past the new start.
            if (IsHorizontalSpacing)
            {
                selectedComponent.StartPoint = new Point(startPos, selectedComponent.StartPoint.Y);
                selectedComponent.EndPoint = new Point(startPos + selectedComponent.Width, selectedComponent.EndPoint.Y);
            }
            else
            {
                selectedComponent.StartPoint = new Point(selectedComponent.StartPoint.X, startPos);
                selectedComponent.EndPoint = new Point(selectedComponent.EndPoint.X, startPos + selectedComponent.Height);
            }

            Rectangle compNRect = new Rectangle(selectedComponent.StartPoint.X,
                       selectedComponent.StartPoint.Y,
                       selectedComponent.Width,
                       selectedComponent.Height);
            // Each point keeps its offset from the top-left corner, so the shape is translated,
            // not resized. With the old left at 10 and the new left at 40, a point at X 25 moves
            // to 40 + 15 = 55.
            for (int i = 0; i < selectedComponent.PolyPoints.Length; i++)
            {
                selectedComponent.PolyPoints[i].X = Convert.ToInt32(compNRect.Left +
                                               ((selectedComponent.PolyPoints[i].X -
                                                 compORect.Left)));
                selectedComponent.PolyPoints[i].Y = Convert.ToInt32(compNRect.Top +
                                               ((selectedComponent.PolyPoints[i].Y -
                                                 compORect.Top)));
            }
            (SelectedDrawComp as DrawShape).UpdatedSelectedAndGhostRect();
            (SelectedDrawComp as DrawShape).UpdateConnectionPoint();
            (SelectedDrawComp as DrawComponent).UpdateData();
        }

        /// <summary>
        /// Returns true for fill, the listed command types and timers. A text component counts only
        /// when its text area is unchecked, and any other type string gives false. Names are
        /// compared exactly, case included.
        /// </summary>
        public bool IsFillOrCommandObjects(IComponent comp)
        {
            bool isFill = false;
            if (comp.ComponentType == "FILL" || comp.ComponentType == "BITCOMMAND" ||
                comp.ComponentType == "WORDCOMMAND" || comp.ComponentType == "GOTOSCREENCOMMAND" ||
                comp.ComponentType == "PRINTCOMMAND" || comp.ComponentType == "SCRIPTCOMMAND" ||
                comp.ComponentType == "MULTICOMMAND" || comp.ComponentType == "TIMER")
            {
                isFill = true;
            }
            else if (comp.ComponentType == "TEXTCOMPONENT")
            {
                isFill = (comp as WindOINV3.Data.DataObjects.ShapeComponents.TextComponent).TextCDC.UseTextArea == eCheckState.E_UNCHECKED;
            }
            else
            {
                isFill = false;
            }
            return isFill;
        }

        /// <summary>
        /// True only for the POLYLINE and POLYGON type names, compared exactly.
        /// </summary>
        public bool IsPolylinePolygonDrawObject(IComponent comp)
        {
            if (comp.ComponentType == "POLYLINE" ||
                comp.ComponentType == "POLYGON")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only for the five regular-shape type names listed; other shapes such as POLYGON
        /// give false.
        /// </summary>
        public bool IsEquilateralPolygonDrawObject(IComponent comp)
        {
            if (comp.ComponentType == "TRIANGLE" ||
                    comp.ComponentType == "DIAMOND" ||
                    comp.ComponentType == "PENTAGON" ||
                    comp.ComponentType == "HEXAGON" ||
                    comp.ComponentType == "OCTAGON"
                    )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// To move component on the active screen on MoveObject event MouseUp
        /// </summary>
        public void OnKeyboardKeysMovementUndoRedo()
        {
            // Replays the end of a move with a synthetic left-button event (one click at 0, 0 with
            // delta -1) over all data components of the active screen, so keyboard moves go
            // through the same mouse-up handling as a drag.
            this.OnMoveComponenMouseUp(WNVManager.Default.ActiveScreen.DataComponents,
                                        new MouseEventArgs(MouseButtons.Left, 1, 0, 0, -1));
        }

        /// <summary>
        /// Context Menu Format Motions for entities
        /// </summary>
        /// <param name="fType">Enum type</param>
        public void MenuItemFormatMotion(WindOINV3.CDC.ObjectFormatType fType)
        {
            try
            {
                // Called before any change, with no button pressed, on the same component set that
                // the closing OnMoveComponenMouseUp uses, so the two calls bracket the format
                // operation.
                OnMoveComponenMouseUpSetState(WNVManager.Default.ActiveScreen.DataComponents, new MouseEventArgs(MouseButtons.None, 1, 0, 0, -1));

                MouseButtons mouseKind = MouseButtons.None;
                // Rotation and flips close with no mouse button, while alignment and spacing close
                // with the left button. Any other format type changes nothing but still runs the
                // closing steps below with no button.
                if (fType == ObjectFormatType.RotateLeft || fType == ObjectFormatType.RotateRight ||
                    fType == ObjectFormatType.FlipVertical || fType == ObjectFormatType.FlipHorizontal)
                {
                    mouseKind = MouseButtons.None;
                    switch (fType)
                    {
                        case ObjectFormatType.RotateLeft:
                            {
                                ItemRotation(-90);
                                break;
                            }
                        case ObjectFormatType.RotateRight:
                            {
                                ItemRotation(90);
                                break;
                            }
                        case ObjectFormatType.FlipVertical:
                            {
                                this.flipVertical();
                                break;
                            }
                        case ObjectFormatType.FlipHorizontal:
                            {
                                this.flipHorizatally();
                                break;
                            }
                    }
                }
                else if (fType == ObjectFormatType.AlignTop || fType == ObjectFormatType.AlignBottom || fType == ObjectFormatType.AlignMiddle || fType == ObjectFormatType.AlignLeft ||
                    fType == ObjectFormatType.AlignRight || fType == ObjectFormatType.AlignCenter || fType == ObjectFormatType.VerticalSpacing ||
                    fType == ObjectFormatType.AcrossSpacing)
                {
                    mouseKind = MouseButtons.Left;
                    this.AlignAndSpacingMotion(fType);
                }

                // Ribbon coordinates and size are refreshed after every operation except spacing
                // with several components selected. With one component, spacing centres it on the
                // screen, so the shown values change.
                if ((fType != ObjectFormatType.VerticalSpacing && fType !=
                    ObjectFormatType.AcrossSpacing) || WNVManager.Default.ActiveScreen.SelectedComponents.List.Count == 1)
                {
                    MainForm.UpdateRibbonFormatArrangeCoordinates();
                    MainForm.UpdateRibbonFormatSizeWidthHeight();
                }

                Default.NotifyObservers(false, false, null, null, null);
                this.OnMoveComponenMouseUp(WNVManager.Default.ActiveScreen.DataComponents,
                                            new MouseEventArgs(mouseKind, 1, 0, 0, -1));
                WNVManager.Default.ActiveScreen.DrawSite.Focus();
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, and the steps after the failing one,
                // including the closing mouse-up and focus, are skipped.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        private void AlignAndSpacingMotion(WindOINV3.CDC.ObjectFormatType fType)
        {
            IComponent comp = null;
            // This is the screen size for the active screen's type, used as the frame when fewer
            // than two components are selected.
            Size screenSize = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight(WNVManager.Default.ActiveScreen.GetComponent().Type);
            int left = int.MaxValue;
            int tempPoint = 0;
            int tempPoint1 = 0;
            int top = int.MaxValue;
            int tempPoint2 = 0;
            int tempPoint3 = 0;
            // With several components the frame is their joint bounding box: left and top are the
            // smallest edges, tempPoint is the largest right edge and tempPoint2 is the largest
            // bottom. Each right or bottom edge is the left or top edge plus Width or Height.
            if (WNVManager.Default.ActiveScreen.SelectedComponents.List.Count > 1)
            {
                foreach (IDrawComponent SelectedDrawComp in WNVManager.Default.ActiveScreen.SelectedComponents.List)
                {
                    comp = SelectedDrawComp.GetComponent().Clone() as IComponent;
                    int tempLeft = (comp.StartPoint.X < comp.EndPoint.X) ? comp.StartPoint.X : comp.EndPoint.X;
                    int tempTop = comp.StartPoint.Y < comp.EndPoint.Y ? comp.StartPoint.Y : comp.EndPoint.Y;
                    left = (tempLeft < left) ? tempLeft : left;
                    tempPoint = (tempPoint < (tempLeft + comp.Width)) ? (tempLeft + comp.Width) : tempPoint;
                    top = (tempTop < top) ? tempTop : top;
                    tempPoint2 = (tempPoint2 < (tempTop + comp.Height)) ? (tempTop + comp.Height) : tempPoint2;
                }
            }
            else
            {
                // Only 1 component is selected
                // align with the screen
                left = 0;
                // One or no selected component is aligned against the whole screen, from 0 to its
                // width and height.
                tempPoint = screenSize.Width;
                top = 0;
                tempPoint2 = screenSize.Height;
            }
            switch (fType)
            {
                case ObjectFormatType.AlignLeft:
                    {
                        foreach (IDrawComponent SelectedDrawComp in WNVManager.Default.ActiveScreen.SelectedComponents.List)
                        {
                            comp = SelectedDrawComp.GetComponent().Clone() as IComponent;
                            int componentLeft = (comp.StartPoint.X < comp.EndPoint.X) ? comp.StartPoint.X : comp.EndPoint.X;
                            int xAdjust = left - componentLeft;
                            (SelectedDrawComp as IDrawObject).Shift(new Point(xAdjust, 0));
                        }
                        break;
                    }
                case ObjectFormatType.AlignRight:
                    {
                        foreach (IDrawComponent SelectedDrawComp in WNVManager.Default.ActiveScreen.SelectedComponents.List)
                        {
                            comp = SelectedDrawComp.GetComponent().Clone() as IComponent;
                            // The right edge is the larger X of StartPoint and EndPoint, so every
                            // component ends on tempPoint.
                            int componentRight = (comp.StartPoint.X > comp.EndPoint.X) ? comp.StartPoint.X : comp.EndPoint.X;
                            int xAdjust = tempPoint - componentRight;
                            (SelectedDrawComp as IDrawObject).Shift(new Point(xAdjust, 0));
                        }
                        break;
                    }
                case ObjectFormatType.AlignCenter:
                case ObjectFormatType.VerticalSpacing:
                    {
                        // AlignCenter always centres horizontally; VerticalSpacing with a single
                        // selection also lands here and centres that component on the screen
                        // width.
                        if ((WNVManager.Default.ActiveScreen.SelectedComponents.List.Count == 1 ||
                           fType == ObjectFormatType.AlignCenter))
                        {
                            foreach (IDrawComponent SelectedDrawComp in WNVManager.Default.ActiveScreen.SelectedComponents.List)
                            {
                                if (WNVManager.Default.ActiveScreen.SelectedComponents.List.Count == 1)
                                {
                                    tempPoint1 = screenSize.Width / 2;
                                }
                                else
                                {
                                    tempPoint1 = (left + tempPoint) / 2;
                                }
                                comp = SelectedDrawComp.GetComponent().Clone() as IComponent;
                                int componentLeft = (comp.StartPoint.X < comp.EndPoint.X) ? comp.StartPoint.X : comp.EndPoint.X;
                                // Moves the component so its middle sits on the frame centre. A
                                // frame from 0 to 200 gives centre 100, so a component at left 30
                                // with width 40 shifts by 100 - 30 - 20 = 50 to left 80. Width / 2
                                // truncates, so an odd width ends half a pixel right of centre.
                                int xAdjust = tempPoint1 - componentLeft - comp.Width / 2;
                                (SelectedDrawComp as IDrawObject).Shift(new Point(xAdjust, 0));
                            }
                        }
                        else if (fType == ObjectFormatType.VerticalSpacing)
                        {
                            // Reset to int.MaxValue so GetSpacingForAcross can lower it to the
                            // leftmost edge of the selection.
                            left = int.MaxValue;
                            int tempSpacing = GetSpacingForAcross(ref left);
                            int NextLeft = left;
                            List<IDrawComponent> drwComp = new List<IDrawComponent>();
                            // Sorted by StartPoint.X, not by the smaller of the two X values.
                            // OrderBy is stable, so equal start X keeps selection order.
                            drwComp = WNVManager.Default.ActiveScreen.SelectedComponents.List.OrderBy(x => x.GetComponent().StartPoint.X).ToList();
                            if (!IsHorizontalSpacingAlreadyDone)
                            {
                                foreach (IDrawComponent SelectedDrawComp in drwComp)
                                {
                                    // The component itself is read, not a clone, and its end
                                    // points after Shift give the next left edge.
                                    comp = SelectedDrawComp.GetComponent();
                                    int leftMost = (comp.StartPoint.X < comp.EndPoint.X) ? comp.StartPoint.X : comp.EndPoint.X;
                                    // Each component is moved so its left edge lands on NextLeft,
                                    // and NextLeft then becomes its right edge plus the gap. With
                                    // A at 0 width 10, B at 30 width 20, C at 100 width 10 and a
                                    // gap of 35, A stays, B moves by 15 to 45 and C stays at 100.
                                    int xAdjust = NextLeft - leftMost;
                                    (SelectedDrawComp as IDrawObject).Shift(new Point(xAdjust, 0));
                                    if (comp.StartPoint.X < comp.EndPoint.X)
                                    {
                                        NextLeft = comp.EndPoint.X + tempSpacing;
                                    }
                                    else
                                    {
                                        NextLeft = comp.StartPoint.X + tempSpacing;
                                    }
                                }
                            }
                        }
                        break;
                    }
                case ObjectFormatType.AlignTop:
                    {
                        foreach (IDrawComponent SelectedDrawComp in WNVManager.Default.ActiveScreen.SelectedComponents.List)
                        {
                            comp = SelectedDrawComp.GetComponent().Clone() as IComponent;
                            int yAdjust = 0;
                            int componentTop = (comp.StartPoint.Y < comp.EndPoint.Y ? comp.StartPoint.Y : comp.EndPoint.Y);
                            yAdjust = top - componentTop;
                            (SelectedDrawComp as IDrawObject).Shift(new Point(0, yAdjust));
                        }
                        break;
                    }
                case ObjectFormatType.AlignBottom:
                    {
                        foreach (IDrawComponent SelectedDrawComp in WNVManager.Default.ActiveScreen.SelectedComponents.List)
                        {
                            comp = SelectedDrawComp.GetComponent().Clone() as IComponent;
                            int yAdjust = 0;
                            // The bottom edge is the larger Y of StartPoint and EndPoint, so every
                            // component ends on tempPoint2.
                            int bottom = (comp.StartPoint.Y > comp.EndPoint.Y ? comp.StartPoint.Y : comp.EndPoint.Y);
                            yAdjust = tempPoint2 - bottom;
                            (SelectedDrawComp as IDrawObject).Shift(new Point(0, yAdjust));
                        }
                        break;
                    }
                case ObjectFormatType.AlignMiddle:
                case ObjectFormatType.AcrossSpacing:
                    {
                        // Mirrors the horizontal branch: AlignMiddle centres vertically on the
                        // frame, and AcrossSpacing with one component centres it on the screen
                        // height.
                        if ((WNVManager.Default.ActiveScreen.SelectedComponents.List.Count == 1 ||
                            fType == ObjectFormatType.AlignMiddle))
                        {
                            foreach (IDrawComponent SelectedDrawComp in WNVManager.Default.ActiveScreen.SelectedComponents.List)
                            {
                                if (WNVManager.Default.ActiveScreen.SelectedComponents.List.Count == 1)
                                {
                                    tempPoint3 = screenSize.Height / 2;
                                }
                                else
                                {
                                    tempPoint3 = (top + tempPoint2) / 2;
                                }
                                comp = SelectedDrawComp.GetComponent().Clone() as IComponent;
                                int componentTop = (comp.StartPoint.Y < comp.EndPoint.Y ? comp.StartPoint.Y : comp.EndPoint.Y);
                                // Example: a frame with top 0 and bottom 100 has centre 50, so a
                                // component at top 10 with height 30 shifts by 50 - 10 - 15 = 25
                                // to top 35.
                                int yAdjust = tempPoint3 - componentTop - (comp.Height / 2);
                                (SelectedDrawComp as IDrawObject).Shift(new Point(0, yAdjust));
                            }
                        }
                        else if (fType == ObjectFormatType.AcrossSpacing)
                        {
                            // Reset so GetSpacingForVertical can lower top to the topmost edge;
                            // the gap is then laid out top to bottom in StartPoint.Y order.
                            top = int.MaxValue;
                            int tempSpacing = GetSpacingForVertical(ref top);
                            int NextTop = top;
                            List<IDrawComponent> drwComp = new List<IDrawComponent>();
                            drwComp = WNVManager.Default.ActiveScreen.SelectedComponents.List.OrderBy(y => y.GetComponent().StartPoint.Y).ToList();
                            if (!IsHorizontalSpacingAlreadyDone)
                            {
                                foreach (IDrawComponent SelectedDrawComp in drwComp)
                                {
                                    // As in the horizontal walk, the component is read directly,
                                    // so its end points after Shift give the next top edge, which
                                    // is its bottom plus the gap.
                                    comp = SelectedDrawComp.GetComponent();
                                    int topMost = (comp.StartPoint.Y < comp.EndPoint.Y) ? comp.StartPoint.Y : comp.EndPoint.Y;
                                    int yAdjust = NextTop - topMost;
                                    (SelectedDrawComp as IDrawObject).Shift(new Point(0, yAdjust));
                                    if (comp.StartPoint.Y < comp.EndPoint.Y)
                                    {
                                        NextTop = comp.EndPoint.Y + tempSpacing;
                                    }
                                    else
                                    {
                                        NextTop = comp.StartPoint.Y + tempSpacing;
                                    }
                                }
                            }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Menu handler that logs and swallows any exception thrown by the paste.
        /// </summary>
        public void menu_Paste(object sender, EventArgs e)
        {
            try
            {
                this.PasteFromClipboard();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        #region PASTE LOGIC

        /// <summary>
        /// Gets the paste information from the clipboard and pushes it to Command Manager
        /// </summary>
        public void PasteFromClipboard()
        {
            IComponent comp = null;
            List<GroupPasswordCDC> lstGroupPwd = null;
            List<ulong> lstRemoveTrigger = new List<ulong>();
            List<ulong> lstRemainTrigger = new List<ulong>();
            bool IsSucceeded = true;
            DataComponents<IComponent> pasteComponents = new DataComponents<IComponent>();
            DataForClipboard informationForClipboard = null;
            // Paste data is read only when the clipboard carries the "FORMAT" marker; otherwise
            // informationForClipboard stays null and the method only sets and clears the
            // copy-paste flag.
            if ((System.Windows.Forms.Clipboard.ContainsData("FORMAT")))
            {
                try
                {
                    informationForClipboard = Helper.BinaryDeserializer<DataForClipboard>(Helper.GetCopyPasteFullPathWithoutCDC());
                    // The second read replaces the first, so the data used comes from the path
                    // with CDC. Both reads must succeed, since a SerializationException from
                    // either one ends the paste.
                    informationForClipboard = Helper.BinaryDeserializer<DataForClipboard>(Helper.GetCopyPasteFullPathWithCDC());
                }
                catch (System.Runtime.Serialization.SerializationException)
                {
                    // A deserialization failure is reported to the user as data from another
                    // version, and the method returns before the copy-paste flag is set.
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_DIFF_VERSION_PASTE_50"),
                        XMLResourceManager.Default.GetMLString("WNV_PASTE_CONFIRMATION_50"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Set for the whole paste and cleared at the end. The finally block clears it even
            // when an exception occurs in between.
            GlobalFunctions.IsCopyPaste = true;
            try
            {
            // Nothing happens unless the data was read and its temporary folder still exists.
            if (informationForClipboard != null && System.IO.Directory.Exists(informationForClipboard.TemporaryFolder))
            {
                if (informationForClipboard.LstSelectedComponent != null)
                {
                    PictureManager.PictureManager.Default.confirmStatus = true;
                    ObjectListManager.Default.LostFocus(false, true);
                    UpdateComponentTypeToEntityIdDictionary();
                    // Trigger conditions of all copied components are registered before filtering;
                    // the ones no pasted component keeps are removed at the end.
                    SetTriggerConditionData(informationForClipboard.LstSelectedComponent, informationForClipboard.RegTrigCondtnMap, false);
                    lstGroupPwd = informationForClipboard.AllSecurityGroupsArry;
                    ValidateDevicesOnPaste(informationForClipboard);
                    ResetValuesForReuseAndPaste();
                    string copiedVersionNumber = informationForClipboard.VersionNumber;
                    string currentVerionNumber = GetVersionNo();
                    bool isIncrementAddressChecked = false;
                    foreach (IComponent paste in informationForClipboard.LstSelectedComponent)
                    {
                        comp = paste;
                        // The last argument tells SetInfoForCopyComponent whether the data was
                        // copied in this same process.
                        SetInfoForCopyComponent(comp, WNVManager.Default.ActiveScreen,
                            ((paste as Component).ProcessID == System.Diagnostics.Process.GetCurrentProcess().Id));
                        // Components that fail JudgeToIncrementDeviceAddress are dropped and their
                        // triggers are queued for removal. The rest are pasted and selected, and
                        // their triggers are kept for now.
                        if (!JudgeToIncrementDeviceAddress(comp))
                        {
                            isIncrementAddressChecked = true;
                            AddTriggerToList(comp, ref lstRemoveTrigger);
                        }
                        else
                        {
                            AddTriggerToList(comp, ref lstRemainTrigger);
                            pasteComponents.List.Add(paste);
                            comp.IsSelected = true;
                        }
                    }
                    string copiedProductSeries = informationForClipboard.ProductSeries;
                    // The && short-circuits, so CompareOIType runs only when the version check
                    // passes.
                    IsSucceeded = CheckDifferentVersionOfCopyPaste(copiedVersionNumber, currentVerionNumber)
                                                            && CompareOIType(ConfigurationDataBase.Default.QueryOITypeEnumFromString(copiedProductSeries),
                                                                            XMLResourceManager.Default.GetMLString("WNV_DIFF_PUDUCT_SERIES_PASTE_50"));
                    if (IsSucceeded)
                    {
                        if (isIncrementAddressChecked)
                        {
                            // Shown once after the loop if any component was dropped; the
                            // remaining components still paste.
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_INCREMENT_ADDRESS_COPY_ERROR"),
                                "WindO/I-NV4",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // The picture, text and script managers are fed in that order. A failure
                        // in the picture or text step stops the chain, adds nothing to the screen
                        // and, with IsSucceeded false, also skips the refresh below.
                        if (pasteComponents.List != null && pasteComponents.List.Count > 0)
                        {
                            // Configures the data into various managers in the SystemDLL
                            IsSucceeded = SetPictureManagerData(pasteComponents.List, "WNV_CONTEXT_MENU_PASTE_ERRORMSG_TITLE_50",
                                "WNV_CONTEXT_MENU_PASTE_PICTUREID_ERRORMSG_50", true, informationForClipboard.PictureBrowserCDC);
                            if (IsSucceeded)
                            {
                                IsSucceeded = SetTextManagerData(pasteComponents.List, "WNV_CONTEXT_MENU_PASTE_ERRORMSG_TITLE_50",
                                    "WNV_CONTEXT_MENU_PASTE_TEXTID_ERRORMSG_50", true, informationForClipboard.MessageBrowserCDC);
                                if (IsSucceeded)
                                {
                                    SetScriptManagerData(WNVManager.Default.ActiveScreen.GetComponent() as WindOINV3.Data.DataObjects.Screen.ScreenPropertyComponent,
                                    pasteComponents.List, informationForClipboard.ScriptList,
                                     "WNV_CONTEXT_MENU_PASTE_ERRORMSG_TITLE_50", "WNV_CONTEXT_MENU_PASTE_SCRIPT_MGR_ERRORMSG_50", true);
                                    CheckToShowDeviceRemovedError();

                                    if (lstGroupPwd != null)
                                    {
                                        UpdataSecurityGroupArray(lstGroupPwd);
                                    }
                                    SetDataForTextAndPicMgr(pasteComponents.List);
                                    // Each component is added to the screen data and to the object
                                    // list. Parts and groups also get their security groups, and
                                    // data from another process registers its representation.
                                    foreach (IComponent paste in pasteComponents.List)
                                    {
                                        comp = paste;
                                        (WNVManager.Default.ActiveScreen.GetComponent() as WindOINV3.Data.DataObjects.Screen.ScreenPropertyComponent).AddComponent(comp);
                                        IncrementTextIDForDuplicateComponent(comp);
                                        ObjectListManager.Default.AddRow(comp, false, 0, string.Empty, false);
                                        if(comp is WindOINV3.Data.DataObjects.PartObjectComponent || comp is GroupComponent)
                                        {
                                            UpdateSecurityGroup(comp);
                                        }
                                        if ((paste as Component).ProcessID != System.Diagnostics.Process.GetCurrentProcess().Id)
                                        {
                                            RegisterRepresentationForComponent(paste);
                                        }
                                    }
                                    isMaxSecurityGrp = false;
                                    // Selection is set before the undo command takes the pasted
                                    // list, so the whole paste is undone as one AddCommand.
                                    SetSelection(ref pasteComponents);
                                    ICommand pasteComand = new WindOINV3.Command.AddCommand();
                                    pasteComand.SetState(pasteComponents);
                                    UndoRedoManager.Default.AddCommand(pasteComand, WNVManager.Default.GetUndoRedoManagerkey(null));
                                    MainForm.EnableDisableUndoRedoToolstripButtons_WNV(UndoRedoManager.Default.IsUndoStack, UndoRedoManager.Default.IsRedoStack);
                                    UpdateComponentTextForTextId();
                                    Default.NotifyObservers(true, false, null, null, null);
                                    // Draw components copy the IsSelected flags of their data
                                    // components, so the canvas shows the selection set above.
                                    foreach (IDrawComponent comp1 in WNVManager.Default.ActiveScreen.Components.List)
                                    {
                                        comp1.SetSelected(comp1.GetComponent().IsSelected);
                                    }
                                    if (WNVManager.Default.ActiveScreen.DrawSite.SelectedComponentsUpdated)
                                    {
                                        this.SetSelectionOfObjectList(WNVManager.Default.ActiveScreen.Components.List);
                                    }
                                    //update the cross reference data
                                    if (informationForClipboard.ProcessID != System.Diagnostics.Process.GetCurrentProcess().Id)
                                    {
                                        // Cross-reference data is refreshed only when the
                                        // clipboard came from another process.
                                        TCEManager.Instance.RefreshNVCRWData(WNVManager.Default.GetNVFilteredCrossReferenceData());
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A version or product-series mismatch is not treated as failure, so the
                        // screen still refreshes below.
                        informationForClipboard = null;
                        IsSucceeded = true;
                    }
                }
                if (IsSucceeded)
                {
                    EnableDisableHomeTabControl();
                    RefreshScreenBySelection();
                }
                // The triggers of every component in the paste list are taken out of the remain
                // list. What is left there belongs to no pasted component and joins the remove
                // list, and each ID on that list is removed from the trigger map.
                foreach (IComponent comp3 in pasteComponents.List)
                {
                    RemoveTriggerFromList(comp3, ref lstRemainTrigger);
                }
                for (int i = 0; i < lstRemainTrigger.Count; i++)
                {
                    lstRemoveTrigger.Add(lstRemainTrigger[i]);
                }
                for (int i = 0; i < lstRemoveTrigger.Count; i++)
                {
                    TriggerConditionManager.TriggerConditionManager.Default.RegTrigCondtnMap.Remove(lstRemoveTrigger[i]);
                }
            }
            }
            finally
            {
                // Runs even on an exception, so the global copy-paste flag is cleared whenever
                // this method exits after setting it.
                GlobalFunctions.IsCopyPaste = false;
            }
        }
        /// <summary>
        /// Collects trigger condition IDs. A part with part data adds the ID from its PartLabelCDC,
        /// a group recurses into each child (nested groups included), and other components add
        /// nothing. Duplicate IDs are not filtered.
        /// </summary>
        private void AddTriggerToList(IComponent component, ref List<ulong> triggerIDList)
        {
            if (component is PartObjectComponent && (component as PartObjectComponent).partDataCDC != null)
            {
                ulong key = (((component as PartObjectComponent).partDataCDC as PartLabelCDC)).TriggerConditionCDC.DeviceORTriggerCondtnID;
                triggerIDList.Add(key);
            }
            else if (component is GroupComponent)
            {
                foreach (IComponent compnt in (component as GroupComponent).ComponentList)
                {
                    AddTriggerToList(compnt, ref triggerIDList);
                }
            }
        }
        #endregion
    }
}
