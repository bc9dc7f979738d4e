using System.Collections.Generic;
using TCE.ICore.Data;

namespace TCE.ICore.Interfaces
{
    /// <summary>
    /// One device of a tag file: its allocation number, tag, comment and the places that use it.
    /// </summary>
    public interface IDevice
    {
        string Key { get; set; }

        string AllocationNo { get; set; }

        string Tag { get; set; }

        string Comment { get; set; }

        /// <summary>
        /// 1 for an operator panel source, 2 for a ladder source.
        /// </summary>
        int Type { get; set; }

        int Used { get; set; }

        /// <summary>
        /// Bit flags of the sources that use the device (Common.Defines.UsedColorCode).
        /// </summary>
        uint ColorCode { get; set; }

        string DeviceType { get; set; }

        string ProgramFileName { get; set; }

        string TagFileName { get; set; }

        string DeviceID { get; set; }

        string DeviceAddress { get; set; }

        string PortNo { get; set; }

        string Bit { get; set; }

        string Originator { get; set; }

        IDeviceProperty DevProp { get; set; }

        List<TCE.ICore.Data.CrossReference> CrossRefList { get; set; }
    }
}
