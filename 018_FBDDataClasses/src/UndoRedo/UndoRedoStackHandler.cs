using System.Collections.Generic;
using FBCommonInterfaces;

namespace FBDDataClasses.UndoRedo
{
    /// <summary>
    /// Each action sits on exactly one of the two stacks. Undo moves the top undo entry to the redo
    /// stack, and redo moves it back.
    /// </summary>
    public class UndoRedoStackHandler
    {
        Stack<IUndoRedoActionData> UndoStack = new Stack<IUndoRedoActionData>();
        Stack<IUndoRedoActionData> RedoStack = new Stack<IUndoRedoActionData>();
        public UndoRedoStackHandler() 
        {
        }
        public IUndoRedoActionData GetUndoMemento()
        {
            if (IsUndoPossible())
            {
                // Moved to the redo stack before the caller executes it, so an undo that throws
                // still leaves the entry available for redo.
                IUndoRedoActionData memento = UndoStack.Pop();
                RedoStack.Push(memento);//To suport Redo Operation
                return memento;
            }
            return null;
        }

        public IUndoRedoActionData GetRedoMemento()
        {
            if (IsRedoPossible())
            {
                IUndoRedoActionData memento = RedoStack.Pop();
                UndoStack.Push(memento);//To suport Undo Operation

                return memento;
            }
            return null;
        }

        public void InsertMementoForUndoRedo(IUndoRedoActionData entity)
        {
            if (entity != null)
            {

                UndoStack.Push(entity);
                // Redo entries only make sense against the state they were undone from, so a new
                // action makes them unreachable.
                RedoStack.Clear();//As a new Undo operation is ready to feed,Clear the Redo buffer
            }
        }

        /// <summary>
        /// This function can be used to clear all undo/redo memory
        /// </summary>
        public void ClearAllMementoForUndoRedo()
        {
            UndoStack.Clear();
            RedoStack.Clear();
        }

        /// <summary>
        /// To Validate if atleast a single action has been raised which is supported by UNDO action, so that if yes then UNDO action can be allowed.
        /// </summary>
        /// <returns></returns>
        public bool IsUndoPossible()
        {
            // Equivalent to Count > 0.
            if (UndoStack.Count >= 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// To Validate if atleast a single action has been raised which is supported by REDO action, so that if yes then REDO action can be allowed.
        /// </summary>
        /// <returns></returns>
        public bool IsRedoPossible()
        {
            if (RedoStack.Count > 0)
                return true;
            else
                return false;
        }
    }
}
