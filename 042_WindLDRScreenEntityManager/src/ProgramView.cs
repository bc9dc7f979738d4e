/*
 * Keeps a rung view for each rung of a wrapped program and turns the screen manager's clicks, key
 * moves, edits, line drags, drawing and printing into calls on the program and on the current rung
 * view. The program holds the shared state (current rung index, cursor start position, whether the
 * selection is a rung list, and the selected rung range), which this class reads and writes, while
 * its own rungViews list is kept parallel to the program's rung list. Mouse points go through
 * CoordinatesConverstion to a rung index and logical cell before anything is edited. Commands that
 * change the rung list rebuild every rung view, commands that resize a rung recalculate start
 * pixels, and both set IsModified. Every undo push made here first checks the stack for null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using IRungElementConfiguration = global::CommonInterfaces.IRungElementConfiguration;

namespace WindLDR.ScreenEntityManager
{
    /// <summary>
    /// The view of one ladder program: a rung view per rung of the program, the cursor (the
    /// program's current rung and start position), the selection (a cell area in one rung or a
    /// list of whole rungs) and the editing commands that the screen manager routes to the view.
    /// Points named mouse or screen points are ladder client points, which the coordinate
    /// conversion maps to a rung and a logical cell.
    /// </summary>
    internal class ProgramView : IProgramView
    {
        #region Fields

        /// <summary>
        /// The program is where cursor and selection state live, so two views over one program
        /// would share them.
        /// </summary>
        private readonly IProgram program;
        private readonly ISymbolTable symbolTable;
        /// <summary>
        /// Entry i is the view of program.GetRung(i); RecreateRungViews rebuilds the list, and Draw
        /// rebuilds it when the counts differ.
        /// </summary>
        private readonly List<RungView> rungViews = new List<RungView>();
        /// <summary>
        /// Kept so that views built later by RecreateRungViews get the mode last set through
        /// SetEditorMode.
        /// </summary>
        private EnumEditorMode editorMode = EnumEditorMode.Edit;
        /// <summary>
        /// The rectangle from the last Draw call; DrawExcursionPath uses its Left and Top as scroll
        /// offsets, and before any Draw it is all zero.
        /// </summary>
        private Rectangle clientRectangle;

        /// <summary>
        /// The anchor of a selection: the rung and cell where it started.
        /// </summary>
        private int pivotRungIndex;
        /// <summary>
        /// A logical cell in the pivot rung; ChangeSelectionArea with criterion 1 stretches a cell
        /// selection from here to the mouse.
        /// </summary>
        private Point pivotPoint;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// The constructor adds a rung to an empty program and builds the rung views, so the view
        /// starts with at least one rung.
        /// </summary>
        public ProgramView(IProgram program, ISymbolTable symbolTable)
        {
            this.program = program;
            this.symbolTable = symbolTable;
            // With no rungs, CurrentRungIndex would come out as 0 and rungViews[0] would throw, so
            // an empty program first gets one rung.
            if (program.GetRungCount() == 0)
            {
                program.AppendNewRung();
            }
            RecreateRungViews();
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// The sort key compared by CompareTo.
        /// </summary>
        public int DiagramID { get; set; }

        /// <summary>
        /// Set to true by the editing commands here; nothing in this class clears it.
        /// </summary>
        public bool IsModified { get; set; }

        public Rectangle ClientRectangle
        {
            get { return clientRectangle; }
        }

        private int CurrentRungIndex
        {
            // Clamps the program's index into the rung range, for example 7 with 5 rungs gives 4
            // and -1 gives 0; this needs at least one rung.
            get { return Math.Max(0, Math.Min(program.CurrentRungIndex, program.GetRungCount() - 1)); }
        }

        private IRung CurrentRung
        {
            get { return program.GetRung(CurrentRungIndex); }
        }

        /// <summary>
        /// Indexes rungViews with the clamped index, so it relies on the list being in step with
        /// the program's rungs.
        /// </summary>
        private IRungView CurrentRungView
        {
            get { return rungViews[CurrentRungIndex]; }
        }

        #endregion Properties

        #region Views and selection

        /// <summary>
        /// Builds a rung view for every rung of the program, in rung order, and lays the rungs out
        /// again.
        /// </summary>
        public void RecreateRungViews()
        {
            rungViews.Clear();
            // Start pixels are laid out again before the views are built, so each new view sees
            // its rung's current position.
            program.RecalculateRungStartPixels();
            foreach (IRung rung in program.RungList)
            {
                // Every view shares this view's symbol table and gets the current editor mode
                // before it is added.
                RungView rungView = new RungView(rung, symbolTable);
                rungView.SetEditorMode(editorMode);
                rungViews.Add(rungView);
            }
        }

        /// <summary>
        /// Puts the cursor on the given cell of the given rung, clearing any other selection.
        /// </summary>
        public void SelectRungElement(int rungIndex, Point logicalPosition, bool clearSelection)
        {
            // Callers that pass false keep any existing selection and only add the cursor cell on
            // top of it.
            if (clearSelection)
            {
                ClearSelection();
            }
            // Clamps the index the same way as CurrentRungIndex, so -1 gives 0 and a value past
            // the end gives the last rung.
            rungIndex = Math.Max(0, Math.Min(rungIndex, program.GetRungCount() - 1));
            program.CurrentRungIndex = rungIndex;
            program.SetCurrentStartPostion(logicalPosition);
            // A part selection whose start and end are the same cell marks just the cursor cell.
            program.GetRung(rungIndex).SetIsRungPartSelected(true, logicalPosition, logicalPosition);
        }

        public void ClearSelection()
        {
            // Both flags are cleared on every rung, not just on the selected ones, so no stale
            // part selection is left in another rung.
            foreach (IRung rung in program.RungList)
            {
                rung.SetIsRungSelected(false);
                rung.SetIsRungPartSelected(false, Point.Empty, Point.Empty);
            }
            program.IsSelectionRungList = false;
            // -1 at both ends stands for no rung range; IsInSelectionArea only reads the range
            // while IsSelectionRungList is true.
            program.SelectedStartRungIndex = -1;
            program.SelectedEndRungIndex = -1;
        }

        public void UpdatePivotPoint(Point selectionStartPoint)
        {
            // The pivot rung is taken from the current rung, so callers move the cursor first and
            // then call this.
            pivotRungIndex = CurrentRungIndex;
            pivotPoint = selectionStartPoint;
        }

        /// <summary>
        /// Selection criterion 1 stretches the selection from the pivot to the mouse point: a cell
        /// area when both are in one rung, else the whole rungs between them. Criterion 2 (Select
        /// Rung) selects the current rung, 3 (Select All) every rung. Any other criterion moves the
        /// cursor to the mouse point and makes it the pivot.
        /// </summary>
        public void ChangeSelectionArea(Point mousePoint, int cursorID, int selectionCriteria)
        {
            // The current index is read before ClearSelection; for example, with 10 rungs
            // criterion 3 selects rungs 0 to 9 and criterion 2 selects only the current one.
            if (selectionCriteria == 2 || selectionCriteria == 3)
            {
                int currentRungIndex = CurrentRungIndex;
                ClearSelection();
                SelectRungs(selectionCriteria == 2 ? currentRungIndex : 0, selectionCriteria == 2 ? currentRungIndex : program.GetRungCount() - 1);
                return;
            }
            // Finds the rung under the mouse and then the logical cell inside that rung.
            int rungIndex = CoordinatesConverstion.FindRungAtClientPixel(program, mousePoint);
            Point logicalPoint = CoordinatesConverstion.GetLogicalPointFromScreenPoint(program, rungIndex, 0, mousePoint, true);

            if (selectionCriteria == 1)
            {
                ClearSelection();
                // Within the pivot rung the part selection runs from the pivot cell to the mouse
                // cell, and the cursor follows the mouse.
                if (rungIndex == pivotRungIndex)
                {
                    program.CurrentRungIndex = rungIndex;
                    program.SetCurrentStartPostion(logicalPoint);
                    program.GetRung(rungIndex).SetIsRungPartSelected(true, pivotPoint, logicalPoint);
                }
                else
                {
                    // Across rungs whole rungs are selected in either direction, for example pivot
                    // 5 and mouse 2 select rungs 2 to 5, stored as start 5 and end 2.
                    SelectRungs(pivotRungIndex, rungIndex);
                    program.CurrentRungIndex = rungIndex;
                    program.SetCurrentStartPostion(logicalPoint);
                }
                return;
            }

            // Any other criterion is a plain click: the cursor moves to the cell and becomes the
            // new pivot.
            SelectRungElement(rungIndex, logicalPoint, true);
            UpdatePivotPoint(logicalPoint);
        }

        private void SelectRungs(int fromIndex, int toIndex)
        {
            // Start and end are stored in the order given and may be reversed, so readers of the
            // range take Min and Max.
            program.IsSelectionRungList = true;
            program.SelectedStartRungIndex = fromIndex;
            program.SelectedEndRungIndex = toIndex;
            // Walks from the lower index to the higher one, so the order of the arguments does not
            // matter here.
            for (int index = Math.Min(fromIndex, toIndex); index <= Math.Max(fromIndex, toIndex); index++)
            {
                program.GetRung(index).SetIsRungSelected(true);
            }
        }

        public void SelectNextRung()
        {
            // On the last rung the index stays where it is, so that rung is selected again.
            int nextIndex = Math.Min(CurrentRungIndex + 1, program.GetRungCount() - 1);
            ClearSelection();
            SelectRungs(nextIndex, nextIndex);
            program.CurrentRungIndex = nextIndex;
            program.SetCurrentStartPostion(new Point(0, 0));
            UpdatePivotPoint(new Point(0, 0));
        }

        public bool IsInSelectionArea(Point currentMousePosition)
        {
            int rungIndex = CoordinatesConverstion.FindRungAtClientPixel(program, currentMousePosition);
            // For a rung-list selection only the rung index is tested against the range, whatever
            // the cell.
            if (program.IsSelectionRungList)
            {
                return rungIndex >= Math.Min(program.SelectedStartRungIndex, program.SelectedEndRungIndex)
                    && rungIndex <= Math.Max(program.SelectedStartRungIndex, program.SelectedEndRungIndex);
            }
            // Otherwise the point counts only if its rung has a part selection and the point's
            // cell lies within that selection area.
            IRung rung = program.GetRung(rungIndex);
            if (!rung.IsRungPartSelected())
            {
                return false;
            }
            Point logicalPoint = CoordinatesConverstion.GetLogicalPointFromScreenPoint(program, rungIndex, 0, currentMousePosition, true);
            Rectangle area = rungViews[rungIndex].GetSelectedRungArea();
            // All four bounds are inclusive, so a cell at area.Right or area.Bottom also counts as
            // inside.
            return logicalPoint.X >= area.Left && logicalPoint.X <= area.Right
                && logicalPoint.Y >= area.Top && logicalPoint.Y <= area.Bottom;
        }

        public bool IsOnSelectionFrameArea(Graphics graphics, Rectangle clientRectangle, Point currentMousePosition)
        {
            // The selection frame is the current rung's, in screen coordinates, whatever rung the
            // mouse is over.
            Rectangle frame = CurrentRungView.GetScreenSelectionRectangle(graphics, clientRectangle);
            Rectangle inner = frame;
            // Shrinking by 6 on each side leaves a 6-pixel band, for example a frame of 100 by 40
            // at (10,10) gives an inner rectangle of 88 by 28 at (16,16).
            inner.Inflate(-6, -6);
            return frame.Contains(currentMousePosition) && !inner.Contains(currentMousePosition);
        }

        public IRungElement GetSelectedRungElement()
        {
            // The element is looked up at the cursor's start position in the current rung.
            return CurrentRungView.GetSelectedRungElement(program.GetCurrentStartPostion());
        }

        public List<OperandStruct> GetSelectedOperands()
        {
            return CurrentRungView.GetSelectedOperands();
        }

        #endregion Views and selection

        #region Cursor movement

        public void MoveCursorLeft(Keys keyCombination, bool isEditingMode, IStack currentUndoStack)
        {
            Point position = program.GetCurrentStartPostion();
            // At column 0 nothing happens, and the cursor does not wrap to the previous rung.
            if (position.X > 0)
            {
                MoveCursorTo(CurrentRungIndex, new Point(position.X - 1, position.Y), keyCombination, isEditingMode, currentUndoStack);
            }
        }

        public void MoveCursorRight(Keys keyCombination, bool isEditingMode, IStack currentUndoStack)
        {
            Point position = program.GetCurrentStartPostion();
            // The last column is GetLadderColumns() - 1, and the cursor stops there.
            if (position.X < CurrentRung.GetLadderColumns() - 1)
            {
                MoveCursorTo(CurrentRungIndex, new Point(position.X + 1, position.Y), keyCombination, isEditingMode, currentUndoStack);
            }
        }

        public void MoveCursorUpOneLadderLine(Keys keyCombination, bool isEditingMode, IStack currentUndoStack)
        {
            Point position = program.GetCurrentStartPostion();
            // From the top line the cursor goes to the last line of the previous rung, with the
            // column clamped, for example column 9 becomes 5 when that rung has 6 columns.
            if (position.Y > 0)
            {
                MoveCursorTo(CurrentRungIndex, new Point(position.X, position.Y - 1), keyCombination, isEditingMode, currentUndoStack);
            }
            else if (CurrentRungIndex > 0)
            {
                IRung previousRung = program.GetRung(CurrentRungIndex - 1);
                MoveCursorTo(CurrentRungIndex - 1, new Point(Math.Min(position.X, previousRung.GetLadderColumns() - 1), previousRung.GetLadderLines() - 1), keyCombination, isEditingMode, currentUndoStack);
            }
        }

        /// <summary>
        /// Always passes isEditingMode as true, so Shift with Down draws a line instead of
        /// stretching the selection.
        /// </summary>
        public void MoveCursorDownOneLadderLine(Keys keyCombination, IStack currentUndoStack)
        {
            Point position = program.GetCurrentStartPostion();
            if (position.Y < CurrentRung.GetLadderLines() - 1)
            {
                MoveCursorTo(CurrentRungIndex, new Point(position.X, position.Y + 1), keyCombination, true, currentUndoStack);
            }
            else if (CurrentRungIndex < program.GetRungCount() - 1)
            {
                IRung nextRung = program.GetRung(CurrentRungIndex + 1);
                MoveCursorTo(CurrentRungIndex + 1, new Point(Math.Min(position.X, nextRung.GetLadderColumns() - 1), 0), keyCombination, true, currentUndoStack);
            }
        }

        /// <summary>
        /// The same as MoveCursorDownOneLadderLine.
        /// </summary>
        public void MoveCursorDown(Keys keyCombination, IStack currentUndoStack)
        {
            MoveCursorDownOneLadderLine(keyCombination, currentUndoStack);
        }

        public void MoveCursorToNextRung(IStack currentUndoStack)
        {
            if (CurrentRungIndex < program.GetRungCount() - 1)
            {
                // Keys.None makes this a plain move to cell (0,0) of the next rung, and on the
                // last rung nothing happens.
                MoveCursorTo(CurrentRungIndex + 1, new Point(0, 0), Keys.None, false, currentUndoStack);
            }
        }

        /// <summary>
        /// With Shift held while editing a line is drawn from the cursor to the new cell of its rung
        /// (the ribbon's Draw Horizontal Line and Draw Vertical Line pass Shift too), in other modes
        /// the selection stretches from the pivot to the new cell; otherwise the cursor moves and
        /// becomes the pivot.
        /// </summary>
        private void MoveCursorTo(int rungIndex, Point logicalPosition, Keys keyCombination, bool isEditingMode, IStack currentUndoStack)
        {
            // Shift together with editing mode draws or erases lines from the cursor cell to the
            // target cell.
            if ((keyCombination & Keys.Shift) == Keys.Shift && isEditingMode)
            {
                // A target in another rung draws nothing, but the code still falls through to move
                // the cursor there.
                if (rungIndex == CurrentRungIndex)
                {
                    // The copy is taken before drawing, so the undo item holds the rung as it was.
                    IRung copyOfOriginalRung = CurrentRung.CreateDeepCopy();
                    if (CurrentRungView.DrawEraseLines(program.GetCurrentStartPostion(), logicalPosition))
                    {
                        if (currentUndoStack != null)
                        {
                            // The undo item records the rung index and the cursor position before
                            // the move.
                            currentUndoStack.PushItem(new ActionDataItem(UndoRedoActionType.RungReplace, rungIndex, program.GetCurrentStartPostion(), copyOfOriginalRung, 0));
                        }
                        program.RecalculateRungStartPixels();
                        IsModified = true;
                    }
                }
            }
            else if ((keyCombination & Keys.Shift) == Keys.Shift)
            {
                // The logical target is turned back into a screen point so that
                // ChangeSelectionArea can treat it like a mouse drag, and the return keeps the
                // pivot where it is.
                Point screenPoint = CoordinatesConverstion.GetScreenPointFromLogicalPoint(program, rungIndex, logicalPosition);
                ChangeSelectionArea(screenPoint, 0, 1);
                return;
            }
            // Reached for plain moves and after the Shift draw branch, so after drawing the cursor
            // sits at the line's end and that cell is the new pivot.
            SelectRungElement(rungIndex, logicalPosition, true);
            UpdatePivotPoint(logicalPosition);
        }

        #endregion Cursor movement

        #region Editing

        public void AddRungElement(Point startMousePoint, int coilType, int symbolRef, bool isEditCoil, IStack currentUndoStack)
        {
            // The rung view gets the cursor position by ref and may change it, and AfterAdd
            // applies it only when the element was added.
            Point selection = program.GetCurrentStartPostion();
            AfterAdd(CurrentRungView.AddRungElement(ToLogicalPoint(startMousePoint), coilType, symbolRef, ref selection, isEditCoil, currentUndoStack), selection);
        }

        public void AddRungElement(Point startPoint, int coilType, List<OperandStruct> symbolRefSource, EnumDataTypes dataType, bool isEditCoil, IStack currentUndoStack)
        {
            Point selection = program.GetCurrentStartPostion();
            // Same pattern as the first overload, with operand list and data type.
            AfterAdd(CurrentRungView.AddRungElement(ToLogicalPoint(startPoint), coilType, symbolRefSource, dataType, ref selection, isEditCoil, currentUndoStack), selection);
        }

        public void AddRungElement(Point startPoint, int coilType, List<OperandStruct> symbolRefSource, string[] communicationData, bool isEditCoil, IStack currentUndoStack)
        {
            Point selection = program.GetCurrentStartPostion();
            // Same pattern, with communication data passed to the rung view.
            AfterAdd(CurrentRungView.AddRungElement(ToLogicalPoint(startPoint), coilType, symbolRefSource, communicationData, ref selection, isEditCoil, currentUndoStack), selection);
        }

        public void AddRungElement(Point startPoint, int coilType, List<OperandStruct> symbolRefSource, IRungElementConfiguration rungElementConfigurationData, bool isEditCoil, IStack currentUndoStack)
        {
            Point selection = program.GetCurrentStartPostion();
            // Same pattern, with element configuration data.
            AfterAdd(CurrentRungView.AddRungElement(ToLogicalPoint(startPoint), coilType, symbolRefSource, rungElementConfigurationData, ref selection, isEditCoil, currentUndoStack), selection);
        }

        public void PasteRungElement(Point pastePosition, IRungElement rungElementToPaste, bool isEditCoil, IStack currentUndoStack, string[] communicationData, int maxColumnLength)
        {
            Point selection = program.GetCurrentStartPostion();
            // The paste point is converted relative to the current rung, and the cursor is updated
            // only when the rung view reports success.
            AfterAdd(CurrentRungView.PasteRungElement(ToLogicalPoint(pastePosition), rungElementToPaste, ref selection, isEditCoil, currentUndoStack, communicationData, maxColumnLength), selection);
        }

        /// <summary>
        /// Pastes a rung in front of the current rung (moved on by the increment) and makes the rung
        /// after it current, so that rungs pasted one after another keep their order.
        /// </summary>
        public void PasteRung(IRung rungToPaste, int rungIndexIncrementValue)
        {
            // Clamped to the rung count so that the paste can append at the end, for example 4
            // rungs, current 1 and increment 1 paste at 2 and make 3 current.
            int rungIndex = Math.Min(CurrentRungIndex + rungIndexIncrementValue, program.GetRungCount());
            program.PasteCopiedRung(rungIndex, rungToPaste);
            // The rung list changed, so every view is rebuilt before the current index is moved.
            RecreateRungViews();
            program.CurrentRungIndex = Math.Min(rungIndex + 1, program.GetRungCount() - 1);
            IsModified = true;
        }

        public void CopySelection(IStack currentUndoStack, IClipboardDataObject clipboardDataObject)
        {
            // A rung-list selection copies whole rungs with CreateDeepCopy, and otherwise the
            // current rung view copies its selected elements.
            if (program.IsSelectionRungList)
            {
                List<IRung> copiedRungs = new List<IRung>();
                foreach (IRung rung in program.CopySelectedRungs())
                {
                    copiedRungs.Add(rung.CreateDeepCopy());
                }
                clipboardDataObject.RungList = copiedRungs;
                // The other list is set empty, so the clipboard object holds only one kind of data
                // at a time.
                clipboardDataObject.RungElementList = new List<IRungElement>();
            }
            else
            {
                clipboardDataObject.RungList = new List<IRung>();
                clipboardDataObject.RungElementList = CurrentRungView.CopySelection();
            }
        }

        public void DeleteSelection(IStack currentUndoStack)
        {
            if (program.IsSelectionRungList)
            {
                // After whole rungs are deleted an empty program gets a new rung, which keeps the
                // at-least-one-rung rule.
                program.DeleteSelectedRungs(currentUndoStack);
                if (program.GetRungCount() == 0)
                {
                    program.AppendNewRung();
                }
                ClearSelection();
                RecreateRungViews();
                // The cursor goes to cell (0,0) of the old index, clamped, for example deleting
                // rungs 3 and 4 of 5 with current 4 leaves rung 2 current.
                SelectRungElement(Math.Min(program.CurrentRungIndex, program.GetRungCount() - 1), new Point(0, 0), true);
            }
            else
            {
                // A cell deletion can change the rung's size, so start pixels are laid out again.
                CurrentRungView.DeleteSelection(currentUndoStack);
                program.RecalculateRungStartPixels();
            }
            IsModified = true;
        }

        public void DeleteCoil(IStack currentUndoStack)
        {
            // Deletes the coil at the cursor's start position in the current rung.
            CurrentRungView.DeleteCoil(program.GetCurrentStartPostion(), currentUndoStack);
            program.RecalculateRungStartPixels();
            IsModified = true;
        }

        public void InsertLadderLine()
        {
            // The new line goes in at the cursor position of the current rung.
            CurrentRungView.AddLadderLine(program.GetCurrentStartPostion());
            AfterRungSizeChange();
        }

        public void AppendLadderLine(IStack currentUndoStack)
        {
            if (currentUndoStack != null)
            {
                // The rung as it stood goes on the undo stack, as the screen manager puts it for the other line commands.
                IRung copyOfOriginalRung = CurrentRung.CreateDeepCopy();
                copyOfOriginalRung.DeleteAllBookmarks();
                currentUndoStack.PushItem(new ActionDataItem(UndoRedoActionType.RowAppend, CurrentRungIndex, CurrentRung.UpperLeft, copyOfOriginalRung, 0));
            }
            CurrentRungView.AddLadderLine(new Point(0, CurrentRung.GetLadderLines()));
            AfterRungSizeChange();
        }

        public void InsertLadderColumn()
        {
            CurrentRungView.AddLadderColumn(program.GetCurrentStartPostion());
            AfterRungSizeChange();
        }

        public void AppendLadderColumn()
        {
            // X equal to the column count places the new column right of the last one.
            CurrentRungView.AddLadderColumn(new Point(CurrentRung.GetLadderColumns(), 0));
            AfterRungSizeChange();
        }

        public void DeleteLadderLine()
        {
            // Deletes the line at the cursor's start position.
            CurrentRungView.DeleteLadderLine(program.GetCurrentStartPostion());
            AfterRungSizeChange();
        }

        public void DeleteLadderColumn()
        {
            CurrentRungView.DeleteLadderColumn(program.GetCurrentStartPostion());
            AfterRungSizeChange();
        }

        public void InsertRung()
        {
            int rungIndex = CurrentRungIndex;
            // The new rung takes the current index and moves the current rung down, and
            // AfterRungListChange puts the cursor on the new rung.
            program.InsertNewRung(rungIndex);
            AfterRungListChange(rungIndex);
        }

        public void AppendRung()
        {
            // The index after the current rung, so the new rung goes directly below it.
            int rungIndex = CurrentRungIndex + 1;
            program.InsertNewRung(rungIndex);
            AfterRungListChange(rungIndex);
        }

        public void DeleteRung(IStack currentUndoStack)
        {
            int rungIndex = CurrentRungIndex;
            if (currentUndoStack != null)
            {
                // The rung deleted goes on the undo stack, which puts it back at its index.
                currentUndoStack.PushItem(new ActionDataItem(UndoRedoActionType.RungDelete, rungIndex, program.GetCurrentStartPostion(), CurrentRung.CreateDeepCopy(), 0));
            }
            // An empty program gets a fresh rung again after the deletion.
            program.DeleteRung(rungIndex);
            if (program.GetRungCount() == 0)
            {
                program.AppendNewRung();
            }
            // Clamped, for example deleting index 4 of 5 rungs leaves 4 rungs and puts the cursor
            // on rung 3.
            AfterRungListChange(Math.Min(rungIndex, program.GetRungCount() - 1));
        }

        public void SplitRung()
        {
            // The views are rebuilt only when the program reports that the split happened.
            if (program.SplitRung())
            {
                AfterRungListChange(CurrentRungIndex);
            }
        }

        public void JoinRung()
        {
            // As with SplitRung, nothing is rebuilt when the join does not happen.
            if (program.JoinRung())
            {
                AfterRungListChange(CurrentRungIndex);
            }
        }

        /// <summary>
        /// Exchanges the element under the cursor for its counterpart (a normally open contact for
        /// a normally closed one, an output for a negated output, and back), keeping its operands.
        /// </summary>
        public void SwitchRungElement(IStack currentUndoStack)
        {
            IRungElement element = GetSelectedRungElement();
            if (element == null)
            {
                return;
            }
            int switchedCoilType;
            // Only these four coil types have a counterpart, and any other element is left
            // unchanged.
            switch (element.GetCoilType())
            {
                case CoilTypes.NormallyOpen: switchedCoilType = CoilTypes.NormallyClosed; break;
                case CoilTypes.NormallyClosed: switchedCoilType = CoilTypes.NormallyOpen; break;
                case CoilTypes.Out: switchedCoilType = CoilTypes.OutN; break;
                case CoilTypes.OutN: switchedCoilType = CoilTypes.Out; break;
                default: return;
            }
            List<OperandStruct> operands = element.GetOperandList();
            // The element's own start cell goes back to a screen point, because the AddRungElement
            // overloads take screen points.
            Point screenPoint = CoordinatesConverstion.GetScreenPointFromLogicalPoint(program, CurrentRungIndex, element.StartPosition);
            // The new element is added through the operand-list overload with the old element's
            // operands.
            AddRungElement(screenPoint, switchedCoilType, operands, (EnumDataTypes)(-1), true, currentUndoStack);
        }

        public void IncrementDecrementOperands(int incrementValue, IStack currentUndoStack)
        {
            // The current rung view applies the increment to its selected operands.
            CurrentRungView.IncrementDecrementOperands(incrementValue, currentUndoStack);
            IsModified = true;
        }

        public void UpdateSymbolReferences(int oldSymbolID, int newSymbolID)
        {
            // The program replaces references to the old symbol ID with the new one.
            program.UpdateSymbolReferences(oldSymbolID, newSymbolID);
        }

        public void SetMnemonicList(IProgram compiledProgram)
        {
            // Rungs are paired by index and only as far as the shorter program goes, so extra
            // rungs on either side are skipped.
            for (int index = 0; index < program.GetRungCount() && index < compiledProgram.GetRungCount(); index++)
            {
                program.GetRung(index).SetMnemonicList(compiledProgram.GetRung(index).GetMnemonicList());
            }
            // The program-level mnemonic list is taken from the compiled program as well.
            program.MnemonicList = compiledProgram.MnemonicList;
        }

        public void SetEditorMode(EnumEditorMode editorMode)
        {
            this.editorMode = editorMode;
            // Existing views get the mode here, and views built later get it from the field.
            foreach (RungView rungView in rungViews)
            {
                rungView.SetEditorMode(editorMode);
            }
        }

        private Point ToLogicalPoint(Point screenPoint)
        {
            // The point is always read relative to the current rung, not the rung under the point.
            return CoordinatesConverstion.GetLogicalPointFromScreenPoint(program, CurrentRungIndex, 0, screenPoint, false);
        }

        /// <summary>
        /// Does nothing when the rung view added nothing, so a failed add leaves the cursor and
        /// IsModified unchanged.
        /// </summary>
        private void AfterAdd(bool added, Point selection)
        {
            if (!added)
            {
                return;
            }
            program.SetCurrentStartPostion(selection);
            program.RecalculateRungStartPixels();
            IsModified = true;
        }

        /// <summary>
        /// Any line or column change alters the rung's pixel height or width, so the layout is
        /// recalculated.
        /// </summary>
        private void AfterRungSizeChange()
        {
            program.RecalculateRungStartPixels();
            IsModified = true;
        }

        /// <summary>
        /// After any change to the rung list, the views are rebuilt and the cursor and pivot go to
        /// cell (0,0) of the given rung.
        /// </summary>
        private void AfterRungListChange(int currentRungIndex)
        {
            RecreateRungViews();
            SelectRungElement(currentRungIndex, new Point(0, 0), true);
            UpdatePivotPoint(new Point(0, 0));
            IsModified = true;
        }

        #endregion Editing

        #region Lines

        public void DrawEraseLines(Point startMousePoint, Point endMousePoint, IStack currentUndoStack)
        {
            ChangeLines(startMousePoint, endMousePoint, currentUndoStack, true);
            // Continuation lines are added only while the ladder preference IsRPRFixed is set.
            if (WindLDROptionsData.LadderPreferences.IsRPRFixed)
            {
                program.AddContinuationLines();
            }
        }

        /// <summary>
        /// Draws or erases like DrawEraseLines but never adds continuation lines.
        /// </summary>
        public void DrawEraseLinesWithoutContinuationLines(Point startMousePoint, Point endMousePoint, IStack currentUndoStack)
        {
            ChangeLines(startMousePoint, endMousePoint, currentUndoStack, true);
        }

        public void EraseLines(Point startMousePoint, Point endMousePoint, IStack currentUndoStack)
        {
            ChangeLines(startMousePoint, endMousePoint, currentUndoStack, false);
        }

        /// <summary>
        /// Adds or removes the lines of a drag in the rung where it started. The rung as it was is
        /// pushed for undo when anything changed.
        /// </summary>
        private void ChangeLines(Point startMousePoint, Point endMousePoint, IStack currentUndoStack, bool draw)
        {
            // The rung is found from the start point only, and the end point is converted into
            // that same rung.
            int rungIndex = CoordinatesConverstion.FindRungAtClientPixel(program, startMousePoint);
            IRung rung = program.GetRung(rungIndex);
            IRung copyOfOriginalRung = rung.CreateDeepCopy();
            Point logicalStart = CoordinatesConverstion.GetLogicalDrawPointFromScreenPoint(program, rungIndex, 0, startMousePoint, false);
            Point logicalEnd = CoordinatesConverstion.GetLogicalDrawPointFromScreenPoint(program, rungIndex, 0, endMousePoint, false);

            IRungView rungView = rungViews[rungIndex];
            // Drawing toggles lines along the drag while erasing only removes them, and both
            // report whether the rung changed.
            bool changed = draw ? rungView.DrawEraseLines(logicalStart, logicalEnd) : rungView.EraseLines(logicalStart, logicalEnd);
            if (changed)
            {
                if (currentUndoStack != null)
                {
                    currentUndoStack.PushItem(new ActionDataItem(UndoRedoActionType.RungReplace, rungIndex, logicalStart, copyOfOriginalRung, 0));
                }
                program.RecalculateRungStartPixels();
                IsModified = true;
            }
        }

        public bool DrawExcursion(Graphics graphics, Point startMousePoint, Point endMousePoint, IStack currentUndoStack)
        {
            // Only paints a preview in the ladder line color, and the rung is not changed.
            return DrawExcursionPath(graphics, startMousePoint, endMousePoint, WindLDROptionsData.LadderPreferences.LadderLineColor);
        }

        public bool DrawRedEraseExcursion(Graphics graphics, Point startMousePoint, Point endMousePoint, IStack currentUndoStack)
        {
            // The same preview in red, for an erase drag.
            return DrawExcursionPath(graphics, startMousePoint, endMousePoint, Color.Red);
        }

        /// <summary>
        /// Draws the path a drag would give, along the start line and down the end column, snapped
        /// to the cells. Returns false when the drag leaves the rung where it started.
        /// </summary>
        private bool DrawExcursionPath(Graphics graphics, Point startMousePoint, Point endMousePoint, Color color)
        {
            int rungIndex = CoordinatesConverstion.FindRungAtClientPixel(program, startMousePoint);
            // A drag ending in another rung draws nothing.
            if (rungIndex != CoordinatesConverstion.FindRungAtClientPixel(program, endMousePoint))
            {
                return false;
            }
            Point logicalStart = CoordinatesConverstion.GetLogicalDrawPointFromScreenPoint(program, rungIndex, 0, startMousePoint, false);
            Point logicalEnd = CoordinatesConverstion.GetLogicalDrawPointFromScreenPoint(program, rungIndex, 0, endMousePoint, false);
            Point start = CoordinatesConverstion.GetScreenPointFromLogicalPoint(program, rungIndex, logicalStart);
            // The corner sits on the start line at the end column, for example start cell (1,0)
            // and end cell (4,2) give a corner at (4,0): across first, then down.
            Point corner = CoordinatesConverstion.GetScreenPointFromLogicalPoint(program, rungIndex, new Point(logicalEnd.X, logicalStart.Y));
            Point end = CoordinatesConverstion.GetScreenPointFromLogicalPoint(program, rungIndex, logicalEnd);
            // Converted points include the scroll, so the Left and Top from the last Draw are
            // subtracted to get graphics coordinates.
            int yScroll = clientRectangle.Top;
            int xScroll = clientRectangle.Left;
            using (Pen pen = new Pen(color, 2f))
            {
                graphics.DrawLine(pen, start.X - xScroll, start.Y - yScroll, corner.X - xScroll, corner.Y - yScroll);
                graphics.DrawLine(pen, corner.X - xScroll, corner.Y - yScroll, end.X - xScroll, end.Y - yScroll);
            }
            return true;
        }

        #endregion Lines

        #region Drawing and printing

        /// <summary>
        /// Draws every rung whose pixel band meets the client rectangle, whose left and top are the
        /// scroll positions.
        /// </summary>
        public void Draw(Graphics graphicsObject, Rectangle clientRectangle)
        {
            // Stored for DrawExcursionPath, which has no client rectangle of its own.
            this.clientRectangle = clientRectangle;
            program.RecalculateRungStartPixels();
            // If the rung count changed without this view knowing, the views are rebuilt before
            // drawing.
            if (rungViews.Count != program.GetRungCount())
            {
                RecreateRungViews();
            }
            for (int index = 0; index < rungViews.Count; index++)
            {
                IRung rung = program.GetRung(index);
                long top = rung.GetStartPixel();
                long bottom = top + rung.GetRungSizeInPixels();
                // Skips rungs lying wholly outside the band, for example with top 500 and bottom
                // 900, a rung from 420 to 480 is skipped and one from 880 to 960 is drawn.
                if (bottom < clientRectangle.Top || top > clientRectangle.Bottom)
                {
                    continue;
                }
                // The draw rectangle is in cells and covers every column and line of the rung.
                Rectangle drawRectangle = new Rectangle(0, 0, rung.GetLadderColumns(), rung.GetLadderLines());
                ((IRungView)rungViews[index]).Draw(graphicsObject, drawRectangle, clientRectangle);
            }
        }

        public void Print(Graphics graphicsObject, Rectangle cropRectangle1, Rectangle clientRectangle, bool printRungNumbers, int PixelAtWhichRungToBePrinted, int rungIndex)
        {
            // An index outside the views prints nothing.
            if (rungIndex < 0 || rungIndex >= rungViews.Count)
            {
                return;
            }
            ((IRungView)rungViews[rungIndex]).Print(graphicsObject, cropRectangle1, clientRectangle, 0, printRungNumbers, PixelAtWhichRungToBePrinted);
        }

        public int GetRungIndexForCommentArea(Rectangle clientRectangle, Point mousePoint)
        {
            // The first view that reports a hit wins, and -1 means the point is on no comment
            // area.
            foreach (RungView rungView in rungViews)
            {
                int rungIndex = rungView.GetRungIndexForCommentArea(clientRectangle, mousePoint);
                if (rungIndex != -1)
                {
                    return rungIndex;
                }
            }
            return -1;
        }

        public int GetRungIndexForRungSeperator(Rectangle clientRectangle, Point mousePoint)
        {
            // Same search as for comment areas, for the separators between rungs.
            foreach (RungView rungView in rungViews)
            {
                int rungIndex = rungView.GetRungIndexForRungSeperator(clientRectangle, mousePoint);
                if (rungIndex != -1)
                {
                    return rungIndex;
                }
            }
            return -1;
        }

        /// <summary>
        /// The width of the widest rung and the height of all rungs, in pixels.
        /// </summary>
        public Size CalculateLadderDiagramSize()
        {
            program.RecalculateRungStartPixels();
            // One column's spacing is the element width plus the ladder line width.
            int xSpacing = (int)(WindLDROptionsData.LadderPreferences.GetRungElementWidth() + WindLDROptionsData.LadderPreferences.LadderLineWidth);
            int width = 0;
            int height = 0;
            foreach (IRung rung in program.RungList)
            {
                // Uses the column count plus one, for example reference area X 40, 10 columns and
                // spacing 60 give 40 + 11 * 60 = 700.
                width = Math.Max(width, WindLDROptionsData.LadderPreferences.GetReferenceArea().X + (rung.GetLadderColumns() + 1) * xSpacing);
                // The height is the bottom pixel of the lowest rung after the layout above.
                height = (int)Math.Max(height, rung.GetStartPixel() + rung.GetRungSizeInPixels());
            }
            return new Size(width, height);
        }

        #endregion Drawing and printing

        #region IComparable

        public int CompareTo(IProgramView other)
        {
            // A null other sorts before this view, and otherwise views order by DiagramID.
            return other == null ? 1 : DiagramID.CompareTo(other.DiagramID);
        }

        #endregion IComparable

        #region Program access

        public IProgram GetProgram()
        {
            // Returns the wrapped program itself, so changes made through it reach the state this
            // view reads.
            return program;
        }

        #endregion Program access
    }
}
