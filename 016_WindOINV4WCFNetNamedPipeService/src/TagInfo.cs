/*
 * Carries one tag's address, name and comment as a WCF data contract for the tag lists passed
 * between processes.
 */
using System.Runtime.Serialization;

namespace WindOINV4.WCFNetNamedPipeService
{
    /// <summary>
    /// Tag Information
    /// </summary>
    [DataContract]
    public struct TagInfo
    {
        [DataMember]
        public string Address;
        [DataMember]
        public string Name;
        [DataMember]
        public string Comment;
    }
}
