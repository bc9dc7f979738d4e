using System.Runtime.Serialization;

namespace WindOINV4.WCFNetNamedPipeService
{
    /// <summary>
    /// Data class to exchange information regarding Initial Start-Up of WindLDR.
    /// </summary>
    [DataContract]
    public struct WindLDRInit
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
        /// Error code
        /// </summary>
        [DataMember]
        public int errcode;
    }
}
