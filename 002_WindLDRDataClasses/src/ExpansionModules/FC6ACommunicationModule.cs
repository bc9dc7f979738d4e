using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses.ExpansionModules
{
    /// <summary>
    /// A serial communication expansion module.
    /// </summary>
    public class FC6ACommunicationModule : IFC6AExpansionModule
    {
        private string fc6AExpansionModuleType;

        public FC6ACommunicationModule(string moduleType)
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

        public FC6ACommunicationModule DeepClone()
        {
            return new FC6ACommunicationModule(this.fc6AExpansionModuleType);
        }
    }
}
