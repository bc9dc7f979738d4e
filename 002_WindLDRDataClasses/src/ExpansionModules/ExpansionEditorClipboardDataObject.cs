using System.Collections.Generic;
using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses.ExpansionModules
{
    /// <summary>
    /// A module or cartridge copied in the module configuration editor, with its settings.
    /// </summary>
    public class ExpansionEditorClipboardDataObject : IExpansionModuleClipboardDataObject
    {
        public IFC6AExpansionModule ExpansionModule { get; set; }

        public byte[] ModuleConfigData { get; set; }

        public byte[] CartridgeConfigData { get; set; }

        public int CartridgeNoOfCopySrc { get; set; }

        public IFC6AExpansionModule Slot3Cartridge { get; set; }

        public int CopyFromLine { get; set; }

        public byte[] CommunicationSettingData { get; set; }

        public List<ushort>[] ModbusInfoData { get; set; }
    }
}
