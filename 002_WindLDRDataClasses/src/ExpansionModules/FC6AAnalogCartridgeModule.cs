using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses.ExpansionModules
{
    /// <summary>
    /// A cartridge in one of the cartridge slots.
    /// </summary>
    public class FC6AAnalogCartridgeModule : IFC6AExpansionModule
    {
        private string fc6AExpansionModuleType;

        public FC6AAnalogCartridgeModule(string moduleType)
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
    }
}
