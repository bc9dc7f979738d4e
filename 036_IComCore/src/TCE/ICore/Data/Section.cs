using System;

namespace TCE.ICore.Data
{
    /// <summary>
    /// A slice of a device range that the tag editor shows as one page. Neighbouring sections share
    /// their boundary address.
    /// </summary>
    [Serializable]
    public class Section
    {
        public int sectionID;
        public bool devicesGenerated;

        public Section()
        {
        }

        public Section(int sectionID, ulong min, ulong max)
        {
            this.sectionID = sectionID;
            Min = min;
            Max = max;
        }

        public ulong Min { get; set; }

        public ulong Max { get; set; }
    }
}
