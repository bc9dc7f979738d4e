/*
 * Collects project-wide settings as a protobuf-net contract: installation type, OI type, protocol,
 * temporary folder path, project name, maximum LKR and LK addresses, default screen, and the
 * storage methods for numeric and string data. It also nests the communication interface, the list
 * of communication drivers and the host interface network settings. Serializing one instance
 * therefore writes the whole tree of those contracts beneath it, and reading it rebuilds that
 * tree.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    [ProtoContract]
    public class SimulatorProjectCDC
    {
        private eInstallationType installationType;
        private eOIType projectOIType;
        /// <summary>
        /// This is a project-level protocol string. Each SimulatorCommunicationDriverCDC also
        /// carries its own Protocol, and nothing here ties the two together.
        /// </summary>
        private string protocol;
        private string tempFolderPath;
        private string projectName;
        /// <summary>
        /// The maximum addresses are signed 16-bit values, so the largest they can hold is 32767.
        /// </summary>
        private short maxLKRAddress;
        private short maxLKAddress;
        private SimulatorCommunicationInterface communicationInterface;
        private List<SimulatorCommunicationDriverCDC> lstCommunicationDriver;
        private SimulatorHostIFNetworkCDC objHostIFNetworkCDC;
        /// <summary>
        /// The default screen is held as a short, while SimulatorScreen.Number is an int. Nothing
        /// here converts or checks between them.
        /// </summary>
        private short defaultScreen;
        /// <summary>
        /// A numeric storage method exists here at project level and again in each
        /// SimulatorCommunicationDriverCDC, and the two are set separately.
        /// </summary>
        private eStorageMethodOfNumericData storageMethodOfNumericData;
        private eStorageMethodOfStringData storageMethodOfStringData;

        [ProtoMember(1)]
        public eInstallationType InstallationType
        {
            get
            {
                return installationType;
            }

            set
            {
                installationType = value;
            }
        }

        [ProtoMember(2)]
        public eOIType ProjectOIType
        {
            get
            {
                return projectOIType;
            }

            set
            {
                projectOIType = value;
            }
        }

        [ProtoMember(3)]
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

        [ProtoMember(4)]
        public string TempFolderPath
        {
            get
            {
                return tempFolderPath;
            }

            set
            {
                tempFolderPath = value;
            }
        }

        [ProtoMember(5)]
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

        [ProtoMember(6)]
        public short MaxLKRAddress
        {
            get
            {
                return maxLKRAddress;
            }

            set
            {
                maxLKRAddress = value;
            }
        }

        [ProtoMember(7)]
        public short MaxLKAddress
        {
            get
            {
                return maxLKAddress;
            }

            set
            {
                maxLKAddress = value;
            }
        }

        [ProtoMember(8)]
        public SimulatorCommunicationInterface CommunicationInterface
        {
            get
            {
                return communicationInterface;
            }

            set
            {
                communicationInterface = value;
            }
        }

        /// <summary>
        /// The wire format is defined by the tags, not by the order of declaration. Tag 9 belongs
        /// to this member even though its field is declared later, and any new member needs an
        /// unused number from 14 upward.
        /// </summary>
        [ProtoMember(9)]
        public eStorageMethodOfNumericData StorageMethodOfNumericData
        {
            get
            {
                return storageMethodOfNumericData;
            }

            set
            {
                storageMethodOfNumericData = value;
            }
        }

        /// <summary>
        /// This list has no initializer, so it is null until set. An empty list that is written out
        /// reads back as null.
        /// </summary>
        [ProtoMember(10)]
        public List<SimulatorCommunicationDriverCDC> LstCommunicationDriver
        {
            get
            {
                return lstCommunicationDriver;
            }

            set
            {
                lstCommunicationDriver = value;
            }
        }

        [ProtoMember(11)]
        public SimulatorHostIFNetworkCDC ObjHostIFNetworkCDC
        {
            get
            {
                return objHostIFNetworkCDC;
            }

            set
            {
                objHostIFNetworkCDC = value;
            }
        }

        [ProtoMember(12)]
        public short DefaultScreen
        {
            get
            {
                return defaultScreen;
            }

            set
            {
                defaultScreen = value;
            }
        }

        /// <summary>
        /// Data that has no tag 13 reads back with this enum at its zero value.
        /// </summary>
        [ProtoMember(13)]
        public eStorageMethodOfStringData StorageMethodOfStringData
        {
            get
            {
                return storageMethodOfStringData;
            }

            set
            {
                storageMethodOfStringData = value;
            }
        }
    }
}
