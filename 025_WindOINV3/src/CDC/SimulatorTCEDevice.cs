/*
 * Holds one TCE device entry for protobuf-net: allocation number, tag, comment, type and used
 * codes, device type, program file name, a nested SimulatorDeviceProperty, device address and ID,
 * port number, bit and originator. All of the string fields except bit start as string.Empty, so
 * they are empty rather than null on a fresh or freshly read object unless a caller sets them to
 * null.
 */
using ProtoBuf;

namespace WindOINV3.CDC
{
    [ProtoContract]
    public class SimulatorTCEDevice
    {
        /// <summary>
        /// The initializer runs when protobuf-net constructs the object. A string set to null is
        /// therefore not written and reads back as string.Empty, not null.
        /// </summary>
        private string allocationNo = string.Empty;
        private string tag = string.Empty;
        private string comment = string.Empty;
        /// <summary>
        /// Type and Used are int codes that start at 0, and their meanings are not defined here.
        /// </summary>
        private int type = 0;
        private int used = 0;
        private string deviceType = string.Empty;
        private string programFileName = string.Empty;
        /// <summary>
        /// This has no initializer, so it is null until set. A null value is not written and reads
        /// back as null.
        /// </summary>
        private SimulatorDeviceProperty deviceProp;
        private string deviceAddress = string.Empty;
        private string deviceID = string.Empty;
        /// <summary>
        /// The port number is held as text, not as a number.
        /// </summary>
        private string portNo = string.Empty;
        /// <summary>
        /// Unlike the other strings, bit has no initializer. It is null by default and stays null
        /// after a read if it was never set.
        /// </summary>
        private string bit;
        private string originator = string.Empty;

        [ProtoMember(1)]
        public string AllocationNo
        {
            get
            {
                return allocationNo;
            }

            set
            {
                allocationNo = value;
            }
        }

        [ProtoMember(2)]
        public string Tag
        {
            get
            {
                return tag;
            }

            set
            {
                tag = value;
            }
        }

        [ProtoMember(3)]
        public string Comment
        {
            get
            {
                return comment;
            }

            set
            {
                comment = value;
            }
        }

        [ProtoMember(4)]
        public int Type
        {
            get
            {
                return type;
            }

            set
            {
                type = value;
            }
        }

        [ProtoMember(5)]
        public int Used
        {
            get
            {
                return used;
            }

            set
            {
                used = value;
            }
        }

        [ProtoMember(6)]
        public string DeviceType
        {
            get
            {
                return deviceType;
            }

            set
            {
                deviceType = value;
            }
        }

        [ProtoMember(7)]
        public string ProgramFileName
        {
            get
            {
                return programFileName;
            }

            set
            {
                programFileName = value;
            }
        }

        [ProtoMember(8)]
        public SimulatorDeviceProperty DeviceProp
        {
            get
            {
                return deviceProp;
            }

            set
            {
                deviceProp = value;
            }
        }

        [ProtoMember(9)]
        public string DeviceAddress
        {
            get
            {
                return deviceAddress;
            }

            set
            {
                deviceAddress = value;
            }
        }

        [ProtoMember(10)]
        public string DeviceID
        {
            get
            {
                return deviceID;
            }

            set
            {
                deviceID = value;
            }
        }

        [ProtoMember(11)]
        public string PortNo
        {
            get
            {
                return portNo;
            }

            set
            {
                portNo = value;
            }
        }

        [ProtoMember(12)]
        public string Bit
        {
            get
            {
                return bit;
            }

            set
            {
                bit = value;
            }
        }

        [ProtoMember(13)]
        public string Originator
        {
            get
            {
                return originator;
            }

            set
            {
                originator = value;
            }
        }
    }
}
