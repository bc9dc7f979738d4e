/*
 * Holds every open program view (the main ladder and any subroutine or macro views), each keyed by
 * a diagram ID, together with one undo stack and one redo stack per diagram ID. Most editing calls
 * look up the view and undo stack by ID and forward to the view; structural edits such as
 * inserting or deleting lines, columns or rungs first push a deep copy of the current rung so undo
 * can swap the whole rung back. UndoLastAction pops an item, asks AddActionDataItemToRedoStack to
 * record the current state on the redo stack, then restores the program; RedoLastUndoAction does
 * the reverse, with the redo-clearing delegate detached while it pushes onto undo. Cut, copy and
 * paste go through ClipboardManager, and paste rewrites operand allocation numbers and adds
 * unknown ones to the symbol table. DelegateSelectCoil and DelegateEnableUndoMenuItem are called
 * without null checks during undo, redo and paste, so both must be assigned first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions;
using WindLDR.DataClasses.Instructions.BoxElements;
using WindLDR.DataClasses.Instructions.LineElements;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Constants;
using WindLDROptions = WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager
{
    /// <summary>
    /// Keeps two parallel registries matched by diagram ID: diagramViews for the views and
    /// lstUndoStack/lstRedoStack for the history. They are not tied to each other, so adding or
    /// removing a view does not create or remove its stacks; CreateNewUndoAndRedoStack and
    /// RemoveUndoAndRedoStack manage those separately.
    /// </summary>
    public class ScreenManager : IScreenManager
    {
        #region Constructor
        /// <summary>
        /// With this constructor tagManager stays null, so CreateMainScreen, AddMainScreen,
        /// AddProgramScreen, RestoreView and any paste that reaches
        /// ChecknAddAllocationNumberToSymbolTable need the overload that supplies a tag provider
        /// before they dereference it.
        /// </summary>
        public ScreenManager()
        {
            this.tagManager = null;
            // Both stack lists start empty; until CreateNewUndoAndRedoStack runs for a diagram ID,
            // GetUndoStack and GetRedoStack return null for it, and the edit methods that push
            // directly need a stack to exist.
            this.lstRedoStack = new List<ActionStack>();
            this.lstUndoStack = new List<UndoStack>();
        }

        // Overloaded Constructors //
        public ScreenManager(ITagProvider _TagManager)
        {
            // The tag provider is the only source of symbol tables here: the main ladder view asks
            // it with its diagram ID, subroutine views always ask with -1.
            this.tagManager = _TagManager;
            this.lstRedoStack = new List<ActionStack>();
            this.lstUndoStack = new List<UndoStack>();
        }
        #endregion

        #region Member Variables

        /// <summary>
        /// Lookup in this list is linear and takes the first view whose DiagramID matches. The main
        /// ladder (ID -1) is expected at index 0: AddMainScreen inserts there and
        /// DeleteAllSubroutineView keeps only that slot.
        /// </summary>
        private List<IProgramView> diagramViews = new List<IProgramView>();
        /// <summary>
        /// Provides the symbol tables handed to new views and the table that pasted operands are
        /// looked up in and added to.
        /// </summary>
        private ITagProvider tagManager;
        /// <summary>
        /// One ActionStack per diagram ID, found by LadderDiagramID. Undo pushes the inverse of
        /// each undone step here; redo pops from it.
        /// </summary>
        private List<ActionStack> lstRedoStack;
        /// <summary>
        /// One UndoStack per diagram ID. Each carries a DelegateClearRedoStack wired to
        /// ClearCurrentRedoStack in CreateNewUndoAndRedoStack, which the undo and redo code
        /// detaches around its own pushes.
        /// </summary>
        private List<UndoStack> lstUndoStack;
        /// <summary>
        /// Called after every undo and redo step, and after a redone paste, with the diagram ID, a
        /// rung index and a logical position, to move the selection there. A position of (-1, -1)
        /// is passed after whole-array steps.
        /// </summary>
        WindLDR.CommonInterfaces.DialogManager.DelSelectCoil delSelectCoil;
        /// <summary>
        /// Invoked at the end of UndoLastAction, RedoLastUndoAction and every ClearCurrentRedoStack
        /// call that gets past its null check, so the undo and redo menu state can be refreshed.
        /// </summary>
        WindLDR.CommonInterfaces.DialogManager.delUpdateScreen delEnableUndoMenuItem;
        /// <summary>
        /// Set only for paste option 9025 and cleared in the finally block of PerformCutCopyPaste,
        /// so it affects only that one paste; when true, pasted rungs lose their mnemonic lists and
        /// operands are stepped by incrementValue.
        /// </summary>
        private bool incrementalPaste;
        /// <summary>
        /// Set to true by option 9026 in PerformCutCopyPaste; the finally block there resets
        /// incrementalPaste and incrementValue but not this field, and no other code in this class
        /// assigns it.
        /// </summary>
        private bool incrementalCopyPaste;
        /// <summary>
        /// Signed step applied to operand allocation numbers during incremental paste; its sign
        /// gives the direction and its magnitude the number of steps. Reset to 0 after each
        /// PerformCutCopyPaste call.
        /// </summary>
        private int incrementValue;
        #endregion

        #region IScreenManager Functions

        /// <summary>
        /// Like every cursor move below, it resolves the view and undo stack by diagram ID and
        /// forwards; an unknown diagram ID makes the call do nothing, while a missing undo stack is
        /// passed on as null.
        /// </summary>
        void IScreenManager.MoveCursorLeft(int diagramID, Keys keyCombination, bool isEditingMode)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            IStack currentUndoStack = GetUndoStack(diagramID);
            if (currentView != null)
            {
                currentView.MoveCursorLeft(keyCombination, isEditingMode, currentUndoStack);
            }
        }

        /// <summary>
        /// Mirror of MoveCursorLeft; the key combination and editing-mode flag go to the view
        /// unchanged.
        /// </summary>
        void IScreenManager.MoveCursorRight(int diagramID, Keys keyCombination, bool isEditingMode)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            IStack currentUndoStack = GetUndoStack(diagramID);
            if (currentView != null)
            {
                currentView.MoveCursorRight(keyCombination, isEditingMode, currentUndoStack);
            }
        }

        /// <summary>
        /// The down moves take no editing-mode flag, unlike MoveCursorUpOneLadderLine and the
        /// horizontal moves.
        /// </summary>
        void IScreenManager.MoveCursorDownOneLadderLine(int diagramID, Keys KeyCombination)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            IStack currentUndoStack = GetUndoStack(diagramID);
            if (currentView != null)
            {
                currentView.MoveCursorDownOneLadderLine(KeyCombination, currentUndoStack);
            }
        }

        /// <summary>
        /// Forwards a single-step downward move with the diagram's undo stack.
        /// </summary>
        void IScreenManager.MoveCursorDown(int diagramID, Keys KeyCombination)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            IStack currentUndoStack = GetUndoStack(diagramID);
            if (currentView != null)
            {
                currentView.MoveCursorDown(KeyCombination, currentUndoStack);
            }
        }

        /// <summary>
        /// Takes the editing-mode flag that the downward moves do not receive.
        /// </summary>
        void IScreenManager.MoveCursorUpOneLadderLine(int diagramID, Keys KeyCombination, bool isEditingMode)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            IStack currentUndoStack = GetUndoStack(diagramID);
            if (currentView != null)
            {
                currentView.MoveCursorUpOneLadderLine(KeyCombination, isEditingMode, currentUndoStack);
            }
        }

        /// <summary>
        /// Needs the undo stack, while SelectNextRung below passes none.
        /// </summary>
        void IScreenManager.MoveCursorToNextRung(int diagramID)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            IStack currentUndoStack = GetUndoStack(diagramID);
            if (currentView != null)
            {
                currentView.MoveCursorToNextRung(currentUndoStack);
            }
        }

        /// <summary>
        /// Only the view is involved; no undo stack is looked up or passed.
        /// </summary>
        void IScreenManager.SelectNextRung(int diagramID)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            if (currentView != null)
            {
                currentView.SelectNextRung();
            }
        }

        /// <summary>
        /// A deep copy of the rung is recorded before the view changes it, so undo of RowInsert can
        /// swap the whole rung back; the copy's bookmarks are removed because undo carries the live
        /// rung's bookmarks onto the restored copy.
        /// </summary>
        void IScreenManager.InsertLadderLine(int diagramID)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            if (currentView != null)
            {
                // The rung under the cursor is the one copied and the one the view edits; its
                // UpperLeft is stored as the item's logical position.
                int currentIndex = currentView.GetProgram().CurrentRungIndex;
                IRung currentRung = currentView.GetProgram().GetRung(currentIndex);

                IRung deepCopyRung = currentRung.CreateDeepCopy();
                // When CreateDeepCopy returns null no undo item is pushed, yet the line is still
                // inserted below, so that edit cannot be undone.
                if (deepCopyRung != null)
                {
                    deepCopyRung.DeleteAllBookmarks();
                    IStack currentUndoStack = GetUndoStack(diagramID);
                    IActionDataItem dataItem = new ActionDataItem(UndoRedoActionType.RowInsert, currentIndex, currentRung.UpperLeft, deepCopyRung, 0);
                    currentUndoStack.PushItem(dataItem);
                }
                currentView.InsertLadderLine();
            }
        }

        /// <summary>
        /// Same snapshot-then-edit order as InsertLadderLine, recorded as ColumnInsert; undo
        /// handles both through the same whole-rung replacement case.
        /// </summary>
        void IScreenManager.InsertLadderColumn(int diagramID)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            if (currentView != null)
            {
                int currentIndex = currentView.GetProgram().CurrentRungIndex;
                IRung currentRung = currentView.GetProgram().GetRung(currentIndex);

                IRung deepCopyRung = currentRung.CreateDeepCopy();
                if (deepCopyRung != null)
                {
                    deepCopyRung.DeleteAllBookmarks();
                    IStack currentUndoStack = GetUndoStack(diagramID);
                    IActionDataItem dataItem = new ActionDataItem(UndoRedoActionType.ColumnInsert, currentIndex, currentRung.UpperLeft, deepCopyRung, 0);
                    currentUndoStack.PushItem(dataItem);
                }
                currentView.InsertLadderColumn();
            }
        }

        /// <summary>
        /// No rung is stored: undoing RungAdd simply deletes the rung at the recorded index, which
        /// here is the current index, while AppendRung records currentIndex + 1.
        /// </summary>
        void IScreenManager.InsertRung(int diagramID)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            if (currentView != null)
            {
                int currentIndex = currentView.GetProgram().CurrentRungIndex;

                // Push ActionDataItem onto the stack //
                IStack currentUndoStack = GetUndoStack(diagramID);
                // The current rung's UpperLeft is stored as the position, and
                // GetRung(currentIndex) must return a rung for this line to run.
                IActionDataItem dataItem = new ActionDataItem(UndoRedoActionType.RungAdd, currentIndex, currentView.GetProgram().GetRung(currentIndex).UpperLeft, null, 0);
                currentUndoStack.PushItem(dataItem);

                currentView.InsertRung();
            }
        }

        /// <summary>
        /// Nothing is pushed here; the undo stack is handed to the view instead, unlike the other
        /// insert and append methods, which record the snapshot themselves.
        /// </summary>
        void IScreenManager.AppendLadderLine(int diagramID)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            if (currentView != null)
                currentView.AppendLadderLine(GetUndoStack(diagramID));
        }

        /// <summary>
        /// Snapshot recorded as ColumnAppend before the view appends the column; undo restores the
        /// whole rung from the copy.
        /// </summary>
        void IScreenManager.AppendLadderColumn(int diagramID)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            if (currentView != null)
            {
                int currentIndex = currentView.GetProgram().CurrentRungIndex;
                IRung currentRung = currentView.GetProgram().GetRung(currentIndex);

                IRung deepCopyRung = currentRung.CreateDeepCopy();
                if (deepCopyRung != null)
                {
                    deepCopyRung.DeleteAllBookmarks();
                    IStack currentUndoStack = GetUndoStack(diagramID);
                    IActionDataItem dataItem = new ActionDataItem(UndoRedoActionType.ColumnAppend, currentIndex, currentRung.UpperLeft, deepCopyRung, 0);
                    currentUndoStack.PushItem(dataItem);
                }
                currentView.AppendLadderColumn();
            }
        }

        /// <summary>
        /// For example, with the cursor on rung 3 the item records index 4, so undo deletes rung 4,
        /// the one appended after the current rung.
        /// </summary>
        void IScreenManager.AppendRung(int diagramID)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            if (currentView != null)
            {
                int currentIndex = currentView.GetProgram().CurrentRungIndex;

                // Push ActionDataItem onto the stack //
                IStack currentUndoStack = GetUndoStack(diagramID);
                IActionDataItem dataItem = new ActionDataItem(UndoRedoActionType.RungAdd, currentIndex + 1, currentView.GetProgram().GetRung(currentIndex).UpperLeft, null, 0);
                currentUndoStack.PushItem(dataItem);

                currentView.AppendRung();
            }
        }

        /// <summary>
        /// Forwards the deletion with the undo stack; no snapshot is taken here.
        /// </summary>
        void IScreenManager.DeleteCoil(int diagramID)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            IStack currentUndoStack = GetUndoStack(diagramID);
            if (currentView != null)
            {
                currentView.DeleteCoil(currentUndoStack);
            }
        }

        /// <summary>
        /// Snapshot recorded as RowDelete before the line is removed; undo swaps the full rung
        /// back, moving bookmarks that sit below the recorded line up by one.
        /// </summary>
        void IScreenManager.DeleteLadderLine(int diagramID)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            if (currentView != null)
            {
                int currentIndex = currentView.GetProgram().CurrentRungIndex;
                IRung currentRung = currentView.GetProgram().GetRung(currentIndex);

                IRung deepCopyRung = currentRung.CreateDeepCopy();
                if (deepCopyRung != null)
                {
                    IStack currentUndoStack = GetUndoStack(diagramID);
                    deepCopyRung.DeleteAllBookmarks();

                    IActionDataItem dataItem = new ActionDataItem(UndoRedoActionType.RowDelete, currentIndex, currentRung.UpperLeft, deepCopyRung, 0);
                    currentUndoStack.PushItem(dataItem);
                }
                currentView.DeleteLadderLine();
            }
        }

        /// <summary>
        /// Snapshot-then-edit like the other column operations, but guarded by the column count.
        /// </summary>
        void IScreenManager.DeleteLadderColumn(int diagramID)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            if (currentView != null)
            {
                int currentIndex = currentView.GetProgram().CurrentRungIndex;
                IRung currentRung = currentView.GetProgram().GetRung(currentIndex);

                // With two columns or fewer nothing happens at all, neither an undo item nor a
                // view call; for example a rung reporting 2 columns ignores the request.
                if (currentRung.GetLadderColumns() > 2)
                {
                    IRung deepCopyRung = currentRung.CreateDeepCopy();
                    if (deepCopyRung != null)
                    {
                        deepCopyRung.DeleteAllBookmarks();

                        IStack currentUndoStack = GetUndoStack(diagramID);
                        IActionDataItem dataItem = new ActionDataItem(UndoRedoActionType.ColumnDelete, currentIndex, currentRung.UpperLeft, deepCopyRung, 0);
                        currentUndoStack.PushItem(dataItem);
                    }
                    currentView.DeleteLadderColumn();
                }
            }
        }

        /// <summary>
        /// Forwards with the undo stack; the view records the deletion itself.
        /// </summary>
        void IScreenManager.DeleteRung(int diagramID)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            IStack currentUndoStack = GetUndoStack(diagramID);
            if (currentView != null)
            {
                currentView.DeleteRung(currentUndoStack);
            }
        }

        /// <summary>
        /// Forwards with the undo stack; the view is given the stack to record the switch.
        /// </summary>
        void IScreenManager.SwitchRungElement(int diagramID)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            IStack currentUndoStack = GetUndoStack(diagramID);            
            if (currentView != null)
            {
                currentView.SwitchRungElement(currentUndoStack);
            }
        }

        /// <summary>
        /// Finds the view with the main program ID (-1) and returns its program as a ladder, or
        /// null when no such view is registered.
        /// </summary>
        ILadder IScreenManager.GetMainProgram()
        {
            ILadderView currentView = GetProgramView();
            if (currentView != null)
            {
                // The cast throws InvalidCastException if the main view's program does not
                // implement ILadder.
                return (ILadder)currentView.GetProgram();
            }
            return null;
        }

        /// <summary>
        /// Returns null for an unknown diagram ID rather than throwing.
        /// </summary>
        IProgram IScreenManager.GetProgram(int diagramID)
        {
            IProgramView currentView = GetDiagramView(diagramID);            
            if (currentView != null)
            {
                return currentView.GetProgram();
            }
            return null;
        }

        /// <summary>
        /// Forwards the program whose mnemonic list the view should take; unknown IDs are ignored.
        /// </summary>
        void IScreenManager.SetMnemonicList(int diagramID, IProgram program)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            if (currentView != null)
            {
                currentView.SetMnemonicList(program);                    
            }
        }

        /// <summary>
        /// Every registered view is removed first, subroutine views included; when IsWNV4 is set
        /// the list is left empty and nothing is drawn. The diagramID argument only selects the
        /// symbol table.
        /// </summary>
        void IScreenManager.CreateMainScreen(int diagramID, System.Drawing.Graphics graphicsObject, Rectangle clientRectangle)
        {
            diagramViews.Clear();                        

            //Emulates NotWNV behaviour if statement Not Needed if only one version of software
            if (!WindLDR.Globals.Functions.GlobalFunctions.IsWNV4)
            {
                // Create new DataObjects //
                ILadder ladder = new Ladder();
                // A new, empty ladder is bound to the globally chosen PLC type before its view is
                // built.
                ladder.SetPlc(WindLDR.Globals.Functions.GlobalFunctions.PLCType);

                // Get the symbol table and create the view //
                ISymbolTable symbolTable = tagManager.GetSymbolTable(diagramID);            
                IProgramView view = new LadderView(ladder, symbolTable);
                // The view is keyed by the new ladder's own ID, not by the diagramID argument.
                view.DiagramID = ladder.ID;

                // Being the only entry after Clear, the view sits at index 0 as the main view is
                // expected to.
                diagramViews.Add(view);
                
                // Do the draw //                
                ((ProgramView)view).SelectRungElement(ladder.CurrentRungIndex, ladder.GetCurrentStartPostion(), true);
                view.Draw(graphicsObject, clientRectangle);
            }
        }

        /// <summary>
        /// Replaces the main view (ID -1) with one for the given ladder while keeping the old
        /// view's modified flag.
        /// </summary>
        void IScreenManager.AddMainScreen(int diagramID, System.Drawing.Graphics graphicsObject, Rectangle clientRectangle, ILadder ladder)
        {
            //Retain current Modification Flag
            bool modifyFlagSetting = GetModifiedFlag(-1);
            DeleteLadderView(-1);
            ISymbolTable symbolTable = tagManager.GetSymbolTable(diagramID);
            IProgramView view = new LadderView(ladder, symbolTable);
            view.DiagramID = diagramID;

            // Inserted at index 0 so the main view stays first; DeleteAllSubroutineView and
            // GetProgramView depend on that.
            diagramViews.Insert(0, view);
            // The saved flag is applied under the new view's ID, which is diagramID; it was read
            // under -1, so the two match only when diagramID is -1.
            SetModifiedFlag(view.DiagramID, modifyFlagSetting);
            
            // The pivot point is set from the ladder's saved start position before selecting and
            // drawing, so later pastes start from that point.
            view.UpdatePivotPoint(ladder.GetCurrentStartPostion());                        
            ((ProgramView)view).SelectRungElement(ladder.CurrentRungIndex, ladder.GetCurrentStartPostion(), true);
            view.Draw(graphicsObject, clientRectangle);
        }

        /// <summary>
        /// Replaces any view registered under subroutine.Number with a new subroutine view
        /// registered under diagramID, carrying over the old modified flag. The old view is found
        /// and its flag read by subroutine.Number, so the caller's diagramID needs to equal that
        /// number for the replacement and flag transfer to line up.
        /// </summary>
        void IScreenManager.AddProgramScreen(int diagramID, System.Drawing.Graphics graphicsObject, Rectangle clientRectangle, ISubroutine subroutine)
        {
            //Retain Current Modification Flag
            bool modifyFlagSetting = GetModifiedFlag(subroutine.Number);

            DeleteLadderView(subroutine.Number);            
            // Subroutine views always take the symbol table for -1, whatever their own ID.
            ISymbolTable symbolTable = tagManager.GetSymbolTable(-1);
            IProgramView view = new SubroutineView(subroutine, symbolTable);
            view.DiagramID = diagramID;
            // Appended at the end, so subroutine views follow the main view at index 0.
            diagramViews.Add(view);

            SetModifiedFlag(view.DiagramID, modifyFlagSetting);
            view.UpdatePivotPoint(subroutine.GetCurrentStartPostion());                        
            ((ProgramView)view).SelectRungElement(subroutine.CurrentRungIndex, subroutine.GetCurrentStartPostion(), true);
            view.Draw(graphicsObject, clientRectangle);
        }

        /// <summary>
        /// Builds a fresh view for the subroutine and swaps it into the slot of the view with the
        /// same ID, keeping its position in the list; if no view has that ID nothing is replaced.
        /// Nothing is drawn here and the graphics argument is not used.
        /// </summary>
        void IScreenManager.RestoreView(ISubroutine subroutine, Graphics graphics)
        {
            ISymbolTable symbolTable = tagManager.GetSymbolTable(-1);
            IProgramView view = new SubroutineView(subroutine, symbolTable);
            view.DiagramID = subroutine.ID;

            UpdateLadderView(view, subroutine.ID);
        }

        /// <summary>
        /// Only the view is re-keyed; the undo and redo stacks keep their old LadderDiagramID, so
        /// lookups under newDiagramID find no stacks unless some were created for it. Returns false
        /// when no view has oldDiagramID.
        /// </summary>
        bool IScreenManager.UpdateDiagramID(int oldDiagramID, int newDiagramID)
        {
            IProgramView programView = GetDiagramView(oldDiagramID);
            if (programView != null)
            {
                programView.DiagramID = newDiagramID;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Draws only when a view with the ID exists.
        /// </summary>
        void IScreenManager.RedrawScreen(int diagramID, Graphics graphicsObject, Rectangle clientRectangle)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            if (currentView != null)
            {
                currentView.Draw(graphicsObject, clientRectangle);
            }
        }

        /// <summary>
        /// The view deletes the selection and records it on the given undo stack.
        /// </summary>
        void IScreenManager.DeleteSelection(int diagramID)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            IStack currentUndoStack = GetUndoStack(diagramID);
            if (currentView != null)
            {
                currentView.DeleteSelection(currentUndoStack);
            }
        }

        /// <summary>
        /// False when the diagram ID is unknown.
        /// </summary>
        bool IScreenManager.IsInSelectionArea(int diagramID, Point currentMousePosition)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            if (currentView != null)
            {
                return currentView.IsInSelectionArea(currentMousePosition);
            }
            return false;
        }

        /// <summary>
        /// An unknown ID yields an empty rectangle, so GetVisibleRungElementList would find nothing
        /// visible.
        /// </summary>
        public System.Drawing.Rectangle GetClientRectangle(int diagramID)        
        {
            IProgramView currentView = GetDiagramView(diagramID);
            if (currentView != null)
            {
                return currentView.ClientRectangle;
            }
            return new Rectangle();
        }
        /// <summary>
        /// Forwards the mouse point, cursor ID and selection criteria to the view; unknown IDs are
        /// ignored.
        /// </summary>
        public void ChangeSelectionArea(int diagramID, Point mousePoint, int cursorID, int selectionCriteria)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            if (currentView != null)
            {
                currentView.ChangeSelectionArea(mousePoint, cursorID, selectionCriteria);
            }
        }

        /// <summary>
        /// Unlike its neighbours this does no view lookup check, so the diagram ID must belong to a
        /// registered view; otherwise the call throws NullReferenceException.
        /// </summary>
        void IScreenManager.UpdatePivotPoint(int diagramID, System.Drawing.Point startPoint)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            currentView.UpdatePivotPoint(startPoint);         
        }       

        /// <summary>
        /// Returns the view's result, or false for an unknown diagram ID.
        /// </summary>
        public bool DrawExcursion(int diagramID, Graphics graphicsObject, Point startMousePoint, Point endMousePoint)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            IStack currentUndoStack = GetUndoStack(diagramID);
            if (currentView != null)
            {
                return currentView.DrawExcursion(graphicsObject, startMousePoint, endMousePoint, currentUndoStack);
            }
            return false;
        }

        /// <summary>
        /// Same shape as DrawExcursion for the red erase drag; false when no view exists.
        /// </summary>
        public bool DrawRedEraseExcursion(int diagramID, Graphics graphics, Point startMousePoint, Point endMousePoint)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            IStack currentUndoStack = GetUndoStack(diagramID);
            if (currentView != null)
            {
                return currentView.DrawRedEraseExcursion(graphics, startMousePoint, endMousePoint, currentUndoStack);                   
            }
            return false;
        }

        /// <summary>
        /// Forwards both drag end points and the undo stack to the view.
        /// </summary>
        public void DrawEraseLines(int diagramID, System.Drawing.Point startMousePoint, System.Drawing.Point endMousePoint)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            IStack currentUndoStack = GetUndoStack(diagramID);
            if (currentView != null)
            {
                currentView.DrawEraseLines(startMousePoint, endMousePoint, currentUndoStack);                 
            }
        }

        /// <summary>
        /// Variant of DrawEraseLines that the view handles without continuation lines; same
        /// forwarding.
        /// </summary>
        public void DrawEraseLinesWithoutContinuationLines(int diagramID, Point startMousePoint, Point endMousePoint)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            IStack currentUndoStack = GetUndoStack(diagramID);
            if (currentView != null)
            {
                currentView.DrawEraseLinesWithoutContinuationLines(startMousePoint, endMousePoint, currentUndoStack);                 
            }
        }

        /// <summary>
        /// Forwards the erase with the undo stack so the view can record what it removes.
        /// </summary>
        public void EraseLines(int diagramID, System.Drawing.Point startMousePoint, System.Drawing.Point endMousePoint)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            IStack currentUndoStack = GetUndoStack(diagramID);
            if (currentView != null)
            {
                currentView.EraseLines(startMousePoint, endMousePoint, currentUndoStack);                 
            }
        }

        /// <summary>
        /// There are four AddRungElement overloads; each resolves the view and undo stack and
        /// forwards. This one passes a single symbol reference, the others a list of operands plus
        /// a data type, communication strings or a configuration object.
        /// </summary>
        void IScreenManager.AddRungElement(int diagramID, Point startPoint, int coilType, int symbolRef, bool isEditCoil)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            IStack currentUndoStack = GetUndoStack(diagramID);
            if (currentView != null)
            {
                currentView.AddRungElement(startPoint, coilType, symbolRef, isEditCoil, currentUndoStack);
            }
        }

        /// <summary>
        /// Operand list plus data type variant.
        /// </summary>
        public void AddRungElement(int diagramID, Point startPoint, int coilType, List<WindLDR.Globals.Structures.OperandStruct> symbolRefSource, Globals.Enums.EnumDataTypes dataType, bool isEditCoil)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            IStack currentUndoStack = GetUndoStack(diagramID);
            if (currentView != null)
            {
                currentView.AddRungElement(startPoint, coilType, symbolRefSource, dataType, isEditCoil, currentUndoStack);                
            }
        }

        /// <summary>
        /// Operand list plus communication data strings; PasteRungElement builds the same kind of
        /// string array when pasting.
        /// </summary>
        public void AddRungElement(int diagramID, Point startPoint, int coilType, List<WindLDR.Globals.Structures.OperandStruct> symbolRefSource, string[] communicationData, bool isEditCoil)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            IStack currentUndoStack = GetUndoStack(diagramID);
            if (currentView != null)
            {
                currentView.AddRungElement(startPoint, coilType, symbolRefSource, communicationData, isEditCoil, currentUndoStack);
            }
        }

        /// <summary>
        /// Operand list plus a rung element configuration object.
        /// </summary>
        public void AddRungElement(int diagramID, Point startPoint, int coilType, List<WindLDR.Globals.Structures.OperandStruct> symbolRefSource, global::CommonInterfaces.IRungElementConfiguration
            rungElementConfigurationData, bool isEditCoil)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            IStack currentUndoStack = GetUndoStack(diagramID);
            if (currentView != null)
            {
                currentView.AddRungElement(startPoint, coilType, symbolRefSource, rungElementConfigurationData, isEditCoil, currentUndoStack);
            }
        }

        /// <summary>
        /// Removes only the first view with the ID and stops; the matching undo and redo stacks are
        /// left in place.
        /// </summary>
        public void DeleteLadderView(int diagramID)
        {
            for (int index = 0; index < diagramViews.Count; index++)
            {
                if (diagramViews[index].DiagramID == diagramID)
                {
                    diagramViews.RemoveAt(index);
                    break;
                }
            }
        }

        /// <summary>
        /// Keeps index 0, the main view, and removes everything after it, macro views included.
        /// With an empty list RemoveRange(1, -1) throws ArgumentOutOfRangeException, so at least
        /// one view must be registered.
        /// </summary>
        public void DeleteAllSubroutineView()
        {
            diagramViews.RemoveRange(1, diagramViews.Count - 1);            
        }

        /// <summary>
        /// Removes every view whose ID UserDefineMacro.IsUserDefineMacroNo accepts, wherever it
        /// sits in the list.
        /// </summary>
        public void DeleteAllUserDefineMacroView()
        {
            diagramViews.RemoveAll(view => WindLDR.DataClasses.UserDefineMacro.IsUserDefineMacroNo(view.DiagramID));
        }

        /// <summary>
        /// Removes all views; the undo and redo stacks are kept.
        /// </summary>
        public void DeleteAllViews()
        {
            diagramViews.Clear();
        }

        /// <summary>
        /// Replaces the first view with the ID in place, keeping list order; nothing is added when
        /// the ID is absent.
        /// </summary>
        public void UpdateLadderView(IProgramView programView, int diagramID)
        {
            for (int index = 0; index < diagramViews.Count; index++)
            {
                if (diagramViews[index].DiagramID == diagramID)
                {
                    diagramViews[index] = programView;
                    break;
                }
            }
        }

        /// <summary>
        /// Linear search returning the first match, or null; if two views share an ID, the later
        /// one is never found.
        /// </summary>
        private IProgramView GetDiagramView(int diagramID)
        {
            foreach (IProgramView diagramView in diagramViews)
            {
                if (diagramView.DiagramID == diagramID)
                {
                    return diagramView;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null when no main view exists (a null reference casts to null); a main view that
        /// is not an ILadderView makes the cast throw.
        /// </summary>
        private ILadderView GetProgramView()
        {
            return (ILadderView)GetDiagramView(MainProgramDiagramID);
        }

        /// <summary>
        /// False for an unknown ID; AddMainScreen and AddProgramScreen rely on that to treat a
        /// first-time view as unmodified.
        /// </summary>
        public bool GetModifiedFlag(int diagramID)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            if(currentView != null)
            {
                return currentView.IsModified;
            }
            return false;
        }

        /// <summary>
        /// True as soon as any view is modified; an empty list gives false.
        /// </summary>
        public Boolean IsProjectModified()
        {
            foreach (IProgramView diagramView in diagramViews)
            {
                if (diagramView.IsModified)
                {
                    return true;
                }
            }
            return false;
        }

        public void SetModifiedFlag(int diagramID, bool isModified)
        {
            IProgramView currentView = GetDiagramView(diagramID);            
            if(currentView != null)
            {
                currentView.IsModified = isModified;
            }
        }

        /// <summary>
        /// Applies the flag to every view, skipping null entries.
        /// </summary>
        public void SetModifiedFlagForAllPrograms(bool isModified)
        {
            foreach (IProgramView diagramView in diagramViews)
            {
                if (diagramView != null)
                {
                    diagramView.IsModified = isModified;
                }
            }
        }

        /// <summary>
        /// Applies the mode to every registered view, whatever diagramID is passed.
        /// </summary>
        public void SetEditorMode(int diagramID, WindLDR.Globals.Enums.EnumEditorMode editorMode)
        {
            foreach (IProgramView diagramView in diagramViews)
            {
                diagramView.SetEditorMode(editorMode);
            }
        }

        /// <summary>
        /// Null when the diagram ID is unknown or the view has no selection result.
        /// </summary>
        public IRungElement GetSelectedRungElement(int diagramID)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            if (currentView != null)
            {
                return currentView.GetSelectedRungElement();
            }
            return null;
        }

        /// <summary>
        /// Records the split as four undo items, pushed in this order: RungDelete with a deep copy
        /// of the whole rung at the current index, RungAdd at the current index, RungAdd at the
        /// next index, and a RungSplit marker on top. Undo pops the marker, then
        /// UpdateRedoStackForSplitRung and the RungSplit case pop the other three, delete both
        /// halves and put the copy back.
        /// </summary>
        void IScreenManager.SplitRung(int diagramID)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            if (currentView != null)
            {
                IStack currentUndoStack = GetUndoStack(diagramID);
                IProgram program = currentView.GetProgram();                                        

                int currentIndex = currentView.GetProgram().CurrentRungIndex;
                IRung currentRung = currentView.GetProgram().GetRung(currentIndex);


                // The split point is stored as this item's position; undo uses its Y to decide
                // which bookmarks came from the second half.
                IActionDataItem dataItem = new ActionDataItem(UndoRedoActionType.RungDelete, currentIndex, program.GetCurrentStartPostion(), currentRung.CreateDeepCopy(), 0);
                currentUndoStack.PushItem(dataItem);

                dataItem = new ActionDataItem(UndoRedoActionType.RungAdd, currentIndex, program.GetCurrentStartPostion(), 0);
                currentUndoStack.PushItem(dataItem);

                dataItem = new ActionDataItem(UndoRedoActionType.RungAdd, currentIndex + 1, program.GetCurrentStartPostion(), 0);
                currentUndoStack.PushItem(dataItem);
                
                // The marker's index and position are not read by undo; it only selects the split
                // handling and must be the top item.
                dataItem = new ActionDataItem(UndoRedoActionType.RungSplit, 0, new Point(0, 0), 0);
                currentUndoStack.PushItem(dataItem);

                currentView.SplitRung();

                // The flag is set on the rung object fetched before the split.
                currentRung.IsModified = true;
            }
        }

        /// <summary>
        /// Joins the current rung with the next one by recording four undo items: RungDelete with a
        /// copy of the current rung, RungDelete with a copy of the next rung, RungAdd at the
        /// current index and a RungJoin marker on top. Undo reinserts both copies in place of the
        /// joined rung.
        /// </summary>
        void IScreenManager.JoinRung(int diagramID)
        {

            IProgramView currentView = GetDiagramView(diagramID);
            IProgram program = currentView.GetProgram();
            int currentRungIndex = currentView.GetProgram().CurrentRungIndex;
            int lastIndex = program.GetRungCount() - 1;
            // The last rung has no successor, so the request is ignored and nothing is recorded.
            if (currentRungIndex == lastIndex)
            {
                return;
            }

            IRung rung1 = ((Rung)(program.GetRung(currentRungIndex))).CreateDeepCopy();
            IRung rung2 = currentView.GetProgram().GetRung(currentRungIndex);

            IStack currentUndoStack = GetUndoStack(diagramID);
            if (currentView != null)
            {

                // Bookmarks are stripped from both copies because undo rebuilds them from the
                // joined rung's bookmarks.
                rung1.DeleteAllBookmarks();
                IActionDataItem dataItem = new ActionDataItem(UndoRedoActionType.RungDelete, currentRungIndex, program.GetCurrentStartPostion(), rung1, 0);
                currentUndoStack.PushItem(dataItem);

                // rung2 is replaced by a copy of the following rung before being recorded at
                // currentRungIndex + 1.
                rung2 = ((Rung)(currentView.GetProgram().GetRung(currentRungIndex + 1))).CreateDeepCopy();
                rung2.DeleteAllBookmarks();
                dataItem = new ActionDataItem(UndoRedoActionType.RungDelete, currentRungIndex + 1, program.GetCurrentStartPostion(), rung2,  0);
                currentUndoStack.PushItem(dataItem);

                // No rung is stored for the joined result; undo of the join reads it from the
                // program instead.
                dataItem = new ActionDataItem(UndoRedoActionType.RungAdd, currentRungIndex, program.GetCurrentStartPostion(), null, 0);
                currentUndoStack.PushItem(dataItem);

                dataItem = new ActionDataItem(UndoRedoActionType.RungJoin, 0, new Point(0, 0), null, 0);
                currentUndoStack.PushItem(dataItem);
                currentView.JoinRung();
            }
        }


        /// <summary>
        /// -1 signals that no view exists for the ID, matching the value callers test for a miss.
        /// </summary>
        int IScreenManager.GetRungIndexForCommentArea(int diagramID, System.Drawing.Rectangle clientRectangle, System.Drawing.Point mousePoint)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            if (currentView == null)
            {
                return -1;
            }

            return currentView.GetRungIndexForCommentArea(clientRectangle, mousePoint);
        }

        /// <summary>
        /// Same -1 convention for an unknown diagram ID.
        /// </summary>
        int IScreenManager.GetRungIndexForRungSeperator(int diagramID, System.Drawing.Rectangle clientRectangle, System.Drawing.Point mousePoint)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            if (currentView == null)
            {
                return -1;
            }

            return currentView.GetRungIndexForRungSeperator(clientRectangle, mousePoint);
        }
        #region Instruction Number And Symbol Tag Functions

        /// <summary>
        /// Forwards the symbol ID change to the view; unknown IDs are ignored.
        /// </summary>
        public void UpdateSymbolReferences(int diagramID, int oldSymbolID, int newSymbolID)
        {
            IProgramView diagramView = GetDiagramView(diagramID);
            if (diagramView == null)
            {
                return;
            }

            diagramView.UpdateSymbolReferences(oldSymbolID, newSymbolID);
            return;
        }

        #endregion
        #endregion // IScreenManager Functions

        #region Undo Stack  and Redo Stack
        /// <summary>
        /// Creates the pair for a diagram and wires the undo stack's DelegateClearRedoStack to
        /// ClearCurrentRedoStack, so the undo stack can have this manager clear the matching redo
        /// stack. Calling it twice for the same ID adds a second pair that lookups never reach,
        /// since they return the first match.
        /// </summary>
        public void CreateNewUndoAndRedoStack(int diagramID)
        {
            UndoStack lstUndo = new UndoStack(diagramID);
            lstUndo.DelegateClearRedoStack = new DelegateClearStack(this.ClearCurrentRedoStack);
            lstUndoStack.Add(lstUndo);
            ActionStack lstRedo = new ActionStack(diagramID);
            lstRedoStack.Add(lstRedo);
        }

        /// <summary>
        /// Drops every stack; later lookups return null until CreateNewUndoAndRedoStack runs again.
        /// </summary>
        public void ClearUndoRedoStackList()
        {
            lstUndoStack.Clear();
            lstRedoStack.Clear();
        }

        /// <summary>
        /// Removes the first undo stack and the first redo stack with the ID, each searched
        /// independently, so a missing one in either list does not stop the other removal.
        /// </summary>
        public void RemoveUndoAndRedoStack(int diagramID)
        {
            for (int index = 0; index < lstUndoStack.Count; index++)
            {
                if (lstUndoStack[index].LadderDiagramID == diagramID)
                {
                    lstUndoStack.RemoveAt(index);
                    break;
                }
            }

            for (int index = 0; index < lstRedoStack.Count; index++)
            {
                if (lstRedoStack[index].LadderDiagramID == diagramID)
                {
                    lstRedoStack.RemoveAt(index);
                    break;
                }
            }
        }

        /// <summary>
        /// Clears the matching redo stack only while the global ActionType is UserAction, so pushes
        /// made in other action modes keep redo history; the menu refresh runs in both cases except
        /// when lstRedoStack is null.
        /// </summary>
        private void ClearCurrentRedoStack(int diagramID)
        {
            if (WindLDR.Globals.Functions.GlobalFunctions.ActionType == Globals.Enums.ActionType.UserAction)
            {
                if (lstRedoStack == null)
                {
                    return;
                }            
            
                for (int index = 0; index < lstRedoStack.Count; index++)
                {
                    if (lstRedoStack[index] != null && lstRedoStack[index].LadderDiagramID == diagramID)
                    {
                        lstRedoStack[index].ClearStack();
                        break;
                    }
                }
            }

            delEnableUndoMenuItem();
        }

        /// <summary>
        /// Returns the first undo stack with the ID, or null; typed as IStack, though the redo code
        /// casts it back to UndoStack.
        /// </summary>
        public IStack GetUndoStack(int diagramID)
        {
            for (int index = 0; index < lstUndoStack.Count; index++)
            {
                if (lstUndoStack[index].LadderDiagramID == diagramID)
                {
                    return lstUndoStack[index];
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first redo stack with the ID, or null.
        /// </summary>
        public IStack GetRedoStack(int diagramID)
        {
            for (int index = 0; index < lstRedoStack.Count; index++)
            {
                if (lstRedoStack[index].LadderDiagramID == diagramID)
                {
                    return lstRedoStack[index];
                }
            }
            return null;
        }


        /// <summary>
        /// Receives the callback used after undo and redo to select an element; it must be set
        /// before any undo, redo or redone paste.
        /// </summary>
        public WindLDR.CommonInterfaces.DialogManager.DelSelectCoil DelegateSelectCoil
        {
            get { return delSelectCoil; }
            set { delSelectCoil = value; }
        }


        /// <summary>
        /// Receives the menu refresh callback that the undo and redo paths call unconditionally.
        /// </summary>
        public WindLDR.CommonInterfaces.DialogManager.delUpdateScreen DelegateEnableUndoMenuItem
        {
            get { return delEnableUndoMenuItem; }
            set { delEnableUndoMenuItem = value; }
        }
        #region Manage Undo Stack and Redo Stack

        #region Update Redo Stack
        /// <summary>
        /// Runs during undo of a split, after the RungSplit marker is popped. The three items under
        /// it are, from the top: RungAdd at index + 1, RungAdd at index, and RungDelete holding the
        /// whole rung copy. It records both current halves on the redo stack as RungAdd items plus
        /// an Undefined item carrying the split point, then puts the three items back unchanged so
        /// the undo RungSplit case can pop them again.
        /// </summary>
        private void UpdateRedoStackForSplitRung(IStack undoStack, IStack redoStack, IProgram currentRungCollection)
        {
            // don't allow the redo stack to clear after adding to the stack
            DelegateClearStack delTmp = null;
            // Detaching the delegate keeps the push-backs below from clearing the redo stack being
            // built.
            if (undoStack is UndoStack)
            {
                delTmp = ((UndoStack)undoStack).DelegateClearRedoStack;
                ((UndoStack)undoStack).DelegateClearRedoStack = null;
            }
            IActionDataItem dataItem, dataItem1stRung, dataItem2ndRung, dataItemRungID;

            dataItemRungID = undoStack.PopItem();
            dataItem1stRung = undoStack.PopItem();
            dataItem2ndRung = undoStack.PopItem();
            IRung rungToAddForUndo;

            // The live half rungs are stored as they are, not copied; undo then removes them from
            // the program, so after undo only the redo items hold them.
            rungToAddForUndo = currentRungCollection.GetRung(dataItem1stRung.RungId);

            dataItem = new ActionDataItem(UndoRedoActionType.RungAdd, dataItem1stRung.RungId, dataItem1stRung.LogicalPosition, rungToAddForUndo,  0);
            redoStack.PushItem(dataItem);

            rungToAddForUndo = currentRungCollection.GetRung(dataItemRungID.RungId);
            dataItem = new ActionDataItem(UndoRedoActionType.RungAdd, dataItemRungID.RungId, dataItemRungID.LogicalPosition, rungToAddForUndo, 0);
            redoStack.PushItem(dataItem);
            // Pushed last so it is the first item RedoSplitRung pops; it carries the original rung
            // index and split point.
            dataItem = new ActionDataItem(UndoRedoActionType.Undefined, dataItem2ndRung.RungId, dataItem2ndRung.LogicalPosition, 0);
            redoStack.PushItem(dataItem);

            // Pushed back in reverse pop order so the undo stack is exactly as before this call.
            undoStack.PushItem(dataItem2ndRung);
            undoStack.PushItem(dataItem1stRung);
            undoStack.PushItem(dataItemRungID);

            if (undoStack is UndoStack)
            {
                ((UndoStack)undoStack).DelegateClearRedoStack = delTmp;
            }
        }

        /// <summary>
        /// Runs during undo of a join, after the RungJoin marker is popped. From the top the items
        /// are RungAdd at index, RungDelete with the next rung's copy at index + 1, and RungDelete
        /// with the current rung's copy at index. The redo stack gets a RungDelete holding a copy
        /// of the live joined rung, then RungAdd items for both original indices, and the three
        /// undo items are pushed back for the undo RungJoin case.
        /// </summary>
        private void UpdateRedoStackForJoinRung(IStack undoStack, IStack redoStack, IProgram currentRungCollection)
        {
            // don't allow the redo stack to clear after adding
            DelegateClearStack delTmp = null;
            if (undoStack is UndoStack)
            {
                delTmp = ((UndoStack)undoStack).DelegateClearRedoStack;
                ((UndoStack)undoStack).DelegateClearRedoStack = null;
            }

            IActionDataItem dataItem, dataItem1stRung,  dataItem2ndRung , dataItemRungID;

            dataItemRungID = undoStack.PopItem();
            dataItem1stRung = undoStack.PopItem();
            dataItem2ndRung = undoStack.PopItem();
            // The joined rung is copied here because the undo case removes the live one from the
            // program right after.
            IRung duplicateRung1 = ((Rung)(currentRungCollection.GetRung(dataItemRungID.RungId))).CreateDeepCopy(); ;

            // Pushed first so it ends deepest; RedoJoinRung pops it last and takes the joined rung
            // from it.
            dataItem = new ActionDataItem(UndoRedoActionType.RungDelete, dataItemRungID.RungId, dataItemRungID.LogicalPosition, duplicateRung1, 0);
            redoStack.PushItem(dataItem);
            dataItem = new ActionDataItem(UndoRedoActionType.RungAdd, dataItem2ndRung.RungId, dataItem2ndRung.LogicalPosition, 0);
            redoStack.PushItem(dataItem);
            dataItem = new ActionDataItem(UndoRedoActionType.RungAdd, dataItem1stRung.RungId, dataItem1stRung.LogicalPosition, 0);
            redoStack.PushItem(dataItem);

            undoStack.PushItem(dataItem2ndRung);
            undoStack.PushItem(dataItem1stRung);
            undoStack.PushItem(dataItemRungID);

            if (undoStack is UndoStack)
            {
                ((UndoStack)undoStack).DelegateClearRedoStack = delTmp;
            }
        }

        /// <summary>
        /// Called during undo of an enable or disable: for each rung in the undo item's array it
        /// deep-copies the live rung at the same RungIndex, so redo keeps the present state while
        /// undo reinstates the saved rungs. The returned item keeps the original type, ID and
        /// position.
        /// </summary>
        private IActionDataItem UpdateRedoStackForRungArrayEnableDisable(IStack undoStack, IStack redoStack, IProgram currentRungCollection, IActionDataItem undoActionDataItem)
        {
            List<IRung> currentRungList = undoActionDataItem.RungArray;
            List<IRung> deepCopyRungList = new List<IRung>();
            for (int i = 0, n = currentRungList.Count; i < n; i++)
            {
                IRung rung = currentRungCollection.GetRung(currentRungList[i].RungIndex);
                deepCopyRungList.Add(((Rung)rung).CreateDeepCopy());
            }
            return new ActionDataItem(undoActionDataItem.UndoRedoActionType, undoActionDataItem.RungId, undoActionDataItem.LogicalPosition, deepCopyRungList);
        }

        /// <summary>
        /// Called by UndoLastAction before the program is changed, so each branch reads the state
        /// the undo is about to overwrite and pushes the item that will reapply it on redo. Types
        /// without a branch add nothing to the redo stack.
        /// </summary>
        private void AddActionDataItemToRedoStack(int diagramID, IStack currentUndoStack, IStack currentRedoStack, IActionDataItem currentActionDataItem, IProgram currentRungCollection, IRung currentRung)
        {
            // Update the redo stack so that it has the correct info
            IRungElement tmpRungElement = currentActionDataItem.RungElement;
            switch (currentActionDataItem.UndoRedoActionType)
            {
                case UndoRedoActionType.RungElementAdd:
                case UndoRedoActionType.RungElementDelete:
                    {
                        // Vertical lines are looked up separately from other elements at the same
                        // logical position.
                        if (currentActionDataItem.CoilTypeCode == CoilTypes.VerticalLine)
                        {
                            tmpRungElement = currentRung.GetVerticalLineAt(currentActionDataItem.LogicalPosition);

                        }
                        else
                        {
                            tmpRungElement = currentRung.GetNonVerticalLineAt(currentActionDataItem.LogicalPosition);
                        }

                        int newCoilType = currentActionDataItem.CoilTypeCode;
                        // When nothing sits exactly at the position, the saved element's footprint
                        // is scanned for a non-vertical element: X from 0 to Width inclusive and Y
                        // from 0 to Height - 1. For example an element saved at (2, 1) with size 3
                        // x 2 is probed at X 2 to 5 and Y 1 to 2.
                        if (tmpRungElement == null)
                        {
                            if (currentActionDataItem.RungElement != null)
                            {
                                Size s = currentActionDataItem.RungElement.GetRungElementSize();
                                for (int width = 0; width <= s.Width && tmpRungElement == null; width++)
                                {
                                    for (int height = 0; height <= s.Height - 1 && tmpRungElement == null; height++)
                                    {
                                        tmpRungElement = currentRung.GetNonVerticalLineAt(new Point(currentActionDataItem.RungElement.StartPosition.X + width, currentActionDataItem.RungElement.StartPosition.Y + height));
                                        if (tmpRungElement != null)
                                        {
                                            newCoilType = tmpRungElement.GetCoilType();

                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The coil type of whatever now occupies the position is recorded;
                            // when nothing is found the undo item's own coil type is kept.
                            newCoilType = tmpRungElement.GetCoilType();
                        }

                        // The saved element's start is preferred over the item's logical position,
                        // so the redo item targets the element's top-left cell.
                        Point pt = currentActionDataItem.RungElement != null ? currentActionDataItem.RungElement.StartPosition : currentActionDataItem.LogicalPosition;
                        IActionDataItem dataItem = new ActionDataItem(currentActionDataItem.UndoRedoActionType, currentRung.RungIndex, pt, tmpRungElement,  newCoilType, currentActionDataItem.RungSize);
                        currentRedoStack.PushItem(dataItem);
                    }
                    break;

                // Only recorded when the undo item holds an element; otherwise nothing is pushed
                // and the redo stack falls out of step with undo for this action.
                case UndoRedoActionType.RungElementReplace:
                    if (currentActionDataItem.RungElement != null)
                    {
                        if (currentActionDataItem.CoilTypeCode == CoilTypes.VerticalLine)
                        {
                            tmpRungElement = currentRung.GetVerticalLineAt(currentActionDataItem.LogicalPosition);

                        }
                        else
                        {
                            tmpRungElement = currentRung.GetNonVerticalLineAt(currentActionDataItem.LogicalPosition);
                        }

                        // Falls back to the saved element itself when nothing is currently at the
                        // position, so GetCoilType below always has an element.
                        if (tmpRungElement == null)
                        {
                            tmpRungElement = currentActionDataItem.RungElement;
                        }

                        IActionDataItem dataItem = new ActionDataItem(currentActionDataItem.UndoRedoActionType, currentRung.RungIndex, currentActionDataItem.RungElement.StartPosition, tmpRungElement, tmpRungElement.GetCoilType(), 0);
                        currentRedoStack.PushItem(dataItem);
                    }
                    break;
                case UndoRedoActionType.RungSizeChange:
                    {
                        IActionDataItem dataItem;
                        // Stores the line count displayed now, so redo can return the rung to this
                        // size after undo shrinks or grows it.
                        dataItem = new ActionDataItem(UndoRedoActionType.RungSizeChange, currentRung.RungIndex, currentActionDataItem.LogicalPosition, currentRung.GetNumberOfLadderLinesToDisplay());
                        currentRedoStack.PushItem(dataItem);
                    }
                    break;
                case UndoRedoActionType.RungReplace:
                case UndoRedoActionType.RungElementArrayDelete:  
                case UndoRedoActionType.RungElementArrayAdd:
                case UndoRedoActionType.RowInsert:
                case UndoRedoActionType.RowAppend:
                case UndoRedoActionType.RowDelete:
                case UndoRedoActionType.ColumnInsert:
                case UndoRedoActionType.ColumnAppend:
                case UndoRedoActionType.ColumnDelete:
                    {
                        IActionDataItem dataItem;
                        // Pushes the live rung object itself, not a copy; the undo case below then
                        // deletes it from the program and inserts the saved rung, leaving the redo
                        // item as its only holder.
                        dataItem = new ActionDataItem(currentActionDataItem.UndoRedoActionType, currentRung.RungIndex, currentRung.UpperLeft, currentRung, 0);
                        currentRedoStack.PushItem(dataItem);
                    }
                    break;

                case UndoRedoActionType.RungAdd:
                    {
                        IActionDataItem dataItem;
                        // The live rung at the recorded index is stored; undo deletes it from the
                        // program and RedoRungAdd puts this same object back. If the index is past
                        // the end, currentRung is null and the redo item carries no rung.
                        dataItem = new ActionDataItem(currentActionDataItem.UndoRedoActionType, currentRung.RungIndex, currentActionDataItem.LogicalPosition, currentRung, 0);
                        currentRedoStack.PushItem(dataItem);
                    }
                    break;

                case UndoRedoActionType.RungDelete:
                    {
                        IActionDataItem dataItem;
                        // The undo item's own saved rung and index are reused, since the deleted
                        // rung is not in the program to read.
                        dataItem = new ActionDataItem(currentActionDataItem.UndoRedoActionType, currentActionDataItem.RungId, currentActionDataItem.LogicalPosition, currentActionDataItem.Rung, 0);
                        currentRedoStack.PushItem(dataItem);
                    }
                    break;

                case UndoRedoActionType.RungListReplace:
                    {
                        // Bookmarks are removed from a copy of the rung handed to redo. Undo moves
                        // the live rung's bookmarks onto the restored rung, and a second set would
                        // otherwise come back on redo.
                        IRung redoRung = currentRung.CreateDeepCopy();
                        redoRung.DeleteAllBookmarks();

                        IActionDataItem dataItem;
                        dataItem = new ActionDataItem(currentActionDataItem.UndoRedoActionType, currentRung.RungIndex, currentRung.UpperLeft, redoRung, 0);
                        currentRedoStack.PushItem(dataItem);
                    }
                    break;

                case UndoRedoActionType.RungSplit:
                    {
                        // The helper must run first so the marker pushed afterwards is on top of
                        // its three redo items.
                        UpdateRedoStackForSplitRung(currentUndoStack, currentRedoStack, currentRungCollection);
                        currentRedoStack.PushItem(currentActionDataItem);
                    }
                    break;

                case UndoRedoActionType.RungJoin:
                    {
                        UpdateRedoStackForJoinRung(currentUndoStack, currentRedoStack, currentRungCollection);
                        currentRedoStack.PushItem(currentActionDataItem);
                    }
                    break;

                // Deep copies are needed here because the undo RungArrayDelete case below removes
                // rungs from this very list until it is empty.
                case WindLDR.Globals.Enums.UndoRedoActionType.RungArrayDelete:
                case WindLDR.Globals.Enums.UndoRedoActionType.RungArrayInsert:
                    {
                        IActionDataItem dataItem;
                        List<IRung> deepCopyRungList = new List<IRung>();
                        int rungListCount = currentActionDataItem.RungArray.Count;
                        for (int i = 0; i < rungListCount; i++)
                        {
                            IRung deepCopyRung = ((Rung)(currentActionDataItem.RungArray[i])).CreateDeepCopy();
                            deepCopyRungList.Add(deepCopyRung);
                        }
                        // The rung index comes from the last rung in the array and the count from
                        // the array size; RedoRungArrayDelete deletes that many rungs starting at
                        // that index. An empty array would throw ArgumentOutOfRangeException on
                        // the index lookup.
                        dataItem = new ActionDataItem(currentActionDataItem.UndoRedoActionType, currentActionDataItem.RungArray[rungListCount - 1].RungIndex, 
                            rungListCount, deepCopyRungList);
                        currentRedoStack.PushItem(dataItem);
                    }
                    break;
                case WindLDR.Globals.Enums.UndoRedoActionType.RungArrayEnable:
                case WindLDR.Globals.Enums.UndoRedoActionType.RungArrayDisable:
                    {
                        IActionDataItem dataItem;
                        // Captures the live versions of the affected rungs before undo replaces
                        // them.
                        dataItem = UpdateRedoStackForRungArrayEnableDisable(currentUndoStack, currentRedoStack, currentRungCollection, currentActionDataItem);
                        currentRedoStack.PushItem(dataItem);
                    }
                    break;

                default:
                    // Currently not supported
                    break;
            }
        }

        #endregion

        #region Undo Last Action
        /// <summary>
        /// Pops one item from the diagram's undo stack and reverses it: the inverse is first pushed
        /// to redo, then the switch restores the program, and a final pass refreshes continuation
        /// lines, rung views and the selection. A null undo stack or program, an empty stack or a
        /// null popped item ends the call without changes.
        /// </summary>
        public void UndoLastAction(int diagramID)
        {
            IStack currentUndoStack, currentRedoStack;
            IActionDataItem currentActionDataItem;

            currentUndoStack = GetUndoStack(diagramID);
            currentRedoStack = GetRedoStack(diagramID);

            // The view is dereferenced before any null check, so the diagram ID must belong to a
            // registered view.
            IProgram currentRungCollection = GetDiagramView(diagramID).GetProgram();
            IProgramView currentView = GetDiagramView(diagramID);

            if (currentUndoStack == null || currentRungCollection == null)
            {
                return;
            }
            if (currentUndoStack.GetSizeOfStack() < 1)
                return;

            // Pop last action //
            currentActionDataItem = currentUndoStack.PopItem();

            if (currentActionDataItem == null)
            {
                return;
            }
            // Kept for the final selection call; the split, join and array cases overwrite it,
            // with (-1, -1) after whole-array changes.
            Point initialLogicalPosition = currentActionDataItem.LogicalPosition;

            int rungToBeOperatedUpon = currentActionDataItem.RungId;
            IRung currentRung = null;
            // The rung is fetched only when its index is in range; for example with 5 rungs an
            // item for index 5 leaves currentRung null, and the cases that use it need a rung
            // there.
            if (currentRungCollection.GetRungCount() > rungToBeOperatedUpon)
            {
                currentRung = currentRungCollection.GetRung(rungToBeOperatedUpon);
            }

            // Must run before the switch so the redo item sees the program as it is before this
            // undo.
            AddActionDataItemToRedoStack(diagramID, currentUndoStack, currentRedoStack, currentActionDataItem, currentRungCollection, currentRung);

            switch (currentActionDataItem.UndoRedoActionType)
            {
                // Reverses an element add: whatever was drawn at the position is removed and the
                // element recorded as displaced by the add, if any, is put back; a positive
                // RungSize restores the rung's previous line count.
                case UndoRedoActionType.RungElementAdd:
                    {                                               
                        // unselect all symbols                      
                        currentView.ClearSelection();

                        if (currentActionDataItem.CoilTypeCode == CoilTypes.VerticalLine)
                        {
                            currentRung.DeleteVerticalLineAtPosition(currentActionDataItem.LogicalPosition, null);
                        }
                        else
                        {
                            currentRung.DeleteNonVerticalLineAtPosition(currentActionDataItem.LogicalPosition);
                        }

                        if (currentActionDataItem.RungElement != null)
                        {
                            currentRung.AddRungElement(currentActionDataItem.RungElement);
                        }
                        currentRung.IsModified = true;

                        if (currentActionDataItem.RungSize > 0)
                        {
                            currentRung.SetLadderLines(currentActionDataItem.RungSize);
                            currentRungCollection.RecalculateRungStartPixels();
                        }                       

                    }
                    break;

                // Reverses a deletion by putting the saved element back and re-sorting the rung.
                // The selection call is repeated after the line count and rung start pixels
                // change, so it lands on the rung's new layout.
                case UndoRedoActionType.RungElementDelete:
                    {
                        currentRung.AddRungElement(currentActionDataItem.RungElement);
                        currentRung.SortRungElements();
                        currentRung.IsModified = true;
                        
                        delSelectCoil(diagramID, rungToBeOperatedUpon, currentActionDataItem.LogicalPosition);
                        if (currentActionDataItem.RungSize > 0)
                        {
                            currentRung.SetLadderLines(currentActionDataItem.RungSize);
                            currentRungCollection.RecalculateRungStartPixels();

                            delSelectCoil(diagramID, rungToBeOperatedUpon, currentActionDataItem.LogicalPosition);
                        }

                    }
                    break;

                // Like the add case, but the saved element is appended to RungElementList directly
                // and the list re-sorted.
                case UndoRedoActionType.RungElementReplace:
                    {
                        // unselect all symbols
                        currentView.ClearSelection();

                        if (currentActionDataItem.CoilTypeCode == CoilTypes.VerticalLine)
                        {
                            currentRung.DeleteVerticalLineAtPosition(currentActionDataItem.LogicalPosition, null);                            
                        }
                        else
                        {
                            currentRung.DeleteNonVerticalLineAtPosition(currentActionDataItem.LogicalPosition);
                        }

                        IRungElement currentRungElement = currentActionDataItem.RungElement;
                        if (currentRungElement != null)
                        {
                            currentRung.RungElementList.Add(currentRungElement);
                            currentRung.SortRungElements();
                        }
                        currentRung.IsModified = true;

                        if (currentActionDataItem.RungSize > 0)
                        {
                            currentRung.SetLadderLines(currentActionDataItem.RungSize);
                            currentRungCollection.RecalculateRungStartPixels();
                        }
                    }
                    break;

                case UndoRedoActionType.RungReplace:
                case UndoRedoActionType.RungElementArrayDelete:
                case UndoRedoActionType.RungElementArrayAdd:
                case UndoRedoActionType.RowInsert:
                case UndoRedoActionType.RowAppend:
                case UndoRedoActionType.RowDelete:
                case UndoRedoActionType.ColumnInsert:
                case UndoRedoActionType.ColumnAppend:
                case UndoRedoActionType.ColumnDelete:
                    {
                        // unselect all symbols
                        currentView.ClearSelection();

                        // Replace the Existing Rung with the rung saved in the Action Data Item, keeping the bookmarks
                        IRung savedRung = currentActionDataItem.Rung;
                        int rungSize = currentRung.GetLadderLines();
                        for (int i = 0; i < rungSize; i++)
                        {
                            if (savedRung.GetLadderLines() >= i)
                            {
                                IRungElement tmpRungElement = currentRung.FindBookmark(new Point(0, i));
                                if (tmpRungElement != null)
                                {
                                    if (i > currentActionDataItem.LogicalPosition.Y)
                                    {
                                        tmpRungElement.StartPosition = new Point(0, i - 1);
                                    }
                                    savedRung.RungElementList.Add(tmpRungElement);
                                }
                            }
                        }

                        // Deleting and then inserting at the same index swaps the rung while
                        // keeping rung order.
                        currentRungCollection.DeleteRung(rungToBeOperatedUpon);
                        currentRungCollection.AddNewRungAt(rungToBeOperatedUpon, savedRung);
                        savedRung.SetRPRInfo();
                        break;
                    }

                case UndoRedoActionType.RungSizeChange:
                    {
                        // unselect all symbols
                        currentView.ClearSelection();

                        int rungSize = currentActionDataItem.RungSize;
                        if (currentRung.FindBookmark(new Point(0, rungSize)) != null)
                        {
                            currentRung.DeleteBookmark(new Point(0, rungSize));
                        }

                        currentRung.SetLadderLines(rungSize);
                        currentRungCollection.RecalculateRungStartPixels();
                        break;
                    }

                // Undoing an add deletes the rung at the recorded index and rebuilds the rung
                // views.
                case UndoRedoActionType.RungAdd:
                    {
                        // unselect all symbols
                        currentView.ClearSelection();

                        // same as append rung
                        currentRungCollection.RecalculateRungStartPixels();
                        currentRungCollection.DeleteRung(rungToBeOperatedUpon);
                        ((ProgramView)currentView).RecreateRungViews();
                                               
                        currentRungCollection.RecalculateRungStartPixels();
                        
                        // Keeps the later selection in range: for example undoing an add at index
                        // 3 in a 4-rung program leaves 3 rungs and moves the selection to rung 2.
                        if (rungToBeOperatedUpon >= currentRungCollection.GetRungCount())
                        {
                            rungToBeOperatedUpon = currentRungCollection.GetRungCount() - 1;
                        }
                        break;
                    }

                // Reinserts the saved rung at its old index; the rungs after it shift down by one.
                case UndoRedoActionType.RungDelete:
                    {
                        // unselect all symbols
                        currentView.ClearSelection();

                        currentRungCollection.AddNewRungAt(currentActionDataItem.RungId, currentActionDataItem.Rung);
                        ((ProgramView)currentView).RecreateRungViews();
                                               
                        currentRungCollection.RecalculateRungStartPixels();
                        break;
                    }

                // Reverses a split using the three items under the marker: the upper item gives
                // the second half's index, the middle one the first half's index, and the lowest
                // holds the whole rung copy and split point. Only their RungId, LogicalPosition
                // and Rung are read, not their action types, which is how the items pushed after a
                // redone split work here too.
                case UndoRedoActionType.RungSplit:
                    {
                        // unselect all symbols
                        currentView.ClearSelection();

                        IActionDataItem dataItem;
                        dataItem = currentUndoStack.PopItem();
                        IActionDataItem dataItem1stRung = currentUndoStack.PopItem();
                        IActionDataItem dataItem2ndRung = currentUndoStack.PopItem();


                        IRung tmpRung1 = currentRungCollection.GetRung(dataItem1stRung.RungId);
                        IRung tmpRung2 = dataItem2ndRung.Rung;

                        //Replace all the bookmarks for the second part of the rung
                        int tmpRung1Size = tmpRung1.GetLadderLines();
                        for (int i = 0; i < tmpRung1Size; i++)
                        {
                            // Bookmarks from the first half on or after the split line are
                            // recreated on the restored rung at the same line, replacing any with
                            // the same bookmark index.
                            if (i >= dataItem2ndRung.LogicalPosition.Y)
                            {
                                IRungElement tmpRungElement = tmpRung1.FindBookmark(new Point(0, i));
                                if (tmpRungElement != null)
                                {
                                    tmpRung2.DeleteBookmark(((Bookmark)tmpRungElement).BookmarkIndex);
                                    tmpRung2.CreateBookmark(((Bookmark)tmpRungElement).BookmarkIndex, tmpRungElement.StartPosition);
                                }
                            }

                        }

                        int numberOfLadderLines = dataItem2ndRung.LogicalPosition.Y;
                        tmpRung1 = currentRungCollection.GetRung(dataItem.RungId);
                        tmpRung2 = dataItem2ndRung.Rung;

                        tmpRung1Size = tmpRung1.GetLadderLines();
                        for (int i = 0; i < tmpRung1Size; i++)
                        {
                            IRungElement tmpRungElement = tmpRung1.FindBookmark(new Point(0, i));
                            if (tmpRungElement != null)
                            {
                                tmpRung2.DeleteBookmark(((Bookmark)tmpRungElement).BookmarkIndex);
                                tmpRung2.CreateBookmark(((Bookmark)tmpRungElement).BookmarkIndex, new Point(0, i + numberOfLadderLines));
                            }
                        }

                        // The higher index is deleted first so the lower index still points at the
                        // first half when it is deleted.
                        currentRungCollection.DeleteRung(dataItem.RungId);
                        currentRungCollection.DeleteRung(dataItem1stRung.RungId);
                        currentRungCollection.AddNewRungAt(dataItem2ndRung.RungId, dataItem2ndRung.Rung);
                        currentRungCollection.RecalculateRungStartPixels();
                        ((ProgramView)currentView).RecreateRungViews();

                        // The selection returns to the restored rung at the split point.
                        initialLogicalPosition = dataItem2ndRung.LogicalPosition;
                        rungToBeOperatedUpon = dataItem2ndRung.RungId;
                        break;
                    }
                // Reverses a join using the three items under the marker: the upper item gives the
                // joined rung's index, the middle one holds the copy of the second original rung
                // and the lowest the copy of the first. The joined rung's bookmarks are split
                // between the two copies by line, and the copies are put back in place of it.
                case UndoRedoActionType.RungJoin:
                    {
                        IActionDataItem dataItem;
                        dataItem = currentUndoStack.PopItem();
                        IActionDataItem dataItem1stRung = currentUndoStack.PopItem();
                        IActionDataItem dataItem2ndRung = currentUndoStack.PopItem();

                        IRung joinedRung = currentRungCollection.GetRung(dataItem.RungId);
                        IRung tmpRung2 = dataItem2ndRung.Rung;
                        IRung tmpRung1 = dataItem1stRung.Rung;
                        //Replace all the bookmarks for both parts of the rung
                        int tmpRung2Size = tmpRung2.GetLadderLines();
                        int tmpRung1Size = tmpRung1.GetLadderLines();
                        for (int i = 0; i < tmpRung2Size; i++)
                        {
                            IRungElement tmpRungElement = joinedRung.FindBookmark(new Point(0, i));
                            if (tmpRungElement != null)
                            {
                                tmpRung2.DeleteBookmark(((Bookmark)tmpRungElement).BookmarkIndex);
                                tmpRung2.CreateBookmark(((Bookmark)tmpRungElement).BookmarkIndex, new Point(0, i));
                                tmpRung2.IsModified = true;
                            }

                        }
                        for (int i = 0; i < tmpRung1Size; i++)
                        {
                            IRungElement tmpRungElement = joinedRung.FindBookmark(new Point(0, i + tmpRung2Size));
                            if (tmpRungElement != null)
                            {
                                tmpRung1.DeleteBookmark(((Bookmark)tmpRungElement).BookmarkIndex);
                                tmpRung1.CreateBookmark(((Bookmark)tmpRungElement).BookmarkIndex, new Point(0, i));
                                tmpRung1.IsModified = true;
                            }
                        }

                        // Insert the second copy after the joined rung, delete the joined rung so
                        // the second copy moves up, then insert the first copy in front of it; the
                        // result is first copy at the original index, second copy right after it.
                        currentRungCollection.AddNewRungAt(dataItem1stRung.RungId, dataItem1stRung.Rung);
                        currentRungCollection.DeleteRung(dataItem.RungId);
                        currentRungCollection.AddNewRungAt(dataItem2ndRung.RungId, dataItem2ndRung.Rung);
                        // The cursor returns to the first restored rung at the position stored
                        // with it.
                        currentRungCollection.CurrentRungIndex = dataItem2ndRung.RungId;
                        currentRungCollection.SetCurrentStartPostion(dataItem2ndRung.LogicalPosition);

                        currentRungCollection.RecalculateRungStartPixels();
                        ((ProgramView)currentView).RecreateRungViews();

                        initialLogicalPosition = dataItem2ndRung.LogicalPosition;
                        rungToBeOperatedUpon = dataItem2ndRung.RungId;
                        break;
                    }

                // Reinserts deleted rungs from the last array entry to the first, each at its own
                // RungIndex, consuming the list. The first reinserted selected rung sets both ends
                // of the selection range and later selected rungs move the end; for an unselected
                // rung the select callback is called at RungIndex + 1.
                case UndoRedoActionType.RungArrayDelete:
                {
                    // unselect all symbols
                    currentView.ClearSelection();

                    List<IRung> rungList = currentActionDataItem.RungArray;
                    bool firstTime = true;
                    while (rungList.Count > 0)
                    {
                        IRung rung = rungList[rungList.Count - 1];
                        rungList.RemoveAt(rungList.Count - 1);

                        currentRungCollection.AddNewRungAt(rung.RungIndex, rung);
                        if (rung.IsRungSelected())
                        {
                            if (firstTime)
                            {
                                currentRungCollection.SelectedStartRungIndex = rung.RungIndex;
                                currentRungCollection.SelectedEndRungIndex = rung.RungIndex;
                            }
                            else
                            {
                                currentRungCollection.SelectedEndRungIndex = rung.RungIndex;
                            }
                        }
                        else
                        {
                            delSelectCoil(diagramID, rung.RungIndex  + 1, currentRungCollection.GetCurrentStartPostion());
                        }
                            
                        firstTime = false;
                    }
                    currentRungCollection.RecalculateRungStartPixels();
                    ((ProgramView)currentView).RecreateRungViews();
                                       
                    // If no selected rung set an end index and it is still int.MaxValue, the range
                    // collapses to the start rung.
                    if(currentRungCollection.SelectedEndRungIndex == int.MaxValue)
                    {
                        currentRungCollection.SelectedEndRungIndex = currentRungCollection.SelectedStartRungIndex;
                    }

                    // (-1, -1) is the position passed after whole-array steps; the selection goes
                    // to the start of the restored range.
                    initialLogicalPosition = new Point(-1, -1);
                    rungToBeOperatedUpon = currentRungCollection.SelectedStartRungIndex;
                    break;
                    }

                // Reverses a rung paste by deleting NumberOfElements rungs at the recorded index;
                // each deletion shifts the next pasted rung into that index.
                case UndoRedoActionType.RungArrayInsert:
                    {
                        // unselect all symbols
                        currentView.ClearSelection();

                        int rungIndex = currentActionDataItem.RungId;
                        int numberOfRungsToDelete = currentActionDataItem.NumberOfElements;

                        for (int i = 0; i < numberOfRungsToDelete; i++)
                        {
                            currentRungCollection.DeleteRung(rungIndex);
                        }
                        currentRungCollection.RecalculateRungStartPixels();
                        
                        rungToBeOperatedUpon = currentActionDataItem.RungId;
                        int rungCount = currentRungCollection.GetRungCount();
                        // Keeps the selection in range: for example deleting rungs at index 4 that
                        // leave 4 rungs moves the selection to rung 3.
                        if (rungIndex >= rungCount)
                        {
                            rungToBeOperatedUpon = rungCount - 1;
                        }

                        break;
                    }

                // Reverses a rung list replace: bookmarks are moved from the live rung onto the
                // saved one line by line, removed from the live rung in every case, and recreated
                // only on lines the saved rung has.
                case UndoRedoActionType.RungListReplace:
                    {
                        // Replace the Existing Rung with the the rung saved in the Action Data Item
                        IRung tmpRung1 = currentRungCollection.GetRung(currentActionDataItem.RungId);
                        IRung tmpRung2 = currentActionDataItem.Rung;

                        //Replace all the bookmarks for the second part of the rung
                        int rungSize = tmpRung1.GetLadderLines();
                        for (int i = 0; i < rungSize; i++)
                        {
                            IRungElement tmpRungElement = tmpRung1.FindBookmark(new Point(0, i));

                            tmpRung1.DeleteBookmark(new Point(0, i));
                            if (i < tmpRung2.GetLadderLines() && tmpRungElement != null)
                            {
                                tmpRung2.DeleteBookmark(((Bookmark)tmpRungElement).BookmarkIndex);
                                tmpRung2.CreateBookmark(((Bookmark)tmpRungElement).BookmarkIndex, tmpRungElement.StartPosition);
                            }
                        }

                        // unselect all symbols
                        currentView.ClearSelection();

                        currentRungCollection.DeleteRung(rungToBeOperatedUpon);
                        currentRungCollection.AddNewRungAt(rungToBeOperatedUpon, tmpRung2);
                        currentRungCollection.RecalculateRungStartPixels();
                        ((ProgramView)currentView).RecreateRungViews();
                        
                        break;
                    }

                // Reverses an enable or disable over a block of rungs: bookmarks are copied from
                // each live rung onto its saved counterpart, the block is deleted at the recorded
                // index, and the saved rungs are reinserted from first to last at their own
                // indexes, consuming the list.
                case UndoRedoActionType.RungArrayEnable:
                case UndoRedoActionType.RungArrayDisable:
                    {
                        List<IRung> rungList = currentActionDataItem.RungArray;
                        for (int i = 0; i < rungList.Count; i++)
                        {
                            IRung tmpRung1 = currentRungCollection.GetRung(rungToBeOperatedUpon + i);
                            IRung tmpRung2 = rungList[i];

                            //Replace all the bookmarks of the rung
                            int rungSize = tmpRung1.GetLadderLines();
                            for (int j = 0; j < rungSize; j++)
                            {
                                IRungElement tmpRungElement = tmpRung1.FindBookmark(new Point(0, j));
                                if (tmpRungElement != null)
                                {
                                    tmpRung2.DeleteBookmark(((Bookmark)tmpRungElement).BookmarkIndex);
                                    tmpRung2.CreateBookmark(((Bookmark)tmpRungElement).BookmarkIndex, tmpRungElement.StartPosition);
                                }
                            }
                        }

                        int rungIndex = currentActionDataItem.RungId;
                        for (int i = 0; i < rungList.Count; i++)
                        {
                            currentRungCollection.DeleteRung(rungIndex);
                        }

                        // The first reinserted rung, when selected, sets the start of the
                        // selection range; later selected rungs set its end.
                        bool firstTime = true;
                        while (rungList.Count > 0)
                        {
                            IRung rung = rungList[0];
                            rungList.RemoveAt(0);

                            currentRungCollection.AddNewRungAt(rung.RungIndex, rung);
                            if (rung.IsRungSelected())
                            {
                                if (firstTime)
                                {
                                    currentRungCollection.SelectedStartRungIndex = rung.RungIndex;
                                }
                                else
                                {
                                    currentRungCollection.SelectedEndRungIndex = rung.RungIndex;
                                }
                            }
                            firstTime = false;
                        }

                        currentRungCollection.RecalculateRungStartPixels();
                        ((ProgramView)currentView).RecreateRungViews();
                        initialLogicalPosition = new Point(-1, -1);
                        break;
                    }

                case UndoRedoActionType.Undefined:
                    break;
            }

            // Element adds, size changes, vertical lines and continuation lines skip the full
            // refresh; every other undo rebuilds RPR info, marks the view modified, rebuilds the
            // rung views, and adds or removes continuation lines before recomputing rung pixels.
            if (currentActionDataItem.CoilTypeCode != CoilTypes.VerticalLine && currentActionDataItem.CoilTypeCode != CoilTypes.ContinuationLineNext && currentActionDataItem.UndoRedoActionType != UndoRedoActionType.RungSizeChange && currentActionDataItem.UndoRedoActionType != UndoRedoActionType.RungElementAdd)
            {
                currentRungCollection.SetRPRInfo();

                //Mark Program as modified                
                currentView.IsModified = true;

                ((ProgramView)currentView).RecreateRungViews();
                if (currentRungCollection != null)
                {
                    // The ladder preference decides whether continuation lines are added or
                    // removed across the whole program.
                    if ( WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed)
                    {
                        currentRungCollection.AddContinuationLines();
                    }
                    else
                    {
                        currentRungCollection.RemoveContinuationLines();
                    }
                }
                
                currentRungCollection.RecalculateRungStartPixels();
            }

            // Both delegates are called unconditionally, so each must be assigned before undo is
            // used.
            delSelectCoil(diagramID, rungToBeOperatedUpon, initialLogicalPosition);
            delEnableUndoMenuItem();
        }
        #endregion

        #region Redo Last Action

        /// <summary>
        /// Reapplies an element add on redo: whatever is drawn at the position is removed and
        /// remembered, and the recorded element is added back only when NumberOfUndo is 0. The
        /// returned undo item holds the removed element, so undoing again restores it.
        /// </summary>
        private IActionDataItem RedoRungElementAdd(IProgram program, IProgramView view, IActionDataItem redoActionDataItem, IRung currentRung)
        {
            // unselect all symbols
            view.ClearSelection();

            IRungElement tmpRungElement = redoActionDataItem.RungElement;
            IRungElement drawnRungElement = null;
            Point pt = redoActionDataItem.LogicalPosition;
            if (tmpRungElement != null)
            {
                drawnRungElement = currentRung.GetNonVerticalLineAt(redoActionDataItem.LogicalPosition);
                currentRung.DeleteNonVerticalLineAtPosition(redoActionDataItem.LogicalPosition);

                pt = tmpRungElement.StartPosition;                
                // An element whose X is -1 is first moved to the item's logical position: for
                // example start (-1, 0) with position (3, 2) is added at (3, 2).
                if (tmpRungElement.StartPosition.X != -1 && redoActionDataItem.NumberOfUndo == 0)
                {
                    currentRung.RungElementList.Add(tmpRungElement);
                    currentRung.SortRungElements();
                }
                else if (tmpRungElement != null && redoActionDataItem.NumberOfUndo == 0)
                {
                    tmpRungElement.StartPosition = redoActionDataItem.LogicalPosition;
                    currentRung.RungElementList.Add(tmpRungElement);
                    currentRung.SortRungElements();
                }

            }
            currentRung.IsModified = true;

            if (redoActionDataItem.RungSize > 0)
            {
                currentRung.SetLadderLines(redoActionDataItem.RungSize);
                program.RecalculateRungStartPixels();
            }

            delSelectCoil(program.ID, redoActionDataItem.RungId, redoActionDataItem.LogicalPosition);

            // The removed element's coil type is preferred; if nothing was removed the redo item's
            // own coil type is kept.
            int newCoilType = drawnRungElement != null ? drawnRungElement.GetCoilType() : redoActionDataItem.CoilTypeCode;

            return new ActionDataItem(UndoRedoActionType.RungElementAdd, redoActionDataItem.RungId, pt, drawnRungElement, newCoilType, redoActionDataItem.RungSize);
        }

        /// <summary>
        /// Reapplies a replace on redo: the element at the position is removed and the recorded one
        /// added as in RedoRungElementAdd. The undo item is built only when both elements exist;
        /// otherwise null is returned and pushed, and UndoLastAction stops when it later pops that
        /// null.
        /// </summary>
        private IActionDataItem RedoRungElementReplace(IProgram program, IProgramView view, IActionDataItem redoActionDataItem, IRung currentRung)
        {
            // unselect all symbols
            view.ClearSelection();
            IRungElement replacedRungElement = currentRung.GetNonVerticalLineAt(redoActionDataItem.LogicalPosition);
            if (replacedRungElement != null)            
            {
                currentRung.DeleteNonVerticalLineAtPosition(redoActionDataItem.LogicalPosition);
            }

             
            IRungElement tmpRungElement1 = redoActionDataItem.RungElement;
            Point pt = redoActionDataItem.LogicalPosition;
            if (tmpRungElement1 != null)
            {
                pt = tmpRungElement1.StartPosition;
                if (tmpRungElement1.StartPosition.X != -1 && redoActionDataItem.NumberOfUndo == 0)
                {
                    currentRung.RungElementList.Add(tmpRungElement1);
                    currentRung.SortRungElements();
                }
                else if (tmpRungElement1 != null && redoActionDataItem.NumberOfUndo == 0)
                {
                    tmpRungElement1.StartPosition = redoActionDataItem.LogicalPosition;
                    currentRung.RungElementList.Add(tmpRungElement1);
                    currentRung.SortRungElements();
                }
            }

            

            currentRung.IsModified = true;

            if (redoActionDataItem.RungSize > 0)
            {
                currentRung.SetLadderLines(redoActionDataItem.RungSize);
                program.RecalculateRungStartPixels();
            }

            // Selection goes to the element's start position when one was recorded, not to the
            // logical position.
            delSelectCoil(program.ID, redoActionDataItem.RungId, pt);

            IActionDataItem dataItem1 = null;
            if (tmpRungElement1 != null && replacedRungElement != null)
            {
                dataItem1 = new ActionDataItem(UndoRedoActionType.RungElementReplace, redoActionDataItem.RungId, tmpRungElement1.StartPosition, replacedRungElement, replacedRungElement.GetCoilType(), redoActionDataItem.RungSize);
            }
            return dataItem1;
        }

        /// <summary>
        /// Reapplies a deletion on redo and returns an undo item holding the element that was
        /// removed, so undo can re-add it. The vertical-line path reads RungElement.StartPosition,
        /// and the final GetCoilType call needs an element to have been found, so both must be
        /// present.
        /// </summary>
        private IActionDataItem RedoRungElementDelete(IProgram program, IProgramView view, IActionDataItem redoActionDataItem, IRung currentRung)
        {
            IRungElement tmpRungElement = null;
            if (redoActionDataItem.CoilTypeCode == CoilTypes.VerticalLine)
            {
                tmpRungElement = currentRung.GetVerticalLineAt(redoActionDataItem.RungElement.StartPosition);
                currentRung.DeleteVerticalLineAtPosition(redoActionDataItem.LogicalPosition);                
            }
            else
            {
                tmpRungElement = currentRung.GetNonVerticalLineAt(redoActionDataItem.RungElement != null ? redoActionDataItem.RungElement.StartPosition : redoActionDataItem.LogicalPosition);
                currentRung.DeleteNonVerticalLineAtPosition(redoActionDataItem.LogicalPosition);
            }

            currentRung.IsModified = true;

            if (redoActionDataItem.RungSize > 0)
            {
                currentRung.SetLadderLines(redoActionDataItem.RungSize);
                program.RecalculateRungStartPixels();
            }

            delSelectCoil(program.ID, redoActionDataItem.RungId, redoActionDataItem.LogicalPosition);
            return new ActionDataItem(UndoRedoActionType.RungElementDelete, redoActionDataItem.RungId, redoActionDataItem.LogicalPosition, tmpRungElement, tmpRungElement.GetCoilType(), redoActionDataItem.RungSize);                
        }

        /// <summary>
        /// Reapplies any whole-rung action: a copy of the current rung and the start position from
        /// before the swap go into the returned undo item, then the redo rung takes the same index
        /// and RPR info and rung pixels are recomputed.
        /// </summary>
        private IActionDataItem RedoReplaceWholeRung(IProgram program, IRung currentRung, IProgramView view, IActionDataItem redoActionDataItem)
        {
            IRung dataItemRung = currentRung.CreateDeepCopy();
            Point initialStartPostion = program.GetCurrentStartPostion();
            program.DeleteRung(redoActionDataItem.RungId);
            program.AddNewRungAt(redoActionDataItem.RungId, redoActionDataItem.Rung);
            redoActionDataItem.Rung.SetRPRInfo();
            program.SetRPRInfo();
            program.RecalculateRungStartPixels();
            view.IsModified = true;
            ((ProgramView)view).RecreateRungViews();
            delSelectCoil(program.ID, redoActionDataItem.RungId, redoActionDataItem.LogicalPosition);
            return new ActionDataItem(redoActionDataItem.UndoRedoActionType, redoActionDataItem.RungId, initialStartPostion, dataItemRung, redoActionDataItem.RungSize);            
        }

        /// <summary>
        /// Reinserts the stored rung at its index and strips its bookmarks; when no rung is stored
        /// the program is left unchanged. The returned item carries no rung, which is all undo of
        /// RungAdd needs because it only deletes at the index.
        /// </summary>
        private IActionDataItem RedoRungAdd(IProgram program, IRung currentRung, IProgramView view, IActionDataItem redoActionDataItem)
        {
            if (redoActionDataItem.Rung != null)
            {
                program.AddNewRungAt(redoActionDataItem.RungId, redoActionDataItem.Rung);
                redoActionDataItem.Rung.DeleteAllBookmarks();
                ((ProgramView)view).RecreateRungViews();
                program.RecalculateRungStartPixels();
                delSelectCoil(program.ID, redoActionDataItem.RungId, redoActionDataItem.LogicalPosition);
            }
            return new ActionDataItem(redoActionDataItem.UndoRedoActionType, redoActionDataItem.RungId, redoActionDataItem.LogicalPosition, null, redoActionDataItem.RungSize);            
        }

        /// <summary>
        /// Deletes the rung at the index again and hands the stored rung back in the undo item, so
        /// a further undo can reinsert it.
        /// </summary>
        private IActionDataItem RedoRungDelete(IProgram program, IRung currentRung, IProgramView currentView, IActionDataItem redoActionDataItem)
        {
            if (redoActionDataItem.Rung != null)
            {
                program.DeleteRung(redoActionDataItem.RungId);
                ((ProgramView)currentView).RecreateRungViews();
                                
                program.RecalculateRungStartPixels();

                // Keeps the selection in range when the last rung was deleted: for example
                // deleting rung 4 of 5 moves the selection to rung 3.
                int rungId = redoActionDataItem.RungId;
                if (rungId >= program.GetRungCount())
                {
                    rungId = program.GetRungCount() - 1;
                }

                 delSelectCoil(program.ID, rungId, redoActionDataItem.LogicalPosition);
            }
            return new ActionDataItem(redoActionDataItem.UndoRedoActionType, redoActionDataItem.RungId, redoActionDataItem.LogicalPosition, redoActionDataItem.Rung, 0);            
        }

        /// <summary>
        /// The undo item captures the currently displayed line count before the redo size is
        /// applied.
        /// </summary>
        private IActionDataItem RedoRungSizeChange(IProgram program, IRung currentRung, IProgramView view, IActionDataItem redoActionDataItem)
        {
            int lineNumber = redoActionDataItem.RungSize;
            redoActionDataItem = new ActionDataItem(UndoRedoActionType.RungSizeChange, currentRung.RungIndex, redoActionDataItem.LogicalPosition,
                                             currentRung.GetNumberOfLadderLinesToDisplay());
            currentRung.SetLadderLines(lineNumber);
            program.RecalculateRungStartPixels();
            
            delSelectCoil(program.ID, redoActionDataItem.RungId, redoActionDataItem.LogicalPosition);
            return redoActionDataItem;
        }

        #region Redo Split And Join
        /// <summary>
        /// After a redone split, rebuilds the three undo items the undo RungSplit case expects: one
        /// holding a copy of the whole rung at the original index, then entries for the first
        /// half's index, then the second half's index on top. The caller pushes the RungSplit
        /// marker afterwards.
        /// </summary>
        private void UpdateUndoStackForSplitRung(IProgram currentRungCollection, IStack currentUndoStack,  IActionDataItem actionDataItemRungID, IActionDataItem actionDataItem1stRung, IActionDataItem actionDataItem2ndRung,  IRung rungToAddForUndo)
        {
            // don't allow the redo stack to clear after adding
            DelegateClearStack delTmp = null;
            // Detached so these pushes do not clear the redo stack that RedoLastUndoAction is
            // still working from.
            if (currentUndoStack is UndoStack)
            {
                delTmp = ((UndoStack)currentUndoStack).DelegateClearRedoStack;
                ((UndoStack)currentUndoStack).DelegateClearRedoStack = null;
            }

            IActionDataItem dataItem = new ActionDataItem(UndoRedoActionType.RungAdd,
                                 actionDataItemRungID.RungId, actionDataItemRungID.LogicalPosition, rungToAddForUndo, 0);                               
            currentUndoStack.PushItem(dataItem);

            dataItem = new ActionDataItem(UndoRedoActionType.RungDelete, actionDataItem1stRung.RungId,
                                             actionDataItem1stRung.LogicalPosition, actionDataItem1stRung.RungSize);
            currentUndoStack.PushItem(dataItem);

            dataItem = new ActionDataItem(UndoRedoActionType.RungDelete, actionDataItem2ndRung.RungId,
                                             actionDataItem2ndRung.LogicalPosition, actionDataItem2ndRung.RungSize);
            currentUndoStack.PushItem(dataItem);

            if (currentUndoStack is UndoStack)
            {
                ((UndoStack)currentUndoStack).DelegateClearRedoStack = delTmp;
            }
        }

        /// <summary>
        /// Reapplies a split. After the marker, the redo stack holds, from the top, the Undefined
        /// item with the original index and split point, the RungAdd for the second half and the
        /// RungAdd for the first half. The whole rung's bookmarks are divided between the halves by
        /// line, the halves replace it, and matching undo items are pushed.
        /// </summary>
        private void RedoSplitRung(IStack currentUndoStack, IStack currentRedoStack, IProgram program, IProgramView currentView)
        {
            IActionDataItem dataItemRungID = currentRedoStack.PopItem();
            IActionDataItem actionDataItemRung1 = currentRedoStack.PopItem();
            IActionDataItem actionDataItemRung2 = currentRedoStack.PopItem();

            IRung tmpRung1 = program.GetRung(dataItemRungID.RungId);
            IRung duplicateRung1 = ((Rung)tmpRung1).CreateDeepCopy(); ;

            IRung tmpRung2 = actionDataItemRung2.Rung;
            IRung tmpRung1Data = actionDataItemRung1.Rung;

            //Replace all the bookmarks for the second part of the rung
            int tmpRung1Size = tmpRung2.GetLadderLines();
            int tmpRung2Size = tmpRung1Data.GetLadderLines();
            for (int i = 0; i < tmpRung1Size; i++)
            {
                IRungElement tmpRungElement = tmpRung1.FindBookmark(new Point(0, i));
                if (tmpRungElement != null)
                {
                    tmpRung2.DeleteBookmark(((Bookmark)tmpRungElement).BookmarkIndex);
                    tmpRung2.CreateBookmark(((Bookmark)tmpRungElement).BookmarkIndex, new Point(0, i));
                    tmpRung2.IsModified = true;
                }

            }
            for (int i = 0; i < tmpRung2Size; i++)
            {
                IRungElement tmpRungElement = tmpRung1.FindBookmark(new Point(0, i + tmpRung1Size));
                if (tmpRungElement != null)
                {
                    tmpRung1Data.DeleteBookmark(((Bookmark)tmpRungElement).BookmarkIndex);
                    tmpRung1Data.CreateBookmark(((Bookmark)tmpRungElement).BookmarkIndex, new Point(0, i));
                    tmpRung1Data.IsModified = true;
                }

            }
            // Insert the second half after the whole rung, delete the whole rung, then insert the
            // first half in front, so the halves end up at the original index and the one after
            // it.
            program.AddNewRungAt(actionDataItemRung1.RungId, actionDataItemRung1.Rung);
            program.DeleteRung(dataItemRungID.RungId);
            program.AddNewRungAt(actionDataItemRung2.RungId, actionDataItemRung2.Rung);
            program.CurrentRungIndex = actionDataItemRung2.RungId;
            program.SetCurrentStartPostion(actionDataItemRung2.LogicalPosition);
            
            program.RecalculateRungStartPixels();
            ((ProgramView)currentView).RecreateRungViews();
                       

            delSelectCoil(program.ID, actionDataItemRung2.RungId, actionDataItemRung2.LogicalPosition);
            // Update the undo stack for the split rungs
            UpdateUndoStackForSplitRung(program, currentUndoStack, dataItemRungID, actionDataItemRung2, actionDataItemRung1, duplicateRung1);
        }

        /// <summary>
        /// After a redone join, pushes the three undo items the undo RungJoin case expects: a
        /// RungAdd holding a copy of the first original rung, a RungAdd holding a copy of the
        /// second, and an Undefined item with the joined rung's index on top. The caller then
        /// pushes the RungJoin marker.
        /// </summary>
        private void UpdateUndoStackForJoinRung(IProgram program, IStack currentUndoStack, IActionDataItem actionDataItemRungID, IActionDataItem actionDataItem1stRung, IActionDataItem actionDataItem2ndRung, IRung duplicateRung1, IRung duplicateRung2)
        {
            // don't allow the redo stack to clear after adding
            DelegateClearStack delTmp = null;
            if (currentUndoStack is UndoStack)
            {
                delTmp = ((UndoStack)currentUndoStack).DelegateClearRedoStack;
                ((UndoStack)currentUndoStack).DelegateClearRedoStack = null;
            }
            IActionDataItem dataItem = new ActionDataItem(UndoRedoActionType.RungAdd,
                                             actionDataItem1stRung.RungId, actionDataItem1stRung.LogicalPosition, duplicateRung1, 0);
            currentUndoStack.PushItem(dataItem);

            dataItem = new ActionDataItem(UndoRedoActionType.RungAdd,
                                             duplicateRung2.RungIndex, actionDataItem2ndRung.LogicalPosition, duplicateRung2, 0);
            currentUndoStack.PushItem(dataItem);
            
            dataItem = new ActionDataItem(UndoRedoActionType.Undefined, actionDataItem1stRung.RungId,
                                             actionDataItem1stRung.LogicalPosition, 0);
            currentUndoStack.PushItem(dataItem);
            if (currentUndoStack is UndoStack)
            {
                ((UndoStack)currentUndoStack).DelegateClearRedoStack = delTmp;
            }
        }       

        /// <summary>
        /// Reapplies a join. After the marker, the redo stack holds, from the top, the second
        /// rung's RungAdd, the first rung's RungAdd and the RungDelete holding the joined rung copy
        /// with the join point. Bookmarks from both current rungs are moved onto that copy, which
        /// replaces them.
        /// </summary>
        private void RedoJoinRung(IStack currentUndoStack, IStack currentRedoStack, IProgram program, IProgramView view)
        {
            //unselect all symbols
            view.ClearSelection();
                        
            IActionDataItem dataItemRungID = currentRedoStack.PopItem();
            IActionDataItem actionDataItem2ndRung = currentRedoStack.PopItem();
            IActionDataItem actionDataItem1stRung = currentRedoStack.PopItem();

            IRung tmpRung1 = program.GetRung(actionDataItem2ndRung.RungId);
            IRung tmpRung2 = actionDataItem1stRung.Rung;
            // Copies of both current rungs are taken before they are removed, so undo can put them
            // back.
            IRung duplicateRung1 = ((Rung)tmpRung1).CreateDeepCopy(); ;
            IRung duplicateRung2 = ((Rung)program.GetRung(dataItemRungID.RungId)).CreateDeepCopy();

            //Replace all the bookmarks for the second part of the rung
            int tmpRung1Size = tmpRung1.GetLadderLines();
            for (int i = 0; i < tmpRung1Size; i++)
            {
                // Only first-rung bookmarks on or after the stored join point Y are carried over,
                // at the same line.
                if (i >= actionDataItem1stRung.LogicalPosition.Y)
                {
                    IRungElement tmpRungElement = tmpRung1.FindBookmark(new Point(0, i));
                    if (tmpRungElement != null)
                    {
                        tmpRung2.DeleteBookmark(((Bookmark)tmpRungElement).BookmarkIndex);
                        tmpRung2.CreateBookmark(((Bookmark)tmpRungElement).BookmarkIndex, new Point(0, i));
                    }
                }

            }

            int numberOfLadderLines = actionDataItem1stRung.LogicalPosition.Y;
            tmpRung1 = program.GetRung(dataItemRungID.RungId);
            tmpRung2 = actionDataItem1stRung.Rung;

            tmpRung1Size = tmpRung1.GetLadderLines();
            for (int i = 0; i < tmpRung1Size; i++)
            {
                IRungElement tmpRungElement = tmpRung1.FindBookmark(new Point(0, i));
                if (tmpRungElement != null)
                {
                    tmpRung2.DeleteBookmark(((Bookmark)tmpRungElement).BookmarkIndex);
                    tmpRung2.CreateBookmark(((Bookmark)tmpRungElement).BookmarkIndex, new Point(0, i + numberOfLadderLines));
                }
            }

            // The higher index is deleted first so the lower index still names the first rung.
            program.DeleteRung(dataItemRungID.RungId);
            program.DeleteRung(actionDataItem2ndRung.RungId);
            program.AddNewRungAt(actionDataItem1stRung.RungId, actionDataItem1stRung.Rung);
            program.RecalculateRungStartPixels();
            ((ProgramView)view).RecreateRungViews();
                       
            delSelectCoil(program.ID, actionDataItem1stRung.RungId, actionDataItem1stRung.LogicalPosition);
            UpdateUndoStackForJoinRung(program, currentUndoStack, dataItemRungID, actionDataItem1stRung, actionDataItem2ndRung, duplicateRung1, duplicateRung2);


        }
        #endregion

        #region Delete RungArray
        /// <summary>
        /// Reapplies a block deletion: NumberOfElements rungs are deleted at the stored index, each
        /// removal shifting the next one into place, and the selection goes to column 0 of the
        /// nearest remaining rung.
        /// </summary>
        private void RedoRungArrayDelete(IProgram program, IActionDataItem redoActionDataItem, IProgramView view)
        {
            // unselect all symbols
            view.ClearSelection();

            int rungIndex = redoActionDataItem.RungId;
            int numberOfRungsToDelete = redoActionDataItem.NumberOfElements;

            for (int i = 0; i < numberOfRungsToDelete; i++)
            {
                program.DeleteRung(rungIndex);
            }
            program.RecalculateRungStartPixels();
            ((ProgramView)view).RecreateRungViews();
            
            int rungToBeOperatedUpon = redoActionDataItem.RungId;
            int rungCount = program.GetRungCount();
            // With the last rungs deleted, the selection falls back to the new last rung.
            if (rungIndex >= rungCount)
            {
                rungToBeOperatedUpon = rungCount - 1;
            }
            delSelectCoil(program.ID, rungToBeOperatedUpon, new Point(0, 0));
        }        
        
        #endregion

        #region Enable Disable 

        /// <summary>
        /// Captures the live rung at each RungIndex of the redo item's array as a deep copy, so
        /// undo can return to the state before the redo.
        /// </summary>
        private IActionDataItem UpdateUndoStackForRungArrayEnableDisable(IProgram currentRungCollection, IActionDataItem redoActionDataItem)
        {
            List<IRung> currentRungList = redoActionDataItem.RungArray;
            List<IRung> deepCopyRungList = new List<IRung>();
            for (int i = 0, n = currentRungList.Count; i < n; i++)
            {
                IRung rung = currentRungCollection.GetRung(currentRungList[i].RungIndex);
                deepCopyRungList.Add(((Rung)rung).CreateDeepCopy());
            }
            return new ActionDataItem(redoActionDataItem.UndoRedoActionType, redoActionDataItem.RungId, redoActionDataItem.LogicalPosition, deepCopyRungList);
        }

        /// <summary>
        /// Reapplies an enable or disable: the current rungs are captured first for the returned
        /// undo item, bookmarks are copied onto the new rungs, the old block is deleted at the
        /// stored index, and the new rungs are reinserted at their own indexes. The redo item's
        /// list is consumed in the process.
        /// </summary>
        private IActionDataItem RedoRungArrayEnableDisable(IProgram program, IActionDataItem redoActionDataItem, IProgramView view)
        {
            // Update undo stack with the existing values
            IActionDataItem actionDataItemForRedo = UpdateUndoStackForRungArrayEnableDisable(program, redoActionDataItem);

            List<IRung> newRungList = redoActionDataItem.RungArray;
            for (int i = 0; i < newRungList.Count; i++)
            {
                IRung tmpRung1 = program.GetRung(newRungList[i].RungIndex);
                IRung tmpRung2 = newRungList[i];

                //Replace all the bookmarks for the second part of the rung
                int rungSize = tmpRung1.GetLadderLines();
                for (int j = 0; j < rungSize; j++)
                {
                    IRungElement tmpRungElement = tmpRung1.FindBookmark(new Point(0, j));
                    if (tmpRungElement != null)
                    {
                        tmpRung2.DeleteBookmark(((Bookmark)tmpRungElement).BookmarkIndex);
                        tmpRung2.CreateBookmark(((Bookmark)tmpRungElement).BookmarkIndex, new Point(0, j));
                    }
                }
            }

            int rungIndex = redoActionDataItem.RungId;
            for (int i = 0; i < newRungList.Count; i++)
            {
                program.DeleteRung(rungIndex);
            }
            // first one is selected and doesnt matter what index comes up as rung other are not selected at that time also
            bool firstTime = true;

            // Rungs are taken from the front so lower indexes are reinserted before higher ones.
            while (newRungList.Count > 0)
            {
                IRung rung = newRungList[0];
                newRungList.RemoveAt(0);

                program.AddNewRungAt(rung.RungIndex, rung);
                if (rung.IsRungSelected())
                {
                    if (firstTime)
                    {
                        program.SelectedStartRungIndex = rung.RungIndex;
                    }
                    else
                    {
                        program.SelectedEndRungIndex = rung.RungIndex;
                    }
                }
                firstTime = false;
            }

            program.RecalculateRungStartPixels();
            ((ProgramView)view).RecreateRungViews();
                       

            delSelectCoil(program.ID, redoActionDataItem.RungId, new Point(-1, -1));
            return actionDataItemForRedo;
        }
        #endregion

        #region Redo Last Undo Action
        /// <summary>
        /// Pops one item from the diagram's redo stack, reapplies it, and pushes the matching undo
        /// item. Both stacks must exist and the undo stack must be an UndoStack, since it is cast
        /// and the redo stack dereferenced without checks; an empty redo stack, which pops null,
        /// restores the delegate and returns.
        /// </summary>
        public void RedoLastUndoAction(int diagramID)
        {
            IStack currentRedoStack, currentUndoStack;
            IActionDataItem currentDataItem;
            currentRedoStack = GetRedoStack(diagramID);
            currentUndoStack = GetUndoStack(diagramID);

            // don't allow the redo stack to clear after UnDo
            DelegateClearStack delTmp = ((UndoStack)currentUndoStack).DelegateClearRedoStack;
            ((UndoStack)currentUndoStack).DelegateClearRedoStack = null;

            IActionDataItem currentActionDataItem = currentRedoStack.PopItem();
            IProgramView currentView = GetDiagramView(diagramID);
            IProgram program = currentView.GetProgram();
            if (currentActionDataItem == null)
            {
                ((UndoStack)currentUndoStack).DelegateClearRedoStack = delTmp;
                return;
            }

            IRung currentRung = null;
            // As in undo, the rung is looked up only when its index is in range; otherwise
            // currentRung stays null.
            if (program.GetRungCount() > currentActionDataItem.RungId)
            {
                currentRung = program.GetRung(currentActionDataItem.RungId);
            }

            switch (currentActionDataItem.UndoRedoActionType)
            {
                case UndoRedoActionType.RungElementAdd:
                    {
                        currentDataItem = RedoRungElementAdd(program, currentView, currentActionDataItem, currentRung);
                        currentUndoStack.PushItem(currentDataItem);
                        ((UndoStack)currentUndoStack).DelegateClearRedoStack = delTmp;
                    }
                    break;

                case UndoRedoActionType.RungElementReplace:
                    {
                        currentDataItem = RedoRungElementReplace(program, currentView, currentActionDataItem, currentRung);
                        currentUndoStack.PushItem(currentDataItem);
                        ((UndoStack)currentUndoStack).DelegateClearRedoStack = delTmp;
                    }
                    break;

                case UndoRedoActionType.RungElementDelete:
                    {
                        currentDataItem = RedoRungElementDelete(program, currentView, currentActionDataItem, currentRung);
                        currentUndoStack.PushItem(currentDataItem);
                        ((UndoStack)currentUndoStack).DelegateClearRedoStack = delTmp;
                    }
                    break;

                case UndoRedoActionType.RungAdd:
                    {
                        currentDataItem = RedoRungAdd(program, currentRung, currentView, currentActionDataItem);
                        currentUndoStack.PushItem(currentDataItem);
                        ((UndoStack)currentUndoStack).DelegateClearRedoStack = delTmp;
                    }
                    break;

                case UndoRedoActionType.RungDelete:
                    {
                        currentDataItem = RedoRungDelete(program, currentRung, currentView, currentActionDataItem);
                        currentUndoStack.PushItem(currentDataItem);
                        ((UndoStack)currentUndoStack).DelegateClearRedoStack = delTmp;
                    }
                    break;

                case UndoRedoActionType.RungSizeChange:
                    {
                        currentDataItem = RedoRungSizeChange(program, currentRung, currentView, currentActionDataItem);
                        currentUndoStack.PushItem(currentDataItem);
                        ((UndoStack)currentUndoStack).DelegateClearRedoStack = delTmp;
                    }
                    break;

                case UndoRedoActionType.RungReplace:
                case UndoRedoActionType.RungElementArrayDelete:
                case UndoRedoActionType.RungElementArrayAdd:
                case UndoRedoActionType.RowInsert:
                case UndoRedoActionType.RowAppend:
                case UndoRedoActionType.RowDelete:
                case UndoRedoActionType.ColumnInsert:
                case UndoRedoActionType.ColumnAppend:
                case UndoRedoActionType.ColumnDelete:
                case UndoRedoActionType.RungListReplace:
                    {
                        // Update undo stack in terms of same item with which the rung is updated
                        currentDataItem = RedoReplaceWholeRung(program, currentRung, currentView, currentActionDataItem);
                        currentUndoStack.PushItem(currentDataItem);
                        ((UndoStack)currentUndoStack).DelegateClearRedoStack = delTmp;
                    }
                    break;

                // RedoSplitRung pops its three items from the redo stack and pushes three undo
                // items; the marker is then pushed on top so a further undo finds it first.
                case UndoRedoActionType.RungSplit:
                    {
                        RedoSplitRung(currentUndoStack, currentRedoStack, program, currentView);
                        currentUndoStack.PushItem(currentActionDataItem);
                        ((UndoStack)currentUndoStack).DelegateClearRedoStack = delTmp;
                    }
                    break;
                case UndoRedoActionType.RungJoin:
                    {
                        RedoJoinRung(currentUndoStack, currentRedoStack, program, currentView);
                        currentUndoStack.PushItem(currentActionDataItem);
                        ((UndoStack)currentUndoStack).DelegateClearRedoStack = delTmp;

                    }
                    break;

                // The redo item itself goes back onto undo, since undo of RungArrayDelete reads
                // its RungArray and that array was rebuilt from deep copies when the undo ran.
                case WindLDR.Globals.Enums.UndoRedoActionType.RungArrayDelete:
                    {
                        RedoRungArrayDelete(program, currentActionDataItem, currentView);
                        currentUndoStack.PushItem(currentActionDataItem);
                        ((UndoStack)currentUndoStack).DelegateClearRedoStack = delTmp;
                    }
                    break;
                case WindLDR.Globals.Enums.UndoRedoActionType.RungArrayEnable:
                case WindLDR.Globals.Enums.UndoRedoActionType.RungArrayDisable:
                    {
                        currentDataItem = RedoRungArrayEnableDisable(program, currentActionDataItem, currentView);
                        currentUndoStack.PushItem(currentDataItem);
                        ((UndoStack)currentUndoStack).DelegateClearRedoStack = delTmp;
                    }
                    break;

                // The paste is replayed from whatever the clipboard holds now; the delegate is
                // restored only after PasteSelection, so the undo item pushed during the paste
                // does not clear the redo stack.
                case WindLDR.Globals.Enums.UndoRedoActionType.RungArrayInsert:
                    {
                        PasteSelection(diagramID);
                        ((UndoStack)currentUndoStack).DelegateClearRedoStack = delTmp;
                        delSelectCoil(diagramID, currentActionDataItem.RungId, currentActionDataItem.LogicalPosition);
                    }
                    break;
                default:
                    break;
            }

            // Update the Rpr info after each element is drawn / deleted but not for merged cell and jump info //
            if (currentActionDataItem.CoilTypeCode != CoilTypes.VerticalLine && currentActionDataItem.CoilTypeCode != CoilTypes.ContinuationLineNext && currentActionDataItem.UndoRedoActionType != UndoRedoActionType.RungSizeChange)
            {
                program.SetRPRInfo();

                //Mark Program as modified                
                currentView.IsModified = true;

                ((ProgramView)currentView).RecreateRungViews();
                if (program != null)
                {
                    if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed)
                    {
                        program.AddContinuationLines();
                    }
                    else
                    {
                        program.RemoveContinuationLines();
                    }
                }
                program.RecalculateRungStartPixels();
            }

            // Every redo marks the view modified, including those that skipped the refresh above.
            currentView.IsModified = true;
            delEnableUndoMenuItem();
        }

        #endregion

        #endregion

        #endregion

        #endregion

        #region Cut Copy Paste

        /// <summary>
        /// Collects the non-line elements of uncommented rungs from the first displayed rung onward
        /// whose screen rectangle touches the view's client rectangle. Communication refresh
        /// elements are included even though the line and box filter would otherwise apply. An
        /// unknown diagram ID makes the first GetDiagramView call throw.
        /// </summary>
        public List<IRungElement> GetVisibleRungElementList(int diagramID)
        {
            List<IRungElement> visibleRungElementList = new List<IRungElement>();
            IProgram currentProgram = GetDiagramView(diagramID).GetProgram();
            System.Drawing.Rectangle clientRectangle = this.GetClientRectangle(diagramID);

            try
            {
                int numberOfRungs = currentProgram.GetRungCount();

                for (int i = currentProgram.GetStartRungNumber(); i < numberOfRungs; i++)
                {
                    IRung currentRung = currentProgram.GetRung(i);
                    // Both corners are raised by twice the average character height; for example a
                    // height of 8 shifts them up 16 pixels.
                    int rungPadding = ((int)WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * 2;

                    if (!currentRung.IsRungCommented())
                    {
                        // Get all the elements in the current rung //
                        int numberOfRungElements = currentRung.GetRungElementCount();
                        for (int j = 0; j < numberOfRungElements; j++)
                        {
                            IRungElement rungElement = currentRung.GetRungElement(j);

                            if (rungElement != null)
                            {
                                // Don't get lines //
                                if (!(rungElement is LineElement) && !(rungElement is BoxElement) ||
                                     (rungElement is CommunicationRefresh))
                                {
                                    // Only get elements that are visible on the current screen //
                                    Point upperLeftPoint = CoordinatesConverstion.GetScreenPointFromLogicalPoint(currentRung, new Point(rungElement.StartPosition.X, rungElement.StartPosition.Y));
                                    upperLeftPoint.Y = upperLeftPoint.Y - rungPadding;                                                                                                          
                                    // The lower corner adds the element's height to its end row
                                    // before converting, so a multi-row element is covered.
                                    Point lowerRightPoint = CoordinatesConverstion.GetScreenPointFromLogicalPoint(currentRung, new Point(rungElement.EndPosition.X, rungElement.EndPosition.Y + rungElement.GetRungElementSize().Height));
                                    lowerRightPoint.Y = lowerRightPoint.Y - rungPadding;                                                

                                    Rectangle rungElementRect = new Rectangle(upperLeftPoint.X, upperLeftPoint.Y, lowerRightPoint.X - upperLeftPoint.X, lowerRightPoint.Y - upperLeftPoint.Y);

                                    // An element is kept if either corner lies inside the client
                                    // rectangle or its rectangle intersects it.
                                    if (clientRectangle.Contains(upperLeftPoint) || clientRectangle.Contains(lowerRightPoint) || rungElementRect.IntersectsWith(clientRectangle))
                                    {
                                        visibleRungElementList.Add(rungElement);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return visibleRungElementList;
        }
        /// <summary>
        /// Runs the menu option: 9006 cuts, 9007 copies and moves the pivot point, 9008 and 9025
        /// paste, and 9026 duplicates the current rung with operands stepped by 1; any other value
        /// does nothing. Only 9025 turns on incremental paste with the given step.
        /// </summary>
        void IScreenManager.PerformCutCopyPaste(int diagramID, int menuButtonOption, bool incrementalPaste, int incrementValue)
        {
            try
            {
                switch (menuButtonOption)
                {
                    case 9006:
                        CutSelection(diagramID);
                        break;
                    case 9007:
                        CopySelection(diagramID, true);
                        break;
                    case 9008:
                    case 9025:
                        if (menuButtonOption == 9025)
                        {
                            // The fields shadowed by the parameters are set with this., so
                            // ChecknAddAllocationNumberToSymbolTable can read them during the
                            // paste.
                            this.incrementalPaste = incrementalPaste;
                            this.incrementValue = incrementValue;
                        }

                        PasteSelection(diagramID);

                        break;
                    case 9026:
                        incrementalCopyPaste = true;
                        this.incrementValue = 1;
                        IncrementalCopyPaste(diagramID);
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Reset on every exit, exceptions included, so the next paste is a plain one
                // unless 9025 is chosen again.
                this.incrementalPaste = false;
                this.incrementValue = 0;
            }
        }

        /// <summary>
        /// This function handles the cut process, first a copy of the selection is created so
        /// that it can be restored at try time. Secondly the selection is deleted.
        /// </summary>
        private void CutSelection(int diagramID)
        {
            try
            {
                IProgramView currentView = GetDiagramView(diagramID);
                IStack currentUndoStack = GetUndoStack(diagramID);
                if (currentView != null)
                {
                    //no pivot point update for Cut (8During Paste function it gets the point user wants First cut and then Paste
                    //If we change pivot Point on Cut it will also change Pivot POint for paste whichwe dont want
                    CopySelection(diagramID, false);
                    // Deletion goes through the view with the undo stack so the cut can be undone.
                    currentView.DeleteSelection(currentUndoStack);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lets the view copy the selection into a new clipboard object, stores it through
        /// ClipboardManager, and when asked moves the pivot point to where the copied content
        /// starts.
        /// </summary>
        public void CopySelection(int diagramID, bool updatePivotPoint)
        {
            try
            {
                IProgramView currentView = GetDiagramView(diagramID);
                IProgram currentRungCollection = currentView.GetProgram();
                IStack currentUndoStack = GetUndoStack(diagramID);
                ClipboardManager clipboardManager = new ClipboardManager();
                IClipboardDataObject currentClipboardDataObject = new ClipboardDataObject();
                if (currentView != null)
                {
                    currentView.CopySelection(currentUndoStack, currentClipboardDataObject);
                }
                clipboardManager.DataObject = currentClipboardDataObject;

                if (updatePivotPoint)
                {
                    // Modifying the start position so the paste functionality will work 
                    Point startPosition = currentRungCollection.GetCurrentStartPostion();
                    // With only elements copied the pivot is the last element's start; with rungs
                    // copied it is the first element of the first rung, which therefore must have
                    // at least one element. Otherwise the current start position stays.
                    if (currentClipboardDataObject.RungList.Count == 0 && currentClipboardDataObject.RungElementList.Count > 0)
                    {
                        startPosition = currentClipboardDataObject.RungElementList[currentClipboardDataObject.RungElementList.Count - 1].StartPosition;
                    }
                    else if (currentClipboardDataObject.RungList.Count > 0)
                    {
                        startPosition = currentClipboardDataObject.RungList[0].RungElementList[0].StartPosition;
                    }
                    currentView.UpdatePivotPoint(startPosition);
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        /// <summary>
        /// Returns false without changes when the clipboard is empty or holds neither rungs nor
        /// elements; otherwise operand allocation numbers are processed first, the data is pasted,
        /// and the start position is put back.
        /// </summary>
        public bool PasteSelection(int diagramID)
        {
            bool isCutPasteSuccessful = false;
            try
            {
                ClipboardManager clipboardManager = new ClipboardManager();
                IClipboardDataObject currentClipboardDataObject = clipboardManager.DataObject;
                if (currentClipboardDataObject == null || (currentClipboardDataObject.RungElementList.Count == 0 && currentClipboardDataObject.RungList.Count == 0))
                {
                    return isCutPasteSuccessful;
                }

                IProgramView currentView = GetDiagramView(diagramID);
                IProgram program = currentView.GetProgram();

                // Modifying the start position so the paste functionality will work 
                Point savedStartPosition = program.GetCurrentStartPostion();

                AllocationNumberProcessing(diagramID, currentClipboardDataObject);
                PasteCopiedData(diagramID, currentClipboardDataObject);

                currentView.UpdatePivotPoint(savedStartPosition);
                program.SetCurrentStartPostion(savedStartPosition);

                // Continuation lines are added when the preference is set but not removed
                // otherwise, unlike the undo and redo refresh.
                if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed)
                {
                    program.AddContinuationLines();
                }
                program.RecalculateRungStartPixels();

                isCutPasteSuccessful = true;
            }
            catch (Exception exception)
            {
                isCutPasteSuccessful = false;
                throw exception;
            }
            return isCutPasteSuccessful;
        }
        /// <summary>
        /// Pastes either whole rungs or loose elements from the clipboard object. Rungs are
        /// deep-copied and handed to the view one by one under a single RungArrayInsert undo item;
        /// elements are placed relative to the cursor after one RungReplace snapshot of the current
        /// rung, growing the rung first if the elements reach past its last line.
        /// </summary>
        private void PasteCopiedData(int diagramID, IClipboardDataObject clipboardDataObject)
        {
            try
            {
                IProgramView currentView = GetDiagramView(diagramID);
                IProgram currentRungCollection = currentView.GetProgram();
                IRung currentRung = currentRungCollection.GetRung(currentRungCollection.CurrentRungIndex);

                List<IRungElement> rungElementList = clipboardDataObject.RungElementList;
                List<IRung> rungList = clipboardDataObject.RungList;
                Point currentPosition = new Point(currentRungCollection.GetCurrentStartPostion().X, currentRungCollection.GetCurrentStartPostion().Y);

                Point startOffset;
                int maxColumnLength = 0;
                int tempLocation = 0;
                // Sums input positions of elements whose end row equals the tracked row; an
                // element on a new row only updates the tracked row. For example rows 0, 0, 1, 1
                // with one input each give 1 + 1 + 0 + 1 = 3, to which the cursor X is then added.
                for (int i = 0; i < rungElementList.Count; i++)
                {
                    if (tempLocation == rungElementList[i].EndPosition.Y)
                    {
                        maxColumnLength += rungElementList[i].GetNoOfInputPositions();
                    }
                    else
                    {
                        tempLocation = rungElementList[i].EndPosition.Y;
                    }
                }
                maxColumnLength += currentPosition.X;


                int tmpRungselected = currentView.GetProgram().CurrentRungIndex;
                IStack currentUndoStack = GetUndoStack(diagramID);

                if ((rungList.Count > 0))
                {
                    int numberOfRungs = rungList.Count;
                    if (currentUndoStack != null)
                    {
                        // The undo item stores the clipboard's own rung list; undo of
                        // RungArrayInsert reads only the index and the count.
                        IActionDataItem dataItem = new ActionDataItem(WindLDR.Globals.Enums.UndoRedoActionType.RungArrayInsert, tmpRungselected, numberOfRungs, rungList);
                        currentUndoStack.PushItem(dataItem);
                    }


                    for (int i = 0; i < numberOfRungs; i++)
                    {
                        // Each rung is deep-copied so the clipboard content can be pasted again;
                        // for an incremental paste the copy's mnemonic list is cleared.
                        IRung rungToPaste = ((IRung)rungList[i]).CreateDeepCopy();
                        if (incrementalPaste)
                        {
                            rungToPaste.GetMnemonicList().ClearMnemonicList();
                        }
                        PasteRung(diagramID, rungToPaste, 0);
                    }
                }
                else
                {
                    // This branch runs only when no rungs were copied, and PasteSelection has
                    // already returned for an empty clipboard, so the element list has at least
                    // one entry.
                    startOffset = rungElementList[0].StartPosition;

                    int paddingXOffset = rungElementList.Count;
                    int paddingYOffset = rungElementList[0].StartPosition.Y;
                    // Rows spanned by the elements: for example elements from row 2 to row 4 give
                    // 3; with the cursor on row 1 the paste reaches row 4, so a 3-line rung is
                    // grown to 4 lines.
                    int yOffset = rungElementList[rungElementList.Count - 1].EndPosition.Y - paddingYOffset + 1;

                    // check if we need to extend the current ladder
                    int currentEndLogicalLocation = currentPosition.Y + yOffset;

                    if (currentUndoStack != null)
                    {
                        // One snapshot of the whole rung lets a single undo remove all pasted
                        // elements at once.
                        IActionDataItem dataItem = new ActionDataItem(WindLDR.Globals.Enums.UndoRedoActionType.RungReplace,
                            tmpRungselected, currentRungCollection.GetRung(tmpRungselected).UpperLeft, currentRungCollection.GetRung(tmpRungselected).CreateDeepCopy(), 0);
                        currentUndoStack.PushItem(dataItem);
                    }

                    if (currentEndLogicalLocation > currentRung.GetLadderLines())
                    {
                        currentRung.SetLadderLines(currentEndLogicalLocation);
                        currentRungCollection.RecalculateRungStartPixels();
                    }

                    for (int i = 0; i < paddingXOffset; i++)
                    {
                        IRungElement currentRungElementToPaste = rungElementList[i];
                        // calculate padding between elements
                        if (i > 0)
                            startOffset = rungElementList[i - 1].StartPosition;

                        // Elements with coil type 0 are not pasted but still move the paste
                        // position by their offset.
                        if (currentRungElementToPaste.GetCoilType() != 0)
                        {
                            PasteRungElement(diagramID, currentRungElementToPaste, currentRung, currentPosition, startOffset, maxColumnLength);
                            //Refresh PaintPosition after Paste Also
                            currentPosition = new Point(currentRungCollection.GetCurrentStartPostion().X, currentRungCollection.GetCurrentStartPostion().Y);
                        }
                        else
                        {
                            currentPosition = CalculatePastePosition(currentPosition, currentRungElementToPaste.StartPosition, startOffset);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// The increment is 0 for an ordinary rung paste and 1 when IncrementalCopyPaste duplicates
        /// the current rung.
        /// </summary>
        private void PasteRung(int diagramID, IRung rungToPaste, int rungIndexIncrementValue)
        {

            IProgramView currentView = GetDiagramView(diagramID);
            if (currentView != null)
            {
                currentView.PasteRung(rungToPaste, rungIndexIncrementValue);
            }
        }

        /// <summary>
        /// Works out the element's logical paste cell from the cursor and the offset to the
        /// previous element, converts it to a screen point for the view, and gathers the element's
        /// communication strings into an array the view receives with the element.
        /// </summary>
        private void PasteRungElement(int diagramID, IRungElement rungElementToPaste, WindLDR.CommonInterfaces.RungManagement.IRung currentRung, System.Drawing.Point currentPosition, System.Drawing.Point startOffset,  int maxColumnLength)
        {
            Point pastePosition = CalculatePastePosition(currentPosition, rungElementToPaste.StartPosition, startOffset);
            WindLDR.Globals.Functions.GlobalFunctions.GetDataTypeSymbol(rungElementToPaste.GetDataTypeSymbol());
            // Converting it to physical coordinates for Placernig rung element to physical coordinate
            pastePosition = CoordinatesConverstion.GetScreenPointFromLogicalPoint(currentRung, pastePosition);

            // paste the element //
            IProgramView currentView = GetDiagramView(diagramID);
            IStack currentUndoStack = GetUndoStack(diagramID);

            // An element reporting zero communication items gets an empty array.
            int arraySize = rungElementToPaste.GetCommunicationDataItemsInContainer();
            string[] communicationDataContainer = new string[arraySize];
            for (int arrayIndex = 0; arrayIndex < arraySize; arrayIndex++)
            {
                communicationDataContainer[arrayIndex] = rungElementToPaste.GetCommunicationData(arrayIndex);
            }
            if (currentView != null)
            {
                currentView.PasteRungElement(pastePosition, rungElementToPaste, false, currentUndoStack, communicationDataContainer, maxColumnLength);
            }
        }

        /// <summary>
        /// Runs every copied operand through the symbol table check before pasting: the elements of
        /// each copied rung when rungs were copied, otherwise the loose element list.
        /// </summary>
        private void AllocationNumberProcessing(int diagramID, IClipboardDataObject clipboardDataObject)
        {
            try
            {
                List<IRungElement> rungElementList = clipboardDataObject.RungElementList;
                List<IRung> rungList = clipboardDataObject.RungList;

                if (rungList.Count > 0)
                {
                    for (int i = rungList.Count, j = 0; j < i; j++)
                    {
                        IRung rung = rungList[j];
                        for (int k = rung.RungElementList.Count, l = 0; l < k; l++)
                        {
                            IRungElement copiedRungElement = rung.RungElementList[l];
                            ChecknAddAllocationNumberToSymbolTable(diagramID, copiedRungElement);
                        }
                    }
                }
                else
                {
                    for (int i = rungElementList.Count, j = 0; j < i; j++)
                    {
                        IRungElement copiedRungElement = rungElementList[j];
                        ChecknAddAllocationNumberToSymbolTable(diagramID, copiedRungElement);
                    }
                }

            }
            catch (Exception exception)
            {
                throw exception;
            }

        }

        /// <summary>
        /// Rewrites one element's operand allocation numbers for pasting and adds any address the
        /// symbol table lacks as a new symbol. Line elements and elements without operands are
        /// skipped, and repeat count operands are left untouched. During incremental paste operands
        /// are stepped by incrementValue before lookup.
        /// </summary>
        private void ChecknAddAllocationNumberToSymbolTable(int diagramID, IRungElement copiedRungElement)
        {
            if (copiedRungElement is LineElement || copiedRungElement.GetOperandList().Count == 0)
            {
                return;
            }
            ISymbolTable symboltable = tagManager.GetSymbolTable(diagramID);
            WindLDR.CommonInterfaces.TagManager.ISymbol symbol = null;
            WindLDR.TagManager.TagValidator tagValidator = WindLDR.TagManager.TagValidator.Instance;
            try
            {
                for (int j = 0; j < copiedRungElement.GetOperandList().Count; j++)
                {
                    WindLDR.Globals.Structures.OperandStruct operandStruct = copiedRungElement.GetOperandList()[j];
                    if(operandStruct.EnumOperandFieldType == Globals.Enums.EnumOperandFieldType.RepeatCountType)
                    {
                        continue;
                    }
                    operandStruct.AllocationNumber = WindLDR.Globals.Functions.GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(operandStruct.AllocationNumber);
                   
                    string allocationNumber = string.Empty;
                    // Constants are copied as they are and skip both stepping and symbol lookup.
                    if (copiedRungElement.GetOperandFieldType(j) == WindLDR.Globals.Enums.EnumOperandFieldType.ConstantType)
                    {
                        allocationNumber = operandStruct.AllocationNumber;
                    }
                    else if ((incrementalPaste || incrementalCopyPaste) && (operandStruct.EnumOperandFieldType == Globals.Enums.EnumOperandFieldType.AllocationNumberType && !WindLDR.Globals.Functions.GlobalFunctions.IsDigitString(operandStruct.AllocationNumber)) && !operandStruct.AllocationNumber.Equals(string.Empty))
                    {
                        // Numbers starting with "U" keep their value but are still looked up
                        // below.
                        if (operandStruct.AllocationNumber.Length > 1 && operandStruct.AllocationNumber.Substring(0, 1).Equals("U"))
                        {
                            allocationNumber = operandStruct.AllocationNumber;
                        }
                        else
                        {
                            //Fix for 64 bit values
                            int numberOfBytesOccupied = copiedRungElement.GetNumberOfOcupiedOperands(operandStruct.Index, symboltable);
                            Globals.Enums.EnumOperandTypes opType = WindLDR.Globals.Functions.GlobalFunctions.GetOperandTypeFromAllocationNumber(operandStruct.AllocationNumber);
                            if (opType != Globals.Enums.EnumOperandTypes.DataRegisterBit && opType != Globals.Enums.EnumOperandTypes.Constant)
                            {
                                allocationNumber = operandStruct.AllocationNumber;
                                // Steps one unit at a time in the sign's direction: an increment
                                // of -3 makes three calls with direction -1, each aware of how
                                // many operands the element occupies.
                                for (int i = 0; i < Math.Abs(incrementValue); i++)
                                {
                                    allocationNumber = tagValidator.GetPLCTagRangeList(allocationNumber, Math.Sign(incrementValue), numberOfBytesOccupied);
                                }
                            }
                            else
                            {
                                // These operand types go through IncrementOperand or
                                // DecrementOperand with the step's magnitude, which is cast to
                                // UInt16 and so taken modulo 65536.
                                if (incrementValue >= 0)
                                {
                                    allocationNumber = WindLDR.Globals.Functions.GlobalFunctions.IncrementOperand(operandStruct.AllocationNumber, (UInt16)incrementValue);
                                }
                                else
                                {
                                    allocationNumber = WindLDR.Globals.Functions.GlobalFunctions.DecrementOperand(operandStruct.AllocationNumber, (UInt16)(incrementValue * -1));
                                }
                            }
                        }
                        symbol = symboltable.Find(allocationNumber, operandStruct.EnumOperandFieldType, false);

                        // An unresolved "U" number is cleared, leaving the operand empty.
                        if (symbol == null && operandStruct.AllocationNumber.Length > 1 && operandStruct.AllocationNumber.Substring(0, 1).Equals("U") && operandStruct.EnumOperandFieldType != Globals.Enums.EnumOperandFieldType.RepeatCountType)
                        {
                            operandStruct.AllocationNumber = string.Empty;
                            allocationNumber = string.Empty;
                        }
                    }
                    else
                    {
                        symbol = symboltable.Find(operandStruct.AllocationNumber, operandStruct.EnumOperandFieldType, false);
                        if (symbol == null && operandStruct.AllocationNumber.Length > 1 && operandStruct.AllocationNumber.Substring(0, 1).Equals("U") && operandStruct.EnumOperandFieldType != Globals.Enums.EnumOperandFieldType.RepeatCountType)
                        {
                            operandStruct.AllocationNumber = string.Empty;
                        }
                        allocationNumber = operandStruct.AllocationNumber;
                    }

                    // In incremental copy paste the stepped number is kept only when
                    // ValidateAllocationNumberByPLCRange returns 1 for the current PLC; otherwise
                    // the original number stays and is looked up again.
                    if (incrementalCopyPaste)
                    {
                        // Validating the Operand in case the user tries to copy and paste with Incremental Paste Off
                        int isValid = tagValidator.ValidateAllocationNumberByPLCRange(WindLDR.Globals.Functions.GlobalFunctions.CurrentPLC, ref allocationNumber);
                        if (copiedRungElement.GetOperandFieldType(j) == WindLDR.Globals.Enums.EnumOperandFieldType.ConstantType)
                        {
                            allocationNumber = operandStruct.AllocationNumber;
                        }
                        else if (isValid == 1)
                        {
                            operandStruct.AllocationNumber = allocationNumber;
                        }
                        else
                        {
                            symbol = symboltable.Find(operandStruct.AllocationNumber, operandStruct.EnumOperandFieldType, false);
                        }
                    }
                    else
                    {
                        operandStruct.AllocationNumber = allocationNumber;
                    }

                    //This is added to support external symbol Address Copy - Paste
                    if (symbol == null && !string.IsNullOrEmpty(operandStruct.AllocationNumber))
                    {
                        symbol = new WindLDR.TagManager.Symbol(operandStruct.AllocationNumber, string.Empty, operandStruct.AllocationNumber, true);
                        symbol.SetSymbolType(operandStruct.EnumOperandFieldType);
                        symboltable.Add(symbol);
                    }
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }

        }
        /// <summary>
        /// Adds the element's offset from startOffset to the current position: for example current
        /// (5, 1), start (3, 2) and offset (1, 2) give (7, 1).
        /// </summary>
        private System.Drawing.Point CalculatePastePosition(System.Drawing.Point currentPosition, System.Drawing.Point startPosition, System.Drawing.Point startOffset)
        {
            return (new System.Drawing.Point() { X = currentPosition.X + (startPosition.X - startOffset.X), Y = currentPosition.Y + (startPosition.Y - startOffset.Y) });
        }

        /// <summary>
        /// Duplicates the current rung with its operands stepped through
        /// ChecknAddAllocationNumberToSymbolTable, records a RungAdd for the next index and pastes
        /// the copy with increment 1. Undo deletes the rung at current index + 1.
        /// </summary>
        public void IncrementalCopyPaste(int diagramID)
        {
            try
            {
                IProgramView currentView = GetDiagramView(diagramID);
                IProgram currentRungCollection = currentView.GetProgram();
                                
                // The rung is read straight from RungList at CurrentRungIndex and deep-copied, so
                // the stepped operands change only the copy.
                IRung rungToPaste = ((Rung)(currentRungCollection.RungList[currentRungCollection.CurrentRungIndex])).CreateDeepCopy();
                int rungElementListCount = rungToPaste.RungElementList.Count;
                for (int i = 0; i < rungElementListCount; i++)
                {
                    IRungElement copiedRungElement = rungToPaste.RungElementList[i];
                    ChecknAddAllocationNumberToSymbolTable(diagramID, copiedRungElement);
                }
                IStack currentUndoStack = GetUndoStack(diagramID);
                IActionDataItem dataItem = new ActionDataItem(UndoRedoActionType.RungAdd,
                                                ((currentRungCollection.CurrentRungIndex + 1)), currentView.GetProgram().GetRung(currentRungCollection.CurrentRungIndex).UpperLeft, null,  0);
                currentUndoStack.PushItem(dataItem);
                PasteRung(diagramID, rungToPaste, 1);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public void RecreateAllScreens()
        {            
            // The count is read once before the loop; each view's rung views are rebuilt by ID
            // through RecreateLadderScreen.
            for (int i = this.diagramViews.Count, j = 0; j < i; j++)
            {
                RecreateLadderScreen(diagramViews[j].DiagramID);
            }
        }

        public void RecreateLadderScreen(int diagramID)
        {
            // Only views that derive from ProgramView can be rebuilt; the cast throws for any
            // other view type.
            IProgramView currentView = GetDiagramView(diagramID);
            if (currentView != null)
            {
                ((ProgramView)currentView).RecreateRungViews();
            }
        }

        #endregion

        #region Symbol Selection

        /// <summary>
        /// False when no view exists for the ID.
        /// </summary>
        public bool IsOnSelectionFrameArea(int diagramID, System.Drawing.Graphics graphics, System.Drawing.Rectangle clientRectangle, System.Drawing.Point currentMousePosition)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            if (currentView != null)
            {
                return currentView.IsOnSelectionFrameArea(graphics, clientRectangle, currentMousePosition);
            }
            return false;
        }

        /// <summary>
        /// Null for an unknown diagram ID, not an empty list.
        /// </summary>
        public List<WindLDR.Globals.Structures.OperandStruct> GetSelectedOperands(int diagramID)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            if (currentView != null)
            {
                return currentView.GetSelectedOperands();
            }
            return null;
        }

        #region Increment and Decrement

        /// <summary>
        /// Unlike the other edit methods, the caller supplies the undo stack instead of having it
        /// looked up by ID.
        /// </summary>
        public void IncrementDecrementOperands(int diagramID, int incrementValue, IStack currentUndoStack)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            if (currentView != null)
            {
                currentView.IncrementDecrementOperands(incrementValue, currentUndoStack);
            }
        }

        #endregion

        #endregion

        #region IScreenManager Members

        /// <summary>
        /// Forwards the print request, with the crop area, rung number flag, start pixel and rung
        /// index, to the view for the diagram; unknown IDs print nothing.
        /// </summary>
        void IScreenManager.RePrintScreen(System.Drawing.Graphics graphicsObject, System.Drawing.Rectangle cropRectangle1, System.Drawing.Rectangle clientRectangle, int ladderDiagramID, bool printRungNumbers, Int32 PixelAtWhichRungToBePrinted, Int32 rungIndex)
        {
            IProgramView currentView = GetDiagramView(ladderDiagramID);
            if (currentView != null)
            {
                currentView.Print(graphicsObject, cropRectangle1, clientRectangle, printRungNumbers, PixelAtWhichRungToBePrinted, rungIndex);
            }
        }

        #endregion

        #region Size Of The Ladder Print Start

        /// <summary>
        /// An unknown diagram ID gives a size of zero by zero.
        /// </summary>
        public Size CalculateLadderDiagramSize(int diagramID)
        {
            IProgramView currentView = GetDiagramView(diagramID);
            if (currentView != null)
            {
                return currentView.CalculateLadderDiagramSize();
            }
            return new Size(0, 0);
        }


        #endregion

        #region Member Variables
        /// <summary>
        /// Indicates that the program is the main ladder. The main ladder is always the first program in the diagramViews list. 
        /// If this is not true, it will lead to concurrency issues.
        /// </summary>
        protected const int MainProgramDiagramID = -1;
        #endregion
        
    }
}
