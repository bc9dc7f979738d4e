using System;
using WindLDR.CommonInterfaces.RungManagement;


namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// Represent a host on network.
    /// </summary>
    public class RemoteHost : IRemoteHost
    {
        private string host;
        private UInt16 port;
        private string comment;
        private int ethernetPortNumber;

        /// <summary>
        /// Create a remote host specificed entry.
        /// </summary>
        /// <param name="host">Ip address or host name</param>
        /// <param name="port">Modbus TCP(IP)2 port</param>
        /// <param name="comment">The commen assocaited.</param>
        public RemoteHost(string host, UInt16 port, string comment)
        {
            // Values are stored as given; no format or range check is made here.
            this.Host = host;
            this.Port = port;
            this.Comment = comment;
        }

        #region IRemoteHost Members

        public string Host
        {
            get { return host; }
            set { host = value; }
        }

        public UInt16 Port
        {
            get { return port; }
            set { port = value; }
        }

        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        public int EthernetPortNumber
        {
            get { return ethernetPortNumber; }
            set { ethernetPortNumber = value; }
        }

        /// <summary>
        /// Compare to two host, if they have same content.
        /// </summary>
        /// <param name="otherRemoteHost"></param>
        /// <returns>If they have same content</returns>
        public bool CompareTo(IRemoteHost otherRemoteHost)
        {
            bool equals = true;

            // Null in any field of either host throws rather than comparing unequal.
            if (!this.Host.Equals(otherRemoteHost.Host) ||
                !this.Port.Equals(otherRemoteHost.Port) ||
                !this.Comment.Equals(otherRemoteHost.Comment))
            {
                equals = false;
            }

            return equals;
        }

        #endregion
    }
}
