using FBCommonInterfaces.EventClasses;

namespace FBDDataClasses.UndoRedo.UndoRedoCommand
{
    /// <summary>
    /// This class is used to handle the Add FBEntity operations
    /// </summary>
    public class CommandAddFBEntity : UndoRedoActionData
    {
        public CommandAddFBEntity(ActionData data)
        {
            UndoRedoData = data;
        }

        /// <summary>
        /// This method is used to execute the Undo Operation
        /// </summary>
        public override void ExecuteUndoAction()
        {
            foreach (FBCommonInterfaces.IFBEntity entity in UndoRedoData.FbEntities)
            {
                // Undoing an add deletes the same instances that were recorded, without cloning.
                RaiseExcuteCommandEvent(UndoRedoCommandActionType.Delete, entity, WindLDR.Globals.Enums.ActionType.UndoAction);
            }
        }

        /// <summary>
        /// This method is used to execute the Redo Operation
        /// </summary>
        public override void ExecuteRedoAction()
        {
            foreach (FBCommonInterfaces.IFBEntity entity in UndoRedoData.FbEntities)
            {
                // OUTPUT blocks are re-added as the stored instance, while every other type is
                // deep-cloned before being sent.
                if (entity.FunctionBlockType == FBD.CommonEnumerations.FBType.OUTPUT)
                {
                    RaiseExcuteCommandEvent(UndoRedoCommandActionType.Add, entity, WindLDR.Globals.Enums.ActionType.RedoAction);
                }
                else
                {
                    RaiseExcuteCommandEvent(UndoRedoCommandActionType.Add, entity.DeepClone(), WindLDR.Globals.Enums.ActionType.RedoAction);
                }
            }
        }
    }
}
