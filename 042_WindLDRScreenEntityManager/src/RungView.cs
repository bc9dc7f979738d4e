/*
 * Shows one ladder rung on screen and on paper, and carries out edits on the rung data behind it.
 * Every edit goes through rungObject. The public AddRungElement overloads build an element from a
 * coil type, fill in operands or extra data, and pass it to Add. Add snapshots the rung for undo,
 * clears room with PreAddRungElement, moves the element with AdjustRungElementPosition, adds it,
 * pushes undo items, and then lets PostAddRungElement wrap the element or widen the rung;
 * displacedRungElements and needUndo carry state between these steps within one add, so they must
 * run in that order. Draw paints the comment, the ladder grid, the mnemonic listing and the
 * selection frame, each placed below the previous one by pixel offsets taken from
 * LadderPreferences. Print follows the same layout without selection and renders comment and
 * mnemonic text through bitmaps.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.Structures;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Constants;

using UserControls = WindLDR.UserControls;
using Graphics = System.Drawing.Graphics;
using IRung = WindLDR.CommonInterfaces.RungManagement.IRung;
using IRungElement = WindLDR.CommonInterfaces.RungManagement.IRungElement;
using Rung = WindLDR.DataClasses.Rung;
using Mnemonic = WindLDR.DataClasses.Mnemonic;
using ActionDataItem = WindLDR.DataClasses.ActionDataItem;

#endregion NameSpaces

namespace WindLDR.ScreenEntityManager
{
    public partial class RungView : CommonInterfaces.ScreenEntityManager.IRungView
    {
        #region Constructor

        /// <summary>
        /// Starts with an empty Rung and no element views; symbolTable is not assigned here, so
        /// elements created later through this view get whatever symbolTable holds at that time.
        /// </summary>
        public RungView()
        {
            rungObject = new Rung();
            rungElementViews = new List<InstructionsView.RungElementView>();
        }

        /// <summary>
        /// The rung, the symbol table and the view list are all set before CreateRungView runs,
        /// because that call works on these fields.
        /// </summary>
        public RungView(IRung rung, CommonInterfaces.TagManager.ISymbolTable tempSymbolTable)
        {
            rungObject = rung;
            symbolTable = tempSymbolTable;
            rungElementViews = new List<InstructionsView.RungElementView>();
            CreateRungView();
        }

        #endregion Constructor

        #region Private functions

        /// <summary>
        /// Gets the ratio of the horizontal to the vertical resolution of the graphics object.
        /// </summary>
        private float GetDPIRatio(Graphics graphicsObject)
        {
            // Every drawing routine multiplies its pixel values by this factor: with 96 by 96 DPI
            // it is 1.0, and with 120 by 96 it is 1.25. The same factor is applied to horizontal
            // and vertical values alike.
            return graphicsObject.DpiX / graphicsObject.DpiY;
        }

        #endregion Private functions

        #region IRungView Members

        /// <summary>
        /// Draws in a fixed order so that later layers sit on top: the comment block, the ladder
        /// grid, the mnemonic listing, then the selection frame. RungCommentFlag is a shared
        /// preference, so it holds this rung's commented state only while DisplayRung runs and is
        /// cleared again right after.
        /// </summary>
        void CommonInterfaces.ScreenEntityManager.IRungView.Draw(Graphics graphicsObject, Rectangle drawRectangle, Rectangle clientRectangle)
        {
            //To draw comment indicator immediately after adding it, because, opened plc file will not have the flagged value updated to true.
            WindLDROptionsData.LadderPreferences.RungCommentFlag = false;
            if (rungObject.IsRungCommented())
                WindLDROptionsData.LadderPreferences.RungCommentFlag = true;

            // Stored so that ShouldDrawRungElment, which takes no rectangle, later tests against
            // the rectangle from the most recent Draw, Print or GetScreenSelectionRectangle call.
            this.clientRectangle = clientRectangle;
            // The client rectangle's Left and Top serve as the horizontal and vertical scroll
            // offsets in pixels.
            long xScrollPos = clientRectangle.Left;
            long yScrollPos = clientRectangle.Top;

            // Converts the rung's document pixel into a window pixel. A rung starting at pixel
            // 500, with the view scrolled to Top 300, is drawn from pixel 200; a negative result
            // means the rung's top lies above the window.
            int startPixel = (int)(rungObject.GetStartPixel() - yScrollPos);
            // The comment block takes the top of the rung; DrawRungComment draws nothing when rung
            // comments are hidden.
            DrawRungComment(graphicsObject, startPixel, xScrollPos, 0, rungObject.GetNumberOfRungCommentLinesToDisplay());
            lock (simulationLock)
            {
                // The ladder starts below the comment block, whose height OffsetToLadderArea
                // gives. isMonitoring is passed as false, and DisplayRung needs false in order to
                // draw anything.
                DisplayRung(graphicsObject, startPixel + OffsetToLadderArea(), false, drawRectangle, xScrollPos);
            }
            WindLDROptionsData.LadderPreferences.RungCommentFlag = false;
            lock (simulationLock)
            {
                if (WindLDROptionsData.LadderPreferences.CanDisplayMnemonics)
                {
                    // The mnemonic listing begins after the comment block and all ladder lines.
                    // Each ladder line takes the coil height plus its comment, symbol and
                    // separator text lines at the average character height. With no comment, 3
                    // ladder lines, coil height 20, and 1 comment, 1 symbol and 1 separator line
                    // of height 10, the listing starts 3*20 + 3*3*10 = 150 pixels below
                    // startPixel.
                    startPixel += (int)
                    (OffsetToLadderArea() //no of rung comment lines.
                    + rungObject.GetNumberOfLadderLinesToDisplay() * WindLDROptionsData.LadderPreferences.CoilHeight // Area for coil.
                    + rungObject.GetNumberOfLadderLinesToDisplay() //no of lines between each rung.
                    * (WindLDROptionsData.LadderPreferences.CommentLinesPerCoil
                    + WindLDROptionsData.LadderPreferences.GetSymbolLinesPerCoil()
                    + WindLDROptionsData.LadderPreferences.LadderLineSeperator) * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight
                    );
                    DisplayMnemonics(graphicsObject, startPixel, 0, rungObject.GetNumberOfMnemonicLinesToDisplay());
                }
            }
            lock (simulationLock)
            {
                // The frame is drawn last so that it lies over the comment, ladder and mnemonic
                // areas that GetScreenSelectionRectangle spans.
                if (rungObject.IsRungSelected())
                {
                    DrawRungSelectionFrame(graphicsObject, clientRectangle);
                }
            }
        }

        /// <summary>
        /// Adds horizontal lines along the start row and vertical lines down the end column, with
        /// coordinates clamped at 0. The horizontal run covers minX up to but not including maxX;
        /// the vertical run covers minY up to but not including maxY. A drag from (2,1) to (5,3)
        /// adds horizontal lines at columns 2, 3 and 4 of row 1 and vertical lines at (5,1) and
        /// (5,2). The result is true if the rung accepted at least one line.
        /// </summary>
        bool CommonInterfaces.ScreenEntityManager.IRungView.DrawEraseLines(Point logicalStartDrawPosition, Point logicalEndDrawPosition)
        {
            int minX = Math.Max(0, Math.Min(logicalStartDrawPosition.X, logicalEndDrawPosition.X));
            int maxX = Math.Max(0, Math.Max(logicalStartDrawPosition.X, logicalEndDrawPosition.X));
            int minY = Math.Max(0, Math.Min(logicalStartDrawPosition.Y, logicalEndDrawPosition.Y));
            int maxY = Math.Max(0, Math.Max(logicalStartDrawPosition.Y, logicalEndDrawPosition.Y));

            bool returnValue = false;

            for (int indexX = minX; indexX < maxX; indexX++)
            {
                // Each cell gets its own one-cell line element. A line the rung refuses is skipped
                // and does not stop the loop.
                IRungElement newRungElement =
                    Rung.NewRungElementFromCoilType(
                        (int)CoilTypes.HorizontalLine,
                        new Point(indexX, logicalStartDrawPosition.Y),
                        symbolTable);

                if (rungObject.AddRungElement(newRungElement))
                    returnValue = true;
            }

            // No vertical lines are added when the end column equals GetLadderColumns, one past
            // the last column index.
            if (rungObject.GetLadderColumns() != logicalEndDrawPosition.X)
                for (int indexY = minY; indexY < maxY; indexY++)
                {
                    IRungElement newRungElement =
                        Rung.NewRungElementFromCoilType(
                            (int)CoilTypes.VerticalLine,
                            new Point(logicalEndDrawPosition.X, indexY),
                            symbolTable);

                    if (rungObject.AddRungElement(newRungElement))
                    {
                        returnValue = true;
                        // CreateRungView is called after each accepted vertical line; accepted
                        // horizontal lines do not trigger it in this method.
                        CreateRungView();
                    }
                }

            return returnValue;
        }

        /// <summary>
        /// Removes lines over the same cells DrawEraseLines would fill: horizontal lines along the
        /// start row from minX up to but not including maxX, then vertical lines in the end column
        /// from minY up to but not including maxY. Only elements of the matching line type are
        /// deleted, and the result is true if any deletion succeeded.
        /// </summary>
        bool CommonInterfaces.ScreenEntityManager.IRungView.EraseLines(Point logicalStartDrawPosition, Point logicalEndDrawPosition)
        {
            int minX = Math.Max(0, Math.Min(logicalStartDrawPosition.X, logicalEndDrawPosition.X));
            int maxX = Math.Max(0, Math.Max(logicalStartDrawPosition.X, logicalEndDrawPosition.X));
            int minY = Math.Max(0, Math.Min(logicalStartDrawPosition.Y, logicalEndDrawPosition.Y));
            int maxY = Math.Max(0, Math.Max(logicalStartDrawPosition.Y, logicalEndDrawPosition.Y));

            bool returnValue = false;

            for (int indexX = minX; indexX < maxX; indexX++)
            {
                Point currentPoint = new Point(indexX, logicalStartDrawPosition.Y);
                if (rungObject.DeleteRungElement(currentPoint, (int)CoilTypes.HorizontalLine))
                    returnValue = true;
            }
            // As in DrawEraseLines, the end column is left alone when it equals the ladder column
            // count.
            if (rungObject.GetLadderColumns() != logicalEndDrawPosition.X)
                for (int indexY = minY; indexY < maxY; indexY++)
                {
                    Point currentPoint = new Point(logicalEndDrawPosition.X, indexY);
                    if (rungObject.DeleteRungElement(currentPoint, (int)CoilTypes.VerticalLine))
                    {
                        returnValue = true;
                        CreateRungView();
                    }
                }

            return returnValue;
        }

        /// <summary>
        /// Add a new Rung Element.
        /// </summary>
        public bool AddRungElement(
            Point logicalPosition,
            int coilType,
            int symbolRef,
            ref Point currentSelPosition,
            bool isEditCoil,
            CommonInterfaces.RungManagement.IStack currentUndoStack
            )
        {
            // Builds an element of the requested coil type at the given cell, using the view's
            // symbol table, and sends it through the common Add path. Placement, undo logging and
            // view rebuilding therefore work as they do for the other overloads.
            IRungElement newRungElement = Rung.NewRungElementFromCoilType(coilType, logicalPosition, symbolTable);

            return Add(newRungElement, logicalPosition, ref currentSelPosition, isEditCoil, currentUndoStack);
        }

        #region Delete Rung Element

        /// <summary>
        /// Deletes the rung element at the specified position if it is of the specified type. <para/>
        /// Added the current rung element to the specified currentUndoStack, if it is the only item
        /// that is about to be deleted. <para/>
        /// The position is also added to the undo list.
        /// </summary>
        bool CommonInterfaces.ScreenEntityManager.IRungView.DeleteRungElement(Point currentStartPosition, int coilType, CommonInterfaces.RungManagement.IStack currentUndoStack)
        {
            // The element is fetched before deletion so that the undo item can still hold it once
            // it has left the rung. Vertical lines are looked up with GetVerticalLineAt and
            // everything else with GetNonVerticalLineAt, matching the coil type asked for.
            bool returnValue = false;

            IRungElement oldRungElement = null;

            if (coilType == (int)CoilTypes.VerticalLine)
                oldRungElement = rungObject.GetVerticalLineAt(currentStartPosition);
            else
                oldRungElement = rungObject.GetNonVerticalLineAt(currentStartPosition);
            if (rungObject.DeleteRungElement(currentStartPosition, coilType))
            {
                // An undo item is pushed only when a stack is supplied and an element was found.
                // It records the rung index, the cell, the removed element and that element's coil
                // type.
                if (currentUndoStack != null && oldRungElement != null)
                {
                    CommonInterfaces.RungManagement.IActionDataItem actionDataItem =
                        new ActionDataItem(
                            UndoRedoActionType.RungElementDelete,
                            rungObject.RungIndex,
                            currentStartPosition,
                            oldRungElement,
                            oldRungElement.GetCoilType(),
                            0
                            );
                    currentUndoStack.PushItem(actionDataItem);
                }
                returnValue = true;
                // The views are rebuilt only after a successful delete.
                CreateRungView();
            }
            // IsModified is set to the outcome of this call: true after a delete, false when
            // nothing was removed.
            rungObject.IsModified = returnValue;
            return returnValue;
        }

        #endregion Delete Rung Element

        /// <summary>
        /// Adds a rung element at the specified position if possible. <para/>
        /// Added the corresponding undo actions to the undo list. <para/>
        /// Sets the currentSelPosition to the position of the newly added Rung Element.
        /// </summary>
        private bool Add(IRungElement newRungElement, Point startPosition, ref Point currentSelectedPosition, bool isEditCoil, CommonInterfaces.RungManagement.IStack currentUndoStack)
        {
            bool returnValue = false;
            bool undoIsLogged = false;
            // noOfUndoOperation counts the undo items pushed during this add. It is passed on to
            // PostAddRungElement, which adds its own items on top of this count.
            int noOfUndoOperation = 0;

            // The line count from before the add is kept so that a change in it afterwards can be
            // recognised and logged as a RowInsert.
            int originalLadderLines = rungObject.GetLadderLines();

            // ReformElement runs before any size, type or position query below, so all later
            // queries see the element as it is after that call.
            newRungElement.ReformElement();

            // When the target cell lies inside an element already on the rung, startPosition moves
            // to that element's first cell. The removal in PreAddRungElement and the undo items
            // then use the existing element's start rather than the clicked cell.
            IRungElement underlyingRungElement = rungObject.GetNonVerticalLineCovering(startPosition);
            if (underlyingRungElement != null)
                startPosition = underlyingRungElement.StartPosition;

            // Two kinds of element can reshape the rung beyond their own cell: outputs that must
            // be connected, and elements larger than one cell. For these, a full deep copy of the
            // rung is pushed as a single RungReplace undo step before anything changes. The
            // element-level undo items below are then skipped, because undoIsLogged is set.
            if (
                (newRungElement.IsOutputEquivalent() && newRungElement.OutputMustBeConnected())
                ||
                (newRungElement.GetRungElementSize().Width > 1 || newRungElement.GetRungElementSize().Height > 1)
                )
                if (currentUndoStack != null)
                {
                    // The deep copy is taken before PreAddRungElement changes anything. Bookmarks
                    // are removed from the copy, so the snapshot holds none.
                    IRung copyOfOriginalRung = rungObject.CreateDeepCopy();
                    noOfUndoOperation++;
                    copyOfOriginalRung.DeleteAllBookmarks();
                    CommonInterfaces.RungManagement.IActionDataItem actionDataItem =
                        new ActionDataItem(UndoRedoActionType.RungReplace,
                            copyOfOriginalRung.RungIndex,
                            currentSelectedPosition,
                            copyOfOriginalRung, 0
                            );
                    currentUndoStack.PushItem(actionDataItem);
                    undoIsLogged = true;
                }

            IRungElement originalRungElement = null;
            // The list is emptied at the start of each add. From here on it holds only elements
            // removed by this call, which can be put back if the rung refuses the new element.
            displacedRungElements.Clear();

            // originalRungElement stays null when the new element is wider than one cell, because
            // that path in PreAddRungElement collects its removals in displacedRungElements
            // instead.
            PreAddRungElement(newRungElement, ref originalRungElement, startPosition, isEditCoil);

            // needUndo is a field rather than a local because AdjustRungElementPosition sets it
            // when it wraps the element onto a new line, and PostAddRungElement reads it later in
            // this same call.
            needUndo = false;

            // This snapshot is taken after the old element has been removed but before the new one
            // is repositioned. It becomes the saved rung of the RowInsert undo item when the add
            // changes the line count.
            IRung tempRung = rungObject.CreateDeepCopy();

            // && binds tighter than ||. Elements that ask to sit next to the right power rail are
            // moved only when not editing; MasterControlReset, LabelReturn, End and JumpEnd are
            // moved every time, editing or not. The element's own start position, not
            // startPosition, is passed as the reference cell.
            if (!isEditCoil && newRungElement.ShouldPlaceNextToRPR()
                || (newRungElement.GetCoilType() == (int)CoilTypes.MasterControlReset
                    || newRungElement.GetCoilType() == (int)CoilTypes.LabelReturn
                    || newRungElement.GetCoilType() == (int)CoilTypes.End
                    || newRungElement.GetCoilType() == (int)CoilTypes.JumpEnd)
                )
                AdjustRungElementPosition(newRungElement, newRungElement.StartPosition, ref needUndo);

            // A second snapshot, taken after any repositioning and line wrapping.
            // PostAddRungElement stores it in a ContinuationLine undo item when needUndo was set.
            IRung tempRung1 = rungObject.CreateDeepCopy();

            // If the rung refuses the element, the snapshot pushed above is popped so that no undo
            // entry is left without a matching change. The elements removed by PreAddRungElement
            // and AdjustRungElementPosition are then put back.
            if (!rungObject.AddRungElement(newRungElement))
            {
                // The RungReplace snapshot is popped so that the undo stack holds no entry for an
                // add that did not happen.
                if (undoIsLogged)
                    if (currentUndoStack != null)
                        currentUndoStack.PopItem();

                // Puts back the element removed at the target cell, then every element that was
                // moved aside to make room.
                rungObject.AddRungElement(originalRungElement);
                foreach (IRungElement displacedRungElement in displacedRungElements)
                    rungObject.AddRungElement(displacedRungElement);

                return false;
            }
            else
            {
                // When the add changed the line count, two items are pushed. The first is a
                // RowInsert holding the snapshot taken before repositioning. The second is a
                // RungElementAdd that carries the old line count and has NumberOfUndo set to 2.
                // This branch runs whether or not the RungReplace snapshot was already pushed.
                if (originalLadderLines != rungObject.GetLadderLines())
                {
                    if (currentUndoStack != null)
                    {
                        noOfUndoOperation++;
                        currentUndoStack.PushItem(
                            new ActionDataItem(UndoRedoActionType.RowInsert,
                                rungObject.RungIndex,
                                currentSelectedPosition,
                                tempRung,
                               0)
                            );

                        noOfUndoOperation++;
                        ActionDataItem actionDataItem =
                            new ActionDataItem(UndoRedoActionType.RungElementAdd,
                                rungObject.RungIndex,
                                newRungElement.StartPosition,
                                originalRungElement,
                                newRungElement.GetCoilType(),
                                originalLadderLines);
                        actionDataItem.NumberOfUndo = 2;
                        currentUndoStack.PushItem(actionDataItem);
                    }
                }
                else if (!undoIsLogged)
                {
                    if (currentUndoStack != null)
                    {
                        CommonInterfaces.RungManagement.IActionDataItem item = null;
                        if (originalRungElement != null)
                        {
                            noOfUndoOperation++;
                            item = new ActionDataItem(UndoRedoActionType.RungElementAdd,
                                rungObject.RungIndex,
                                currentSelectedPosition,
                                originalRungElement,
                                originalRungElement.GetCoilType(),
                                0);
                            currentUndoStack.PushItem(item);
                        }
                        else
                        {
                            noOfUndoOperation++;
                            item = new ActionDataItem(UndoRedoActionType.RungElementAdd,
                                rungObject.RungIndex,
                                startPosition,
                                originalRungElement,
                                newRungElement.GetCoilType(),
                                0);
                            currentUndoStack.PushItem(item);
                        }
                    }
                }
            }//else

            // Runs after the element is in the rung, so it can measure the rung's new width and
            // the element's final end position. noOfUndoOperation passes on the count of items
            // pushed so far.
            PostAddRungElement(newRungElement, startPosition, currentSelectedPosition, tempRung1, currentUndoStack, noOfUndoOperation);

            // The caller's selection moves to the first cell of the new element. This can differ
            // from the requested cell after snapping, alignment or wrapping.
            currentSelectedPosition = newRungElement.GetStartPosition(0);

            returnValue = true;

            // Views are rebuilt once, after every change to the rung, so the next draw shows the
            // added element and any lines created around it.
            CreateRungView();
            
            rungObject.IsModified = returnValue;
            return returnValue;
        }

        private void PostAddRungElement(
            IRungElement newRungElement,
            Point startPosition,
            Point currentSelectedPosition,
            IRung copyOfOriginalRung,
            CommonInterfaces.RungManagement.IStack currentUndoStack,
            int noOfUndoOperation
            )
        {
            // Handles two overflow cases once the element is in the rung. In the first, the rung
            // is now wider than its column count: a fixed right power rail makes the element wrap
            // onto a new line joined by continuation marks, while an unfixed rail just widens the
            // column count. In the second, the element's end column has reached the column count:
            // the same wrap or a column increase is applied, and output elements are handled
            // separately.
            Point rightPowerRail = rungObject.GetRightPowerRailPosition();
            int newRungSize = rungObject.GetRungSize().Width;

            // The wrap below is taken only when the rail position is fixed. Otherwise the else at
            // the end of this block sets the column count to the new rung width.
            if (newRungSize > rungObject.GetLadderColumns())
                if (WindLDROptionsData.LadderPreferences.IsRPRFixed)
                {
                    int ladderColumns = rungObject.GetLadderColumns();
                    int lineNo = newRungElement.StartPosition.Y;
                    int column = newRungElement.StartPosition.X;

                    // A deep copy of the rung as it is before wrapping is pushed as a
                    // ContinuationLine undo item, tagged with the running undo count.
                    if (currentUndoStack != null)
                    {
                        noOfUndoOperation++;
                        currentUndoStack.PushItem(
                            new ActionDataItem(
                                UndoRedoActionType.ContinuationLine,
                                rungObject.RungIndex,
                                currentSelectedPosition,
                                rungObject.CreateDeepCopy(),
                                noOfUndoOperation
                            ));
                    }


                    int firstRung = lineNo;
                    // Starting at the element's row, moves down past every consecutive row for
                    // which CheckNoVerticalLine is false. The wrapped element then goes on the
                    // line after the row where the search stops, and firstRung keeps the original
                    // row for the lines drawn out to the rail.
                    while (!rungObject.CheckNoVerticalLine(lineNo))
                    {
                        lineNo++;
                    }
                    // If the line below the stop row already holds an element at column 0, one
                    // empty ladder line is inserted there for each row of the element's height, so
                    // the wrapped element gets free rows.
                    IRungElement underlyingRungElement = rungObject.GetNonVerticalLineCovering(new Point(0, lineNo + 1));

                    if (underlyingRungElement != null)
                        for (int index = 0; index < newRungElement.GetRungElementSize().Height; index++)
                        {
                            rungObject.SetLadderLines(rungObject.AddLadderLine(new Point(0, lineNo + 1)));
                        }//for (int index = 0; index < newRungElement.GetRungElementSize().Height; index++)
                    if (newRungElement.ShouldPlaceNextToRPR())
                    {
                        // A rail-side element is right-aligned on the new row, and the gap is
                        // filled with one-cell horizontal lines from column 1. With 10 columns and
                        // an element 2 wide, lines go to columns 1 through 7 and the element
                        // starts at column 8. Other elements start at column 1, right after the
                        // continuation mark at column 0.
                        int elementIndex = ladderColumns - newRungElement.GetRungElementSize().Width - 1;
                        for (int index = 0; index < elementIndex; index++)
                        {
                            IRungElement newLine = new DataClasses.Instructions.LineElements.HorizontalLine(new Point(1 + index, lineNo + 1), 1);
                            rungObject.AddRungElement(newLine);
                        }//for (int index = 0; index < ladderColumns - newRungElement.GetRungElementSize().Width - 1; index++)
                        
                        Point startPoint = new Point(ladderColumns - newRungElement.GetRungElementSize().Width, lineNo + 1);
                        newRungElement.SetStartPosition(0, startPoint);
                    }
                    else
                    {
                        Point startPoint = new Point(1, lineNo + 1);
                        newRungElement.SetStartPosition(0, startPoint);
                    }
                    // On the original row, horizontal lines fill from the element's old column up
                    // to the column before the last. With the old column at 4 and 10 columns, they
                    // cover columns 4 through 8, and column 9 gets the continuation mark.
                    for (int index = column; index < ladderColumns - 1; index++)
                    {
                        IRungElement newLine = new DataClasses.Instructions.LineElements.HorizontalLine(new Point(index, firstRung), 1);
                        rungObject.AddRungElement(newLine);
                    }//for (int index = column; index < ladderColumns -1; index++)

                    for (int index = 0; index < newRungElement.GetNoOfInputPositions(); index++)
                    {
                        IRungElement newLine = new DataClasses.Instructions.LineElements.ContinuationLineNext(new Point(ladderColumns - 1, firstRung + index));
                        rungObject.AddRungElement(newLine);
                    }//for (int index = 0; index < newRungElement.GetNoOfInputPositions(); index++)
                    for (int index = 0; index < newRungElement.GetNoOfInputPositions(); index++)
                    {
                        IRungElement newLine =
                            new DataClasses.Instructions.LineElements.ContinuationLinePrev(new Point(0, lineNo + 1 + index));
                        rungObject.AddRungElement(newLine);
                    }//for (int index = 0; index < newRungElement.GetNoOfInputPositions(); index++)

                    // For a taller element, the line count is raised to lineNo + height + 1 when
                    // the rung does not already go beyond lineNo + height. With lineNo 3 and
                    // height 2, a rung of 5 or fewer lines grows to 6.
                    if (newRungElement.GetRungElementSize().Height > 1)
                    {
                        if (rungObject.GetLadderLines() <= (lineNo + newRungElement.GetRungElementSize().Height))
                        {
                            rungObject.SetLadderLines(lineNo + newRungElement.GetRungElementSize().Height + 1);
                        }
                    }//if
                    // For elements with several inputs, and for vertical lines, the count is
                    // raised to the end row plus the height when that sum passes it. Otherwise, an
                    // element at least as tall as the whole rung raises the count to its end row
                    // plus one.
                    if (
                        (newRungElement.GetNoOfInputPositions() > 1
                        || newRungElement.GetCoilType() == (int)CoilTypes.VerticalLine)
                        && newRungElement.GetEndPosition(0).Y + newRungElement.GetRungElementSize().Height > rungObject.GetLadderLines()
                        )
                    {
                        rungObject.SetLadderLines(
                            newRungElement.GetEndPosition(0).Y + newRungElement.GetRungElementSize().Height);
                    }
                    else if (newRungElement.GetRungElementSize().Height >= rungObject.GetLadderLines())
                    {
                        rungObject.SetLadderLines(newRungElement.GetEndPosition(0).Y + 1);
                    }
                }
                else
                    rungObject.SetLadderColumns(newRungSize);

            // The second case: the element's end column has reached the column count.
            // IsLODEquivalent || (!IsLODEquivalent && !IsOutputEquivalent) holds for every
            // LOD-equivalent element and for every element that is not output-equivalent.
            // Output-equivalent elements that are not LOD-equivalent take the final else.
            if (newRungElement.EndPosition.X >= rungObject.GetLadderColumns())
                if (
                    newRungElement.IsLODEquivalent()
                    ||
                    !newRungElement.IsLODEquivalent() && !newRungElement.IsOutputEquivalent()
                    )
                    if (WindLDROptionsData.LadderPreferences.IsRPRFixed)
                    {
                        int ladderColumns = rungObject.GetLadderColumns();
                        int lineNo = newRungElement.StartPosition.Y;
                        int column = newRungElement.StartPosition.X;

                        // The steps below repeat the wrap of the first case: a snapshot, the
                        // search for the stop row, optional line insertion, placement, horizontal
                        // fill, continuation marks and line-count growth.
                        noOfUndoOperation++;
                        if (currentUndoStack != null)
                        {
                            currentUndoStack.PushItem(
                            new ActionDataItem(
                                UndoRedoActionType.ContinuationLine,
                                rungObject.RungIndex,
                                currentSelectedPosition,
                                rungObject.CreateDeepCopy(),
                                noOfUndoOperation
                                ));
                        }

                        int firstRung = lineNo;
                        while (!rungObject.CheckNoVerticalLine(lineNo))
                        {
                            lineNo++;
                        }
                        IRungElement underlyingRungElement = rungObject.GetNonVerticalLineCovering(new Point(0, lineNo + 1));

                        if (underlyingRungElement != null)
                            for (int index = 0; index < newRungElement.GetRungElementSize().Height; index++)
                            {
                                rungObject.SetLadderLines(rungObject.AddLadderLine(new Point(0, lineNo + 1)));
                            }//for (int index = 0; index < newRungElement.GetRungElementSize().Height; index++)
                        if (newRungElement.ShouldPlaceNextToRPR())
                        {
                            int elementIndex = ladderColumns - newRungElement.GetRungElementSize().Width;
                            for (int index = 0; index < elementIndex; index++)
                            {
                                CommonInterfaces.RungManagement.IRungElement newLine = 
                                    new DataClasses.Instructions.LineElements.HorizontalLine(
                                        new Point(1 + index, lineNo + 1), 1);
                                rungObject.AddRungElement(newLine);
                            }//for (int index = 0; index < ladderColumns - newRungElement.GetRungElementSize().Width; index++)
                            Point startPoint = new Point(ladderColumns - newRungElement.GetRungElementSize().Width, lineNo + 1);
                            newRungElement.SetStartPosition(0, startPoint);
                        }
                        else
                        {
                            Point startPoint = new Point(1, lineNo + 1);
                            newRungElement.SetStartPosition(0, startPoint);
                        }
                        for (int index = column; index < ladderColumns - 1; index++)
                        {
                            CommonInterfaces.RungManagement.IRungElement newLine = 
                                new DataClasses.Instructions.LineElements.HorizontalLine(new Point(index, firstRung), 1);
                            rungObject.AddRungElement(newLine);
                        }//for (int index = column; index < ladderColumns -1; index++)
                        for (int index = 0; index < newRungElement.GetNoOfInputPositions(); index++)
                        {
                            IRungElement newLine = 
                                new DataClasses.Instructions.LineElements.ContinuationLineNext(new Point(ladderColumns - 1, firstRung + index));
                            rungObject.AddRungElement(newLine);
                        }//for (int index = 0; index < newRungElement.GetNoOfInputPositions(); index++)
                        for (int index = 0; index < newRungElement.GetNoOfInputPositions(); index++)
                        {
                            IRungElement newLine = 
                                new DataClasses.Instructions.LineElements.ContinuationLinePrev(new Point(0, lineNo + 1 + index));
                            rungObject.AddRungElement(newLine);
                        }//for (int index = 0; index < newRungElement.GetNoOfInputPositions(); index++)
                        if (newRungElement.GetRungElementSize().Height > 1)
                        {
                            if (rungObject.GetLadderLines() <= (lineNo + newRungElement.GetRungElementSize().Height))
                            {
                                rungObject.SetLadderLines(lineNo + newRungElement.GetRungElementSize().Height + 1);
                            }
                        }//if
                        if ((newRungElement.GetNoOfInputPositions() > 1 || newRungElement.GetCoilType() == (int)CoilTypes.VerticalLine)
                            && newRungElement.GetEndPosition(0).Y + newRungElement.GetRungElementSize().Height > rungObject.GetLadderLines())
                            rungObject.SetLadderLines(newRungElement.GetEndPosition(0).Y + newRungElement.GetRungElementSize().Height);
                        else if (newRungElement.GetRungElementSize().Height >= rungObject.GetLadderLines())
                            rungObject.SetLadderLines(newRungElement.GetEndPosition(0).Y + 1);
                    }
                    else
                        rungObject.SetLadderColumns(newRungElement.EndPosition.X + 1);
                    else
                    {
                        // Output-equivalent elements past the last column do not wrap. The column
                        // count is set to their end column, whereas other elements with an unfixed
                        // rail get their end column plus one. When AdjustRungElementPosition
                        // wrapped the element, the snapshot taken after that wrap is pushed as a
                        // ContinuationLine undo item.
                        rungObject.SetLadderColumns(newRungElement.EndPosition.X);

                        if (needUndo)
                            if (currentUndoStack != null)
                            {
                                noOfUndoOperation++;
                                currentUndoStack.PushItem(
                                new ActionDataItem(
                                    UndoRedoActionType.ContinuationLine,
                                    rungObject.RungIndex,
                                    currentSelectedPosition,
                                    copyOfOriginalRung,
                                    noOfUndoOperation
                                ));
                            }
                    }
        }

        /// <summary>
        /// Adds an intruction at the specified position if possible. <para/>
        /// Added the corresponding undo actions to the undo list. <para/>
        /// Sets the currentSelPosition to the position of the newly added Rung Element.
        /// </summary>
        public bool AddRungElement(
            Point startPoint,
            int coilType,
            List<OperandStruct> symbolRefSource,
            EnumDataTypes dataType,
            ref Point currentSelPosition,
            bool isEditCoil,
            CommonInterfaces.RungManagement.IStack currentUndoStack
            )
        {
            // Operands are set by index, in list order. A WordRead field sets MacroReadWrite to 1
            // and an SOT field sets MacroStartingType to 1. This loop never sets either flag back
            // to 0, so a single matching field is enough.
            IRungElement newRungElement = Rung.NewRungElementFromCoilType(coilType, startPoint, symbolTable);

            for (int index = 0; index < symbolRefSource.Count; index++)
            {
                newRungElement.SetOperand(index, symbolRefSource[index]);

                switch (symbolRefSource[index].EnumOperandFieldType)
                {
                    case EnumOperandFieldType.WordRead:
                        newRungElement.MacroReadWrite = 1;
                        break;

                    case EnumOperandFieldType.SOT:
                        newRungElement.MacroStartingType = 1;
                        break;
                }
            }
            // A data type of -1 means none was given. Any other value requires the element to be
            // an AdvancedInstruction, because the cast throws InvalidCastException otherwise.
            if (dataType != (EnumDataTypes)(-1))
                ((DataClasses.Instructions.AdvancedInstructions.AdvancedInstruction)newRungElement).SetDataType(dataType);
            return Add(newRungElement, startPoint, ref currentSelPosition, isEditCoil, currentUndoStack);
        }

        /// <summary>
        /// Adds an intruction at the specified position if possible. <para/>
        /// Added the corresponding undo actions to the undo list. <para/>
        /// Sets the currentSelPosition to the position of the newly added Rung Element.
        /// </summary>
        public bool AddRungElement(
            Point startPoint,
            int coilType,
            List<OperandStruct> symbolRefSource,
            string[] communicationData,
            ref Point ptCurrentSelPosition,
            bool bIsEditCoil,
            CommonInterfaces.RungManagement.IStack currentUndoStack
            )
        {
            // Operand handling matches the data-type overload, except that only WordRead is
            // checked here and no SOT flag is set.
            IRungElement newRungElement = Rung.NewRungElementFromCoilType(coilType, startPoint, symbolTable);
            for (int iIndex = 0; iIndex < symbolRefSource.Count; iIndex++)
            {
                newRungElement.SetOperand(iIndex, symbolRefSource[iIndex]);

                if (symbolRefSource[iIndex].EnumOperandFieldType == EnumOperandFieldType.WordRead)
                {
                    newRungElement.MacroReadWrite = 1;
                }
            }
            //For MSG Instruction

            if (communicationData.Length != 0)
            {
                // Communication data is stored only when some is present. The element is sized to
                // the array first, then each string goes into the slot with the same index.
                newRungElement.SetCommunicationDataSize(communicationData.Length);
                for (int iIndex = 0; iIndex < communicationData.Length; ++iIndex)
                {
                    newRungElement.SetCommunicationData(iIndex, communicationData[iIndex]);
                }
            }
            return Add(newRungElement, startPoint, ref ptCurrentSelPosition, bIsEditCoil, currentUndoStack);
        }

        /// <summary>
        /// Adds an intruction at the specified position if possible. <para/>
        /// Added the corresponding undo actions to the undo list. <para/>
        /// Sets the currentSelPosition to the position of the newly added Rung Element.
        /// </summary>
        public bool AddRungElement(
            Point startPoint,
            int coilType,
            List<OperandStruct> symbolRefSource,
            global::CommonInterfaces.IRungElementConfiguration rungElementConfigurationData,
            ref Point ptCurrentSelPosition,
            bool bIsEditCoil,
            CommonInterfaces.RungManagement.IStack currentUndoStack
            )
        {
            // Builds the element and sets its operands in list order before handing it to Add. No
            // operand field type is checked, so MacroReadWrite and MacroStartingType keep whatever
            // the new element starts with.
            IRungElement newRungElement = Rung.NewRungElementFromCoilType(coilType, startPoint, symbolTable);

            for (int iIndex = 0; iIndex < symbolRefSource.Count; iIndex++)
            {
                newRungElement.SetOperand(iIndex, symbolRefSource[iIndex]);
            }

            // Configuration for App Instruction and Read Advanced Instruction
            newRungElement.RungElementConfiguration = rungElementConfigurationData;

            return Add(newRungElement, startPoint, ref ptCurrentSelPosition, bIsEditCoil, currentUndoStack);
        }

        /// <summary>
        /// Removes the element that occupies the place of the element about to be added
        /// and returns it in originalRungElement; the elements under a wider one are kept in
        /// displacedRungElements.
        /// </summary>
        public void PreAddRungElement(IRungElement rungElement, ref IRungElement originalRungElement, Point currentStartPosition, bool isEditCoil)
        {
            // Three cases, by the kind of the new element. A vertical line replaces only the
            // vertical line in its cell. An element wider than one cell clears every cell it will
            // span. Any other element replaces the non-vertical element covering its cell. Only
            // the first and third cases fill originalRungElement.
            if ((int)CoilTypes.VerticalLine == rungElement.GetCoilType())
            {
                originalRungElement = rungObject.GetVerticalLineAt(currentStartPosition);
                if (originalRungElement != null)
                    rungObject.DeleteVerticalLineAtPosition(currentStartPosition);
            }
            else if (rungElement.GetRungElementSize().Width > 1)
            {
                // Each covered cell is checked. A covering element is deleted at its own first
                // cell and kept in displacedRungElements so that Add can restore it if the rung
                // refuses the new element. A 3-wide element at (2,0) checks cells 2, 3 and 4 of
                // row 0.
                IRungElement coveringElement = null;
                int elementWidth = rungElement.GetRungElementSize().Width;
                for (int index = 0; index < elementWidth; index++)
                {
                    Point currentPoint = new Point(currentStartPosition.X + index, currentStartPosition.Y);
                    coveringElement = rungObject.GetNonVerticalLineCovering(currentPoint);
                    if (coveringElement != null)
                    {
                        rungObject.DeleteNonVerticalLineAtPosition(coveringElement.GetStartPosition(0));
                        displacedRungElements.Add(coveringElement);
                    }
                }
            }
            else
            {
                // Deleting at the covering element's start rather than at the clicked cell removes
                // a multi-cell element even when the click falls in one of its later cells.
                originalRungElement = rungObject.GetNonVerticalLineCovering(currentStartPosition);
                if (originalRungElement != null)
                    rungObject.DeleteNonVerticalLineAtPosition(originalRungElement.StartPosition);
            }
        }

        /// <summary>
        /// Moves the element to be added next to the right power rail, wrapping it to a
        /// new line when the rail is fixed and the element does not fit.
        /// </summary>
        public void AdjustRungElementPosition(IRungElement rungElementToAdd, Point currentSelPosition, ref bool needUndo)
        {
            // ladderColumns is read before any change, so the alignment below uses the column
            // count from the start of the call.
            int ladderColumns = rungObject.GetLadderColumns();

            // Whatever covers the last column on the element's row is removed first, because the
            // element is placed to end at that column. It joins displacedRungElements so that a
            // refused add can restore it.
            IRungElement lastColumnElement = rungObject.GetNonVerticalLineCovering(new Point(ladderColumns - 1, rungElementToAdd.StartPosition.Y));
            if (lastColumnElement != null)
            {
                rungObject.DeleteNonVerticalLineAtPosition(lastColumnElement.GetStartPosition(0));
                displacedRungElements.Add(lastColumnElement);
            }

            // The element does not fit when its start column plus its width is greater than the
            // column count. With 10 columns, a 3-wide element at column 8 would need columns 8 to
            // 10, so it does not fit.
            if (currentSelPosition.X + rungElementToAdd.GetRungElementSize().Width > ladderColumns)
            {
                if (WindLDROptionsData.LadderPreferences.IsRPRFixed)
                {
                    int currentColumns = rungObject.GetLadderColumns();
                    int lineNo = rungElementToAdd.GetStartPosition(0).Y;
                    int column = rungElementToAdd.GetStartPosition(0).X;
                    int firstRung = lineNo;
                    IRungElement underlyingRungElement = null;

                    // The same search as in PostAddRungElement: go down from the element's row
                    // while CheckNoVerticalLine is false, then place the element on the line
                    // after.
                    while (!rungObject.CheckNoVerticalLine(lineNo))
                    {
                        lineNo++;
                    }
                    underlyingRungElement = rungObject.GetNonVerticalLineCovering(new Point(0, lineNo + 1));

                    // When column 0 of that line is taken, one ladder line per row of the
                    // element's height is inserted, at lineNo + 1, lineNo + 2 and so on. A 2-high
                    // element inserts lines at lineNo + 1 and lineNo + 2.
                    if (underlyingRungElement != null)
                    {
                        int elementHeight = rungElementToAdd.GetRungElementSize().Height;
                        for (int index = 1; index <= elementHeight; index++)
                        {
                            rungObject.SetLadderLines(rungObject.AddLadderLine(new Point(0, lineNo + index)));
                        }
                    }

                    if (rungElementToAdd.ShouldPlaceNextToRPR())
                    {
                        // Right-aligns a rail-side element on the new row. With 10 columns and
                        // width 2, horizontal lines fill columns 1 to 7 and the element starts at
                        // column 8.
                        int elementIndex = ladderColumns - rungElementToAdd.GetRungElementSize().Width - 1;
                        for (int index = 0; index < elementIndex; index++)
                        {
                            IRungElement newLine = new DataClasses.Instructions.LineElements.HorizontalLine(new Point(1 + index, lineNo + 1), 1);
                            rungObject.AddRungElement(newLine);
                        }
                        rungElementToAdd.SetStartPosition(0, new Point(ladderColumns - rungElementToAdd.GetRungElementSize().Width, lineNo + 1));
                    }
                    else
                    {
                        rungElementToAdd.SetStartPosition(0, new Point(1, lineNo + 1));
                    }

                    IRungElement lineElement;
                    // Lines from the element's old column up to the column before the last join
                    // the original row to the continuation mark. currentColumns equals
                    // ladderColumns, because nothing above changes the column count.
                    for (int index = column; index < currentColumns - 1; index++)
                    {
                        lineElement = Rung.NewRungElementFromCoilType((int)CoilTypes.HorizontalLine, new Point(index, firstRung), symbolTable);
                        rungObject.AddRungElement(lineElement);
                    }

                    // Only one pair of continuation marks is placed here, whatever the input
                    // count. continuationLineNo is raised once per wrap and written as both the
                    // next and previous number of both marks, so the two marks share a number that
                    // differs from earlier pairs made by this RungView.
                    lineElement = Rung.NewRungElementFromCoilType((int)CoilTypes.ContinuationLineNext, new Point(currentColumns - 1, firstRung), symbolTable);
                    continuationLineNo++;
                    lineElement.NextContinuationNo = lineElement.PrevContinuationNo = continuationLineNo;
                    rungObject.AddRungElement(lineElement);

                    lineElement = Rung.NewRungElementFromCoilType((int)CoilTypes.ContinuationLinePrev, new Point(0, lineNo + 1), symbolTable);
                    lineElement.NextContinuationNo = lineElement.PrevContinuationNo = continuationLineNo;
                    rungObject.AddRungElement(lineElement);

                    // For elements wider than one cell, the line count is raised to lineNo +
                    // height + 1 when it does not already exceed lineNo + height.
                    if (rungElementToAdd.GetRungElementSize().Width > 1)
                    {
                        if (rungObject.GetLadderLines() <= (lineNo + rungElementToAdd.GetRungElementSize().Height))
                        {
                            rungObject.SetLadderLines(lineNo + rungElementToAdd.GetRungElementSize().Height + 1);
                        }
                    }
                    // needUndo tells PostAddRungElement to log a ContinuationLine undo item.
                    // Returning here skips the right-alignment steps below, since the element
                    // already has its wrapped position.
                    needUndo = true;
                    return;
                }
                // With an unfixed rail the grid grows to fit instead. The 3-wide element at column
                // 8 sets the column count to 11 and keeps its start column.
                rungObject.SetLadderColumns(currentSelPosition.X + rungElementToAdd.GetRungElementSize().Width);
                return;
            }

            // When the element fits, horizontal lines fill the cells from its start column up to
            // its right-aligned place. With 10 columns, start 3 and width 2, five lines go to
            // columns 3 to 7, and the element moves to column 8 at the end of this method.
            int lineCount = ladderColumns - currentSelPosition.X - rungElementToAdd.GetRungElementSize().Width;
            for (int index = 0; index < lineCount; index++)
            {
                IRungElement newLine = new DataClasses.Instructions.LineElements.HorizontalLine(
                    new Point(currentSelPosition.X + index, rungElementToAdd.GetStartPosition(0).Y), 1);
                rungObject.AddRungElement(newLine);
            }

            // For a taller element, the rows below its start (offsets 1 up to height minus 1) are
            // scanned across every column for any non-vertical element. On the first hit, ladder
            // lines are inserted from that offset to the bottom of the element. With height 3 and
            // a blocking element at offset 2, the loop ends with lineOffset 3, the decrement makes
            // it 2, and one line is inserted at start row + 2.
            if (rungElementToAdd.GetRungElementSize().Height > 1)
            {
                IRungElement blockingElement = null;
                int lineOffset = 1;
                while (blockingElement == null && lineOffset < rungElementToAdd.GetRungElementSize().Height)
                {
                    for (int columnIndex = 0; blockingElement == null && columnIndex < rungObject.GetLadderColumns(); columnIndex++)
                    {
                        blockingElement = rungObject.GetNonVerticalLineCovering(new Point(columnIndex, rungElementToAdd.StartPosition.Y + lineOffset));
                    }
                    lineOffset++;
                }
                if (blockingElement != null)
                {
                    lineOffset--;
                    int elementHeight = rungElementToAdd.GetRungElementSize().Height;
                    for (int index = lineOffset; index < elementHeight; index++)
                    {
                        int ladderLines = rungObject.AddLadderLine(new Point(0, rungElementToAdd.StartPosition.Y + index));
                        rungObject.SetLadderLines(ladderLines);
                    }
                }
            }

            // If the element still reaches below the rung, height minus 1 lines are inserted under
            // its start row. A 3-high element at row 1 in a 3-line rung needs 4 lines, so lines
            // are inserted at rows 2 and 3.
            if (rungElementToAdd.GetRungElementSize().Height > 1)
            {
                if (rungElementToAdd.GetRungElementSize().Height + rungElementToAdd.GetStartPosition(0).Y > rungObject.GetLadderLines())
                {
                    int elementHeight = rungElementToAdd.GetRungElementSize().Height;
                    for (int index = 1; index < elementHeight; index++)
                    {
                        int ladderLines = rungObject.AddLadderLine(new Point(0, rungElementToAdd.GetStartPosition(0).Y + index));
                        rungObject.SetLadderLines(ladderLines);
                    }
                }
            }

            // Final placement against the right rail on the element's row, at the column count
            // minus the width: column 8 for a 2-wide element in 10 columns.
            rungElementToAdd.SetStartPosition(0, new Point(ladderColumns - rungElementToAdd.GetRungElementSize().Width, rungElementToAdd.GetStartPosition(0).Y));
        }

        /// <summary>
        /// Returns the index of this rung if the mouse point lies in its comment area, otherwise -1.
        /// </summary>
        public int GetRungIndexForCommentArea(Rectangle clientRectangle, Point mousePoint)
        {
            int rungIndex = -1;
            // The test uses the rung's start pixel without subtracting any scroll offset, so
            // mousePoint has to be in the same unscrolled coordinates.
            int rungTop = (int)rungObject.GetStartPixel();

            // With comments hidden the comment area has no height, so -1 is returned before any
            // rectangle is built.
            if (!WindLDROptionsData.LadderPreferences.CanDisplayRungComment)
                return rungIndex;

            int left = WindLDROptionsData.LadderPreferences.GetReferenceArea().X + 2;
            int top = rungTop;

            // The area runs from two pixels right of the reference column to the client's right
            // edge. Its height comes to OffsetToLadderArea, the height of the displayed comment
            // lines: with 2 lines of height 12 it is 24 pixels tall.
            Rectangle commentArea = new Rectangle(
                left,
                top,
                WindLDROptionsData.LadderPreferences.ClientSize.Width - left,
                rungTop + OffsetToLadderArea() - top);

            if (commentArea.Contains(mousePoint))
                rungIndex = rungObject.RungIndex;

            return rungIndex;
        }

        /// <summary>
        /// Returns the index of the following rung if the mouse point lies on the separator below this rung, otherwise -1.
        /// </summary>
        public int GetRungIndexForRungSeperator(Rectangle clientRectangle, Point mousePoint)
        {
            int rungIndex = -1;
            // As in the comment-area test, unscrolled pixels are used. The separator starts at the
            // rung's bottom, which is its start pixel plus its pixel size.
            int rungBottom = (int)(rungObject.GetStartPixel() + rungObject.GetRungSizeInPixels());

            if (!WindLDROptionsData.LadderPreferences.CanDisplayRungComment)
                return rungIndex;

            int left = WindLDROptionsData.LadderPreferences.GetReferenceArea().X + 2;
            int top = rungBottom;
            // The separator height in pixels is the separator line count times the average
            // character height, truncated: 1 line at 12.5 pixels gives 12.
            int seperatorHeight = (int)(WindLDROptionsData.LadderPreferences.RungSeperatorHeight * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight);

            // The hit area's height is the separator height plus this rung's OffsetToLadderArea: a
            // 12-pixel separator with 24 pixels of comment gives 36.
            Rectangle seperatorArea = new Rectangle(
                left,
                top,
                WindLDROptionsData.LadderPreferences.ClientSize.Width - left,
                rungBottom + seperatorHeight + OffsetToLadderArea() - top);

            // A hit returns RungIndex + 1, the index that follows this rung, not this rung's own
            // index.
            if (seperatorArea.Contains(mousePoint))
                rungIndex = rungObject.RungIndex + 1;

            return rungIndex;
        }

        private void DrawRungComment(Graphics graphics,
            int startPixel,
            long scrollPos,
            int startLineNumber,
            int noOfCommentLines)
        {
            // The text box is created before the try so that the finally block disposes it on
            // every exit, including the early return when comments are hidden.
            UserControls.HtmlRichTextBox textBox = new UserControls.HtmlRichTextBox();
            try
            {
                if (!WindLDROptionsData.LadderPreferences.CanDisplayRungComment)
                    return;

                if (rungObject.IsRungSelected())
                {
                    // A selected rung gets a background band from the left edge across the client
                    // width, with its top and bottom scaled by the DPI ratio. The band's bottom
                    // sits one pixel below the comment lines.
                    int selectionLeft = (int)(scrollPos * GetDPIRatio(graphics));
                    int selectionTop = (int)(startPixel * GetDPIRatio(graphics));
                    int selectionWidth = (int)(scrollPos + WindLDROptionsData.LadderPreferences.ClientSize.Width * GetDPIRatio(graphics) - selectionLeft);
                    int selectionHeight = (int)((startPixel
                        + NumberOfRungCommentLinesToDisplay() * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight + 1d)
                        * GetDPIRatio(graphics) - selectionTop);
                    Rectangle selectionRect = new Rectangle(0, selectionTop, selectionWidth, selectionHeight);
                    graphics.FillRectangle(new SolidBrush(WindLDROptionsData.LadderPreferences.CursorBackColor), selectionRect);
                }

                // Left and top are scaled by both the DPI ratio and the page scale and rounded up
                // with Ceiling. The height is (OffsetToLadderArea * ratio + comment line count) *
                // page scale, so 2 lines of 12 pixels at ratio 1 and scale 1 give 26.
                int commentRectLeft = (int)(Math.Ceiling
                    (WindLDROptionsData.LadderPreferences.GetReferenceArea().X * GetDPIRatio(graphics) * graphics.PageScale));

                int commentRectTop = (int)(Math.Ceiling
                    (startPixel * GetDPIRatio(graphics) * graphics.PageScale));

                Rectangle commentDrawRect = new Rectangle(
                    commentRectLeft,
                    commentRectTop,
                    (int)(Math.Ceiling
                        ((WindLDROptionsData.LadderPreferences.ClientSize.Width - commentRectLeft) * GetDPIRatio(graphics) * graphics.PageScale)),
                    (int)(Math.Ceiling
                        ((OffsetToLadderArea() * GetDPIRatio(graphics) + NumberOfRungCommentLinesToDisplay()) * graphics.PageScale)));

                // The zoom font is rebuilt with the first style the family supports among Regular,
                // Bold and Italic, in that order. fontStyle stays Regular when none of the three
                // is available.
                Font zoomFont = WindLDROptionsData.LadderPreferences.ZoomRungFont;
                FontFamily fontFamily = new FontFamily(zoomFont.Name);
                FontStyle fontStyle = FontStyle.Regular;
                if (fontFamily.IsStyleAvailable(FontStyle.Regular))
                    fontStyle = FontStyle.Regular;
                else if (fontFamily.IsStyleAvailable(FontStyle.Bold))
                    fontStyle = FontStyle.Bold;
                else if (fontFamily.IsStyleAvailable(FontStyle.Italic))
                    fontStyle = FontStyle.Italic;

                textBox.Font = new Font(zoomFont, fontStyle);

                // The stored comment is loaded as HTML and read back as RTF, which
                // Graphics_DrawRtfText renders into the rectangle on the global background color.
                // When IsRungCommented is true the text takes CommentRungColor.
                textBox.AddHTML(rungObject.RungComment);

                if (rungObject.IsRungCommented())
                {
                    textBox.ForeColor = WindLDROptionsData.LadderPreferences.CommentRungColor;
                }

                string rtfText = textBox.Rtf;

                Graphics_DrawRtfText.SetBackColor(GlobalObjects.BackgroundColor);
                Graphics_DrawRtfText.DrawRtfText(graphics, rtfText, commentDrawRect);
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                textBox.Dispose();
                textBox = null;
            }
        }

        private void DisplayRung(Graphics graphicsObject, int startPixel, bool isMonitoring, Rectangle drawRectangle, long scrollPos)
        {
            // Nothing is drawn when the ladder diagram is hidden or when isMonitoring is true;
            // Draw always passes false.
            if (!WindLDROptionsData.LadderPreferences.CanDisplayLadderDiagram)
                return;

            if (isMonitoring)
                return;

            // The selection background is painted only while GlobalObjects.DrawAll is set, and
            // PrintRung sets it to true.
            if (GlobalObjects.DrawAll)
            {
                if (rungObject.IsRungSelected() || rungObject.IsRungPartSelected())
                {
                    Rectangle selectionRectangle;
                    if (rungObject.IsRungPartSelected())
                    {
                        int yLowerLimit = Math.Min(rungObject.UpperLeft.Y, rungObject.LowerRight.Y);
                        int yUpperLimit = Math.Max(rungObject.UpperLeft.Y, rungObject.LowerRight.Y);
                        int xLowerLimit = Math.Min(rungObject.UpperLeft.X, rungObject.LowerRight.X);
                        int xUpperLimit = Math.Max(rungObject.UpperLeft.X, rungObject.LowerRight.X);

                        int left = (int)(-scrollPos
                            + WindLDROptionsData.LadderPreferences.GetReferenceArea().X
                            + (WindLDROptionsData.LadderPreferences.CoilWidth
                            + WindLDROptionsData.LadderPreferences.LadderLineWidth) * xLowerLimit * GetDPIRatio(graphicsObject));
                        int top = (int)(startPixel
                            + WindLDROptionsData.LadderPreferences.GetRungElementHeight() * yLowerLimit * GetDPIRatio(graphicsObject));
                        int width = (int)(-scrollPos
                            + WindLDROptionsData.LadderPreferences.GetReferenceArea().X
                            + (WindLDROptionsData.LadderPreferences.CoilWidth
                            + WindLDROptionsData.LadderPreferences.LadderLineWidth) * (xUpperLimit + 1) * GetDPIRatio(graphicsObject)) - left;
                        int height = (int)((startPixel
                            + WindLDROptionsData.LadderPreferences.GetRungElementHeight() * (yUpperLimit + 1) + 1) * GetDPIRatio(graphicsObject)) - top;

                        selectionRectangle = new Rectangle(left, top, width, height);
                        // The border color fills the whole rectangle and the back color fills a
                        // copy shrunk by 6 pixels on each side, which leaves a 6-pixel border.
                        Rectangle innerRectangle = new Rectangle(left, top, width, height);
                        innerRectangle.Inflate(-6, -6);
                        graphicsObject.FillRectangle(new SolidBrush(WindLDROptionsData.LadderPreferences.CursorBorderColor), selectionRectangle);
                        graphicsObject.FillRectangle(new SolidBrush(WindLDROptionsData.LadderPreferences.CursorBackColor), innerRectangle);
                    }
                    else
                    {
                        // A whole-rung selection paints a band across the client width over all
                        // ladder lines, one pixel taller than the lines themselves.
                        int left = 0;
                        int top = (int)(startPixel * GetDPIRatio(graphicsObject));
                        Size clientSize = WindLDROptionsData.LadderPreferences.ClientSize;
                        int width = (int)(clientSize.Width * GetDPIRatio(graphicsObject) - left);
                        int height = (int)((startPixel
                            + WindLDROptionsData.LadderPreferences.GetRungElementHeight() * rungObject.GetLadderLines() + 1)
                            * GetDPIRatio(graphicsObject) - top);
                        selectionRectangle = new Rectangle(left, top, width, height);
                        graphicsObject.FillRectangle(new SolidBrush(WindLDROptionsData.LadderPreferences.CursorBackColor), selectionRectangle);
                    }
                }
            }

            // Line numbers are drawn before the elements, and the views are rebuilt right before
            // the loop so it draws the rung's current elements.
            DisplayRungIndex(graphicsObject, startPixel, scrollPos, drawRectangle);
            CreateRungView();

            for (int index = 0; index < rungElementViews.Count; index++)
            {
                // startPoint is the same for every element: the negated horizontal scroll and the
                // ladder's top pixel.
                Point startPoint = new Point((int)(-scrollPos), startPixel);
                InstructionsView.RungElementView rungElementView = rungElementViews[index];
                if (rungElementView != null)
                {
                    // The current symbol table is handed to each view before it draws.
                    rungElementView.SymbolTable = symbolTable;
                    int coilType = rungElementView.RungElement.GetCoilType();
                    Point startPosition = rungElementView.RungElement.StartPosition;
                    Point endPosition = rungElementView.RungElement.EndPosition;
                    Size elementSize = rungElementView.RungElement.GetRungElementSize();

                    // Power rails and continuation marks are always drawn. Other elements are
                    // drawn only when their cells overlap drawRectangle, read as a range of
                    // logical cells. An element spanning columns 3 to 5 and rows 1 to 2 is drawn
                    // for a drawRectangle with Left 4, because its end column 5 is greater than 4.
                    if (coilType == (int)CoilTypes.LeftPowerRail
                        || coilType == (int)CoilTypes.RightPowerRail
                        || coilType == (int)CoilTypes.ContinuationLineNext
                        || coilType == (int)CoilTypes.ContinuationLinePrev
                        || (endPosition.X > drawRectangle.Left
                            && startPosition.X <= drawRectangle.Right
                            && endPosition.Y + elementSize.Height - 1 >= drawRectangle.Top
                            && startPosition.Y <= drawRectangle.Bottom))
                    {
                        // Before drawing, the element is told how many comment lines and mnemonic
                        // lines the rung shows, with 0 mnemonic lines when there is no list. Its
                        // IsModified flag is cleared once it has been drawn.
                        rungElementView.RungElement.RungCommentLineCount = rungObject.GetNumberOfRungCommentLinesToDisplay();
                        CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList = rungObject.GetMnemonicList();
                        if (mnemonicList != null && mnemonicList.GetMnemonicCount() > 0)
                            rungElementView.RungElement.RungMnemonicLineCount = mnemonicList.GetMnemonicCount();
                        else
                            rungElementView.RungElement.RungMnemonicLineCount = 0;

                        rungElementView.Draw(graphicsObject, startPoint, rungObject.IsRungCommented());
                        rungElementView.RungElement.IsModified = false;
                    }
                }
            }
        }

        private void DrawRungSelectionFrame(Graphics graphicsObject, Rectangle clientRectangle)
        {
            // Outlines the rectangle from GetScreenSelectionRectangle with a 6-pixel pen in the
            // cursor border color; that rectangle is empty when nothing is selected.
            Rectangle selectionRectangle = GetScreenSelectionRectangle(graphicsObject, clientRectangle);
            graphicsObject.DrawRectangle(
                new Pen(new SolidBrush(WindLDROptionsData.LadderPreferences.CursorBorderColor), 6f),
                selectionRectangle);
        }

        public bool ShouldDrawRungElment(IRungElement rungElement)
        {
            // A null element and both power rails always count as visible.
            if (
                rungElement == null
                || rungElement.GetCoilType() == (int)CoilTypes.RightPowerRail
                || rungElement.GetCoilType() == (int)CoilTypes.LeftPowerRail
                )
                return true;

            // Both end cells are turned into screen points and then passed through
            // ScreenPointToLadderPoint with the stored clientRectangle. The answer therefore
            // depends on the rectangle from the last Draw, Print or GetScreenSelectionRectangle
            // call.
            Point startPoint = CoordinatesConverstion.GetScreenPointFromLogicalPoint(
                rungObject, rungElement.StartPosition);
            Point endPoint = CoordinatesConverstion.GetScreenPointFromLogicalPoint(
                rungObject, rungElement.EndPosition);

            Point logicalStartPoint = CoordinatesConverstion.ScreenPointToLadderPoint(startPoint, clientRectangle);
            Point logicalEndPoint = CoordinatesConverstion.ScreenPointToLadderPoint(endPoint, clientRectangle);


            // The element counts as visible when either end lies in the client rectangle, or when
            // it spans that rectangle fully from top to bottom or from left to right. The spanning
            // tests use the screen points.
            if (clientRectangle.Contains(logicalStartPoint) || clientRectangle.Contains(logicalEndPoint))
                return true;

            if (startPoint.Y < clientRectangle.Top && endPoint.Y > clientRectangle.Bottom)
                return true;

            if (startPoint.X < clientRectangle.Left && endPoint.X > clientRectangle.Right)
                return true;

            return false;
        }


        #region Display Mnemonics

        public void DisplayMnemonics(Graphics graphicsObject, int startPixel, int startLine, int endLine)
        {
            // currentLine counts the visible mnemonic lines and sets each line's vertical
            // position; numberOfLinesToprint is raised alongside it.
            int currentLine = 0;
            int noOfMnemonics = 0;
            int numberOfLinesToprint = 0;

            CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList = rungObject.GetMnemonicList();

            if (mnemonicList != null)
                noOfMnemonics = mnemonicList.GetMnemonicCount();

            // Stops when mnemonics are hidden, when there is no list or no entry, or when the
            // listing would start below the client area.
            if (!WindLDROptionsData.LadderPreferences.CanDisplayMnemonics
                || mnemonicList == null
                || noOfMnemonics <= 0
                || startPixel > WindLDROptionsData.LadderPreferences.ClientSize.Height)
                return;

            // A selected rung gets a background band as tall as its mnemonic lines.
            if (rungObject.IsRungSelected())
            {
                int iYStartPos = (int)(startPixel * GetDPIRatio(graphicsObject));
                int iWidth = (int)(WindLDROptionsData.LadderPreferences.ClientSize.Width * GetDPIRatio(graphicsObject));
                int iHeight = (int)(rungObject.GetNumberOfMnemonicLinesToDisplay() * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight * GetDPIRatio(graphicsObject));
                Rectangle rect = new Rectangle(0, iYStartPos, iWidth, iHeight);
                graphicsObject.FillRectangle(new SolidBrush(WindLDROptionsData.LadderPreferences.CursorBackColor), rect);
            }
            int currentMachineCode = 0;
            // The address shown on the first command line is the rung's start address, halved for
            // the IsOpenNet PLC type. Each visible mnemonic then moves it on by its machine code
            // size.
            currentMachineCode = CalculateMnemonicsAddress();

            LadderPreferences ladderPreferences = WindLDROptionsData.LadderPreferences;
            string mnemonicString = string.Empty;

            int operandCount = -1;

            for (int currentMnemonicIndex = 0; currentMnemonicIndex < noOfMnemonics; currentMnemonicIndex++)//this is for simplified form of display as it will include comment also.
            {
                System.Text.StringBuilder mnemonicDisplay = new StringBuilder();
                CommonInterfaces.LadderCompiler.IMnemonic currentMnemonic = mnemonicList.GetMnemonic(currentMnemonicIndex);
                bool isAppendDataTypeToMnemonics = false;

                // A null entry ends the whole listing; it does not just skip that entry.
                if (currentMnemonic == null)
                    return;

                // Hidden mnemonics take no line and do not move the address on.
                if (currentMnemonic.IsMnemonicVisible)
                {
                    mnemonicString = string.Empty;
                    string operand = currentMnemonic.Operand;
                    if (ladderPreferences.CanShowTagName)
                    {
                        // With tag names shown, the text comes from GetMnemonicString; otherwise
                        // it comes from GetMnemonicStringWithAllocationNumber.
                        mnemonicString = currentMnemonic.GetMnemonicString(symbolTable);
                        // For each adjacent pair in SpecialCharacterBytes that
                        // GlobalFunctions.IsSpecialCharacter accepts, one character at a fixed
                        // offset from the pair index is replaced by a period. This happens only
                        // when the string is long enough and the checked character is not already
                        // a period.
                        for (int i = 0; i < (currentMnemonic.SpecialCharacterBytes.Length - 1); i++)
                        {
                            if (GlobalFunctions.IsSpecialCharacter(currentMnemonic.SpecialCharacterBytes[i + 1], currentMnemonic.SpecialCharacterBytes[i]))
                            {
                                int index = 15;
                                if ((mnemonicString.Length >= (i + index)) && mnemonicString[i + 8] != '.')
                                {
                                    mnemonicString = mnemonicString.Remove(i + index, 1);
                                    mnemonicString = mnemonicString.Insert(i + index, ".");
                                }
                            }
                        }

                        // DLOG and TRACE set a counter to 0, which this same mnemonic then raises
                        // to 1. The next visible mnemonic raises it to 2, is shown as its operand
                        // indented by 7 spaces with its data type appended, and resets the counter
                        // to -1.
                        if (currentMnemonic.MnemonicCommand.Equals("DLOG") || currentMnemonic.MnemonicCommand.Equals("TRACE"))
                            operandCount = 0;

                        if (operandCount > -1)
                            operandCount++;

                        //We dont need to display the 2nd operand of the DLOG instruction,
                        //since it will be displayed by its Comment.
                        if (operandCount == 2)
                        {
                            mnemonicString = string.Empty.PadLeft(7, ' ') + currentMnemonic.Operand;
                            isAppendDataTypeToMnemonics = true;
                            operandCount = -1;
                        }
                    }
                    else
                    {
                        mnemonicString = currentMnemonic.GetMnemonicStringWithAllocationNumber(symbolTable);
                    }

                    string tempString = string.Empty;
                    // The dashes are turned into spaces and the text is trimmed to find its core.
                    // Only that core is replaced by its culture-specific form, so the surrounding
                    // dashes and spacing stay as they were.
                    tempString = mnemonicString.Replace('-', ' ').Trim();
                    if (!string.IsNullOrEmpty(tempString))
                        mnemonicString = mnemonicString.Replace(tempString, GlobalFunctions.ConvertToCultureSpecificString(tempString));

                    Rectangle rectangle = new Rectangle();

                    // Each line sits at startPixel + line * average character height. Only Left
                    // and Top of this rectangle are used below.
                    rectangle = new Rectangle(
                        ladderPreferences.GetReferenceArea().X + 2,
                        (int)(startPixel + (currentLine) * ladderPreferences.AvrageCharacterHeight),
                        ladderPreferences.ClientSize.Width,
                        (int)(startPixel + (currentLine + 1) * ladderPreferences.AvrageCharacterHeight));
                    
                    if (ladderPreferences.CanShowTagName)
                        if (currentMnemonic.MnemonicCommand.Length != 0 && !isAppendDataTypeToMnemonics)
                        {
                            // Command lines begin with the address as five zero-padded digits and
                            // a space, then the text padded to 14 characters; address 42 shows as
                            // 00042.
                            mnemonicDisplay.Append(
                                currentMachineCode.ToString().PadLeft(5, '0') + " "
                                + mnemonicString.PadRight(14, ' '));
                        }
                        else if (((Mnemonic)currentMnemonic).OperandSettingDataType == EnumOperandSettingDataType.EmptyField)
                        {
                            // Operand lines with an EmptyField setting show the padded text alone.
                            // Other operand lines go through AppendDataTypeToMnemonics, which
                            // takes the setting value from the next mnemonic in the list.
                            mnemonicDisplay.Append(mnemonicString.PadRight(14, ' '));
                        }
                        else
                        {
                            CommonInterfaces.LadderCompiler.IMnemonic numberOfSetting = mnemonicList.GetMnemonic(currentMnemonicIndex+1);

                            AppendDataTypeToMnemonics(mnemonicDisplay, currentMnemonic, numberOfSetting, mnemonicString);//this will show the decimal value.
                        }
                    else
                        if (currentMnemonic.MnemonicCommand.Length != 0)
                        {
                            mnemonicDisplay.Append(currentMachineCode.ToString().PadLeft(5, '0') + " " + mnemonicString.PadRight(14, ' '));
                        }
                        else
                        {
                            mnemonicDisplay.Append(mnemonicString.PadRight(14, ' '));
                        }

                    // The address is moved on before the startLine and endLine checks, so skipped
                    // lines still count toward later addresses. Starting at 100 with 4 code bytes,
                    // the next command shows 00104; for IsOpenNet it moves on by 2 instead.
                    if (GlobalFunctions.IsOpenNet(GlobalFunctions.PLCType))
                        currentMachineCode += currentMnemonic.MachineCodeBytes / 2;
                    else
                        currentMachineCode += currentMnemonic.MachineCodeBytes;

                    if (GlobalFunctions.IsInDebugMode && ladderPreferences.CanDisplayMachineCode)
                    {
                        // In debug mode each pair of machine code bytes is appended in hex as (a,
                        // b). An odd last byte shows as (a, --), so 3 bytes give two groups.
                        for (int byteOffset = 0; byteOffset < currentMnemonic.MachineCodeBytes; byteOffset += 2)
                        {
                            if ((byteOffset + 1) < currentMnemonic.MachineCodeBytes)
                            {
                                mnemonicDisplay.Append(" (" + (GlobalFunctions.IntToHex((int)currentMnemonic.GetMachineCode(byteOffset))).ToString().PadLeft(2, '0'));
                                mnemonicDisplay.Append(", " + (GlobalFunctions.IntToHex((int)currentMnemonic.GetMachineCode(byteOffset + 1))).ToString().PadLeft(2, '0') + ")");
                            }
                            else
                            {
                                mnemonicDisplay.Append(" (" + (GlobalFunctions.IntToHex((int)currentMnemonic.GetMachineCode(byteOffset))).ToString().PadLeft(2, '0'));
                                mnemonicDisplay.Append(", --)");
                            }
                        }
                    }

                    // Lines before startLine are counted but not drawn, and drawing stops at
                    // endLine. Draw passes 0 and the rung's mnemonic line count, so every line is
                    // drawn.
                    if (startLine > currentLine)
                    {
                        currentLine++;
                        numberOfLinesToprint++;
                        continue;
                    }
                    if (endLine <= currentLine)
                        break;

                    bool isCommented = rungObject.IsRungCommented();

                    int startPaddingWhenNoComment = 0;

                    // Lines without a command are indented by the average character width divided
                    // by 1.8, which is 5 pixels for a 9-pixel average, so operands sit under their
                    // command.
                    if (currentMnemonic.MnemonicCommand.Length == 0)
                        startPaddingWhenNoComment =
                            (int)(ladderPreferences.AvrageCharacterWidth / 1.8);

                    Point drawPoint = new Point(rectangle.Left + startPaddingWhenNoComment, rectangle.Top);

                    if (drawPoint.Y < 0 || drawPoint.Y < 0)
                    {
                        currentLine++;
                        continue;
                    }

                    // The text of a commented rung is drawn in the comment color, and all other
                    // text in the coil name color.
                    if (isCommented)
                        graphicsObject.DrawString(
                            mnemonicDisplay.ToString(),
                            WindLDROptionsData.LadderPreferences.ZoomRungFont,
                            new SolidBrush(ladderPreferences.CommentRungColor),
                            drawPoint
                        );
                    else
                        graphicsObject.DrawString(mnemonicDisplay.ToString(),
                        WindLDROptionsData.LadderPreferences.ZoomRungFont,
                        new SolidBrush(ladderPreferences.CoilNameColor),
                        drawPoint
                        );

                    currentLine++;
                    numberOfLinesToprint++;
                }//if (currentMnemonic.IsMnemonicVisible)
            }//for (int currentMnemonicIndex = 0; currentMnemonicIndex < noOfMnemonics; currentMnemonicIndex++)//this is for simplified form of display.
        }

        private int CalculateMnemonicsAddress()
        {
            // A start address of 200 shows as 100 for the IsOpenNet PLC type and as 200 otherwise,
            // matching the halving of MachineCodeBytes in the listing.
            if (GlobalFunctions.IsOpenNet(GlobalFunctions.PLCType))
                return (rungObject.StartAdressByte / 2);

            return rungObject.StartAdressByte;
        }

        private static void AppendDataTypeToMnemonics(StringBuilder mnemonicDisplay, CommonInterfaces.LadderCompiler.IMnemonic mnemonic, CommonInterfaces.LadderCompiler.IMnemonic numberOfSetting, string mnemonicString)
        {
            XMLResourceManager XrmObj = XMLResourceManager.Default;
            string dataType = string.Empty;

            // Setting types without a case leave the label empty, which still takes up 7 padded
            // spaces.
            switch (((Mnemonic)mnemonic).OperandSettingDataType)
            {
                case EnumOperandSettingDataType.DECW:
                    dataType = "DEC(W)";
                    break;

                case EnumOperandSettingDataType.DECI:
                    dataType = "DEC(I)";
                    break;

                case EnumOperandSettingDataType.DECD:
                    dataType = "DEC(D)";
                    break;

                case EnumOperandSettingDataType.DECL:
                    dataType = "DEC(L)";
                    break;

                case EnumOperandSettingDataType.DECF:
                    dataType = "DEC(F)";
                    break;

                case EnumOperandSettingDataType.HEXW:
                    dataType = "HEX(W)";
                    break;

                case EnumOperandSettingDataType.HEXD:
                    dataType = "HEX(D)";
                    break;

                case EnumOperandSettingDataType.BINB:
                    dataType = "BIN(B)";
                    break;
            }

            // The line is the text padded to 12 characters, then the label padded to 7, then the
            // operand of the following mnemonic, which carries the setting value.
            mnemonicDisplay.Append(
                mnemonicString.PadRight(12, ' ')
                + dataType.PadRight(7, ' ')
                + numberOfSetting.Operand.ToString()
                );
        }

        #endregion Display Mnemonics

        private int OffsetToLadderArea()
        {
            // The average height is truncated to int before the multiply, so 12.6 pixels and 3
            // lines give 36, not 37.8. With comments hidden the result is 0 and the ladder starts
            // at the rung's top.
            int offsetY =
                (int)WindLDROptionsData.LadderPreferences.AvrageCharacterHeight
                * NumberOfRungCommentLinesToDisplay();

            return offsetY;
        }

        public int NumberOfRungCommentLinesToDisplay()
        {
            // Returning 0 when comments are hidden makes every offset built from this value drop
            // the comment area.
            if (!WindLDROptionsData.LadderPreferences.CanDisplayRungComment)
                return 0;

            return rungObject.NoOfCommentLines;
        }

        public void AddLadderLine(Point currentStartPostion)
        {
            // The rung returns the new line count, which is stored back with SetLadderLines.
            rungObject.SetLadderLines(rungObject.AddLadderLine(currentStartPostion));
            rungObject.IsModified = true;
        }

        public void AddLadderColumn(Point currentStartPostion)
        {
            // Here the view, not the rung call, raises the column count by one after the column is
            // inserted. DeleteLadderColumn lowers it by one in the same way.
            rungObject.AddLadderColumn(currentStartPostion);
            rungObject.SetLadderColumns(rungObject.GetLadderColumns() + 1);
            rungObject.IsModified = true;
        }

        public void DeleteCoil(Point currentStartPostion, CommonInterfaces.RungManagement.IStack currentUndoStack)
        {
            // The undo stack is passed straight through, and IsModified is set whether or not
            // anything was deleted.
            rungObject.DeleteCoil(currentStartPostion, currentUndoStack);
            rungObject.IsModified = true;
        }

        public void DeleteLadderLine(Point currentStartPostion)
        {
            // Unlike AddLadderLine, no line count is written back here.
            rungObject.DeleteLadderLine(currentStartPostion);
            rungObject.IsModified = true;
        }

        public void DeleteLadderColumn(Point currentStartPostion)
        {
            rungObject.DeteteLadderColumn(currentStartPostion);
            rungObject.SetLadderColumns(rungObject.GetLadderColumns() - 1);
            rungObject.IsModified = true;
        }

        public IRungElement GetSelectedRungElement(Point currentStartPostion)
        {
            // Vertical lines are not looked up by this call; only the non-vertical element
            // covering the cell is returned.
            return rungObject.GetNonVerticalLineCovering(currentStartPostion);
        }

        public void DeleteSelection(CommonInterfaces.RungManagement.IStack currentUndoStack)
        {
            // Does nothing unless part of the rung is selected, so a whole-rung selection is not
            // deleted here.
            if (!rungObject.IsRungPartSelected())
                return;
            rungObject.DeleteSelection(currentUndoStack);
            rungObject.IsModified = true;
        }

        public List<IRungElement> CopySelection()
        {
            // Returns null, not an empty list, when no part of the rung is selected.
            return rungObject.IsRungPartSelected() ? rungObject.CopySelection() : null;
        }

        public Rectangle GetSelectedRungArea()
        {
            return rungObject.GetSelectedRungArea();
        }

        public bool PasteRungElement(
            Point pastePosition,
            IRungElement rungElementToPaste,
            ref Point currentStartPosition,
            bool isEditCoil,
            CommonInterfaces.RungManagement.IStack currentUndoStack,
            string[] communicationData,
            int maxColumnLength)
        {
            // The position and settings below are set on the DeepClone result, not on
            // rungElementToPaste.
            IRungElement pasteElement = ((DataClasses.RungElement)rungElementToPaste).DeepClone();

            // With a fixed right power rail the clone gets the configured rail column; otherwise
            // its operand count is passed in that argument.
            if (WindLDROptionsData.LadderPreferences.IsRPRFixed)
                pasteElement.SetRPRInfo(
                    WindLDROptionsData.LadderPreferences.IsRPRFixed,
                    WindLDROptionsData.LadderPreferences.RPRColumnNo,
                    WindLDROptionsData.LadderPreferences.CanShowContinuousRung);
            else
                pasteElement.SetRPRInfo(
                    WindLDROptionsData.LadderPreferences.IsRPRFixed,
                    pasteElement.GetNoOfOperands(),
                    WindLDROptionsData.LadderPreferences.CanShowContinuousRung);

            pasteElement.SetStartPosition(0, pastePosition);

            int Noofinput = pasteElement.GetNoOfInputPositions();

            for (int index = 1; index < Noofinput; index++)
            {
                if (pasteElement.GetStartPosition(index).Y >= pastePosition.Y)
                {
                    pasteElement.SetStartPosition(index,
                        new Point(pasteElement.GetStartPosition(index).X,
                            pasteElement.GetStartPosition(index).Y));
                }
            }//for (short index = 1; index < pasteElement.GetNoOfInputPositions(); index++)



            IsRungElementToPaste = true;
            // When communication data is present and the element is one of the listed
            // communication types, its first communication data entry is cleared to an empty
            // string.
            if (communicationData.Length != 0)
            {
                switch (pasteElement.GetCoilType())
                {
                    case (int)CoilTypes.TXD:
                    case (int)CoilTypes.RXD:

                    case (int)CoilTypes.ModBusMaster:
                    case (int)CoilTypes.MSG:
                    case (int)CoilTypes.ETXD:
                    case (int)CoilTypes.ERXD:

                        pasteElement.SetCommunicationData(0, string.Empty);
                        break;

                    default:
                        break;
                }
            }
            // Add gets no undo stack and isEditCoil false, so a paste logs no undo items and
            // rail-side alignment is always allowed.
            if (Add(pasteElement, pasteElement.StartPosition, ref currentStartPosition, false, null))
            {

                // The caller's position is set to the element's start, replacing the value Add
                // wrote.
                currentStartPosition = pasteElement.StartPosition;
                rungObject.IsModified = true;
                return true;
            }

            return false;
        }

        public Rectangle GetScreenSelectionRectangle(Graphics graphics, Rectangle clientRectangle)
        {
            // For a partial selection, the rectangle spans the selected cells using the same cell
            // arithmetic as DisplayRung, offset by the vertical scroll and the comment block.
            if (rungObject.IsRungPartSelected())
            {
                int yLowerLimit = Math.Min(rungObject.UpperLeft.Y, rungObject.LowerRight.Y);
                int yUpperLimit = Math.Max(rungObject.UpperLeft.Y, rungObject.LowerRight.Y);
                int xLowerLimit = Math.Min(rungObject.UpperLeft.X, rungObject.LowerRight.X);
                int xUpperLimit = Math.Max(rungObject.UpperLeft.X, rungObject.LowerRight.X);

                int offset = (int)(rungObject.GetStartPixel() - clientRectangle.Top) + OffsetToLadderArea();
                int top = (int)(offset
                    + WindLDROptionsData.LadderPreferences.GetRungElementHeight() * yLowerLimit * GetDPIRatio(graphics));
                int left = (int)(-clientRectangle.Left
                    + WindLDROptionsData.LadderPreferences.GetReferenceArea().X
                    + (WindLDROptionsData.LadderPreferences.CoilWidth
                    + WindLDROptionsData.LadderPreferences.LadderLineWidth) * xLowerLimit * GetDPIRatio(graphics));

                int height = (int)((offset //rung comment offset.
                    + WindLDROptionsData.LadderPreferences.GetRungElementHeight() * (yUpperLimit + 1) + 1) * GetDPIRatio(graphics)) - top;

                int width = (int)(-clientRectangle.Left
                    + WindLDROptionsData.LadderPreferences.GetReferenceArea().X
                    + (WindLDROptionsData.LadderPreferences.CoilWidth + WindLDROptionsData.LadderPreferences.LadderLineWidth) * (xUpperLimit + 1) * GetDPIRatio(graphics)) - left;



                return new Rectangle(left, top, width, height);
            }
            else if (rungObject.IsRungSelected())
            {
                // For a whole-rung selection this also stores clientRectangle, as Draw does.
                this.clientRectangle = clientRectangle;
                long xScrollPos = clientRectangle.Left;
                long yScrollPos = clientRectangle.Top;

                int startPixel = (int)(rungObject.GetStartPixel() - yScrollPos);
                int commentHeight = 0;
                int ladderHeight = 0;
                int mnemonicHeight = 0;
                int displayLeft = 0;

                // The band runs from the rung's top across the client width. Its height adds the
                // comment block, all ladder lines and, when shown, the mnemonic lines.
                int displayTop = (int)(startPixel * GetDPIRatio(graphics));
                int displayWidth = (int)(xScrollPos + WindLDROptionsData.LadderPreferences.ClientSize.Width * GetDPIRatio(graphics) - displayLeft);

                if (WindLDROptionsData.LadderPreferences.CanDisplayRungComment)
                    commentHeight = (int)(OffsetToLadderArea() * GetDPIRatio(graphics));

                ladderHeight = (int)((WindLDROptionsData.LadderPreferences.GetRungElementHeight() * rungObject.GetLadderLines()) * GetDPIRatio(graphics));

                if (WindLDROptionsData.LadderPreferences.CanDisplayMnemonics)
                {
                    int iRungArea = startPixel + (int)
                    (OffsetToLadderArea() //no of rung comment lines.
                    + rungObject.GetNumberOfLadderLinesToDisplay()
                    * WindLDROptionsData.LadderPreferences.CoilHeight // Area for coil.
                    + rungObject.GetNumberOfLadderLinesToDisplay() //no of lines between each rung.
                    * (WindLDROptionsData.LadderPreferences.CommentLinesPerCoil
                    + WindLDROptionsData.LadderPreferences.GetSymbolLinesPerCoil()
                    + WindLDROptionsData.LadderPreferences.LadderLineSeperator) * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight
                    );

                    int nMnemonicCount = 0;
                    CommonInterfaces.LadderCompiler.IMnemonicList MnemonicList = rungObject.GetMnemonicList();

                    if (MnemonicList != null)
                        nMnemonicCount = rungObject.GetNumberOfMnemonicLinesToDisplay();

                    // The mnemonic height is included only when there is a list with lines and the
                    // listing starts within the client height, matching the checks
                    // DisplayMnemonics makes before drawing.
                    if (MnemonicList != null && nMnemonicCount > 0 && iRungArea <= WindLDROptionsData.LadderPreferences.ClientSize.Height)
                            mnemonicHeight = (int)(nMnemonicCount * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight * GetDPIRatio(graphics)); 
                }
                return new Rectangle(displayLeft, displayTop, displayWidth, commentHeight + ladderHeight + mnemonicHeight);
            }
            else
            {
                // With no selection the rectangle is empty.
                return new Rectangle(0, 0, 0, 0);
            }
        }

        public List<OperandStruct> GetSelectedOperands()
        {
            return rungObject.GetSelectedOperands();
        }

        #region DisplayRungIndex

        private void DisplayRungIndex(Graphics graphicsObject, int startPixel, long xScrollPos, Rectangle a_DrawRect)
        {
            #region RungNumber Area

            LadderPreferences ladderPreferences = WindLDROptionsData.LadderPreferences;

            XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

            // The label from the RUNG_0 resource key is drawn at the rung's left edge, with the
            // 1-based rung number one character height below it; RungIndex 4 shows as 5.
            Rectangle commentRect = new Rectangle((int)(-xScrollPos), startPixel, (int)(ladderPreferences.GetReferenceArea().X - -xScrollPos), (int)(-xScrollPos + startPixel * ladderPreferences.AvrageCharacterHeight) - startPixel);
            
            // Commented rungs draw both the label and the number in the comment color.
            Color rungIndexColor = rungObject.IsRungCommented() ? ladderPreferences.CommentRungColor : ladderPreferences.RungIndexColor;
            
            Brush commentHeadingBrush = new SolidBrush(rungIndexColor);

            Point commentPoint = new Point((int)(commentRect.Left * GetDPIRatio(graphicsObject)), (int)(commentRect.Top * GetDPIRatio(graphicsObject)));
            graphicsObject.DrawString(xmlResourceManager.GetMLString("RUNG_0", "Rung"), ladderPreferences.ZoomRungFont, commentHeadingBrush, commentPoint);

            Rectangle commentHeadingRect = commentRect;

            commentHeadingRect.Y += (int)ladderPreferences.AvrageCharacterHeight;
            commentPoint = new Point((int)(commentHeadingRect.Left * GetDPIRatio(graphicsObject)), (int)(commentHeadingRect.Top * GetDPIRatio(graphicsObject)));

            graphicsObject.DrawString(Convert.ToString(rungObject.RungIndex + 1), ladderPreferences.ZoomRungFont, commentHeadingBrush, commentPoint);

            //Display Rung Index
            #endregion RungNumber area

            for (int row = a_DrawRect.Top; row <= a_DrawRect.Height; row++)
            {
                // Line numbers are drawn only for rungs that are not commented. There is one per
                // row, from drawRectangle.Top to drawRectangle.Height inclusive, each showing
                // StartLineNumber + row, right-aligned 2 pixels before the reference column's
                // right edge.
                if (!rungObject.IsRungCommented())
                {
                    int L = (int)(-xScrollPos);
                    int T = (int)(startPixel + row * ladderPreferences.GetRungElementHeight());
                    Rectangle labelRect = new Rectangle(
                    L,
                    T,
                    (int)(-xScrollPos + ladderPreferences.GetReferenceArea().X - 1) - L,
                    (int)(startPixel + ladderPreferences.CommentLinesPerCoil
                    * ladderPreferences.AvrageCharacterHeight
                    + System.Math.Ceiling((double)(ladderPreferences.CoilHeight / 2u))
                    + row * ladderPreferences.GetRungElementHeight()
                    + ladderPreferences.AvrageCharacterHeight) - T
                    );

                    commentHeadingBrush = new SolidBrush(ladderPreferences.LineNumberColor);

                    string numericText = ((int)(rungObject.StartLineNumber + row)).ToString();

                    Point labelPoint = new Point((int)(labelRect.Right * GetDPIRatio(graphicsObject) - graphicsObject.MeasureString(numericText, ladderPreferences.ZoomRungFont).Width - 2), (int)(labelRect.Top * GetDPIRatio(graphicsObject)));

                    // Rows whose label would start above the window are skipped.
                    if (labelPoint.Y >= 0)
                        graphicsObject.DrawString(numericText, ladderPreferences.ZoomRungFont, commentHeadingBrush, labelPoint);
                }
            }//for (int row = a_DrawRect.Top; row <= a_DrawRect.Height; row++)
        }

        #endregion DisplayRungIndex

        #region SelectionAndRungState

        public void SetEditorMode(EnumEditorMode tempEditorMode)
        {
            // Sets the mode on every existing element view. The EditorMode property setter, unlike
            // this method, changes only the field.
            editorMode = tempEditorMode;
            for (int index = 0; index < rungElementViews.Count; index++)
                rungElementViews[index].EditorMode = tempEditorMode;
        }

        public void IncrementDecrementOperands(int incrementValue, CommonInterfaces.RungManagement.IStack currentUndoStack)
        {
            //You cant call rungObject.StartCissPosition because the when you select ranges on both sides
            //of border you get a point which is not a proper one.
            bool rungWasSelected = rungObject.IsRungSelected();
            // For a partial selection, a RungReplace snapshot without bookmarks is pushed first.
            // currentUndoStack must not be null on this path, because it is used without a null
            // check.
            if (rungObject.IsRungPartSelected())
            {
                IRung copyOfOriginalRung = rungObject.CreateDeepCopy();
                copyOfOriginalRung.DeleteAllBookmarks();

                CommonInterfaces.RungManagement.IActionDataItem actionDataItem =
                    new ActionDataItem(
                        UndoRedoActionType.RungReplace,
                        rungObject.RungIndex, rungObject.UpperLeft,
                        copyOfOriginalRung, 0);

                currentUndoStack.PushItem(actionDataItem);

                int startCiss, startLine;

                // Visits every cell of the selection from UpperLeft to LowerRight inclusive,
                // column by column. The loops run only when UpperLeft is not beyond LowerRight on
                // either axis, and the operand under each cell, if there is one, is changed by
                // incrementValue.
                for (startCiss = rungObject.UpperLeft.X; startCiss <= rungObject.LowerRight.X; startCiss++)
                    for (startLine = rungObject.UpperLeft.Y; startLine <= rungObject.LowerRight.Y; startLine++)
                    {
                        Point point = new Point(startCiss, startLine);

                        IRungElement temp = rungObject.GetNonVerticalLineCovering(point);

                        if (temp != null)
                        {
                            OperandStruct operandStruct = temp.GetSelectedOperand(point);

                            if (operandStruct != null)
                            {
                                temp.IncrementDecrementOperands(operandStruct.Index, incrementValue, symbolTable, false);
                            }//if
                        }//if
                    }//for
            }//if
            // rungWasSelected was read at the start, so the whole-rung pass runs only if the rung
            // was selected before this call. It skips bookmarks and any entry whose start equals
            // the previous entry's, and it calls the element covering each start with true as the
            // last argument. This pass pushes no undo item.
            if (rungWasSelected)
            {
                //To happen only once for a rung and not for each element.
                //When there is a dlog instruction, it has to increment only the second operand.
                Point prevStartPoint = new Point(-1, -1);
                for (int index = 0; index < rungObject.GetRungElementCount(); index++)
                {
                    IRungElement temp = rungObject.GetRungElement(index);
                    if (temp.GetCoilType() == (int)CoilTypes.Bookmark)
                        continue;
                    Point startPoint = temp.GetStartPosition(0);

                    if (startPoint.Equals(prevStartPoint))
                        continue;

                    prevStartPoint = startPoint;

                    IRungElement realInstruction = rungObject.GetNonVerticalLineCovering(startPoint);

                    if (realInstruction != null)
                        if (rungObject.IsRungSelected())
                            realInstruction.IncrementDecrementOperands(incrementValue, symbolTable, true); //this is to just set the rung state so that the control variable operand ref will not be incremented again.
                }
            }//foreach - rung select state setting.
        }



        #endregion SelectionAndRungState

        void CommonInterfaces.ScreenEntityManager.IRungView.Print(Graphics graphicsObject, Rectangle drawRectangle, Rectangle clientRectangle, int xPos, bool printRungNumbers, int PixelAtWhichRungToBePrinted)
        {
            // Uses the same layout as Draw, but the caller supplies the top pixel and the
            // horizontal position. No selection is drawn and simulationLock is not taken.
            this.clientRectangle = clientRectangle;
            long xScrollPos = xPos;
            long yScrollPos = clientRectangle.Top;

            int startPixel = PixelAtWhichRungToBePrinted;
            PrintRungComment(graphicsObject, startPixel, xScrollPos, 0, rungObject.GetNumberOfRungCommentLinesToDisplay());
            PrintRung(graphicsObject, startPixel + OffsetToLadderArea(), false, drawRectangle, xScrollPos, printRungNumbers);

            if (WindLDROptionsData.LadderPreferences.CanDisplayMnemonics)
            {
                // The listing starts below the ladder, using the same sum as Draw.
                startPixel += (int)
                (OffsetToLadderArea() //no of rung comment lines.
                + rungObject.GetNumberOfLadderLinesToDisplay() * WindLDROptionsData.LadderPreferences.CoilHeight // Area for coil.
                + rungObject.GetNumberOfLadderLinesToDisplay() //no of lines between each rung.
                * (WindLDROptionsData.LadderPreferences.CommentLinesPerCoil
                + WindLDROptionsData.LadderPreferences.GetSymbolLinesPerCoil()
                + WindLDROptionsData.LadderPreferences.LadderLineSeperator) * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight
                );
                PrintMnemonics(graphicsObject, startPixel, 0, rungObject.GetNumberOfMnemonicLinesToDisplay(), xScrollPos);
            }
        }

        private void PrintRungComment(Graphics graphics,
            int startPixel,
            long scrollPos,
            int startLineNumber,
            int noOfCommentLines)
        {
            // Created before the try so that the finally block disposes it on every exit.
            UserControls.HtmlRichTextBox textBox = new UserControls.HtmlRichTextBox();
            try
            {
                if (!WindLDROptionsData.LadderPreferences.CanDisplayRungComment)
                    return;

                int commentRectLeft = (int)(Math.Ceiling
                    (WindLDROptionsData.LadderPreferences.GetReferenceArea().X * GetDPIRatio(graphics) * graphics.PageScale));

                int commentRectTop = (int)(Math.Ceiling
                    (startPixel * GetDPIRatio(graphics) * graphics.PageScale));

                int commentRectWidth = (int)(Math.Ceiling
                    ((WindLDROptionsData.LadderPreferences.ClientSize.Width - commentRectLeft) * GetDPIRatio(graphics) * graphics.PageScale));

                int commentRectHeight = (int)(Math.Ceiling
                    ((((OffsetToLadderArea() * GetDPIRatio(graphics))) + NumberOfRungCommentLinesToDisplay()) * graphics.PageScale));


                // The text rectangle is shifted left by the scroll position, and the text is drawn
                // into a separate bitmap cleared to white.
                Rectangle commentDrawRect = new Rectangle(commentRectLeft - (int)scrollPos, commentRectTop, commentRectWidth, commentRectHeight);

                // A zero height, as when comments are hidden, skips the bitmap, because Bitmap
                // does not accept a zero size.
                if (commentRectHeight > 0 )
                {
                    Bitmap bitmap = new Bitmap(commentRectWidth, commentRectHeight);
                    Graphics rungCommentGraphics = System.Drawing.Graphics.FromImage(bitmap);
                    rungCommentGraphics.Clear(Color.White);
                    // The print font is the rung font with its size scaled by PageScale.
                    textBox.Font = new Font(
                        WindLDROptionsData.LadderPreferences.RungFont.FontFamily,
                        WindLDROptionsData.LadderPreferences.RungFont.Size * graphics.PageScale,
                        WindLDROptionsData.LadderPreferences.RungFont.Style);

                    textBox.AddHTML(rungObject.RungComment);

                    // When IsRungCommented is true the text takes the comment color; otherwise,
                    // with UseDefaultColor set, it ends up black.
                    if (rungObject.IsRungCommented())
                    {
                        textBox.ForeColor = WindLDROptionsData.LadderPreferences.CommentRungColor;
                    }
                    else if (WindLDROptionsData.LadderPreferences.UseDefaultColor)
                    {
                        textBox.ForeColor = Color.Blue;
                        textBox.ForeColor = Color.Black;
                    }

                    string rtfText = textBox.Rtf;

                    Graphics_DrawRtfText.SetBackColor(Color.White);
                    Graphics_DrawRtfText.DrawRtfText(rungCommentGraphics, rtfText, commentDrawRect);

                    // With a scroll offset the bitmap is placed at the comment's left position;
                    // otherwise it goes at the origin.
                    if (scrollPos > 0)
                        graphics.DrawImage(bitmap, new Point((int)commentRectLeft, 0));
                    else
                        graphics.DrawImage(bitmap, new Point(0, 0));
                    bitmap.Dispose();
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                textBox.Dispose();
                textBox = null;
            }
        }

        private void PrintRung(Graphics graphicsObject, int startPixel, bool IsMonitoring, Rectangle drawRectangle, long xScrollPos, bool PrintRungNumbers)
        {
            if (!WindLDROptionsData.LadderPreferences.CanDisplayLadderDiagram)
                return;

            if (IsMonitoring)
                return;

            // GlobalObjects.DrawAll is set to true here and is not reset, so later calls to
            // DisplayRung find it set.
            GlobalObjects.DrawAll = true;

            CreateRungView();
            //To draw comment indicator immediately after adding it, because, opened plc file will not have the flagged value updated to true.
            WindLDROptionsData.LadderPreferences.RungCommentFlag = false;
            if (rungObject.IsRungCommented())
                WindLDROptionsData.LadderPreferences.RungCommentFlag = true;
            Point startPoint;
            if (xScrollPos == 0)
            {
                startPoint = new Point(0, startPixel);
            }
            else
            {
                int left = -(int)xScrollPos + (int)((WindLDROptionsData.LadderPreferences.CoilWidth) - WindLDROptionsData.LadderPreferences.LadderLineWidth);

                startPoint = new Point(left, startPixel);
            }
            for (int index = 0; index < rungElementViews.Count; index++)
            {

                InstructionsView.RungElementView rungElementView = rungElementViews[index];
                if (rungElementView != null)
                {
                    rungElementView.SymbolTable = symbolTable;
                    int coilType = rungElementView.RungElement.GetCoilType();
                    Point startPosition = rungElementView.RungElement.StartPosition;
                    Point endPosition = rungElementView.RungElement.EndPosition;
                    Size Size = rungElementView.RungElement.GetRungElementSize();

                    // The culling matches DisplayRung, but there is no check against
                    // drawRectangle.Bottom.
                    if (coilType == (int)CoilTypes.LeftPowerRail
                        || coilType == (int)CoilTypes.RightPowerRail
                        || coilType == (int)CoilTypes.ContinuationLineNext
                        || coilType == (int)CoilTypes.ContinuationLinePrev
                        || (endPosition.X > (drawRectangle.Left) && startPosition.X <= drawRectangle.Right && (endPosition.Y + (Size.Height - 1)) >= drawRectangle.Top))
                    {
                        rungElementView.RungElement.RungCommentLineCount = rungObject.GetNumberOfRungCommentLinesToDisplay();
                        CommonInterfaces.LadderCompiler.IMnemonicList Mnemoniclist = rungObject.GetMnemonicList();
                        if (Mnemoniclist != null && Mnemoniclist.GetMnemonicCount() > 0)
                        {
                            rungElementView.RungElement.RungMnemonicLineCount = Mnemoniclist.GetMnemonicCount();

                        }
                        else
                            rungElementView.RungElement.RungMnemonicLineCount = 0;

                        rungElementView.Draw(graphicsObject, startPoint, rungObject.IsRungCommented());
                        // The graphics are flushed synchronously after each element.
                        graphicsObject.Flush(FlushIntention.Sync);
                        rungElementView.RungElement.IsModified = false;
                    }//if
                }
            }//for

            WindLDROptionsData.LadderPreferences.RungCommentFlag = false;

            //To clip the overwritten left side
            Rectangle rect = new Rectangle(0, 0, WindLDROptionsData.LadderPreferences.GetReferenceArea().X, (int)graphicsObject.VisibleClipBounds.Height);
            // The reference column is painted white over the full visible height to cover anything
            // drawn into it. The line numbers are then printed with no horizontal scroll.
            graphicsObject.FillRectangle(Brushes.White, rect);
            PrintRungIndex(graphicsObject, startPixel, 0, drawRectangle, PrintRungNumbers);
        }


        /// <summary>
        /// To Print Mnemonics
        /// </summary>
        public void PrintMnemonics(Graphics graphicsObject, int startPixel, int startLine, int endLine, long scrollPos)
        {
            // Unlike DisplayMnemonics, every mnemonic is printed whether or not it is visible, and
            // there is no DLOG or TRACE handling.
            int currentLine = 0;
            int noOfMnemonics = 0;
            CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList = rungObject.GetMnemonicList();
            // The print font is the rung font with its size scaled by PageScale.
            Font mnemonicPrintFont = new Font(
                        WindLDROptionsData.LadderPreferences.RungFont.FontFamily,
                        WindLDROptionsData.LadderPreferences.RungFont.Size * graphicsObject.PageScale,
                        WindLDROptionsData.LadderPreferences.RungFont.Style
                        );


            if (mnemonicList != null) noOfMnemonics = mnemonicList.GetMnemonicCount();

            if (!WindLDROptionsData.LadderPreferences.CanDisplayMnemonics
                 || mnemonicList == null
                 || noOfMnemonics <= 0)
                return;

            int currentMachineCode = 0;
            currentMachineCode = CalculateMnemonicsAddress();
            LadderPreferences ladderPreferences = WindLDROptionsData.LadderPreferences;
            int commentRectLeft = (int)(Math.Ceiling
                        (WindLDROptionsData.LadderPreferences.GetReferenceArea().X * GetDPIRatio(graphicsObject) * graphicsObject.PageScale));

            int commentRectWidth = (int)(Math.Ceiling
                    ((WindLDROptionsData.LadderPreferences.ClientSize.Width - commentRectLeft) * GetDPIRatio(graphicsObject) * graphicsObject.PageScale));
            for (int currentMnemonicIndex = 0; currentMnemonicIndex < noOfMnemonics; currentMnemonicIndex++)//this is for simplified form of display as it will include comment also.
            {
                System.Text.StringBuilder mnemonicDisplay = new StringBuilder();
                CommonInterfaces.LadderCompiler.IMnemonic currentMnemonic = mnemonicList.GetMnemonic(currentMnemonicIndex);

                if (currentMnemonic == null)
                    return;

                string mnemonicString = string.Empty;
                string operand = currentMnemonic.Operand;
                if (ladderPreferences.CanShowTagName)
                {
                    mnemonicString = currentMnemonic.GetMnemonicString(symbolTable);
                }
                else
                {
                    mnemonicString = currentMnemonic.GetMnemonicStringWithAllocationNumber(symbolTable);
                }

                string tempString = string.Empty;
                tempString = mnemonicString.Replace('-', ' ').Trim();
                if (!string.IsNullOrEmpty(tempString))
                    mnemonicString = mnemonicString.Replace(tempString, GlobalFunctions.ConvertToCultureSpecificString(tempString));
                if (ladderPreferences.CanShowTagName)
                    if (currentMnemonic.MnemonicCommand.Length != 0)
                    {
                        mnemonicDisplay.Append(
                            currentMachineCode.ToString().PadLeft(5, '0') + " "
                            + mnemonicString.PadRight(14, ' '));
                    }
                    else
                    {
                        // Operand lines start with six spaces, the width of the five-digit address
                        // and its space on command lines, so operands line up under the command
                        // text.
                        mnemonicDisplay.Append("      " + mnemonicString.PadRight(14, ' '));
                    }
                else
                    if (currentMnemonic.MnemonicCommand.Length != 0)
                    {
                        mnemonicDisplay.Append(
                            currentMachineCode.ToString().PadLeft(5, '0') + " "
                            + mnemonicString.PadRight(14, ' '));
                    }
                    else
                    {
                        mnemonicDisplay.Append("      " + mnemonicString.PadRight(14, ' '));
                    }

                if (GlobalFunctions.IsOpenNet(GlobalFunctions.PLCType))
                    currentMachineCode += currentMnemonic.MachineCodeBytes / 2;
                else
                    currentMachineCode += currentMnemonic.MachineCodeBytes;

                if (GlobalFunctions.IsInDebugMode && ladderPreferences.CanDisplayMachineCode)
                {
                    for (int byteOffset = 0; byteOffset < currentMnemonic.MachineCodeBytes; byteOffset += 2)
                    {
                        if ((byteOffset + 1) < currentMnemonic.MachineCodeBytes)
                        {
                            mnemonicDisplay.Append(" (" + (GlobalFunctions.IntToHex((int)currentMnemonic.GetMachineCode(byteOffset))).ToString().PadLeft(2, '0'));
                            mnemonicDisplay.Append(", " + (GlobalFunctions.IntToHex((int)currentMnemonic.GetMachineCode(byteOffset + 1))).ToString().PadLeft(2, '0') + ")");
                        }
                        else
                        {
                            mnemonicDisplay.Append(" (" + (GlobalFunctions.IntToHex((int)currentMnemonic.GetMachineCode(byteOffset))).ToString().PadLeft(2, '0'));
                            mnemonicDisplay.Append(", --)");
                        }
                    }
                }

                if (startLine > currentLine)
                {
                    currentLine++;
                    continue;
                }
                if (endLine <= currentLine)
                    break;

                bool isCommented = rungObject.IsRungCommented();

                int startPaddingWhenNoComment = 0;

                if (currentMnemonic.MnemonicCommand.Length == 0)
                    startPaddingWhenNoComment =
                        (int)(ladderPreferences.AvrageCharacterWidth / 1.8);

                Point drawPoint = new Point(startPaddingWhenNoComment, 0);

                if (drawPoint.Y < 0 || drawPoint.Y < 0)
                {
                    continue;
                }

                // Each line is rendered into its own white bitmap sized by
                // TextRenderer.MeasureText, then copied onto the page.
                Size size = TextRenderer.MeasureText(mnemonicDisplay.ToString(), mnemonicPrintFont);
                Bitmap bitmap = new Bitmap(size.Width, size.Height);
                Graphics printedGraphics = Graphics.FromImage(bitmap);
                printedGraphics.Clear(Color.White);//to improve the performance its better to clip it at the clipbounds
                if (isCommented)
                    printedGraphics.DrawString(mnemonicDisplay.ToString(),
                        mnemonicPrintFont,
                        new SolidBrush(ladderPreferences.CommentRungColor),
                        drawPoint
                        );
                else
                    printedGraphics.DrawString(mnemonicDisplay.ToString(),
                        mnemonicPrintFont,
                        new SolidBrush(ladderPreferences.CoilNameColor),
                        drawPoint
                        );

                int left = ladderPreferences.GetReferenceArea().X + 2;
                //To print the tags properly when scrolled right.
                if (scrollPos > 0)
                {
                    // When scrolled, the line is cropped starting at x = scroll - left. Scroll
                    // 100, left 42 and a 600-wide bitmap give a crop from 58 with width 500. If
                    // the scroll passes the end of the line, nothing is drawn for it, but it still
                    // uses up its line position.
                    if (bitmap.Width + (ladderPreferences.GetReferenceArea().X + 2) >= scrollPos)
                    {
                        Rectangle commentDrawRect = new Rectangle((int)scrollPos - left, 0, Math.Abs((int)scrollPos - bitmap.Width), bitmap.Height);
                        Bitmap clone = bitmap.Clone(commentDrawRect, bitmap.PixelFormat);
                        graphicsObject.DrawImage(clone, new Point(left, currentLine * (int)ladderPreferences.AvrageCharacterHeight + startPixel));
                        clone.Dispose();
                    }
                }
                else
                {
                    // Without scrolling, a line too wide for the visible clip is cropped to the
                    // clip width minus left minus 5; clip 500 and left 42 give 453.
                    Point drawingPoint = new Point(left, currentLine * (int)ladderPreferences.AvrageCharacterHeight + startPixel);
                    //graphicsObject.VisibleClipBounds.Width gets smaller when end of rung is reached and the ladder masking region starts.
                    if (bitmap.Width + (ladderPreferences.GetReferenceArea().X + 2) >= graphicsObject.VisibleClipBounds.Width)
                    {
                        Rectangle commentDrawRect = new Rectangle(0, 0, (int)graphicsObject.VisibleClipBounds.Width - (ladderPreferences.GetReferenceArea().X + 2) - 5/*leave some margin*/, bitmap.Height);
                        Bitmap clone = bitmap.Clone(commentDrawRect, bitmap.PixelFormat);
                        graphicsObject.DrawImage(clone, drawingPoint);
                        clone.Dispose();
                    }
                    else
                    {
                        graphicsObject.DrawImage(bitmap, drawingPoint); 
                    }
                }
                bitmap.Dispose();

                currentLine++;
            }//for (int currentMnemonicIndex = 0; currentMnemonicIndex < noOfMnemonics; currentMnemonicIndex++)//this is for simplified form of display.
        }

        private void PrintRungIndex(Graphics graphicsObject, int startPixel, long xScrollPos, Rectangle a_DrawRect, bool printRungNumbers)
        {
            #region RungNumber Area
            // The label and rung number are printed only when printRungNumbers is true; the line
            // numbers are always printed.
            LadderPreferences ladderPreferences = WindLDROptionsData.LadderPreferences;
            XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

            Rectangle commentRect = new Rectangle((int)(-xScrollPos), startPixel, (int)(ladderPreferences.GetReferenceArea().X - -xScrollPos), (int)(-xScrollPos + startPixel * ladderPreferences.AvrageCharacterHeight) - startPixel);

            Color rungIndexColor = rungObject.IsRungCommented() ? ladderPreferences.CommentRungColor : ladderPreferences.RungIndexColor;

            Brush commentHeadingBrush = new SolidBrush(rungIndexColor);

            Point commentPoint = new Point((int)(commentRect.Left * GetDPIRatio(graphicsObject)), (int)(commentRect.Top * GetDPIRatio(graphicsObject)));

            Font clipFont = new Font(ladderPreferences.RungFont.FontFamily, ladderPreferences.RungFont.Size * graphicsObject.PageScale, ladderPreferences.RungFont.Style);

            if (printRungNumbers)
            {
                graphicsObject.DrawString(xmlResourceManager.GetMLString("RUNG_0", "Rung"), clipFont, commentHeadingBrush, commentPoint);

                Rectangle commentHeadingRect = commentRect;

                commentHeadingRect.Y += (int)ladderPreferences.AvrageCharacterHeight;
                commentPoint = new Point((int)(commentHeadingRect.Left * GetDPIRatio(graphicsObject)), (int)(commentHeadingRect.Top * GetDPIRatio(graphicsObject)));

                graphicsObject.DrawString(Convert.ToString(rungObject.RungIndex + 1), clipFont, commentHeadingBrush, commentPoint);

                //Display Rung Index
            }
            #endregion RungNumber area

            Point startPoint = new Point((int)-xScrollPos, startPixel);
            int commentRectOffsetRow = 0;

            // Prints one number per ladder line, counting up from StartLineNumber, each one rung
            // element height lower: start 10 with 3 lines prints 10, 11 and 12. Commented rungs
            // use the comment color and others the line number color.
            for (int pix = (int)rungObject.StartLineNumber; pix < rungObject.StartLineNumber + rungObject.GetLadderLines(); pix++)
            {
                int L = (int)(-xScrollPos);
                int T = (int)(startPixel + commentRectOffsetRow * ladderPreferences.GetRungElementHeight());
                Rectangle labelRect = new Rectangle(
                    L,
                    T,
                    ladderPreferences.GetReferenceArea().X - 1,
                    (int)(startPixel + ladderPreferences.CommentLinesPerCoil
                    * ladderPreferences.AvrageCharacterHeight
                    + ladderPreferences.CoilHeight / 2u
                    + commentRectOffsetRow * ladderPreferences.GetRungElementHeight()
                    + ladderPreferences.AvrageCharacterHeight));

                if (rungObject.IsRungCommented())
                    commentHeadingBrush = new SolidBrush(ladderPreferences.CommentRungColor);
                else
                    commentHeadingBrush = new SolidBrush(ladderPreferences.LineNumberColor);

                string numericText = pix.ToString();

                Point labelPoint = new Point((int)(labelRect.Right * GetDPIRatio(graphicsObject) - graphicsObject.MeasureString(numericText, clipFont).Width - 2), (int)(labelRect.Top * GetDPIRatio(graphicsObject)));

                graphicsObject.DrawString(numericText, clipFont, commentHeadingBrush, labelPoint);
                commentRectOffsetRow++;
            }//for( int pix = (int)rungObject.StartLineNumber; pix < rungObject.StartLineNumber + rungObject.GetLadderLines(); pix ++)
        }

        public int GetRungCommentHeight()
        {
            // Equals the height of the comment block that Draw places above the ladder.
            return OffsetToLadderArea();
        }

        public int GetMnemonicsHeight()
        {
            // The truncated average height times the mnemonic line count: 12.6 and 4 lines give
            // 48.
            return (int)WindLDROptionsData.LadderPreferences.AvrageCharacterHeight * rungObject.GetNumberOfMnemonicLinesToDisplay();
        }

        #endregion IRungView Members

        #region Properties

        /// <summary>
        /// Setting this property changes only the field; SetEditorMode also passes the mode on to
        /// every element view.
        /// </summary>
        public EnumEditorMode EditorMode { get { return editorMode; } set { editorMode = value; } }
        private bool IsRungElementToPaste { get { return isRungElementToPaste; } set { isRungElementToPaste = value; } }
       
        #endregion Properties

        #region Variables
        /// <summary>
        /// The rung data that every edit and every draw works on.
        /// </summary>
        private IRung rungObject;
        /// <summary>
        /// Passed to newly created elements, and to each element view before it draws.
        /// </summary>
        private CommonInterfaces.TagManager.ISymbolTable symbolTable;
        /// <summary>
        /// The element views drawn by DisplayRung and PrintRung and updated by SetEditorMode.
        /// </summary>
        private List<InstructionsView.RungElementView> rungElementViews;
        private EnumEditorMode editorMode;
        /// <summary>
        /// A per-view counter that gives each continuation mark pair from AdjustRungElementPosition
        /// its number; the first pair gets 1.
        /// </summary>
        private int continuationLineNo;
        /// <summary>
        /// The rectangle from the last Draw, Print or GetScreenSelectionRectangle call, read by
        /// ShouldDrawRungElment.
        /// </summary>
        private System.Drawing.Rectangle clientRectangle;

        private bool isRungElementToPaste;
        /// <summary>
        /// Reset by Add, set by AdjustRungElementPosition and read by PostAddRungElement, all
        /// within one add.
        /// </summary>
        private bool needUndo;
        /// <summary>
        /// The elements that PreAddRungElement and AdjustRungElementPosition delete to make room
        /// for the element being added, put back if the rung refuses it.
        /// </summary>
        private List<IRungElement> displacedRungElements = new List<IRungElement>();

        /// <summary>
        /// Taken only by Draw, separately around its ladder, mnemonic and selection steps.
        /// </summary>
        private object simulationLock = new object();
        #endregion Variables
    }
}
