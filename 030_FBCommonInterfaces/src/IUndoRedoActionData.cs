namespace FBCommonInterfaces
{
    using System;
    using FBCommonInterfaces.EventClasses;

    /// <summary>
    /// This interface is implemented by all the classes providing the undo redo information.
    /// </summary>
    public interface IUndoRedoActionData
    {
        /// <summary>
        /// Executes the undo action.
        /// </summary>
        void ExecuteUndoAction();

        /// <summary>
        /// Executes the redo action.
        /// </summary>
        void ExecuteRedoAction();

        /// <summary>
        /// Occurs when [on execute command].
        /// </summary>
        event EventHandler<UndoRedoActionArgs> OnExecuteCommand;
    }
}
