namespace WindLDR.CommonInterfaces
{
    /// <summary>
    /// A recipe block of a ladder program: its number and name, where it reads and writes (access
    /// target, action, trigger devices) and whether the file name is used.
    /// </summary>
    public interface IRecipeBlock
    {
        int BlockNumber { get; set; }

        string BlockName { get; set; }

        int AccessTarget { get; set; }

        int Action { get; set; }

        string ReadTriggerDevice { get; set; }

        string WriteTriggerDevice { get; set; }

        bool IsFileNameChecked { get; set; }

        /// <summary>
        /// A copy of this block under the given block number.
        /// </summary>
        object DeepClone(int blockNumber);
    }
}
