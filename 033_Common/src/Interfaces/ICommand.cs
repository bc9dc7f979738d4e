namespace Common.Interfaces
{
    /// <summary>
    /// One action run through Execute, with State holding data attached to it.
    /// </summary>
    public interface ICommand
    {
        /// <summary>
        /// Method which execute the action.
        /// </summary>
        /// <returns>true if success, false if fail..</returns>
        bool Execute();

        /// <summary>
        /// Get/Set the state of this command.
        /// </summary>
        object State { get; set; }

    }
}
