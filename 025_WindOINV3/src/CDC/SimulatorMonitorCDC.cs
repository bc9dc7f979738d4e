/*
 * Holds one monitored device entry as a protobuf-net contract. It keeps a display address and a
 * storage address, a comment, the value as an int and as device, hexadecimal and binary text, the
 * data type both as text and as an enum, the device type, a nested SimulatorDeviceProperty, a list
 * of device structs, and flags. Every property is a plain get/set. The different forms of the
 * value sit side by side and nothing here keeps them in step, so whoever sets one form must set
 * the others to match.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    [ProtoContract]
    public class SimulatorMonitorCDC
    {
        /// <summary>
        /// There are two addresses, one shown and one used for storage. Neither is derived from the
        /// other here, and they may differ.
        /// </summary>
        private string displayDeviceAddress;
        private string comment;
        /// <summary>
        /// The explicit 0 matches the default. protobuf-net skips it when writing, and the object
        /// being read also starts at 0, so the value comes back unchanged.
        /// </summary>
        private int intValue = 0;
        private string deviceValue;
        private string hexadecimal;
        private string binary;
        /// <summary>
        /// The data type is kept twice, as free text and as eDataType, and the two are set
        /// independently.
        /// </summary>
        private string dataType;
        private eDataType dataTypeValue;
        private DeviceType deviceType;
        private string cdcStoreDeviceAddress;
        /// <summary>
        /// This is written as a nested message under tag 11, so each monitor entry carries its own
        /// copy of the property data. A null value is not written and reads back as null.
        /// </summary>
        private SimulatorDeviceProperty deviceProperty;
        /// <summary>
        /// This starts as true, which is why IsMonitor is marked as required.
        /// </summary>
        private bool isMonitor = true;
        /// <summary>
        /// Unlike the lists in SimulatorDeviceProperty, this one has no initializer. After a read
        /// in which no entries were written, it is null.
        /// </summary>
        private List<SimulatorMonitorDeviceStruct> deviceStructList;
        private bool isBitOfWord = false;
        private bool isVelledexDevice = false;

        [ProtoMember(1)]
        public string DisplayDeviceAddress
        {
            get
            {
                return displayDeviceAddress;
            }

            set
            {
                displayDeviceAddress = value;
            }
        }

        [ProtoMember(2)]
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

        [ProtoMember(3)]
        public int IntValue
        {
            get
            {
                return intValue;
            }

            set
            {
                intValue = value;
            }
        }

        [ProtoMember(4)]
        public string DeviceValue
        {
            get
            {
                return deviceValue;
            }

            set
            {
                deviceValue = value;
            }
        }

        [ProtoMember(5)]
        public string Hexadecimal
        {
            get
            {
                return hexadecimal;
            }

            set
            {
                hexadecimal = value;
            }
        }

        [ProtoMember(6)]
        public string Binary
        {
            get
            {
                return binary;
            }

            set
            {
                binary = value;
            }
        }

        [ProtoMember(7)]
        public string DataType
        {
            get
            {
                return dataType;
            }

            set
            {
                dataType = value;
            }
        }

        [ProtoMember(8)]
        public eDataType DataTypeValue
        {
            get
            {
                return dataTypeValue;
            }

            set
            {
                dataTypeValue = value;
            }
        }

        [ProtoMember(9)]
        public DeviceType DeviceType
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

        [ProtoMember(10)]
        public string CDCStoreDeviceAddress
        {
            get
            {
                return cdcStoreDeviceAddress;
            }

            set
            {
                cdcStoreDeviceAddress = value;
            }
        }

        [ProtoMember(11)]
        public SimulatorDeviceProperty DeviceProperty
        {
            get
            {
                return deviceProperty;
            }

            set
            {
                deviceProperty = value;
            }
        }

        [ProtoMember(12)]
        public List<SimulatorMonitorDeviceStruct> DeviceStructList
        {
            get
            {
                return deviceStructList;
            }

            set
            {
                deviceStructList = value;
            }
        }

        [ProtoMember(13)]
        public bool IsBitOfWord
        {
            get
            {
                return isBitOfWord;
            }

            set
            {
                isBitOfWord = value;
            }
        }

        [ProtoMember(14)]
        public bool IsVelledexDevice
        {
            get
            {
                return isVelledexDevice;
            }

            set
            {
                isVelledexDevice = value;
            }
        }

        /// <summary>
        /// IsRequired makes protobuf-net write false. Otherwise false would be skipped as the
        /// default, and the reading side, whose initializer sets true, would turn a saved false
        /// into true.
        /// </summary>
        [ProtoMember(15, IsRequired = true)]
        public bool IsMonitor
        {
            get
            {
                return isMonitor;
            }

            set
            {
                isMonitor = value;
            }
        }
    }
}
