using System;

namespace TCE.ICore.Data
{
    /// <summary>
    /// One address range of a device type, with both ends included.
    /// </summary>
    [Serializable]
    public class DeviceRange
    {
        public DeviceRange()
        {
        }

        public DeviceRange(uint min, uint max)
        {
            Min = min;
            Max = max;
        }

        public uint Min { get; set; }

        public uint Max { get; set; }
    }
}
