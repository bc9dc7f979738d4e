using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses.ExpansionModules
{
    /// <summary>
    /// The cartridge base module, which carries cartridge slots in front of the CPU.
    /// </summary>
    public class FC6ACartridgeBaseModule : IFC6AExpansionModule
    {
        private string fc6AExpansionModuleType;

        public FC6ACartridgeBaseModule(string moduleType)
        {
            this.fc6AExpansionModuleType = moduleType;
        }

        public string FC6AExpansionModuleType
        {
            get
            {
                return this.fc6AExpansionModuleType;
            }
            set
            {
                this.fc6AExpansionModuleType = value;
            }
        }

        public FC6ACartridgeBaseModule DeepClone()
        {
            return new FC6ACartridgeBaseModule(this.fc6AExpansionModuleType);
        }
    }
}
