using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses.ExpansionModules
{
    /// <summary>
    /// A digital I/O expansion module.
    /// </summary>
    public class FC6ADigitalModule : IFC6AExpansionModule
    {
        private string fc6AExpansionModuleType;

        public FC6ADigitalModule(string moduleType)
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

        public FC6ADigitalModule DeepClone()
        {
            return new FC6ADigitalModule(this.fc6AExpansionModuleType);
        }
    }
}
