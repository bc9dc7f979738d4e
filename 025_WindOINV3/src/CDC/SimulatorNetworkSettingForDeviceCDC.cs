/*
 * Data holder, serialized with protobuf-net, describing one external device in the simulator
 * network settings: its communication method, numeric ID and name. ProtoMember numbers 1 to 3 fix
 * each property's field number in the serialized form. Renumbering them would stop previously
 * serialized data from mapping back onto the right properties.
 */
using WindOINV3.Global;
using ProtoBuf;

namespace WindOINV3.CDC
{
    [ProtoContract]
    public class SimulatorNetworkSettingForDeviceCDC
    {
        private eExternalDeviceCommunication externalDeviceCommunication;

        private int externalDeviceID;

        private string externalDeviceName;

        /// <summary>
        /// 외부 디바이스 통신 방식
        /// </summary>

        [ProtoMember(1)]
        public eExternalDeviceCommunication ExternalDeviceCommunication
        {
            get
            {
                return externalDeviceCommunication;
            }

            set
            {
                externalDeviceCommunication = value;
            }
        }

        /// <summary>
        /// 외부 디바이스 통신 ID
        /// </summary>
        [ProtoMember(2)]
        public int ExternalDeviceID
        {
            get
            {
                return externalDeviceID;
            }

            set
            {
                externalDeviceID = value;
            }
        }

        /// <summary>
        /// 외부 디바이스 이름
        /// </summary>
        [ProtoMember(3)]
        public string ExternalDeviceName
        {
            get
            {
                return externalDeviceName;
            }

            set
            {
                externalDeviceName = value;
            }
        }

        /// <summary>
        /// protobuf-net can create instances through this parameterless constructor. It leaves the
        /// name null, and the ID and communication method at their zero defaults.
        /// </summary>
        public SimulatorNetworkSettingForDeviceCDC() { }
    }
}
