using System.Runtime.Serialization;

namespace WindOINV4.WCFNetNamedPipeService
{
    /// <summary>
    /// Data class to exchange information regarding association simulation of WindLDR (Subset of WindLDRInit Info)
    /// </summary>
    [DataContract]
    public struct WindLDRAssociationInit
    {
        /// <summary>
        /// Process ID
        /// </summary>
        [DataMember]
        public int processID;

        /// <summary>
        /// Window Handle
        /// </summary>
        [DataMember]
        public int handle;

        /// <summary>
        /// Error Code. 0 : Connect to Simulator, -1 : No Device
        /// </summary>
        [DataMember]
        public int errcode;

        /// <summary>
        /// NamedPipe PLCSendServerName
        /// </summary>
        [DataMember]
        public string NamedPipePLCSendServerName;

        /// <summary>
        /// NamedPipe PLCReceiveServerName
        /// </summary>
        [DataMember]
        public string NamedPipePLCReceiveServerName;
    }
}
