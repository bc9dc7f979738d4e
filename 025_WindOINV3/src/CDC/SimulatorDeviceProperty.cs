/*
 * Describes one device as a protobuf-net contract. It holds grid state (the selected cell and the
 * first displayed cell), naming and format strings, bit and word flags, four fixed min/max pairs,
 * a list of extra ranges, display text, count, setting and digit values, and a list of sections.
 * SimulatorDeviceRange is an unsigned 32-bit min/max pair, and SimulatorSection is an unsigned
 * 64-bit min/max pair with an ID and a flag. Some fields start at non-zero values, and
 * protobuf-net skips values equal to the type default when writing, which is why those members are
 * marked IsRequired.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    [ProtoContract]
    public class SimulatorDeviceProperty
    {
        /// <summary>
        /// This starts at column 3, not 0. SelectedColIndex explains why it is written even when it
        /// is zero.
        /// </summary>
        private int selectedColIndex = 3;
        private int selectedRowIndex;
        private int firstDisplayedCellColIndex;
        private int firstDisplayedCellRowIndex;
        private string name;
        private string deviceFormatType;
        private string symbol;
        private string id;
        /// <summary>
        /// These false and null initializers match the language defaults, so they change nothing.
        /// </summary>
        private bool isbit = false;
        private string wordBit = null;
        private bool isVelledexDevice = false;
        private string bOrDWord = null;
        private bool isReadOnly = false;
        /// <summary>
        /// There are four separate min/max pairs, all unsigned 32-bit values. Nothing here checks
        /// that a min is at or below its max.
        /// </summary>
        private uint min1;
        private uint max1;
        private uint min2;
        private uint max2;
        private uint min3;
        private uint max3;
        private uint min4;
        private uint max4;
        /// <summary>
        /// The separator starts as an empty string rather than null.
        /// </summary>
        private string seprator = string.Empty;
        /// <summary>
        /// Because this list is created up front, a device with no ranges writes no entries and
        /// reads back with an empty list, not null. protobuf-net adds the entries it reads to this
        /// existing list.
        /// </summary>
        private List<SimulatorDeviceRange> deviceRanges = new List<SimulatorDeviceRange>();
        private string gradual;
        private string resourceID;
        private string displaytext;
        /// <summary>
        /// Count starts at 1. The Count property explains why it is written even when it is zero.
        /// </summary>
        private uint count = 1;
        private uint setting = 0;
        private bool talviniaOctet = false;
        private uint digit = 0;
        /// <summary>
        /// This list is created up front like deviceRanges, so a newly built or newly read object
        /// has an empty list rather than null.
        /// </summary>
        private List<SimulatorSection> sections = new List<SimulatorSection>();
        private bool isActiveRangeCombo = false;

        /// <summary>
        /// IsRequired makes protobuf-net write this value even when it is 0. Without it, a saved
        /// column index of 0 would be skipped as a default. On reading, the new object's
        /// initializer would leave the field at 3, so a saved 0 would come back as 3.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int SelectedColIndex
        {
            get
            {
                return selectedColIndex;
            }

            set
            {
                selectedColIndex = value;
            }
        }

        [ProtoMember(2)]
        public int SelectedRowIndex
        {
            get
            {
                return selectedRowIndex;
            }

            set
            {
                selectedRowIndex = value;
            }
        }

        [ProtoMember(3)]
        public int FirstDisplayedCellColIndex
        {
            get
            {
                return firstDisplayedCellColIndex;
            }

            set
            {
                firstDisplayedCellColIndex = value;
            }
        }

        [ProtoMember(4)]
        public int FirstDisplayedCellRowIndex
        {
            get
            {
                return firstDisplayedCellRowIndex;
            }

            set
            {
                firstDisplayedCellRowIndex = value;
            }
        }

        [ProtoMember(5)]
        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        [ProtoMember(6)]
        public string DeviceFormatType
        {
            get
            {
                return deviceFormatType;
            }

            set
            {
                deviceFormatType = value;
            }
        }

        [ProtoMember(7)]
        public string Symbol
        {
            get
            {
                return symbol;
            }

            set
            {
                symbol = value;
            }
        }

        [ProtoMember(8)]
        public string ID
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }

        [ProtoMember(9)]
        public bool IsBit
        {
            get
            {
                return isbit;
            }

            set
            {
                isbit = value;
            }
        }

        [ProtoMember(10)]
        public string WordBit
        {
            get
            {
                return wordBit;
            }

            set
            {
                wordBit = value;
            }
        }

        [ProtoMember(11)]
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

        [ProtoMember(12)]
        public string BOrDWord
        {
            get
            {
                return bOrDWord;
            }

            set
            {
                bOrDWord = value;
            }
        }

        [ProtoMember(13)]
        public bool IsReadOnly
        {
            get
            {
                return isReadOnly;
            }

            set
            {
                isReadOnly = value;
            }
        }

        [ProtoMember(14)]
        public uint Min1
        {
            get
            {
                return min1;
            }

            set
            {
                min1 = value;
            }
        }

        [ProtoMember(15)]
        public uint Max1
        {
            get
            {
                return max1;
            }

            set
            {
                max1 = value;
            }
        }

        [ProtoMember(16)]
        public uint Min2
        {
            get
            {
                return min2;
            }

            set
            {
                min2 = value;
            }
        }

        [ProtoMember(17)]
        public uint Max2
        {
            get
            {
                return max2;
            }

            set
            {
                max2 = value;
            }
        }

        [ProtoMember(18)]
        public uint Min3
        {
            get
            {
                return min3;
            }

            set
            {
                min3 = value;
            }
        }

        [ProtoMember(19)]
        public uint Max3
        {
            get
            {
                return max3;
            }

            set
            {
                max3 = value;
            }
        }

        [ProtoMember(20)]
        public uint Min4
        {
            get
            {
                return min4;
            }

            set
            {
                min4 = value;
            }
        }

        [ProtoMember(21)]
        public uint Max4
        {
            get
            {
                return max4;
            }

            set
            {
                max4 = value;
            }
        }

        [ProtoMember(22)]
        public string Seprator
        {
            get
            {
                return seprator;
            }

            set
            {
                seprator = value;
            }
        }

        /// <summary>
        /// The setter can replace the list with null. The initializer only gives freshly
        /// constructed objects a non-null list.
        /// </summary>
        [ProtoMember(23)]
        public List<SimulatorDeviceRange> DeviceRanges
        {
            get
            {
                return deviceRanges;
            }
            set
            {
                deviceRanges = value;
            }
        }

        [ProtoMember(24)]
        public string Gradual
        {
            get
            {
                return gradual;
            }

            set
            {
                gradual = value;
            }
        }

        [ProtoMember(25)]
        public string ResourceID
        {
            get
            {
                return resourceID;
            }

            set
            {
                resourceID = value;
            }
        }

        [ProtoMember(26)]
        public string DisplayText
        {
            get
            {
                return displaytext;
            }

            set
            {
                displaytext = value;
            }
        }

        /// <summary>
        /// This is required for the same reason as SelectedColIndex. Without it, a saved Count of 0
        /// would be omitted and come back as the initial 1.
        /// </summary>
        [ProtoMember(27, IsRequired = true)]
        public uint Count
        {
            get
            {
                return count;
            }

            set
            {
                count = value;
            }
        }

        [ProtoMember(28)]
        public uint Setting
        {
            get
            {
                return setting;
            }

            set
            {
                setting = value;
            }
        }

        [ProtoMember(29)]
        public bool TALVINIAOctet
        {
            get
            {
                return talviniaOctet;
            }

            set
            {
                talviniaOctet = value;
            }
        }

        [ProtoMember(30)]
        public uint Digit
        {
            get
            {
                return digit;
            }

            set
            {
                digit = value;
            }
        }

        /// <summary>
        /// Sections are written as nested messages under tag 31. As with DeviceRanges, entries that
        /// are read are added to the list created by the initializer.
        /// </summary>
        [ProtoMember(31)]
        public List<SimulatorSection> Sections
        {
            get
            {
                return sections;
            }

            set
            {
                sections = value;
            }
        }

        [ProtoMember(32)]
        public bool IsActiveRangeCombo
        {
            get
            {
                return isActiveRangeCombo;
            }

            set
            {
                isActiveRangeCombo = value;
            }
        }
    }

    /// <summary>
    /// A plain unsigned 32-bit min/max pair, used for each entry of DeviceRanges. No order between
    /// Min and Max is enforced.
    /// </summary>
    [ProtoContract]
    public class SimulatorDeviceRange
    {
        private uint min;
        private uint max;

        [ProtoMember(1)]
        public uint Min
        {
            get
            {
                return min;
            }

            set
            {
                min = value;
            }
        }

        [ProtoMember(2)]
        public uint Max
        {
            get
            {
                return max;
            }

            set
            {
                max = value;
            }
        }
    }

    /// <summary>
    /// Uses unsigned 64-bit bounds, wider than the 32-bit pairs in SimulatorDeviceProperty,
    /// together with an int ID and a DevicesGenerated flag. This class only stores those values and
    /// never sets them itself.
    /// </summary>
    [ProtoContract]
    public class SimulatorSection
    {
        private int sectionID;
        private ulong min;
        private ulong max;
        private bool devicesGenerated;
        [ProtoMember(1)]
        public int SectionID
        {
            get
            {
                return sectionID;
            }

            set
            {
                sectionID = value;
            }
        }

        [ProtoMember(2)]
        public ulong Min
        {
            get
            {
                return min;
            }

            set
            {
                min = value;
            }
        }

        [ProtoMember(3)]
        public ulong Max
        {
            get
            {
                return max;
            }

            set
            {
                max = value;
            }
        }

        [ProtoMember(4)]
        public bool DevicesGenerated
        {
            get
            {
                return devicesGenerated;
            }

            set
            {
                devicesGenerated = value;
            }
        }
    }
}
