/*
 * Carries the driver entries of a driver file as a protobuf contract, which WCFSerialization can
 * turn into the List<byte> that GetNVDriverData returns.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace WindOINV4.WCFNetNamedPipeService
{
    /// <summary>
    /// Data class to exchange driver (*.nsd) information.
    /// </summary>
    [ProtoContract]
    public class NVDriverInfo
    {
        [ProtoContract]
        public struct DriverDataStruct
        {
            /// <summary>
            /// Both sides must keep these tag numbers, since protobuf matches fields by tag, not
            /// name.
            /// </summary>
            [ProtoMember(1)]
            public string DriverName;
            [ProtoMember(2)]
            public byte PCMakeCode;
            [ProtoMember(3)]
            public byte MachineCode;
        }

        [ProtoMember(1)]
        public List<DriverDataStruct> DriverDataList { get; set; }

        public NVDriverInfo()
        {
            this.DriverDataList = new List<DriverDataStruct>();
        }
    };
}
