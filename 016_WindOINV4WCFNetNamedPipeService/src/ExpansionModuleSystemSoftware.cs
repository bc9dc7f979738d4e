using System.Runtime.Serialization;

namespace WindOINV4.WCFNetNamedPipeService
{
    /// <summary>
    /// Expansion module system software information
    /// </summary>
    [DataContract]
    public struct ExpansionModuleSystemSoftware
    {
        /// <summary>
        /// Both strings may arrive null if the sender leaves them unset, since struct fields
        /// default to null.
        /// </summary>
        [DataMember]
        public string Version;
        [DataMember]
        public string RelativePathToBinFile;
    }
}
