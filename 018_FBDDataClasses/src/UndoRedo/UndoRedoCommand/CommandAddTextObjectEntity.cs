/*
 * Reverses an add of text objects: undo raises a Delete event for each stored object, and redo
 * raises an Add event for each one.
 */
using FBCommonInterfaces;
using FBCommonInterfaces.EventClasses;
using WindLDR.Globals;

namespace FBDDataClasses.UndoRedo.UndoRedoCommand
{
    public class CommandAddTextObjectEntity : UndoRedoActionData
    {
        public CommandAddTextObjectEntity(ActionData data)
            :base()
        {
            UndoRedoData = data;
        }
        public override void ExecuteUndoAction()
        {
            foreach (ITextObject txtObj in UndoRedoData.TextObjectEntityList)
            {
                RaiseExcuteCommandEvent(UndoRedoCommandActionType.Delete, txtObj, WindLDR.Globals.Enums.ActionType.UndoAction);
            }
        }

        public override void ExecuteRedoAction()
        {
            foreach (ITextObject txtObj in UndoRedoData.TextObjectEntityList)
            {
                // Redo hands over the result of DeepClone, while the stored list keeps the objects
                // that a later undo passes to the handler.
                RaiseExcuteCommandEvent(UndoRedoCommandActionType.Add, txtObj.DeepClone(), WindLDR.Globals.Enums.ActionType.RedoAction);
            }
        }
    }
}
