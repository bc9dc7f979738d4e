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
        /// The Ethernet port the host is reached through: 1 for port A, 2 for port B.
        /// </summary>
        int EthernetPortNumber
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
