using System;
using WindLDR.Globals.Enums;


namespace FBCommonInterfaces.EventClasses
{
    /// <summary>
    /// Enum having values specifying action type happenning on drawing element
    /// </summary>
    public enum UndoRedoCommandActionType
    {
        /// <summary>
        /// Add operation on drawing element
        /// </summary>
        Add,

        /// <summary>
        /// Delete operation on drawing element
        /// </summary>
        Delete,

        /// <summary>
        /// Update operation on drawing element
        /// </summary>
        Update
    }

    /// <summary>
    /// This event is used to store the status whether the add / del operation are done on FBD entity
    /// </summary>
    public class UndoRedoActionArgs : EventArgs
    {
        /// <summary>
        /// This is the add, delete or update kind of change, which is kept separate from whether
        /// undo or redo triggered it.
        /// </summary>
        private UndoRedoCommandActionType executueAction;

        /// <summary>
        /// Only the entity constructor sets this field, so it stays null when the event describes a
        /// text object.
        /// </summary>
        private IFBEntity fbEntity;

        /// <summary>
        /// This records whether undo or redo is running; it is set by both constructors.
        /// </summary>
        private ActionType undoRedoAction;

        /// <summary>
        /// Only the text object constructor sets this field, so it stays null when the event
        /// describes a diagram entity.
        /// </summary>
        private ITextObject txtObjEntity;

        /// <summary>
        /// Initializes a new instance of the <see cref="UndoRedoActionArgs"/> class.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="entity">The entity.</param>
        /// <param name="undRedo">The UND red o.</param>
        public UndoRedoActionArgs(UndoRedoCommandActionType action, IFBEntity entity, ActionType undRedo)
        {
            // The text object field is left null here, so handlers can tell the entity case from
            // the text case by which property is non-null.
            executueAction = action;
            fbEntity = entity;
            undoRedoAction = undRedo;
        }

        /// <summary>
        /// Method to initialize UndoRedoActionArgs for Text Object.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="txtobj">The txtobj.</param>
        /// <param name="undRedo">The UND red o.</param>
        public UndoRedoActionArgs(UndoRedoCommandActionType action, ITextObject txtobj, ActionType undRedo)
        {
            // The diagram entity field is left null here; handlers that read only FBEntity will
            // see null for text object changes.
            executueAction = action;
            txtObjEntity = txtobj;
            undoRedoAction = undRedo;
        }

        /// <summary>
        /// Gets the UndoRedo execute command action.
        /// </summary>
        /// <value>The UndoRedo execute command action</value>
        public UndoRedoCommandActionType UndoRedoExecuteCommandAction
        {
            get { return executueAction; }
        }

        /// <summary>
        /// Gets the FB entity.
        /// </summary>
        /// <value>The FB entity.</value>
        public IFBEntity FBEntity
        {
            // This is null when the event was built with the text object constructor.
            get { return fbEntity; }
        }
        
        /// <summary>
        ///  Gets the undo redo action type.
        /// </summary>
        /// <value>The undo redo action type.</value>
        public ActionType UndoRedoActionType
        {
            get { return undoRedoAction; }
        }

        /// <summary>
        /// Gets the text obj entity.
        /// </summary>
        /// <value>The text obj entity.</value>
        public ITextObject TextObjEntity
        {
            // This is null when the event was built with the diagram entity constructor.
            get { return txtObjEntity; }
        }
    }
}
