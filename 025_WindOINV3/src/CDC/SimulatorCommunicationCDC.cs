/*
 * Carries communication and runtime details as a protobuf-net contract: the OI type and its
 * numeric ID, port type, multidrop setting, an option byte, free memory text, runtime and driver
 * version strings, project name and path, two protocol bytes and a PLC manufacturer byte. Each
 * property is a plain get/set over its private field with no checks. The ProtoMember numbers 1 to
 * 13 are the wire tags that identify each value in the serialized data.
 */
using ProtoBuf;

namespace WindOINV3.CDC
{
    /// <summary>
    /// protobuf-net writes only the properties marked with ProtoMember. It skips any value equal to
    /// its type's default, and a missing value reads back as that default.
    /// </summary>
    [ProtoContract]
    public class SimulatorCommunicationCDC
    {
        private eOIType oiType;
        /// <summary>
        /// Port, option, protocol and manufacturer values are kept as raw bytes. Nothing here
        /// checks their range or meaning.
        /// </summary>
        private byte portType;
        private e_MultiDrop multiDrop;
        private byte option;
        private ushort oiTypeID;
        /// <summary>
        /// Free memory space is held as text, not as a number, so its format is whatever the writer
        /// put in.
        /// </summary>
        private string freeMemorySpace;
        private string runtimeVersion;
        private string driverVersion;
        private string projectName;
        private string projectPath;
        private byte protocol1;
        private byte protocol2;
        private byte plcManufacturer;

        /// <summary>
        /// Tag numbers must stay fixed. A stored value is read back into whichever property holds
        /// its tag, so renumbering would put old data into the wrong members.
        /// </summary>
        [ProtoMember(1)]
        public eOIType OIType
        {
            get
            {
                return oiType;
            }

            set
            {
                oiType = value;
            }
        }

        [ProtoMember(2)]
        public byte PortType
        {
            get
            {
                return portType;
            }

            set
            {
                portType = value;
            }
        }

        [ProtoMember(3)]
        public e_MultiDrop MultiDrop
        {
            get
            {
                return multiDrop;
            }

            set
            {
                multiDrop = value;
            }
        }

        [ProtoMember(4)]
        public byte Option
        {
            get
            {
                return option;
            }

            set
            {
                option = value;
            }
        }

        [ProtoMember(5)]
        public ushort OITypeID
        {
            get
            {
                return oiTypeID;
            }

            set
            {
                oiTypeID = value;
            }
        }

        /// <summary>
        /// A string left null is not written and reads back as null. An empty string is written and
        /// reads back as empty.
        /// </summary>
        [ProtoMember(6)]
        public string FreeMemorySpace
        {
            get
            {
                return freeMemorySpace;
            }

            set
            {
                freeMemorySpace = value;
            }
        }

        [ProtoMember(7)]
        public string RuntimeVersion
        {
            get
            {
                return runtimeVersion;
            }

            set
            {
                runtimeVersion = value;
            }
        }

        [ProtoMember(8)]
        public string DriverVersion
        {
            get
            {
                return driverVersion;
            }

            set
            {
                driverVersion = value;
            }
        }

        [ProtoMember(9)]
        public string ProjectName
        {
            get
            {
                return projectName;
            }

            set
            {
                projectName = value;
            }
        }

        [ProtoMember(10)]
        public string ProjectPath
        {
            get
            {
                return projectPath;
            }

            set
            {
                projectPath = value;
            }
        }

        /// <summary>
        /// Protocol1 and Protocol2 are told apart only by tags 11 and 12. Swapping the tags would
        /// load each stored value into the other property.
        /// </summary>
        [ProtoMember(11)]
        public byte Protocol1
        {
            get
            {
                return protocol1;
            }
            set
            {
                protocol1 = value;
            }
        }

        [ProtoMember(12)]
        public byte Protocol2
        {
            get
            {
                return protocol2;
            }
            set
            {
                protocol2 = value;
            }
        }

        [ProtoMember(13)]
        public byte PlcManufacturer
        {
            get
            {
                return plcManufacturer;
            }
            set
            {
                plcManufacturer = value;
            }
        }
    }
}
