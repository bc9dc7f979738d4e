/*
 * Keeps per-text-ID usage counts in sync when text components change, and carries out geometry
 * edits on the active screen's selected components: reordering, equal-sizing, offsetting and
 * polygon point rescaling. The usage counts live in
 * WNVManager.Default.MessageBrowserCDC.TextIDUsedCountDic, keyed by text ID minus one, and every
 * change goes through UpdateTextIdUsedDictionary, which calls the decrement and increment helpers.
 * ChangeObjectSort and MakeSameSize record the screen or selection state before changing anything.
 * ChangeObjectSort pushes an undo command itself, while MakeSameSize ends with
 * OnKeyboardKeysMovementUndoRedo. Both catch every exception and send it to ErrorLogHandler
 * instead of rethrowing. Arc and pie resizing captures the arc angles before the bounds change and
 * rebuilds the arc end points from those angles afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindOINV3.CDC;
using static WindOINV3.CDC.ProjectCDC;
using WindOINV3.Command;
using WindOINV3.Common;
using WindOINV3.Common.Collections;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Global;
using WindOINV3.Windows;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;

namespace WindOINV3
{
    /// <summary>
    /// This class provides functionality to manage screen entities in WNV
    /// </summary>
    public partial class WNVScreenEntityManager
    {
        /// <summary>
        /// Updates the text ID used counts when a text component is changed by undo or redo
        /// </summary>
        /// <param name="NewComponent">new component</param>
        /// <param name="oldComponent">old draw component</param>
        private void TextIdUndoRedoForTextComponant(IComponent NewComponent, IDrawComponent oldComponent)
        {
            // Only text components carry a TextCDC, so every other component type is ignored. Both
            // the new component and the old draw component's component are cast to TextComponent
            // from here on, which assumes the old one is a text component too.
            if (NewComponent.ComponentType == "TEXTCOMPONENT")
            {
                // A change in the text-browser flag decides whether a count is added or removed,
                // regardless of whether the text ID also changed.
                if (((TextComponent)oldComponent.GetComponent()).TextCDC.UseTextBrowser != ((TextComponent)NewComponent).TextCDC.UseTextBrowser)
                {
                    if (((TextComponent)NewComponent).TextCDC.UseTextBrowser == eCheckState.E_UNCHECKED)
                    {
                        // The browser was switched off, so only the old component's ID gives up
                        // one use. The 0 passed for the new ID is ignored by the Remove path.
                        UpdateTextIdUsedDictionary(0, (int)((TextComponent)oldComponent.GetComponent()).TextCDC.TextID, UsedIDCntFlg.Dictionary_Remove);
                        return;
                    }
                    // The browser was switched on, so only the new component's ID gains one use.
                    // The 0 passed for the old ID is ignored by the Add path.
                    UpdateTextIdUsedDictionary((int)((TextComponent)NewComponent).TextCDC.TextID, 0, UsedIDCntFlg.Dictionary_Add);
                    return;
                }
                else if ((((TextComponent)oldComponent.GetComponent()).TextCDC.UseTextBrowser == ((TextComponent)NewComponent).TextCDC.UseTextBrowser) && (((TextComponent)oldComponent.GetComponent()).TextCDC.TextID != ((TextComponent)NewComponent).TextCDC.TextID))
                {
                    // For example, going from TextID 3 to TextID 7 decrements key 2 and increments
                    // key 6.
                    UpdateTextIdUsedDictionary((int)((TextComponent)NewComponent).TextCDC.TextID, (int)((TextComponent)oldComponent.GetComponent()).TextCDC.TextID, UsedIDCntFlg.Dictionary_Default);
                }
            }
        }
        ///  <summary>
        /// Updates the used count corresponding to the textId in Dictionary
        /// </summary>
        /// <param name="localTextID">TextID of the NewComponent</param>
        /// <param name="actualTextID">TextId of the oldComponent information</param>
        /// <param name="countChangeFlag">Increment or Decrement the UsedCnt</param>
        /// <returns>None</returns>

        public void UpdateTextIdUsedDictionary(int localTextID, int actualTextID, UsedIDCntFlg countChangeFlag = UsedIDCntFlg.Dictionary_Default)
        {
            // Default moves one use from actualTextID to localTextID, Add only increments
            // localTextID, and any other flag value only decrements actualTextID. The decrement
            // runs before the increment, so passing the same ID for both leaves its count where it
            // was, unless the count was zero, in which case it ends at one.
            if (countChangeFlag == UsedIDCntFlg.Dictionary_Default)
            {
                // In the Default path, the unused side can be given as 0, because both helpers
                // ignore IDs below 1.
                DecrementUsedCountForPreviousTextID(actualTextID);
                IncrementUsedCountForCurrentTextID(localTextID);
            }
            else if (countChangeFlag == UsedIDCntFlg.Dictionary_Add)
            {
                IncrementUsedCountForCurrentTextID(localTextID);
            }
            else
            {
                DecrementUsedCountForPreviousTextID(actualTextID);
            }
        }
        /// <summary>
        /// This function will Decrement UsedCount of TextID of oldComponent information
        /// </summary>
        /// <param name="actualTextID">actualTextId</param>
        private void DecrementUsedCountForPreviousTextID(int actualTextID)
        {
            // Keys are the text ID minus one, so TextID 5 is stored under key 4. A decrement
            // happens only when the key exists, its count is above zero and the ID is positive.
            // Counts therefore never go negative, and entries are never removed even when they
            // reach zero. ContainsKey is evaluated before the ID check, so a zero ID first looks
            // up key -1 and then fails the final test.
            if (WNVManager.Default.MessageBrowserCDC.TextIDUsedCountDic.ContainsKey(actualTextID - 1) && (WNVManager.Default.MessageBrowserCDC.TextIDUsedCountDic[(int)(actualTextID - 1)] > 0) && (actualTextID > 0))
            {
                WNVManager.Default.MessageBrowserCDC.TextIDUsedCountDic[(int)(actualTextID - 1)]--;
            }
        }
        /// <summary>
        /// This function will  Increment UsedCount of TextID of the new component information
        /// </summary>
        /// <param name="localTextID">localTextId</param>
        private void IncrementUsedCountForCurrentTextID(int localTextID)
        {
            // IDs of zero or below are treated as "no text ID" and never counted.
            if (localTextID > 0)
            {
                // The first use of an ID creates its entry with a count of one, and later uses
                // increment it. For example, TextID 1 twice gives key 0 a count of 2.
                if (WNVManager.Default.MessageBrowserCDC.TextIDUsedCountDic.ContainsKey(localTextID - 1))
                {
                    WNVManager.Default.MessageBrowserCDC.TextIDUsedCountDic[localTextID - 1]++;
                }
                else
                {
                    WNVManager.Default.MessageBrowserCDC.TextIDUsedCountDic.Add(localTextID - 1, 1);
                }
            }
        }       
       
        /// <summary>
        /// This function will update the point of actual polygon
        /// </summary>
        /// <param name="selectedDrawComponent">selected draw component</param>
        private static void UpdateCompPolyPoints(IDrawComponent selectedDrawComponent)
        {
            // The type string picks the number of vertices passed to SetPolygonValues: 3 for a
            // triangle, 4 for a diamond, 5, 6 and 8 for the pentagon, hexagon and octagon. Every
            // case passes 90 as the second argument. Any other type is left unchanged, and the
            // cast to DrawShape assumes these polygon types are drawn by a DrawShape.
            if (selectedDrawComponent.GetComponent().ComponentType == "TRIANGLE")
            {
                ((DrawShape)selectedDrawComponent).SetPolygonValues(3, 90);
            }
            else if (selectedDrawComponent.GetComponent().ComponentType == "DIAMOND")
            {
                ((DrawShape)selectedDrawComponent).SetPolygonValues(4, 90);
            }
            else if (selectedDrawComponent.GetComponent().ComponentType == "PENTAGON")
            {
                ((DrawShape)selectedDrawComponent).SetPolygonValues(5, 90);
            }
            else if (selectedDrawComponent.GetComponent().ComponentType == "HEXAGON")
            {
                ((DrawShape)selectedDrawComponent).SetPolygonValues(6, 90);
            }
            else if (selectedDrawComponent.GetComponent().ComponentType == "OCTAGON")
            {
                ((DrawShape)selectedDrawComponent).SetPolygonValues(8, 90);
            }
        }

        /// <summary>
        /// Maps every poly point from the old boundary into the new one by scaling its offset from
        /// the old top-left corner and adding it to the new top-left corner. For example, with an
        /// old boundary at (10,10) and width 20, and a new one at (100,50) with width 40, a point
        /// at X=20 gives ratio 2, offset 10, and 100 + 2 × 10 = 120. The points are changed in
        /// place.
        /// </summary>
        private static void UpdateCompPolyPointsForDuplicate(IComponent selectedComponent, ref Rectangle rcOldBoundary, int iOldWidth, int iOldHeight, ref Rectangle rcNewBoundary)
        {
            // The ratio uses the new rectangle's size but the separately passed old width and
            // height, not rcOldBoundary's own size. Those old values must be nonzero. Otherwise
            // the ratio is not finite, and Convert.ToInt32 below throws OverflowException.
            float fxRatio = (float)rcNewBoundary.Width / (float)iOldWidth;
            float fyRatio = (float)rcNewBoundary.Height / (float)iOldHeight;

            // PolyPoints must be non-null here, because its Length is read with no check.
            for (int i = 0; i < selectedComponent.PolyPoints.Length; i++)
            {
                // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                // value, rather than truncating. Repeated scaling can therefore shift a point by a
                // pixel.
                selectedComponent.PolyPoints[i].X = Convert.ToInt32(rcNewBoundary.Left + fxRatio * (selectedComponent.PolyPoints[i].X - rcOldBoundary.Left));
                selectedComponent.PolyPoints[i].Y = Convert.ToInt32(rcNewBoundary.Top + fyRatio * (selectedComponent.PolyPoints[i].Y - rcOldBoundary.Top));
            }
        }

        /// <summary>
        /// Gets the boundary rectangle
        /// </summary>
        /// <param name="selectedComponent">selected component</param>
        /// <returns>boundary rectangle</returns>
        private static Rectangle GetComponentRectBoundary(IComponent selectedComponent)
        {
            // The rectangle comes straight from StartPoint and EndPoint without normalising them.
            // If EndPoint lies left of or above StartPoint, the width or height is negative.
            Rectangle rc = new Rectangle();

            // StartPoint becomes the rectangle's location, so the result is only a top-left-based
            // rectangle when StartPoint is the top-left corner.
            rc.X = selectedComponent.StartPoint.X;
            rc.Y = selectedComponent.StartPoint.Y;
            rc.Width = (selectedComponent.EndPoint.X - selectedComponent.StartPoint.X);
            rc.Height = (selectedComponent.EndPoint.Y - selectedComponent.StartPoint.Y);

            return rc;
        }
        /// <summary>
        /// This function will update the points of the objects, which lies within group component
        /// </summary>
        /// <param name="selectedComponent">selected component</param>
        /// <param name="value">direction to move</param>
        private static void UpdateInnerGroupComponent(IComponent selectedComponent, int value)
        {
            // The selected component must be a GroupComponent, because the cast is not checked.
            // Each child is shifted by the same amount on both axes.
            foreach (IComponent c in ((GroupComponent)selectedComponent).ComponentList)
            {
                // Each child's Name is cleared as it is moved.
                c.Name = null;
                // The signed extent is captured before StartPoint moves, because a line's
                // direction is only kept in its end points.
                int iWidth = c.EndPoint.X - c.StartPoint.X;
                int iHeight = c.EndPoint.Y - c.StartPoint.Y;
                c.StartPoint = new Point(c.StartPoint.X + value, c.StartPoint.Y + value);
                // A line's end point is rebuilt from its own signed extent, so lines drawn
                // right-to-left or bottom-to-top keep their direction. Other shapes use their
                // stored Width and Height.
                if (c.ComponentType == "LINE")
                {
                    c.EndPoint = new Point(c.StartPoint.X + iWidth, c.StartPoint.Y + iHeight);
                }
                else
                {
                    c.EndPoint = new Point(c.StartPoint.X + c.Width, c.StartPoint.Y + c.Height);
                }
            }
        }

        /// <summary>
        /// Offsets a component diagonally by the given value, with the same amount added to X and
        /// Y, then rebuilds EndPoint from the stored Width and Height.
        /// </summary>
        private static void UpdateComponentPoint(IComponent selectedComponent, int value)
        {
            selectedComponent.StartPoint = new Point(selectedComponent.StartPoint.X + value, selectedComponent.StartPoint.Y + value);
            // Non-text components use an exclusive end point, StartPoint plus the size.
            if (!(selectedComponent is TextComponent))
            {
                selectedComponent.EndPoint = new Point(selectedComponent.StartPoint.X + selectedComponent.Width, selectedComponent.StartPoint.Y + selectedComponent.Height);
            }
            else
            {
                // Text components use an inclusive end point, one pixel less on each axis. For
                // example, a start of (10,10) and a size of 50×20 gives an end of (59,29). TextCDC
                // keeps its own copies of the corners, so they are refreshed to match.
                selectedComponent.EndPoint = new Point(selectedComponent.StartPoint.X + selectedComponent.Width - 1, selectedComponent.StartPoint.Y + selectedComponent.Height - 1);
                ((TextComponent)selectedComponent).TextCDC.ptStart = new Point(selectedComponent.StartPoint.X, selectedComponent.StartPoint.Y);
                ((TextComponent)selectedComponent).TextCDC.ptEnd = new Point(selectedComponent.EndPoint.X, selectedComponent.EndPoint.Y);
            }
        }

        /// <summary>
        /// Changes the drawing order of the selected components and records the before and after
        /// orders as one undoable ChangeSequenceCommand.
        /// </summary>
        public void ChangeObjectSort(ObjectScreenSort sortType)
        {
            try
            {
                // The command's state must be captured before any call to ResetComponentSequence,
                // so that undo can restore the earlier order.
                ChangeSequenceCommand cmd = new ChangeSequenceCommand();
                // A new list is filled from the screen's collection, so the snapshot keeps the
                // current order even after the collection is reordered.
                DataComponents<IComponent> lstStateComps = new DataComponents<IComponent>();
                foreach (IComponent comp in ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).ComponentsCollection)
                {
                    lstStateComps.Add(comp);
                }
                cmd.SetState(lstStateComps);

                // UpBack calls ResetComponentSequence with false for each selected component, from
                // first to last. DownFront calls it with true, from last to first. Any other sort
                // type reorders nothing, but the command is still recorded.
                if (sortType == ObjectScreenSort.UpBack)
                {
                    foreach (IDrawComponent selComp in WNVManager.Default.ActiveScreen.SelectedComponents.List)
                    {
                        ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).ResetComponentSequence(selComp.GetComponent(), false);
                    }
                }
                else if (sortType == ObjectScreenSort.DownFront)
                {
                    for (int i = WNVManager.Default.ActiveScreen.SelectedComponents.List.Count - 1; i >= 0; i--)
                    {
                        IDrawComponent selComp = WNVManager.Default.ActiveScreen.SelectedComponents.List[i];
                        ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).ResetComponentSequence(selComp.GetComponent(), true);
                    }
                }

                // The object list is rebuilt and given the screen's selection again, so its
                // display shows the new order.
                ObjectListManager.Default.Initialize(true);
                ObjectListManager.Default.RefreshSelectionFromScreen(WNVManager.Default.ActiveScreen.SelectedComponents.List);
                Default.NotifyObservers(false, false, null, null, null);
                // The after-state is taken once all reordering is done, and the command is handed
                // to the undo manager only after both snapshots are set.
                DataComponents<IComponent> lstChangedComps = new DataComponents<IComponent>();
                foreach (IComponent comp in ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).ComponentsCollection)
                {
                    lstChangedComps.Add(comp);
                }
                cmd.SetComponent(lstChangedComps);

                UndoRedoManager.Default.AddCommand(cmd, WNVManager.Default.GetUndoRedoManagerkey(null));

                // The screen is marked as modified and not internally saved, and focus returns to
                // the drawing surface.
                WNVManager.Default.ActiveScreen.GetComponent().IsModified = true;
                WNVManager.Default.ActiveScreen.GetComponent().IsScreenInternallySaved = false;
                WNVManager.Default.ActiveScreen.DrawSite.Focus();
            }
            catch (Exception ex)
            {
                // On any exception, the command may already have been built but not added to the
                // undo manager, and the screen is not marked as modified.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Makes the selected components the same height or width. With Shift held, every component
        /// is shrunk to the smallest size in the selection. Otherwise every component is grown to
        /// the largest size. Fill and command objects are skipped in both passes.
        /// </summary>
        public void MakeSameSize(ObjectSizeType sizeType)
        {
            try
            {
                // iMin starts at int.MaxValue and iMax at 0, so the first eligible component
                // always sets them. If nothing is eligible, no component's size is changed.
                int iMin = int.MaxValue;
                int iMax = 0;
                int sameWidthSize = 0;
                double arcPieStartAngle = 0;
                double arcPieSweepAngle = 0;
                int Size = 0;
                IComponent selectedComponent;
                DataComponents<IComponent> stateComponents = new DataComponents<IComponent>();
                List<IDrawComponent> drawCompList = new List<IDrawComponent>();
                // The selection is copied into a local list, so the loops are not affected if the
                // selection list changes during updates.
                drawCompList.AddRange(WNVManager.Default.ActiveScreen.SelectedComponents.List);
                // Move state for the screen and the selection is recorded before any size changes,
                // so the resize can be undone from that snapshot.
                OnMoveComponenMouseUpSetState(WNVManager.Default.ActiveScreen.DataComponents, new MouseEventArgs(MouseButtons.None, 1, 0, 0, -1));
                MoveCmd.SetState(WNVManager.Default.ActiveScreen.SelectedComponents.DataComponents);

                // The Shift state is read from the keyboard when the method runs, not passed in by
                // the caller.
                if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    //Getting min width and min Height in shift mode
                    foreach (IDrawComponent draw in drawCompList)
                    {
                        // The first pass only measures. It also writes the absolute end-point
                        // distance into Height or Width, so the second pass compares normalised
                        // sizes. For example, heights 40, 25 and 60 give iMin = 25.
                        selectedComponent = draw.GetComponent();//used copied selected DrawComponent
                        if (!IsFillOrCommandObjects(selectedComponent))
                        {
                            if (sizeType == ObjectSizeType.Height)//for managing condition based on Height and Width
                            {
                                sameWidthSize = Math.Abs(selectedComponent.EndPoint.Y - selectedComponent.StartPoint.Y);
                                selectedComponent.Height = sameWidthSize;
                                iMin = (sameWidthSize < iMin) ? sameWidthSize : iMin;
                            }
                            else if (sizeType == ObjectSizeType.Width)
                            {
                                sameWidthSize = Math.Abs(selectedComponent.EndPoint.X - selectedComponent.StartPoint.X);
                                selectedComponent.Width = sameWidthSize;
                                iMin = (sameWidthSize < iMin) ? sameWidthSize : iMin;
                            }
                        }
                    }

                    // The second pass applies the target size to each eligible component.
                    Size = 0;
                    foreach (IDrawComponent draw in drawCompList)
                    {
                        selectedComponent = draw.GetComponent();
                        if (sizeType == ObjectSizeType.Height)
                        {
                            // Size is read before the fill and command check. It only matters for
                            // eligible components, whose Height or Width the first pass has just
                            // set.
                            Size = selectedComponent.Height;
                        }
                        else if (sizeType == ObjectSizeType.Width)
                        {
                            Size = selectedComponent.Width;
                        }
                        if (!IsFillOrCommandObjects(selectedComponent))//Skip fill and command objects
                        {
                            // Components with poly points are always rescaled by the polygon
                            // helpers, even when they already have the target size. The Size
                            // comparison below applies only to components without points.
                            if ((selectedComponent.PolyPoints != null) && (selectedComponent.PolyPoints.Length != 0))
                            {
                                if (IsPolylinePolygonDrawObject(selectedComponent))
                                {
                                    // The third argument tells UpdatePolyPoints whether the width
                                    // (true) or the height (false) is being changed.
                                    UpdatePolyPoints(draw, iMin, (sizeType == ObjectSizeType.Width));
                                }
                                // This is a separate if rather than an else, so a component that
                                // matches both tests is passed to both helpers.
                                if (IsEquilateralPolygonDrawObject(selectedComponent))
                                {
                                    UpdateEquilateralPolyPoints(draw, iMin);
                                }
                            }
                            else if (Size > iMin)
                            {
                                //Update the Line Values
                                if (selectedComponent.ComponentType == "LINE")
                                {
                                    //Check if height or Width            
                                    if (sizeType == ObjectSizeType.Height)
                                    {
                                        //Check if the line is from top to bottom 
                                        if (selectedComponent.EndPoint.Y >= selectedComponent.StartPoint.Y)
                                        {
                                            // For a line drawn downward, the start stays and the
                                            // end is pulled up to StartPoint.Y + iMin.
                                            selectedComponent.EndPoint = new Point(selectedComponent.EndPoint.X, selectedComponent.StartPoint.Y + iMin);
                                        }
                                        else
                                        {
                                            // For a line drawn upward, the end point stays and
                                            // StartPoint is placed iMin below it.
                                            selectedComponent.StartPoint = new Point(selectedComponent.StartPoint.X, selectedComponent.EndPoint.Y + iMin);
                                        }
                                    }
                                    else if (sizeType == ObjectSizeType.Width)
                                    {
                                        //Check if the line is from Left to the Right
                                        if (selectedComponent.EndPoint.X >= selectedComponent.StartPoint.X)
                                        {
                                            selectedComponent.EndPoint = new Point(selectedComponent.StartPoint.X + iMin, selectedComponent.EndPoint.Y);
                                        }
                                        else
                                        {
                                            // For a line drawn right-to-left, the end point stays
                                            // and StartPoint is placed iMin to its right.
                                            selectedComponent.StartPoint = new Point((selectedComponent.EndPoint.X + iMin), selectedComponent.StartPoint.Y);
                                        }
                                    }
                                }
                                else
                                {
                                    //Getting start and sweep angle for arc,pie 
                                    if (selectedComponent.ComponentType == "ARC" || selectedComponent.ComponentType == "PIE")
                                    {
                                        // The start and sweep angles must be read while the old
                                        // bounds still hold, because they are computed from the
                                        // current rectangle and arc end points.
                                        GetStartSweepAngle_ArcPie(ref arcPieStartAngle, ref arcPieSweepAngle, draw);
                                    }

                                    if (sizeType == ObjectSizeType.Height)//Check if height or Width 
                                    {
                                        // Other shapes keep their start corner and move only
                                        // EndPoint, so they shrink towards the top-left.
                                        selectedComponent.EndPoint = new Point(selectedComponent.EndPoint.X, selectedComponent.StartPoint.Y + iMin);
                                    }
                                    else if (sizeType == ObjectSizeType.Width)
                                    {
                                        selectedComponent.EndPoint = new Point(selectedComponent.StartPoint.X + iMin, selectedComponent.EndPoint.Y);
                                    }
                                }

                                if (sizeType == ObjectSizeType.Height)
                                {
                                    // The stored Height or Width is recomputed from the new end
                                    // points, so it matches the geometry that was just set.
                                    selectedComponent.Height = Math.Abs(selectedComponent.EndPoint.Y - selectedComponent.StartPoint.Y);
                                }
                                else if (sizeType == ObjectSizeType.Width)
                                {
                                    selectedComponent.Width = Math.Abs(selectedComponent.EndPoint.X - selectedComponent.StartPoint.X);
                                }
                                //On the complete object size ,Set start and end angle for arc,pie            
                                if (selectedComponent.ComponentType == "ARC" || selectedComponent.ComponentType == "PIE")
                                {
                                    //Setting start and end angle for arc,pie
                                    SetStartEndPoint_ArcPie(arcPieStartAngle, arcPieSweepAngle, draw);
                                }
                                // Each child of a group is fitted to the group's new start and end
                                // points, and then the group's selection rectangle is refreshed to
                                // the new bounds.
                                if (draw is DrawGroupComponent)
                                {
                                    foreach (IDrawComponent drawComp in ((DrawGroupComponent)draw).DrawComponentList)
                                    {
                                        ((DrawComponent)drawComp).ResizeEntityForGroup(selectedComponent.StartPoint, selectedComponent.EndPoint);
                                    }
                                    ((DrawShape)(DrawGroupComponent)draw).UpdateSelectionRectangle();
                                }
                            }
                            ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).UpdateComponent(selectedComponent);
                            // Text components keep their corners in TextCDC as well, so they are
                            // copied after the resize.
                            if (selectedComponent.ComponentType == "TEXTCOMPONENT")
                            {
                                ((TextComponent)selectedComponent).TextCDC.ptStart = selectedComponent.StartPoint;
                                ((TextComponent)selectedComponent).TextCDC.ptEnd = selectedComponent.EndPoint;
                            }
                            // Every eligible component is added here, whether or not its size was
                            // changed.
                            stateComponents.Add(selectedComponent);
                        }
                    }
                }
                else
                {
                    //Getting max width and max Height
                    foreach (IDrawComponent draw in drawCompList)
                    {
                        // The non-Shift first pass finds the largest extent. For example, widths
                        // 40, 25 and 60 give iMax = 60.
                        selectedComponent = draw.GetComponent();
                        if (!IsFillOrCommandObjects(selectedComponent))
                        {
                            if (sizeType == ObjectSizeType.Height)
                            {
                                sameWidthSize = Math.Abs(selectedComponent.EndPoint.Y - selectedComponent.StartPoint.Y);
                                selectedComponent.Height = sameWidthSize;
                                iMax = (sameWidthSize > iMax) ? sameWidthSize : iMax;
                            }
                            else if (sizeType == ObjectSizeType.Width)
                            {
                                sameWidthSize = Math.Abs(selectedComponent.EndPoint.X - selectedComponent.StartPoint.X);
                                selectedComponent.Width = sameWidthSize;
                                iMax = (sameWidthSize > iMax) ? sameWidthSize : iMax;
                            }
                        }
                    }
                    Size = 0;
                    // This mirrors the Shift pass but grows components: only those smaller than
                    // iMax are changed, using the same line, arc and group handling.
                    foreach (IDrawComponent draw in drawCompList)
                    {
                        selectedComponent = draw.GetComponent();
                        if (sizeType == ObjectSizeType.Height)
                        {
                            Size = selectedComponent.Height;
                        }
                        else if (sizeType == ObjectSizeType.Width)
                        {
                            Size = selectedComponent.Width;
                        }
                        if (!IsFillOrCommandObjects(selectedComponent))
                        {
                            if ((selectedComponent.PolyPoints != null) && (selectedComponent.PolyPoints.Length != 0))
                            {
                                if (IsPolylinePolygonDrawObject(selectedComponent))
                                {
                                    UpdatePolyPoints(draw, iMax, (sizeType == ObjectSizeType.Width));
                                }
                                if (IsEquilateralPolygonDrawObject(selectedComponent))
                                {
                                    UpdateEquilateralPolyPoints(draw, iMax);
                                }
                            }
                            else if (Size < iMax)
                            {
                                // A line grows along its own direction. The start point moves only
                                // when the line runs upward or right-to-left.
                                if (selectedComponent.ComponentType == "LINE")
                                {
                                    if (sizeType == ObjectSizeType.Height)
                                    {
                                        if (selectedComponent.EndPoint.Y >= selectedComponent.StartPoint.Y)
                                        {
                                            selectedComponent.EndPoint = new Point(selectedComponent.EndPoint.X, selectedComponent.StartPoint.Y + iMax);
                                        }
                                        else
                                        {
                                            selectedComponent.StartPoint = new Point(selectedComponent.StartPoint.X, selectedComponent.EndPoint.Y + iMax);
                                        }
                                    }
                                    else if (sizeType == ObjectSizeType.Width)
                                    {
                                        if (selectedComponent.EndPoint.X >= selectedComponent.StartPoint.X)
                                        {
                                            selectedComponent.EndPoint = new Point(selectedComponent.StartPoint.X + iMax, selectedComponent.EndPoint.Y);
                                        }
                                        else
                                        {
                                            selectedComponent.StartPoint = new Point((selectedComponent.EndPoint.X + iMax), selectedComponent.StartPoint.Y);
                                        }
                                    }
                                }
                                else
                                {
                                    if (selectedComponent.ComponentType == "ARC" || selectedComponent.ComponentType == "PIE")
                                    {
                                        // The arc angles are captured before EndPoint moves, for
                                        // the same reason as in the shrink pass.
                                        GetStartSweepAngle_ArcPie(ref arcPieStartAngle, ref arcPieSweepAngle, draw);
                                    }

                                    if (sizeType == ObjectSizeType.Height)
                                    {
                                        // Growth keeps the start corner, so non-line shapes extend
                                        // towards the bottom-right.
                                        selectedComponent.EndPoint = new Point(selectedComponent.EndPoint.X, selectedComponent.StartPoint.Y + iMax);
                                    }
                                    else if (sizeType == ObjectSizeType.Width)
                                    {
                                        selectedComponent.EndPoint = new Point(selectedComponent.StartPoint.X + iMax, selectedComponent.EndPoint.Y);
                                    }
                                }

                                if (sizeType == ObjectSizeType.Height)
                                {
                                    selectedComponent.Height = Math.Abs(selectedComponent.EndPoint.Y - selectedComponent.StartPoint.Y);
                                }
                                else if (sizeType == ObjectSizeType.Width)
                                {
                                    selectedComponent.Width = Math.Abs(selectedComponent.EndPoint.X - selectedComponent.StartPoint.X);
                                }

                                if (selectedComponent.ComponentType == "ARC" || selectedComponent.ComponentType == "PIE")
                                {
                                    SetStartEndPoint_ArcPie(arcPieStartAngle, arcPieSweepAngle, draw);
                                }
                                // Group children are refitted to the enlarged group bounds.
                                if (draw is DrawGroupComponent)
                                {
                                    foreach (IDrawComponent drawComp in ((DrawGroupComponent)draw).DrawComponentList)
                                    {
                                        ((DrawComponent)drawComp).ResizeEntityForGroup(selectedComponent.StartPoint, selectedComponent.EndPoint);
                                    }
                                    ((DrawShape)(DrawGroupComponent)draw).UpdateSelectionRectangle();
                                }
                            }

                            ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).UpdateComponent(selectedComponent);

                            // Text components keep TextCDC copies of their corners, and these must
                            // follow the resize.
                            if (selectedComponent.ComponentType == "TEXTCOMPONENT")
                            {
                                ((TextComponent)selectedComponent).TextCDC.ptStart = selectedComponent.StartPoint;
                                ((TextComponent)selectedComponent).TextCDC.ptEnd = selectedComponent.EndPoint;
                            }
                            stateComponents.Add(selectedComponent);
                        }
                    }
                }
                // Observers are notified once, after every component has been resized and not
                // after each one.
                Default.NotifyObservers(false, false, null, null, null);
                // This runs last, once every selected component has its final geometry.
                OnKeyboardKeysMovementUndoRedo();
            }
            catch (Exception ex)
            {
                // Any exception stops the loop, so components already processed keep their new
                // sizes.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Works out the angles of an arc or pie from its current bounding box. Both angles are
        /// measured around the box centre, (StartX + Width/2, StartY + Height/2), using integer
        /// halves.
        /// </summary>
        public void GetStartSweepAngle_ArcPie(ref double startAngle, ref double sweepAngle, IDrawComponent component)
        {
            IComponent shapeComponent = component.GetComponent();
            // The start angle is computed from the midpoint of the box's right edge, the centre
            // and Arc_PieEnd. The result is written to the ref parameter, so the caller can keep
            // it across the resize.
            startAngle = ((DrawShape)component).ComputeStartAngle(new Point(((Component)(ShapeComponent)shapeComponent).StartX + ((Component)(ShapeComponent)shapeComponent).Width, ((Component)(ShapeComponent)shapeComponent).StartY + ((Component)(ShapeComponent)shapeComponent).Height / 2), new Point(((Component)(ShapeComponent)shapeComponent).StartX + ((Component)(ShapeComponent)shapeComponent).Width / 2, ((Component)(ShapeComponent)shapeComponent).StartY + ((Component)(ShapeComponent)shapeComponent).Height / 2), ((ShapeComponent)shapeComponent).Arc_PieEnd);
            // The sweep angle is computed from Arc_PieStart, the centre and Arc_PieEnd.
            sweepAngle = ((DrawShape)component).ComputeSweepAngle(((ShapeComponent)shapeComponent).Arc_PieStart, new Point(((Component)(ShapeComponent)shapeComponent).StartX + ((Component)(ShapeComponent)shapeComponent).Width / 2, ((Component)(ShapeComponent)shapeComponent).StartY + ((Component)(ShapeComponent)shapeComponent).Height / 2), ((ShapeComponent)shapeComponent).Arc_PieEnd);
        }

        /// <summary>
        /// Rebuilds the two arc points on the new bounding box from the saved angles, using half
        /// the width and half the height as the radii. The casts assume the draw component is a
        /// DrawShape over a ShapeComponent.
        /// </summary>
        public void SetStartEndPoint_ArcPie(double startAngle, double sweepAngle, IDrawComponent component)
        {
            // Arc_PieStart is placed at (startAngle + sweepAngle) modulo 360, and Arc_PieEnd at
            // startAngle itself. For example, a start of 30 and a sweep of 340 put Arc_PieStart at
            // 10 degrees and Arc_PieEnd at 30 degrees.
            IComponent shapeComponent = component.GetComponent();
            ((ShapeComponent)shapeComponent).Arc_PieStart = ((DrawShape)component).GetCoordinate(((Component)(ShapeComponent)shapeComponent).Width / 2, ((Component)(ShapeComponent)shapeComponent).Height / 2, (float)(startAngle + sweepAngle) % 360, new Rectangle(shapeComponent.StartX, shapeComponent.StartY, shapeComponent.Width, shapeComponent.Height));
            ((ShapeComponent)shapeComponent).Arc_PieEnd = ((DrawShape)component).GetCoordinate(((Component)(ShapeComponent)shapeComponent).Width / 2, ((Component)(ShapeComponent)shapeComponent).Height / 2, (float)startAngle, new Rectangle(shapeComponent.StartX, shapeComponent.StartY, shapeComponent.Width, shapeComponent.Height));
        }
    }
}
