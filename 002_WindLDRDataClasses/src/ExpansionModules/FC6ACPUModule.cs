using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses.ExpansionModules
{
    /// <summary>
    /// The CPU module of an FC6A configuration; its type is the CPU model name.
    /// </summary>
    public class FC6ACPUModule : IFC6AExpansionModule
    {
        private string fc6AExpansionModuleType;

        public FC6ACPUModule(string moduleType)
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

        public FC6ACPUModule DeepClone()
        {
            return new FC6ACPUModule(this.fc6AExpansionModuleType);
        }
    }
}
