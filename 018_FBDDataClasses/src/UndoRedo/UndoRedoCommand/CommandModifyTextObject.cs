using FBCommonInterfaces;
using FBCommonInterfaces.EventClasses;

namespace FBDDataClasses.UndoRedo.UndoRedoCommand
{
    /// <summary>
    /// This class is used to modify the text properties.
    /// </summary>
    public class CommandModifyTextObject : UndoRedoActionData
    {
        /// <summary>
        /// This flag is fixed by the constructor and is only exposed through Transformable.
        /// </summary>
        bool isTransform = false;

        public CommandModifyTextObject(ActionData data, bool isTransformable)
        {
            UndoRedoData = data;
            isTransform = isTransformable;
        }

        /// <summary>
        /// This method execute the undo operation.
        /// </summary>
        public override void ExecuteUndoAction()
        {
            // Undo sends TextObjectEntityList without cloning; redo sends clones of
            // ModifiedTextObjectEntityList. The two lists may differ in length.
            foreach (ITextObject entity in UndoRedoData.TextObjectEntityList)
            {
                RaiseExcuteCommandEvent(UndoRedoCommandActionType.Update, entity, WindLDR.Globals.Enums.ActionType.UndoAction);
            }
        }
        
        /// <summary>
        /// This method execute the redo operation.
        /// </summary>
        public override void ExecuteRedoAction()
        {
            foreach (ITextObject entity in UndoRedoData.ModifiedTextObjectEntityList)
            {
                // The clone keeps the stored object unchanged if the editor edits what it
                // receives, so redo can be repeated.
                RaiseExcuteCommandEvent(UndoRedoCommandActionType.Update, entity.DeepClone(), WindLDR.Globals.Enums.ActionType.RedoAction);
            }
        }

        /// <summary>
        /// This property is used to get the transformable.
        /// </summary>
        public bool Transformable
        {
            get
            {
                return isTransform;
            }
        }
    }
}
