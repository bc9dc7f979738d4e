/*
 * Supplies the int codes for analog and digital modules that GetExpansionModuleSystemsoftware
 * takes as its argument.
 */
using ProtoBuf;
using System.Runtime.Serialization;

namespace WindOINV4.WCFNetNamedPipeService
{
    /// <summary>
    /// Type of expansion module
    /// </summary>
    [DataContract]
    public struct ExpansionModuleType
    {
        public static readonly int Analog = 32;
        public static readonly int Digital = 37;
    }
}
