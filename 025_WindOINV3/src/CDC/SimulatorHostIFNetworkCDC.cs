/*
 * Two protobuf-net contracts. SimulatorCommunicationDriverCDC pairs a protocol name string with a
 * storage method for numeric data. SimulatorHostIFNetworkCDC wraps a list of
 * SimulatorNetworkSettingForDeviceCDC entries. Both are plain property bags with no checks.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    [ProtoContract]
    public class SimulatorCommunicationDriverCDC
    {
        private string protocol;
        /// <summary>
        /// The field has the same name as its enum type, so the property uses this. to refer to the
        /// field without ambiguity.
        /// </summary>
        private eStorageMethodOfNumericData eStorageMethodOfNumericData;

        [ProtoMember(1)]
        public string Protocol
        {
            get
            {
                return protocol;
            }

            set
            {
                protocol = value;
            }
        }
        [ProtoMember(2)]
        public eStorageMethodOfNumericData StorageMethodOfNumericData
        {
            get
            {
                return this.eStorageMethodOfNumericData;
            }
            set
            {
                this.eStorageMethodOfNumericData = value;
            }
        }
    }

    [ProtoContract]
    public class SimulatorHostIFNetworkCDC
    {
        /// <summary>
        /// This list has no initializer, so it is null until set. A list that was empty when
        /// written reads back as null.
        /// </summary>
        private List<SimulatorNetworkSettingForDeviceCDC> networkList;

        [ProtoMember(1)]
        public List<SimulatorNetworkSettingForDeviceCDC> NetworkList
        {
            get
            {
                return networkList;
            }

            set
            {
                networkList = value;
            }
        }
    }
}
