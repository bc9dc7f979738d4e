using System.Collections.Generic;
using TCE.ICore.Data;

namespace TCE.ICore.Interfaces
{
    /// <summary>
    /// One device type of a controller: its symbol, address ranges and the gradual (numbering
    /// scheme) its addresses follow.
    /// </summary>
    public interface IDeviceProperty
    {
        string Name { get; set; }

        string DeviceFormatType { get; set; }

        string Symbol { get; set; }

        string ID { get; set; }

        bool IsBit { get; set; }

        string WordBit { get; set; }

        bool IsVelledexDevice { get; set; }

        string BOrDWord { get; set; }

        bool IsReadOnly { get; set; }

        uint Min1 { get; set; }

        uint Max1 { get; set; }

        uint Min2 { get; set; }

        uint Max2 { get; set; }

        uint Min3 { get; set; }

        uint Max3 { get; set; }

        uint Min4 { get; set; }

        uint Max4 { get; set; }

        string Seprator { get; set; }

        List<DeviceRange> DeviceRanges { get; }

        string Gradual { get; set; }

        string ResourceID { get; set; }

        string DisplayText { get; set; }

        uint Count { get; set; }

        uint Digit { get; set; }

        List<Section> Sections { get; }

        bool IsActiveRangeCombo { get; set; }

        /// <summary>
        /// The radix the addresses of this device are written in: 16 or 10.
        /// </summary>
        int GetGradual();
    }
}
