using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses.ExpansionModules
{
    /// <summary>
    /// The HMI module place at the start of the CPU line; an empty type when no HMI module is used.
    /// </summary>
    public class FC6AHMIModule : IFC6AExpansionModule
    {
        private string fc6AExpansionModuleType;

        public FC6AHMIModule(string moduleType)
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

        public FC6AHMIModule DeepClone()
        {
            return new FC6AHMIModule(this.fc6AExpansionModuleType);
        }
    }
}
