namespace WindLDR.CommonInterfaces.LadderCompiler
{
    /// <summary>
    /// Interface which defines the list for wire crossing address
    /// </summary>
    public interface IIndexList
    {
        /// <summary>
        /// List of wire-crossing addresses gathered during compilation.
        /// </summary>
        void AddIndex(int addIndex);
        int GetIndexCount();
        int GetIndex(int indexNumber);
        bool HasMember(int index);
        void ClearIndexList();

        /// <summary>
        /// Clone gives an independent copy, so a caller can keep a snapshot while the list goes on
        /// changing.
        /// </summary>
        IIndexList Clone();
    }
}
