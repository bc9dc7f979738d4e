namespace FBCommonInterfaces
{
    /// <summary>
    /// This interface is implemented by the classes which temporarily stores the actions performed and provides
    /// functionalities to undo them in a backward order.
    /// </summary>
    public interface IUndoRedo
    {
        /// <summary>
        /// Undoes the action.
        /// </summary>
        void UndoAction();

        /// <summary>
        /// Redoes the action.
        /// </summary>
        void RedoAction();

        /// <summary>
        /// Adds the undo redo action data.
        /// </summary>
        /// <param name="actionData">The action data.</param>
        void AddAction(IUndoRedoActionData actionData);

        /// <summary>
        /// Clears all actions.
        /// </summary>
        void ClearAllActions();

        /// <summary>
        /// Determines whether Undo operation is possible.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if it is possible; otherwise <c>false</c>.
        /// </returns>
        bool IsUndoPossible();

        /// <summary>
        /// Determines whether Redo operation is possible.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if it is possible; otherwise <c>false</c>.
        /// </returns>
        bool IsRedoPossible();
    }
}
