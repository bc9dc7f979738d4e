using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses.ExpansionModules
{
    /// <summary>
    /// An expansion interface master or slave module, which connects the lines of modules.
    /// </summary>
    public class FC6AConnectionModule : IFC6AExpansionModule
    {
        private string fc6AExpansionModuleType;

        public FC6AConnectionModule(string moduleType)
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

        public FC6AConnectionModule DeepClone()
        {
            return new FC6AConnectionModule(this.fc6AExpansionModuleType);
        }
    }
}
