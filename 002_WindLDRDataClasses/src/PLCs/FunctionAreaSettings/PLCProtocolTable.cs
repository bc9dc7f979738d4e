using System.Collections.Generic;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// The communication requests of one connection in the Select PLC network mode; each
    /// request names the remote host it talks to by its number (1-origin). A program keeps one
    /// table a connection, found by the connection's number (1-origin).
    /// </summary>
    public class PLCProtocolTable
    {
        private readonly List<CommunicationRequest> communicationRequestList = new List<CommunicationRequest>();

        public PLCProtocolTable(int connectionNo)
        {
            ConnectionNo = connectionNo;
        }

        public int ConnectionNo { get; private set; }

        public List<CommunicationRequest> CommunicationRequestList
        {
            get { return communicationRequestList; }
        }

        /// <summary>
        /// The table of the connection; null when the list holds none.
        /// </summary>
        public static PLCProtocolTable GetPLCProtocolTable(List<PLCProtocolTable> tables, int connectionNo)
        {
            return tables == null ? null : tables.Find(table => table.ConnectionNo == connectionNo);
        }

        /// <summary>
        /// One request of a protocol table.
        /// </summary>
        public class CommunicationRequest
        {
            public int RemoteHostNo { get; set; }
        }
    }
}
