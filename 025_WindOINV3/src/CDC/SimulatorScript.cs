/*
 * Stores scripts for protobuf-net. SimulatorScript has an ID, a name, the script text, an error
 * string, a used marker kept as a string, a data type string, and a dictionary from int keys to
 * lists of SimulatorUsedDeviceInfo. Each SimulatorUsedDeviceInfo records an internal device ID, a
 * name, a read-or-write code as an int, and a device count. Both classes are plain property bags,
 * and nothing here fills the dictionary or checks its contents.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    [ProtoContract]
    public class SimulatorScript
    {
        private int scriptId;
        private string scriptName;
        /// <summary>
        /// The script text starts as an empty string rather than null.
        /// </summary>
        private string scriptData = string.Empty;
        private string error;
        /// <summary>
        /// IsUsed is a string, not a bool, and no set of allowed values is defined here.
        /// </summary>
        private string isUsed;
        private string scriptDataType;
        /// <summary>
        /// The dictionary is keyed by int with a list for each key. protobuf-net writes a
        /// dictionary as repeated key/value entries. With no initializer, the dictionary is null
        /// until set.
        /// </summary>
        private Dictionary<int, List<SimulatorUsedDeviceInfo>> arrUsedDevicesInfo;

        [ProtoMember(1)]
        public int ScriptId
        {
            get
            {
                return scriptId;
            }

            set
            {
                scriptId = value;
            }
        }

        [ProtoMember(2)]
        public string ScriptName
        {
            get
            {
                return scriptName;
            }

            set
            {
                scriptName = value;
            }
        }

        [ProtoMember(3)]
        public string ScriptData
        {
            get
            {
                return scriptData;
            }

            set
            {
                scriptData = value;
            }
        }

        [ProtoMember(4)]
        public string Error
        {
            get
            {
                return error;
            }

            set
            {
                error = value;
            }
        }

        [ProtoMember(5)]
        public string IsUsed
        {
            get
            {
                return isUsed;
            }

            set
            {
                isUsed = value;
            }
        }

        [ProtoMember(6)]
        public string ScriptDataType
        {
            get
            {
                return scriptDataType;
            }

            set
            {
                scriptDataType = value;
            }
        }

        [ProtoMember(7)]
        public Dictionary<int, List<SimulatorUsedDeviceInfo>> ArrUsedDevicesInfo
        {
            get
            {
                return arrUsedDevicesInfo;
            }

            set
            {
                arrUsedDevicesInfo = value;
            }
        }
    }

    [ProtoContract]
    public class SimulatorUsedDeviceInfo
    {
        private int internalDeviceID;
        private string deviceName;
        /// <summary>
        /// Read or write is held as a plain int code, and no values for it are defined or checked
        /// here.
        /// </summary>
        private int readOrWriteDevice;
        /// <summary>
        /// The count is unsigned, so it cannot be negative.
        /// </summary>
        private uint deviceCount;

        [ProtoMember(1)]
        public int InternalDeviceID
        {
            get
            {
                return internalDeviceID;
            }

            set
            {
                internalDeviceID = value;
            }
        }

        [ProtoMember(2)]
        public string DeviceName
        {
            get
            {
                return deviceName;
            }

            set
            {
                deviceName = value;
            }
        }

        [ProtoMember(3)]
        public int ReadOrWriteDevice
        {
            get
            {
                return readOrWriteDevice;
            }

            set
            {
                readOrWriteDevice = value;
            }
        }

        [ProtoMember(4)]
        public uint DeviceCount
        {
            get
            {
                return deviceCount;
            }

            set
            {
                deviceCount = value;
            }
        }
    }
}
