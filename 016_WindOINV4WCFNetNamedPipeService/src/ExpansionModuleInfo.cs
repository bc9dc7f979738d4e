using ProtoBuf;
using System.Runtime.Serialization;

namespace WindOINV4.WCFNetNamedPipeService
{
    /// <summary>
    /// Expansion module info sent to expansion module editor
    /// </summary>
    [DataContract]
    public struct ExpansionModuleInfo
    {
        /// <summary>
        /// Carried by DataContractSerializer through WCF, not protobuf-net, so DataMember is what
        /// makes the field travel.
        /// </summary>
        [DataMember]
        public string ModuleName;
        [DataMember]
        public int SlotNumber;
    }
}
