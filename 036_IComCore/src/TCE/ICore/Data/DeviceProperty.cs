using System;
using System.Collections.Generic;
using TCE.ICore.Interfaces;

namespace TCE.ICore.Data
{
    /// <summary>
    /// One device type of a controller, read from its configuration file.
    /// </summary>
    [Serializable]
    public class DeviceProperty : IDeviceProperty
    {
        private List<DeviceRange> deviceRanges = new List<DeviceRange>();
        private List<Section> sections = new List<Section>();
        private string seprator = string.Empty;
        private uint count = 1;
        private int selectedColIndex = 3;

        /// <summary>
        /// The device grid's selection and scroll position, carried to the simulator (SimulatorDeviceProperty).
        /// </summary>
        public int SelectedColIndex
        {
            get { return selectedColIndex; }
            set { selectedColIndex = value; }
        }

        public int SelectedRowIndex { get; set; }

        public int FirstDisplayedCellColIndex { get; set; }

        public int FirstDisplayedCellRowIndex { get; set; }

        public string Name { get; set; }

        public string DeviceFormatType { get; set; }

        public string Symbol { get; set; }

        public string ID { get; set; }

        public bool IsBit { get; set; }

        public string WordBit { get; set; }

        public bool IsVelledexDevice { get; set; }

        public string BOrDWord { get; set; }

        public bool IsReadOnly { get; set; }

        public uint Min1 { get; set; }

        public uint Max1 { get; set; }

        public uint Min2 { get; set; }

        public uint Max2 { get; set; }

        public uint Min3 { get; set; }

        public uint Max3 { get; set; }

        public uint Min4 { get; set; }

        public uint Max4 { get; set; }

        public string Seprator
        {
            get { return seprator; }
            set { seprator = value; }
        }

        public List<DeviceRange> DeviceRanges
        {
            get { return deviceRanges; }
            set { deviceRanges = value; }
        }

        public string Gradual { get; set; }

        public string ResourceID { get; set; }

        public string DisplayText { get; set; }

        /// <summary>
        /// Step of one address increment.
        /// </summary>
        public uint Count
        {
            get { return count; }
            set { count = value; }
        }

        public uint Setting { get; set; }

        public bool TALVINIAOctet { get; set; }

        public uint Digit { get; set; }

        public List<Section> Sections
        {
            get { return sections; }
            set { sections = value; }
        }

        public bool IsActiveRangeCombo { get; set; }

        /// <summary>
        /// The gradual "16" and the "h..." gradual codes write addresses in hexadecimal; every
        /// other code writes them with decimal digits, whose allowed values the gradual's nibble
        /// pattern then limits (Data.Gradual).
        /// </summary>
        public int GetGradual()
        {
            if (Gradual != null && (Gradual == "16" || Gradual.StartsWith("h")))
            {
                return GradualStatus.Gradual16;
            }

            return GradualStatus.Gradual10;
        }
    }
}
