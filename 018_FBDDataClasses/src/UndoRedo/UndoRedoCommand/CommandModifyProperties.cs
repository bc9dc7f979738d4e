using FBCommonInterfaces;
using FBCommonInterfaces.EventClasses;

namespace FBDDataClasses.UndoRedo.UndoRedoCommand
{
    /// <summary>
    /// This class is used to handle the property change operations
    /// </summary>
    public class CommandModifyProperties : UndoRedoActionData
    {
        public CommandModifyProperties(ActionData data)
        {
            UndoRedoData = data;
        }

        /// <summary>
        /// This method is used to execute the undo operation.
        /// </summary>
        public override void ExecuteUndoAction()
        {
            // Undo sends the entities held in FbEntities as they are, without cloning them.
            foreach (IFBEntity entity in UndoRedoData.FbEntities)
            {
                RaiseExcuteCommandEvent(UndoRedoCommandActionType.Update, entity, WindLDR.Globals.Enums.ActionType.UndoAction);
            }
        }

        /// <summary>
        /// This method is used to execute the redo operation.
        /// </summary>
        public override void ExecuteRedoAction()
        {
            // Redo reads ModifiedDrawingEntityObj rather than FbEntities, and each entity is
            // deep-cloned so the editor never holds the stored instance and a later undo or redo
            // still sees unchanged data.
            foreach (IFBEntity entity in UndoRedoData.ModifiedDrawingEntityObj)
            {
                RaiseExcuteCommandEvent(UndoRedoCommandActionType.Update, entity.DeepClone(), WindLDR.Globals.Enums.ActionType.RedoAction);
            }
        }
    }
}
