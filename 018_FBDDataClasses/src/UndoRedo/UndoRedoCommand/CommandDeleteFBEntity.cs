using FBCommonInterfaces;
using FBCommonInterfaces.EventClasses;

namespace FBDDataClasses.UndoRedo.UndoRedoCommand
{
    /// <summary>
    /// This class is used to handle the Delete FBEntity Operation
    /// </summary>
    public class CommandDeleteFBEntity : UndoRedoActionData
    {
        public CommandDeleteFBEntity(ActionData data)
        {
            UndoRedoData = data;
        }

        /// <summary>
        /// This method is used to execute the undo operation
        /// </summary>
        public override void ExecuteUndoAction()
        {
            foreach (IFBEntity entity in UndoRedoData.FbEntities)
            {
                // Both branches raise the same event, so OUTPUT blocks get no special handling on
                // this path.
                if(entity.FunctionBlockType == FBD.CommonEnumerations.FBType.OUTPUT)
                {
                    RaiseExcuteCommandEvent(UndoRedoCommandActionType.Add, entity, WindLDR.Globals.Enums.ActionType.UndoAction);
                }
                else
                {
                    RaiseExcuteCommandEvent(UndoRedoCommandActionType.Add, entity, WindLDR.Globals.Enums.ActionType.UndoAction);
                }
            }
        }

        /// <summary>
        /// This method is used to execute the redo operation
        /// </summary>
        public override void ExecuteRedoAction()
        {
            foreach (IFBEntity entity in UndoRedoData.FbEntities)
            {   RaiseExcuteCommandEvent(UndoRedoCommandActionType.Delete, entity.DeepClone(), WindLDR.Globals.Enums.ActionType.RedoAction);
            }
        }
    }
}
