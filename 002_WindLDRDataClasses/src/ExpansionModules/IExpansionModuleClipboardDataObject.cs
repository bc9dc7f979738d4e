using System.Collections.Generic;
using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses.ExpansionModules
{
    /// <summary>
    /// What the module configuration editor copies: a module or cartridge with its settings.
    /// </summary>
    public interface IExpansionModuleClipboardDataObject
    {
        IFC6AExpansionModule ExpansionModule { get; set; }

        /// <summary>Settings of the copied module (null for a cartridge).</summary>
        byte[] ModuleConfigData { get; set; }

        /// <summary>Settings of the copied cartridge (null for a module).</summary>
        byte[] CartridgeConfigData { get; set; }

        /// <summary>Cartridge slot the cartridge was copied from (1-origin).</summary>
        int CartridgeNoOfCopySrc { get; set; }

        /// <summary>The cartridge in slot 3 (on the HMI module) copied with it.</summary>
        IFC6AExpansionModule Slot3Cartridge { get; set; }

        /// <summary>Module line the module was copied from.</summary>
        int CopyFromLine { get; set; }

        /// <summary>Port settings of a copied communication module.</summary>
        byte[] CommunicationSettingData { get; set; }

        /// <summary>Modbus settings of the ports of a copied communication module.</summary>
        List<ushort>[] ModbusInfoData { get; set; }
    }
}
