using System.Collections.Generic;
using TCE.ICore.Data;

namespace WindLDR.CommonInterfaces
{
    /// <summary>
    /// A module or cartridge of an FC6A configuration; FC6AExpansionModuleType is its model
    /// name ("FC6A-N08B1"), empty for a place left free.
    /// </summary>
    public interface IFC6AExpansionModule
    {
        string FC6AExpansionModuleType { get; set; }
    }

    /// <summary>
    /// The module configuration of an FC6A project: one list of modules per line (line 0 holds
    /// the CPU) and the modules in the cartridge slots.
    /// </summary>
    public interface IFC6AExpansionModulesInfo
    {
        List<List<IFC6AExpansionModule>> FC6AExpansionModuleList { get; set; }

        List<IFC6AExpansionModule> FC6AAnalogCartridgeList { get; set; }

        List<DeviceInfo> CrwData { get; set; }

        bool IsConnectionModule(int moduleIndex, int lineIndex);

        bool IsBoosterModule(int moduleIndex, int lineIndex);

        bool IsCartridgeBaseModule(int moduleIndex, int lineIndex);
    }
}
