namespace WindLDR.CommonInterfaces.RungManagement
{
    /// <summary>
    /// The public interface to a remote host entry
    /// </summary>
    public interface IRemoteHost
    {
        string Host
        {
            get;
            set;
        }

        ushort Port
        {
            get;
            set;
        }

        string Comment
        {
            get;
            set;
        }

        /// <summary>
        /// Returns a bool, not an ordering, so this is an equality test and not an
        /// IComparable-style comparison.
        /// </summary>
        bool CompareTo(IRemoteHost otherRemoteHost);
    }
}
