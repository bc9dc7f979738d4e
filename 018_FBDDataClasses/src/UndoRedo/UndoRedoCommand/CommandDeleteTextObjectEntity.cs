/*
 * Mirror of the add command: undo raises an Add event for each stored text object, and redo raises
 * a Delete event for each one.
 */
using FBCommonInterfaces;
using FBCommonInterfaces.EventClasses;
using WindLDR.Globals;

namespace FBDDataClasses.UndoRedo.UndoRedoCommand
{
    public class CommandDeleteTextObjectEntity : UndoRedoActionData
    {
        public CommandDeleteTextObjectEntity(ActionData data)
            :base()
        {
            UndoRedoData = data;
        }
        public override void ExecuteUndoAction()
        {
            foreach (ITextObject txtObj in UndoRedoData.TextObjectEntityList)
            {
                RaiseExcuteCommandEvent(UndoRedoCommandActionType.Add, txtObj, WindLDR.Globals.Enums.ActionType.UndoAction);
            }
        }

        public override void ExecuteRedoAction()
        {
            foreach (ITextObject txtObj in UndoRedoData.TextObjectEntityList)
            {
                // Redo hands over the result of DeepClone, while undo passes the stored objects
                // themselves to the handler.
                RaiseExcuteCommandEvent(UndoRedoCommandActionType.Delete, txtObj.DeepClone(), WindLDR.Globals.Enums.ActionType.RedoAction);
            }
        }
    }
}
