using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses.ExpansionModules
{
    /// <summary>
    /// A safety relay expansion module.
    /// </summary>
    public class FC6ASafetyRelayModule : IFC6AExpansionModule
    {
        private string fc6AExpansionModuleType;

        public FC6ASafetyRelayModule(string moduleType)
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

        public FC6ASafetyRelayModule DeepClone()
        {
            return new FC6ASafetyRelayModule(this.fc6AExpansionModuleType);
        }
    }
}
