/*
 * Exposes undo and redo over a stack handler: new actions are pushed for undo, and each undo or
 * redo takes the next action, moves it to the opposite stack and runs its step.
 */
using FBCommonInterfaces;

namespace FBDDataClasses.UndoRedo
{
    public class FBDUndoRedo : IUndoRedo
    {
        private UndoRedoStackHandler caretaker = new UndoRedoStackHandler();

        public void UndoAction()
        {
            IUndoRedoActionData memento = null;
            // The handler moves the memento to the redo stack before it runs, and returns null on
            // an empty undo stack, making the call a no-op.
            memento = caretaker.GetUndoMemento();
            if (memento != null)
            {
                memento.ExecuteUndoAction();
            }
        }

        public void RedoAction()
        {
            IUndoRedoActionData memento = null;
            memento = caretaker.GetRedoMemento();
            if (memento != null)
            {
                memento.ExecuteRedoAction();
            }
        }

        public void AddAction(IUndoRedoActionData actionData)
        {
            caretaker.InsertMementoForUndoRedo(actionData);
        }

        public void ClearAllActions()
        {
            caretaker.ClearAllMementoForUndoRedo();
        }

        public bool IsUndoPossible()
        {
            return caretaker.IsUndoPossible();
        }
        
        public bool IsRedoPossible()
        {
            return caretaker.IsRedoPossible();
        }
    }
}
